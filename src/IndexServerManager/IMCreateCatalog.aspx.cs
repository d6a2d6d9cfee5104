/*
 * Backs a form that creates an index catalog for a website, either by calling IndexServerManager
 * in process or by posting a SOAP envelope to the configured API endpoint. Both handlers read host
 * name, password, owner and website name and pass them to a private wrapper. They report the
 * outcome only through lblError, green on success and red otherwise. The wrappers catch their own
 * exceptions and return null or an empty string. Failures therefore surface in the handlers' catch
 * blocks or in the empty-result branch.
 */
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
using ElroLix.Common;

namespace ElroLix.IndexServerManager
{
	public class IMCreateCatalog : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnCreateCatalog;
		protected System.Web.UI.WebControls.Button btnCreateCatalogSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Index Server Manager - CreateCatalog";
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so any event wiring it adds is in place
		/// before the page's Init event is raised; here its body is empty.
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
		/// In-process path. A null return from the wrapper makes the ErrorDescription read throw,
		/// and the catch then shows the generic message.
		/// </summary>
		protected void btnCreateCatalog_Click(object sender, System.EventArgs e)
		{
			CHCCommon objCHCCommon=new CHCCommon();
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strWebsiteName=tbWebsiteName.Text;
				Response oResponse=new Response();
				oResponse=CreateCatalog(strHostName,strHostPassword,strOwnerName,strWebsiteName);
				lblError.Visible=true;
				lblError.Text = oResponse.ErrorDescription;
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
		/// Creates an IndexServerManager for each call and forwards the four values with a null
		/// XmlNode. Any exception is turned into a null return.
		/// </summary>
		private Response CreateCatalog(string strHostUserName,string strHostPassword,string strOwnerName,string strWebsiteName)
		{
			Response oresponse=new Response();
			try
			{
				IndexServerManager objIndexServerManager=new IndexServerManager();
				XmlNode result=null;
				oresponse=objIndexServerManager.CreateCatalog(strHostUserName,strHostPassword,strOwnerName,strWebsiteName, result);
			}
			catch(Exception ex)
			{
				oresponse = null;
			}
			return oresponse;
		}

		/// <summary>
		/// SOAP path. An empty string from the wrapper means the request failed or threw, and it is
		/// shown as a connection failure.
		/// </summary>
		protected void btnCreateCatalogSOAP_Click(object sender, System.EventArgs e)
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
				string result=CreateCatalog_SOAP(strHostName,strHostPassword,strOwnerName,strWebsiteName,strOptionalParam);
				
				if(result !=""){
					CHCCommon objCHCCommon=new CHCCommon();
					lblError.Visible=true;
					lblError.Text = objCHCCommon.GetNodeValue(result,"ErrorDescription");
					// Boolean.Parse accepts "True" or "False" in any case. Any other status text
					// throws into the catch, which overwrites the description with the generic
					// message.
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

		private string CreateCatalog_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strWebsiteName,string strOptionalParam)
		{
			// Outside the try, so a missing APIURL setting throws to the click handler's catch.
			// The setting must end with a slash because the path is appended directly.
			string APIURL= ConfigurationSettings.AppSettings["APIURL"].ToString() +"IndexServerManager.asmx?op=CreateCatalog";
			CHCCommon objCHCCommon =null;
			string strResult="";
			try
			{
				objCHCCommon=new CHCCommon();
				// SecurityElement.Escape replaces <, >, &, quotes and apostrophes with entities,
				// so a website name like "a&b" arrives as text rather than breaking the envelope.
				string strXML = "<?xml version='1.0' encoding='utf-8'?>" +
									"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" +
									"<CreateCatalog xmlns='http://tempuri.org/'>" +
									"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
									"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
									"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
									"<WebsiteName>"+SecurityElement.Escape(strWebsiteName)+"</WebsiteName>" +
									"<OptionalParam>"+SecurityElement.Escape(strOptionalParam)+"</OptionalParam>" +
									"</CreateCatalog>" +
									"</soap:Body></soap:Envelope>";
				// The operation name matches the body element and the op query parameter.
				strResult=objCHCCommon.SendRequest(strXML,"CreateCatalog",APIURL);
				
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
