/*
 * Fetches one website's properties and shows its IP address, domain status and a grid of its
 * resources. The Direct Call button does this in process through
 * DomainManager.GetWebsiteProperties, and the SOAP Call button posts a SOAP envelope to
 * DomainManager.asmx at the APIURL app setting. Both paths store XML in Session["XML"], set
 * lblError from ErrorDescription in green or red according to Status, and read the IPAddress,
 * DomainStatus and WebsiteResources elements. WebsiteResources becomes a DataSet for dgServers,
 * and the grid cell tdGrid is hidden on first load and shown only when the resource table has
 * rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using ElroLix.Common;

namespace ElroLix.DomainManager
{
	public class DMGetWebsiteProperties : System.Web.UI.Page
	{
		#region Web Form Designer generated code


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
		protected System.Web.UI.WebControls.Button btnGetWebsitePrp;
		protected System.Web.UI.WebControls.Button btnGetWebsitePrpSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.Label lblIPAddress;
		protected System.Web.UI.WebControls.Label lblDomainStatus;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;
		protected Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading	= "Domain Manager - GetWebsiteProperties";

			// Only the first GET hides the grid cell; on postbacks the click handlers set its
			// visibility.
			if (!Page.IsPostBack)
			{
				tdGrid.Visible = false;
			}

		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent is empty here, but base.OnInit must still be called so the Init
		/// event is raised.
		/// </summary>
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

		#endregion
		 
		#region Direct Call

		protected void btnGetWebsitePrp_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text;
				string strHostPassword	= tbHostPassword.Text;
				string strOwnerName		= tbOwnerName.Text;
				string strWebsiteName	= tbWebsiteName.Text;
				
				// objHC7APIWS is used below only to turn the WebsiteResources XML into a DataSet.
				CHCCommon objHC7APIWS = new CHCCommon();

				Response objResponse = new Response();
				// If GetWebsitePrp returns null or its Result is null, the reads below throw into
				// the catch, which shows the generic message.
				objResponse = GetWebsitePrp(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);

				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;

				if (objResponse.Status)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}
				
				// The direct path stores the Result element's own XML, while the SOAP path stores
				// the whole SOAP reply.
				string strXMLResponse = objResponse.Result.OuterXml;
				Session["XML"] = strXMLResponse;		
		
				if (strXMLResponse != "")
				{
				
			
					// "//" matches the element anywhere in the document. If IPAddress or
					// DomainStatus is missing, SelectSingleNode returns null and the InnerText
					// read throws, ending in the generic message.
					lblIPAddress.Text = objResponse.Result.SelectSingleNode("//IPAddress").InnerText;
					lblDomainStatus.Text = objResponse.Result.SelectSingleNode("//DomainStatus").InnerText;
					
					XmlNode oWR = objResponse.Result.SelectSingleNode("//WebsiteResources");
					DataSet ds	= objHC7APIWS.GetDatasetFromXML(oWR.OuterXml);

					// The grid is bound only when the first table has at least one row; a null
					// DataSet or one with no tables hides it as well.
					if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
					{

						dgServers.DataSource = ds;
						dgServers.DataBind();

						tdGrid.Visible = true;

					}
					else
					{
						tdGrid.Visible = false;

						if (objResponse.Status)
						{
							// Drops the last character of the message and appends a note, so
							// "Done." becomes "Done ,No record found. ". An empty message makes
							// Substring(0, -1) throw into the catch.
							lblError.Text = lblError.Text.Substring(0, lblError.Text.Length-1) + " ,No record found. ";
						}

					}

		
				}
				
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text =  "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Wraps DomainManager.GetWebsiteProperties with null optional parameters and returns null
		/// instead of rethrowing.
		/// </summary>
		private Response GetWebsitePrp(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
		{			
			Response objResponse = new Response();
			try
			{
				DomainManager objDomainMgr = new DomainManager();
				objResponse = objDomainMgr.GetWebsiteProperties(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, null);
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;
		}
		
		#endregion

		#region SOAP Call

		protected void btnGetWebsitePrpSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text;
				string strHostPassword	= tbHostPassword.Text;
				string strOwnerName		= tbOwnerName.Text;
				string strWebsiteName	= tbWebsiteName.Text;
				string strOptionalParam	= "";

				strOptionalParam	= "";
				Response objResponse = new Response();
				string strXMLResponse = GetWebsitePrp_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);
		
				if(	strXMLResponse != "")
				{
					// Stored only when the reply is non-empty, so a failed call leaves the
					// previous session value in place.
					Session["XML"] = strXMLResponse;		
				
					CHCCommon objCommon = new CHCCommon();

					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strXMLResponse, "ErrorDescription");
					bool bStatus = bool.Parse(objCommon.GetNodeValue(strXMLResponse, "Status"));

					if (bStatus)
					{
						lblError.ForeColor = Color.Green;
					}
					else
					{
						lblError.ForeColor = Color.Red;
					}
		
					// ExtractResultXML yields the result fragment. When it is empty the labels and
					// grid are left untouched, although the status message has already been shown.
					string strXMLnode = objCommon.ExtractResultXML(strXMLResponse);
					if (strXMLnode != "")
					{
						XmlDocument objXMLDoc = new XmlDocument();
						objXMLDoc.LoadXml(strXMLnode);

						lblIPAddress.Text = objXMLDoc.SelectSingleNode("//IPAddress").InnerText;
						lblDomainStatus.Text = objXMLDoc.SelectSingleNode("//DomainStatus").InnerText;

						XmlNode oWR = objXMLDoc.SelectSingleNode("//WebsiteResources");
						DataSet ds	= objCommon.GetDatasetFromXML(oWR.OuterXml);

						if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
						{

							dgServers.DataSource = ds;
							dgServers.DataBind();

							tdGrid.Visible = true;

						}
						else
						{
							tdGrid.Visible = false;

							if (bStatus)
							{
								// This is the same trim-and-append as the direct path, so an empty
								// ErrorDescription throws here too.
								lblError.Text = lblError.Text.Substring(0, lblError.Text.Length-1) + " ,No record found. ";
							}

						}

					}

				}
				else
				{
					lblError.Visible = true;
					lblError.Text =  "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
				
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text =  "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}
		
		private string GetWebsitePrp_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
		{
			// This is outside the try, so a missing APIURL throws into the click handler's catch.
			// The value must end with a slash.
			string strWebServiceURL = ConfigurationSettings.AppSettings["APIURL"].ToString()
										+ "DomainManager.asmx?op=GetWebsiteProperties";

			CHCCommon objCommon=null;
			string strXMLOut = "";
			try
			{								
				objCommon = new CHCCommon();

				
				String strRequest = "<?xml version='1.0' encoding='utf-8'?>";
				strRequest = strRequest + "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" + "<soap:Body>";
				strRequest = strRequest + "<GetWebsiteProperties xmlns='http://tempuri.org/'>";
				strRequest = strRequest + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>";
				strRequest = strRequest + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>";
				strRequest = strRequest + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>";
				strRequest = strRequest + "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>";
				// OptionalParam is always "" from the caller, so this element goes out empty,
				// while the text fields above are escaped with SecurityElement.Escape.
				strRequest = strRequest + "<OptionalParam>" + strOptionalParam + "</OptionalParam>";
				strRequest = strRequest + "</GetWebsiteProperties>" ;
				strRequest = strRequest + "</soap:Body>" + "</soap:Envelope>";
				

				// Any exception here is swallowed to "", which the caller reports as being unable
				// to connect.
				strXMLOut = objCommon.SendRequest(strRequest, "GetWebsiteProperties", strWebServiceURL);

			}
			catch
			{
				strXMLOut = "";
			}
			return strXMLOut;
		}

		#endregion
		}
}
