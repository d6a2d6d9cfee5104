/*
 * Returns the members of a mail list, fetched through the mail manager, as XML written directly to
 * the response. Page_Load collects five request values, calls GetMembersList, and picks the reply:
 * the XML with a text/xml content type, the error text GetMembersList stored in
 * strErrorDescription, or a fixed message when an input is empty. Postbacks end with an empty
 * body.
 */
namespace ElroLix.Controls
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for GetMailListMembers.
	/// </summary>
	public class GetMailListMembers : System.Web.UI.Page
	{
		/// <summary>
		/// Only GetMembersList sets this, from the manager reply. If the call throws first, it
		/// stays empty.
		/// </summary>
		string strErrorDescription						= "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				string strHostUserName        	        = Request["HostName"];
				string strHostPassword                  = Request["HostPassword"];
				string strOwnerName        	            = Request["OwnerName"];
				string strMailListName					= Request["MailListName"];
				string strMailDomainName				= Request["MailDomainName"];
                if(strHostUserName != "" && strHostPassword != "" && strOwnerName !="" && strMailListName != "" && strMailDomainName != "")
				{
					// Clear drops any buffered output so only the chosen reply reaches the client.
					Response.Clear();
					string strResult					= GetMembersList(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName);
					if(strResult != "")
					{
						Response.Clear();
						Response.ContentType			= "text/xml";
						Response.Write(strResult);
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
		
		private string GetMembersList(string strHostUserName, string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName)

		{
			string strResult = "";
			ElroLix.MailManager.Response objResponse = new ElroLix.MailManager.Response();
			try
			{
				ElroLix.MailManager.MailManager objMailManager = new ElroLix.MailManager.MailManager();				
				objResponse = objMailManager.GetMailListMembers(strHostUserName, strHostPassword, strOwnerName,
					strMailListName, strMailDomainName, null);
				
				if(objResponse != null)
				{
					strErrorDescription = objResponse.ErrorDescription;
					if(objResponse.Status == true)
					{
						// OuterXml includes the root element itself, not just its children.
						strResult		= objResponse.Result.OuterXml;
					}
				}

			}
			catch
			{
				// Any exception from the manager becomes an empty result, which Page_Load then
				// reports through strErrorDescription.
				strResult = "";
			}
			return strResult;
			
		}
		#region Web Form Designer generated code
		/// <summary>
		/// Runs the empty designer InitializeComponent before base.OnInit raises the Init event.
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
	}
}
