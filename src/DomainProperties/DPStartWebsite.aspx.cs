/*
 * Starts a website for an owner, either through an in-process DomainProperties.StartWebsite call
 * or by posting a SOAP StartWebsite request to the DomainProperties service under APIURL. Each
 * click handler reads the host credentials, owner and website name from the text boxes and runs
 * one path. It then shows the returned description in lblError, green when Status is true and red
 * otherwise. No data comes back for display, so the form has no grid and stores nothing in
 * Session.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Services.Protocols;
using System.Data.SqlClient;
using System.Configuration;
using ElroLix.Common;
namespace ElroLix.DomainProperties
{
	public class DPStartWebsite : System.Web.UI.Page
	{
		protected Includes.Header header;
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
		protected System.Web.UI.WebControls.Button btnStartWebsite;
		protected System.Web.UI.WebControls.Button btnStartWebsiteSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;
	
		/// <summary>
		/// Runs on every request, postbacks included, before the click handlers.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Domain Properties - StartWebsite";
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent is empty, so this override only forwards to the base Page, which
		/// raises the Init event.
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

        /// <summary>
        /// Direct path. A null result from StartWebsite makes reading ErrorDescription throw
        /// NullReferenceException, which the catch reports as the generic message.
        /// </summary>
        protected void btnStartWebsite_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strOwnerName = tbOwnerName.Text;

                CHCCommon objCommon = new CHCCommon();
                Response objresponse = new Response();
                objresponse = this.StartWebsite(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);

                lblError.Visible = true;
                lblError.Text = objresponse.ErrorDescription;

                // Only Status picks the colour; the description is shown as returned on success or
                // failure.
                if (objresponse.Status)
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


        /// <summary>
        /// Builds a new DomainProperties on every call and passes null as the optional parameter.
        /// Any exception is swallowed and returned as a null Response.
        /// </summary>
        public Response StartWebsite(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
        {
            Response objresponse = new Response();
            try
            {
                DomainProperties objCommon = new DomainProperties();
                objresponse = objCommon.StartWebsite(strHostUserName, strHostPassword, strWebsiteName, strOwnerName,null);

            }
            catch
            {
                objresponse = null;
            }

            return objresponse;
        }


        /// <summary>
        /// SOAP path with an empty OptionalParam. An empty reply string means the helper caught an
        /// exception or got nothing back, and it is shown as the connect-failure message.
        /// </summary>
        protected void btnStartWebsiteSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strOwnerName = tbOwnerName.Text;
                string strOptionalParam = "";
                strOptionalParam="";
                Response objresponse = new Response();
                string responseMsg = StartWebsite_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);
                if (responseMsg != "")
                {
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(responseMsg, "ErrorDescription");
                    // bool.Parse accepts only True or False, ignoring case and surrounding
                    // whitespace. A null or any other value throws, and the catch shows the
                    // generic message.
                    bool isSuccess = bool.Parse(objCommon.GetNodeValue(responseMsg, "Status"));
                    if (isSuccess)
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

        /// <summary>
        /// The APIURL setting is read outside the try, so a missing key throws
        /// NullReferenceException to the click handler. The setting must end with a path separator
        /// because the endpoint is appended directly.
        /// </summary>
        private string StartWebsite_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
        {
            string apiurl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=StartWebsite";

            CHCCommon objCommon = null;
            string responseMsg = "";
            try
            {
                objCommon = new CHCCommon();
                // In this body WebsiteName comes before OwnerName. SecurityElement.Escape turns &,
                // <, >, and both quote characters into entities in each user value; OptionalParam
                // is inserted verbatim and is always empty here.
                string requestmsg = "<?xml version='1.0' encoding='utf-8'?>" +
                                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                                      "<soap:Body>" +
                                        "<StartWebsite xmlns='http://tempuri.org/'>" +
                                          "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                                          "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                                          "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" +
                                          "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                                          "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
                                        "</StartWebsite>" +
                                      "</soap:Body>" +
                                    "</soap:Envelope>";

                // The second argument names the StartWebsite operation. Any exception is swallowed
                // and returned as an empty string.
                responseMsg = objCommon.SendRequest(requestmsg, "StartWebsite", apiurl);

            }
            catch
            {
                responseMsg = "";
            }
            return responseMsg;
        }       



     
    }
}
