/*
 * Creates an Exchange mailbox from the host credentials, owner, mailbox name, mailbox password and
 * mail domain entered on the form. The first button calls the ExchangeManager API class in process
 * with no optional parameters. The SOAP button posts an equivalent envelope with an empty
 * OptionalParam element to the service at the APIURL setting. Both paths put the returned
 * description into lblError and colour it by the returned status. Failures inside the helpers
 * surface as a null Response or an empty string, which the handlers turn into red error text.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchAddExchangeMailbox.
	/// </summary>
	public class ExchAddExchangeMailbox : System.Web.UI.Page
	{
		/// <summary>
		/// Controls bound by ID from the page markup; every text box is paired with a
		/// RequiredFieldValidator.
		/// </summary>
		protected ElroLix.Includes.Header header;
		protected Label lblError;
		protected HtmlForm Form1;
		protected TextBox tbHostName;
		protected RequiredFieldValidator RFVtbHostName;
		protected TextBox tbHostPassword;
		protected RequiredFieldValidator RFVtbHostPassword;
		protected TextBox tbOwnerName;
		protected RequiredFieldValidator RFVtbOwnerName;
		protected TextBox tbMailboxName;
		protected RequiredFieldValidator RFVtbMailboxName;
		protected TextBox tbMailPassword;
		protected RequiredFieldValidator RFVtbMailPassword;
		protected TextBox tbMailDomainName;
		protected RequiredFieldValidator RFVtbMailDomainName;
		protected Button btnAddExchangeMailbox;
		protected Button btnAddExchangeMailboxSOAP;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Set on each request so the shared header names this operation after postbacks as
			// well.
			header.Heading="Exchange Manager - AddExchangeMailbox";
		}
		protected void btnAddExchangeMailbox_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text ;
				string strMailboxName = tbMailboxName.Text ;
				string strMailPassword = tbMailPassword.Text ;

				CHCCommon objCommon = new CHCCommon();

				Response objResp = new Response();
				// The argument order is mailbox name, then password, then domain, which differs
				// from the order the text boxes are read above.
				objResp = this.AddExchangeMailbox(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailPassword, strMailDomainName);
				#region process
				// A null objResp from a failed API call makes the next line throw, and the catch
				// then shows the generic message.
				lblError.Visible = true;

				lblError.Text = objResp.ErrorDescription;
				if(objResp.Status == true)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}
				#endregion process
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
			
		}



		/// <summary>
		/// Passes null for the optional parameters because this operation sends none. Any exception
		/// from the API becomes a null return.
		/// </summary>
		private Response AddExchangeMailbox(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailboxPassword, string strMailDomainName)
		{
			Response objResp = new Response();
			try
			{
				ExchangeManager objAPI = new ExchangeManager();
				objResp = objAPI.AddExchangeMailbox(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailboxPassword, strMailDomainName ,null);
			}
			catch
			{
				objResp = null;
			}
			return objResp;
		}


		protected void btnAddExchangeMailboxSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text ;
				string strMailboxName = tbMailboxName.Text ;
				string strMailPassword = tbMailPassword.Text ;

				// strParams stays empty, so the envelope carries an empty OptionalParam element.
				string strParams="";
				strParams="";

				Response objResp = new Response();
				string objResult = this.AddExchangeMailbox_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailPassword, strMailDomainName, strParams);
				
				#region process
				// An empty reply means AddExchangeMailbox_SOAP caught an exception while sending,
				// so it is reported as a connection failure.
				if(objResult !="")
				{
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;

					lblError.Text = objCommon.GetNodeValue(objResult, "ErrorDescription");

					// Throws unless the Status text is "True" or "False" in any case, which sends
					// control to the generic catch.
					bool status = Boolean.Parse( objCommon.GetNodeValue(objResult, "Status"));
					if(status == true)
					{
						lblError.ForeColor = Color.Green;
					}
					else
					{
						lblError.ForeColor = Color.Red;
					}
				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
				#endregion process
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
			
		}

		private string AddExchangeMailbox_SOAP(string  strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailboxPassword, string strMailDomainName, string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL key throws into the click handler's catch.
			// The operation path is appended directly, so the configured base must end with a
			// slash.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=AddExchangeMailbox";
			CHCCommon objCommon = null;
			string strResponseBody = "";
			try
			{
				objCommon = new CHCCommon();

				// Each user-supplied value is escaped with SecurityElement.Escape so characters
				// like & or < in a password do not break the XML. The optional parameter is
				// inserted unescaped as markup.
				string strInputEnvelope = "<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " 
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' "
					+"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<AddExchangeMailbox xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<MailboxName>"+System.Security.SecurityElement.Escape(strMailboxName)+"</MailboxName>"
					+"<MailboxPassword>"+System.Security.SecurityElement.Escape(strMailboxPassword)+"</MailboxPassword>"
					+"<MailDomainName>"+System.Security.SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</AddExchangeMailbox>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				// Any exception during the request is caught below and replaced by an empty
				// string, which the caller treats as a connection failure.
				strResponseBody = objCommon.SendRequest(strInputEnvelope,"AddExchangeMailbox", strURL);
			}
			catch
			{
				strResponseBody ="";
			}
			return strResponseBody;
		}

	}
}
