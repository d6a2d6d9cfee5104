/*
 * Deletes a mail domain, chosen by host credentials, owner name and domain name, either through
 * MailManager.DeleteMailDomain in-process or through the MailManager web service over SOAP. Each
 * button handler reads the four text boxes, calls its helper, and reports ErrorDescription in
 * lblError, green when Status is true and red otherwise. No optional parameters are sent on either
 * route. The helpers swallow exceptions, returning null or an empty string, and the handlers turn
 * these into red messages.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ElroLix.Includes;
using ElroLix.Common;

namespace ElroLix.MailManager
{
    public partial class MMDeleteMailDomain : System.Web.UI.Page
    {
        /// <summary>
        /// Only sets the heading; the deletion happens in the click handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            header.Heading = "Mail Manager - DeleteMailDomain";

        }

        /// <summary>
        /// Calls the empty InitializeComponent before base.OnInit raises the Init event.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        protected void btnDeleteMailDomain_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of MailManager.DeleteMailDomain method
                string strHostUserName   =   tbHostName.Text;
                string strHostPassword   =   tbHostPassword.Text; 
                string strOwnerName      =   tbOwnerName.Text;
                string strMailDomainName =   tbMailDomainName.Text;

                CHCCommon objCommon= new CHCCommon();
                Response objResponse = new Response();
                // A null from the helper makes the ErrorDescription read throw, so the catch shows
                // the generic message instead of the service's text.
                objResponse = DeleteMailDomain(strHostUserName, strHostPassword, strOwnerName, strMailDomainName);

                //Check whether the response object is created.
                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                if (objResponse.Status)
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
                //Some unhandled exception has occured.
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        //Function call to MailManager.DeleteMailDomain method.
        private Response DeleteMailDomain(string strHostUserName, string strHostPassword, string strOwnerName, string strMailDomainName)
        {
            ElroLix.MailManager.Response objResponse = new ElroLix.MailManager.Response();
            try
            {
                MailManager objMailManager = new MailManager();
                // Passes null as the last argument, so no optional parameters reach the library.
                objResponse = objMailManager.DeleteMailDomain(strHostUserName, strHostPassword, strOwnerName, strMailDomainName,null);
            }
            catch
            {
                // The exception is dropped and null is returned.
                objResponse = null;
            }
            return objResponse;
        }

        /// <summary>
        /// The SOAP route reads the reply as text, pulling ErrorDescription and Status by node
        /// name.
        /// </summary>
        protected void btnDeleteMailDomainSOAP_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of MailManager.DeleteMailDomain method
                string strHostUserName   =   tbHostName.Text;
                string strHostPassword   =   tbHostPassword.Text; 
                string strOwnerName      =   tbOwnerName.Text;
                string strMailDomainName =   tbMailDomainName.Text;
                // Kept empty; it becomes an empty OptionalParam element in the envelope.
                string strOptionalParam  =   "";
                strOptionalParam = "";
                Response objResponse = new Response();

                string strResponse = DeleteMailDomain_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailDomainName, strOptionalParam);
                // An empty string comes from the helper's catch or from an empty reply, and either
                // is shown as a connection failure.
                if (strResponse != "")
                {
                    CHCCommon objCommon = new CHCCommon();

                    /*Check whether the response object is created.*/
                    lblError.Visible = true;
                    lblError.Text    = objCommon.GetNodeValue(strResponse, "ErrorDescription");
                    // Status must read True or False; any other text makes bool.Parse throw, and
                    // the generic message is shown.
                    bool bStatus    = bool.Parse(objCommon.GetNodeValue(strResponse, "Status"));
                    if (bStatus)
                    {
                        lblError.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else // if (strResponse=="")
                {
                    /*Some unhandled exception has occured.*/
                    lblError.Visible = true;
                    lblError.Text    = "Unable to connect HC7API";
                    lblError.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                /*Some unhandled exception has occured.*/
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        //Function call to MailManager.DeleteMailDomain web method over SOAP.
        private string DeleteMailDomain_SOAP(string strHostUserName, string strHostPassword, string strOwnerName,string strMailDomainName, string strOptionalParam)
        {
            // Read before the try, so a missing APIURL key throws out to the click handler; no
            // separator is inserted between APIURL and the page name.
            string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "MailManager.asmx?op=DeleteMailDomain";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // The body element and its namespace must match the web method and the namespace
                // the service declares. Text values are escaped, so "a&b" is sent as "a&amp;b".
                // OptionalParam is inserted raw and must be well-formed XML or empty; here it is
                // empty.
                string strPostData = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><DeleteMailDomain xmlns='http://tempuri.org/'>"

                                     /*Parameters of MailManager.DeleteMailDomain method*/
                                     + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
                                     + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
                                     + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
                                     + "<MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName>"
                                     + "<OptionalParam>" + strOptionalParam + "</OptionalParam>"

                                     + "</DeleteMailDomain></soap:Body></soap:Envelope>";


                // SendRequest gets the envelope, the web method name and the URL; any exception
                // turns into an empty string below.
                strResponse = objCommon.SendRequest(strPostData, "DeleteMailDomain", strURL);
            }
            catch
            {
                strResponse = "";
            }
            return strResponse;
        }


    }
}
