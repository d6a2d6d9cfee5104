namespace ElroLix.MailManager
{
    public partial class MMDeleteMailDomain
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
        protected System.Web.UI.WebControls.Button btnDeleteMailDomain;
        protected System.Web.UI.WebControls.Button btnDeleteMailDomainSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
    }
}
