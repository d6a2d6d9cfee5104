/*
 * Form page that adds a shared SSL entry for a website, by either of two routes.
 * btnAddSharedSSL_Click packs the anonymous-access choice and the read and write check boxes into
 * a Parameters XmlNode and calls AddSharedSSL, which wraps the in-process SSLManager.
 * btnAddSharedSSLSOAP_Click writes the same three parameters as an XML string and sends them,
 * together with the textbox values, through AddSharedSSL_SOAP. Both show the returned description
 * in lblError, green on a true status and red otherwise, and any exception produces a generic red
 * message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using System.Configuration;

namespace ElroLix.SSLManager
{
	/// <summary>
	/// Summary description for SSLAddSharedSSL.
	/// </summary>
	public class SSLAddSharedSSL : System.Web.UI.Page
	{
        #region Controls
        protected ElroLix.Includes.Header header;
        protected Label lblError;
        protected HtmlForm Form1;
        protected TextBox tbHostName;
        protected RequiredFieldValidator RFVtbHostName;
        protected TextBox tbHostPassword;
        protected RequiredFieldValidator RFVtbHostPassword;
        protected TextBox tbOwnerName;
        protected RequiredFieldValidator RFVtbOwnerName;
        protected TextBox tbWebsiteName;
        protected RequiredFieldValidator RFVtbWebsiteName;
        protected TextBox tbSSLName;
        protected RequiredFieldValidator RFVtbSSLName;
        protected TextBox tbSSLPath;
        protected RequiredFieldValidator RFVtbSSLPath;
        /// <summary>
        /// Its selected value is sent as the AllowAnonymous parameter unchanged; with nothing
        /// selected, SelectedValue is an empty string.
        /// </summary>
        protected RadioButtonList rAllowAnonymous;
        protected CheckBox chkReadAccess;
        protected CheckBox chkWriteAccess;
        protected Button btnAddSharedSSL;
        protected Button btnAddSharedSSLSOAP;
        protected Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
        #endregion Controls
        /*********************** CODE ***********************/
        #region Page_Load
        protected void Page_Load(object sender, System.EventArgs e)
        {
            header.Heading = "SSL Manager - AddSharedSSL";
        }
        #endregion Page_Load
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
        #region AddSharedSSL
        protected void btnAddSharedSSL_Click(object sender, EventArgs e)
        {
            // Created outside the try, so a failure while constructing it is not caught by this
            // handler.
            CHCCommon objCHCCommon = new CHCCommon();
            try
            {
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strSSLName = tbSSLName.Text;
                string strSSLPath = tbSSLPath.Text;

                System.Xml.XmlDocument xOriginalDoc = new System.Xml.XmlDocument();
                System.Xml.XmlNode xOptionalParam = xOriginalDoc.CreateNode(System.Xml.XmlNodeType.Element, "Parameters", "");
                // Each node returned by AddParameter is deep-copied into xOriginalDoc with
                // ImportNode and then appended to the Parameters element. xOriginalDoc owns that
                // element but never contains it.
                xOptionalParam.AppendChild(xOriginalDoc.ImportNode(objCHCCommon.AddParameter("AllowAnonymous", rAllowAnonymous.SelectedValue), true));
                // bool.ToString gives "True" or "False", which matches the text the SOAP route
                // sends for the same check boxes.
                xOptionalParam.AppendChild(xOriginalDoc.ImportNode(objCHCCommon.AddParameter("ReadAccess", chkReadAccess.Checked.ToString()), true));
                xOptionalParam.AppendChild(xOriginalDoc.ImportNode(objCHCCommon.AddParameter("WriteAccess", chkWriteAccess.Checked.ToString()), true));

                Response objResponse = new Response();
                // The order here is SSL name, path, then website name, and AddSharedSSL forwards
                // them to the manager in that order. A null return makes the next line throw into
                // the catch.
                objResponse = AddSharedSSL(strHostName, strHostPassword, strOwnerName, strSSLName, strSSLPath, strWebsiteName, xOptionalParam);
                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                if (objResponse.Status == true)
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
        /// Swallows any manager exception and returns null, leaving the caller to fail on the null.
        /// </summary>
        private Response AddSharedSSL(string strHostUserName, string strHostPassword, string strOwnerName, string strSSLName, string strSSLPath, string strWebsiteName, System.Xml.XmlNode xOptionalParam)
        {
            Response objResponse = new Response();
            try
            {
                SSLManager objSSLManager = new SSLManager();
                objResponse = objSSLManager.AddSharedSSL(strHostUserName, strHostPassword, strOwnerName, strSSLName, strSSLPath, strWebsiteName, xOptionalParam);
            }
            catch
            {
                objResponse = null;
            }
            return objResponse;
        }
        #endregion AddSharedSSL
        #region AddSharedSSL_SOAP
        protected void btnAddSharedSSLSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strWebsiteName = tbWebsiteName.Text;
                string strSSLName = tbSSLName.Text;
                string strSSLPath = tbSSLPath.Text;
                string strOptionalParam = "";

                // String form of the three parameters built by the direct route. For example, with
                // read checked and write unchecked, the last two entries read <Parameter
                // Name="ReadAccess">True</Parameter><Parameter
                // Name="WriteAccess">False</Parameter>.
                strOptionalParam = "<Parameters>" +
                                        "<Parameter Name=\"AllowAnonymous\">" + rAllowAnonymous.SelectedValue + "</Parameter>" +
                                        "<Parameter Name=\"ReadAccess\">" + chkReadAccess.Checked.ToString() + "</Parameter>"+
                                        "<Parameter Name=\"WriteAccess\">" + chkWriteAccess.Checked.ToString() + "</Parameter>" +
                                    "</Parameters>";

                Response objResponse = new Response();
                // An empty return means the SOAP helper failed to build or send the request.
                string strSOAPResponse = AddSharedSSL_SOAP(strHostUserName, strHostPassword, strOwnerName, strSSLName, strSSLPath, strWebsiteName, strOptionalParam);
                if (strSOAPResponse != "")
                {
                    CHCCommon objCHCCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCHCCommon.GetNodeValue(strSOAPResponse, "ErrorDescription");
                    // bool.Parse throws on anything but "True" or "False", which sends control to
                    // the catch's generic message.
                    bool iStatus = bool.Parse(objCHCCommon.GetNodeValue(strSOAPResponse, "Status"));
                    if (iStatus == true)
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
                    // Shown only when AddSharedSSL_SOAP returned an empty string.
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

        private string AddSharedSSL_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strSSLName, string strSSLPath, string strWebsiteName, string strOptionalParam)
        {
            // APIURL is a base address with "SSLManager.asmx?op=AddSharedSSL" appended directly. A
            // missing setting throws here, outside the try, and the click handler's catch handles
            // it.
            string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "SSLManager.asmx?op=AddSharedSSL";
            CHCCommon objCHCCommon = null;
            string strResponse = "";
            try
            {
                objCHCCommon = new CHCCommon();
                // tbSSLPath's text is sent in an element named SSLDirectoryPath. Every user value
                // is escaped with SecurityElement.Escape, while strOptionalParam is inserted as
                // built so its elements nest inside OptionalParam.
                string strSOAPRequest = ("<?xml version='1.0' encoding='utf-8'?>" +
                            "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                            "<soap:Body>" +
                            "<AddSharedSSL xmlns='http://tempuri.org/'>" +
                            "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                            "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                            "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                            "<SSLName>" + System.Security.SecurityElement.Escape(strSSLName) + "</SSLName>" +
                            "<SSLDirectoryPath>" + System.Security.SecurityElement.Escape(strSSLPath) + "</SSLDirectoryPath>" +
                            "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" +
                            "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
                            "</AddSharedSSL>" +
                            "</soap:Body>" +
                            "</soap:Envelope>");
                // Any exception from sending becomes an empty string for the caller to check.
                strResponse = objCHCCommon.SendRequest(strSOAPRequest, "AddSharedSSL", strURL);
            }
            catch
            {
                strResponse = "";
            }
            return strResponse;
        }
        #endregion AddSharedSSL_SOAP
    }
}
