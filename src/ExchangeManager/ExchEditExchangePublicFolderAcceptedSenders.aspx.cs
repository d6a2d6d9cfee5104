/*
 * Sets the list of accepted senders for an Exchange public folder identified by folder name and
 * mail domain under a given owner. The direct button wraps the text of tbAcceptedSenders in a
 * single AcceptedSendersList parameter node and calls the ExchangeManager API class in process.
 * The SOAP button builds the same parameter as escaped markup and posts it inside a SOAP envelope
 * to the service at the APIURL setting. Both report the returned description in lblError, green on
 * a true status and red otherwise. Exceptions in the helpers become a null Response or an empty
 * string, which the handlers report as errors.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchEditExchangePublicFolderAcceptedSenders.
	/// </summary>
	public class ExchEditExchangePublicFolderAcceptedSenders : System.Web.UI.Page
	{
		/// <summary>
		/// Controls bound by ID from the page markup; the accepted-senders box is required like the
		/// identifying fields.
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
		protected TextBox tbPublicFolderName;
		protected RequiredFieldValidator RFVtbPublicFolderName;
		protected TextBox tbMailDomainName;
		protected RequiredFieldValidator RFVtbMailDomainName;
		protected HtmlAnchor aLoad;
		protected TextBox tbAcceptedSenders;
		protected RequiredFieldValidator RFVtbAcceptedSenders;
		protected Button btnEditExchangePublicFolderAcceptedSenders;
		protected Button btnEditExchangePublicFolderAcceptedSendersSOAP;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, so the header is set again after each postback.
			header.Heading="Exchange Manager - Get/SetExchangePublicFolderAcceptedSenders";
		}
		protected void btnEditExchangePublicFolderAcceptedSenders_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon objCommon;
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text ;
				string strPublicFolderName = tbPublicFolderName.Text ;
				objCommon = new CHCCommon();

				XmlDocument objXmlDoc = new XmlDocument();
				// Created by objXmlDoc but never appended to it; the detached Parameters node is
				// what the API call receives.
				XmlNode objoptParms = objXmlDoc.CreateNode(XmlNodeType.Element, "Parameters","");

				// The sender list is passed as one parameter holding the raw text box content,
				// with no splitting here. ImportNode with deep set to true copies the node from
				// AddParameter into objXmlDoc, since AppendChild throws for a node owned by
				// another document.
				objoptParms.AppendChild(objXmlDoc.ImportNode(objCommon.AddParameter("AcceptedSendersList", tbAcceptedSenders.Text),true));

				Response objResp = new Response();
				objResp = this.SetExchangePublicFolderAcceptedSenders(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName, objoptParms);
				#region process
				// If the helper returned null after an exception, reading ErrorDescription throws
				// and the catch shows the generic message.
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
		/// Note the argument order: folder name comes before mail domain, unlike the order the text
		/// boxes are read in the handler. Any exception becomes a null return.
		/// </summary>
		private Response SetExchangePublicFolderAcceptedSenders(string strHostUserName, string strHostPassword, string strOwnerName, string strPublicFolderName, string strMailDomainName, XmlNode xOptionalParam)
		{
			Response objResp = new Response();
			try
			{
				ExchangeManager objAPI = new ExchangeManager();
				objResp = objAPI.SetExchangePublicFolderAcceptedSenders(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName ,xOptionalParam);
			}
			catch
			{
				objResp = null;
			}
			return objResp;
		}

		protected void btnEditExchangePublicFolderAcceptedSendersSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text ;
				string strPublicFolderName = tbPublicFolderName.Text ;
				string strParams="";
				// The sender list is escaped with SecurityElement.Escape before being placed as
				// element text, so a value such as "a<b" becomes "a&lt;b" and the fragment stays
				// well-formed.
				strParams="<Parameters><Parameter Name=\"AcceptedSendersList\">"+System.Security.SecurityElement.Escape(tbAcceptedSenders.Text)+"</Parameter></Parameters>";

				Response objResp = new Response();
				string objResult = this.SetExchangePublicFolderAcceptedSenders_SOAP(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName,strParams);
				
				#region process
				// An empty string is the helper's failure signal, so it is shown as a connection
				// failure.
				if(objResult !="")
				{
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;

					lblError.Text = objCommon.GetNodeValue(objResult, "ErrorDescription");
					// Boolean.Parse accepts only "True" or "False", ignoring case; other Status
					// text throws and is reported by the generic catch.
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
		private string SetExchangePublicFolderAcceptedSenders_SOAP(string  strHostUserName, string strHostPassword, string strOwnerName, string strPublicFolderName, string strMailDomainName, string strOptionalParam)
		{
			// Outside the try, so a missing APIURL setting throws to the click handler. The
			// operation path is appended without a separator, so the base value must end with a
			// slash.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=SetExchangePublicFolderAcceptedSenders";
			CHCCommon objCommon = null;
			string strResponseBody = "";
			try
			{
				objCommon = new CHCCommon();

				// The named values are escaped individually, while strOptionalParam goes in
				// verbatim as markup and so must already be well-formed XML with escaped text.
				string strInputEnvelope = "<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " 
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' "
					+"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<SetExchangePublicFolderAcceptedSenders xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<PublicFolderName>"+System.Security.SecurityElement.Escape(strPublicFolderName)+"</PublicFolderName>"
					+"<MailDomainName>"+System.Security.SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</SetExchangePublicFolderAcceptedSenders>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				// The action name matches the body element; exceptions from the request are caught
				// and replaced by an empty string.
				strResponseBody = objCommon.SendRequest(strInputEnvelope,"SetExchangePublicFolderAcceptedSenders", strURL);
			}
			catch
			{
				strResponseBody ="";
			}
			return strResponseBody;
		}
	}
}
