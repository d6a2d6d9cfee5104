#region File Information
// <summary>
// Purpose: Exchange-->SetExchangeMailboxEmailAddressAsPrimary aspx Code behind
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
	/// Summary description for SetExchangeMailboxEmailAddressAsPrimary.
	/// </summary>
	public class ExchSetExchangeMailboxEmailAddressAsPrimary : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox		tbMailboxName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbMailboxName;
		protected System.Web.UI.WebControls.TextBox		tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button		btnSetExchangeMailboxEmailAddressAsPrimary;
		protected System.Web.UI.WebControls.Button		btnSetExchangeMailboxEmailAddressAsPrimarySOAP;
		protected System.Web.UI.WebControls.Label		lblInfo;
		protected ElroLix.Includes.Footer			Footer;
	

		#region  Web Form Designer generated code
		/// <summary>
		/// Method called on page load. Sets the page header. 
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// This is set on every request, postbacks included, so the header text survives
			// regardless of view state.
			header.Heading = "Exchange Manager - SetExchangeMailboxEmailAddressAsPrimary";
		}

		#endregion

		#region DCOM CALL
		/// <summary>
		/// Method to raise SetExchangeMailboxEmailAddressAsPrimary. Sets the default email address of the mailbox.
		/// </summary>
		protected void btnSetExchangeMailboxEmailAddressAsPrimary_Click(object sender, System.EventArgs e)
		{
				
			try
			{
				// The text boxes are read in the order domain, mailbox, address. The calls below
				// take them as address, mailbox, domain, so check the argument order when adding
				// or moving a field.
				string strHostUserName	= tbHostName.Text; 
				string strHostPassword	= tbHostPassword.Text; 
				string strOwnerName		= tbOwnerName.Text; 
				string strMailDomain	= tbMailDomainName.Text; 
				string strMailboxName	= tbMailboxName.Text; 
				string strEmailAddress	= tbEmailAddress.Text; 

				CHCCommon objCHCCommon	=	new CHCCommon();
				Response objResponse	=	new Response();
				// On an exception the wrapper returns null. The next line then throws, and the
				// catch shows the generic message rather than a library description.
				objResponse				=	SetExchangeMailboxEmailAddressAsPrimary(strHostUserName,strHostPassword,
																					strOwnerName,strEmailAddress,
																					strMailboxName,strMailDomain);
							
				// The description is shown whatever the outcome. Status only picks the colour:
				// green for true, red for false.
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
				lblError.Visible	=	true;
				lblError.Text		=	"Some unhandled exception occurred.";
				lblError.ForeColor	=	Color.Red;
			}
		}

		/// <summary>
		/// Method to connect to web service with parameters required to set default email address of the mailbox.
		/// </summary>
		/// <param name="string strHostUserName">Host username</param>
		/// <param name="string strHostPassword">Host password</param>
		/// <param name="string strOwnerName">Username of the account owner</param>
		/// <param name="string strEmailAddress">Email address that will become the user's default email address</param>
		/// <param name="string strMailboxName">Username of the mailbox owner</param>
		/// <param name="string strMailDomainName">Host's mail domain</param>
		/// <returns>Response object</returns>
		private Response SetExchangeMailboxEmailAddressAsPrimary(string strHostUserName,string strHostPassword,
														string strOwnerName,string strEmailAddress,string strMailboxName,string strMailDomainName)
		{
			// Runs the library call in process, passing null as the trailing argument. It returns
			// null instead of propagating any exception, so the result must be treated as possibly
			// null.
			Response objResponse	=	new Response();
			
			try
			{			
				ExchangeManager			objLib = new ExchangeManager();
				
				objResponse					=		objLib.SetExchangeMailboxEmailAddressAsPrimary(strHostUserName,
																					strHostPassword,
																					strOwnerName,strEmailAddress, 
																					strMailboxName,strMailDomainName,null);
				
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
		/// Method to raise SetExchangeMailboxEmailAddressAsPrimary_SOAP. Sets the default email address of the mailbox.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnSetExchangeMailboxEmailAddressAsPrimarySOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text; 
				string strHostPassword	= tbHostPassword.Text; 
				string strOwnerName		= tbOwnerName.Text; 
				string strMailDomain	= tbMailDomainName.Text; 
				string strMailboxName	= tbMailboxName.Text; 
				string strEmailAddress	= tbEmailAddress.Text; 

				// Always empty. The OptionalParam element is still sent so the request carries
				// every field the operation declares.
				string strOptionalParam	= "";
				strOptionalParam		=	"";

				Response objResponse	=	new Response();

				// An empty string means either no reply or an exception in the helper. Both cases
				// show the same connection message below.
				string strResponseXML   =  SetExchangeMailboxEmailAddressAsPrimary_SOAP(strHostUserName,strHostPassword,
																							strOwnerName,strEmailAddress,
																							strMailboxName,strMailDomain,strOptionalParam);
				

				if(strResponseXML != "")
				{
					CHCCommon objCHCCommon		= new CHCCommon();
					
					lblError.Visible			= true;
					lblError.Text				=	objCHCCommon.GetNodeValue(strResponseXML,"ErrorDescription");
					// Boolean.Parse accepts only "True" or "False" in any case. Any other text for
					// Status throws, and the catch replaces the description already shown.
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
		/// Method to connect to web service with parameters required to set default email address of the mailbox.
		/// </summary>
		/// <param name="string strHostUserName">Host username</param>
		/// <param name="string strHostPassword">Host password</param>
		/// <param name="string strOwnerName">Username of the account owner</param>
		/// <param name="string strEmailAddress">Email address that will become the user's default email address</param>
		/// <param name="string strMailboxName">Username of the mailbox owner</param>
		/// <param name="string strMailDomainName">Host's mail domain</param>
		/// <param name="string strOptionalParam">Optional Parameter</param>
		/// <returns>Response xml string</returns>
		private string SetExchangeMailboxEmailAddressAsPrimary_SOAP(string strHostUserName,string strHostPassword,
																	string strOwnerName,string strEmailAddress,string strMailboxName,
																	string strMailDomainName,string strOptionalParam)
		{
			// This runs outside the try, so a missing APIURL key throws to the click handler's
			// catch, not to the helper's. The setting needs a trailing path separator, because the
			// .asmx name is appended directly.
			string strURL				=	ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=SetExchangeMailboxEmailAddressAsPrimary";
			CHCCommon	objCHCCommon	=	null;
			string	strResponse			=	"";

			try
			{
				objCHCCommon	=	new CHCCommon();
				string strPostData;

				// The element order follows the parameter order: address, mailbox, domain,
				// optional. Each value goes through SecurityElement.Escape, so <, >, &, " and '
				// stay inside their element. Tag names and namespace must match the service
				// operation.
				strPostData		= "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " +
									"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
									"<soap:Body><SetExchangeMailboxEmailAddressAsPrimary xmlns='http://tempuri.org/'><HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
									"<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
									"<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
									"<EmailAddress>" + SecurityElement.Escape(strEmailAddress) + "</EmailAddress>" +
									"<MailboxName>" + SecurityElement.Escape(strMailboxName) + "</MailboxName>" +
									"<MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
									"<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +
									"</SetExchangeMailboxEmailAddressAsPrimary></soap:Body></soap:Envelope>";

				// The operation name given here must be the same one named in the URL and in the
				// body element.
				strResponse		=	objCHCCommon.SendRequest(strPostData,"SetExchangeMailboxEmailAddressAsPrimary",strURL);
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
