/*
 * Disables ASPFusion for one website on the API server, using the host credentials, owner name and
 * website name typed into the form. The button pressed picks the route. One route calls a proxy
 * class directly and reads the Response object it returns. The other builds a SOAP envelope by
 * hand, posts it to the address in the APIURL app setting, and reads ErrorDescription and Status
 * out of the reply XML. Both routes write the outcome to lblError, green when Status is true and
 * red otherwise. Any exception becomes a generic red message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.ASPFusionManager;
using System.Configuration;


namespace ElroLix.ASPFusionManager
{
	public class  ASPFDisableASPFusion: System.Web.UI.Page
	{
		/// <summary>
		/// Page_Load sets this include's heading on every request.
		/// </summary>
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		/// <summary>
		/// Each text box has its own required-field validator that flags it when it is left empty.
		/// </summary>
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		protected System.Web.UI.WebControls.Button btnDisableASPFusion;
		protected System.Web.UI.WebControls.Button btnDisableASPFusionSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "ASPFusion Manager - DisableASPFusion";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit, so anything it wires up is in place
			// before the Init event reaches subscribers.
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

		protected void btnDisableASPFusion_Click(object sender, System.EventArgs e)
		{

			Common.CHCCommon objCommon = new Common.CHCCommon();

			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;

				// Call to function
				Response objResponse = new Response();
				// The private wrapper returns null instead of throwing, so a failed call makes the
				// ErrorDescription read below throw, and the catch then shows the generic message.
				objResponse = DisableASPFusion(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);

				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;				

				// Status only sets the colour; the shown text is the service's ErrorDescription in
				// both cases.
				if(objResponse.Status == true)
				{
					lblError.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					lblError.ForeColor = System.Drawing.Color.Red;
				}
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}

		}
		// This function calls the HC7API
		private Response DisableASPFusion(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
		{
			Response objResponse = new Response();
			try
			{
				ASPFusionManager objASPFusionManager = new ASPFusionManager();		
				// The optional parameter is passed as null here, while the SOAP route sends an
				// empty string in its place.
				objResponse = objASPFusionManager.DisableASPFusion(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, null);
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;
		}

		protected void btnDisableASPFusionSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				// No optional value is taken from the form, so OptionalParam goes out as an empty
				// element.
				string strOptionalParam = "";

				// function call to service
				Response objResponse = new Response();
				string strResponseXML = DisableASPFusion_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);

				// An empty string means the SOAP helper failed to build or send the request, so
				// the reply is not parsed and the connection message is shown instead.
				if(strResponseXML != "")
				{
					Common.CHCCommon objCommon = new Common.CHCCommon();

					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strResponseXML, "ErrorDescription");
					// bool.Parse accepts only True or False, ignoring case and surrounding white
					// space, so any other Status value throws and ends in the generic message.
					bool status = bool.Parse(objCommon.GetNodeValue(strResponseXML, "Status"));				

					if(status==true)
					{
						lblError.ForeColor = System.Drawing.Color.Green;
					}
					else
					{
						lblError.ForeColor = System.Drawing.Color.Red;
					}
				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = System.Drawing.Color.Red;
				}

			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}

		private string DisableASPFusion_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
		{

			// Server URL
			string strURL = ConfigurationSettings.AppSettings["APIURL"].ToString()+"ASPFusionManager.asmx?op=DisableASPFusion";

			Common.CHCCommon objCommon = null;
			string strResponse = "";
			
			try
			{
				// Create a instance of CHCCommon library
				objCommon = new Common.CHCCommon();

				// Generate your SOAP request
				string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>"+
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "+
					"xmlns:xsd='http://www.w3.org/2001/XMLSchema' "+
					"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
					"<soap:Body>"+
					"<DisableASPFusion xmlns='http://tempuri.org/'>"+
					"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
					"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
					"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
					"<WebsiteName>"+SecurityElement.Escape(strWebsiteName)+"</WebsiteName>"+
					"<OptionalParam>"+SecurityElement.Escape(strOptionalParam)+"</OptionalParam>"+
					"</DisableASPFusion>"+
					"</soap:Body>"+
					"</soap:Envelope>";

				// The operation name passed here matches the body element. The helper's reply is
				// returned unchanged, and any exception becomes an empty string.
				strResponse = objCommon.SendRequest(strSOAPRequest, "DisableASPFusion", strURL);
			}
			catch
			{
				strResponse = "";
			}
			return strResponse;
		}
	}
}
