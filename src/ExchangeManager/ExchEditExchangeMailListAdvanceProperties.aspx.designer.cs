namespace ElroLix.ExchangeManager
{
    public partial class ExchEditExchangeMailListAdvanceProperties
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
        protected System.Web.UI.WebControls.TextBox tbMailListName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailListName;
        protected System.Web.UI.WebControls.TextBox tbMailDomainName;
        protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
        protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
        protected System.Web.UI.WebControls.TextBox tbListDisplayName;
        protected System.Web.UI.WebControls.CheckBox chkHideFromList;
        protected System.Web.UI.WebControls.CheckBox chkSendOut;
        protected System.Web.UI.WebControls.TextBox tbIncoimgSize;
        protected System.Web.UI.WebControls.RadioButtonList rdDeliveryReport;
        protected System.Web.UI.WebControls.Button btnEditExchangeMailListAdvPrp;
        protected System.Web.UI.WebControls.Button btnEditExchangeMailListAdvPrpSOAP;
        protected System.Web.UI.WebControls.Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
    }
}
