/*
 * Form page that pauses an FTP site for a given owner. It either calls the DomainManager component
 * directly or posts a SOAP envelope to the DomainManager web service under the configured APIURL.
 * Both buttons read the same four text boxes, and the result's description and status decide
 * lblError's text and colour. The helpers turn errors into a null or empty result, and the
 * handlers then show a fixed red message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ElroLix.DomainManager;
using ElroLix.Common;

namespace ElroLix.DomainManager
{
	/// <summary>
	/// Summary description for DMPauseFTPSite.
	/// </summary>
	public class DMPauseFTPSite : System.Web.UI.Page
	{

		#region "Private Variables"

		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbFTPSiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbFTPSiteName;
		protected System.Web.UI.WebControls.Button btnPauseFTPSite;
		protected System.Web.UI.WebControls.Button btnPauseFTPSiteSOAP;
		protected ElroLix.Includes.Footer Footer;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Header header;
		#endregion
		#region "Form Events"
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading ="Domain Manager - PauseFTPSite";

		}

		#region Web Form Designer generated code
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
		protected void btnPauseFTPSite_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strFTPSiteName = this.tbFTPSiteName.Text;
				
				CHCCommon oCommon = new CHCCommon();
				Response response = new Response();
				
				// PauseFTPSite returns null when the component throws; the ErrorDescription read
				// then throws, so the user sees the generic message from the catch.
				response = PauseFTPSite(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName);
				
				this.lblError.Visible = true;
				this.lblError.Text = response.ErrorDescription;

				// Green for a true status, red otherwise; for example, a false status with a
				// description still shows that description, in red.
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
		#endregion

		#region "Assembly Calling Methods"
		/// <summary>
		/// Exceptions from creating or calling the component are swallowed here and reported as a
		/// null result.
		/// </summary>
		private Response PauseFTPSite(string strHostUserName,string strHostPassword,string strOwnerName,string strFTPSiteName)
		{
			Response response = new Response();
			try
			{
				DomainManager objDomManager = new DomainManager();
				response = objDomManager.PauseFTPSite(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName, null);
			}
			catch
			{
				response = null;
			}
			return response;
		}
		#endregion


		#region "SOAP Methods"
		protected void btnPauseFTPSiteSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strFTPSiteName = this.tbFTPSiteName.Text;

				// Empty, so the envelope carries an empty OptionalParam element.
				string strOptionalParam = "";

				Response response = new Response();
				string output = PauseFTPSite_SOAP(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName,strOptionalParam);
				
				// The helper returns "" on any send failure, so non-empty text is the only sign
				// that a reply came back.
				if(output != "")
				{
					CHCCommon oCommon = new CHCCommon();
					this.lblError.Visible = true;
					this.lblError.Text = oCommon.GetNodeValue(output, "ErrorDescription");

					// A Status value that is not a boolean string makes bool.Parse throw, and the
					// catch below reports it.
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

		private string PauseFTPSite_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName, string strOptionalParam)
		{
			// Evaluated outside the try, so a missing APIURL key throws to the click handler's
			// catch rather than returning "". The setting is joined directly to the page name, so
			// it needs its trailing slash.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=PauseFTPSite";

			CHCCommon oCommon = null;
			string output = "";
			try
			{
				oCommon = new CHCCommon();
				
				// User values pass through SecurityElement.Escape, so characters such as & or <
				// become entities and the envelope stays well-formed. OptionalParam is appended
				// unescaped, as markup.
				string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" +
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<PauseFTPSite xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					"<FTPSiteName>" + System.Security.SecurityElement.Escape(strFTPSiteName) + "</FTPSiteName>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</PauseFTPSite>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				
				// The handler parses this reply text for Status and ErrorDescription.
				output = oCommon.SendRequest(strSOAPRequest, "PauseFTPSite", strURL);

			}
			catch
			{
				// A failed send is reported as an empty reply.
				output = "";
			}
			return output;
		}
		#endregion

	}
}
