/*
 * Web form that restores a database from a backup file path, reached by one of two buttons. One
 * button calls the DatabaseManager proxy class in process, and the other hands a SOAP envelope for
 * the RestoreDatabase operation to CHCCommon.SendRequest under the APIURL setting. Both read the
 * host credentials, owner, database name and backup path from the text boxes. Both report through
 * lblError, green when the returned status is true and red otherwise. On the first load, a
 * DatabaseName query value prefills the database name field.
 */
namespace ElroLix.DatabaseManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;


	/// <summary>
	///		Summary description for RestoreDatabase.
	/// </summary>
	public class DMRestoreDatabase : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbDatabaseName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDatabaseName;
		protected System.Web.UI.WebControls.TextBox tbDBPath;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDBPath;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Button btnRestoreDatabase;
		protected System.Web.UI.WebControls.Button btnRestoreDatabaseSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Database Manager - RestoreDatabase";

			// This runs on the first load only, so on postbacks both click handlers read
			// the name as edited in the field.
			if(!IsPostBack && Request.QueryString["DatabaseName"] != null)
			{
				tbDatabaseName.Text = Request.QueryString["DatabaseName"];
			}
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

		protected void btnRestoreDatabase_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName	= tbOwnerName.Text;
				// The path typed in tbDBPath travels as the backup file path argument on both
				// routes.
				string strBackupPath	= tbDBPath.Text;
				string strDatabaseName = tbDatabaseName.Text;


				CHCCommon httplib		= new CHCCommon();
				Response response	= new Response();

				// The database name comes before the backup path, matching the helper's
				// parameters. Both are strings, so the compiler would not catch the two being
				// swapped.
				response = RestoreDatabase(strHostUserName,strHostPassword,strOwnerName,strDatabaseName,strBackupPath);
				
				lblError.Visible = true;
                
				// A null from RestoreDatabase makes this line throw, so a proxy failure shows up
				// as the generic message from the catch.
				lblError.Text = response.ErrorDescription;

				if(response.Status)
				{
					lblError.ForeColor = Color.Green;
				}
				
				else
				{
					lblError.ForeColor = Color.Red;
				}
			
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text="Some unhandled exception occurred.";					
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Hands back the proxy's Response as is, or null when the proxy cannot be created or its
		/// call throws.
		/// </summary>
		private Response RestoreDatabase(string strHostUserName,string strHostPassword, string strOwnerName, string strDatabaseName, string strDBPath)
		{
			Response response = new Response();
			try
			{
				ElroLix.DatabaseManager.DatabaseManager admin = new ElroLix.DatabaseManager.DatabaseManager();
				response = admin.RestoreDatabase(strHostUserName,strHostPassword,strOwnerName,strDatabaseName,strDBPath,null);
				
			}
			catch
			{
				response = null;
			}

			return response;
		}

		protected void btnRestoreDatabaseSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName	= tbOwnerName.Text;
				string strBackupPath	= tbDBPath.Text;
				string strDatabaseName = tbDatabaseName.Text;
				string strOptionalParam = "";

				strOptionalParam = "";

				Response response = new Response();
				// An empty string, from an exception inside RestoreDatabase_SOAP or an empty
				// reply, is reported by the else branch as a connection failure.
				string strResponse = RestoreDatabase_SOAP(strHostUserName,strHostPassword,strOwnerName,strDatabaseName,strBackupPath,strOptionalParam);
				if(strResponse != "")
				{
					CHCCommon httplib = new CHCCommon();

					lblError.Visible = true;
                
					// The status and message are read as node values from the raw SOAP reply text,
					// not from a Response object.
					lblError.Text = httplib.GetNodeValue(strResponse,"ErrorDescription");

					// bool.Parse takes "true" or "false" in any letter case. Other text or null
					// throws into the catch below, so an unreadable reply shows as the generic
					// error.
					bool bStatus = bool.Parse(httplib.GetNodeValue(strResponse,"Status"));
					
					if(bStatus)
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
					lblError.Text="Unable to connect HC7API";

					lblError.ForeColor = Color.Red;
				}
			
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text="Some unhandled exception occurred.";					
				lblError.ForeColor = Color.Red;
			}
		}
		
		private string RestoreDatabase_SOAP(string strHostUserName,string strHostPassword, string strOwnerName, string strDatabaseName, string strBackupFilePath, string strOptionalParam)
		{
			// A missing APIURL setting makes ToString throw here, before the try. The exception
			// then reaches the click handler's catch instead of the method returning an empty
			// string.
			string strApi = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DatabaseManager.asmx?op=RestoreDatabase";

			CHCCommon httplib	= null;
			string strResponse	= "";

			try
			{
				httplib = new CHCCommon();

				// Each free-text value goes through SecurityElement.Escape, which rewrites <, >,
				// &, " and ' as entities. For example, a path C:\a&b.bak is sent as
				// C:\a&amp;b.bak. The elements follow the proxy call's order: owner, database
				// name, then backup file path.
				string strPostData = "<?xml version='1.0' encoding='utf-8'?>" +
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<RestoreDatabase xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					"<DatabaseName>" + System.Security.SecurityElement.Escape(strDatabaseName) + "</DatabaseName>" +
					"<BackupFilePath>" + System.Security.SecurityElement.Escape(strBackupFilePath) + "</BackupFilePath>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</RestoreDatabase>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				
				
				strResponse = httplib.SendRequest(strPostData,"RestoreDatabase",strApi);
			}
			catch
			{
				strResponse	= "";
			}

			return strResponse;
		}
	}
}
