/*
 * Web form that starts a named FTP site for an owner by either of two routes. One button calls
 * DomainManager.StartFTPSite in process and shows the ErrorDescription of the returned Response.
 * The other builds a StartFTPSite SOAP envelope as text, posts it to DomainManager.asmx under the
 * APIURL setting through CHCCommon.SendRequest, and reads ErrorDescription and Status from the
 * reply with CHCCommon.GetNodeValue. Neither route sends optional parameters. The outcome appears
 * in lblError, green for a true Status and red otherwise, and any exception becomes a generic red
 * message.
 */
namespace ElroLix.DomainManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for StartFTPSite.
	/// </summary>
	public class DMStartFTPSite : System.Web.UI.Page
	{
		/// <summary>
		/// Fields bound by ID to the controls in the .aspx markup, so each name must match a
		/// control ID there.
		/// </summary>
		protected ElroLix.Includes.Header header;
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
		protected System.Web.UI.WebControls.Button btnStartFTPSite;
		protected System.Web.UI.WebControls.Button btnStartFTPSiteSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so designer wiring exists when the Init
		/// event is raised.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{

		}
		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Assigned on every load, postbacks included, so the title persists across button
			// clicks.
			header.Heading = "Domain Manager - StartFTPSite";
		}

		protected void btnStartFTPSite_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strFTPSiteName = tbFTPSiteName.Text;
				CHCCommon common = new CHCCommon();
							
				ElroLix.DomainManager.Response response = new Response();
				// StartFTPSite returns null when the manager throws; the ErrorDescription read
				// below then throws and the catch shows the generic message.
				response = StartFTPSite(strHostName, strHostPassword, strOwnerName, strFTPSiteName);

				lblError.Visible=true;
				lblError.Text = response.ErrorDescription;

				// Green only for a true Status; every other result is red.
				if (response.Status == true)
				{
					lblError.ForeColor=Color.Green;
				}
				else
				{
					lblError.ForeColor=Color.Red;
				}

			}
			catch
			{
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Passes null as the optional parameter to DomainManager.StartFTPSite and turns any
		/// exception into a null return.
		/// </summary>
		private Response StartFTPSite(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName)
		{
			Response res = new Response();
			
			try
			{				
				DomainManager doma = new DomainManager();				
				res = doma.StartFTPSite(strHostUserName,strHostPassword,strOwnerName,strFTPSiteName,null);
			}
			catch
			{
				res = null;
			}

			return res;
		}

		protected void btnStartFTPSiteSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strFTPSiteName = tbFTPSiteName.Text;
				
				string _strOptionalParam  = "";

				// No optional parameters are sent, so the OptionalParam element stays empty.
				_strOptionalParam = "";
				
				Response response = new Response();
				string _strResponse = StartFTPSite_SOAP(strHostName, strHostPassword, strOwnerName, strFTPSiteName, _strOptionalParam);
				
				// StartFTPSite_SOAP returns an empty string only after catching an exception, so
				// this branch reports a connection failure instead of parsing.
				if(_strResponse != "")
				{
					CHCCommon chcCommon = new CHCCommon();

					lblError.Visible=true;
					lblError.Text = chcCommon.GetNodeValue(_strResponse, "ErrorDescription");
					// bool.Parse accepts only "True" or "False" in any case; other Status text
					// throws FormatException into the generic catch.
					bool status = bool.Parse(chcCommon.GetNodeValue(_strResponse, "Status"));
					

					if (status== true)
					{
						lblError.ForeColor=Color.Green;
					}
					else
					{
						lblError.ForeColor=Color.Red;
					}

				}
				else
				{
					lblError.Visible=true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		private string StartFTPSite_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName, string strOptionalParam)
		{
			// Outside the try, so a missing APIURL setting throws on ToString and is caught by the
			// click handler. The setting needs a trailing "/" to give
			// ".../DomainManager.asmx?op=StartFTPSite".
			string _strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=StartFTPSite";
			CHCCommon chcCommon = null;
			string _strResponse = "";

			try
			{
				chcCommon = new CHCCommon();

				// The four user values pass through SecurityElement.Escape so markup characters
				// become entities; OptionalParam is inserted raw so it could carry an XML
				// fragment.
				string _strXml = "<?xml version='1.0' encoding='utf-8'?>"
					+ "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+ "<soap:Body>"
					+ "<StartFTPSite xmlns='http://tempuri.org/'>"
					+ "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
					+ "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
					+ "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
					+ "<FTPSiteName>" + System.Security.SecurityElement.Escape(strFTPSiteName) + "</FTPSiteName>"
					+ "<OptionalParam>" + strOptionalParam + "</OptionalParam>"
					+ "</StartFTPSite>"
					+ "</soap:Body>"
					+ "</soap:Envelope>";

				// "StartFTPSite" must match both the body element name and the op value in the
				// URL.
				_strResponse = chcCommon.SendRequest(_strXml,"StartFTPSite",_strURL);
			}
			catch
			{
				_strResponse = "";
			}

			return _strResponse;
		}		
	}
}
