/*
 * Updates an existing mailbox's properties, using one of two routes picked by button. It always
 * sets the forwarding address and, when the change-password box is checked, also sets a new
 * password. The direct button builds a Parameters XmlNode for an in-process
 * MailManager.SetMailboxProperties call. The SOAP button writes the same block as escaped text
 * into an envelope posted to the APIURL web service. Both routes paint lblError green or red from
 * the reply's status, and show a red generic message on any exception.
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
	/// Summary description for MMEditMailbox.
	/// </summary>
	public class MMEditMailbox : System.Web.UI.Page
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
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		protected System.Web.UI.WebControls.TextBox tbFAddress;
		protected System.Web.UI.WebControls.TextBox tbAccType;
		/// <summary>
		/// Decides on both routes whether a MailboxPassword parameter is sent; when it is
		/// unchecked, the password text box is ignored.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox chkChangePassword;
		protected System.Web.UI.HtmlControls.HtmlTableRow trPassword;
		protected System.Web.UI.WebControls.TextBox tbMailPassword;
		protected System.Web.UI.WebControls.Button btnEditMailboxPrp;
		protected System.Web.UI.WebControls.Button btnEditMailboxPrpSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
	
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here

			header.Heading = "Mail Manager - Get/SetMailboxProperties";
		}

	

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so anything it wires exists before Init is
		/// raised; its body is empty, so the order changes nothing here.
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

		protected void btnEditMailboxPrp_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon common;
			
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;
				string strMailboxName		=	tbMailboxName.Text;

				common	=	new CHCCommon();

				XmlDocument xdoc		=	new XmlDocument();
				XmlNode xnodeParams		=	xdoc.CreateNode(XmlNodeType.Element,"Parameters","");
				// ForwardAddress is always sent, so a blank text box sends an empty forward
				// address rather than leaving it out. ImportNode copies the node into xdoc, as
				// AppendChild requires.
				xnodeParams.AppendChild(xdoc.ImportNode(common.AddParameter("ForwardAddress",tbFAddress.Text),true));

				// The password parameter follows ForwardAddress, the same order the SOAP route
				// writes.
				if(chkChangePassword.Checked)
					xnodeParams.AppendChild(xdoc.ImportNode(common.AddParameter("MailboxPassword",this.tbMailPassword.Text),true));

				Response response	=	new Response();
				// A null return from SetMailboxPrp makes the ErrorDescription read throw, and the
				// catch reports it with the generic message.
				response			=	SetMailboxPrp(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, xnodeParams);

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
		/// Calls MailManager.SetMailboxProperties with the parameter node, and returns null if that
		/// call throws.
		/// </summary>
		private Response SetMailboxPrp(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName, XmlNode xOptionalParam)
		{
			Response oResponse		=	new Response();
			try
			{
				MailManager objMailManager	=	new MailManager();
				oResponse					=	objMailManager.SetMailboxProperties(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName,xOptionalParam);
			}
			catch
			
			{
				oResponse	=	null;
			}

			return oResponse;
		}

		protected void btnEditMailboxPrpSOAP_Click(object sender, System.EventArgs e)
		{	
			try
			{
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;
				string strMailboxName		=	tbMailboxName.Text;
				
				string strOptionalParam		=	"";
				// SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities, so
				// "a&b" becomes "a&amp;b" and cannot open or close elements.
				strOptionalParam			=	"<Parameters><Parameter Name=\"ForwardAddress\">" + System.Security.SecurityElement.Escape(tbFAddress.Text)+"</Parameter>";
				// With the box checked and password p&q, the block becomes <Parameters><Parameter
				// Name="ForwardAddress">…</Parameter><Parameter
				// Name="MailboxPassword">p&amp;q</Parameter></Parameters>.
				if(chkChangePassword.Checked)
					strOptionalParam		=	strOptionalParam + "<Parameter Name=\"MailboxPassword\">" + System.Security.SecurityElement.Escape(tbMailPassword.Text)+"</Parameter>";
				// The closing tag is appended last, so the optional password element stays inside
				// Parameters.
				strOptionalParam			=	strOptionalParam + "</Parameters>";
				
				Response oResponse			=	new Response();
				string strResp				=	SetMailboxPrp_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, strOptionalParam);
				
				// An empty reply means the SOAP helper could not send, and it is reported as a
				// connection failure.
				if(strResp!="")
				{
					CHCCommon common		=	new CHCCommon();
					lblError.Visible		=	true;
					lblError.Text			=	common.GetNodeValue(strResp,"ErrorDescription");
					// Boolean.Parse throws on any Status text other than True or False, ending in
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
	
		
		private string SetMailboxPrp_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName, string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL setting reaches the click handler's catch
			// instead of producing an empty reply.
			string soapAddress				=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "MailManager.asmx?op=SetMailboxProperties";
			CHCCommon common				=	null;
			string strResp					=	"";

			try
			{
				common						=	new CHCCommon();
				// User values are escaped before splicing. strOptionalParam is inserted raw
				// because it is the Parameters XML, so it must already be well formed.
				string soapHeaderAPP		=	"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetMailboxProperties xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><MailboxName>" + System.Security.SecurityElement.Escape(strMailboxName) +"</MailboxName><MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) +"</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></SetMailboxProperties></soap:Body></soap:Envelope>";
				strResp						=	common.SendRequest(soapHeaderAPP,"SetMailboxProperties",soapAddress);
			}
			catch
			{
				// Swallows the failure; the caller gets only an empty string, which it shows as
				// unable to connect.
				strResp						=	"";
			}
			return strResp;
		}
	}
}
