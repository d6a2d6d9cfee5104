namespace ElroLix.DNSManager
{
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using ElroLix.Common;
    using System.Xml;

    /// <summary>
    /// Zone file editor. On first load with ZoneName in the query string, it fills the text box
    /// from XML held in Session["Xml"]. The buttons then save the edited text through the proxy or
    /// through SOAP.
    /// </summary>
    public class DNSEditDNS : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblError;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.TextBox tbHostName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
        protected System.Web.UI.WebControls.TextBox tbHostPassword;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
        protected System.Web.UI.WebControls.TextBox tbOwnerName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
        protected System.Web.UI.WebControls.TextBox tbZoneName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbZoneName;
        protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
        protected System.Web.UI.WebControls.TextBox txtZoneFile;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtxtZoneFile;
        protected System.Web.UI.WebControls.Button btnSetDNSZoneFile;
        protected System.Web.UI.WebControls.Button btnSetDNSZoneSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
        protected System.Web.UI.HtmlControls.HtmlAnchor aLoadZone;
        protected ElroLix.Includes.Header header;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.header.Heading = "DNS Manager - Get/SetDNSZoneFile";
            // Filling only on first load matters. Page_Load runs before click handlers, so on a
            // postback it would overwrite the user's edits before they are saved.
            if (!Page.IsPostBack)
            {
                try
                {
                    if (Request.QueryString["ZoneName"] != null)
                    {
                        string strZoneName = Request.QueryString["ZoneName"];
                        tbZoneName.Text = strZoneName;
                        // Session["Xml"] must already hold the records XML. If it is missing,
                        // ToString throws and the catch shows the error.
                        string strXML = Session["Xml"].ToString();
                        XmlDocument xDoc = new XmlDocument();
                        xDoc.LoadXml(strXML);
                        XmlNode ndZoneFile = FindZoneFile(xDoc, strZoneName);
                        // FindZoneFile returns null when no row matches, and reading InnerText
                        // then throws into the same catch. tbZoneName is filled before this, so
                        // the zone name still shows.
                        txtZoneFile.Text = ndZoneFile.InnerText;
                    }
                }
                catch
                {
                    this.lblError.Visible = true;
                    this.lblError.ForeColor = Color.Red;
                    this.lblError.Text = "Some unhandled exception has occured while getting DNS Zone File";
                }
            }
        }

        /// <summary>
        /// Scans every RecordRow anywhere in the document, in document order. The first row that
        /// has a ZoneName child exactly equal to strZoneName (case-sensitive) and also has a
        /// ZoneFile child wins. Returns null if no row qualifies.
        /// </summary>
        private static XmlNode FindZoneFile(XmlDocument xDoc, string strZoneName)
        {
            foreach (XmlNode ndRow in xDoc.SelectNodes("//RecordRow"))
            {
                foreach (XmlNode ndName in ndRow.SelectNodes("ZoneName"))
                {
                    if (ndName.InnerText == strZoneName)
                    {
                        XmlNode ndZoneFile = ndRow.SelectSingleNode("ZoneFile");
                        if (ndZoneFile != null)
                        {
                            return ndZoneFile;
                        }
                        // If a matching row lacks ZoneFile, the break skips that row's other
                        // ZoneName children and moves on. A later row with the same name can still
                        // match.
                        break;
                    }
                }
            }
            return null;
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



        protected void btnSetDNSZoneFile_Click(object sender, System.EventArgs e)
        {
            //get values from HTML form
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strZoneName = tbZoneName.Text;
                string strZoneFile = txtZoneFile.Text;
                CHCCommon objCommonFunctions = new CHCCommon();
                Response objResponse = new Response();
                // The wrapper returns null when the proxy call throws. Reading ErrorDescription
                // then throws, so the generic message is shown instead.
                objResponse = SetDNZoneFile(strHostUserName, strHostPassword, strOwnerName, strZoneName, strZoneFile);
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
        /// This methid calls SetDNZoneFile method
        /// and returns result
        /// </summary>
        /// <param name="strHostUserName">HostUserName is microsoft windows login name that has been used to install the hosting control panel.</param>
        /// <param name="strHostPassword">HostPassword is microsoft windows login password that has been used to install the hosting control panel.</param>
        /// <param name="strOwnerName">OwnerName is Reseller Name for which DNS detail have to be changed (can be blank).</param>
        /// <param name="strZoneName">ZoneName is unique Zone ID (zoneID displayed in GetDNSRecords).</param>
        /// <param name="strZoneFile">ZoneFile is a plain text file containing your domain's configuration.</param>
        /// <returns></returns>
        private Response SetDNZoneFile(string strHostUserName, string strHostPassword, string strOwnerName,
                                        string strZoneName, string strZoneFile)
        {
            Response objResponse = new Response();
            try
            {
                DNSManager objDNSManager = new DNSManager();
                // The final null is the optional-parameter node. This operation is sent none.
                objResponse = objDNSManager.SetDNSZoneFile(strHostUserName, strHostPassword, strOwnerName, strZoneName, strZoneFile,null);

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
        /// This methid calls SetDNSZoneFile method 
        /// and displays results in a label control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSetDNSZoneSOAP_Click(object sender, System.EventArgs e)
        {
            //get values from HTML form
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strZoneName = tbZoneName.Text;
                string strZoneFile = txtZoneFile.Text;
                string strOptionalParam = "";
                strOptionalParam = "";
                Response objResponse = new Response();
                // An empty string means any failure while building or sending the request. It is
                // shown as the connection message below.
                string strResponseXML = SetDNZoneFile_SOAP(strHostUserName, strHostPassword, strOwnerName, strZoneName, strZoneFile, strOptionalParam);
                if (strResponseXML != "")
                {
                    CHCCommon objCommonFunctions = new CHCCommon();
                    this.lblError.Visible = true;
                    this.lblError.Text = objCommonFunctions.GetNodeValue(strResponseXML, "ErrorDescription");
                    // bool.Parse accepts only "true" or "false", in any case. Any other Status
                    // text, or no value, throws into the catch.
                    bool boolstatus = bool.Parse(objCommonFunctions.GetNodeValue(strResponseXML, "Status"));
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
        /// This methid calls SetDNSZoneFile method
        /// and returns result in xml format
        /// </summary>
        /// <param name="strHostUserName">HostUserName is microsoft windows login name that has been used to install the hosting control panel.</param>
        /// <param name="strHostPassword">HostPassword is microsoft windows login password that has been used to install the hosting control panel.</param>
        /// <param name="strOwnerName">OwnerName is Reseller Name for which DNS detail have to be changed (can be blank).</param>
        /// <param name="strZoneName">ZoneName is unique Zone ID (zoneID displayed in GetDNSRecords).</param>
        /// <param name="strZoneFile">ZoneFile is a plain text file containing your domain's configuration.</param>
        /// <param name="strOptionalParam">Reserved for internal use. Currently it has no use.</param>
        /// <returns></returns>
        public string SetDNZoneFile_SOAP(string strHostUserName, string strHostPassword,string strOwnerName, string strZoneName, string strZoneFile,string strOptionalParam)
        {
            // APIURL is joined with no separator, so it must end with '/'. This line is outside
            // the try, so a missing setting throws into the click handler's catch.
            string url = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DNSManager.asmx?op=SetDNSZoneFile"; // URL
            CHCCommon objCHCCommon=null; //CommonFunctions Class Object
            string strResult = "";
            try
            {
                // Create  CommonFunctions Class object
                objCHCCommon = new CHCCommon();
                // DNSZoneName and DNSZoneFile must match the SetDNSZoneFile parameter names.
                // Escape changes only the five markup characters, so zone file line breaks are
                // sent as they are. The receiving XML parser turns CR LF into LF.
                string strRequest ="<?xml version='1.0' encoding='utf-8'?>"+
                    "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
                    "<soap:Body>"+
                    "<SetDNSZoneFile xmlns='http://tempuri.org/'>"+
                    "<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
                    "<HostPassword>" +System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
                    "<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
                    "<DNSZoneName>"+System.Security.SecurityElement.Escape(strZoneName)+"</DNSZoneName>"+
                    "<DNSZoneFile>"+System.Security.SecurityElement.Escape(strZoneFile)+"</DNSZoneFile>"+
                    "<OptionalParam>" +strOptionalParam + "</OptionalParam>"+
                    "</SetDNSZoneFile>"+
                    "</soap:Body>"+
                    "</soap:Envelope>";
                // Send SOAP XML message to server and return response
                strResult = objCHCCommon.SendRequest(strRequest,"SetDNSZoneFile",url);
                

            }
            catch
            {
                // Any exception, including one from SendRequest, becomes "". The caller reports
                // that as a connection failure.
                strResult = "";
            }
            return strResult;
        }
    }
}
