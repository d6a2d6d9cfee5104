namespace ElroLix.ScriptingManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using ElroLix.Common;

	/// <summary>
	/// Test page for DisableColdFusion. Both paths send only the credentials and the website name.
	/// </summary>
	public class SMDisableColdFusion : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		protected System.Web.UI.WebControls.TextBox tbVersion;
		protected System.Web.UI.WebControls.Button btnDisableColdFusion;
		protected System.Web.UI.WebControls.Button DisableColdFusionSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			header.Heading = "Scripting Manager - DisableColdFusion";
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

		protected void btnDisableColdFusion_Click(object sender, System.EventArgs e)
		{
			CHCCommon myHCCommon = new CHCCommon();
			try
			{
				//Get the values from the fields
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strWebsiteName = this.tbWebsiteName.Text;

				Response objResponse = new Response();

				objResponse = DisableColdFusion(strHostUserName,strHostPassword, strOwnerName, strWebsiteName);


				this.lblError.Visible = true;
				// A null from DisableColdFusion throws here and ends in the generic message.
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
		///		Disables  Macromedia ColdFusion on the website
		///			Arguments:
		///			1. strHostUsername: - The user name defined for the "user" section of your 'HG_ClientToHGSecurity.config' file.      
		///			2. strHostPassword: - The password defined for the "owner" section of your 'HG_ClientToHGSecurity.config' file.    
		///			3. strOwnerName:	-  The customer name, same as the Reseller master display name, which will be the owner of this account.     
		///			4. strWebsiteName:  -  The complete name of the website   
		///</summary>
		///<returns>Response</returns>
		///
		private Response DisableColdFusion(string strHostUserName,string strHostPassword, string strOwnerName, string strWebsiteName)
		{
			Response objResponse = new Response();
			try
			{
                ScriptingManager objScriptingManager = new ScriptingManager();
                // The library gets null for the optional parameters. The SOAP path sends an empty
                // OptionalParam element.
                objResponse = objScriptingManager.DisableColdFusion(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, null);
			}
			catch
			{
				// Any library exception becomes null, so the caller falls into its catch.
				objResponse=null;
			}
			return objResponse;
		}

		protected void DisableColdFusionSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the values from the fields
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strWebsiteName = this.tbWebsiteName.Text;

				string strXMLParameters = "";
				Response objResponse = new Response();
				string sResponse = DisableColdFusion_SOAP(strHostUserName,strHostPassword, strOwnerName, strWebsiteName,strXMLParameters);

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


		private string DisableColdFusion_SOAP(string strHostUserName,string strHostPassword, string strOwnerName, 
			string strWebsiteName,string strOptionalParam)
		{
			// This is read outside the try, so a missing APIURL key reaches the handler's catch.
			// The value must end with the path separator, because the .asmx name is appended
			// directly.
			string sURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ScriptingManager.asmx?op=DisableColdFusion";
			CHCCommon myHCCommon=null;
			string sResponse="";
			try
			{
				myHCCommon = new CHCCommon();
				//Construct the Soap Body
				string sSoapBody = "<?xml version='1.0' encoding='utf-8'?>"+
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
					"<soap:Body>"+
					"<DisableColdFusion xmlns='http://tempuri.org/'>"+
					"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
					"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
					"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
					"<WebsiteName>"+System.Security.SecurityElement.Escape(strWebsiteName)+"</WebsiteName>"+
					"<OptionalParam>"+strOptionalParam+"</OptionalParam>"+
					"</DisableColdFusion></soap:Body></soap:Envelope>";
				// User values are escaped, and OptionalParam is inserted as is. The wrapper
				// element name and namespace have to match the web method.
				sResponse = myHCCommon.SendRequest(sSoapBody,"DisableColdFusion", sURL);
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
