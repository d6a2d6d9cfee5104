/*
 * Enables Perl scripting for a website on a hosting account and reports the outcome in lblError.
 * btnEnablePerl_Click goes through EnablePerl to the in-process ScriptingManager class.
 * btnEnablePerlSOAP_Click sends a SOAP envelope built by EnablePerl_SOAP to the ScriptingManager
 * web service at the APIURL setting. Each handler shows the returned ErrorDescription, green when
 * Status is true and red otherwise, and falls back to a fixed message on any exception.
 */
namespace ElroLix.ScriptingManager
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for EnablePerl.
	/// </summary>
	public class SMEnablePerl : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnEnablePerl;
		protected System.Web.UI.WebControls.Button btnEnablePerlSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		/// <summary>
		/// Sets only the heading; inputs come from the text boxes when a button posts back.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Scripting Manager - EnablePerl";

		}
		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent does nothing, so this only calls base.OnInit.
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnEnablePerl_Click(object sender, System.EventArgs e)
		{
			ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
			try
			{
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;			
				string strWebsiteName			= tbWebsiteName.Text;							
				Response objResponse			= new Response();
				// EnablePerl returns null if the manager throws, and the ErrorDescription read
				// that follows then throws into the catch below.
				objResponse						= EnablePerl(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);					
				
				// The label is made visible on every outcome, success included.
				lblError.Visible	= true;
				lblError.Text		= objResponse.ErrorDescription;
				if(objResponse.Status)
				{
					lblError.ForeColor	= Color.Green;
				}
				else
				{
					lblError.ForeColor	= Color.Red;
				}                
			}
			catch
			{
				lblError.Visible	= true;
				lblError.Text		= "Some unhandled exception occurred.";                
				lblError.ForeColor	= Color.Red;
			}
		}
		
		/// <summary>
		/// Passes null as the final argument to ScriptingManager.EnablePerl and converts any
		/// exception into a null return.
		/// </summary>
		private Response EnablePerl(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
		{
			Response objResponse = new Response();
			try
			{
				ElroLix.ScriptingManager.ScriptingManager objScriptingManager	= new ElroLix.ScriptingManager.ScriptingManager();				
				objResponse															= objScriptingManager.EnablePerl(strHostUserName, strHostPassword, strOwnerName,
					strWebsiteName, null);
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;
			
		}
		/// <summary>
		/// Takes the same inputs as btnEnablePerl_Click and sends them over HTTP as a SOAP request
		/// with an empty OptionalParam.
		/// </summary>
		protected void btnEnablePerlSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;			
				string strWebsiteName			= tbWebsiteName.Text;							
				string strOptionalParam			= "";				

				// OptionalParam stays empty for every request from this page.
				strOptionalParam				= "";				
				Response objResponse			= new Response();
				string strResponseXml			= EnablePerl_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName,
					strOptionalParam);					
				// An empty reply covers both a thrown request and an empty service answer, and
				// both are shown as a connection failure.
				if(strResponseXml != "")
				{
					ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
					lblError.Visible	= true;
					lblError.Text		= objCommon.GetNodeValue(strResponseXml,"ErrorDescription");
					// Boolean.Parse takes true or false in any case. Other Status text throws
					// FormatException and reaches the generic message.
					bool status = Boolean.Parse(objCommon.GetNodeValue(strResponseXml,"Status"));
					if(status)
					{
						lblError.ForeColor	= Color.Green;
					}
					else
					{
						lblError.ForeColor	= Color.Red;
					}
				}
				else
				{
					lblError.Visible	= true;
					lblError.Text		= "Unable to connect HC7API";                
					lblError.ForeColor	= Color.Red;
				}
			}
			catch
			{
				lblError.Visible	= true;
				lblError.Text		= "Some unhandled exception occurred.";                
				lblError.ForeColor	= Color.Red;
			}			
		}
		/// <summary>
		/// Returns the raw reply from the service, or an empty string if anything inside the try
		/// throws.
		/// </summary>
		private string EnablePerl_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
		{
			// This is outside the try, so a missing APIURL setting throws NullReferenceException
			// to the caller. The operation page is appended without a separator.
			string strURL				=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ScriptingManager.asmx?op=EnablePerl";
			ElroLix.Common.CHCCommon objCommon = null;
			string strResponse			= "";
			try
			{
				objCommon = new ElroLix.Common.CHCCommon();					
				// Every string element is passed through SecurityElement.Escape, which turns <, >,
				// &, quotes and apostrophes into entities so the envelope stays well formed.
				string	strRequestXml	=	"<?xml version='1.0' encoding='utf-8'?>" + 
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<EnablePerl xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"+
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"+
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"+
					"<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"+					
					"<OptionalParam>" + System.Security.SecurityElement.Escape(strOptionalParam) + "</OptionalParam>"+
					"</EnablePerl>"+
					"</soap:Body>" +
					"</soap:Envelope>" ; 					
				// The same operation name appears in the URL, in the body element and in this
				// action argument.
				strResponse							= objCommon.SendRequest(strRequestXml,"EnablePerl", strURL);
			}
			catch
			{
				strResponse							= "";
			}
			return strResponse;
		}
	}
}
