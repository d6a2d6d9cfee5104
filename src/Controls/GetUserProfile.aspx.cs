/*
 * Request endpoint that returns one user's profile as raw XML. Page_Load checks that the
 * credentials, owner and user name are non-empty and calls GetUsersProfile, which asks UserManager
 * and stores the reply's ErrorDescription in a field. Page_Load then writes the profile XML as
 * text/xml, or that description when no XML came back, and ends the response. Postbacks get an
 * empty body.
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
	using ElroLix.UserManager;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for GetUserProfile.
	/// </summary>
	public class GetUserProfile : System.Web.UI.Page
	{
		string strErrorDescription = "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(!IsPostBack)
			{
				string strHostUserName = Request["HostName"];
				string strHostPassword = Request["HostPassword"];
				string strOwnerName = Request["OwnerName"];
				string strUserName = Request["UserName"];

				// An empty value skips the UserManager call and writes a fixed message.
				if(strHostUserName != "" && strHostPassword != "" && strOwnerName != "" && strUserName != "")
				{
					Response.Clear();
					
					string strResponse = GetUsersProfile(strHostUserName, strHostPassword, strOwnerName, strUserName);
					
					if(strResponse != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(strResponse);
						Response.End();
					}
					else
					{
						Response.Clear();
						Response.Write(this.strErrorDescription);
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

		/// <summary>
		/// Passes null as the optional parameter node. Only a true Status yields the Result markup;
		/// otherwise, or on an exception, the return is "".
		/// </summary>
		private string GetUsersProfile(string strHostUserName, string strHostPassword, string strOwnerName, string strUserName)
		{
			string strResult = "";
			ElroLix.UserManager.Response objResponse = new ElroLix.UserManager.Response();

			try
			{
				ElroLix.UserManager.UserManager objUserManager = new ElroLix.UserManager.UserManager();
				objResponse = objUserManager.GetUserProfile(strHostUserName, strHostPassword, strOwnerName, strUserName, null);

				if(objResponse != null)
				{
					this.strErrorDescription = objResponse.ErrorDescription;
					if(objResponse.Status == true)
					{
						strResult = objResponse.Result.OuterXml;
					}
				}
			}
			catch
			{
				strResult = "";
			}

			return strResult;
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent is empty, so this only forwards to base.OnInit.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
