/*
 * Declares the server controls of a user billing-profile form: host credentials and owner with
 * required-field validators, user name, contact and address boxes, a dropdown, a calendar, further
 * text boxes and two edit buttons. No handler in this class reads or writes these controls:
 * Page_Load and InitializeComponent are empty, and OnInit only runs the usual designer step before
 * the base Init event.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ElroLix.Common;

namespace ElroLix.UserManager
{
	/// <summary>
	/// Summary description for UMEditUserBillingProfile.
	/// </summary>
	public class UMEditUserBillingProfile : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox tbCompany;
		protected System.Web.UI.WebControls.TextBox tbSSNumber;
		/// <summary>
		/// Check box whose state stays in the control; no code here reads it.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox chkBilling;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbUserName;
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		protected System.Web.UI.WebControls.TextBox tbFirstName;
		protected System.Web.UI.WebControls.TextBox tbLastName;
		protected System.Web.UI.WebControls.TextBox tbEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFvtbEmailAddress;
		protected System.Web.UI.WebControls.TextBox tbCountryName;
		protected System.Web.UI.WebControls.TextBox tbStateName;
		protected System.Web.UI.WebControls.TextBox tbCityName;
		protected System.Web.UI.WebControls.TextBox tbAddress;
		protected System.Web.UI.WebControls.TextBox tbPostalCode;
		protected System.Web.UI.WebControls.TextBox tbPhoneNumber;
		protected System.Web.UI.WebControls.TextBox tbFaxNumber;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		/// <summary>
		/// Dropdown that no code in this class fills or reads.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList selCCType;
		/// <summary>
		/// Calendar control that no code in this class reads or sets.
		/// </summary>
		protected System.Web.UI.WebControls.Calendar calExpDate;
		protected System.Web.UI.WebControls.TextBox tbCVV2;
		protected System.Web.UI.WebControls.TextBox tbDiscount;
		protected System.Web.UI.WebControls.TextBox tbCLimit;
		protected System.Web.UI.WebControls.Button btnEditUserProfile;
		protected System.Web.UI.WebControls.Button btnEditUserProfileSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;


		/// <summary>
		/// Runs on every request, postbacks included, and does nothing.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{

			// Put user code to initialize the page here
		}

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs first, then base.OnInit raises the page's Init event.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

	}
}
