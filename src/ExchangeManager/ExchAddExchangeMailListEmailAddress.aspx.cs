/*
 * Adds an email address to an Exchange mail list under a given mail domain, using the host
 * credentials and owner name from the form. One button calls the proxy class in-process and reads
 * its Response object. The other builds a SOAP envelope by hand, posts it to the APIURL app
 * setting plus the ExchangeManager page, and pulls ErrorDescription and Status out of the reply
 * XML. Either way, lblError shows the service's description in green for success and red
 * otherwise. An exception anywhere in a handler shows a fixed red message instead.
 */
using System;
using System.Drawing;
using System.Security;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.ExchangeManager;
using System.Configuration;


namespace ElroLix.ExchangeManager
{
	public class  ExchAddExchangeMailListEmailAddress: System.Web.UI.Page
	{
		/// <summary>
		/// Page_Load sets the heading on this include for every request.
		/// </summary>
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
		/// <summary>
		/// Each of the six text boxes is paired with a required-field validator that flags it when
		/// empty.
		/// </summary>
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;
		protected System.Web.UI.WebControls.TextBox tbMailListName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailListName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		/// <summary>
		/// The two buttons run the same operation by different routes: this one through the proxy
		/// class, the SOAP one through a hand-built request.
		/// </summary>
		protected System.Web.UI.WebControls.Button btnAddExchangeMailListEmailAddress;
		protected System.Web.UI.WebControls.Button btnAddExchangeMailListEmailAddressSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Exchange Manager - AddExchangeMailListEmailAddress";
		}

		protected void btnAddExchangeMailListEmailAddress_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text;
				string strMailListName = tbMailListName.Text;
				string strEmailAddress = tbEmailAddress.Text;

				Common.CHCCommon objCommon = new Common.CHCCommon();
				// Call to function
				Response objResponse = new Response();
				// The wrapper takes the email address, list name and domain in that order, the
				// reverse of the order the text boxes were read above. Passing them positionally
				// in another order would silently swap the values.
				objResponse = AddExchangeMailListEmailAddress(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailListName, strMailDomainName);

				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;				

				// Status only picks the colour; the text is the service's ErrorDescription for
				// success and failure alike.
				if(objResponse.Status == true)
				{
					lblError.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					lblError.ForeColor = System.Drawing.Color.Red;
				}
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}

		}
		// This function calls the HC7API
		private Response AddExchangeMailListEmailAddress(string strHostUserName, string strHostPassword, string strOwnerName, string strEmailAddress, string strMailListName, string strMailDomainName)
		{
			Response objResponse = new Response();
			try
			{
				ExchangeManager objExchangeManager = new ExchangeManager();		
				// The trailing null fills the optional parameter, which the SOAP route sends as an
				// empty string instead.
				objResponse = objExchangeManager.AddExchangeMailListEmailAddress(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailListName, strMailDomainName, null);
			}
			catch
			{
				// A null return makes the caller's ErrorDescription read throw, which its catch
				// reports as the generic message.
				objResponse = null;
			}
			return objResponse;
		}

		protected void btnAddExchangeMailListEmailAddressSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text;
				string strMailListName = tbMailListName.Text;
				string strEmailAddress = tbEmailAddress.Text;
				// Nothing optional is collected from the form, so OptionalParam goes out empty.
				string strOptionalParam = "";


				// function call to service
				Response objResponse = new Response();
				// The argument order here is the same email, list, domain order as the proxy
				// route.
				string strResponseXML = AddExchangeMailListEmailAddress_SOAP(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strMailListName, strMailDomainName, strOptionalParam);

				// The SOAP helper returns an empty string whenever building or sending fails, so
				// that case is shown as a connection failure without parsing anything.
				if(strResponseXML != "")
				{
					Common.CHCCommon objCommon = new Common.CHCCommon();

					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strResponseXML, "ErrorDescription");
					// bool.Parse accepts only True or False (any case, white space trimmed), so
					// any other Status value throws into the catch below.
					bool status = bool.Parse(objCommon.GetNodeValue(strResponseXML, "Status"));				

					if(status==true)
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
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}

		private string AddExchangeMailListEmailAddress_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strEmailAddress, string strMailListName, string strMailDomainName, string strOptionalParam)
		{

			// Server URL
			string strURL = ConfigurationSettings.AppSettings["APIURL"].ToString()+"ExchangeManager.asmx?op=AddExchangeMailListEmailAddress";

			Common.CHCCommon objCommon = null;
			string strResponse = "";
			
			try
			{
				// Create a instance of CHCCommon library
				objCommon = new Common.CHCCommon();

				// Generate your SOAP request
				string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>"+
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "+
					"xmlns:xsd='http://www.w3.org/2001/XMLSchema' "+
					"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
					"<soap:Body>"+
					"<AddExchangeMailListEmailAddress xmlns='http://tempuri.org/'>"+
					"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
					"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
					"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
					"<EmailAddress>"+SecurityElement.Escape(strEmailAddress)+"</EmailAddress>"+
					"<ListName>"+SecurityElement.Escape(strMailListName)+"</ListName>"+
					"<MailDomainName>"+SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"+
					"<OptionalParam>"+SecurityElement.Escape(strOptionalParam)+"</OptionalParam>"+
					"</AddExchangeMailListEmailAddress>"+
					"</soap:Body>"+
					"</soap:Envelope>";

				// The operation name matches the body element. The raw reply is returned as is,
				// and any exception from SendRequest becomes an empty string.
				strResponse = objCommon.SendRequest(strSOAPRequest, "AddExchangeMailListEmailAddress", strURL);
			}
			catch
			{
				strResponse = "";
			}
			return strResponse;
		}
	
	}
}
