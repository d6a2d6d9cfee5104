/*
 * Requests a FrontPage installation for a website, passing an SMTP server as an optional
 * parameter. It does this either by calling FrontPageManager in-process or by posting a SOAP
 * request to FrontPageManager.asmx under the APIURL setting. The direct path builds the optional
 * parameters as an XmlNode. The SOAP path writes a Parameters element holding one SMTPServer
 * Parameter as a string. Both report the returned ErrorDescription in lblError, green when Status
 * is true and red otherwise.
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
  
namespace ElroLix.FrontPageManager
{
	/// <summary>
	/// Summary description for FMInstallFrontPage.
	/// </summary>
	public class FMInstallFrontPage : System.Web.UI.Page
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

		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;

		/// <summary>
		/// No validator is attached, so the SMTP value may be empty.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tbSMTP;

        protected System.Web.UI.WebControls.Button	btnIntallFrontPage;
		protected System.Web.UI.WebControls.Button	btnIntallFrontPageSOAP;

		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading				= "FrontPage Manager - InstallFrontPage";
		
		}

		/// <summary>
		/// InitializeComponent has an empty body, so this override only adds base initialization.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{
		}
		

		protected void btnIntallFrontPage_Click(object sender, System.EventArgs e)
		{
			// Created outside the try, so an exception from this constructor is not caught by the
			// handler.
			CHCCommon	oCommon			= new CHCCommon();
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				// xOptParam only acts as owner document: the Parameters element is created but
				// never appended to it, and is passed on by itself.
				XmlDocument xOptParam	= new XmlDocument();
				XmlNode objPMListNode = xOptParam.CreateNode(XmlNodeType.Element, "Parameters", "");
				// ImportNode copies the node returned by AddParameter, with its children, into
				// xOptParam. AppendChild throws if given a node owned by a different document.
				objPMListNode.AppendChild(xOptParam.ImportNode(oCommon.AddParameter("SMTPServer", tbSMTP.Text  ),true));
				
				
				Response	oResponse	= new Response();
				oResponse = InstallFrontPage(strHostUserName,strHostPassword, strOwnerName, strWebsiteName,objPMListNode );
				
				
				lblError.Visible = true;
				// A null response from InstallFrontPage throws here and ends in the generic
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
		/// Passes the parameter node straight to FrontPageManager.InstallFrontPage and returns null
		/// if that call throws.
		/// </summary>
		private Response InstallFrontPage(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strWebsiteName,
            XmlNode xOptionalParam)
		{
			Response	oResponse		= new Response();    
			try
			{    
				FrontPageManager oWebsiteManager = new FrontPageManager();            
				oResponse = oWebsiteManager.InstallFrontPage(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, xOptionalParam);            
			}
			catch
			{
				oResponse = null;
			}

			return oResponse;
		}
		protected void btnIntallFrontPageSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				String strOptionalParam="";		

				// The SMTP value is escaped here because the envelope builder inserts the optional
				// parameter without escaping. The Name attribute is fixed text.
				strOptionalParam="<Parameters><Parameter Name=\"SMTPServer\">" + SecurityElement.Escape(tbSMTP.Text) + "</Parameter></Parameters>";
				

				Response	oResponse		= new Response();	
				string strResult =  InstallFrontPage_SOAP(strHostUserName,strHostPassword, strOwnerName, strWebsiteName,strOptionalParam );
				if(strResult!="")
				{
					CHCCommon oCommon	= new CHCCommon();
                        
					lblError.Visible = true;
					lblError.Text = oCommon.GetNodeValue(strResult,"ErrorDescription");

					// Any Status other than True or False in some letter case throws
					// FormatException, and the catch shows the generic message instead.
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
		/// Escapes the four fixed fields and places the prepared Parameters markup inside
		/// OptionalParam unchanged. Returns SendRequest's reply, or an empty string on any
		/// exception.
		/// </summary>
		private string InstallFrontPage_SOAP(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strWebsiteName,
            string strOptionalParam)
		{        
			// Read outside the try, so a missing APIURL setting propagates to the handler's catch.
			// The setting must end so that "FrontPageManager.asmx" can follow directly.
			string strURL			= ConfigurationSettings.AppSettings["APIURL"].ToString() + "FrontPageManager.asmx?op=InstallFrontPage"; 
			CHCCommon oCommon		= null;			
			String strResult="";
			try
			{
				oCommon	= new CHCCommon();
				string strRequest =@"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><InstallFrontPage xmlns='http://tempuri.org/'><HostUserName>" + 
					SecurityElement.Escape(strHostUserName) +
					"</HostUserName><HostPassword>" + 
					SecurityElement.Escape(strHostPassword) + 
					"</HostPassword><OwnerName>" +
					SecurityElement.Escape(strOwnerName) +
					"</OwnerName><WebsiteName>" +
					SecurityElement.Escape(strWebsiteName) +
					"</WebsiteName><OptionalParam>" +
					strOptionalParam + 
					"</OptionalParam></InstallFrontPage></soap:Body></soap:Envelope>";	

				strResult = oCommon.SendRequest(strRequest, "InstallFrontPage", strURL);				

			}
			catch
			{
				strResult="";
			}
        
			return strResult;
		}
		

		
	}
}
