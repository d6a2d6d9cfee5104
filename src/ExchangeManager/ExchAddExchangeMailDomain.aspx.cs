namespace ElroLix.ExchangeManager
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;
    using System.Xml;

    /// <summary>
    /// Test page for AddExchangeMailDomain. It is the only page here that sends optional
    /// parameters, MailServerName and DefaultMailBox. They go as an XmlNode on the proxy path and
    /// as an XML string on the SOAP path. Those two text boxes have no validators, so they may be
    /// empty.
    /// </summary>
    public class ExchAddExchangeMailDomain : System.Web.UI.Page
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
        protected System.Web.UI.WebControls.TextBox tbMailDomainName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
        protected System.Web.UI.WebControls.TextBox tbMailPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailPassword;
        protected System.Web.UI.WebControls.TextBox tbDomainName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDomainName;
        protected System.Web.UI.WebControls.TextBox tbMailboxDatabase;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailboxDatabase;
        protected System.Web.UI.WebControls.TextBox tbMailServerName;
        protected System.Web.UI.WebControls.TextBox tbDMailbox;
        protected System.Web.UI.WebControls.Button btnAddExchangeMailDomain;
        protected System.Web.UI.WebControls.Button btnAddExchangeMailDomainSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.header.Heading = "Exchange Manager - AddExchangeMailDomain";
        }

        /// <summary>
        /// This methid calls AddExchangeMailDomain method 
        /// and displays results in a label control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAddExchangeMailDomain_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strMailPassword = tbMailPassword.Text;
                string strWebsiteName = tbDomainName.Text;
                string strMailboxDatabaseName = tbMailboxDatabase.Text;
                //Build XML Parameter
                CHCCommon objCHCommon = new CHCCommon();
                // xDoc only serves as owner for the new nodes. xParameters is never added to it
                // and is passed on detached. AddParameter has no access to xDoc, so the node it
                // returns belongs to another document. ImportNode with deep set to true copies it,
                // and without that copy AppendChild throws an ArgumentException.
                XmlDocument xDoc = new XmlDocument();
                XmlNode xParameters = xDoc.CreateNode(XmlNodeType.Element, "Parameters", "");
                xParameters.AppendChild(xDoc.ImportNode(objCHCommon.AddParameter("MailServerName",tbMailServerName.Text), true));
                xParameters.AppendChild(xDoc.ImportNode(objCHCommon.AddParameter("DefaultMailBox",tbDMailbox.Text), true));
                
                //Call Function
                Response objResponse = new Response();
                // The wrapper returns null when the proxy call throws. Reading ErrorDescription
                // then throws, so the generic message below is shown instead of the service's own
                // text.
                objResponse = AddExchangeMailDomain(strHostUserName, strHostPassword, strOwnerName, strMailDomainName, strMailPassword, strWebsiteName, strMailboxDatabaseName,xParameters);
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
        /// This methid calls AddExchangeMailDomain method
        /// and returns result
        /// </summary>
        /// <param name="strHostUserName">HostUserName is microsoft windows login name that has been used to install the hosting control panel.</param>
        /// <param name="strHostPassword">HostPassword is microsoft windows login password that has been used to install the hosting control panel.</param>
        /// <param name="strOwnerName">OwnerName is Reseller Name for which Exchange Mail Domain has to be Added (can be blank).</param>
        /// <param name="strMailDomainName">MailDomainName is Exchange Mail Domain Name.</param>
        /// <param name="strMailPassword">MailPassword is Exchange Mailbox password.</param>
        /// <param name="strWebsiteName">WebsiteName is web site that should be attached to Exchange mail Domain.</param>
        /// <param name="strMailboxDatabaseName">MailboxDatabase Name on which Exchange mail Domain has to be created.</param>
        /// <param name="xOptionalParam">
        /// optional parameter XML. Allowed Parameters:
        /// MailServerName, DefaultMailBox
        /// </param>
        /// <returns></returns>
        private Response AddExchangeMailDomain(string strHostUserName, string strHostPassword, string strOwnerName,
                                                string strMailDomainName, string strMailPassword, string strWebsiteName, string strMailboxDatabaseName, XmlNode xOptionalParam)
        {
            Response objResponse = new Response();
            try
            {
                ExchangeManager objExchangeManager = new ExchangeManager();
                // The options node is passed as built, with its Parameter children.
                objResponse = objExchangeManager.AddExchangeMailDomain(strHostUserName, strHostPassword, strOwnerName, strMailDomainName, strMailPassword, strWebsiteName, strMailboxDatabaseName, xOptionalParam);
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
        /// This methid calls AddExchangeMailDomain method 
        /// and displays results in a label control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnAddExchangeMailDomainSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strMailDomainName = tbMailDomainName.Text;
                string strMailPassword = tbMailPassword.Text;
                string strWebsiteName = tbDomainName.Text;
                string strMailboxDatabaseName = tbMailboxDatabase.Text;
                // The inline XML must have the same shape as the proxy path: a Parameters root
                // with one Parameter per value, named in its Name attribute. The values are
                // escaped here because the SOAP helper inserts this string unescaped inside
                // OptionalParam. For example, a server name "a<b" is sent as "a&lt;b".
                string strOptionalParam = "";
                //Build Optional Param
                strOptionalParam = "<Parameters><Parameter Name=\"MailServerName\">"+System.Security.SecurityElement.Escape(tbMailServerName.Text)+"</Parameter><Parameter Name=\"DefaultMailBox\">"+System.Security.SecurityElement.Escape(tbDMailbox.Text)+"</Parameter></Parameters>";
                //Call function
                Response objResponse = new Response();
                // An empty string means any failure while building or sending the request. It is
                // shown as the connection message below.
                string strResponseXml = AddExchangeMailDomain_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailDomainName, strMailPassword, strWebsiteName, strMailboxDatabaseName, strOptionalParam);
                if (strResponseXml != "")
                {
                    CHCCommon objCommonFunctions = new CHCCommon();
                    this.lblError.Visible = true;
                    this.lblError.Text = objCommonFunctions.GetNodeValue(strResponseXml, "ErrorDescription");
                    // bool.Parse accepts only "true" or "false", in any case. Any other Status
                    // text, or no value, throws into the catch.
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
        /// This methid calls AddExchangeMailDomain method
        /// and returns result in xml format
        /// </summary>
        /// <param name="strHostUserName">HostUserName is microsoft windows login name that has been used to install the hosting control panel.</param>
        /// <param name="strHostPassword">HostPassword is microsoft windows login password that has been used to install the hosting control panel.</param>
        /// <param name="strOwnerName">OwnerName is Reseller Name for which Exchange Mail Domain has to be Added (can be blank).</param>
        /// <param name="strMailDomainName">MailDomainName is Exchange Mail Domain Name.</param>
        /// <param name="strMailPassword">MailPassword is Exchange Mailbox password.</param>
        /// <param name="strWebsiteName">WebsiteName is web site that should be attached to Exchange mail Domain.</param>
        /// <param name="strMailboxDatabaseName">MailboxDatabase Name on which Exchange mail Domain has to be created.</param>
        /// <param name="strOptionalParam">
        /// optional parameter XML. Allowed Parameters:
        /// MailServerName, DefaultMailBox
        /// </param>
        /// <returns></returns>
        private string AddExchangeMailDomain_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailDomainName, string strMailPassword, string strWebsiteName, string strMailboxDatabaseName, string strOptionalParam)
        {
            // APIURL is joined with no separator, so it must end with '/'. This line is outside
            // the try, so a missing setting throws into the click handler's catch instead of
            // returning "".
            string url = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=AddExchangeMailDomain"; // URL
            CHCCommon objCHCCommon=null;//CommonFunctions Class Object
            string strResult = "";
            try
            {
                // Create  CommonFunctions Class object
                objCHCCommon = new CHCCommon();
                // Tag names must match the AddExchangeMailDomain parameters, not the local names.
                // The mail password travels as MailDomainPassword. User values are escaped.
                // OptionalParam is inserted raw, so it must already be well-formed XML or the
                // whole envelope becomes malformed.
                string strXMLReq =  "<?xml version='1.0' encoding='utf-8'?>"+
                        "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
                            "<soap:Body>" +
                                "<AddExchangeMailDomain xmlns='http://tempuri.org/'>"+
                                    "<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
                                    "<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
                                    "<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
                                    "<MailDomainName>"+System.Security.SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"+
                                    "<MailDomainPassword>"+System.Security.SecurityElement.Escape(strMailPassword)+"</MailDomainPassword>"+
                                    "<WebsiteName>"+System.Security.SecurityElement.Escape(strWebsiteName)+"</WebsiteName>"+
                                    "<MailboxDatabaseName>"+System.Security.SecurityElement.Escape(strMailboxDatabaseName)+"</MailboxDatabaseName>"+
                                    "<OptionalParam>"+strOptionalParam+"</OptionalParam>"+
                                    "</AddExchangeMailDomain>"+
                            "</soap:Body>"+
                            "</soap:Envelope>";
                // Send SOAP XML message to server and return response
                strResult = objCHCCommon.SendRequest(strXMLReq, "AddExchangeMailDomain", url);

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
