/*
 * Request endpoint that returns the properties of one name-based FTP site as raw XML. Page_Load
 * checks that the credentials, owner and FTP name are non-empty, calls GetNameBasedFTPPrp, and
 * writes either the result as text/xml or the error description the helper stored. Either way it
 * ends the response so nothing from the page template follows. Postbacks get an empty body.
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
	using ElroLix.DomainManager;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for GetNameBasedFTPProperties.
	/// </summary>
	public class GetNameBasedFTPProperties : System.Web.UI.Page
	{
		/// <summary>
		/// Holds the reply's ErrorDescription. It is filled by GetNameBasedFTPPrp and read only
		/// after that call, when the result is empty.
		/// </summary>
		string strErrorDescription = "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(!IsPostBack)
			{
				string strHostUserName = Request["HostName"];
				string strHostPassword = Request["HostPassword"];
				string strOwnerName = Request["OwnerName"];
				string strFTPName = Request["FTPName"];

				// Only empty values stop the call here; each value is otherwise forwarded
				// unchanged to DomainManager.
				if(strHostUserName != "" && strHostPassword != "" && strOwnerName != "" && strFTPName !="" )
				{
					Response.Clear();
					
					string strResponse = GetNameBasedFTPPrp(strHostUserName, strHostPassword, strOwnerName, strFTPName);
					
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
		/// Asks DomainManager with no optional parameters and returns the Result markup only when
		/// Status is true. Any other outcome, including an exception, gives "".
		/// </summary>
		private string GetNameBasedFTPPrp(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPName)
		{
			string strResult = "";
			ElroLix.DomainManager.Response objResponse = new ElroLix.DomainManager.Response();

			try
			{
				ElroLix.DomainManager.DomainManager objDomainManager = new ElroLix.DomainManager.DomainManager();
				objResponse = objDomainManager.GetNameBasedFTPProperties(strHostUserName, strHostPassword, strOwnerName, strFTPName, null);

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
		/// InitializeComponent is empty, so this override only forwards to base.OnInit.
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
