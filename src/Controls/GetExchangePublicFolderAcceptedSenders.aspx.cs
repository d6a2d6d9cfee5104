/*
 * Serves an XML list of the accepted senders of an Exchange public folder, for requests that carry
 * host credentials, owner name, folder name and mail domain. Page_Load reads the five request
 * values and calls GetExchangePFAcceptedSendersList. It then writes either the returned XML or the
 * error text that the helper left in strErrorDescription, so the helper must run before that field
 * is read. Postbacks get an empty body, and incomplete requests get a fixed message.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using ElroLix.ExchangeManager;

namespace ElroLix.Controls 
{
    public class GetExchangePublicFolderAcceptedSenders : System.Web.UI.Page
    {
        /// <summary>
        /// Filled by GetExchangePFAcceptedSendersList as a side effect; it stays empty if the call
        /// throws before assigning it or returns null, so the page then writes an empty body.
        /// </summary>
        string strErrorDescription = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string strHostName = Request["HostName"];
                string strHostPassword = Request["HostPassword"];
                string strOwnerName = Request["OwnerName"];
                string strPFName = Request["PublicFolderName"];
                string strMailDomainName = Request["MailDomainName"];

                // All five values must be non-empty; if any one is missing, the fixed message is
                // sent and no service call is made.
                if (!string.IsNullOrEmpty(strHostName) && !string.IsNullOrEmpty(strHostPassword) && !string.IsNullOrEmpty(strOwnerName) && !string.IsNullOrEmpty(strPFName) && !string.IsNullOrEmpty(strMailDomainName))
                {
                    Response.Clear();
                    string strResponse = GetExchangePFAcceptedSendersList(strHostName, strHostPassword, strOwnerName, strPFName, strMailDomainName);
                    // An empty string means there is no XML: the call threw, returned null, or
                    // reported Status false.
                    if (strResponse != "")
                    {
                        Response.Clear();
                        Response.ContentType = "text/xml";
                        Response.Write(strResponse);
                        Response.End();
                    }
                    else
                    {
                        Response.Clear();
                        Response.Write(strErrorDescription);
                        Response.End();

                    }
                }
                else
                {
                    Response.Clear();
                    Response.Write("Unable to load profile.");
                    Response.End();
                }
            }
            else
            {
                Response.Clear();
                Response.End();
            }
        }

        private string GetExchangePFAcceptedSendersList(string strHostUserName, string strHostPassword, string strOwnerName, string strPublicFolderName, string strMailDomainName)
        {
            string strResponse = "";
            ElroLix.ExchangeManager.Response objResponse = new ElroLix.ExchangeManager.Response();
            try
            {
                ElroLix.ExchangeManager.ExchangeManager objExchangeManager = new ElroLix.ExchangeManager.ExchangeManager();


                // No optional parameter node is passed; the final argument is null.
                objResponse = objExchangeManager.GetExchangePublicFolderAcceptedSenders(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName, null);

                if (objResponse != null)
                {
                    strErrorDescription = objResponse.ErrorDescription;
                    if (objResponse.Status)
                    {
                        // Only a true Status yields XML; otherwise strResponse stays empty and
                        // Page_Load falls back to the ErrorDescription stored above.
                        strResponse = objResponse.Result.OuterXml;
                    }
                }

            }
            catch
            {
                strResponse = "";
            }
            return strResponse;
        }
    }
}
