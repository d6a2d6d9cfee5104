/*
 * Deletes an Exchange mailbox named by mailbox and mail domain, using host and owner credentials.
 * It either calls the ExchangeManager API object in-process or posts a SOAP envelope to the
 * DeleteExchangeMailbox operation. Each button reads the five text boxes and shows the service's
 * description in lblError, green for a true status and red otherwise. Nothing is bound to a grid
 * or stored in session; the page only reports the outcome. Exceptions inside a handler end in the
 * generic red message.
 */
namespace ElroLix.ExchangeManager
{
    using System;
    using System.Drawing;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;

    public class ExchDeleteExchangeMailbox : System.Web.UI.Page
    {
        /// <summary>
        /// These fields bind by ID to the page's server controls. header is the included header
        /// whose Heading is set on load.
        /// </summary>
        protected ElroLix.Includes.Header header;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.TextBox tbHostName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
        protected System.Web.UI.WebControls.TextBox tbHostPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
        protected System.Web.UI.WebControls.TextBox tbOwnerName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
        protected System.Web.UI.WebControls.TextBox tbMailboxName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailboxName;
        protected System.Web.UI.WebControls.TextBox tbMailDomainName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
        protected System.Web.UI.WebControls.Button btnDeleteExchangeMailbox;
        protected System.Web.UI.WebControls.Button btnDeleteExchangeMailboxSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // This is the only work done on load; the page has no grid cell to hide.
            header.Heading = "Exchange Manager - DeleteExchangeMailbox";
        }

        protected void btnDeleteExchangeMailbox_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                // The domain is read before the mailbox, but the helper takes the mailbox first.
                // The call below passes them in the helper's order, so keep the arguments aligned
                // if either signature changes.
                string strMailDomainName = tbMailDomainName.Text;
                string strMailboxName = tbMailboxName.Text;
                CHCCommon objCommon = new CHCCommon();
                Response objResponse = new Response();
                // If the API call throws, the helper returns null. The ErrorDescription read below
                // then throws and lands in the catch.
                objResponse = DeleteExchangeMailbox(strHostName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName);

                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                // The text is the service's description in both cases; only the colour follows
                // Status.
                if (objResponse.Status)
                    lblError.ForeColor = Color.Green;
                else
                    lblError.ForeColor = Color.Red;
            }
            catch
            {
                // Every exception from the handler shows the same red text.
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Forwards the five values in order: host, password, owner, mailbox, domain. Any exception
        /// is turned into a null return.
        /// </summary>
        private Response DeleteExchangeMailbox(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName)
        {
            Response response = new Response();
            try
            {
                ExchangeManager api = new ExchangeManager();
                // null fills the API method's trailing argument.
                response = api.DeleteExchangeMailbox(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName,null);
            }
            catch
            {
                response = null;
            }
            return response;
        }

        /// <summary>
        /// The reply here is raw envelope text, so the result is read by node name rather than from
        /// a typed Response.
        /// </summary>
        protected void btnDeleteExchangeMailboxSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strMailboxName = tbMailboxName.Text;
                string strOptionalParam = "";
                strOptionalParam = "";
                Response objResponse = new Response();

                // Uses the same mailbox-before-domain order as the direct path, plus an empty
                // optional parameter.
                string strResponse = DeleteExchangeMailbox_SOAP(strHostName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, strOptionalParam);
                // "" signals that building or sending the request threw, and that case gets the
                // connection-failure message.
                if (strResponse != "")
                {
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    // GetNodeValue pulls the description out of the reply envelope by element
                    // name.
                    lblError.Text = objCommon.GetNodeValue(strResponse, "ErrorDescription");
                    // bool.Parse takes only "True" or "False", in any case. Any other Status value
                    // throws and reaches the catch.
                    bool Status = bool.Parse(objCommon.GetNodeValue(strResponse, "Status"));
                    if (Status)
                        lblError.ForeColor = Color.Green;
                    else
                        lblError.ForeColor = Color.Red;
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = "Unable to connect HC7API";
                    lblError.ForeColor = Color.Red;
                }
            }
            catch
            {
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
        }

        private string DeleteExchangeMailbox_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName, string strOptionalParam)
        {
            // This read is outside the try. A missing APIURL key throws past this helper into the
            // click handler's catch, and the operation path is appended to the base as it stands.
            string strAPIURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=DeleteExchangeMailbox";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // SecurityElement.Escape keeps user text from breaking the envelope; for example,
                // "a<b" is sent as "a&lt;b". The body element uses the default ASMX namespace, and
                // the service must use the same one.
                string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" + 
                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                    "<soap:Body>" +
                    "<DeleteExchangeMailbox xmlns='http://tempuri.org/'>" +
                    "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                    "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                    "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                    "<MailboxName>" + SecurityElement.Escape(strMailboxName) + "</MailboxName>" +
                    "<MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
                    "<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +

                    "</DeleteExchangeMailbox>" +
                    "</soap:Body></soap:Envelope>";

                // The envelope, the operation name and the endpoint go to SendRequest, and its
                // reply is returned unchanged.
                strResponse = objCommon.SendRequest(strSOAPRequest,"DeleteExchangeMailbox",strAPIURL);
            }
            catch
            {
                // A failure while escaping or sending is reported to the caller only as an empty
                // reply.
                strResponse = "";
            }
            return strResponse;
        }

    }
}
