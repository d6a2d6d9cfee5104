/*
 * Deletes a statistics site for an owner by one of two routes, each with its own button. One is a
 * direct call through a local StatsManager object. The other is a hand-built SOAP envelope posted
 * to StatsManager.asmx at the configured API base address. The site name can arrive from the query
 * string on first load. Both routes send the host credentials, owner name and site name with no
 * optional parameters, and they turn helper failures into a null Response or an empty string. The
 * result is shown in lblError in green or red.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ElroLix.StatsManager
{
	/// <summary>
	/// Code-behind whose protected fields are bound by ASP.NET to the page's controls with the same
	/// IDs.
	/// </summary>
	public class SMDeleteStatsSite : System.Web.UI.Page
	{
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
		protected System.Web.UI.WebControls.Button btnDeleteStatSite;
		protected System.Web.UI.WebControls.Button btnDeleteStatSiteSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            header.Heading = "Stats Manager - DeleteStatsSite";
			// Lets a link prefill the site name. Page_Load runs on postbacks too, and before the
			// button handlers, so the box is set only on the first load and a typed value is kept
			// on postback.
			if ( !IsPostBack && Request.QueryString["SiteName"]!=null )
			{
				// The query value is taken unchanged; whether the site exists is checked only when
				// the delete is sent.
				tbSiteName.Text = Request.QueryString["SiteName"];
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

		/// <summary>
		/// Direct route: nothing is parsed from the boxes, so failures come only from the service
		/// call or a null result.
		/// </summary>
		protected void btnDeleteStatSite_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strSiteName = tbSiteName.Text;
				
				ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
				Response response = new Response();

				// DeleteStatsSite returns null when StatsManager throws; reading ErrorDescription
				// then throws and the catch shows the generic message instead of a service
				// description.
				response = DeleteStatsSite(strHostUserName, strHostPassword, strOwnerName, strSiteName);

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
		/// Wraps StatsManager.DeleteStatsSite with null as the optional-parameter argument and maps
		/// any exception to a null return.
		/// </summary>
		private Response DeleteStatsSite(string strHostUserName,string strHostPassword,string strOwnerName,string strSiteName)
		{
			Response oResponse = new Response();
    
			try 
			{     
				// Instantiate a StatsManger class
				StatsManager objStatsManager = new StatsManager();

				// Call the method to retrive DeleteStatsSite response
				oResponse = objStatsManager.DeleteStatsSite(strHostUserName,strHostPassword,strOwnerName,
					strSiteName,null);
			} 
			catch 
			{
				oResponse = null;
			}
			return oResponse;     
		}

		/// <summary>
		/// SOAP route: sends the same four values, but parses the reply out of raw XML text.
		/// </summary>
		protected void btnDeleteStatSiteSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				// The site name is held as strWebsiteName here and travels in the envelope's
				// WebsiteName element.
				string strWebsiteName = tbSiteName.Text;
				string strOptionalParam = "";

				// No optional parameters are sent, so OptionalParam goes out empty.
				strOptionalParam = "";
				
				Response response = new Response();

                
                
				// Call the method to retrive DeleteStatsSite response in SOAP format
                string strResult = DeleteStatsSite_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);

                // An empty result means DeleteStatsSite_SOAP caught an exception while building or
                // sending the request.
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
        /// Builds the DeleteStatsSite envelope in the tempuri.org namespace, with the site name in
        /// the WebsiteName element, and posts it through CHCCommon.SendRequest. Returns the reply
        /// text, or an empty string if anything inside the try throws.
        /// </summary>
        private string DeleteStatsSite_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strSiteName, string strOptionalParam)
        {
            // This line sits outside the try, so a missing APIURL setting throws past this
            // method's catch and shows as the generic message. The base must end with a path
            // separator because StatsManager.asmx is appended directly.
            string strUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "StatsManager.asmx?op=DeleteStatsSite";

            ElroLix.Common.CHCCommon objCommon = null;

            string strResponse = ""; //return Response

            try
            {

                objCommon = new ElroLix.Common.CHCCommon();
                string strReq;

                strReq = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>";
                strReq = strReq + "<soap:Body>";
                strReq = strReq + "<DeleteStatsSite xmlns='http://tempuri.org/'>";
                strReq = strReq + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>";
                strReq = strReq + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>";
                strReq = strReq + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>";
                strReq = strReq + "<WebsiteName>" + System.Security.SecurityElement.Escape(strSiteName) + "</WebsiteName>";
                // Inserted without escaping so any markup in it stays XML; the caller passes an
                // empty string.
                strReq = strReq + "<OptionalParam>" + strOptionalParam + "</OptionalParam>";
                strReq = strReq + "</DeleteStatsSite>";
                strReq = strReq + "</soap:Body>";
                strReq = strReq + "</soap:Envelope>";

                strResponse = objCommon.SendRequest(strReq, "DeleteStatsSite", strUrl);

            }
            catch
            {
                strResponse = "";
            }

            return strResponse;

        }
	}
}
