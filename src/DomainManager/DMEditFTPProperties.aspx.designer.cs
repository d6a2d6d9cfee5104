namespace ElroLix.DomainManager
{
    public partial class DMEditFTPProperties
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
        protected System.Web.UI.WebControls.TextBox tbFTPSiteName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbFTPSiteName;
        protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
        protected System.Web.UI.WebControls.RadioButtonList rAllowAnonymous;
        protected System.Web.UI.WebControls.CheckBox chkReadAccess;
        protected System.Web.UI.WebControls.CheckBox chkWriteAccess;
        protected System.Web.UI.WebControls.Button btnEditFTPPrp;
        protected System.Web.UI.WebControls.Button btnEditFTPPrpSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
    }
}
