using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



namespace GalvoTia.Includes
{
	/// <summary>
	/// Summary description for Menu.
	/// </summary>
	public class Menu : System.Web.UI.Page
	{
	

		/// <summary>
		/// Empty; this page has no server-side behaviour of its own.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so anything it wires is in place when Init
		/// is raised.
		/// </summary>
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
