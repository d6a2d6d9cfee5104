/*
 * Serves one mailbox's forwarding settings as a raw response instead of a rendered page. On the
 * first request Page_Load reads five request values and goes on only when all of them are
 * non-empty. It then calls GetMailboxForwarding, which asks the Exchange manager and records the
 * returned error text in the strErrorDescription field. Page_Load writes either the result XML or
 * that encoded error text, so the helper has to run before the field is read.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using ElroLix.ExchangeManager;

namespace ElroLix.Controls 
{
	/// <summary>
	/// Summary description for GetExchangeMailboxForwarding.
	/// </summary>
    public class GetExchangeMailboxForwarding : System.Web.UI.Page
    {
        #region Local Variables
        /// <summary>
        /// Filled by GetMailboxForwarding from the manager's response and read afterwards by
        /// Page_Load. It stays empty when the call throws or returns null, and the error branch
        /// then sends an empty body.
        /// </summary>
        string strErrorDescription = "";
        #endregion Local Variables
        #region Code
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Request's indexer looks the key up in the query string, form, cookies and server
                // variables in turn, and yields null when the key is absent; the check below
                // treats null the same as empty.
                String strHostName = Request["HostName"];
                String strHostPassword = Request["HostPassword"];
                String strOwnerName = Request["OwnerName"];
                String strMailboxName = Request["MailboxName"];
                String strMailDomainName = Request["MailDomainName"];

                if (!string.IsNullOrEmpty(strHostName) && !string.IsNullOrEmpty(strHostPassword) && !string.IsNullOrEmpty(strOwnerName) && !string.IsNullOrEmpty(strMailboxName) && !string.IsNullOrEmpty(strMailDomainName))
                {
                    Response.Clear();
                    string strXML = GetMailboxForwarding(strHostName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName);
                    // An empty string stands for every kind of failure: an exception, a null
                    // response, or a false Status.
                    if (strXML != "")
                    {
                        Response.Clear();
                        Response.ContentType = "text/xml";
                        Response.Write(strXML);
                        // Response.End stops the page at this point, so nothing else is appended
                        // after the XML.
                        Response.End();
                    }
                    else
                    {
                        Response.Clear();
                        // HTML-encoded, so characters such as < or & in the description are sent
                        // as entities.
                        Response.Write(HttpUtility.HtmlEncode(strErrorDescription));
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
                // A postback gets an empty response and nothing else.
                Response.Clear();
                Response.End();
            }
        }

        private string GetMailboxForwarding(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName)
        {
            string strXML = "";
            ElroLix.ExchangeManager.Response objResponse = new ElroLix.ExchangeManager.Response();
            try
            {
                ElroLix.ExchangeManager.ExchangeManager objManager = new ElroLix.ExchangeManager.ExchangeManager();
                // The trailing null fills the manager's last argument, so no extra parameters are
                // passed.
                objResponse = objManager.GetExchangeMailboxForwarding(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, null);
                if (objResponse != null)
                {
                    strErrorDescription = objResponse.ErrorDescription;
                    // The result's XML is taken only on success; on failure just the description
                    // is kept for Page_Load.
                    if (objResponse.Status == true)
                        strXML = objResponse.Result.OuterXml;
                }
            }
            catch
            {
                strXML = "";
            }
            return strXML;
        }
        #endregion Code
    }
}
