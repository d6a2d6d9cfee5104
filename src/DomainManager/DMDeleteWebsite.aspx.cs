/*
 * Deletes a website for an owner by one of two paths, chosen by which button posts back. The
 * direct path calls DomainManager.DeleteWebsite in process and reads the Response object it
 * returns. The SOAP path builds a SOAP envelope as text, posts it with CHCCommon.SendRequest to
 * the address in the APIURL setting, and pulls ErrorDescription and Status out of the reply string
 * with CHCCommon.GetNodeValue. Both paths show the service's description in lblError, green when
 * Status is true and red otherwise. Any exception the handlers catch becomes one generic red
 * message.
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
namespace ElroLix.DomainManager
{
	public class DMDeleteWebsite : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.RequiredFieldValidator RFvtbWebsiteName;
		protected System.Web.UI.WebControls.Button btnDeleteWebsite;
		protected System.Web.UI.WebControls.Button btnDeleteWebsiteSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;
	
		/// <summary>
		/// Runs on every request, postbacks included, and before the click handlers, so the heading
		/// is in place whichever button was pressed.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Domain Manager - DeleteWebsite";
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
        /// Direct path. If DeleteWebsite hands back null after swallowing its own failure, reading
        /// ErrorDescription below throws NullReferenceException, and the catch turns that into the
        /// generic message.
        /// </summary>
        protected void btnDeleteWebsite_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                

                CHCCommon objCommon = new CHCCommon();
                Response objresponse = new Response();
                // The Response created on the line above is discarded and replaced by the
                // wrapper's result, which may be null.
                objresponse = this.DeleteWebsite(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);

                lblError.Visible = true;
                lblError.Text = objresponse.ErrorDescription;

                // Only Status picks the colour; the text is whatever description the service
                // returned on success or failure.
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
        /// Wraps DomainManager.DeleteWebsite and passes null as the optional parameter. Any
        /// exception from constructing the manager or from the call is swallowed and reported to
        /// the caller as a null Response, never rethrown.
        /// </summary>
        private Response DeleteWebsite(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
        {
            Response objresponse = new Response();
            try
            {
                DomainManager objCommon = new DomainManager();
                objresponse = objCommon.DeleteWebsite(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, null);

            }
            catch
            {
                objresponse = null;
            }

            return objresponse;
        }

        /// <summary>
        /// SOAP path, sending an empty OptionalParam. DeleteWebsite_SOAP returns an empty string
        /// when its request throws, and an empty reply is shown as the connect-failure message
        /// rather than parsed.
        /// </summary>
        protected void btnDeleteWebsiteSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strOptionalParam = "";
                strOptionalParam = "";
                Response objresponse = new Response();
                string responseMsg = DeleteWebsite_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strOptionalParam);
                if (responseMsg != "")
                {
                    CHCCommon objCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCommon.GetNodeValue(responseMsg, "ErrorDescription");
                    // bool.Parse accepts only True or False, ignoring case and surrounding
                    // whitespace. A null or any other node value throws, and the catch shows the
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
        /// NullReferenceException up to the click handler. The setting must end with a path
        /// separator, because the endpoint and operation query are appended directly.
        /// </summary>
        private string DeleteWebsite_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
        {
            string apiurl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=DeleteWebsite";

            CHCCommon objCommon = null;
            string responseMsg = "";
            try
            {
                objCommon = new CHCCommon();
                // Each user value goes through SecurityElement.Escape, which turns &, <, >, double
                // and single quotes into entities, so a name such as a&b keeps the envelope
                // well-formed. OptionalParam is inserted unescaped so that a caller can pass a
                // ready-made XML fragment; here it is always empty.
                string requestmsg = "<?xml version='1.0' encoding='utf-8'?>" +
                                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                                      "<soap:Body>" +
                                        "<DeleteWebsite xmlns='http://tempuri.org/'>" +
                                          "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                                          "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                                          "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                                          "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" +
                                          "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
                                        "</DeleteWebsite>" +
                                      "</soap:Body>" +
                                    "</soap:Envelope>";

                // The second argument names the operation. Any exception from the request is
                // swallowed and surfaces to the caller as an empty string.
                responseMsg = objCommon.SendRequest(requestmsg, "DeleteWebsite", apiurl);

            }
            catch
            {
                responseMsg = "";
            }
            return responseMsg;
        }

	}
}
