/*
 * Requests a catalog scan for a website, passing the scan type chosen in selScanType as an
 * optional parameter. It does this either through IndexServerManager in-process or through a SOAP
 * request to IndexServerManager.asmx under the APIURL setting. The direct path wraps the scan type
 * in an XmlNode. The SOAP path writes the equivalent Parameters markup as a string with the value
 * escaped. Both show the returned ErrorDescription in lblError, green when Status is true and red
 * otherwise. Exceptions and empty replies end in fixed red messages.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Security;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;

using System.Xml;

namespace ElroLix.IndexServerManager
{
	/// <summary>
	/// Summary description for IMScanCatalog.
	/// </summary>
	public class IMScanCatalog : System.Web.UI.Page
	{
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

		
		/// <summary>
		/// Its selected value becomes the ScanType parameter on both paths. With no items in the
		/// list, SelectedValue is an empty string.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList selScanType;

        protected System.Web.UI.WebControls.Button	btnScanCatalog;
		protected System.Web.UI.WebControls.Button	btnScanCatalogSOAP;

		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading				= "Index Server Manager - ScanCatalog";
		}

		/// <summary>
		/// InitializeComponent has an empty body, so only the base initialization has an effect.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{
		}
	

		protected void btnScanCatalog_Click(object sender, System.EventArgs e)
		{
			// Created before the try, so a failure in this constructor escapes the handler's
			// catch.
			CHCCommon	oCommon			= new CHCCommon();
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				
				XmlDocument xOptParam	= new XmlDocument();
				XmlNode objPMListNode = xOptParam.CreateNode(XmlNodeType.Element, "Parameters", "");
				// The node from AddParameter is deep-imported into xOptParam because AppendChild
				// only accepts nodes owned by the same document. The Parameters element itself is
				// never added to xOptParam.
				objPMListNode.AppendChild(xOptParam.ImportNode(oCommon.AddParameter("ScanType", selScanType.SelectedValue),true));
				
				Response	oResponse	= new Response();
				oResponse = ScanCatalog(strHostUserName,strHostPassword, strOwnerName, strWebsiteName,objPMListNode );
	    		
				lblError.Visible = true;
				// If ScanCatalog returned null, this line throws and the catch shows the generic
				// message.
				lblError.Text = oResponse.ErrorDescription;

				if(oResponse.Status)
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
		/// Hands the parameter node to IndexServerManager.ScanCatalog and returns null when that
		/// call throws.
		/// </summary>
		private Response ScanCatalog(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strWebsiteName,
            XmlNode xOptionalParam)
		{
			Response	oResponse		= new Response();    
			try
			{    
				IndexServerManager oWebsiteManager = new IndexServerManager();            
				oResponse = oWebsiteManager.ScanCatalog(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, xOptionalParam);            
			}
			catch
			{
				oResponse = null;
			}

			return oResponse;
		}
		protected void btnScanCatalogSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				String strOptionalParam="";		

				// The selected value is escaped here since the envelope builder inserts this
				// markup without escaping.
				strOptionalParam="<Parameters><Parameter Name=\"ScanType\">" + SecurityElement.Escape(selScanType.SelectedValue) + "</Parameter></Parameters>";
				

				Response	oResponse		= new Response();	
				string strResult =  ScanCatalog_SOAP(strHostUserName,strHostPassword, strOwnerName, strWebsiteName,strOptionalParam );
				if(strResult!="")
				{
					CHCCommon oCommon	= new CHCCommon();
                        
					lblError.Visible = true;
					lblError.Text = oCommon.GetNodeValue(strResult,"ErrorDescription");

					// Status text other than True or False throws FormatException, replacing the
					// description with the generic message.
					bool bResult=bool.Parse(oCommon.GetNodeValue(strResult,"Status"));
					if(bResult)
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
		/// <summary>
		/// Builds the ScanCatalog SOAP 1.1 envelope with escaped fixed fields and the unescaped
		/// Parameters markup, then posts it with SendRequest.
		/// </summary>
		private string ScanCatalog_SOAP(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strWebsiteName,
            string strOptionalParam)
		{        
			// Evaluated outside the try, so a missing APIURL setting throws into the handler's
			// catch rather than producing an empty result.
			string strURL			= ConfigurationSettings.AppSettings["APIURL"].ToString() + "IndexServerManager.asmx?op=ScanCatalog"; 
			CHCCommon oCommon		= null;			
			String strResult="";
			try
			{
				oCommon	= new CHCCommon();
				string strRequest =@"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><ScanCatalog xmlns='http://tempuri.org/'><HostUserName>" + 
					SecurityElement.Escape(strHostUserName) +
					"</HostUserName><HostPassword>" + 
					SecurityElement.Escape(strHostPassword) + 
					"</HostPassword><OwnerName>" +
					SecurityElement.Escape(strOwnerName) +
					"</OwnerName><WebsiteName>" +
					SecurityElement.Escape(strWebsiteName) +
					"</WebsiteName><OptionalParam>" +
					strOptionalParam + 
					"</OptionalParam></ScanCatalog></soap:Body></soap:Envelope>";	

				strResult = oCommon.SendRequest(strRequest, "ScanCatalog", strURL);				

			}
			catch
			{
				// An empty result tells the caller to report the connection message instead of
				// parsing a reply.
				strResult="";
			}
        
			return strResult;
		}
	}
}
