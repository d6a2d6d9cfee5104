/*
 * Test form for the GetDatabases operation, reachable two ways. btnGetDatabases_Click calls
 * DatabaseManager in process and reads its Response object. btnGetDatabasesSOAP_Click builds a
 * SOAP envelope, posts it to the configured API address through CHCCommon.SendRequest, and reads
 * the status and result from the returned text. Both send the domain and database text boxes as
 * WebsiteName and DatabaseName parameters, put the returned XML in Session["XML"] and show
 * ErrorDescription in green or red. Both then bind the result to dgServers, showing tdGrid only
 * when the first table has rows.
 */
namespace ElroLix.DatabaseManager
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;
	using System.Xml;

	/// <summary>
	/// Summary description for DM_GetDatabases.
	/// </summary>
	public class DMGetDatabases : System.Web.UI.Page
	{
		protected ElroLix.Includes.Header header;

		#region "Form Controls"
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbDomainName;
		protected System.Web.UI.WebControls.TextBox tbDatabaseName;
		protected System.Web.UI.WebControls.Button btnGetDatabases;
		protected System.Web.UI.WebControls.Button btnGetDatabasesSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Database Manager - GetDatabases";
			// Put user code to initialize the page here
			if(!Page.IsPostBack)
			{
				// The grid cell stays hidden until a query returns at least one row.
				tdGrid.Visible = false;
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

		#region "Button Clicks"
		protected void btnGetDatabases_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon objCHCCommon;

				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				
				objCHCCommon = new CHCCommon();

				XmlDocument objXmlDoc = new XmlDocument();

				XmlNode xOptionalParam;
				xOptionalParam = objXmlDoc.CreateNode(XmlNodeType.Element,"Parameters","");
                // Each parameter node is built in CHCCommon's own document and imported into
                // objXmlDoc before it is appended.
                xOptionalParam.AppendChild(objXmlDoc.ImportNode(objCHCCommon.AddParameter("WebsiteName", tbDomainName.Text),true));
				xOptionalParam.AppendChild(objXmlDoc.ImportNode(objCHCCommon.AddParameter("DatabaseName", tbDatabaseName.Text),true));
				
				Response objResponse = new Response();
				// If GetDatabases returns null, reading its fields below throws and the catch
				// shows the generic message.
				objResponse = GetDatabases(strHostName, strHostPassword, strOwnerName, xOptionalParam);

				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;

				if(objResponse.Status == true)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}

				string strResult = objResponse.Result.OuterXml;
				// This path stores only the Result markup in the session, while the SOAP path
				// stores the whole reply envelope.
				Session["XML"] = strResult;

				if(strResult != "")
				{		
					DataSet objDataset = objCHCCommon.GetDatasetFromXML(strResult);
					
					// A null DataSet, no tables, or a first table with no rows all hide the grid.
					if((objDataset != null) && (objDataset.Tables.Count > 0) && (objDataset.Tables[0].Rows.Count > 0))
					{
						dgServers.DataSource = objDataset;
						dgServers.DataBind();
						tdGrid.Visible = true;
					}
					else
					{	
						tdGrid.Visible = false;
						if(objResponse.Status == true)
						{
							// Drops the description's last character before appending the note, so
							// "Success." becomes "Success ,No record found. ". An empty
							// description makes Substring throw, which the catch below handles.
							lblError.Text = lblError.Text.Substring(0, (lblError.Text.Length - 1)) + " ,No record found. ";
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

		/// <summary>
		/// Any exception from DatabaseManager becomes a null return.
		/// </summary>
		private Response GetDatabases(string strHostUserName, string strHostPassword, string strOwnerName, XmlNode xOptionalParam)
		{
			Response objResponse = new Response();

			try
			{
				DatabaseManager objDatabaseManager = new DatabaseManager();
				objResponse = objDatabaseManager.GetDatabases(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);
			}
			catch
			{
				objResponse = null;
			}

			return objResponse;
		}

		protected void btnGetDatabasesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;

				string strOptionalParam = "";
				// Each text box value is escaped with SecurityElement.Escape, so the string is
				// well-formed XML with the same two parameters the in-process path builds.
				strOptionalParam = "<Parameters><Parameter Name=\"WebsiteName\">" + System.Security.SecurityElement.Escape(tbDomainName.Text)  + "</Parameter><Parameter Name=\"DatabaseName\">" + System.Security.SecurityElement.Escape(tbDatabaseName.Text) + "</Parameter></Parameters>";

				string strRespSOAP = GetDatabases_SOAP(strHostName, strHostPassword, strOwnerName, strOptionalParam);

				// SendRequest returns "" on any HTTP or network failure, which leads to the
				// connection-failure message below.
				if(strRespSOAP != "")
				{
					Session["XML"] = strRespSOAP;
					CHCCommon objCommon = new CHCCommon();

					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strRespSOAP, "ErrorDescription");
					// GetNodeValue returns "" when there is no Status element; bool.Parse then
					// throws, and the generic message is shown.
					bool bStatus = bool.Parse(objCommon.GetNodeValue(strRespSOAP, "Status"));

					if(bStatus == true)
					{
						lblError.ForeColor = Color.Green;
					}
					else
					{
						lblError.ForeColor = Color.Red;
					}
				
					// Only the first child of the first Result element becomes the DataSet source.
					string strResult = objCommon.ExtractResultXML(strRespSOAP);
					if(strResult != "")
					{		
						DataSet objDataset = objCommon.GetDatasetFromXML(strResult);
						
						if((objDataset != null) && (objDataset.Tables.Count > 0) && (objDataset.Tables[0].Rows.Count > 0))
						{
							dgServers.DataSource = objDataset;
							dgServers.DataBind();
							tdGrid.Visible = true;
						}
						else
						{
							tdGrid.Visible = false;
							if(bStatus == true)
							{
								lblError.Text = lblError.Text.Substring(0, (lblError.Text.Length - 1)) + " ,No record found. ";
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
		/// APIURL is read outside the try, so a missing setting throws into the click handler's
		/// catch. The value must end where the service file name can be appended directly, for
		/// example with a trailing slash.
		/// </summary>
		private string GetDatabases_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strOptionalParam)
		{
			string strMethodName = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DatabaseManager.asmx?op=GetDatabases";
			CHCCommon objCommon = null;
			string strResponse = "";
				
			try
			{				
				objCommon = new CHCCommon();
				// The credentials are escaped, but strOptionalParam is inserted as-is so its
				// Parameters markup arrives as child elements rather than text.
				string str_xml = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetDatabases xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><OptionalParam>" + strOptionalParam + "</OptionalParam></GetDatabases></soap:Body></soap:Envelope>";
				// The SOAPAction operation name must match the body element, GetDatabases.
				strResponse = objCommon.SendRequest(str_xml, "GetDatabases", strMethodName);
			}
			catch
			{
				strResponse = "";
			}

			return strResponse;
		}
		#endregion
	}
}
