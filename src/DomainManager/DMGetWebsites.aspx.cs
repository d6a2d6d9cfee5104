/*
 * Lists an owner's websites, filtered by platform, website name, server name and domain type,
 * through either an in-process call or a SOAP request. The direct path packs the filters into a
 * Parameters XmlNode with CHCCommon.AddParameter and calls DomainManager.GetWebsites. The SOAP
 * path writes the same filters as escaped XML text and posts them to the GetWebsites operation
 * under APIURL. Both paths colour lblError by Status and save the returned XML in Session under
 * "XML". They parse that XML into a DataSet and bind it to dgServers, showing the grid cell only
 * when the first table has rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Data;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using System.Configuration;
using ElroLix.Common;
namespace ElroLix.DomainManager
{
	public class DMGetWebsites : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.DropDownList cmbPlatform;
		protected System.Web.UI.WebControls.DropDownList cmDomainType;
		protected System.Web.UI.WebControls.TextBox tbServerName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.Button btnGetWebsites;
		protected System.Web.UI.WebControls.Button btnGetWebsitesSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
        protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Domain Manager - GetWebsites";
			// The grid cell starts hidden on the first visit. On postbacks its visibility is left
			// to the click handlers.
			if(!Page.IsPostBack)
			{
				tdGrid.Visible=false;
			}
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

        /// <summary>
        /// Direct path. Filter values are sent exactly as entered, so blank text boxes produce
        /// parameters with empty values rather than no parameters.
        /// </summary>
        protected void btnGetWebsites_Click(object sender, System.EventArgs e)
        {
            try
            {
                CHCCommon objCommon;
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;

                objCommon = new CHCCommon();
                XmlDocument objxmldoc = new XmlDocument();
                // The Parameters element is created by objxmldoc but never added to it; it serves
                // only as a container for the filter nodes.
                XmlNode nodeparams = objxmldoc.CreateNode(XmlNodeType.Element, "Parameters", "");

                // ImportNode with deep set to true copies each node, children included, into
                // objxmldoc. AppendChild throws ArgumentException for a node owned by a different
                // XmlDocument.
                nodeparams.AppendChild(objxmldoc.ImportNode(objCommon.AddParameter("Platform", cmbPlatform.SelectedValue), true));

                nodeparams.AppendChild(objxmldoc.ImportNode(objCommon.AddParameter("WebsiteName", tbWebsiteName.Text), true));
                nodeparams.AppendChild(objxmldoc.ImportNode(objCommon.AddParameter("ServerName", tbServerName.Text), true));
                nodeparams.AppendChild(objxmldoc.ImportNode(objCommon.AddParameter("DomainType", cmDomainType.SelectedValue), true));


                Response objresponse = new Response();
                // If the wrapper returns null, the next property read throws and the catch shows
                // the generic message.
                objresponse = GetWebsites(strHostUserName, strHostPassword, strOwnerName, nodeparams);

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
                // Result must be non-null, or this line throws into the catch. Its XML is stored
                // in Session before the emptiness check, so each direct lookup overwrites whatever
                // was kept under that key.
                string responseMsg = objresponse.Result.OuterXml;
                Session["XML"] = responseMsg;
                if (responseMsg != "")
                {
                    DataSet dsResultSet = objCommon.GetDatasetFromXML(responseMsg);
                    // With no DataMember set, the DataGrid shows the DataSet's first table, and
                    // the grid is bound only when that table has at least one row.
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
                            // On a successful but empty result, the last character of the
                            // description is dropped and a note is appended, so "Done." becomes
                            // "Done ,No record found. ". An empty description makes Substring(0,
                            // -1) throw ArgumentOutOfRangeException, which the catch reports as
                            // the generic message.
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
        /// Forwards the credentials and the filter node to DomainManager.GetWebsites. Exceptions
        /// are swallowed and returned as a null Response.
        /// </summary>
        private Response GetWebsites(string strHostUserName, string strHostPassword, string strOwnerName, XmlNode xOptionalParam)
        {
            Response objresponse = new Response();
            try
            {
                DomainManager objCommon = new DomainManager();
                objresponse = objCommon.GetWebsites(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);
            }
            catch
            {
                objresponse = null;
            }

            return objresponse;
        }

        /// <summary>
        /// SOAP path. Each filter value is escaped here because GetWebsites_SOAP inserts
        /// OptionalParam into the envelope verbatim. Without escaping, an &amp; or &lt; in a
        /// website name would make the request malformed.
        /// </summary>
        protected void btnGetWebsitesSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;

                string strOptionalParam = "";

                strOptionalParam = "<Parameters>" +
                                        "<Parameter Name=\"Platform\">" + System.Security.SecurityElement.Escape(cmbPlatform.SelectedValue) + "</Parameter>" +
                                        "<Parameter Name=\"WebsiteName\">" + System.Security.SecurityElement.Escape(tbWebsiteName.Text) + "</Parameter>" +
                                        "<Parameter Name=\"DomainType\">" + System.Security.SecurityElement.Escape(cmDomainType.SelectedValue) + "</Parameter>" +
                                        "<Parameter Name=\"ServerName\">" + System.Security.SecurityElement.Escape(tbServerName.Text) + "</Parameter>" +
                                    "</Parameters>";

                Response objresponse = new Response();
                string responseMsg = GetWebsites_SOAP(strHostUserName, strHostPassword, strOwnerName, strOptionalParam);
                if (responseMsg != "")
                {
                    // The whole SOAP reply, envelope included, is kept in Session, and only when a
                    // reply arrived. A connect failure leaves the previous value in place.
                    Session["XML"] = responseMsg;
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(responseMsg, "ErrorDescription");
                    // A Status node that is missing or not True or False makes bool.Parse throw,
                    // which ends in the generic message.
                    bool isSuccess = bool.Parse(objCommon.GetNodeValue(responseMsg, "Status"));
                    if (isSuccess)
                    {
                        lblError.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = System.Drawing.Color.Red;
                    }
                    // The result portion is pulled out of the envelope before parsing. When it is
                    // empty, the grid cell keeps its current visibility and no note is added.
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
                                // Same trim-and-append as the direct path: the description loses
                                // its last character and gains the no-record note, and an empty
                                // description throws into the catch.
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
        /// Builds the same envelope shape as the other SOAP helpers but without a WebsiteName
        /// element, because the website filter travels inside OptionalParam. The APIURL setting is
        /// read outside the try, so a missing key throws to the caller. Any failure in building or
        /// sending the request returns an empty string.
        /// </summary>
        private string GetWebsites_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strOptionalParam)
        {
            string apiurl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=GetWebsites";

            CHCCommon objCommon = null;
            string responseMsg = "";
            try
            {
                objCommon = new CHCCommon();
                string requestmsg = "<?xml version='1.0' encoding='utf-8'?>" +
                                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                                      "<soap:Body>" +
                                        "<GetWebsites xmlns='http://tempuri.org/'>" +
                                          "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                                          "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                                          "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                                          "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
                                        "</GetWebsites>" +
                                      "</soap:Body>" +
                                    "</soap:Envelope>";

                // The second argument names the GetWebsites operation; the reply is returned as
                // raw text for the caller to pick apart.
                responseMsg = objCommon.SendRequest(requestmsg, "GetWebsites", apiurl);

            }
            catch
            {
                responseMsg = "";
            }
            return responseMsg;


        }


       
       
	}
}
