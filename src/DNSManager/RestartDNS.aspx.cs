/*
 * Web form that asks the DNS service to restart, by one of two routes chosen by the button
 * pressed. One route calls the DNSManager proxy class directly and reads its Response object. The
 * other builds a SOAP envelope, passes it to CHCCommon.SendRequest with the APIURL endpoint, and
 * reads Status and ErrorDescription out of the returned text. Both show the outcome in lblError,
 * green when the status is true and red otherwise, and fall back to a generic red message on any
 * exception.
 */
namespace ElroLix.DNSManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;


	/// <summary>
	///		Summary description for RestartDNS.
	/// </summary>
	public class DNSRestartDNS : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Button btnRestartDNS;
		protected System.Web.UI.WebControls.Button btnRestartDNSSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so the heading is set each time.
			header.Heading = "DNS Manager - RestartDNS";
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		protected void btnRestartDNS_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;

				
				CHCCommon httplib		= new CHCCommon();
				Response response	= new Response();
								
				// RestartDNS returns null when the proxy throws. Reading ErrorDescription below
				// then throws too, and the catch shows the generic message.
				response =  RestartDNS(strHostUserName,strHostPassword);
				
				lblError.Visible = true;

				lblError.Text = response.ErrorDescription;

				if(response.Status)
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
				lblError.Text="Some unhandled exception occurred.";					
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Returns the proxy's Response unchanged, or null if creating or calling the proxy throws.
		/// </summary>
		public Response RestartDNS(string strHostUserName,string strHostPassword)
		{
			Response response = new Response();
			try
			{
				ElroLix.DNSManager.DNSManager admin = new ElroLix.DNSManager.DNSManager();
				response = admin.RestartDNS(strHostUserName,strHostPassword,null);
			
			}
			catch
			{
				response = null;
			}

			return response;
		}

		protected void btnRestartDNSSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOptionalParam = "";
				strOptionalParam = "";

				Response response = new Response();
				// An empty string here, whether from an exception in the helper or an empty reply,
				// is shown as the connection failure message.
				string strResponse = RestartDNS_SOAP(strHostUserName,strHostPassword,strOptionalParam);
				if(strResponse != "")
				{
					CHCCommon httplib = new CHCCommon();

					lblError.Visible = true;
                
					lblError.Text = httplib.GetNodeValue(strResponse,"ErrorDescription");

					// bool.Parse accepts "True" or "False" in any letter case. Any other text, or
					// null, throws and is caught below.
					bool bStatus = bool.Parse(httplib.GetNodeValue(strResponse,"Status"));
					
					if(bStatus)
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
					lblError.Text="Unable to connect HC7API";

					lblError.ForeColor = Color.Red;
				}
				
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text="Some unhandled exception occurred.";					
				lblError.ForeColor = Color.Red;
			}
		}
		
		public string RestartDNS_SOAP(string strHostUserName,string strHostPassword,string strOptionalParam)
		{
			// The service file name is appended straight to the APIURL setting, so the setting
			// needs its trailing slash. This line sits outside the try, so a missing setting
			// throws into the click handler's catch.
			string strApi = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DNSManager.asmx?op=RestartDNS";

			CHCCommon httplib	= null;
			string strResponse	= "";

			try
			{
				httplib = new CHCCommon();

				// Credentials pass through SecurityElement.Escape, so a password such as a<b&c is
				// sent as a&lt;b&amp;c and the envelope stays well-formed. OptionalParam is
				// inserted as is.
				string strPostData = "<?xml version='1.0' encoding='utf-8'?>" +
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<RestartDNS xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</RestartDNS>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				
				
				strResponse = httplib.SendRequest(strPostData,"RestartDNS",strApi);
			}
			catch
			{
				strResponse	= "";
			}

			return strResponse;
		}
	}
}
