/*
 * Disables an Exchange mailbox, given host credentials, owner, mailbox name and mail domain,
 * through either the ExchangeManager API object or a SOAP envelope posted to the
 * DisableExchangeMailbox operation. Both buttons read the same five text boxes and pass them with
 * the mailbox ahead of the domain. The result is shown only in lblError, as the service's
 * description coloured green for a true status and red otherwise. No session state or grid is
 * involved. Any exception inside a click handler ends in the generic red message.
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

    public class ExchDisableExchangeMailbox : System.Web.UI.Page
    {
        /// <summary>
        /// These fields bind by ID to the page's server controls. header is the shared header
        /// control whose Heading is set on load.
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
        protected System.Web.UI.WebControls.Button btnDisableExchangeMailbox;
        protected System.Web.UI.WebControls.Button btnDisableExchangeMailboxSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Setting the heading is all the load step does; on this page it runs on every
            // request.
            header.Heading = "Exchange Manager - DisableExchangeMailbox";
        }

        protected void btnDisableExchangeMailbox_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                // The text boxes are read domain first, but the values are passed mailbox first
                // below, matching the helper's parameter order.
                string strMailDomainName = tbMailDomainName.Text;
                string strMailboxName = tbMailboxName.Text;
                CHCCommon objCommon = new CHCCommon();
                Response objResponse = new Response();
                // A null result, returned when the API call throws, makes the ErrorDescription
                // read fail, and control goes to the catch.
                objResponse = DisableExchangeMailbox(strHostName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName);

                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                // A true status paints the description green and anything else paints it red.
                if (objResponse.Status)
                    lblError.ForeColor = Color.Green;
                else
                    lblError.ForeColor = Color.Red;
            }
            catch
            {
                // All exceptions in the handler end in this red text.
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Calls the API object in-process with null for its last argument, and converts any
        /// exception into a null return.
        /// </summary>
        private Response DisableExchangeMailbox(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName)
        {
            Response response = new Response();
            try
            {
                ExchangeManager api = new ExchangeManager();
                response = api.DisableExchangeMailbox(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, null);
            }
            catch
            {
                response = null;
            }
            return response;
        }

        /// <summary>
        /// The reply is envelope text, so its fields are read by element name through CHCCommon.
        /// </summary>
        protected void btnDisableExchangeMailboxSOAP_Click(object sender, System.EventArgs e)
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

                // Passes the empty optional parameter last, after the mailbox and the domain.
                string strResponse = DisableExchangeMailbox_SOAP(strHostName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, strOptionalParam);
                // An empty reply means the SOAP helper caught an exception, which is reported as a
                // connection failure.
                if (strResponse != "")
                {
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(strResponse, "ErrorDescription");
                    // bool.Parse throws on any Status text other than "True" or "False", in any
                    // case, and that exception ends in the catch.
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

        private string DisableExchangeMailbox_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName, string strOptionalParam)
        {
            // A missing APIURL key throws on this line, outside the try, so the click handler's
            // catch reports it instead of this helper returning "".
            string strAPIURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=DisableExchangeMailbox";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // Each value passes through SecurityElement.Escape. OptionalParam is always
                // included, and from this page it is empty.
                string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" + 
                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                    "<soap:Body>" +
                    "<DisableExchangeMailbox xmlns='http://tempuri.org/'>" +
                    "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                    "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                    "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                    "<MailboxName>" + SecurityElement.Escape(strMailboxName) + "</MailboxName>" +
                    "<MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
                    "<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +

                    "</DisableExchangeMailbox>" +
                    "</soap:Body></soap:Envelope>";

                // SendRequest receives the envelope, the operation name and the endpoint, and its
                // reply is returned as it stands.
                strResponse = objCommon.SendRequest(strSOAPRequest, "DisableExchangeMailbox", strAPIURL);
            }
            catch
            {
                // Any exception while escaping or sending becomes "", which the caller reports as
                // a failed connection.
                strResponse = "";
            }
            return strResponse;
        }

    }
}
