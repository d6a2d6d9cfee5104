/*
 * Form page that changes a database user's password by one of two routes: a direct call to the
 * DatabaseManager component, or a hand-built SOAP request posted to the web service under the
 * configured APIURL. Both click handlers read the same six text boxes and report the outcome in
 * lblError, green for a true status and red otherwise. On either route, a failure ends in the
 * handler's catch or in the connect-failure branch, and a fixed red message is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ElroLix.Common;
using ElroLix.DatabaseManager;

namespace ElroLix.DatabaseManager
{
	/// <summary>
	/// Summary description for DMChangePassword.
	/// </summary>
	public class DMChangePassword : System.Web.UI.Page
	{

		#region "Private Variables"

		/// <summary>
		/// Shared result label for both routes; each click handler sets its text and colour.
		/// </summary>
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
		protected System.Web.UI.WebControls.TextBox tbDatabaseUser;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDatabaseUser;
		protected System.Web.UI.WebControls.TextBox tbDBPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDBPassword;
		protected System.Web.UI.WebControls.Button btnChangePassword;
		protected System.Web.UI.WebControls.Button btnChangePasswordSOAP;
		protected ElroLix.Includes.Footer Footer;
		protected System.Web.UI.WebControls.Label lblInfo;

		#endregion

		#region "Form Events"
		protected ElroLix.Includes.Header header;
	
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN : This call is required by the ASP.NET Web Form Designer.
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

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading ="Database Manager - ChangeDatabasePassword";

			// The database name can be prefilled from the query string. Only a non-null value is
			// copied, and only on first load, so otherwise the box keeps its posted or markup value.
			if(!IsPostBack && Request.QueryString["DatabaseName"] != null)
			{
				tbDatabaseName.Text = Request.QueryString["DatabaseName"];
			}
		}


		protected void btnChangePassword_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strDatabaseName = this.tbDatabaseName.Text;
				string strDatabaseUserName = this.tbDatabaseUser.Text;
				string strNewPassword = this.tbDBPassword.Text;
				
				CHCCommon oCommon = new CHCCommon();
				Response response = new Response();
				
				// If the component throws, ChangeDatabasePassword returns null, so the
				// ErrorDescription read below throws and the catch shows the generic message
				// instead of a description.
				response = ChangeDatabasePassword(strHostUserName, strHostPassword, strOwnerName, strDatabaseName, strDatabaseUserName, strNewPassword);
				
				// The label is shown for both outcomes; only its colour separates success from
				// failure.
				this.lblError.Visible = true;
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
		#region "Assembly Calling Methods"

		/// <summary>
		/// Wraps the component call so that any exception from creating or calling it becomes a
		/// null return.
		/// </summary>
		private Response ChangeDatabasePassword(string strHostUserName,string strHostPassword,string strOwnerName,string strDatabaseName, string strDatabaseUserName, string strNewPassword)
		{
			Response response = new Response();
			try
			{
				DatabaseManager objDBManager = new DatabaseManager();
				response = objDBManager.ChangeDatabasePassword(strHostUserName, strHostPassword, strOwnerName, strDatabaseName, strDatabaseUserName, strNewPassword, null);
			}
			catch
			{
				response = null;
			}
			return response;
		}

		#endregion

		#region "API SOAP Methods"

		protected void btnChangePasswordSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strDatabaseName = this.tbDatabaseName.Text;
				string strDatabaseUserName = this.tbDatabaseUser.Text;
				string strNewPassword = this.tbDBPassword.Text;

				// Used as the text of the OptionalParam element; being empty, it yields
				// <OptionalParam></OptionalParam>.
				string strOptionalParam = "";

				Response response = new Response();
				string output = ChangeDatabasePassword_SOAP(strHostUserName, strHostPassword, strOwnerName, strDatabaseName, strDatabaseUserName, strNewPassword,strOptionalParam);
				
				// The helper returns "" whenever building or sending the request fails, so an
				// empty reply gets the connect-failure message.
				if(output != "")
				{
					CHCCommon oCommon = new CHCCommon();
					this.lblError.Visible = true;
					this.lblError.Text = oCommon.GetNodeValue(output, "ErrorDescription");

					// bool.Parse accepts only "True" or "False", ignoring case and surrounding
					// whitespace; any other Status text throws and lands in the catch below.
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

		private string ChangeDatabasePassword_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strDatabaseName, string strDatabaseUserName, string strNewPassword, string strOptionalParam)
		{
			// Built before the try, so a missing APIURL setting throws out of this method and is
			// caught by the click handler. The setting is joined directly to the page name, so it
			// needs its trailing slash for the name to form its own path segment.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DatabaseManager.asmx?op=ChangeDatabasePassword";

			CHCCommon oCommon = null;
			string output = "";
			try
			{
				oCommon = new CHCCommon();
				
				// Each user value goes through SecurityElement.Escape, which turns <, >, &, quote
				// and apostrophe into entities, so a password such as a&b keeps the envelope
				// well-formed. OptionalParam is inserted as is, so it can carry markup.
				string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" +
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<ChangeDatabasePassword xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					"<DatabaseName>" + System.Security.SecurityElement.Escape(strDatabaseName) + "</DatabaseName>" +
					"<DatabaseUserName>" + System.Security.SecurityElement.Escape(strDatabaseUserName) + "</DatabaseUserName>" +
					"<DatabasePassword>" + System.Security.SecurityElement.Escape(strNewPassword) + "</DatabasePassword>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</ChangeDatabasePassword>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				
				// The reply text returned here is what the handler reads Status and
				// ErrorDescription from.
				output = oCommon.SendRequest(strSOAPRequest, "ChangeDatabasePassword", strURL);

			}
			catch
			{
				// Any failure in building or sending gives an empty string, which the handler
				// reports as a connect failure.
				output = "";
			}
			return output;
		}

		#endregion
	}
}
