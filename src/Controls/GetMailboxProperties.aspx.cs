/*
 * Serves a mailbox's properties in the same way. Page_Load reads the host credentials, owner,
 * mailbox and domain from the request, and GetMailboxPrp calls the MailManager proxy. The page
 * then answers with the result XML as text/xml, with the stored error text, or with a fixed
 * message when an input is empty. Each branch clears the buffer and calls Response.End, so nothing
 * from the page markup follows the written text.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ElroLix.Common;

namespace ElroLix.Controls
{
	/// <summary>
	/// Summary description for GetMailboxProperties.
	/// </summary>
	public class GetMailboxProperties : System.Web.UI.Page
	{
		/// <summary>
		/// Written by GetMailboxPrp and read by Page_Load only after that call. It stays empty if
		/// the proxy returns null or throws.
		/// </summary>
		private string strErrorDescription = "";
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{												
				string strHostName		= Request["HostName"];
				string strHostPassword	= Request["HostPassword"];
				string strOwnerName		= Request["OwnerName"];
				string strMailboxName	= Request["MailboxName"];
				string strMailDomainName = Request["MailDomainName"];
				// Each value is compared with the empty string only, so a request such as
				// MailboxName= with no value lands in the "Unable to load profile." branch.
				if (strHostName != "" && strHostPassword != "" && strOwnerName != "" && strMailboxName != "" && strMailDomainName != "")
				{
					Response.Clear();
					string sResultXML = GetMailboxPrp(strHostName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName);
					if(sResultXML != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(sResultXML);
						Response.End();
					}
					else
					{
						Response.Clear();
						Response.Write(strErrorDescription);
						Response.End();
					}
				}
				else
				{
					Response.Clear();
					Response.Write("Unable to load profile.");
					Response.End();
				}
			}
			else
			{
				Response.Clear();
				Response.End();
			}
		}

		private string GetMailboxPrp(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName)
		{
			string strResponseXml = "";

			ElroLix.MailManager.Response resp = new ElroLix.MailManager.Response();
			try
			{
				ElroLix.MailManager.MailManager admin  = new ElroLix.MailManager.MailManager(); 
				resp = admin.GetMailboxProperties(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName,null);
				if( resp != null )
				{
					strErrorDescription = resp.ErrorDescription;
					if(resp.Status == true)
					{
						strResponseXml = resp.Result.OuterXml;
					}
				}
			}
			catch
			{
				// Any exception from the proxy becomes an empty string, which Page_Load treats as
				// failure and answers with strErrorDescription.
				strResponseXml = "";
			}

			return strResponseXml;
		}

		#region Web Form Designer generated code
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
	}
}
