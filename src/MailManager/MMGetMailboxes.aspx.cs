/*
 * Lists the mailboxes of a mail domain, using the host credentials and owner typed into the form,
 * and shows them in the dgServers grid. One button calls MailManager.GetMailboxes in-process and
 * takes the result XML from the Response. The other posts a SOAP envelope to the GetMailboxes
 * operation under APIURL and extracts ErrorDescription, Status and the result XML from the reply
 * text. Both routes save XML in session under the key XML and turn the result into a DataSet. The
 * grid cell is shown only when the first table has rows; otherwise it is hidden and, on success, a
 * no-record note is appended. Any exception yields one generic red message.
 */
namespace ElroLix.MailManager
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;
	using System.Configuration;

	/// <summary>
	///		Summary description for MMGetMailboxes.
	/// </summary>
	public class MMGetMailboxes : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label				lblError;
		protected System.Web.UI.HtmlControls.HtmlForm  Form1;
		protected System.Web.UI.WebControls.TextBox				tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox				tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox				tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox				tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button				btnGetMailboxes;
		protected System.Web.UI.WebControls.Button				btnGetMailboxesSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label				lblInfo;


		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading				 = "Mail Manager - GetMailboxes";

			// Only the first load hides the grid cell. On postbacks Page_Load leaves it alone, so
			// only the button handlers change its visibility.
			if(!Page.IsPostBack)
			{
				tdGrid.Visible			 = false;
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{   

		}
		#endregion

		protected void btnGetMailboxes_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName		 = tbHostName.Text;
				string strHostPassword		 = tbHostPassword.Text;
				string strOwnerName			 = tbOwnerName.Text;
				string strMailDomainName	 = tbMailDomainName.Text;

				CHCCommon h7Common			 = new CHCCommon();

				Response oResponse			 = new Response();
				// Replaces the Response made above. A null result from GetMailboxes makes the next
				// property read throw into the catch.
				oResponse					 = GetMailboxes(strHostUserName,strHostPassword,strOwnerName,strMailDomainName);
							
				lblError.Visible			 = true;
				lblError.Text				 = oResponse.ErrorDescription;
				if(oResponse.Status){
					lblError.ForeColor		 = Color.Green;
				}else{
					lblError.ForeColor		 = Color.Red;
				}
				// Result must be non-null here, or the read throws into the catch. An empty
				// OuterXml skips the grid step entirely, leaving the grid cell as it was.
				string strResult			 = oResponse.Result.OuterXml;
				// Saved before parsing, so the session keeps the result even when it turns out to
				// hold no rows.
				Session["XML"]				 = strResult;
				if(strResult != "")
				{
					DataSet ds				 = h7Common.GetDatasetFromXML(strResult);
					// The grid is bound only for a first table with at least one row. A null
					// DataSet, no tables or zero rows all fall to the else branch.
					if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
					{
						dgServers.DataSource = ds;
						dgServers.DataBind();
						tdGrid.Visible		 = true;
					}
					else
					{
						tdGrid.Visible		 = false;
						if(oResponse.Status){
							// Drops the last character of the description and appends a note, so
							// Done. becomes Done ,No record found. with a trailing space. An empty
							// description makes Substring(0, -1) throw, and the catch replaces the
							// message.
							lblError.Text    = lblError.Text.Substring(0,lblError.Text.Length-1)
								+ " ,No record found. ";		 
						}
					}	
				}
			}
			
			catch{
				lblError.Visible		 = true;
				lblError.Text			 = "Some unhandled exception occurred.";
				lblError.ForeColor		 = Color.Red;
			}
		}

		private Response GetMailboxes(string strHostUserName, string strHostPassword, string strOwnerName, string strMailDomainName)
		{
			Response oResponse				 = new Response();
			try
			{
				MailManager   oMailManager	 = new MailManager();
				// Passes null as the optional parameter. Any exception from building the manager
				// or the call turns into a null return.
				oResponse					 = oMailManager.GetMailboxes(strHostUserName,strHostPassword,strOwnerName,strMailDomainName,null);
			}
			catch
			{
				oResponse					 = null;
			}
			return oResponse;
		}

		protected void btnGetMailboxesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName		 = tbHostName.Text;
				string strHostPassword		 = tbHostPassword.Text;
				string strOwnerName			 = tbOwnerName.Text;
				string strMailDomainName	 = tbMailDomainName.Text;


				string strArrayList			 = "";
				strArrayList				 = "";

				Response oResponse			 = new Response();
				string strResponse			 = GetMailboxes_SOAP(strHostUserName,strHostPassword,
												strOwnerName,strMailDomainName,strArrayList);
				if(strResponse != ""){
					// Stores the whole SOAP reply, whereas the direct route stores only the result
					// XML.
					Session["XML"]			 = strResponse;
					CHCCommon h7Common		 = new CHCCommon();
					lblError.Visible		 = true;
					lblError.Text			 = h7Common.GetNodeValue(strResponse,"ErrorDescription");
					// bool.Parse throws on a missing or unreadable Status. Control then goes to
					// the catch, which overwrites the description.
					bool blnStatus			 = bool.Parse(h7Common.GetNodeValue(strResponse,"Status"));
					if(blnStatus){
						lblError.ForeColor	 = Color.Green;
					}
					else{
						lblError.ForeColor	 = Color.Red;
					}
					// The shared helper cuts the result XML out of the full reply. An empty result
					// leaves the grid cell as it was.
					string strResult		 = h7Common.ExtractResultXML(strResponse);
					if(strResult != "")
					{
						DataSet ds			 = h7Common.GetDatasetFromXML(strResult);
						if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
						{
							dgServers.DataSource = ds;
							dgServers.DataBind();
							tdGrid.Visible = true;
						}
						else
						{
							tdGrid.Visible	 = false;
							if(blnStatus){
								// Uses the same trimming as the direct route, but checks the
								// parsed status rather than Response.Status.
								lblError.Text    = lblError.Text.Substring(0,lblError.Text.Length-1)
									+ " ,No record found. ";		 
							}
						}	
					}
				}
				else{
					lblError.Visible		 = true;
					lblError.Text			 = "Unable to connect HC7API";
					lblError.ForeColor		 = Color.Red;
				}

			}
			catch{
				lblError.Visible		 = true;
				lblError.Text			 = "Some unhandled exception occurred.";
				lblError.ForeColor		 = Color.Red;
			}
		}

		private string GetMailboxes_SOAP(
			string strHostUserName, 
			string strHostPassword, 
			string strOwnerName, 
			string strMailDomainName, 
			string strOptionalParam)
		{
			// Read before the try, so a missing APIURL key throws to the caller's catch rather
			// than giving an empty reply.
			string strURL					 = ConfigurationSettings.AppSettings["APIURL"].ToString() + "MailManager.asmx?op=GetMailboxes";
			CHCCommon h7Common				 = null;
			string strResponse				 = "";
			try
			{
				h7Common					 = new CHCCommon();
				string post_data			 = "<?xml version='1.0' encoding='utf-8'?>"
												+ "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
												+ "<soap:Body>"
												+ "<GetMailboxes xmlns='http://tempuri.org/'>"
												+ "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
												+ "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
												+ "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
												+ "<MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName>"
												+ "<OptionalParam>" + strOptionalParam + "</OptionalParam>"
												+ "</GetMailboxes>"
												+ "</soap:Body>"
												+ "</soap:Envelope>";
				// Sends the envelope with the operation name and URL. A thrown request ends as an
				// empty string, which the caller reports as a failed connection.
				strResponse					 = h7Common.SendRequest(post_data,"GetMailboxes",strURL);
			}
			catch
			{
				strResponse					 = "";		
			}
			return strResponse;
		}

	}
}
