/*
 * Lets a user back up a named database on a hosting account and shows the result in lblError. The
 * database box can be prefilled from the DatabaseName query value on first load.
 * btnBackupDatabase_Click calls the local DatabaseManager class through BackupDatabase.
 * btnBackupDatabaseSOAP_Click sends the same values as a SOAP envelope built by
 * BackupDatabase_SOAP to the service under the APIURL setting. Both color the message green when
 * Status is true and red otherwise.
 */
namespace ElroLix.DatabaseManager
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
		
	/// <summary>
	///		Summary description for BackupDatabase.
	/// </summary>
	public class DMBackupDatabase : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnBackupDatabase;
		protected System.Web.UI.WebControls.Button btnBackupDatabaseSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		/// <summary>
		/// Runs on postbacks too. Posted values load before Page_Load, so the URL's DatabaseName
		/// fills the box only on the first request and never replaces typed text.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Database Manager - BackupDatabase";
			if(!IsPostBack && Request.QueryString["DatabaseName"] != null)
			{
				tbDatabaseName.Text = Request.QueryString["DatabaseName"];
			}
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnBackupDatabase_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;
				// May hold the query-string value placed by Page_Load, or whatever the user typed
				// over it.
				string strDatabaseName			= tbDatabaseName.Text;
                
				ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
				Response objResponse			= new Response();                
				// A null return from BackupDatabase makes the next property read throw, so the
				// catch reports the generic message.
				objResponse						= BackupDatabase(strHostUserName, strHostPassword, strOwnerName, strDatabaseName);					
				
				lblError.Visible	= true;
				lblError.Text		= objResponse.ErrorDescription;
				// The message text comes from the manager in both colors; only its color shows
				// success.
				if(objResponse.Status)
				{
					lblError.ForeColor	= Color.Green;
				}
				else
				{
					lblError.ForeColor	= Color.Red;
				}                
			}
			catch
			{
				lblError.Visible	= true;
				lblError.Text		= "Some unhandled exception occurred.";                
				lblError.ForeColor	= Color.Red;
			}
		}
		
		/// <summary>
		/// Thin wrapper over DatabaseManager.BackupDatabase with a null final argument; any
		/// exception becomes a null return.
		/// </summary>
		private Response BackupDatabase(string strHostUserName, string strHostPassword, string strOwnerName, string strDatabaseName)
		{
			Response objResponse = new Response();
			try
			{
				ElroLix.DatabaseManager.DatabaseManager objDatabaseManager = new ElroLix.DatabaseManager.DatabaseManager();				
				objResponse = objDatabaseManager.BackupDatabase(strHostUserName, strHostPassword, strOwnerName,
					strDatabaseName, null);
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;
			
		}
		/// <summary>
		/// Mirrors btnBackupDatabase_Click but goes through the web service and parses the reply
		/// text.
		/// </summary>
		protected void btnBackupDatabaseSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;			
				string strDatabaseName			= tbDatabaseName.Text;
				string strOptionalParam			= "";				

				// OptionalParam is always sent empty from this page.
				strOptionalParam					= "";				
				Response objResponse				= new Response();
				string strResponseXml				= BackupDatabase_SOAP(strHostUserName, strHostPassword, strOwnerName, strDatabaseName, strOptionalParam);					
				// Empty means the SOAP call failed in some way, and it is reported as a connection
				// failure.
				if(strResponseXml != "")
				{
					ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
					lblError.Visible	= true;
					lblError.Text		= objCommon.GetNodeValue(strResponseXml,"ErrorDescription");
					// Boolean.Parse throws FormatException on any Status text other than true or
					// false (in any case), which lands in the catch.
					bool status = Boolean.Parse(objCommon.GetNodeValue(strResponseXml,"Status"));
					if(status)
					{
						lblError.ForeColor	= Color.Green;
					}
					else
					{
						lblError.ForeColor	= Color.Red;
					}
				}
				else
				{
					lblError.Visible	= true;
					lblError.Text		= "Unable to connect HC7API";                
					lblError.ForeColor	= Color.Red;
				}
			}
			catch
			{
				lblError.Visible	= true;
				lblError.Text		= "Some unhandled exception occurred.";                
				lblError.ForeColor	= Color.Red;
			}			
		}
		
		/// <summary>
		/// Builds and sends the BackupDatabase envelope. Returns the reply text, or an empty string
		/// on any exception inside the try.
		/// </summary>
		private string BackupDatabase_SOAP(string strHostUserName, string strHostPassword, string strOwnerName,			
			string strDatabaseName, string strOptionalParam)
		{
			// Evaluated before the try, so a missing APIURL setting throws here and surfaces as
			// the caller's generic message. The page name is joined without a separator, so the
			// setting needs its own trailing slash.
			string strURL						=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DatabaseManager.asmx?op=BackupDatabase";
			ElroLix.Common.CHCCommon objCommon		= null;
			string strResponse							= "";
			try
			{
				objCommon = new ElroLix.Common.CHCCommon();					
				// Each string value is escaped with SecurityElement.Escape so characters like <
				// and & in a password or name stay text inside the XML.
				string	strRequestXml						=	"<?xml version='1.0' encoding='utf-8'?>" + 
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<BackupDatabase xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"+
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"+
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"+						
					"<DatabaseName>" + System.Security.SecurityElement.Escape(strDatabaseName) + "</DatabaseName>"+					
					"<OptionalParam>" + System.Security.SecurityElement.Escape(strOptionalParam) + "</OptionalParam>"+
					"</BackupDatabase>"+
					"</soap:Body>" +
					"</soap:Envelope>" ; 					
				// The action name passed here matches the op in the URL and the body element name.
				strResponse							= objCommon.SendRequest(strRequestXml,"BackupDatabase", strURL);
			}
			catch
			{
				strResponse							= "";
			}
			return strResponse;
		}
	}
}
