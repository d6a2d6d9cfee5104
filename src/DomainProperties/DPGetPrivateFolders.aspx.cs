/*
 * Fetches the private folders of one website and shows them in a grid. It uses either an
 * in-process DomainProperties.GetPrivateFolders call or a SOAP request posted to the
 * GetPrivateFolders operation under APIURL. Both paths read the host credentials, owner and
 * website name from text boxes and colour lblError by the returned Status. They keep the returned
 * XML in Session under "XML" and turn it into a DataSet with CHCCommon.GetDatasetFromXML. The grid
 * cell is shown only when the first table has rows, and a successful but empty result adds a
 * no-record note to the message.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using System.Configuration;
using ElroLix.Common;
namespace ElroLix.DomainProperties
{
	public class DPGetPrivateFolders : System.Web.UI.Page
	{
		protected Includes.Header header;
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
		protected System.Web.UI.WebControls.Button btnGetPrivateFolders;
		protected System.Web.UI.WebControls.Button btnGetPrivateFoldersSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
        protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;
	
		/// <summary>
		/// With no OnInit override here, only the base Page initialisation runs. The heading is set
		/// on every request, but the grid cell is hidden only on the first visit; after that the
		/// click handlers decide.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Domain Properties - GetPrivateFolders";
			if(!Page.IsPostBack)
			{
				tdGrid.Visible=false;
			}
		}

		

        /// <summary>
        /// Direct path. It parses the XML of Response.Result as it is, while the SOAP path first
        /// extracts the result part from the envelope.
        /// </summary>
        protected void btnGetPrivateFolders_Click(object sender, System.EventArgs e)
        {
            try
            {
                CHCCommon objCommon;
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;


                objCommon = new CHCCommon();
                Response objresponse = new Response();
                // A null return from the wrapper makes the next property read throw, which the
                // catch reports as the generic message.
                objresponse = GetPrivateFolders(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);

                lblError.Visible = true;
                lblError.Text = objresponse.ErrorDescription;

                if (objresponse.Status)
                {
                    lblError.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblError.ForeColor = System.Drawing.Color.Red;
                }
                // Result must be non-null here. Its XML overwrites the Session entry before any
                // emptiness check.
                string responseMsg = objresponse.Result.OuterXml;
                Session["XML"]=responseMsg;
                if (responseMsg != "")
                {
                    DataSet dsResultSet = objCommon.GetDatasetFromXML(responseMsg);
                    // With no DataMember set, the DataGrid shows the first table, and it is bound
                    // only when that table has rows.
                    if (dsResultSet != null && dsResultSet.Tables.Count > 0 && dsResultSet.Tables[0].Rows.Count > 0)
                    {
                        dgServers.DataSource = dsResultSet;
                        dgServers.DataBind();
                        tdGrid.Visible = true;
                    }
                    else
                    {
                        tdGrid.Visible = false;
                        if (objresponse.Status)
                        {
                            // The description loses its last character and gains the note, so
                            // "Done." becomes "Done ,No record found. ". An empty description
                            // throws ArgumentOutOfRangeException into the catch.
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

        /// <summary>
        /// Passes null as the optional parameter. Any exception is swallowed and returned as a null
        /// Response.
        /// </summary>
        private Response GetPrivateFolders(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
        {
            Response objresponse = new Response();
            try
            {
                DomainProperties objCommon = new DomainProperties();
                objresponse = objCommon.GetPrivateFolders(strHostUserName, strHostPassword, strOwnerName, strWebsiteName,null );
            }
            catch
            {
                objresponse = null;
            }

            return objresponse;
        }

        /// <summary>
        /// SOAP path with an empty OptionalParam. An empty reply means the helper caught an
        /// exception or SendRequest returned nothing, and it is shown as the connect-failure
        /// message without touching Session.
        /// </summary>
        protected void btnGetPrivateFoldersSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strOptionalParam = "";
                strOptionalParam = "";
                Response objresponse = new Response();
                string responseMsg = GetPrivateFolders_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);
                if (responseMsg != "")
                {
                    Session["XML"] = responseMsg;
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(responseMsg, "ErrorDescription");
                    // bool.Parse throws on a null Status or any value other than True or False,
                    // sending control to the generic message.
                    bool isSuccess = bool.Parse(objCommon.GetNodeValue(responseMsg, "Status"));
                    if (isSuccess)
                    {
                        lblError.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = System.Drawing.Color.Red;
                    }
                    // When no result part is found, the grid cell keeps its current visibility and
                    // the message gets no note.
                    string strResult = objCommon.ExtractResultXML(responseMsg);
                    if (strResult != "")
                    {
                        DataSet dsResultSet = objCommon.GetDatasetFromXML(strResult);
                        if (dsResultSet != null && dsResultSet.Tables.Count > 0 && dsResultSet.Tables[0].Rows.Count > 0)
                        {
                            dgServers.DataSource = dsResultSet;
                            dgServers.DataBind();
                            tdGrid.Visible = true;
                        }
                        else
                        {
                            tdGrid.Visible = false;
                            if (isSuccess)
                            {
                                // Same trim-and-append as the direct path; an empty description
                                // throws into the catch.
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


        /// <summary>
        /// Builds the envelope as text, with each user value passed through SecurityElement.Escape
        /// and OptionalParam inserted verbatim. The APIURL setting is read before the try, so a
        /// missing key throws to the caller. Any failure after that returns an empty string.
        /// </summary>
        private string GetPrivateFolders_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
        {
            string apiurl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=GetPrivateFolders";

            CHCCommon objCommon = null;
            string responseMsg = "";
            try
            {
                objCommon = new CHCCommon();
                string requestmsg = "<?xml version='1.0' encoding='utf-8'?>" +
                                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                                      "<soap:Body>" +
                                        "<GetPrivateFolders xmlns='http://tempuri.org/'>" +
                                          "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                                          "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                                          "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                                          "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" +
                                          "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
                                        "</GetPrivateFolders>" +
                                      "</soap:Body>" +
                                    "</soap:Envelope>";

                // The second argument names the GetPrivateFolders operation; the raw reply text is
                // returned for the caller to parse.
                responseMsg = objCommon.SendRequest(requestmsg, "GetPrivateFolders", apiurl);

            }
            catch
            {
                responseMsg = "";
            }
            return responseMsg;
        }

        protected void dgServers_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }



	}
}
