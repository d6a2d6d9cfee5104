/*
 * Enables ColdFusion for an owner's website by one of two routes, each with its own button. One is
 * a direct call through a local ScriptingManager object. The other is a hand-built SOAP envelope
 * posted to ScriptingManager.asmx at the configured API base address. Both send the host
 * credentials, owner name and website name with no optional parameters: null on the direct route
 * and an empty OptionalParam element on the SOAP route. Helpers turn their own exceptions into a
 * null Response or an empty string, and the click handlers catch everything else. The result
 * appears in lblError in green or red.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ElroLix.ScriptingManager
{
	/// <summary>
	/// Code-behind whose protected fields are bound by ASP.NET to the page's controls with the same
	/// IDs.
	/// </summary>
	public class SMEnableColdFusion : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnEnableColdFusion;
		protected System.Web.UI.WebControls.Button btnEnableColdFusionSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Set on every request, postbacks included, since Page_Load runs before the button
            // handlers.
            header.Heading = "Scripting Manager - EnableColdFusion";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first so its wiring would exist before the Init event; it
			// is empty here.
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


		/// <summary>
		/// Direct route: nothing is parsed from the boxes, so failures come only from the service
		/// call or a null result.
		/// </summary>
		protected void btnEnableColdFusion_Click(object sender, System.EventArgs e)
		{
            ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();

			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				Response response = new Response();

				// EnableColdFusion returns null if the ScriptingManager call throws; the next read
				// of ErrorDescription then throws and the catch shows the generic message.
				response = EnableColdFusion( strHostUserName,  strHostPassword,  strOwnerName,  strWebsiteName);

				lblError.Visible = true;
				lblError.Text = response.ErrorDescription;

				// Status picks only the colour; the description is shown either way.
				if (response.Status == true)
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
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

        /// <summary>
        /// Wraps ScriptingManager.EnableColdFusion with null as its last argument and maps any
        /// exception to a null return.
        /// </summary>
        private Response EnableColdFusion( string strHostUserName, string strHostPassword, 
			string strOwnerName, string strWebsiteName) 
		{
			Response oResponse = new Response();
    
			try 
			{     
				//Instantiating ScriptingManager
				ScriptingManager objUserManager = new ScriptingManager();

				// Call the method to retrive EnableColdFusion response
				oResponse = objUserManager.EnableColdFusion( strHostUserName,  strHostPassword,  
					strOwnerName,  strWebsiteName, null);
			} 
			catch 
			{
				oResponse = null;
			}
			return oResponse;     
		}

		/// <summary>
		/// SOAP route: sends the same four values and reads ErrorDescription and Status back out of
		/// the raw reply text.
		/// </summary>
		protected void btnEnableColdFusionSOAP_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text ;
				string strWebsiteName = tbWebsiteName.Text;
                string strOptionalParam = "";

				// No optional parameters are sent, so the envelope carries an empty OptionalParam
				// element.
				strOptionalParam = "";

				Response response = new Response();

			
				// Call the method to retrive EnableColdFusion response in SOAP format
                string strResult = EnableColdFusion_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);

                // An empty result means EnableColdFusion_SOAP caught an exception while building
                // or sending the request.
                if (strResult != "")
                {
                    ElroLix.Common.CHCCommon oElroLixCommon = new ElroLix.Common.CHCCommon();

                    lblError.Visible = true;
                    lblError.Text = oElroLixCommon.GetNodeValue(strResult, "ErrorDescription");
                    // bool.Parse accepts only True or False, ignoring case and surrounding white
                    // space; any other Status text throws into the catch below.
                    bool flag = bool.Parse(oElroLixCommon.GetNodeValue(strResult, "Status"));

                    if (flag == true)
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
                    lblError.Text = "Unable to connect HC7API";
                    lblError.ForeColor = Color.Red;
                }
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}


        /// <summary>
        /// Builds the EnableColdFusion envelope in the tempuri.org namespace, escaping each text
        /// field, and posts it through CHCCommon.SendRequest. Returns the reply text, or an empty
        /// string if anything inside the try throws.
        /// </summary>
        private string EnableColdFusion_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
        {
            // This line sits outside the try, so a missing APIURL setting throws past this
            // method's catch and the click handler shows the generic message. The base must end
            // with a path separator because ScriptingManager.asmx is appended directly.
            string strUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ScriptingManager.asmx?op=EnableColdFusion";

            ElroLix.Common.CHCCommon objCommon = null;

            string strResponse = ""; // return Response

            try
            {

                objCommon = new ElroLix.Common.CHCCommon();
                string strReq;

                strReq = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>";
                strReq = strReq + "<soap:Body>";
                strReq = strReq + "<EnableColdFusion xmlns='http://tempuri.org/'>";
                strReq = strReq + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>";
                strReq = strReq + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>";
                strReq = strReq + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>";
                strReq = strReq + "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>";
                // Inserted without escaping so any markup in it stays XML; the caller passes an
                // empty string.
                strReq = strReq + "<OptionalParam>" + strOptionalParam + "</OptionalParam>";
                strReq = strReq + "</EnableColdFusion>";
                strReq = strReq + "</soap:Body>";
                strReq = strReq + "</soap:Envelope>";

                strResponse = objCommon.SendRequest(strReq, "EnableColdFusion", strUrl);

            }
            catch
            {
                strResponse = "";
            }

            return strResponse;
        }
	}
}
