namespace ElroLix.Includes
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    public class Header : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label lblHeader;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Pages set this from their own Page_Load. It writes straight to the label, which the
        /// markup has already created, so the text shows on every request.
        /// </summary>
        public string Heading
        {
            get { return this.lblHeader.Text; }
            set { this.lblHeader.Text = value; }
        }

        #region Web Form Designer generated code

        protected override void OnInit(EventArgs e)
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
