/*
 * Edits the rejected-senders list of an Exchange public folder from a web form, by either of two
 * routes. The first button builds a Parameters XML node holding the list and calls ExchangeManager
 * in process through a private wrapper that returns a Response. The second button builds the same
 * parameters as text, wraps them with the escaped form fields in a SOAP envelope, and posts it to
 * the service address read from configuration. Both handlers show the outcome in lblError, green
 * when the status is true and red otherwise, and fall back to a generic message when anything
 * throws.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Configuration;
using System.Security;

namespace ElroLix.ExchangeManager
{
    public class ExchEditExchangePublicFolderRejectedSenders : System.Web.UI.Page
    {
        protected ElroLix.Includes.Header header;
        /// <summary>
        /// Outcome label. Each handler sets its visibility, text and colour together, so a run
        /// never keeps the colour of the run before it.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.TextBox tbHostName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
        protected System.Web.UI.WebControls.TextBox tbHostPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
        protected System.Web.UI.WebControls.TextBox tbOwnerName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
        protected System.Web.UI.WebControls.TextBox tbPublicFolderName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPublicFolderName;
        protected System.Web.UI.WebControls.TextBox tbMailDomainName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
        protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
        protected System.Web.UI.WebControls.TextBox tbRejectedSenders;
        protected System.Web.UI.WebControls.Button btnEditExchangePublicFolderRejectedSenders;
        protected System.Web.UI.WebControls.Button btnEditExchangePublicFolderRejectedSendersSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, postbacks included, so the heading is in place before either
            // button handler runs.
            header.Heading = "Exchange Manager - Get/SetExchangePublicFolderRejectedSenders";
        }

        protected void btnEditExchangePublicFolderRejectedSenders_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strPublicFolderName = tbPublicFolderName.Text;

                ElroLix.Common.CHCCommon objCommon;
                objCommon = new ElroLix.Common.CHCCommon();

                XmlDocument XMLDoc = new XmlDocument();
                XmlNode rootNode;
                // XMLDoc creates the Parameters element but never appends it. The element only
                // serves as the container passed to the wrapper.
                rootNode = XMLDoc.CreateNode(XmlNodeType.Element, "Parameters", "");

                // ImportNode with deep set to true copies the returned parameter node and its
                // children into XMLDoc. This is needed because AppendChild rejects a node created
                // by a different document.
                rootNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("RejectedSendersList", tbRejectedSenders.Text), true));

                Response rspResponse = new Response();
                // The wrapper takes owner, folder, then domain, which is not the order in which
                // the text boxes are read above.
                rspResponse = SetExchangePublicFolderRejectedSenders(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName, rootNode);
                // After a caught error the wrapper returns null, so reading ErrorDescription
                // throws and the catch below shows the generic message instead.
                lblError.Visible = true;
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
        /// Calls ExchangeManager directly and passes its Response through. Any exception is
        /// swallowed and reported to the caller as null.
        /// </summary>
        private Response SetExchangePublicFolderRejectedSenders(string strHostUserName, string strHostPassword, string strOwnerName, string strPublicFolderName, string strMailDomainName, XmlNode xOptionalParam)
        {
            Response rspResponse = new Response();
            try
            {
                ExchangeManager objExch = new ExchangeManager();
                rspResponse = objExch.SetExchangePublicFolderRejectedSenders(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName, xOptionalParam);
            }
            catch
            {
                rspResponse = null;
            }
            return rspResponse;
        }

        protected void btnEditExchangePublicFolderRejectedSendersSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strPublicFolderName = tbPublicFolderName.Text;
                string strOptionalParam = "";
                // The list text is escaped here because the SOAP helper inserts OptionalParam
                // without escaping. The surrounding markup must stay unescaped so the service
                // receives a Parameters element. For example, "a&b" arrives as "a&amp;b".
                strOptionalParam = "<Parameters>" + "<Parameter Name=\"RejectedSendersList\">" + SecurityElement.Escape(tbRejectedSenders.Text) + "</Parameter>" + "</Parameters>";

                Response rspResponse = new Response();
                // An empty reply covers both a response with no content and an exception caught
                // inside the SOAP helper.
                string strXMLResponse = SetExchangePublicFolderRejectedSenders_SOAP(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName, strOptionalParam);

                if (strXMLResponse != "")
                {
                    ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(strXMLResponse, "ErrorDescription");
                    // bool.Parse accepts only True or False, ignoring case and surrounding spaces.
                    // Any other Status value throws and lands in the generic catch, which replaces
                    // the description set just above.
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

        private string SetExchangePublicFolderRejectedSenders_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strPublicFolderName, string strMailDomainName, string strOptionalParam)
        {
            // The setting is read outside the try, so a missing APIURL key throws from ToString
            // and reaches the caller's catch rather than becoming an empty reply. The value is
            // joined with no separator, so it needs its own trailing slash.
            string strURL = ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=SetExchangePublicFolderRejectedSenders";
            ElroLix.Common.CHCCommon objCommon = null;
            string strXMLResponse = "";
            try
            {
                objCommon = new ElroLix.Common.CHCCommon();
                // The operation name appears three times: as the body element, in the op query
                // value above, and as the second SendRequest argument. Renaming the call means
                // changing all three.
                string strSOAPPacket = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetExchangePublicFolderRejectedSenders xmlns='http://tempuri.org/'><HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName><PublicFolderName>" + SecurityElement.Escape(strPublicFolderName) + "</PublicFolderName><MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></SetExchangePublicFolderRejectedSenders></soap:Body></soap:Envelope>";
                strXMLResponse = objCommon.SendRequest(strSOAPPacket, "SetExchangePublicFolderRejectedSenders", strURL);
            }
            catch
            {
                // A failure here becomes an empty string, which the caller reports as a connection
                // problem rather than as the generic error.
                strXMLResponse = "";
            }
            return strXMLResponse;
        }
    }
}
