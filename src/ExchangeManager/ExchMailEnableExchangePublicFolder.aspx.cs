/*
 * Backs a form that mail-enables a public folder, either through the ExchangeManager class in
 * process or by posting a SOAP envelope to the configured API endpoint. Both handlers read the
 * same five text boxes and hand them to a private wrapper. They show the outcome only in lblError:
 * green for success, red otherwise. The wrappers catch their own exceptions and return null or an
 * empty string, so failures surface in each handler's catch block or its empty-result branch.
 * Nothing is bound to a grid or stored in session here.
 */
using System;
using System.Configuration;
using System.Security;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	public class ExchMailEnableExchangePublicFolder : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbPublicFolderName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPublicFolderName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnMailEnableExchangePublicFolder;
		protected System.Web.UI.WebControls.Button btnMailEnableExchangePublicFolderSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Exchange Manager - MailEnableExchangePublicFolder";
		}

		/// <summary>
		/// In-process path. A null return from the wrapper makes the ErrorDescription read throw,
		/// and the catch then shows the generic message.
		/// </summary>
		protected void btnMailEnableExchangePublicFolder_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strPublicFolderName=tbPublicFolderName.Text;
				CHCCommon objCHCCommon=new CHCCommon();
				Response oResponse=new Response();
				oResponse=MailEnableExchangePublicFolder(strHostName,strHostPassword,strOwnerName,strPublicFolderName,strMailDomainName);
				lblError.Visible=true;
				// The text comes from the service for both success and failure; only the colour
				// differs.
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
		/// Builds a new ExchangeManager for each call and passes a null XmlNode as the last
		/// argument. An exception yields null instead of propagating.
		/// </summary>
		private Response MailEnableExchangePublicFolder(string strHostUserName,string strHostPassword,string strOwnerName,string strPublicFolderName,string strMailDomainName)
		{
			Response oresponse=new Response();
			try
			{
				ExchangeManager objExchangeManager=new ExchangeManager();
				XmlNode result=null;
				oresponse=objExchangeManager.MailEnableExchangePublicFolder(strHostUserName,strHostPassword,strOwnerName,strPublicFolderName,strMailDomainName, result);
			}
			catch(Exception ex)
			{
				oresponse = null;
			}
			return oresponse;
		}

		/// <summary>
		/// SOAP path. The wrapper's empty string stands for a failed or throwing request and is
		/// shown as a connection failure.
		/// </summary>
		protected void btnMailEnableExchangePublicFolderSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strPublicFolderName=tbPublicFolderName.Text;
				string strOptionalParam="";
				strOptionalParam="";
				Response oResponse=new Response();
				string result=MailEnableExchangePublicFolder_SOAP(strHostName,strHostPassword,strOwnerName,strPublicFolderName,strMailDomainName,strOptionalParam);
				
				if(result !=""){
					CHCCommon objCHCCommon=new CHCCommon();
					lblError.Visible=true;
					lblError.Text = objCHCCommon.GetNodeValue(result,"ErrorDescription");
					// Boolean.Parse accepts "True" or "False" in any letter case. Anything else
					// throws into the catch, replacing the description just set with the generic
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

		private string MailEnableExchangePublicFolder_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strPublicFolderName,string strMailDomainName,string strOptionalParam)
		{
			// Evaluated outside the try, so a missing APIURL setting throws to the click handler's
			// catch. The path is appended directly, so the setting must end with a slash.
			string APIURL= ConfigurationSettings.AppSettings["APIURL"].ToString() +"ExchangeManager.asmx?op=MailEnableExchangePublicFolder";
			CHCCommon objCHCCommon =null;
			string strResult="";
			try
			{
				objCHCCommon=new CHCCommon();
				// SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so a
				// folder name like "R&D" is sent as "R&amp;D" and the envelope stays well-formed.
				string strXML = "<?xml version='1.0' encoding='utf-8'?>" +
									"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" +
									"<MailEnableExchangePublicFolder xmlns='http://tempuri.org/'>" +
									"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
									"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
									"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
									"<PublicFolderName>"+SecurityElement.Escape(strPublicFolderName)+"</PublicFolderName>" +
									"<MailDomainName>"+SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"+
									"<OptionalParam>"+SecurityElement.Escape(strOptionalParam)+"</OptionalParam>" +
									"</MailEnableExchangePublicFolder>" +
									"</soap:Body></soap:Envelope>";
				// The operation name matches both the body element and the op query parameter.
				strResult=objCHCCommon.SendRequest(strXML,"MailEnableExchangePublicFolder",APIURL);
				
			}
			catch(Exception er){
				// Any exception while building or sending becomes an empty string, which the
				// handler reports as no connection.
				strResult = "";
			}
			return strResult;
		}
	}
}
