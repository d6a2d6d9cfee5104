/*
 * Lets a user add a database on a hosting account through one of two routes and shows the outcome
 * in lblError. btnAddDatabase_Click calls the in-process DatabaseManager class through AddDatabase
 * and reads Status and ErrorDescription from its Response object. btnAddDatabaseSOAP_Click instead
 * builds a SOAP envelope in AddDatabase_SOAP, posts it to the web service named by the APIURL
 * setting, and pulls the same two values out of the reply XML. Both routes color the message green
 * on success and red otherwise.
 */
namespace ElroLix.DatabaseManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for AddDatabase.
	/// </summary>
	public class DMAddDatabase : System.Web.UI.Page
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
		/// <summary>
		/// Its SelectedValue is sent as the database type on both routes.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList selDatabaseType;
		protected System.Web.UI.WebControls.TextBox tbDBInstanceName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDBInstanceName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		protected System.Web.UI.WebControls.TextBox tbDatabaseName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDatabaseName;
		protected System.Web.UI.WebControls.TextBox tbDatabaseLogin;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDatabaseLogin;
		protected System.Web.UI.WebControls.TextBox tbDatabasePassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDatabasePassword;
		protected System.Web.UI.WebControls.Button btnAddDatabase;
		protected System.Web.UI.WebControls.Button btnAddDatabaseSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		/// <summary>
		/// Only sets the header text. On a postback the button handlers run after this.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Database Manager - AddDatabase";

		}

		protected void btnAddDatabase_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Values are taken as typed, with no trimming or checks in this handler.
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;
				string strDatabaseName			= tbDatabaseName.Text;
				string strDatabaseType			= selDatabaseType.SelectedValue;
				string strDatabaseLogin			= tbDatabaseLogin.Text;
				string strDatabasePassword		= tbDatabasePassword.Text;
				string strWebsiteName			= tbWebsiteName.Text;
				string strDBInstanceName		= tbDBInstanceName.Text;
				
				ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
				Response objResponse			= new Response();                
				// AddDatabase returns null when the manager throws. Reading ErrorDescription below
				// then throws, and the catch shows the generic message.
				objResponse						= AddDatabase(strHostUserName, strHostPassword, strOwnerName, strDatabaseName, 
					strDatabaseType, strDatabaseLogin, strDatabasePassword, strDBInstanceName, strWebsiteName);					
				
				lblError.Visible	= true;
				lblError.Text		= objResponse.ErrorDescription;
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
				// Reached for any failure in this handler, including a null Response from
				// AddDatabase.
				lblError.Visible	= true;
				lblError.Text		= "Some unhandled exception occurred.";                
				lblError.ForeColor	= Color.Red;
			}
		}
		
		private Response AddDatabase(string strHostUserName, string strHostPassword, string strOwnerName, string strDatabaseName, 
			string strDatabaseType, string strDatabaseLogin, string strDatabasePassword, string strDBInstance, string strWebsiteName)
		{
			Response objResponse = new Response();
			try
			{
				ElroLix.DatabaseManager.DatabaseManager objDatabaseManager = new ElroLix.DatabaseManager.DatabaseManager();				
				// The last argument is passed as null on this route, while the SOAP route sends an
				// empty OptionalParam.
				objResponse = objDatabaseManager.AddDatabase(strHostUserName, strHostPassword, strOwnerName, strDatabaseName,
					strDatabaseType, strDatabaseLogin, strDatabasePassword, strDBInstance, strWebsiteName, null);
			}
			catch
			{
				// Swallows the exception, so the caller learns of it only through the null return.
				objResponse = null;
			}
			return objResponse;
			
		}
		/// <summary>
		/// Takes the same inputs as btnAddDatabase_Click, but the call travels as an HTTP SOAP
		/// request, so this route exercises the web service rather than the local class.
		/// </summary>
		protected void btnAddDatabaseSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;			
				string strDatabaseName			= tbDatabaseName.Text;
				string strDatabaseType			= selDatabaseType.SelectedValue;
				string strDatabaseLogin			= tbDatabaseLogin.Text;
				string strDatabasePassword		= tbDatabasePassword.Text;
				string strWebsiteName			= tbWebsiteName.Text;
				string strDBInstanceName		= tbDBInstanceName.Text;
				// Always empty here, so the envelope carries an empty OptionalParam element.
				string strOptionalParam			= "";				

				strOptionalParam					= "";				
				Response objResponse				= new Response();
				string strResponseXml				= AddDatabase_SOAP(strHostUserName, strHostPassword, strOwnerName, strDatabaseName,
					strDatabaseType, strDatabaseLogin, strDatabasePassword, strDBInstanceName, strWebsiteName, strOptionalParam);					
				// An empty string means the request threw or the service returned nothing;
				// AddDatabase_SOAP folds both into the same value.
				if(strResponseXml != "")
				{
					ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
					lblError.Visible	= true;
					lblError.Text		= objCommon.GetNodeValue(strResponseXml,"ErrorDescription");
					// Boolean.Parse accepts only true or false, ignoring case and surrounding
					// white space. Any other Status text throws FormatException and ends in the
					// generic message.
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
		/// Returns the raw SOAP reply, or an empty string if building or sending the request
		/// throws.
		/// </summary>
		private string AddDatabase_SOAP(string strHostUserName, string strHostPassword, string strOwnerName,
			string strDatabaseName, string strDatabaseType, string strDatabaseLogin, string strDatabasePassword, 
			string strDBInstance, string strWebsiteName, string strOptionalParam)
		{
			// This sits outside the try, so a missing APIURL setting throws NullReferenceException
			// into the caller's catch. The page name is appended directly, so the setting must
			// already end with a path separator.
			string strURL					=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DatabaseManager.asmx?op=AddDatabase";
			ElroLix.Common.CHCCommon objCommon	= null;
			string strResponse				= "";
			try
			{
				objCommon = new ElroLix.Common.CHCCommon();					
				// SecurityElement.Escape replaces <, >, &, " and ' with entities, so a value such
				// as a&b is sent as a&amp;b and cannot break the envelope.
				string	strRequestXml			=	"<?xml version='1.0' encoding='utf-8'?>" + 
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<AddDatabase xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"+
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"+
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"+						
					"<DatabaseName>" + System.Security.SecurityElement.Escape(strDatabaseName) + "</DatabaseName>"+					
					"<DatabaseType>" + System.Security.SecurityElement.Escape(strDatabaseType) + "</DatabaseType>"+
					"<DatabaseLogin>" + System.Security.SecurityElement.Escape(strDatabaseLogin) + "</DatabaseLogin>"+
					"<DatabasePassword>" + System.Security.SecurityElement.Escape(strDatabasePassword) + "</DatabasePassword>"+
					"<DatabaseInstance>" + System.Security.SecurityElement.Escape(strDBInstance) + "</DatabaseInstance>"+
					"<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"+
					"<OptionalParam>" + System.Security.SecurityElement.Escape(strOptionalParam) + "</OptionalParam>"+
					"</AddDatabase>"+
					"</soap:Body>" +
					"</soap:Envelope>" ; 					
				// The second argument is the operation name, the same one named in the URL and in
				// the body element.
				strResponse							= objCommon.SendRequest(strRequestXml,"AddDatabase", strURL);
			}
			catch
			{
				strResponse							= "";
			}
			return strResponse;
		}
		
	}
}
