namespace ElroLix.DomainProperties
{
    public partial class DPAssignSharedIP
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
        protected System.Web.UI.WebControls.TextBox tbWebsiteName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
        protected System.Web.UI.WebControls.TextBox tbIPAddress;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbIPAddress;
        protected System.Web.UI.WebControls.Button btnAssignSharedIP;
        protected System.Web.UI.WebControls.Button btnAssignSharedIPSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
    }
}
