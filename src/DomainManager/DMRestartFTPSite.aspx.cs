/*
 * Restarts an owner's FTP site through the domain service in two ways, and each way reports the
 * outcome in lblError, green on success and red otherwise. The plain button reads the four text
 * boxes and calls the DomainManager proxy, taking Status and ErrorDescription from its Response
 * object. The SOAP button builds the same request as a raw envelope and posts it with
 * CHCCommon.SendRequest to a URL built from the APIURL setting. It then pulls ErrorDescription and
 * Status out of the returned text with GetNodeValue. An exception in either path ends in the
 * generic red message.
 */
namespace ElroLix.DomainManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;

	public class DMRestartFTPSite : System.Web.UI.Page
	{

		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbFTPSiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbFTPSiteName;
		protected System.Web.UI.WebControls.Button btnRestartFTPSite;
		protected System.Web.UI.WebControls.Button btnRestartFTPSiteSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The header text is set on every load, postbacks included.
			header.Heading = "Domain Manager - RestartFTPSite";
		}

		protected override void OnInit(EventArgs e)
		{
			// InitializeComponent runs before base.OnInit; it is empty here.
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{

		}

		protected void btnRestartFTPSite_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strFTPSiteName = tbFTPSiteName.Text;


				CHCCommon objCommon = new CHCCommon();
				Response objResponse = new Response();
				// RestartFTPSite returns null when the proxy call throws. Reading ErrorDescription
				// then throws, and the catch below shows the generic message.
				objResponse = RestartFTPSite(strHostName, strHostPassword, strOwnerName, strFTPSiteName);
				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;
				if(objResponse.Status)
				{
					lblError.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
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
		/// Turns any exception from the proxy into a null result instead of letting it propagate.
		/// </summary>
		private Response RestartFTPSite(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName)
		{
			Response objResponse = new Response();
			try
			{
				DomainManager objApi = new DomainManager();
				objResponse = objApi.RestartFTPSite(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName, null);
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;
		}

		protected void btnRestartFTPSiteSOAP_Click(object sender, System.EventArgs e)
		{

			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strFTPSiteName = tbFTPSiteName.Text;
				// This is sent as an empty OptionalParam element in the envelope.
				string strOptionalParam = "";

				Response objResponse = new Response();
				string strResponse = RestartFTPSite_SOAP(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName, strOptionalParam);
				// An empty string means SendRequest returned nothing or threw, so the page reports
				// that the API could not be reached.
				if(strResponse != "")
				{
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strResponse, "ErrorDescription");
					// bool.Parse accepts only the text True or False, in any letter case. Any
					// other node text throws, and the catch reports it as the generic error.
					bool bStatus = bool.Parse(objCommon.GetNodeValue(strResponse, "Status"));
					if(bStatus)
					{
						lblError.ForeColor = System.Drawing.Color.Green;
					}
					else
					{
						lblError.ForeColor = System.Drawing.Color.Red;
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
		
		private string RestartFTPSite_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName, string strOptionalParam)
		{
			// This line is read outside the try, so a missing APIURL setting throws up to the
			// button handler. The setting is joined directly to the service file name, so it must
			// end with a path separator.
			string strServiceMethodUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=RestartFTPSite";
			CHCCommon objCommon = null;
			string strResponse = "";
			try
			{
				objCommon = new CHCCommon();
				// Each value goes through SecurityElement.Escape, so characters such as &, < and
				// quotes become XML entities and cannot break the envelope. The element names and
				// the tempuri namespace must match the service's RestartFTPSite operation.
				string strSoap="<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><RestartFTPSite xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword)  + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName)  + "</OwnerName><FTPSiteName>" + System.Security.SecurityElement.Escape(strFTPSiteName)  + "</FTPSiteName><OptionalParam>" + System.Security.SecurityElement.Escape(strOptionalParam) + "</OptionalParam></RestartFTPSite></soap:Body></soap:Envelope>"; 
				strResponse = objCommon.SendRequest(strSoap, "RestartFTPSite", strServiceMethodUrl);

			}
			catch
			{
				strResponse = "";
			}
			return strResponse;
		}
	}
}
