/*
 * Creates a mailbox for an owner in a mail domain, with a name, password, account type and a
 * forwarding address, using one of two routes picked by button. The direct button builds a
 * Parameters XmlNode holding the forward address and passes it to an in-process MailManager. The
 * SOAP button writes the same Parameters block as escaped text inside a hand-built envelope posted
 * to the APIURL web service. Both routes show the reply's description in lblError, green when
 * Status is true and red otherwise, and turn any exception into a red generic message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Xml;
using ElroLix.Includes;
using ElroLix.Common;

namespace ElroLix.MailManager
{
	/// <summary>
	/// Summary description for MMAddMailbox.
	/// </summary>
	public class MMAddMailbox : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbMailPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailPassword;
		/// <summary>
		/// Its selected value is sent as the account type on both routes, with no further checks in
		/// this page.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList selAccountType;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.TextBox tbFAddress;
		protected System.Web.UI.WebControls.Button btnAddMailbox;
		protected System.Web.UI.WebControls.Button btnAddMailboxSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;

		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			
			header.Heading = "Mail Manager - AddMailbox";
		}
	

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so anything it wires is in place before Init
		/// is raised; it has no body, so the order changes nothing here.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
	

		}
		#endregion

		protected void btnAddMailbox_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon common;
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;
				string strMailboxName		=	tbMailboxName.Text;
				string strMailboxPassword	=	tbMailPassword.Text;
				string strAccountType		=	selAccountType.SelectedValue;

				common	=	new CHCCommon();

				XmlDocument xdoc		=	new XmlDocument();
				// The Parameters element is owned by xdoc but never attached to it, and is passed
				// on as a standalone node.
				XmlNode xnodeParams		=	xdoc.CreateNode(XmlNodeType.Element,"Parameters","");
				// ForwardAddress is always added, even when the text box is blank. ImportNode
				// makes a deep copy owned by xdoc, because AppendChild rejects a node that belongs
				// to another XmlDocument.
				xnodeParams.AppendChild(xdoc.ImportNode(common.AddParameter("ForwardAddress",tbFAddress.Text),true));

				Response response	=	new Response();
				// If AddMailbox returns null after a failure, reading ErrorDescription throws and
				// the catch shows the generic message.
				response			=	AddMailbox(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailboxPassword, strAccountType, strMailDomainName, xnodeParams);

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
		/// Forwards to MailManager.AddMailbox with the optional parameter node, and returns null
		/// when that call throws.
		/// </summary>
		private Response AddMailbox(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailboxPassword, string strAccountType, string strMailDomainName, XmlNode xOptionalParam)
		{
			Response oResponse		=	new Response();
			try
			{
				MailManager objMailManager	=	new MailManager();
				oResponse					=	objMailManager.AddMailbox(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailboxPassword,strAccountType,strMailDomainName,xOptionalParam);
			}
			catch
			
			{
				oResponse	=	null;
			}

			return oResponse;
		}

		protected void btnAddMailboxSOAP_Click(object sender, System.EventArgs e)
		{	
			try
			{
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;
				string strMailboxName		=	tbMailboxName.Text;
				string strMailboxPassword	=	tbMailPassword.Text;
				string strAccountType		=	selAccountType.SelectedValue;

				string strOptionalParam		=	"";
				// Text form of the same block. With a blank forward address it is
				// <Parameters><Parameter Name="ForwardAddress"></Parameter></Parameters>. Escaping
				// the address keeps a < or & typed by the user from breaking the envelope.
				strOptionalParam			=	"<Parameters><Parameter Name=\"ForwardAddress\">" + System.Security.SecurityElement.Escape(tbFAddress.Text)+"</Parameter></Parameters>";

				Response oResponse			=	new Response();
				string strResp				=	AddMailbox_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailboxPassword, strAccountType, strMailDomainName, strOptionalParam);
				
				// An empty reply means the SOAP helper failed to send, so the else branch reports
				// a connection failure.
				if(strResp!="")
				{
					CHCCommon common		=	new CHCCommon();
					lblError.Visible		=	true;
					lblError.Text			=	common.GetNodeValue(strResp,"ErrorDescription");
					// Throws on any Status text other than True or False, which sends control to
					// the generic message.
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
	
		
		private string AddMailbox_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailboxPassword, string strAccountType, string strMailDomainName, string strOptionalParam)
		{
			// Evaluated outside the try, so a missing APIURL setting reaches the click handler's
			// catch rather than producing an empty reply.
			string soapAddress				=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "MailManager.asmx?op=AddMailbox";
			CHCCommon common				=	null;
			string strResp					=	"";

			try
			{
				common						=	new CHCCommon();
				// Every field is escaped before splicing. strOptionalParam goes in unescaped
				// because it is already XML, so it must arrive well formed.
				string soapHeaderAPP		=	"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><AddMailbox xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><MailboxName>" + System.Security.SecurityElement.Escape(strMailboxName) + "</MailboxName><MailboxPassword>"  + System.Security.SecurityElement.Escape(strMailboxPassword) + "</MailboxPassword><AccountType>" + System.Security.SecurityElement.Escape(strAccountType) + "</AccountType><MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></AddMailbox></soap:Body></soap:Envelope>";
				strResp						=	common.SendRequest(soapHeaderAPP,"AddMailbox",soapAddress);
			}
			catch
			{
				// Any failure to send collapses to an empty string, which the click handler
				// reports as being unable to connect.
				strResp						=	"";
			}
			return strResp;
		}
	}
}
