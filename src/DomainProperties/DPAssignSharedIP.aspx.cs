/*
 * Assigns a shared IP address to a website, either by calling DomainProperties.AssignSharedIP
 * in-process or by posting a SOAP envelope to the DomainProperties web service. The two click
 * handlers read the same five text boxes and pass them to the AssignSharedIP wrapper or to
 * AssignSharedIP_SOAP. Both show the returned ErrorDescription in lblError, green when Status is
 * true and red otherwise. Neither route sends optional parameters: the direct call passes null,
 * and the SOAP call sends an empty OptionalParam element.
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
using System.Web.Services.Protocols;

namespace ElroLix.DomainProperties
{
    public partial class DPAssignSharedIP : System.Web.UI.Page
    {
        /// <summary>
        /// Only sets the heading; all work happens in the click handlers.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            header.Heading = "Domain Properties - AssignSharedIP";

        }

        protected void btnAssignSharedIP_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of DomainProperties.AssignSharedIP method
                string strHostUserName   =   tbHostName.Text;
                string strHostPassword   =   tbHostPassword.Text; 
                string strWebsiteName    =   tbWebsiteName.Text;
                string strOwnerName      =   tbOwnerName.Text;
                string strIPAddress      =   tbIPAddress.Text;

                CHCCommon objCommon= new CHCCommon();
                Response objResponse = new Response();
                // The wrapper takes the owner before the IP address and website, then reorders
                // them for the library call; keep both positional orders in mind when editing
                // either signature.
                objResponse = AssignSharedIP(strHostUserName, strHostPassword, strOwnerName, strIPAddress, strWebsiteName);

                //Check whether the response object is created.
                lblError.Visible = true;
                // If the wrapper returned null, this read throws, and the catch below shows the
                // generic message instead of the service's text.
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

        //Function call to DomainProperties.AssignSharedIP method.
        public Response AssignSharedIP(string strHostUserName, string strHostPassword, string strOwnerName, string strIPAddress, string strWebsiteName)
        {
            Response objResponse = new Response();
            try
            {
                DomainProperties objDomainProperties = new DomainProperties();
                // The argument order here is website, IP, owner, then null for the optional
                // parameters, which differs from this method's own parameter order.
                objResponse = objDomainProperties.AssignSharedIP(strHostUserName, strHostPassword, strWebsiteName, strIPAddress, strOwnerName,null);
            }
            catch
            {
                objResponse = null;
            }
            return objResponse;
        }

        /// <summary>
        /// Takes the same inputs as the direct route, but the reply comes back as XML text and is
        /// read node by node.
        /// </summary>
        protected void btnAssignSharedIPSOAP_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of DomainProperties.AssignSharedIP method
                string strHostUserName   =   tbHostName.Text;
                string strHostPassword   =   tbHostPassword.Text; 
                string strWebsiteName    =   tbWebsiteName.Text;
                string strOwnerName      =   tbOwnerName.Text;
                string strIPAddress      =   tbIPAddress.Text;
                // Left empty, so the envelope carries an OptionalParam element with no content.
                string strOptionalParam  =   "";
                strOptionalParam = "";
                Response objResponse = new Response();

                string strResponse = AssignSharedIP_SOAP(strHostUserName, strHostPassword, strOwnerName, strIPAddress, strWebsiteName , strOptionalParam);
                // An empty string means the SOAP helper caught an exception or got no reply text;
                // either case is shown as a connection failure.
                if (strResponse != "")
                {
                    CHCCommon objCommon = new CHCCommon();

                    /*Check whether the response object is created.*/
                    lblError.Visible = true;
                    lblError.Text    = objCommon.GetNodeValue(strResponse, "ErrorDescription");
                    // Status is read from the reply text; a missing or non-boolean value makes
                    // bool.Parse throw into the catch.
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

        //Function call to DomainProperties.AssignSharedIP web method over SOAP.
        private string AssignSharedIP_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strIPAddress, string strWebsiteName, string strOptionalParam)
        {
            // Built before the try, so a missing APIURL setting throws out to the click handler;
            // APIURL is joined to the page name without adding a separator.
            string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=AssignSharedIP";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // Text fields are escaped, so a website name typed as "a<b" goes out as "a&lt;b";
                // OptionalParam is inserted raw and is empty here.
                string strPostData = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><AssignSharedIP xmlns='http://tempuri.org/'>"

                                     /*Parameters of DomainProperties.AssignSharedIP method*/

                                     + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
                                     + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
                                     + "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"
                                     + "<IPAddress>" + System.Security.SecurityElement.Escape(strIPAddress) + "</IPAddress>"
                                     + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
                                     + "<OptionalParam>" + strOptionalParam + "</OptionalParam>"

                                     + "</AssignSharedIP></soap:Body></soap:Envelope>";


                strResponse = objCommon.SendRequest(strPostData, "AssignSharedIP", strURL);
            }
            catch
            {
                // Any failure yields an empty string rather than an exception.
                strResponse = "";
            }
            return strResponse;
        }


    }
}
