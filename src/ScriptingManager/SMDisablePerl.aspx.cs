/*
 * Backs a form that disables Perl for a website, either through ScriptingManager in process or via
 * a SOAP envelope posted to the configured API endpoint. Both handlers read host name, password,
 * owner and website name and hand them to a private wrapper. They show the outcome only in
 * lblError, green on success and red otherwise. Each wrapper catches its own exceptions and
 * returns null or an empty string. Failures therefore surface in the handlers' catch blocks or in
 * the empty-result branch.
 */
using ElroLix.Common;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Security;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace ElroLix.ScriptingManager
{
	public class SMDisablePerl : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnDisablePerl;
		protected System.Web.UI.WebControls.Button btnDisablePerlSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Scripting Manager - DisablePerl";
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so any event wiring it adds exists before
		/// the Init event is raised; its body is currently empty.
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

		/// <summary>
		/// In-process path. If the wrapper returns null, the ErrorDescription read below throws,
		/// and the catch replaces the label text with the generic message.
		/// </summary>
		protected void btnDisablePerl_Click(object sender, System.EventArgs e)
		{
			CHCCommon objCHCCommon=new CHCCommon();
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strWebsiteName=tbWebsiteName.Text;
				Response oResponse=new Response();
				oResponse=DisablePerl(strHostName,strHostPassword,strOwnerName,strWebsiteName);
				lblError.Visible=true;
				lblError.Text = oResponse.ErrorDescription;
				// The description is shown for both outcomes; only the colour marks success or
				// failure.
				if(oResponse.Status){
					lblError.ForeColor=System.Drawing.Color.Green;				
				}else{
					lblError.ForeColor=System.Drawing.Color.Red;				
				}
			}
			catch(Exception err){
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=System.Drawing.Color.Red;				
			}
		}

		/// <summary>
		/// Creates a new ScriptingManager for each call and forwards the four values with a null
		/// XmlNode. Any exception becomes a null return instead of being rethrown.
		/// </summary>
		private Response DisablePerl(string strHostUserName,string strHostPassword,string strOwnerName,string strWebsiteName)
		{
			Response oresponse=new Response();
			try
			{
				ScriptingManager objScriptingManager=new ScriptingManager();
				XmlNode result=null;
				oresponse=objScriptingManager.DisablePerl(strHostUserName,strHostPassword,strOwnerName,strWebsiteName, result);
			}
			catch(Exception ex)
			{
				oresponse = null;
			}
			return oresponse;
		}

		/// <summary>
		/// SOAP path. An empty string from the wrapper stands for a failed or throwing request and
		/// is reported as a connection failure.
		/// </summary>
		protected void btnDisablePerlSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strWebsiteName=tbWebsiteName.Text;
				string strOptionalParam="";
				strOptionalParam="";
				Response oResponse=new Response();
				string result=DisablePerl_SOAP(strHostName,strHostPassword,strOwnerName,strWebsiteName,strOptionalParam);
				
				if(result !=""){
					CHCCommon objCHCCommon=new CHCCommon();
					lblError.Visible=true;
					lblError.Text = objCHCCommon.GetNodeValue(result,"ErrorDescription");
					// Boolean.Parse accepts only "True" or "False" in any letter case. Any other
					// status text throws into the catch, which overwrites the description.
					bool bstatus =Boolean.Parse(objCHCCommon.GetNodeValue(result,"Status"));
					if(bstatus){
						lblError.ForeColor=System.Drawing.Color.Green;				
					}else{
						lblError.ForeColor=System.Drawing.Color.Red;				
					}
				}else{
					lblError.Visible=true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor=System.Drawing.Color.Red;				
				}
			}
			catch(Exception er){
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=System.Drawing.Color.Red;				
			}
		}

		private string DisablePerl_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strWebsiteName,string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL setting throws out to the click handler's
			// catch. The setting must end with a slash since the path is joined directly.
			string APIURL= ConfigurationSettings.AppSettings["APIURL"].ToString() +"ScriptingManager.asmx?op=DisablePerl";
			CHCCommon objCHCCommon =null;
			string strResult="";
			try
			{
				objCHCCommon=new CHCCommon();
				// SecurityElement.Escape converts <, >, &, quotes and apostrophes into entities,
				// so a value like "x<y" stays text inside its element.
				string strXML = "<?xml version='1.0' encoding='utf-8'?>" +
									"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" +
									"<DisablePerl xmlns='http://tempuri.org/'>" +
									"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
									"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
									"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
									"<WebsiteName>"+SecurityElement.Escape(strWebsiteName)+"</WebsiteName>" +
									"<OptionalParam>"+SecurityElement.Escape(strOptionalParam)+"</OptionalParam>" +
									"</DisablePerl>" +
									"</soap:Body></soap:Envelope>";
				// The operation name matches both the body element and the op query parameter.
				strResult=objCHCCommon.SendRequest(strXML,"DisablePerl",APIURL);
				
			}
			catch(Exception er){
				// Any exception yields an empty string, which the handler reports as no
				// connection.
				strResult = "";
			}
			return strResult;
		}
	}
}
