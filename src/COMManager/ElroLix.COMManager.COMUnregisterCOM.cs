/*
 * Unregisters a COM component for a hosting owner and website through one of two routes, both fed
 * from the same five text boxes. The plain button calls COMManager in process and shows the
 * Response it returns. The SOAP button builds an envelope, posts it through CHCCommon.SendRequest
 * to COMManager.asmx under the APIURL setting, and reads Status and ErrorDescription out of the
 * reply. Either way, lblError shows the outcome in green when the status is true and in red
 * otherwise.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration; 
using ElroLix.Common;

namespace ElroLix.COMManager
{
	/// <summary>
	/// Summary description for UnregisterCOM.
	/// </summary>
	public class COMUnregisterCOM : System.Web.UI.Page
	{
		/// <summary>
		/// This is the single output area for both handlers: each one sets Visible, Text and
		/// ForeColor, and failures caught as exceptions also end up here in red.
		/// </summary>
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
		protected System.Web.UI.WebControls.TextBox tbCOMName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbCOMName;        
		protected System.Web.UI.WebControls.Button btnUnregisterCOM;
		protected System.Web.UI.WebControls.Button btnUnregisterCOMSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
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

		protected void btnUnregisterCOM_Click(object sender, System.EventArgs e)
		{            
            CHCCommon common = new CHCCommon();
			try					
			{		    
				string strHostUserName = tbHostName.Text;							
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				string strCOMName = tbCOMName.Text;
				
				Response response = new Response();					
				// UnregisterCOM returns null if COMManager throws; reading ErrorDescription from
				// null then throws, and the catch below shows the generic message in red.
				response = UnregisterCOM(strHostUserName,strHostPassword,strOwnerName,strCOMName,strWebsiteName);
							
				lblError.Visible = true;
				lblError.Text = response.ErrorDescription;
				if (response.Status == true)
					lblError.ForeColor = Color.Green;
				else
					lblError.ForeColor = Color.Red;						
			}//try
			catch
			{					
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";						
				lblError.ForeColor = Color.Red;
			}//catch
		}//protected void btnUnregisterCOM_Click(object sender, System.EventArgs e)
    		
		#region Responses
		
		/// <summary>
		/// Wraps the in-process COMManager call so that any exception comes back as a null Response
		/// instead of escaping; the caller's own catch reports that case.
		/// </summary>
		private Response UnregisterCOM(string strHostUserName, string strHostPassword, string strOwnerName, string strCOMName, string strWebsiteName)
		{
			Response objResponse = new Response();

			try
			{
				COMManager comManager = new COMManager();
				// The last argument is the optional parameter, which is passed as null on this
				// route.
				objResponse = comManager.UnregisterCOM(strHostUserName, strHostPassword, strOwnerName, strCOMName, strWebsiteName,null);
			}//try
			catch
			{
				objResponse = null;
			}//catch()

			return objResponse;
		}//private Response UnregisterCOM(string strHostUserName, string strHostPassword, string strOwnerName, string strCOMName, string strWebsiteName)

		#endregion

		protected void btnUnregisterCOMSOAP_Click(object sender, System.EventArgs e)
		{
			try					
			{		    
				string strHostUserName = tbHostName.Text;							
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				string strCOMName = tbCOMName.Text;				
												
				// Inserted unescaped inside OptionalParam; it is left empty here, so the request
				// carries an empty OptionalParam element.
				string strOptionalParam = "";
				strOptionalParam = "";				
				Response response = new Response();
				//Call UnregisterCOM
				string strXML = UnregisterCOM_SOAP(strHostUserName,strHostPassword,strOwnerName,strCOMName,strWebsiteName,strOptionalParam);
					
				// An empty string is what UnregisterCOM_SOAP returns when building or sending
				// throws, so it is reported as a connection failure instead of being parsed.
				if (strXML != "")
				{	
					CHCCommon oCommon = new CHCCommon();
					lblError.Visible = true;
					lblError.Text = oCommon.GetNodeValue(strXML,"ErrorDescription");
					// bool.Parse accepts only True or False, ignoring case and surrounding white
					// space; any other Status value throws FormatException and ends in the generic
					// error message.
					bool status = bool.Parse(oCommon.GetNodeValue(strXML,"Status"));
					if (status == true)
						lblError.ForeColor = Color.Green;
					else
						lblError.ForeColor = Color.Red;

				}//if (strXML != "")
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
			}//try 
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";						
				lblError.ForeColor = Color.Red;
			}//catch()
		}//protected void btnUnregisterCOMSOAP_Click(object sender, System.EventArgs e)


		private string UnregisterCOM_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, 
			string strCOMName, string strWebsiteName, string strOptionalParam)
		{     
            // This is read before the try block, so a missing APIURL setting makes ToString throw
            // NullReferenceException out to btnUnregisterCOMSOAP_Click, which then shows the
            // generic message rather than the connection error. The page name is appended
            // directly, so the setting must end with a path separator.
            string strLocation = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "COMManager.asmx?op=UnregisterCOM";
			CHCCommon oCommon = null;
			string strXML="";
			try
			{				
				oCommon = new CHCCommon();

				string strSOAP;


				// SecurityElement.Escape turns <, >, &, quote and apostrophe into entities, so
				// text typed into the boxes cannot break the envelope; OptionalParam is inserted
				// as-is so that it can carry XML markup of its own.
				strSOAP = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><UnregisterCOM xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><COMName>" + System.Security.SecurityElement.Escape(strCOMName) + "</COMName><WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName><OptionalParam>" + strOptionalParam + "</OptionalParam></UnregisterCOM></soap:Body></soap:Envelope>";

				// The second argument names the SOAP operation and the third is the endpoint; the
				// raw reply string goes back to the caller, which pulls nodes out of it with
				// GetNodeValue.
				strXML = oCommon.SendRequest(strSOAP,"UnregisterCOM",strLocation);
						
			}//try
			catch
			{
				// Any exception while building or sending collapses to an empty string, which is
				// the value the caller treats as no connection.
				strXML = "";
			}//catch
                        
			return strXML;
		}//private string UnregisterCOM_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strCOMName, string strWebsiteName, string strOptionalParam)
	}
}
