/*
 * Requests a website's virtual directories through either the DomainProperties API object or a
 * SOAP envelope posted to the GetVirtualDirectories operation. Both buttons read the host,
 * password, owner and website text boxes and set lblError's text from the reply's description and
 * its colour from the status. Both save the reply XML under Session["XML"] and make the tdGrid
 * cell visible when that XML is non-empty. Neither path binds data here. Exceptions inside either
 * handler end in the generic red message.
 */
namespace ElroLix.DomainProperties
{
    using System;
    using System.Drawing;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;

    public class DPGetVirtualDirectories : System.Web.UI.Page
    {
        /// <summary>
        /// These fields bind by ID to the page's server controls. header is the included header
        /// control, whose Heading is set on each load.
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
        protected System.Web.UI.WebControls.TextBox tbWebsiteName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
        protected System.Web.UI.WebControls.TextBox tbParentDir;
        protected System.Web.UI.WebControls.Button btnGetVirtualDirs;
        protected System.Web.UI.WebControls.Button btnGetVirtualDirsSOAP;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Set on every request, postbacks included, before rendering.
            header.Heading = "Domain Properties - GetVirtualDirectories";
            if (!Page.IsPostBack)
            {
                // Runs on the first request only, so the cell stays hidden until a call returns
                // XML.
                tdGrid.Visible = false;
            }
        }

        protected void btnGetVirtualDirs_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                CHCCommon objCommon = new CHCCommon();
                Response objResponse = new Response();

                // If the API call throws, the helper returns null. The ErrorDescription read below
                // then throws and control goes to the catch.
                objResponse = GetVirtualDirectories(strHostName, strHostPassword, strOwnerName, strWebsiteName);

                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                if (objResponse.Status)
                    lblError.ForeColor = Color.Green;
                else
                    lblError.ForeColor = Color.Red;

                // Holds the result's full XML. It is stored even when empty, so it replaces any
                // earlier call's value in session.
                string strResponse = objResponse.Result.OuterXml;
                Session["XML"] = strResponse;
                if (strResponse != "")
                {
                    // Non-empty XML is enough to show the cell. Rows are not counted, and a false
                    // status does not stop it either.
                    tdGrid.Visible = true;
                }
            }
            catch
            {
                // Every exception from the handler ends here with the same red text.
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Calls the API object in-process with null as its last argument. Any exception becomes a
        /// null return.
        /// </summary>
        private Response GetVirtualDirectories(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
        {
            Response response = new Response();
            try
            {
                DomainProperties api = new DomainProperties();
                response = api.GetVirtualDirectories(strHostUserName, strHostPassword, strOwnerName, strWebsiteName,null);
            }
            catch
            {
                response = null;
            }
            return response;
        }

        /// <summary>
        /// On this path the reply is raw envelope text, read by node name through CHCCommon.
        /// </summary>
        protected void btnGetVirtualDirsSOAP_Click(object sender, System.EventArgs e)
        {
            
            try
            {
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strOptionalParam = "";
                strOptionalParam = "";
                Response objResponse = new Response();

                // "" means building or sending the request threw, which goes to the else branch.
                string strResponse = GetVirtualDirectories_SOAP(strHostName, strHostPassword, strOwnerName, strWebsiteName,strOptionalParam);
                if (strResponse != "")
                {

                    // Session gets the whole envelope, and only when a reply arrived.
                    Session["XML"] = strResponse;
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(strResponse, "ErrorDescription");

                    // bool.Parse accepts "True" or "False" in any case. A missing or different
                    // Status value throws into the catch.
                    bool Status = bool.Parse(objCommon.GetNodeValue(strResponse, "Status"));
                    if (Status)
                        lblError.ForeColor = Color.Green;
                    else
                        lblError.ForeColor = Color.Red;

                    if (strResponse != "")
                    {

                        // The cell is shown for any reply, whether Status is true or false.
                        tdGrid.Visible = true;
                    }
                }
                else
                {
                    lblError.Visible = true;
                    // Reached only when the SOAP helper returned "".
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

        private string GetVirtualDirectories_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
        {
            // This read is outside the try, so a missing APIURL key throws past the helper into
            // the click handler's catch. The operation query string is appended directly to the
            // configured base.
            string strAPIURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=GetVirtualDirectories";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // OptionalParam is always sent, and from this page it is an empty element because
                // the caller passes "". SecurityElement.Escape also turns quotes and apostrophes
                // in the values into entities.
                string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" + 
                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                    "<soap:Body>" +
                    "<GetVirtualDirectories xmlns='http://tempuri.org/'>" +
                    "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                    "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                    "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                    "<WebsiteName>" + SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" +
                    "<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +

                    "</GetVirtualDirectories>" +
                    "</soap:Body></soap:Envelope>";

                // SendRequest gets the envelope, the operation name and the endpoint, and its
                // reply is returned as it stands.
                strResponse = objCommon.SendRequest(strSOAPRequest, "GetVirtualDirectories", strAPIURL);
            }
            catch
            {
                // Any exception from escaping or sending becomes "", which the caller reports as a
                // failed connection.
                strResponse = "";
            }
            return strResponse;
        }
    }
}
