/*
 * Lists users of an owner in a grid, filtered by platform, user level and server name, and offers
 * two routes to the same data. btnGetUsers builds a Parameters XmlNode and calls a UserManager
 * object directly through GetUsers, then reads the Response it returns. btnGetUsersSOAP builds the
 * parameters as escaped text, and GetUsers_SOAP places them in a hand-built SOAP envelope posted
 * to the APIURL setting plus UserManager.asmx, after which status, description and result XML are
 * read from the raw reply. Both routes colour lblError by status, keep XML in session, and show
 * tdGrid only when the first result table has rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ElroLix.Common;
using System.Configuration;
using System.Xml;

namespace ElroLix.UserManager
{
	/// <summary>
	/// Summary description for UMGetUsers.
	/// </summary>
	public class UMGetUsers : System.Web.UI.Page
	{
		/// <summary>
		/// User control whose Heading is set on every request, postbacks included.
		/// </summary>
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbServerName;
		/// <summary>
		/// Its SelectedValue is sent as Platform on both routes; a list with no items gives an
		/// empty string.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList cmbPlatform;
		protected System.Web.UI.WebControls.DropDownList cmbLevels;
		protected System.Web.UI.WebControls.Button btnGetUsers;
		protected System.Web.UI.WebControls.Button btnGetUsersSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//Page header
			header.Heading = "User Manager - GetUsers";
			
			// Put user code to initialize the page here
			if(!Page.IsPostBack)
			{
				// The grid starts hidden on the first GET; later requests leave its visibility to
				// the click handlers.
				tdGrid.Visible = false;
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

		protected void btnGetUsers_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text ;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName = tbOwnerName.Text ;
			
				CHCCommon objCommon;
				objCommon = new CHCCommon();

				XmlDocument xOptionalParam = new XmlDocument();
				XmlNode xroot= xOptionalParam.CreateNode(XmlNodeType.Element ,"Parameters","");

				// Each parameter node from AddParameter is deep-copied with ImportNode into
				// xOptionalParam before being appended, because a node from another document
				// cannot be appended as it is.
				xroot.AppendChild(xOptionalParam.ImportNode(objCommon.AddParameter("Platform",cmbPlatform.SelectedValue),true));
				xroot.AppendChild(xOptionalParam.ImportNode(objCommon.AddParameter("UserLevel",cmbLevels.SelectedValue),true));
				xroot.AppendChild(xOptionalParam.ImportNode(objCommon.AddParameter("ServerName",tbServerName.Text),true));

				//'Invoke web method
				Response objGetUsersRes = new Response();
				// GetUsers returns null when the call throws, so reading ErrorDescription then
				// throws and the catch shows the generic message.
				objGetUsersRes = GetUsers(strHostName, strHostPassword, strOwnerName, xroot);
				
				lblError.Visible = true;
				lblError.Text = objGetUsersRes.ErrorDescription;
				if (objGetUsersRes.Status == true)
				{	lblError.ForeColor = Color.Green;	}
				else
				{ lblError.ForeColor = Color.Red;	}

				//'Extract Result xml from response xml
				string strResultXML= objGetUsersRes.Result.OuterXml;

				// Overwritten on each click, so the session holds only the latest result; this
				// route stores just the Result XML, while the SOAP route stores the full envelope.
				Session["XML"] = strResultXML;

				if(strResultXML != "")
				{
					DataSet dsUserInfo = objCommon.GetDatasetFromXML(strResultXML);
					// Only the first table's rows are counted; a null DataSet, no tables or zero
					// rows take the else branch.
					if(dsUserInfo !=null && dsUserInfo.Tables.Count > 0 && dsUserInfo.Tables[0].Rows.Count > 0) 
					{
						dgServers.DataSource = dsUserInfo;
						dgServers.DataBind();
						tdGrid.Visible = true;

					}
					else
					{
						tdGrid.Visible = false;
						// When Status is true the last character is cut before the suffix, so OK.
						// becomes OK ,No record found. An empty description makes Substring throw
						// and lands in the catch.
						if(objGetUsersRes.Status == true)
							lblError.Text = lblError.Text.Substring(0,lblError.Text.Length - 1) + " ,No record found. ";
					}
				}

			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Unlike the SOAP helper this one is public; any exception from the UserManager call
		/// yields null, and the Response made first is always replaced.
		/// </summary>
		public Response GetUsers(string strHostUserName, string strHostPassword, string strOwnerName, System.Xml.XmlNode xOptionalParam)
		{
			Response objResponse = new Response() ;
			try
			{
				UserManager objUsers = new UserManager(); 
				objResponse = objUsers.GetUsers(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);  
			}
			catch
			{
				objResponse = null ;
			}
			return objResponse;
		}
		protected void btnGetUsersSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text ;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName = tbOwnerName.Text ;
			
				string strOptionalParam = "";

				// Each value is escaped because it is pasted into markup. For example, a server
				// name of a&b is sent as a&amp;b.
				strOptionalParam = "<Parameters><Parameter Name=\"Platform\">" + System.Security.SecurityElement.Escape(cmbPlatform.SelectedValue) + 
										"</Parameter><Parameter Name=\"UserLevel\">" + System.Security.SecurityElement.Escape(cmbLevels.SelectedValue) + 
										"</Parameter><Parameter Name=\"ServerName\">" + System.Security.SecurityElement.Escape(tbServerName.Text) + "</Parameter>" +
										"</Parameters>";
				Response objGetUsersRes = new Response();
				// An empty reply is taken as a failed request and reported as a connection error
				// in the else branch.
				string strResponse = GetUsers_SOAP(strHostUserName, strHostPassword, strOwnerName, strOptionalParam);

				if(strResponse!="")
				{
					Session["XML"] = strResponse;
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strResponse,"ErrorDescription");

					// bool.Parse throws for any Status text other than True or False in any case,
					// including null, so an unexpected reply ends in the catch.
					bool blnStatus = bool.Parse(objCommon.GetNodeValue(strResponse,"Status")); 

					if (blnStatus == true)
					{	lblError.ForeColor = Color.Green;	}
					else
					{ lblError.ForeColor = Color.Red;	}

					// Result XML is extracted from the whole envelope; if it is empty the grid
					// block is skipped and the grid keeps its previous visibility.
					string strResultXML = objCommon.ExtractResultXML(strResponse);
					if(strResultXML != "")
					{
						DataSet dsUserInfo = objCommon.GetDatasetFromXML(strResultXML);
						if(dsUserInfo !=null && dsUserInfo.Tables.Count > 0 && dsUserInfo.Tables[0].Rows.Count > 0) 
						{
							dgServers.DataSource = dsUserInfo;
							dgServers.DataBind();
							tdGrid.Visible = true;

						}
						else
						{
							tdGrid.Visible = false;
							if(blnStatus == true)
								lblError.Text = lblError.Text.Substring(0,lblError.Text.Length - 1) + " ,No record found. ";
						}
					}
				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Posts a SOAP 1.1 envelope through CHCCommon.SendRequest with GetUsers as the action
		/// name; a missing APIURL setting throws up to the caller because it is read before the
		/// try.
		/// </summary>
		private string GetUsers_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strOptionalParam)
		{
			//'NEW URL
			string strurl = ConfigurationSettings.AppSettings["APIURL"].ToString() + "UserManager.asmx?op=GetUsers";
			
			CHCCommon objCommon = null;
			string strResponse	=	"";

			try
			{
				objCommon = new CHCCommon();
				// Only the three text fields are escaped here; strOptionalParam is already markup
				// whose values the click handler escaped, so escaping it again would turn its tags
				// into text.
				string strSOAPRequest		=	"<?xml version='1.0' encoding='utf-8'?>" +
												"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " +
												"xmlns:xsd='http://www.w3.org/2001/XMLSchema' " +
												"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
												"<soap:Body>" +
												"<GetUsers xmlns='http://tempuri.org/'>" +
												"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
												"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
												"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
												"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
												"</GetUsers>" +
												"</soap:Body></soap:Envelope>";
				
				strResponse = objCommon.SendRequest(strSOAPRequest, "GetUsers" , strurl);
			}
			catch
			{
				strResponse = "";
			}

			return strResponse;
		}
	}
}
