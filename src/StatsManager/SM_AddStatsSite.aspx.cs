/*
 * Test form that registers a statistics site with AddStatsSite. It does this either in process
 * through StatsManager or as a SOAP call to StatsManager.asmx at the configured API address. Both
 * click handlers read the credentials, owner and site name from the text boxes and only report the
 * outcome: ErrorDescription goes to lblError, green when the status is true and red otherwise. Any
 * exception shows a fixed message. The in-process path passes null as optional parameters; the
 * SOAP path sends an empty OptionalParam element.
 */
namespace ElroLix.StatsManager
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for SM_AddStatsSite.
	/// </summary>
	public class SMAddStatsSite : System.Web.UI.Page
	{
		#region "Form Controls"
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbSiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbSiteName;
		protected System.Web.UI.WebControls.Button btnAddStatSite;
		#endregion
		protected System.Web.UI.WebControls.Button btnAddStatSiteSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The heading is set on every request, postbacks included, because there is no
			// IsPostBack check here.
			header.Heading = "Stats Manager - AddStatsSite";
			// Put user code to initialize the page here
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

		#region "Button Clicks"
		protected void btnAddStatSite_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strSiteName = tbSiteName.Text;
				
				CHCCommon objCHCCommon = new CHCCommon();

				Response objResponse = new Response();
				// AddStatsSite returns null on an exception, so the next field read throws and the
				// catch below shows the generic message.
				objResponse = AddStatsSite(strHostName, strHostPassword, strOwnerName, strSiteName);

				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;

				if(objResponse.Status == true)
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
		/// Passes null as the optional parameter node; any exception from StatsManager becomes a
		/// null return.
		/// </summary>
		private Response AddStatsSite(string strHostUserName, string strHostPassword, string strOwnerName, string strSiteName)
		{
			Response objResponse = new Response();

			try
			{
				StatsManager objStatsManager = new StatsManager();
				objResponse = objStatsManager.AddStatsSite(strHostUserName, strHostPassword, strOwnerName, strSiteName, null);
			}
			catch
			{
				objResponse = null;
			}

			return objResponse;
		}

		protected void btnAddStatSiteSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strSiteName = tbSiteName.Text;

				string strOptionalParam = "";
				// An empty string produces an empty OptionalParam element in the envelope.
				strOptionalParam = "";
				Response objResponse = new Response();

				string strRespSOAP = AddStatsSite_SOAP(strHostName, strHostPassword, strOwnerName, strSiteName, strOptionalParam);

				// An empty reply means SendRequest could not complete the HTTP call.
				if(strRespSOAP != "")
				{
					CHCCommon objCommon = new CHCCommon();

					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strRespSOAP, "ErrorDescription");
					// A reply without a Status element gives "", so bool.Parse throws and the
					// generic message appears.
					bool bStatus = bool.Parse(objCommon.GetNodeValue(strRespSOAP, "Status"));

					if(bStatus == true)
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

		private string AddStatsSite_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strSiteName, string strOptionalParam)
		{
			// APIURL is read outside the try, so a missing setting surfaces in the click handler's
			// catch. It must end where the service file name appends directly.
			string strMethodName = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "StatsManager.asmx?op=AddStatsSite";
			CHCCommon objCommon = null;
			string strResponse = "";
				
			try
			{				
				objCommon = new CHCCommon();
				// The site name goes in as the WebsiteName element, escaped like the credentials,
				// while strOptionalParam is inserted unescaped as markup.
				string str_xml = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><AddStatsSite xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><WebsiteName>" + System.Security.SecurityElement.Escape(strSiteName) + "</WebsiteName><OptionalParam>" + strOptionalParam + "</OptionalParam></AddStatsSite></soap:Body></soap:Envelope>";
				// The SOAPAction names AddStatsSite to match the operation element in the body.
				strResponse = objCommon.SendRequest(str_xml, "AddStatsSite", strMethodName);
			}
			catch
			{
				strResponse = "";
			}

			return strResponse;
		}
		#endregion
	}
}
