/*
 * Enables an Exchange mailbox for an owner by one of two routes and reports the outcome in
 * lblError. The first button passes the credentials, mailbox name and mail domain name to
 * ExchangeManager.EnableExchangeMailbox in process, with null as the optional argument. The second
 * escapes the same values into a SOAP envelope with an empty OptionalParam and posts it to the
 * configured API through CHCCommon.SendRequest. Both colour the message green when Status is true
 * and red otherwise, and any exception in a handler produces a generic red message instead.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ElroLix.ExchangeManager
{
	public class ExchEnableExchangeMailbox : System.Web.UI.Page 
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
		protected System.Web.UI.WebControls.Button btnEnableExchangeMailbox;
		protected System.Web.UI.WebControls.Button btnEnableExchangeMailboxSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{			
			header.Heading = "Exchange Manager - EnableExchangeMailbox";
		}

		/// <summary>
		/// The text boxes are read as host, password, owner, domain, mailbox, but the wrapper takes
		/// the mailbox before the domain; the call below follows the wrapper's order.
		/// </summary>
		protected void btnEnableExchangeMailbox_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strMailDomainName = tbMailDomainName.Text;
				String strMailboxName= tbMailboxName.Text;

				Common.CHCCommon chc = new ElroLix.Common.CHCCommon();
				Response objResult = new Response();
				
				objResult = EnableExchangeMailbox(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName); 			
												
				// If the wrapper returned null, this read throws and the catch shows the generic
				// message.
				lblError.Visible = true;
				lblError.Text = objResult.ErrorDescription;
				if (objResult.Status)
				{
					lblError.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					lblError.ForeColor = System.Drawing.Color.Red;
				}
			}
			catch{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}
		/// <summary>
		/// Returns the ExchangeManager Response unchanged, or null if construction or the call
		/// throws; null is passed as the final argument.
		/// </summary>
		private Response EnableExchangeMailbox(string strHostUserName , string strHostPassword , string strOwnerName ,string strMailboxName ,string strMailDomainName )
		{
			Response objResult = new Response();


			try
			{			
				ExchangeManager objExchange = new ExchangeManager();
				objResult = objExchange.EnableExchangeMailbox(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName,null);
				
			}
			catch
			{
				objResult = null;
			}						
			return objResult;
		}
		protected void btnEnableExchangeMailboxSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strMailDomainName = tbMailDomainName.Text;
				String strMailboxName = tbMailboxName.Text;
				// This route sends no optional parameters.
				String strOptionalParam ="";
                strOptionalParam = "";

				Response objResult = new Response();
				
				String strResult = EnableExchangeMailbox_SOAP(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName, strOptionalParam); 			
												
				// An empty string is the failure value from EnableExchangeMailbox_SOAP, so it is
				// reported as a connection failure.
				if (strResult !="")
				{
					Common.CHCCommon chc = new Common.CHCCommon();
					lblError.Visible = true;
					lblError.Text = chc.GetNodeValue(strResult,"ErrorDescription");
				
					// bool.Parse accepts only True or False, in any case. Any other Status text
					// throws, and the catch overwrites the description with the generic message.
					bool bStatus = bool.Parse(chc.GetNodeValue(strResult,"Status"));
					if (bStatus)
					{
						lblError.ForeColor = System.Drawing.Color.Green;
					}
					else
					{
						lblError.ForeColor = System.Drawing.Color.Red;
					}
				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = System.Drawing.Color.Red;
				}
			}
			catch{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Returns the raw response text, or an empty string if building or sending throws.
		/// </summary>
		private String EnableExchangeMailbox_SOAP(string strHostUserName , string strHostPassword , string strOwnerName ,string strMailboxName ,string strMailDomainName ,string strOptionalParam)
		{
		
			// APIURL needs a trailing separator because ExchangeManager.asmx is appended directly.
			// The lookup is outside the try, so a missing key throws to the click handler's catch
			// instead of yielding an empty result.
			String target_URL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=EnableExchangeMailbox";
			
			/* Optional tags for the SOAP Request eg.<OptionalParam>String</OptionalParam>*/
						 
			ElroLix.Common.CHCCommon chc = null;
			string strResult = "";

			try
			{			
				chc = new ElroLix.Common.CHCCommon();
				
				// Every user field is escaped, e.g. "a&b" becomes "a&amp;b". strOptionalParam goes
				// in unescaped because it carries markup. An empty value gives an empty
				// OptionalParam element.
				string sSOAPRequest = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><EnableExchangeMailbox xmlns='http://tempuri.org/'><HostUserName>"+ System.Security.SecurityElement.Escape(strHostUserName) +"</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword)  + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><MailboxName>" + System.Security.SecurityElement.Escape(strMailboxName) + "</MailboxName><MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) 
									+ "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></EnableExchangeMailbox></soap:Body></soap:Envelope>";

				// The second argument names the operation and matches the element inside the
				// envelope body.
				strResult = chc.SendRequest(sSOAPRequest, "EnableExchangeMailbox", target_URL);

			}
			catch
			{
				strResult = "";
			}

			return strResult;
		}
			
	}
}
