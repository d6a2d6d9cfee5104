/*
 * Makes one e-mail address the primary address of an Exchange mail list, identified by owner, list
 * name and mail domain. Two routes are picked by button. The direct button calls ExchangeManager
 * in process and shows the Response it returns. The SOAP button posts a hand-built envelope to the
 * APIURL web service and reads Status and ErrorDescription out of the reply text. Either way,
 * lblError shows the description in green on success and red on failure, and any exception ends in
 * a red generic message. Nothing is stored in session and no result data is displayed.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ElroLix.Includes;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchSetExchangeMailListEmailAddressAsPrimary.
	/// </summary>
	public class ExchSetExchangeMailListEmailAddressAsPrimary : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;
		protected System.Web.UI.WebControls.TextBox tbMailListName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailListName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnSetExchangeMailListEmailAddressAsPrimary;
		protected System.Web.UI.WebControls.Button btnSetExchangeMailListEmailAddressAsPrimarySOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
	
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			header.Heading = "Exchange Manager - SetExchangeMailListEmailAddressAsPrimary";
		}

		protected void btnSetExchangeMailListEmailAddressAsPrimary_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;
				string strMailListName		=	tbMailListName.Text;
				string strEmailAddress		=	tbEmailAddress.Text;

				CHCCommon common	=	new CHCCommon();

				Response response	=	new Response();
				// Arguments follow the helper's order, with the email address before the list name
				// and domain, which is not the order the fields were read in; swapping them sends
				// values to the wrong parameters. A null return makes ErrorDescription throw into
				// the catch below.
				response	=	SetExchangeMailListEmailAddressAsPrimary(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailListName, strMailDomainName);

				lblError.Visible	=	true;
				lblError.Text		=	response.ErrorDescription;
				if(response.Status)
					lblError.ForeColor = Color.Green;
				else
					lblError.ForeColor = Color.Red;
			}
			catch
			{
					lblError.Visible	=	true;
					lblError.Text		=	"Some unhandled exception occurred.";
					lblError.ForeColor	=	Color.Red;
			}
		}

		
		/// <summary>
		/// Calls ExchangeManager directly with null for the optional parameters, and returns null
		/// if that call throws.
		/// </summary>
		private Response SetExchangeMailListEmailAddressAsPrimary(string strHostUserName, string strHostPassword, string strOwnerName, string strEmailAddress, string strMailListName, string strMailDomainName)
		{
			Response oResponse		=	new Response();
			try
			{
				ExchangeManager objExchangeManager	=	new ExchangeManager();
				oResponse							=	objExchangeManager.SetExchangeMailListEmailAddressAsPrimary(strHostUserName,strHostPassword,strOwnerName,strEmailAddress,strMailListName,strMailDomainName,null);
			}
			catch
			
			{
				oResponse	=	null;
			}

			return oResponse;
		}

		protected void btnSetExchangeMailListEmailAddressAsPrimarySOAP_Click(object sender, System.EventArgs e)
		{	
			try
			{
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;
				string strMailListName		=	tbMailListName.Text;
				string strEmailAddress		=	tbEmailAddress.Text;

				// This operation sends no optional parameters, only an empty OptionalParam
				// element.
				string strOptionalParam		=	"";
				strOptionalParam			=	"";
					
				Response oResponse			=	new Response();
				string strResp				=	SetExchangeMailListEmailAddressAsPrimary_SOAP(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailListName, strMailDomainName, strOptionalParam);		
				
				// An empty value means the SOAP helper failed to send or to read a reply, and it
				// is reported as a connection failure.
				if(strResp!="")
				{
					CHCCommon common		=	new CHCCommon();
					lblError.Visible		=	true;
					lblError.Text			=	common.GetNodeValue(strResp,"ErrorDescription");
					// Boolean.Parse throws on any Status text other than True or False, and that
					// lands in the generic message.
					bool bStatus			=	Boolean.Parse(common.GetNodeValue(strResp,"Status"));
					if(bStatus)
						lblError.ForeColor	=	Color.Green;
					else
						lblError.ForeColor	=	Color.Red;
				}
				else
				{
					lblError.Visible		=	true;
					lblError.Text			=	"Unable to connect HC7API";
					lblError.ForeColor		=	Color.Red;
				}
			}
			catch
			{
				lblError.Visible			=	true;
				lblError.Text				=	"Some unhandled exception occurred.";
				lblError.ForeColor			=	Color.Red;
			}
		}
	
		
		private string SetExchangeMailListEmailAddressAsPrimary_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strEmailAddress, string strMailListName, string strMailDomainName, string strOptionalParam)
		{
			// Built before the try, so a missing APIURL setting throws to the click handler's
			// catch rather than producing an empty reply.
			string soapAddress				=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=SetExchangeMailListEmailAddressAsPrimary";
			CHCCommon common				=	null;
			string strResp					=	"";

			try
			{
				common						=	new CHCCommon();
				// The mail list name travels in an element named ListName. Every user value is
				// escaped, while strOptionalParam is spliced in raw as XML and must already be
				// well formed.
				string soapHeaderAPP		=	"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetExchangeMailListEmailAddressAsPrimary xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><EmailAddress>" + System.Security.SecurityElement.Escape(strEmailAddress) + "</EmailAddress><ListName>" + System.Security.SecurityElement.Escape(strMailListName) + "</ListName><MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></SetExchangeMailListEmailAddressAsPrimary></soap:Body></soap:Envelope>";
				strResp						=	common.SendRequest(soapHeaderAPP,"SetExchangeMailListEmailAddressAsPrimary",soapAddress);
			}
			catch
			{
				// Swallows the failure, so the caller sees only an empty string and cannot tell
				// why the call failed.
				strResp						=	"";
			}
			return strResp;
		}
	}
}
