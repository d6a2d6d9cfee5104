namespace ElroLix.DatabaseManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using ElroLix.Common;


	/// <summary>
	/// Test page for DeleteDatabase. Neither path sends any optional parameters.
	/// </summary>
	public class DMDeleteDatabase : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbDatabaseName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDatabaseName;
		protected System.Web.UI.WebControls.Button btnDeleteDatabase;
		protected System.Web.UI.WebControls.Button btnDeleteDatabaseSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			header.Heading = "Database Manager - DeleteDatabase";

			// Load comes before the click event, so the query-string DatabaseName is applied only
			// on the first request and does not replace what was typed in the box on a postback.
			if(!IsPostBack && Request.QueryString["DatabaseName"]!=null)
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

		protected void btnDeleteDatabase_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the value from the fields
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strDatabaseName = this.tbDatabaseName.Text;

				CHCCommon myHCCommon = new CHCCommon();

				Response objResponse = new Response();
				objResponse = DeleteDatabase(strHostUserName,strHostPassword, strOwnerName, strDatabaseName);


				//Display the appropriate messages depending on wether the server returned a true or false
				this.lblError.Visible = true;
				// A null from DeleteDatabase throws here and ends in the generic message.
				this.lblError.Text = objResponse.ErrorDescription;
				if(objResponse.Status)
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
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		///<summary>
		///DeleteDatabase:
		///		This method is called by the btnDeleteDatabase_Click to peform the act. 
		///Arguments:
		///	1. strHostUsername: - The user name defined for the "user" section of your 'HG_ClientToHGSecurity.config' file.     
		///	2. strHostPassword: - The password defined for the "owner" section of your 'HG_ClientToHGSecurity.config' file.   
		///	3. strOwnerName:	-  The customer name, same as the Reseller master display name, which will be the owner of this account.   
		///	4. strDatabaseName:  - The name of the database to be deleted
		///</summary>
		///<returns>Response</returns>
		///

		private Response DeleteDatabase(string strHostUserName,string strHostPassword, string strOwnerName, string strDatabaseName)
		{
			Response objResponse = new Response();
			try
			{
                DatabaseManager objDatabaseManager = new DatabaseManager();
                // The library gets null for the optional parameters. The SOAP path sends an empty
                // OptionalParam element instead.
                objResponse = objDatabaseManager.DeleteDatabase(strHostUserName, strHostPassword, strOwnerName, strDatabaseName, null);
			}
			catch
			{
				// Any library exception becomes null, which the caller's first read turns into its
				// catch.
				objResponse=null;
			}
			return objResponse;
		}
		protected void btnDeleteDatabaseSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the value from the fields
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strDatabaseName = this.tbDatabaseName.Text;
				string strXMLParameters = "";

				Response objResponse = new Response();
				string sResponse = DeleteDatabase_SOAP(strHostUserName,strHostPassword, strOwnerName, strDatabaseName,strXMLParameters);


				if(sResponse !="")
				{
					CHCCommon myHCCommon = new CHCCommon();
					//Display the appropriate messages depending on wether the server returned a true or false
					this.lblError.Visible = true;
					this.lblError.Text = myHCCommon.GetNodeValue(sResponse,"ErrorDescription");
					// bool.Parse accepts only "True" or "False" in any case. Other text throws
					// into the catch.
					bool bstatus = bool.Parse(myHCCommon.GetNodeValue(sResponse,"Status"));
					if(bstatus)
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
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}


		private string DeleteDatabase_SOAP(string strHostUserName,string strHostPassword, string strOwnerName, 
			string strDatabaseName,string strOptionalParam)
		{
			// This is read outside the try, so a missing APIURL key reaches the handler's catch
			// and not the connect message. The value must end with the path separator.
			string sURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DatabaseManager.asmx?op=DeleteDatabase";
			CHCCommon myHCCommon=null;
			string sResponse="";
			try
			{
				myHCCommon = new CHCCommon();
				//Construct the Soap Body
				string sSoapBody = "<?xml version='1.0' encoding='utf-8'?>"+
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
					"<soap:Body>"+
					"<DeleteDatabase xmlns='http://tempuri.org/'>"+
					"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
					"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
					"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
					"<DatabaseName>"+System.Security.SecurityElement.Escape(strDatabaseName)+"</DatabaseName>"+
					"<OptionalParam>"+strOptionalParam+"</OptionalParam>"+
					"</DeleteDatabase></soap:Body></soap:Envelope>";
				// User values are escaped. The empty optional string yields an empty OptionalParam
				// element.
				sResponse = myHCCommon.SendRequest(sSoapBody,"DeleteDatabase", sURL);
			}
			catch
			{
				// Any failure becomes an empty string, shown by the caller as unable to connect.
				sResponse = "";
			}
			return sResponse;						

		}
	}
}
