/*
 * Backs a form that makes a given email address the primary one of a public folder, either through
 * ExchangeManager in process or via a SOAP envelope posted to the configured API endpoint. Both
 * handlers read six text boxes, pass them to a private wrapper and report only through lblError,
 * green on success and red otherwise. The wrappers swallow exceptions and return null or an empty
 * string. Errors therefore show up in the handlers' catch blocks or in the empty-result branch.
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
	public class ExchSetExchangePublicFolderEmailAddressAsPrimary : System.Web.UI.Page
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
		/// <summary>
		/// Address to make primary. In both wrappers' argument lists it sits between the owner name
		/// and the folder name.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tbEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;
		protected System.Web.UI.WebControls.TextBox tbPublicFolderName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPublicFolderName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnSetExchangePublicFolderEmailAddressAsPrimary;
		protected System.Web.UI.WebControls.Button btnSetExchangePublicFolderEmailAddressAsPrimarySOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Exchange Manager - SetExchangePublicFolderEmailAddressAsPrimary";
		}

		/// <summary>
		/// In-process path. Arguments go in the order host, password, owner, email, folder, domain,
		/// which differs from the order the text boxes are read in.
		/// </summary>
		protected void btnSetExchangePublicFolderEmailAddressAsPrimary_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strPublicFolderName=tbPublicFolderName.Text;
				string strEmailAddress=tbEmailAddress.Text;
				CHCCommon objCHCCommon=new CHCCommon();
				Response oResponse=new Response();
				// If the wrapper returns null, the next ErrorDescription read throws, and the
				// catch below shows the generic message instead.
				oResponse=SetExchangePublicFolderEmailAddressAsPrimary(strHostName,strHostPassword,strOwnerName,strEmailAddress,strPublicFolderName,strMailDomainName);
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
		/// Creates a new ExchangeManager for each call and forwards the six values with a null
		/// XmlNode. Any exception becomes a null return.
		/// </summary>
		private Response SetExchangePublicFolderEmailAddressAsPrimary(string strHostUserName,string strHostPassword,string strOwnerName,string strEmailAddress,string strPublicFolderName,string strMailDomainName)
		{
			Response oresponse=new Response();
			try
			{
				ExchangeManager objExchangeManager=new ExchangeManager();
				XmlNode result=null;
				oresponse=objExchangeManager.SetExchangePublicFolderEmailAddressAsPrimary(strHostUserName,strHostPassword,strOwnerName,strEmailAddress,strPublicFolderName,strMailDomainName, result);
			}
			catch(Exception ex)
			{
				oresponse = null;
			}
			return oresponse;
		}

		/// <summary>
		/// SOAP path. An empty string from the wrapper is taken to mean the request failed, and it
		/// is shown as a connection failure.
		/// </summary>
		protected void btnSetExchangePublicFolderEmailAddressAsPrimarySOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strPublicFolderName=tbPublicFolderName.Text;
				string strEmailAddress=tbEmailAddress.Text;
				string strOptionalParam="";
				strOptionalParam="";
				Response oResponse=new Response();
				string result=SetExchangePublicFolderEmailAddressAsPrimary_SOAP(strHostName,strHostPassword,strOwnerName,strEmailAddress,strPublicFolderName,strMailDomainName,strOptionalParam);
				
				if(result !=""){
					CHCCommon objCHCCommon=new CHCCommon();
					lblError.Visible=true;
					lblError.Text = objCHCCommon.GetNodeValue(result,"ErrorDescription");
					// Boolean.Parse accepts only "True" or "False", ignoring case. Any other
					// status text throws into the catch, which replaces the description with the
					// generic message.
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

		private string SetExchangePublicFolderEmailAddressAsPrimary_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strEmailAddress,string strPublicFolderName,string strMailDomainName,string strOptionalParam)
		{
			// Evaluated before the try, so a missing APIURL setting throws out to the click
			// handler's catch. The setting must end with a slash because the path is appended
			// directly.
			string APIURL= ConfigurationSettings.AppSettings["APIURL"].ToString() +"ExchangeManager.asmx?op=SetExchangePublicFolderEmailAddressAsPrimary";
			CHCCommon objCHCCommon =null;
			string strResult="";
			try
			{
				objCHCCommon=new CHCCommon();
				// Elements follow the parameter order, with EmailAddress after OwnerName.
				// SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so
				// an address value cannot break the envelope.
				string strXML = "<?xml version='1.0' encoding='utf-8'?>" +
									"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" +
									"<SetExchangePublicFolderEmailAddressAsPrimary xmlns='http://tempuri.org/'>" +
									"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
									"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
									"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
									"<EmailAddress>"+SecurityElement.Escape(strEmailAddress)+"</EmailAddress>" +
									"<PublicFolderName>"+SecurityElement.Escape(strPublicFolderName)+"</PublicFolderName>" +
									"<MailDomainName>"+SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"+
									"<OptionalParam>"+SecurityElement.Escape(strOptionalParam)+"</OptionalParam>" +
									"</SetExchangePublicFolderEmailAddressAsPrimary>" +
									"</soap:Body></soap:Envelope>";
				// The operation name matches the body element and the op query parameter.
				strResult=objCHCCommon.SendRequest(strXML,"SetExchangePublicFolderEmailAddressAsPrimary",APIURL);
				
			}
			catch(Exception er){
				// Any exception while building or sending yields an empty string, which the
				// handler reports as no connection.
				strResult = "";
			}
			return strResult;
		}
	}
}
