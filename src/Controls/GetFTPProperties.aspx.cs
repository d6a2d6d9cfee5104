/*
 * Returns the properties of an FTP site as XML, for a request that carries host credentials, owner
 * name and site name. Page_Load checks the four request values and calls GetFTPSitePrp. It writes
 * the XML with a text/xml content type, or else the error description that GetFTPSitePrp stored in
 * strErrorDescription; the call must come first because that field is only set there.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using ElroLix.DomainManager;

namespace ElroLix.Controls 
{
    public class GetFTPProperties : System.Web.UI.Page
    {
        /// <summary>
        /// Set only inside GetFTPSitePrp; it is left empty when the service call throws before
        /// assignment or returns null.
        /// </summary>
        string strErrorDescription = "";
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string strHostName = Request["HostName"];
                string strHostPassword = Request["HostPassword"];
                string strOwnerName = Request["OwnerName"];
                string strFTPSiteName = Request["FTPSiteName"];


                // Every one of the four values must be non-empty; otherwise no service call is
                // made and the fixed message is written.
                if (!string.IsNullOrEmpty(strHostName) && !string.IsNullOrEmpty(strHostPassword) && !string.IsNullOrEmpty(strOwnerName) && !string.IsNullOrEmpty(strFTPSiteName))
                {
                    Response.Clear();
                    string strResponse = GetFTPSitePrp(strHostName, strHostPassword, strOwnerName, strFTPSiteName);
                    if (strResponse != "")
                    {
                        Response.Clear();
                        Response.ContentType = "text/xml";
                        // Response.End stops page processing, so no page markup follows the XML.
                        Response.Write( strResponse);
                        Response.End();
                    }
                    else
                    {
                        Response.Clear();
                        Response.Write(strErrorDescription);
                        Response.End();

                    }
                }
                else
                {
                    Response.Clear();
                    Response.Write("Unable to load properties.");
                    Response.End();
                }
            }
            else
            {
                Response.Clear();
                Response.End();
            }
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

        private string GetFTPSitePrp(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName)
        {
            string strResponse = "";
            ElroLix.DomainManager.Response objResponse = new ElroLix.DomainManager.Response();
            try
            {
                ElroLix.DomainManager.DomainManager objDomainManager = new ElroLix.DomainManager.DomainManager();


                objResponse = objDomainManager.GetFTPProperties(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName,null);

                if (objResponse != null)
                {
                    strErrorDescription = objResponse.ErrorDescription;
                    // When Status is false, the XML is skipped, and the empty string tells
                    // Page_Load to write the error text instead.
                    if (objResponse.Status)
                    {
                        strResponse = objResponse.Result.OuterXml;
                    }
                }

            }
            catch
            {
                // Any exception becomes an empty result, and strErrorDescription keeps whatever
                // was assigned before the throw.
                strResponse = "";
            }
            return strResponse;
        }
    }
}
