namespace ElroLix.Includes
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    /// The footer every page shows below its form. It has no server-side behaviour of its own.
    /// </summary>
    public class Footer : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
        }
    }
}
