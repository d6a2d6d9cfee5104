/*
 * Looks up the host headers of a website from host credentials, an owner name and a website name,
 * and shows the outcome on the page. The first button calls a DomainProperties object directly and
 * reads the status, description and result XML from the Response it returns. The second button
 * builds a SOAP envelope by hand, posts it to the address in the APIURL app setting, and reads the
 * same fields out of the reply text with CHCCommon helpers. Both paths store the raw XML in
 * Session["XML"], colour lblError green or red by status, and bind the result rows to dgServers.
 * Any exception in either handler ends in one generic red message.
 */
namespace ElroLix.DomainProperties
{
    using System;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;

    /// <summary>
    /// Code-behind page whose two click handlers share the same input boxes, status label and
    /// result grid; they differ only in how the request reaches the service.
    /// </summary>
    public class DPGetHostHeaders : System.Web.UI.Page
    {
        /// <summary>
        /// Shows both success and failure text, and its colour tells them apart.
        /// </summary>
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.TextBox tbHostName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
        protected System.Web.UI.WebControls.TextBox tbHostPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
        protected System.Web.UI.WebControls.TextBox tbOwnerName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
        protected System.Web.UI.WebControls.TextBox tbWebsiteName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
        protected System.Web.UI.WebControls.Button btnGetHostHeaders;
        protected System.Web.UI.WebControls.Button btnGetHostHeadersSOAP;
        /// <summary>
        /// Table cell around the grid; the handlers show or hide results through this cell's
        /// visibility, not the grid's own.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
        protected System.Web.UI.WebControls.DataGrid dgServers;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
        protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
        protected ElroLix.Includes.Header header;

        #region Page Load Event
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The heading is set on every request, postbacks included.
            header.Heading="Domain Properties - GetHostHeaders";

            if (!this.Page.IsPostBack)
            {
                // The grid is hidden only on first load; on postbacks the click handlers decide
                // whether it is shown.
                tdGrid.Visible = false;
            }
        }
        #endregion

        #region btnGetHostHeaders_Click
        protected void btnGetHostHeaders_Click(object sender, System.EventArgs e)
        {
            try
            {
                CHCCommon oCHCCommon;
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;

                oCHCCommon = new CHCCommon();
                ElroLix.DomainProperties.Response oStatus = new Response();
                // This replaces the Response created on the line above. If the call failed,
                // GetHostHeaders returns null, so reading ErrorDescription below throws and
                // control goes to the catch block.
                oStatus = GetHostHeaders(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);
                lblError.Visible = true;
                lblError.Text = oStatus.ErrorDescription;
                if (oStatus.Status)
                {
                    lblError.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblError.ForeColor = System.Drawing.Color.Red;
                }
                // A null Result would also throw here and end in the generic message.
                string strXml = oStatus.Result.OuterXml;

                // The XML is stored in the session before the empty check, so an empty string is
                // stored too.
                Session["XML"] = strXml;
                if (strXml != "")
                {
                    System.Data.DataSet dsXml = oCHCCommon.GetDatasetFromXML(strXml);
                    if (dsXml != null && dsXml.Tables.Count > 0 && dsXml.Tables[0].Rows.Count > 0)
                    {
                        dgServers.DataSource = dsXml;
                        dgServers.DataBind();
                        tdGrid.Visible = true;
                    }
                    else
                    {
                        tdGrid.Visible = false;
                        if (oStatus.Status)
                        {
                            // This drops the last character of the description and appends the
                            // no-record text, so "Success." becomes "Success ,No record found. ".
                            // An empty description gives Substring a length of -1, which throws
                            // and ends in the catch block.
                            lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                        }
                    }
                }
            }
            catch
            {
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        } 
        #endregion

        #region GetHostHeaders
        private Response GetHostHeaders(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
        {
            Response oRes = new Response();
            try
            {
                DomainProperties oProv = new DomainProperties();
                // The fifth argument is null here, while the SOAP path sends an empty
                // OptionalParam element instead.
                oRes = oProv.GetHostHeaders(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, null);
            }
            catch
            {
                // Any failure becomes null, and the caller does not check for null before using
                // the result.
                oRes = null;
            }

            return oRes;
        }
        #endregion

        #region btnGetHostHeadersSOAP_Click
        protected void btnGetHostHeadersSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strOptionalParam = "";

                strOptionalParam = "";
                // GetHostHeaders_SOAP returns an empty string on any exception, so the else branch
                // below covers both connection and envelope errors.
                string strOXml = GetHostHeaders_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);
                if (strOXml != "")
                {
                    Session["XML"] = strOXml;
                    CHCCommon oCHCCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = oCHCCommon.GetNodeValue(strOXml, "ErrorDescription");
                    // bool.Parse accepts only "True" or "False", in any letter case; any other
                    // Status text throws FormatException, which is caught below.
                    bool bStatus = bool.Parse(oCHCCommon.GetNodeValue(strOXml, "Status"));
                    if (bStatus)
                    {
                        lblError.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = System.Drawing.Color.Red;
                    }
                    // The result part is cut out of the full SOAP reply before it is turned into a
                    // DataSet, so only the result rows reach the grid.
                    string strXml = oCHCCommon.ExtractResultXML(strOXml);
                    if (strXml != "")
                    {
                        System.Data.DataSet dsXml = oCHCCommon.GetDatasetFromXML(strXml);
                        if (dsXml != null && dsXml.Tables.Count > 0 && dsXml.Tables[0].Rows.Count > 0)
                        {
                            dgServers.DataSource = dsXml;
                            dgServers.DataBind();
                            tdGrid.Visible = true;
                        }
                        else
                        {
                            tdGrid.Visible = false;
                            if (bStatus)
                            {
                                // Same trimming rule as in the other handler: the last character
                                // of the description is replaced by the no-record text.
                                lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                            }
                        }
                    }
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = "Unable to connect HC7API";
                    lblError.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }
        #endregion

        #region GetHostHeaders_SOAP
        private string GetHostHeaders_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
        {
            // The endpoint is the APIURL value with the service file name appended directly, so
            // the setting must end with a path separator. If the setting is missing, ToString
            // throws here, outside the try block, and the caller's catch handles it.
            string strXMLApi = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=GetHostHeaders";
            CHCCommon oCHCCommon = null;
            string strXml = "";
            try
            {
                oCHCCommon = new CHCCommon();
                string strSoap;
                // SecurityElement.Escape turns <, >, &, quote and apostrophe into entities, so a
                // field value cannot break the envelope markup.
                strSoap = "<?xml version='1.0' encoding='utf-8'?>" +
                    @"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetHostHeaders xmlns='http://tempuri.org/'><HostUserName>" +
                    System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" +
                    System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" +
                    System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><WebsiteName>" +
                    System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName><OptionalParam>" +
                    System.Security.SecurityElement.Escape(strOptionalParam) + "</OptionalParam></GetHostHeaders></soap:Body></soap:Envelope>";
                // The envelope, the operation name and the endpoint are passed together, and the
                // raw reply text is returned unchanged.
                strXml = oCHCCommon.SendRequest(strSoap, "GetHostHeaders", strXMLApi);
            }
            catch
            {
                // Every failure is reported as an empty string, which the caller shows as "Unable
                // to connect HC7API".
                strXml = "";
            }
            return strXml;
        }
        #endregion

        #region dgServers_SelectedIndexChanged
        protected void dgServers_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }
        #endregion
    }
}
