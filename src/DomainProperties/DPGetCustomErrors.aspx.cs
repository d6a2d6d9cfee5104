/*
 * Fetches a website's custom error settings in one of two ways and shows the outcome. One button
 * calls the DomainProperties API object in-process; the other posts a SOAP envelope, built by
 * string concatenation, to the service's GetCustomErrors operation. Both paths read the four text
 * boxes and put the service's description in lblError, green when the status is true and red
 * otherwise. Both store the reply XML under Session["XML"] and bind any rows it holds to dgServers
 * inside the tdGrid cell. Any exception raised inside a click handler, including one caused by a
 * null or malformed reply, ends in the generic red message.
 */
namespace ElroLix.DomainProperties
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;

    public class DPGetCustomErrors : System.Web.UI.Page
    {
        /// <summary>
        /// ASP.NET binds these protected fields to the server controls with the same IDs on the
        /// page. If a field is renamed without changing the control ID, the field stays null and
        /// the first handler that touches it throws.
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
        protected System.Web.UI.WebControls.Button btnGetCustomErrors;
        protected System.Web.UI.WebControls.Button btnGetCustomErrorsSOAP;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
        protected System.Web.UI.WebControls.DataGrid dgServers;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
        protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
        protected ElroLix.Includes.Header header;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, postbacks included, so the heading is set before each render.
            header.Heading = "Domain Properties - GetCustomErrors";
            if (!Page.IsPostBack)
            {
                // Runs on the first request only, so the grid cell starts hidden and appears only
                // after a click handler finds rows.
                tdGrid.Visible = false;
            }
        }

        protected void dgServers_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        protected void btnGetCustomErrors_Click(object sender, System.EventArgs e)
        {
            try
            {
                CHCCommon objCommon;
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                objCommon = new CHCCommon();
                Response objResponse = new Response();

                // When the API call throws, the helper returns null. The ErrorDescription read
                // below then throws, and control moves to this handler's catch.
                objResponse = GetCustomErrors(strHostName, strHostPassword, strOwnerName, strWebsiteName);
                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                // The text is the service's description in both cases; only the colour depends on
                // Status.
                if (objResponse.Status)
                    lblError.ForeColor = Color.Green;
                else
                    lblError.ForeColor = Color.Red;

                // OuterXml gives the result with its markup. It is stored in session even when
                // empty, so it always replaces the value an earlier call left there.
                string strResponse = objResponse.Result.OuterXml;
                Session["XML"] = strResponse;
                if (strResponse != "")
                {
                    // GetDatasetFromXML turns the XML into tables. The grid is bound only when a
                    // first table exists and has at least one row.
                    DataSet objDS = objCommon.GetDatasetFromXML(strResponse);

                    if (objDS != null && objDS.Tables.Count > 0 && objDS.Tables[0].Rows.Count > 0)
                    {
                        dgServers.DataSource = objDS;
                        dgServers.DataBind();
                        tdGrid.Visible = true;
                    }
                    else
                    {
                        tdGrid.Visible = false;
                        if (objResponse.Status)
                        {
                            // Replaces the last character of the description with the no-record
                            // note; for example, "Done." becomes "Done ,No record found. ". This
                            // runs only for a true status. An empty description makes Substring
                            // get length -1 and throw, which the catch reports.
                            lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                        }
                    }
                }
            }
            catch
            {
                // Every exception from this handler arrives here, so a failed call, a null
                // response and a conversion error all show the same red text.
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Calls the API object in-process, passing null as its last argument. Any exception is
        /// swallowed and becomes a null return, which the click handler reaches through its own
        /// catch.
        /// </summary>
        private Response GetCustomErrors(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
        {
            Response response = new Response();
            try
            {
                DomainProperties api = new DomainProperties();
                response = api.GetCustomErrors(strHostUserName, strHostPassword, strOwnerName, strWebsiteName,null);
            }
            catch
            {
                response = null;
            }
            return response;
        }

        /// <summary>
        /// On this path the reply is raw envelope text, so status and description are pulled out by
        /// node name rather than read from a typed object.
        /// </summary>
        protected void btnGetCustomErrorsSOAP_Click(object sender, System.EventArgs e)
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

                // An empty string means building or sending the request threw. That case goes to
                // the connection-failure message in the else branch.
                string strResponse = GetCustomErrors_SOAP(strHostName, strHostPassword, strOwnerName, strWebsiteName,strOptionalParam);
                if (strResponse != "")
                {
                    // Unlike the direct path, session is written only when a reply arrived, and it
                    // holds the whole envelope rather than just the result.
                    Session["XML"] = strResponse;
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(strResponse, "ErrorDescription");

                    // bool.Parse accepts only "True" or "False", in any case and with surrounding
                    // spaces. A missing or different Status value throws and ends in the catch.
                    bool Status = bool.Parse(objCommon.GetNodeValue(strResponse, "Status"));
                    if (Status)
                        lblError.ForeColor = Color.Green;
                    else
                        lblError.ForeColor = Color.Red;

                    // ExtractResultXML returns the result portion of the envelope, and only that
                    // portion is converted to a DataSet. An empty portion skips the grid logic and
                    // leaves tdGrid as it was.
                    string strWebsites = objCommon.ExtractResultXML(strResponse);
                    if (strWebsites != "")
                    {
                        DataSet objDS = objCommon.GetDatasetFromXML(strWebsites);

                        if (objDS != null && objDS.Tables.Count > 0 && objDS.Tables[0].Rows.Count > 0)
                        {
                            dgServers.DataSource = objDS;
                            dgServers.DataBind();
                            tdGrid.Visible = true;
                        }
                        else
                        {
                            tdGrid.Visible = false;
                            if (Status)
                            {
                                // Uses the same trimming as the direct path: for a true status,
                                // the last character of the description is replaced by the
                                // no-record note.
                                lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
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

        /// <summary>
        /// Returns the raw reply text, or "" when building or sending the request throws inside the
        /// try.
        /// </summary>
        private string GetCustomErrors_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
        {
            // This line sits outside the try. A missing APIURL setting makes ToString throw here,
            // and the exception reaches the click handler's catch instead of becoming "". The base
            // is joined as it stands, so it needs a trailing separator; for example, base "X/"
            // gives "X/DomainProperties.asmx?op=GetCustomErrors".
            string strAPIURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=GetCustomErrors";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // Every user value is escaped before concatenation; for example, "a&b" is sent as
                // "a&amp;b". The body element uses the default ASMX namespace, which the service
                // must share.
                string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" + 
                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                    "<soap:Body>" +
                    "<GetCustomErrors xmlns='http://tempuri.org/'>" +
                    "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                    "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                    "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                    "<WebsiteName>" + SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" +
                    "<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +

                    "</GetCustomErrors>" +
                    "</soap:Body></soap:Envelope>";

                // SendRequest receives the envelope, the operation name and the endpoint, and its
                // reply is passed back unchanged.
                strResponse = objCommon.SendRequest(strSOAPRequest, "GetCustomErrors", strAPIURL);
            }
            catch
            {
                // Any failure collapses to "", and the caller reports that as a connection
                // failure.
                strResponse = "";
            }
            return strResponse;
        }
    }
}
