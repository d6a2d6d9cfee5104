/*
 * Looks up the permissions on an Exchange mailbox and lists them in a data grid, by either of two
 * routes. One button calls ExchangeManager in process and reads the Response object. The other
 * posts an escaped SOAP envelope to the configured service address and reads Status,
 * ErrorDescription and the result XML out of the reply text. Both routes colour lblError by
 * status, keep returned XML in session under "XML", and convert the result into a DataSet. They
 * show the grid cell only when its first table has rows, and every handler ends in a generic
 * message if anything throws.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Security;

namespace ElroLix.ExchangeManager
{
    public class ExchGetExchangeMailboxPermissions : System.Web.UI.Page
    {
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
        protected System.Web.UI.WebControls.Button btnGetExchangeMailboxPermissions;
        protected System.Web.UI.WebControls.Button btnGetExchangeMailboxPermissionsSOAP;
        /// <summary>
        /// Table cell around the grid. The cell, not the grid itself, is what gets shown or hidden.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
        protected System.Web.UI.WebControls.DataGrid dgServers;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
        protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            header.Heading = "Exchange Manager - GetExchangeMailboxPermissions";
            // The cell is hidden only on the first request. On postbacks the handlers set its
            // visibility from the returned rows.
            if (!Page.IsPostBack)
            {
                tdGrid.Visible = false;
            }
        }

        protected void btnGetExchangeMailboxPermissions_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strMailboxName = tbMailboxName.Text;

                ElroLix.Common.CHCCommon objCommon;
                // Created ahead of the call because it later converts the result XML into a
                // DataSet.
                objCommon = new ElroLix.Common.CHCCommon();

                Response rspResponse = new Response();
                // After a caught error the wrapper returns null, so the reads below throw and the
                // generic message appears.
                rspResponse = GetExchangeMailboxPermissions(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName);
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
                // OuterXml serialises the whole Result node, its own start and end tags included,
                // into the string that is stored and parsed below.
                string strXmlResult = rspResponse.Result.OuterXml;
                // This is stored before the empty check, so session state is updated even when no
                // grid is shown. This route stores only the result XML, while the SOAP route
                // stores the whole reply.
                Session["XML"] = strXmlResult;

                if (strXmlResult != "")
                {
                    DataSet ds = objCommon.GetDatasetFromXML(strXmlResult);
                    // The grid is bound only when the conversion produced a DataSet whose first
                    // table has at least one row. A null, table-less or empty result takes the
                    // else branch.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        dgServers.DataSource = ds;
                        dgServers.DataBind();
                        tdGrid.Visible = true;
                    }
                    else
                    {
                        tdGrid.Visible = false;
                        // The note is added only on success, so a failure message stays exactly as
                        // the service sent it.
                        if (rspResponse.Status)
                        {
                            // The last character of the message is dropped before the note is
                            // added. For example, "Done." becomes "Done ,No record found. ". An
                            // empty message gives Substring a length of -1, which throws and ends
                            // in the generic message.
                            lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ," + "No record found. ";
                        }
                    }
                }
            }
            catch
            {
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
        }

        private Response GetExchangeMailboxPermissions(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxname, string strMailDomainName)
        {
            Response rspResponse = new Response();
            try
            {
                ExchangeManager objExch = new ExchangeManager();
                // No optional parameters are sent on this route; null fills that slot.
                rspResponse = objExch.GetExchangeMailboxPermissions(strHostUserName, strHostPassword, strOwnerName, strMailboxname, strMailDomainName, null);
            }
            catch
            {
                rspResponse = null;
            }
            return rspResponse;
        }

        protected void btnGetExchangeMailboxPermissionsSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strMailboxName = tbMailboxName.Text;
                string strOptionalParam = "";
                strOptionalParam = "";

                Response rspResponse = new Response();
                string strXMLResponse = GetExchangeMailboxPermissions_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, strOptionalParam);

                if (strXMLResponse != "")
                {
                    // Unlike the in-process route, this keeps the whole SOAP reply in session, not
                    // just the result XML.
                    Session["XML"] = strXMLResponse;
                    ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(strXMLResponse, "ErrorDescription");
                    // bool.Parse throws unless Status reads True or False, ignoring case. The
                    // catch then replaces any text already set.
                    bool blnStatus = bool.Parse(objCommon.GetNodeValue(strXMLResponse, "Status"));
                    if (blnStatus)
                    {
                        lblError.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = Color.Red;
                    }

                    // When no result XML comes back, this handler leaves the grid cell's
                    // visibility unchanged and only the status message is updated.
                    string strXMLResult = objCommon.ExtractResultXML(strXMLResponse);
                    if (strXMLResult != "")
                    {
                        DataSet ds = objCommon.GetDatasetFromXML(strXMLResult);
                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            dgServers.DataSource = ds;
                            dgServers.DataBind();
                            tdGrid.Visible = true;
                        }
                        else
                        {
                            tdGrid.Visible = false;
                            if (blnStatus)
                            {
                                lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ," + "No record found. ";
                            }
                        }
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

        private string GetExchangeMailboxPermissions_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName, string strOptionalParam)
        {
            // APIURL is read outside the try, so a missing key throws to the caller's catch and
            // yields the generic message rather than the connection message. The value is joined
            // with no separator.
            string strURL = ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=GetExchangeMailboxPermissions";
            ElroLix.Common.CHCCommon objCommon = null;
            string strXMLResponse = "";
            try
            {
                objCommon = new ElroLix.Common.CHCCommon();
                // Typed values are escaped, so "a<b" is sent as "a&lt;b". OptionalParam goes in
                // unescaped so it can carry markup; here it is always empty.
                string strSOAPPacket = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetExchangeMailboxPermissions xmlns='http://tempuri.org/'><HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName><MailboxName>" + SecurityElement.Escape(strMailboxName) + "</MailboxName><MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></GetExchangeMailboxPermissions></soap:Body></soap:Envelope>";
                strXMLResponse = objCommon.SendRequest(strSOAPPacket, "GetExchangeMailboxPermissions", strURL);
            }
            catch
            {
                // The empty string tells the caller the service could not be reached.
                strXMLResponse = "";
            }
            return strXMLResponse;
        }
    }
}
