/*
 * Web form that registers a COM component for a website, taking host credentials, owner, website
 * name and a file path. One button calls the COMManager class in process and shows the
 * ErrorDescription of its Response. The other builds a RegisterCOM SOAP envelope by hand, posts it
 * through CHCCommon.SendRequest to COMManager.asmx under the APIURL setting, and reads
 * ErrorDescription and Status out of the reply with CHCCommon.GetNodeValue. On both routes the
 * result shows in lblError, green for a true Status and red for anything else, and any exception
 * turns into a generic red message.
 */
namespace ElroLix.COMManager 
{ 
	using System; 
	using System.Drawing; 
	using System.Web; 
	using System.Web.UI.WebControls; 
	using System.Web.UI.HtmlControls;
	using ElroLix.Common; 

	/// <summary> 
	/// Summary description for COMRegisterCOM. 
	/// </summary> 
	public class COMRegisterCOM : System.Web.UI.Page 
	{ 
		/// <summary>
		/// Fields bound by ID to the controls in the .aspx markup; each name must match a control
		/// ID there or the field stays null.
		/// </summary>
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
		protected System.Web.UI.WebControls.TextBox tbFilePath; 
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbFilePath; 
		protected System.Web.UI.WebControls.Button btnRegisterCOM; 
		protected System.Web.UI.WebControls.Button btnRegisterCOMSOAP; 
		protected System.Web.UI.WebControls.Label lblInfo; 
		protected ElroLix.Includes.Footer Footer; 

		#region Web Form Designer generated code 
		/// <summary>
		/// InitializeComponent is called ahead of base.OnInit so any designer wiring is in place
		/// before Init handlers run.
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

		protected void Page_Load(object sender, System.EventArgs e) 
		{ 
			// Set on every load, postbacks included, so the header title survives each button
			// click.
			header.Heading = "COM Manager - RegisterCOM"; 
		} 

		protected void btnRegisterCOM_Click(object sender, System.EventArgs e) 
		{ 
			CHCCommon common = new CHCCommon(); 
			try 
			{ 
				string strHostName = tbHostName.Text; 
				string strHostPassword = tbHostPassword.Text; 
				string strOwnerName = tbOwnerName.Text; 
				// The text box named tbWebsiteName supplies the application or website name; it
				// travels as strAppName and reaches RegisterCOM as its last argument.
				string strAppName = tbWebsiteName.Text; 
				string strFilePath = tbFilePath.Text; 

				ElroLix.COMManager.Response response = new Response(); 
				// The file path goes before the website name, matching the parameter order of
				// RegisterCOM below; swapping them would send the path as the website. A null
				// return from RegisterCOM makes the next ErrorDescription read throw, and the
				// catch shows the generic message.
				response = RegisterCOM(strHostName, strHostPassword, strOwnerName, strFilePath, strAppName); 
				
				lblError.Visible=true; 
				lblError.Text = response.ErrorDescription; 

				// Green is used only when Status is true; every other outcome is red.
				if (response.Status == true) 
				{ 
					lblError.ForeColor=Color.Green; 
				} 
				else 
				{ 
					lblError.ForeColor=Color.Red; 
				} 
			} 
			catch 
			{ 
				lblError.Visible=true; 
				lblError.Text = "Some unhandled exception occurred."; 
				lblError.ForeColor=Color.Red; 
			} 
		} 

		/// <summary>
		/// Passes null as the optional parameter to COMManager.RegisterCOM; any exception is
		/// swallowed and the caller receives null instead.
		/// </summary>
		private Response RegisterCOM(string strHostUserName, string strHostPassword, string strOwnerName, string strFilePath, string strWebsiteName) 
		{ 
			Response res = new Response(); 
			
			try 
			{				 
				COMManager com = new COMManager();				
				res = com.RegisterCOM(strHostUserName,strHostPassword,strOwnerName,strFilePath,strWebsiteName,null); 
			} 
			catch 
			{ 
				res = null; 
			} 

			return res; 
		} 

		protected void btnRegisterCOMSOAP_Click(object sender, System.EventArgs e) 
		{ 
			try 
			{ 
				string strHostName = tbHostName.Text; 
				string strHostPassword = tbHostPassword.Text; 
				string strOwnerName = tbOwnerName.Text; 
				string strAppName = tbWebsiteName.Text; 
				string strFilePath = tbFilePath.Text; 
				
				string _strOptionalParam  = ""; 

				// No optional parameters are sent, so the OptionalParam element stays empty.
				_strOptionalParam = ""; 
				
				Response response = new Response(); 
				string _strResponse = RegisterCOM_SOAP(strHostName, strHostPassword, strOwnerName, strFilePath, strAppName, _strOptionalParam); 
				
				// An empty reply means RegisterCOM_SOAP caught an exception while building or
				// sending, so it is shown as a connection failure.
				if(_strResponse != "") 
				{ 
					CHCCommon chcCommon = new CHCCommon(); 

					lblError.Visible=true; 
					lblError.Text = chcCommon.GetNodeValue(_strResponse, "ErrorDescription"); 
					// bool.Parse accepts only "True" or "False" in any case; other Status text
					// throws FormatException and the generic catch handles it.
					bool status = bool.Parse(chcCommon.GetNodeValue(_strResponse, "Status")); 
					

					if (status== true) 
					{ 
						lblError.ForeColor=Color.Green; 
					} 
					else 
					{ 
						lblError.ForeColor=Color.Red; 
					} 

				} 
				else 
				{ 
					lblError.Visible=true; 
					lblError.Text = "Unable to connect HC7API"; 
					lblError.ForeColor=Color.Red; 
				} 
			} 
			catch 
			{ 
				lblError.Visible=true; 
				lblError.Text = "Some unhandled exception occurred."; 
				lblError.ForeColor=Color.Red; 
			} 
		} 

		private string RegisterCOM_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strFilePath, string strWebsiteName, string strOptionalParam) 
		{ 
			// Built outside the try, so a missing APIURL setting throws on ToString and is caught
			// by the click handler. The setting is joined with no separator, so a value ending in
			// "/" yields ".../COMManager.asmx?op=RegisterCOM".
			string _strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "COMManager.asmx?op=RegisterCOM"; 
			CHCCommon chcCommon = null; 
			string _strResponse = ""; 

			try 
			{ 
				chcCommon = new CHCCommon(); 

				// tbFilePath is sent as the PhysicalPath element. Every user value is escaped with
				// SecurityElement.Escape so markup characters become entities, while OptionalParam
				// is left raw so it can hold an XML fragment.
				string _strXml = "<?xml version='1.0' encoding='utf-8'?>" 
					+ "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" 
					+ "<soap:Body>" 
					+ "<RegisterCOM xmlns='http://tempuri.org/'>" 
					+ "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" 
					+ "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" 
					+ "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" 
					+ "<PhysicalPath>" + System.Security.SecurityElement.Escape(strFilePath) + "</PhysicalPath>" 
					+ "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" 
					+ "<OptionalParam>" + strOptionalParam + "</OptionalParam>" 
					+ "</RegisterCOM>" 
					+ "</soap:Body>" 
					+ "</soap:Envelope>"; 

				// The operation name "RegisterCOM" must match both the body element and the op
				// value in the URL.
				_strResponse = chcCommon.SendRequest(_strXml,"RegisterCOM",_strURL); 
			} 
			catch 
			{ 
				_strResponse = ""; 
			} 

			return _strResponse; 
		} 
	} 
} 
