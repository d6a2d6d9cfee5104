namespace ElroLix.ExchangeManager
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;

    /// <summary>
    /// Test page for AddExchangePublicFolderEmailAddress. One button calls the web service proxy
    /// and the other posts a hand-built SOAP envelope. Both show ErrorDescription in lblError,
    /// green when Status is true and red otherwise.
    /// </summary>
    public class ExchAddExchangePublicFolderEmailAddress : System.Web.UI.Page
    {
        protected ElroLix.Includes.Header header;
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.TextBox tbHostName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
        protected System.Web.UI.WebControls.TextBox tbHostPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
        protected System.Web.UI.WebControls.TextBox tbOwnerName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
        protected System.Web.UI.WebControls.TextBox tbEmailAddress;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;
        protected System.Web.UI.WebControls.TextBox tbPublicFolderName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPublicFolderName;
        protected System.Web.UI.WebControls.TextBox tbMailDomainName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
        protected System.Web.UI.WebControls.Button btnAddExchangePublicFolderEmailAddress;
        protected System.Web.UI.WebControls.Button btnAddExchangePublicFolderEmailAddressSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

  
        /// <summary>
        /// This runs on every request, postbacks included, so the heading is always set before the
        /// page renders.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.header.Heading = "Exchange Manager - AddExchangePublicFolderEmailAddress";
        }

        /// <summary>
        /// This methid calls AddExchangePublicFolderEmailAddress method 
        /// and displays results in a label control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAddExchangePublicFolderEmailAddress_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strDomainName = tbMailDomainName.Text;
                string strPublicFolderName = tbPublicFolderName.Text;
                string strEmailAddress = tbEmailAddress.Text;
                CHCCommon objCommonFunctions = new CHCCommon();
                Response objResponse = new Response();
                // The wrapper returns null when the proxy call throws. Reading ErrorDescription on
                // null then throws, so a failed call ends in the generic message below, not in the
                // service's own text.
                objResponse = AddExchangePublicFolderEmailAddress(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strPublicFolderName, strDomainName);
                this.lblError.Visible = true;
                this.lblError.Text = objResponse.ErrorDescription;
                if (objResponse.Status)
                {
                    this.lblError.ForeColor = Color.Green;
                }
                else
                {
                    this.lblError.ForeColor = Color.Red;
                }
            }
            catch
            {
                this.lblError.Visible = true;
                this.lblError.Text = "Some unhandled exception occurred.";
                this.lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// This methid calls AddExchangePublicFolderEmailAddress method
        /// and returns result
        /// </summary>
        /// <param name="strHostUserName">HostUserName is microsoft windows login name that has been used to install the hosting control panel.</param>
        /// <param name="strHostPassword">HostPassword is microsoft windows login password that has been used to install the hosting control panel.</param>
        /// <param name="strOwnerName">OwnerName is Reseller Name for which Exchange Public Folder email address has to be changed (can be blank).</param>
        /// <param name="strEmailAddress">EmailAddress is Email Address of Exchange Public Folder.</param>
        /// <param name="strPublicFolderName">PublicFolderName is Exchange Public Folder name.</param>
        /// <param name="strMailDomainName">MailDomainName is Exchange Organization Name.</param>
        /// <returns></returns>
        private Response AddExchangePublicFolderEmailAddress(string strHostUserName, string strHostPassword, string strOwnerName,
                                        string strEmailAddress, string strPublicFolderName, string strMailDomainName)
        {
            Response objResponse = new Response();
            try
            {
                ExchangeManager objExchangeManager = new ExchangeManager();
                // The final null is the optional-parameter node. This operation is sent none.
                objResponse = objExchangeManager.AddExchangePublicFolderEmailAddress(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strPublicFolderName, strMailDomainName,null);
            }
            catch
            {
                // Null is the only failure signal to the caller. Nothing about the exception is
                // kept.
                objResponse = null;
            }

            return objResponse;
        }

        /// <summary>
        /// This methid calls AddExchangePublicFolderEmailAddress method 
        /// and displays results in a label control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAddExchangePublicFolderEmailAddressSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strDomainName = tbMailDomainName.Text;
                string strPublicFolderName = tbPublicFolderName.Text;
                string strEmailAddress = tbEmailAddress.Text;
                string strOptionalParam = "";
                strOptionalParam = "";
                Response objResponse = new Response();
                // An empty string from the helper means any failure while building or sending the
                // request. It is shown as the connection message below.
                string strResponseXml = AddExchangePublicFolderEmailAddress_SOAP(strHostUserName, strHostPassword, strOwnerName, strEmailAddress, strPublicFolderName, strDomainName, strOptionalParam);
                if (strResponseXml != "")
                {
                    CHCCommon objCommonFunctions = new CHCCommon();
                    this.lblError.Visible = true;
                    this.lblError.Text = objCommonFunctions.GetNodeValue(strResponseXml, "ErrorDescription");
                    // bool.Parse accepts only "true" or "false", in any case and with surrounding
                    // spaces. Any other Status text, or no value at all, throws and falls into the
                    // catch.
                    bool boolstatus = bool.Parse(objCommonFunctions.GetNodeValue(strResponseXml, "Status"));
                    if (boolstatus)
                    {
                        this.lblError.ForeColor = Color.Green;
                    }
                    else
                    {
                        this.lblError.ForeColor = Color.Red;
                    }
                }
                else
                {
                    this.lblError.Visible = true;
                    this.lblError.Text = "Unable to connect HC7API";
                    this.lblError.ForeColor = Color.Red;
                }
            }
            catch
            {
                this.lblError.Visible = true;
                this.lblError.Text = "Some unhandled exception occurred.";
                this.lblError.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// This methid calls AddExchangePublicFolderEmailAddress method
        /// and returns result in xml format
        /// </summary>
        /// <param name="strHostUserName">HostUserName is microsoft windows login name that has been used to install the hosting control panel.</param>
        /// <param name="strHostPassword">HostPassword is microsoft windows login password that has been used to install the hosting control panel.</param>
        /// <param name="strOwnerName">OwnerName is Reseller Name for which Exchange Public Folder email address has to be changed (can be blank).</param>
        /// <param name="strEmailAddress">EmailAddress is Email Address of Exchange Public Folder.</param>
        /// <param name="strPublicFolderName">PublicFolderName is Exchange Public Folder name.</param>
        /// <param name="strMailDomainName">MailDomainName is Exchange Organization Name.</param>
        /// <param name="strOptionalParam">OptionalParam is Reserved for internal use. Currently it has no use.</param>
        /// <returns></returns>
        private string AddExchangePublicFolderEmailAddress_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strEmailAddress, string strPublicFolderName, string strMailDomainName, string strOptionalParam)
        {
            // APIURL is joined with no separator, so the setting must end with '/'. This line is
            // outside the try, so a missing setting makes ToString throw into the click handler's
            // catch instead of returning "".
            string url = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=AddExchangePublicFolderEmailAddress"; // URL
            CHCCommon objCHCCommon=null;//CommonFunctions Class Object
            string strResult = "";
            try
            {
                // Create  CommonFunctions Class object
                objCHCCommon = new CHCCommon();
                // Tag names and the tempuri.org namespace must match the service operation,
                // because the service binds parameters by element name. SecurityElement.Escape
                // keeps &, <, >, " and ' from breaking the envelope, for example "R&D" becomes
                // "R&amp;D". OptionalParam goes in as is because it carries XML, and here it is
                // always empty.
                string strRequest ="<?xml version='1.0' encoding='utf-8'?>"+
                        "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
                            "<soap:Body>"+
                                "<AddExchangePublicFolderEmailAddress xmlns='http://tempuri.org/'>"+
                                    "<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
                                    "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"+
                                    "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"+
                                    "<EmailAddress>" + System.Security.SecurityElement.Escape(strEmailAddress) + "</EmailAddress>"+
                                    "<PublicFolderName>" + System.Security.SecurityElement.Escape(strPublicFolderName) + "</PublicFolderName>"+
                                    "<MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName>"+
                                    "<OptionalParam>" + strOptionalParam + "</OptionalParam>"+
                                    "</AddExchangePublicFolderEmailAddress>"+
                            "</soap:Body>"+
                            "</soap:Envelope>";
                // Send SOAP XML message to server and return response
                strResult = objCHCCommon.SendRequest(strRequest,"AddExchangePublicFolderEmailAddress",url);
                

            }
            catch
            {
                // Any exception, including one from SendRequest, becomes "". The caller reports
                // that as a connection failure.
                strResult = "";
            }
            return strResult;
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
    }
}
