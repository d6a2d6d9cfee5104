#region File Information
// <summary>
// Purpose: Exchange-->RemoveExchangeMailListEmailAddress aspx Code behind
// </summary>
#endregion File Information

#region Using Directives
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.IO;
using System.Security;
using ElroLix.Common;
#endregion  Using Directives
namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for RemoveExchangeMailListEmailAddress.
	/// </summary>
	public class ExchRemoveExchangeMailListEmailAddress : System.Web.UI.Page
	{
		protected ElroLix.Includes.Header			header;
		protected System.Web.UI.WebControls.Label		lblError;
		protected System.Web.UI.HtmlControls.HtmlForm	Form1;
		protected System.Web.UI.WebControls.TextBox		tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox		tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox		tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox		tbEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbEmailAddress;
		protected System.Web.UI.WebControls.TextBox		tbMailListName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbMailListName;
		protected System.Web.UI.WebControls.TextBox		tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button		btnRemoveExchangeMailListEmailAddress;
		protected System.Web.UI.WebControls.Button		btnRemoveExchangeMailListEmailAddressSOAP;
		protected System.Web.UI.WebControls.Label		lblInfo;
		protected ElroLix.Includes.Footer			Footer;
	

		#region  Web Form Designer generated code
		/// <summary>
		/// Method called on page load. Sets the page header. 
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The heading is set on every request, including postbacks.
			header.Heading = "Exchange Manager - RemoveExchangeMailListEmailAddress";
			
		}

		#endregion

		#region DCOM CALL
		/// <summary>
		/// Method to raise RemoveExchangeMailListEmailAddress. Removes email address from mail list.
		/// </summary>
		protected void btnRemoveExchangeMailListEmailAddress_Click(object sender, System.EventArgs e)
		{
				
			try
			{
				// The text boxes are read as domain, list, address, but both calls take address,
				// list name, domain. A field added here must go into the matching position in each
				// call.
				string strHostUserName	= tbHostName.Text; 
				string strHostPassword	= tbHostPassword.Text; 
				string strOwnerName		= tbOwnerName.Text; 
				string strMailDomain	= tbMailDomainName.Text; 
				string strMailListName	= tbMailListName.Text; 
				string strEmailAddress	= tbEmailAddress.Text; 

				CHCCommon objCHCCommon	=	new CHCCommon();
				Response objResponse	=	new Response();

				// A null from the wrapper makes the next line throw. The catch then shows the
				// generic message, so this path has no separate connection message.
				objResponse				=	RemoveExchangeMailListEmailAddress(strHostUserName,strHostPassword,
																					strOwnerName,strEmailAddress,
																					strMailListName,strMailDomain);
							
				// The returned description is shown in every case. Green marks Status true, red
				// marks false.
				lblError.Visible		=	true;
				lblError.Text			=	objResponse.ErrorDescription;
				
				if (objResponse.Status==true)
				{
					lblError.ForeColor	=	Color.Green;
				}
				else
				{
					lblError.ForeColor	=	Color.Red;
				}
				
			}
			catch
			{
				lblError.Visible		=	true;
				lblError.Text			=	"Some unhandled exception occurred.";
				lblError.ForeColor		=	Color.Red;
			}
		}

		/// <summary>
		/// Method to connect to web service with parameters required to remove email address from mail list.
		/// </summary>
		/// <param name="string strHostUserName">Host username</param>
		/// <param name="string strHostPassword">Host password</param>
		/// <param name="string strOwnerName">Username of the account owner</param>
		/// <param name="string strEmailAddress">Email address that need to be removed</param>
		/// <param name="string strMailListName">Mail List Username</param>
		/// <param name="string strMailDomainName">Host's mail domain</param>
		/// <returns>Response object</returns>
		private Response RemoveExchangeMailListEmailAddress(string strHostUserName,string strHostPassword,
														string strOwnerName,string strEmailAddress,string strMailListName,string strMailDomainName)
		{
			// Calls the library in process with null as the trailing argument. Any exception
			// becomes a null return instead of propagating.
			Response objResponse	=	new Response();
			
			try
			{			
				ExchangeManager			objLib = new ExchangeManager();
				
				objResponse					=		objLib.RemoveExchangeMailListEmailAddress(strHostUserName,
																					strHostPassword,
																					strOwnerName,strEmailAddress, 
																					strMailListName,strMailDomainName,null);
				
			}
			catch
			{
				objResponse	=	null;
			}
			
			return objResponse;
		}
		#endregion DCOM CALL

		#region SOAP CALL
		/// <summary>
		/// Method to raise RemoveExchangeMailListEmailAddress_SOAP. Removes email address from mail list.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnRemoveExchangeMailListEmailAddressSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text; 
				string strHostPassword	= tbHostPassword.Text; 
				string strOwnerName		= tbOwnerName.Text; 
				string strMailDomain	= tbMailDomainName.Text; 
				string strMailListName	= tbMailListName.Text; 
				string strEmailAddress	= tbEmailAddress.Text; 

				// Always empty. The OptionalParam element is still included in the request body.
				string strOptionalParam	= "";
				strOptionalParam		=	"";

				Response objResponse	=	new Response();


				string strResponseXML   =  RemoveExchangeMailListEmailAddress_SOAP(strHostUserName,strHostPassword,
																							strOwnerName,strEmailAddress,
																							strMailListName,strMailDomain,strOptionalParam);
				

				// The helper reports every failure, from a missing response to an exception while
				// sending, as "". That single value triggers the connection message below.
				if(strResponseXML != "")
				{
					CHCCommon objCHCCommon		= new CHCCommon();
					
					lblError.Visible			= true;
					lblError.Text				=	objCHCCommon.GetNodeValue(strResponseXML,"ErrorDescription");
					// Boolean.Parse accepts only "True" or "False", ignoring case and surrounding
					// whitespace. Anything else throws, and the catch below overwrites the
					// description just shown.
					bool Status = Boolean.Parse((objCHCCommon.GetNodeValue(strResponseXML,"Status")));
					if(Status == true)
						lblError.ForeColor		=	Color.Green;
					else
						lblError.ForeColor		=	Color.Red;
				}


				else
				{
					lblError.Visible	=	true;
					lblError.Text		=	"Unable to connect HC7API";
					lblError.ForeColor	=	Color.Red;
				}

				
		
				}
			catch
			{
				lblError.Visible	=	true;
				lblError.Text		=	"Some unhandled exception occurred.";
				lblError.ForeColor	=	Color.Red;
			}
		}

		/// <summary>
		/// Method to connect to web service with parameters required to remove email address from mail list.
		/// </summary>
		/// <param name="string strHostUserName">Host username</param>
		/// <param name="string strHostPassword">Host password</param>
		/// <param name="string strOwnerName">Username of the account owner</param>
		/// <param name="string strEmailAddress">Email address that need to be removed</param>
		/// <param name="string strMailListName">Mail List Username</param>
		/// <param name="string strMailDomainName">Host's mail domain</param>
		/// <param name="string strOptionalParam">Optional Parameter</param>
		/// <returns>Response xml string</returns>
		private string RemoveExchangeMailListEmailAddress_SOAP(string strHostUserName,string strHostPassword,
																	string strOwnerName,string strEmailAddress,string strMailListName,
																	string strMailDomainName,string strOptionalParam)
		{
			// This is evaluated before the try, so a missing APIURL key reaches the click
			// handler's catch rather than returning "". The setting must end with a path
			// separator, because the .asmx file name is appended as is.
			string strURL				=	ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=RemoveExchangeMailListEmailAddress";
			CHCCommon	objCHCCommon	=	null;
			string	strResponse			=	"";

			try
			{
				objCHCCommon	=	new CHCCommon();
				string strPostData;

				// The list name is sent in an element called ListName, not MailListName. Each tag
				// must match the service operation's parameter name exactly, or that value is not
				// received. Every value passes through SecurityElement.Escape, so markup
				// characters become entities.
				strPostData		= "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " +
									"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
									"<soap:Body><RemoveExchangeMailListEmailAddress xmlns='http://tempuri.org/'><HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
									"<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
									"<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
									"<EmailAddress>" + SecurityElement.Escape(strEmailAddress) + "</EmailAddress>" +
									"<ListName>" + SecurityElement.Escape(strMailListName) + "</ListName>" +
									"<MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
									"<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +
									"</RemoveExchangeMailListEmailAddress></soap:Body></soap:Envelope>";

				// The operation name passed here must agree with the op in the URL and with the
				// body element.
				strResponse		=	objCHCCommon.SendRequest(strPostData,"RemoveExchangeMailListEmailAddress",strURL);
			}
			catch
			{
				strResponse		=	"";
			}
			return strResponse;
		}
		#endregion SOAP CALL
	}
}
