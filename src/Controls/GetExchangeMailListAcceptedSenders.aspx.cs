namespace ElroLix.Controls
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;

    /// <summary>
    /// This page writes raw output instead of its markup: the result XML, the service's error text,
    /// or a fixed message. Response.End stops the page before anything else is rendered.
    /// </summary>
    public class GetExchangeMailListAcceptedSenders : System.Web.UI.Page
    {
        /// <summary>
        /// Set inside GetExchangeAcceptedSendersList and read by Page_Load after it returns. Each
        /// request gets a new page instance, so the value never carries over.
        /// </summary>
        private string strErrorDescription = "";
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                string strHostName = Request["HostName"];
                string strHostPassword = Request["HostPassword"];
                string strOwnerName = Request["OwnerName"];
                string strMailListName = Request["MailListName"];
                string strMailDomainName = Request["MailDomainName"];

                // Request[...] gives null for an absent key, and null is not "". So only keys that
                // are present but empty fail this test.
                if (strHostName != "" && strHostPassword != "" && strOwnerName != "" && strMailListName != "" && strMailDomainName != "")
                {
                    // Make sure that the output buffer is cleared
                    Response.Clear();

                    // Get Exchange Mail List Accepted Senders
                    string strReturn = GetExchangeAcceptedSendersList(strHostName, strHostPassword, strOwnerName, strMailListName, strMailDomainName);
                    // Empty covers a thrown call, a null response, or Status false. Only the last
                    // case sets strErrorDescription. After an exception or a null response, the
                    // page writes an empty body.
                    if (strReturn != "")
                    {
                        // Make sure that the output buffer is cleared
                        Response.Clear();

                        // Set Response ContentType as XML as a Result is in XML Format
                        Response.ContentType = "text/xml";
                        
                        // Add result as response
                        Response.Write(strReturn);
                        
                        // Display Response
                        Response.End();
                    }
                    else
                    {
                        // Make sure that the output buffer is cleared
                        Response.Clear();
                        
                        // Add result as response
                        Response.Write(strErrorDescription);

                        // Display Result
                        Response.End();
                    }
                }
                else
                {
                    // Make sure that the output buffer is cleared
                    Response.Clear();

                    // Add result as response
                    Response.Write("Unable to load profile.");

                    // Display Result
                    Response.End();
                }
            }
            else
            {
                // Make sure that the output buffer is cleared
                Response.Clear();

                // Display Result
                Response.End();
            }
        }

        /// <summary>
        /// This function gets list of Exchange Mail accepted senders in XML Format
        /// </summary>
        /// <param name="strHostUserName">HostUserName is microsoft windows login name that has been used to install the hosting control panel.</param>
        /// <param name="strHostPassword">HostPassword is microsoft windows login password that has been used to install the hosting control panel.</param>
        /// <param name="strOwnerName">OwnerName is Reseller Name for which Group email address has to be changed (can be blank).</param>
        /// <param name="strMailListName">MailListName is Exchange Mail List Name.</param>
        /// <param name="strMailDomainName">MailDomainName is Exchange Organization Name.</param>
        /// <returns>List of Exchange Mail accepted senders in XML Format</returns>
        private string GetExchangeAcceptedSendersList(string strHostUserName, string strHostPassword, string strOwnerName,string strMailListName, string strMailDomainName)
        {
            string strReturn = "";
            // The full name is needed because inside a Page, Response refers to the HttpResponse
            // property.
            ElroLix.ExchangeManager.Response objResponse = new ElroLix.ExchangeManager.Response();
            try
            {
                ElroLix.ExchangeManager.ExchangeManager objExchangeManager = new ElroLix.ExchangeManager.ExchangeManager();
                objResponse = objExchangeManager.GetExchangeMailListAcceptedSenders(strHostUserName, strHostPassword, strOwnerName,strMailListName, strMailDomainName,null);
                if (objResponse != null)
                {
                    // Keep the error description for the page
                    strErrorDescription = objResponse.ErrorDescription;
                    // Check if Status is TRUE, Only then accepted senders will exist
                    if (objResponse.Status)
                    {
                        // OuterXml includes the Result element itself, so the output has a single
                        // root element.
                        strReturn = objResponse.Result.OuterXml;
                    }
                }
            }
            catch
            {
                // Return empty string in case of Exception.
                strReturn = "";
            }

            return strReturn;
        }
    }
}
