using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;

namespace ElroLix
{
	/// <summary>
	/// Serves the XML kept in Session["XML"] as a UTF-8 text/xml document.
	/// </summary>
	public class SavedXML : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if ( Session["XML"]!=null )
			{
				Response.ContentType = "text/xml";
				Response.ContentEncoding = System.Text.Encoding.UTF8;
				Response.Write( Session["XML"].ToString() );
				// Ends the response so none of the page markup follows the XML. With no XML in the
				// session, the page renders normally.
				Response.End();
			}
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
