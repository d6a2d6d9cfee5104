using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ElroLix
{
	/// <summary>
	/// Summary description for Contents.
	/// </summary>
	public class Contents : System.Web.UI.Page
	{
		protected ElroLix.Includes.Header header;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // This page only sets the shared header title and has no other server-side behaviour.
            header.Heading = "Introduction";
		}

		#region Web Form Designer generated code
		/// <summary>
		/// The designer method runs before base.OnInit so that any wiring it holds is in place
		/// before Init handlers fire. It is empty here.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN : This call is required by the ASP.NET Web Form Designer.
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
