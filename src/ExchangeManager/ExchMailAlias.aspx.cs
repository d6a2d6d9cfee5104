/*
 * Disables forwarding on one mailbox, identified by host credentials, owner, mailbox and mail
 * domain typed into text boxes. Two buttons run the same operation by different routes. One calls
 * the ExchangeManager class in the same process and reads its Response object. The other builds a
 * SOAP envelope by hand, posts it through CHCCommon.SendRequest to the service at the APIURL
 * setting, and reads Status and ErrorDescription out of the reply. Both routes report through
 * lblError: green when Status is true, red otherwise, and a fixed red message when an exception
 * occurs.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using System.Configuration;

namespace ElroLix.ExchangeManager
{
	public class ExchDisableExchangeMailboxForwarding : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbMailboxName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailboxName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnDisableExchangeMailboxForwarding;
		protected System.Web.UI.WebControls.Button btnDisableExchangeMailboxForwardingSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so the shared header keeps this title.
			header.Heading="Exchange Manager - DisableExchangeMailboxForwarding";
		}

		protected void btnDisableExchangeMailboxForwarding_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strMailboxName=tbMailboxName.Text;

				CHCCommon objCmn=new CHCCommon();
                Response res=new Response();
                // The helper returns null if the call throws. Reading ErrorDescription on null
                // then throws into this method's catch, which shows the generic message.
                res=DisableExchangeMailboxForwarding(strHostName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName);
				lblError.Visible=true;
				lblError.Text=res.ErrorDescription;
				// Only Status picks the colour; the description text is shown as received either
				// way.
				if(res.Status)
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
				// The exception is discarded, so the user sees only this fixed text, whatever the
				// cause.
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
			
		}

		private Response DisableExchangeMailboxForwarding(string strHostUserName,string strHostPassword,string strOwnerName,string strMailboxName,string strMailDomainName)
		{
			Response res=new Response();
			try
			{
				ExchangeManager objMail=new ExchangeManager();
				// The null last argument means no optional parameters are passed.
				res=objMail.DisableExchangeMailboxForwarding(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName,null);
			}
			catch
			{
				res=null;
			}
			return res;
		}

		protected void btnDisableExchangeMailboxForwardingSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{	
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strMailbox=tbMailboxName.Text;
				// This operation takes no optional parameters, so the SOAP body carries an empty
				// OptionalParam element.
				string strOptionalParam="";
				strOptionalParam="";

				Response res=new Response();
                string strResponse = DisableExchangeMailboxForwarding_SOAP(strHostName, strHostPassword, strOwnerName, strMailbox, strMailDomainName, strOptionalParam);
				// The SOAP helper turns any sending failure into an empty string, so empty is
				// treated as a connection failure rather than parsed.
				if(strResponse!="")
				{
					CHCCommon objCmn=new CHCCommon();
					lblError.Visible=true;
					lblError.Text=objCmn.GetNodeValue(strResponse,"ErrorDescription");
					// bool.Parse accepts "True" or "false" in any letter case. A missing or
					// different value throws into the catch after the description has already been
					// set.
					bool status=bool.Parse(objCmn.GetNodeValue(strResponse,"Status"));
					if(status)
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
					lblError.Text="Unable to connect HC7API";
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		private string DisableExchangeMailboxForwarding_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strMailboxName,string strMailDomainName,string strOptionalParam)
		{
			// This line sits outside the try, so a missing APIURL key throws here and reaches the
			// caller's catch. The value is joined directly to the asmx name, so it must end with a
			// path separator.
			string strURL=ConfigurationSettings.AppSettings["APIURL"].ToString()+"ExchangeManager.asmx?op=DisableExchangeMailboxForwarding";
			CHCCommon cc=null;
			string strResult="";
			try
			{
				cc=new CHCCommon();
				string strSoap;
                // Each field passes through SecurityElement.Escape so that characters such as <
                // and & stay text. OptionalParam is inserted unescaped, so whatever it holds
                // becomes markup inside that element.
                strSoap = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><DisableExchangeMailboxForwarding xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><MailboxName>" + System.Security.SecurityElement.Escape(strMailboxName) + "</MailboxName><MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></DisableExchangeMailboxForwarding></soap:Body></soap:Envelope>";
				// The operation name given here matches the op query value and the body element
				// name.
				strResult=cc.SendRequest(strSoap,"DisableExchangeMailboxForwarding",strURL);
				
			}
			catch
			{
				strResult="";
			}
			return strResult;
		}
	}
}
