#region File Information
// <summary>
// Purpose: UM-->ChangeUserPassword aspx Code behind
// </summary>
#endregion File Information

using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.IO;
using System.Security;
using ElroLix.Common;

namespace ElroLix.UserManager
{
	/// <summary>
	/// Summary description for ChangeUserPassword.
	/// </summary>
	public class UMChangeUserPassword : System.Web.UI.Page
	{
		/// <summary>
		/// Collects host credentials, an owner name, a user name and a new password, and asks the
		/// user-management back end to change that user's password by one of two routes. The first
		/// button calls the UserManager library directly through ChangeUserPassword. The second
		/// builds a SOAP envelope and posts it to the configured API URL through
		/// CHCCommon.SendRequest. Both handlers read the same text boxes and report in lblError,
		/// green when the back end reports success and red otherwise. Any failure in either route
		/// ends in a red message on the page, because each handler and each helper wraps its work
		/// in a catch-all.
		/// </summary>
		protected ElroLix.Includes.Header			header;
		protected System.Web.UI.WebControls.Label		lblError;
		protected System.Web.UI.HtmlControls.HtmlForm	Form1;
		protected System.Web.UI.WebControls.TextBox		tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox		tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox		tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox		tbUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbUserName;
		protected System.Web.UI.WebControls.TextBox		tbNewPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbNewPassword;
		protected System.Web.UI.WebControls.Button		btnChangePassword;
		protected System.Web.UI.WebControls.Button		btnChangePasswordSOAP;
		protected System.Web.UI.WebControls.Label		lblInfo;
		protected ElroLix.Includes.Footer			Footer;
	

		#region  Web Form Designer generated code
		/// <summary>
		/// Method called on page load. Sets the page header. 
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "User Manager - ChangeUserPassword";
		}

		/// <summary>
		/// Method overridden
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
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

		#region DCOM CALL
		/// <summary>
		/// Method to invoke DCOM call to change user password.
		/// </summary>
		protected void btnChangePassword_Click(object sender, System.EventArgs e)
		{
				
			try
			{
				// Values are taken as typed; this handler does not itself check Page.IsValid or
				// test for empty input before sending them on.
				string strHostUserName	= tbHostName.Text; 
				string strHostPassword	= tbHostPassword.Text; 
				string strOwnerName		= tbOwnerName.Text; 
				string strUserName		= tbUserName.Text; 
				string strNewPassword	= tbNewPassword.Text; 
				
				CHCCommon objCHCCommon	=	new CHCCommon();
				Response objResponse	=	new Response();

				// The helper returns null after any exception, and reading ErrorDescription on
				// null then throws, so that case lands in the catch below and shows the generic
				// message.
				objResponse				=	ChangeUserPassword(strHostUserName,strHostPassword,strOwnerName,strUserName,strNewPassword);
							
				lblError.Visible		=	true;
				lblError.Text			=	objResponse.ErrorDescription;
				
				// The back end's own ErrorDescription is shown whatever the outcome; only the
				// colour depends on Status.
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
		/// Passes null as the final optional argument of UserManager.ChangeUserPassword and returns
		/// its Response unchanged; any exception from construction or the call is swallowed and
		/// handed back to the caller as null.
		/// </summary>
		public Response ChangeUserPassword(string strHostUserName,string strHostPassword,string strOwnerName,string strUserName,string strNewPassword)
		{
			Response objResponse	=	new Response();
			
			try
			{			
				UserManager				objLib					=		new UserManager();
				
				objResponse					=		objLib.ChangeUserPassword(strHostUserName,
																					strHostPassword,
																					strOwnerName,
																					strUserName, 
																					strNewPassword,
																					null);
				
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
		/// Method to handle change user password calls.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnChangePasswordSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text; 
				string strHostPassword	= tbHostPassword.Text; 
				string strOwnerName		= tbOwnerName.Text; 
				string strUserName		= tbUserName.Text; 
				string strNewPassword	= tbNewPassword.Text; 

				string strOptionalParam	= "";
				strOptionalParam		=	"";
				Response objResponse	=	new Response();

				// The optional parameter is always sent empty, which SecurityElement.Escape leaves
				// unchanged, so the envelope carries an empty OptionalParam element.
				string strResponseXML   =  ChangeUserPassword_SOAP(strHostUserName,strHostPassword,strOwnerName,strUserName,strNewPassword,strOptionalParam);

				// An empty string is the helper's signal that building or sending the request
				// threw, so it is reported as a connection failure instead of being parsed.
				if(strResponseXML != "")
				{
					CHCCommon objCHCCommon		=	new CHCCommon();
					lblError.Visible			=	true;
					lblError.Text				=	objCHCCommon.GetNodeValue(strResponseXML,"ErrorDescription");
					// Boolean.Parse accepts only True or False, in any letter case and with
					// surrounding whitespace; any other Status text throws and falls to the catch
					// below, replacing the ErrorDescription already shown.
					bool Status = Boolean.Parse((objCHCCommon.GetNodeValue(strResponseXML,"Status")));
					if(Status == true)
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
				lblError.Visible	=	true;
				lblError.Text		=	"Some unhandled exception occurred.";
				lblError.ForeColor	=	Color.Red;
			}
		}

		/// <summary>
		/// Method to connect to web service with parameters required to change user password.
		/// </summary>
		/// <param name="string strHostUserName">Host username</param>
		/// <param name="string strHostPassword">Host password</param>
		/// <param name="string strOwnerName">Username of the account owner</param>
		/// <param name="string strUserName">Username whose password is to be changed</param>
		/// <param name="string strNewPassword">New password</param>
		/// <param name="string strOptionalParam">Optional Parameter</param>
		/// <returns>Response xml string</returns>
		private string ChangeUserPassword_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strUserName, string strNewPassword,string strOptionalParam)
		{
			// Built before the try, so a missing APIURL setting makes ToString throw out of this
			// method into the handler's catch, giving the generic message instead of the
			// connection-failure one.
			string strURL				=	ConfigurationSettings.AppSettings["APIURL"].ToString() + "UserManager.asmx?op=ChangeUserPassword";
			CHCCommon	objCHCCommon	=	null;
			string	strResponse			=	"";

			try
			{
				objCHCCommon	=	new CHCCommon();
				string strPostData;

				// Each value passes through SecurityElement.Escape so <, >, &, quotes and
				// apostrophes become XML entities; for example a new password a<b&c is sent as
				// a&lt;b&amp;c, which keeps the envelope well formed.
				strPostData		= "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " +
									"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
									"<soap:Body><ChangeUserPassword xmlns='http://tempuri.org/'><HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
									"<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
									"<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
									"<UserName>" + SecurityElement.Escape(strUserName) + "</UserName>" +
									"<NewPassword>" + SecurityElement.Escape(strNewPassword) + "</NewPassword>" +
									"<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +
									"</ChangeUserPassword></soap:Body></soap:Envelope>";

				// The second argument names the operation, matching both the ChangeUserPassword
				// element in the body and the op query on the URL.
				strResponse		=	objCHCCommon.SendRequest(strPostData,"ChangeUserPassword",strURL);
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
