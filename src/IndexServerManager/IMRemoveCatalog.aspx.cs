/*
 * Gives an operator a form to remove a website's index catalog by one of two routes, and reports
 * the outcome in lblError. The first button calls IndexServerManager.RemoveCatalog in-process and
 * reads the Response it returns. The second button wraps the same four form values in a SOAP
 * envelope and posts it to the RemoveCatalog operation under the configured APIURL. It then pulls
 * ErrorDescription and Status out of the reply text. Both routes show the message green when
 * Status is true and red otherwise, and any exception on either route ends in the same generic red
 * message.
 */
namespace ElroLix.IndexServerManager
{
	using System;
	using System.Drawing;
	using System.Configuration;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;
	
	/// <summary>
	///		Summary description for IMRemoveCatalog.
	/// </summary>
	public class IMRemoveCatalog : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label				lblError;
		protected System.Web.UI.HtmlControls.HtmlForm  Form1;
		protected System.Web.UI.WebControls.TextBox				tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox				tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox				tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox				tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbWebsiteName;
		protected System.Web.UI.WebControls.Button				btnRemoveCatalog;
		protected System.Web.UI.WebControls.Button				btnRemoveCatalogSOAP;
		protected System.Web.UI.WebControls.Label				lblInfo;

		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so the shared header always carries this
			// page's title.
			header.Heading			 = "Index Server Manager - RemoveCatalog";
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{   

		}
		#endregion

		protected void btnRemoveCatalog_Click(object sender, System.EventArgs e)
		{
			CHCCommon h7Common			 = new CHCCommon();
			try
			{
				string strHostUserName	 = tbHostName.Text;
				string strHostPassword	 = tbHostPassword.Text;
				string strOwnerName		 = tbOwnerName.Text;
				string strWebsiteName	 = tbWebsiteName.Text;
				Response oResponse		 = new Response();
				// The Response built on the line above is replaced at once. When RemoveCatalog
				// returns null, reading ErrorDescription below throws, and the catch shows the
				// generic message instead.
				oResponse				 = RemoveCatalog(strHostUserName,strHostPassword,
										   strOwnerName,strWebsiteName);
				
				lblError.Visible		 = true;
				lblError.Text			 = oResponse.ErrorDescription;
				if(oResponse.Status){
					lblError.ForeColor	 = Color.Green;
				}else{
					lblError.ForeColor	 = Color.Red;
				}
			}
			catch{
				lblError.Visible		 = true;
				lblError.Text			 = "Some unhandled exception occurred.";
				lblError.ForeColor		 = Color.Red;
			}
		}

		/// <summary>
		/// Passes null as the optional parameter. If building the manager or the call itself
		/// throws, this returns null rather than a Response.
		/// </summary>
		private Response RemoveCatalog(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
		{
			Response oResponse				 = new Response();
			try
			{
				IndexServerManager   oIndexServerManager	 = new IndexServerManager();
				oResponse					 = oIndexServerManager.RemoveCatalog(strHostUserName,strHostPassword,strOwnerName,strWebsiteName,null);
			}
			catch
			{
				oResponse					 = null;
			}
			return oResponse;
		}

		
		protected void btnRemoveCatalogSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName		 = tbHostName.Text;
				string strHostPassword		 = tbHostPassword.Text;
				string strOwnerName			 = tbOwnerName.Text;
				string strWebsiteName		 = tbWebsiteName.Text;

				// Left empty, so the envelope carries an empty OptionalParam element.
				string strArrayList			 = "";
				strArrayList				 = "";

				Response oResponse			 = new Response();
				string strResponse			 = RemoveCatalog_SOAP(strHostUserName,strHostPassword,
												strOwnerName,strWebsiteName,strArrayList);
				// An empty string is how RemoveCatalog_SOAP signals that its request threw, so it
				// is reported as a connection failure.
				if(strResponse != ""){
					CHCCommon h7Common		 = new CHCCommon();
					lblError.Visible		 = true;
					lblError.Text			 = h7Common.GetNodeValue(strResponse,"ErrorDescription");
					// bool.Parse throws on a missing Status or one it cannot read as true or
					// false. Control then goes to the catch, which overwrites the description just
					// shown.
					bool blnStatus			 = bool.Parse(h7Common.GetNodeValue(strResponse,"Status"));
					if(blnStatus){
						lblError.ForeColor	 = Color.Green;
					}
					else{
						lblError.ForeColor	 = Color.Red;
					}
				}
				else{
					lblError.Visible		 = true;
					lblError.Text			 = "Unable to connect HC7API";
					lblError.ForeColor		 = Color.Red;
				}

			}
			catch{
				lblError.Visible		 = true;
				lblError.Text			 = "Some unhandled exception occurred.";
				lblError.ForeColor		 = Color.Red;
			}
		}

		private string RemoveCatalog_SOAP(
			string strHostUserName, 
			string strHostPassword, 
			string strOwnerName, 
			string strWebsiteName, 
			string strOptionalParam)
		{
			// Built before the try, so a missing APIURL setting throws out to the click handler's
			// catch instead of returning an empty string. The setting is joined as is, so it must
			// end with the path separator that comes before the .asmx name.
			string strURL					 = ConfigurationSettings.AppSettings["APIURL"].ToString() + "IndexServerManager.asmx?op=RemoveCatalog";
			CHCCommon h7Common				 = null;
			string strResponse				 = "";
			try
			{
				h7Common					 = new CHCCommon();
				// The four user values are XML-escaped, turning ampersands, angle brackets, quotes
				// and apostrophes into entities. OptionalParam is inserted raw so that a caller
				// can pass markup.
				string post_data			 = "<?xml version='1.0' encoding='utf-8'?>"
												+ "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
												+ "<soap:Body>"
												+ "<RemoveCatalog xmlns='http://tempuri.org/'>"
												+ "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
												+ "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
												+ "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
												+ "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"
												+ "<OptionalParam>" + strOptionalParam + "</OptionalParam>"
												+ "</RemoveCatalog>"
												+ "</soap:Body>"
												+ "</soap:Envelope>";
				strResponse					 = h7Common.SendRequest(post_data,"RemoveCatalog",strURL);
			}
			catch
			{
				// Any exception from CHCCommon.SendRequest collapses to an empty reply, which the
				// click handler reads as a failed connection.
				strResponse					 = "";		
			}
			return strResponse;
		}
	}
}
