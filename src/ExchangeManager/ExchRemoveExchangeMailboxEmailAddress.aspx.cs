/*
 * Removes one e-mail address from an Exchange mailbox through a web form. It does this either by
 * calling ExchangeManager in process or by posting a SOAP request to the service whose base
 * address comes from configuration. Each button handler reads the same six text boxes and passes
 * them to its private helper. It then turns the outcome into lblError text, green for a true
 * status and red otherwise. Neither route sends optional parameters, and any exception in a
 * handler ends in a generic error message.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Security;

namespace ElroLix.ExchangeManager
{
    public class ExchRemoveExchangeMailboxEmailAddress : System.Web.UI.Page
    {
        protected ElroLix.Includes.Header header;
        /// <summary>
        /// Outcome label. Each handler sets its visibility, text and colour together, so no earlier
        /// colour carries over.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.TextBox tbHostName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
        protected System.Web.UI.WebControls.TextBox tbHostPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
        protected System.Web.UI.WebControls.TextBox tbOwnerName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
        protected System.Web.UI.WebControls.TextBox tbEmailAddress;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;
        protected System.Web.UI.WebControls.TextBox tbMailboxName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailboxName;
        protected System.Web.UI.WebControls.TextBox tbMailDomainName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
        protected System.Web.UI.WebControls.Button btnRemoveExchangeMailboxEmailAddress;
        protected System.Web.UI.WebControls.Button btnRemoveExchangeMailboxEmailAddressSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, postbacks included.
            header.Heading = "Exchange Manager - RemoveExchangeMailboxEmailAddress";
        }

        protected void btnRemoveExchangeMailboxEmailAddress_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strMailboxName = tbMailboxName.Text;
                string strEmailAddress = tbEmailAddress.Text;

                ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
                Response rspResponse = new Response();
                // The helper takes the address before the mailbox and domain, so the argument
                // order differs from the order in which the text boxes are read.
                rspResponse = RemoveExchangeMailboxEmailAddress(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailboxName, strMailDomainName);
                lblError.Visible = true;
                // After a caught error the helper returns null, so this read throws and the
                // generic message is shown instead of a service message.
                lblError.Text = rspResponse.ErrorDescription;
                if (rspResponse.Status)
                {
                    lblError.ForeColor = Color.Green;
                }
                else
                {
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

        /// <summary>
        /// Direct in-process call with null optional parameters. Any exception becomes a null
        /// result for the caller.
        /// </summary>
        private Response RemoveExchangeMailboxEmailAddress(string strHostUserName, string strHostPassword, string strOwnerName, string strEmailAddress, string strMailboxName, string strMailDomainName)
        {
            Response rspResponse = new Response();
            try
            {
                ExchangeManager objExch = new ExchangeManager();
                rspResponse = objExch.RemoveExchangeMailboxEmailAddress(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailboxName, strMailDomainName, null);
            }
            catch
            {
                rspResponse = null;
            }
            return rspResponse;
        }

        /// <summary>
        /// SOAP route: the request is built as text, and the reply is read by node name instead of
        /// through a Response object.
        /// </summary>
        protected void btnRemoveExchangeMailboxEmailAddressSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strMailboxName = tbMailboxName.Text;
                string strEmailAddress = tbEmailAddress.Text;
                string strOptionalParam = "";
                strOptionalParam = "";

                Response rspResponse = new Response();
                // An empty reply means either that no content came back or that the SOAP helper
                // caught an exception.
                string strXMLResponse = RemoveExchangeMailboxEmailAddress_SOAP(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailboxName, strMailDomainName, strOptionalParam);

                if (strXMLResponse != "")
                {
                    ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(strXMLResponse, "ErrorDescription");
                    // bool.Parse accepts only True or False, case-insensitively. Any other Status
                    // text throws, and the generic message replaces the description set just
                    // above.
                    bool blnStatus = bool.Parse(objCommon.GetNodeValue(strXMLResponse, "Status"));
                    if (blnStatus)
                    {
                        lblError.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = Color.Red;
                    }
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

        private string RemoveExchangeMailboxEmailAddress_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strEmailAddress, string strMailboxName, string strMailDomainName, string strOptionalParam)
        {
            // Built before the try, so a missing APIURL key throws from ToString straight to the
            // caller's catch. The base value is joined without a separator and needs its own
            // trailing slash.
            string strURL = ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=RemoveExchangeMailboxEmailAddress";
            ElroLix.Common.CHCCommon objCommon = null;
            string strXMLResponse = "";
            try
            {
                objCommon = new ElroLix.Common.CHCCommon();
                // Every typed value goes through SecurityElement.Escape, so "a&b" is sent as
                // "a&amp;b". OptionalParam is inserted as-is so it can carry XML markup; on this
                // page it is always empty.
                string strSOAPPacket = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><RemoveExchangeMailboxEmailAddress xmlns='http://tempuri.org/'><HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName><EmailAddress>" + SecurityElement.Escape(strEmailAddress) + "</EmailAddress><MailboxName>" + SecurityElement.Escape(strMailboxName) + "</MailboxName><MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></RemoveExchangeMailboxEmailAddress></soap:Body></soap:Envelope>";
                // The same operation name appears here, in the op query value and as the body
                // element. Renaming the call means changing all three.
                strXMLResponse = objCommon.SendRequest(strSOAPPacket, "RemoveExchangeMailboxEmailAddress", strURL);
            }
            catch
            {
                // Swallowing the error into an empty string makes the caller show its connection
                // message rather than the generic one.
                strXMLResponse = "";
            }
            return strXMLResponse;
        }
    }
}
