/*
 * Form page that creates an Exchange mail list from a display name, member list and mail domain,
 * plus two extra settings: the list administrator and the list email address. The direct-call
 * button wraps those two settings in a Parameters XmlNode for the ExchangeManager component. The
 * SOAP button writes the same two settings as an escaped Parameters string inside OptionalParam of
 * an envelope sent to the configured APIURL. Both paths report in lblError: green on a true
 * status, red on false, and a fixed red message on any failure.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

using ElroLix.ExchangeManager;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchAddExchangeMailList.
	/// </summary>
	public class ExchAddExchangeMailList : System.Web.UI.Page
	{

		#region "Private Variables"

		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbListDisplayName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbListDisplayName;
		/// <summary>
		/// Sent only as the ListEmailAddress parameter, never as a separate argument.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tbEmailAddress;
		protected System.Web.UI.WebControls.TextBox tbMemberList;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMemberList;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		/// <summary>
		/// Sent only as the ListAdministrator parameter.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tbListAdmin;
		protected System.Web.UI.WebControls.Button btnAddExchangeMailList;
		protected System.Web.UI.WebControls.Button btnAddExchangeMailListSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		#endregion
		#region "Form Events"

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading ="Mail Manager - AddExchangeMailList";
		}
		
		protected void btnAddExchangeMailList_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strDomainName = this.tbMailDomainName.Text;
				string strListDisplayName = this.tbListDisplayName.Text;
				string strMemberList = this.tbMemberList.Text;
				
				CHCCommon oCommon = new CHCCommon();
				// ImportNode copies each node from AddParameter into this document, and
				// AppendChild needs that, since it rejects a node that belongs to a different
				// document.
				XmlDocument doc = new XmlDocument();
				// The Parameters node ends up holding the two imported parameter nodes in the
				// order they are appended, administrator first.
				XmlNode node = doc.CreateNode(XmlNodeType.Element, "Parameters", "");
				node.AppendChild(doc.ImportNode(oCommon.AddParameter("ListAdministrator", tbListAdmin.Text), true));
				node.AppendChild(doc.ImportNode(oCommon.AddParameter("ListEmailAddress", tbEmailAddress.Text), true));

				Response response = new Response();

				// The argument order differs from the text box order: display name and member list
				// come before the domain name, matching the helper's signature.
				response = AddExchangeMailList(strHostUserName, strHostPassword, strOwnerName, strListDisplayName, strMemberList, strDomainName, node);
				
				this.lblError.Visible = true;
				// A null result from the helper makes this read throw, and the catch turns that
				// into the generic message.
				this.lblError.Text = response.ErrorDescription;

				if(response.Status==true)
				{
					this.lblError.ForeColor = Color.Green;
				}
				else
				{
					this.lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				this.lblError.Visible = true;
				this.lblError.Text = "Some unhandled exception occurred.";
				this.lblError.ForeColor = Color.Red;
			}
		}
		#endregion

		#region "Assembly Calling Methods"

		/// <summary>
		/// Any exception from the component becomes a null return, which the caller's catch then
		/// reports.
		/// </summary>
		private Response AddExchangeMailList(string strHostUserName,string strHostPassword,string strOwnerName, string strMailListDisplayName, string strMemberList, string strMailDomainName, XmlNode xOptionalParam)
		{
			Response response = new Response();
			try
			{
				ExchangeManager objExchManager = new ExchangeManager();
				response = objExchManager.AddExchangeMailList(strHostUserName, strHostPassword, strOwnerName, strMailListDisplayName, strMemberList, strMailDomainName, xOptionalParam);
			}
			catch
			{
				response = null;
			}
			return response;
		}
		#endregion

		#region "SOAP"

		protected void btnAddExchangeMailListSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strDomainName = this.tbMailDomainName.Text;
				string strListDisplayName = this.tbListDisplayName.Text;
				string strMemberList = this.tbMemberList.Text;
				
				string strOptionalParam = "";
				// Builds the same two settings as a literal XML fragment. The values are escaped
				// so text with & or < keeps the fragment well-formed; for example, "R&D" becomes
				// "R&amp;D".
				strOptionalParam = "<Parameters>";
				strOptionalParam = strOptionalParam + "<Parameter Name=\"ListAdministrator\">" + System.Security.SecurityElement.Escape(tbListAdmin.Text) +"</Parameter>";
				strOptionalParam = strOptionalParam + "<Parameter Name=\"ListEmailAddress\">" + System.Security.SecurityElement.Escape(tbEmailAddress.Text) + "</Parameter>";
				strOptionalParam = strOptionalParam + "</Parameters>";

				Response response = new Response();

				// The fragment is passed whole and inserted unescaped in the envelope, so it
				// arrives as child markup of OptionalParam rather than as text.
				string output = AddExchangeMailList_SOAP(strHostUserName, strHostPassword, strOwnerName, strListDisplayName, strMemberList, strDomainName, strOptionalParam);
				
				// Empty means that sending failed or threw inside the helper.
				if(output != "")
				{
					CHCCommon oCommon = new CHCCommon();
					this.lblError.Visible = true;
					this.lblError.Text = oCommon.GetNodeValue(output, "ErrorDescription");

					// A Status that is not a boolean string throws here and ends in the catch.
					bool blnStatus = bool.Parse(oCommon.GetNodeValue(output, "Status"));
					if(blnStatus==true)
					{
						this.lblError.ForeColor = Color.Green;
					}
					else
					{
						this.lblError.ForeColor = Color.Red;
					}
				}
				else
				{
					this.lblError.Visible = true;
					this.lblError.Text = "Unable to connect HC7API";
					this.lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				this.lblError.Visible = true;
				this.lblError.Text = "Some unhandled exception occurred.";
				this.lblError.ForeColor = Color.Red;
			}
		}
		private string AddExchangeMailList_SOAP(string strHostUserName, string strHostPassword,string strOwnerName, string strMailListDisplayName, string strMemberList, string strMailDomainName, string strOptionalParam)
		{
			// Outside the try, so a missing APIURL key surfaces in the click handler's catch; the
			// page name is appended directly to the setting.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=AddExchangeMailList";

			CHCCommon oCommon = null;
			string output = "";
			try
			{
				oCommon = new CHCCommon();
				
				// Every plain value is escaped; only OptionalParam is joined raw, because in this
				// page it already holds escaped markup.
				string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" +
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<AddExchangeMailList xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					"<ListDisplayName>" + System.Security.SecurityElement.Escape(strMailListDisplayName) + "</ListDisplayName>" +
					"<MembersList>" + System.Security.SecurityElement.Escape(strMemberList) + "</MembersList>" +
					"<MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</AddExchangeMailList>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				
				output = oCommon.SendRequest(strSOAPRequest, "AddExchangeMailList", strURL);

			}
			catch
			{
				// Any send failure is reported as an empty reply.
				output = "";
			}
			return output;
		}
		#endregion

	}

}
