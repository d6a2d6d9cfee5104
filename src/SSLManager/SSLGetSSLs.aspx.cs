/*
 * Fetches SSL records for an owner in one of two ways and lists them in a grid. btnGetSSLs builds
 * a Parameters XmlNode holding WebsiteName and SSLName and calls an SSLManager object directly
 * through GetSSLs, then reads the returned Response object. btnGetSSLsSOAP builds the same
 * parameters as escaped text, and GetSSLs_SOAP wraps them in a hand-built SOAP envelope and posts
 * it to the APIURL setting; ErrorDescription, Status and the result XML are then read from the raw
 * reply. On both paths lblError is coloured by status, XML is saved in session, and tdGrid is
 * shown only when the first result table has rows.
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

namespace ElroLix.SSLManager
{
	/// <summary>
	/// Summary description for SSLGetSSLs.
	/// </summary>
	public class SSLGetSSLs : System.Web.UI.Page
	{
		/// <summary>
		/// Status label shared by both click handlers; it shows the service's error description in
		/// green on success and red on failure, or a fixed red message when an exception occurs.
		/// </summary>
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbDomainName;
		protected System.Web.UI.WebControls.TextBox tbSSLName;
		protected System.Web.UI.WebControls.Button btnGetSSLs;
		protected System.Web.UI.WebControls.Button btnGetSSLsSOAP;
		/// <summary>
		/// Cell that wraps the grid; it is shown only after a result holding at least one row has
		/// been bound.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			//Page header
			header.Heading = "SSL Manager - GetSSLs";

			// Put user code to initialize the page here
			if(!Page.IsPostBack)
			{
				// The grid is hidden only on the first GET; on postbacks the click handlers set
				// its visibility.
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

		protected void btnGetSSLs_Click(object sender, System.EventArgs e)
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

				// ImportNode with deep set to true copies the node from AddParameter, children
				// included, into xOptionalParam so it can be appended to xroot, because a node
				// owned by another document cannot be appended directly.
				xroot.AppendChild(xOptionalParam.ImportNode(objCommon.AddParameter("WebsiteName",tbDomainName.Text),true));
				xroot.AppendChild(xOptionalParam.ImportNode(objCommon.AddParameter("SSLName",tbSSLName.Text),true));

				//'Invoke web method
				Response objGetSSLsRes = new Response();
				// GetSSLs returns null when the call throws, so the ErrorDescription read below
				// then throws and control falls to the catch with the generic message.
				objGetSSLsRes = GetSSLs(strHostName, strHostPassword, strOwnerName, xroot);
				
				lblError.Visible = true;
				lblError.Text = objGetSSLsRes.ErrorDescription;
				if (objGetSSLsRes.Status == true)
				{	lblError.ForeColor = Color.Green;	}
				else
				{ lblError.ForeColor = Color.Red;	}

				//'Extract Result xml from response xml
				string strResultXML= objGetSSLsRes.Result.OuterXml;

				// A null Result also throws at OuterXml and ends in the catch; this path stores
				// only the Result XML, while the SOAP path stores the whole reply.
				Session["XML"] = strResultXML;

				if(strResultXML != "")
				{
					DataSet dsUserInfo = objCommon.GetDatasetFromXML(strResultXML);
					// Only the first table is checked for rows; a null DataSet, no tables or zero
					// rows all hide the grid.
					if(dsUserInfo !=null && dsUserInfo.Tables.Count > 0 && dsUserInfo.Tables[0].Rows.Count > 0) 
					{
						dgServers.DataSource = dsUserInfo;
						dgServers.DataBind();
						tdGrid.Visible = true;

					}
					else
					{
						tdGrid.Visible = false;
						// On success the last character of the description is dropped before the
						// suffix is added, so Done. becomes Done ,No record found. An empty
						// description makes Substring throw, which ends in the catch.
						if(objGetSSLsRes.Status == true)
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
		/// Any exception from the SSLManager call yields null, and the Response created first is
		/// replaced in every case.
		/// </summary>
		private Response GetSSLs(string strHostUserName, string strHostPassword, string strOwnerName, System.Xml.XmlNode xOptionalParam)
		{
			Response objResponse = new Response() ;
			try
			{
				SSLManager objUsers = new SSLManager(); 
				objResponse = objUsers.GetSSLs(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);  
			}
			catch
			{
				objResponse = null ;
			}
			return objResponse;
		}
		protected void btnGetSSLsSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text ;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName = tbOwnerName.Text ;
			
				string strOptionalParam = "";

				// Both values are escaped before being concatenated into markup. For example, a
				// domain typed as a<b is sent as a&lt;b.
				strOptionalParam = "<Parameters><Parameter Name=\"WebsiteName\">" + System.Security.SecurityElement.Escape(tbDomainName.Text) + 
										"</Parameter><Parameter Name=\"SSLName\">" + System.Security.SecurityElement.Escape(tbSSLName.Text) +  
										"</Parameter></Parameters>";
				Response objGetSSLsRes = new Response();
				// An empty string from GetSSLs_SOAP marks a failed request and is reported as a
				// connection error in the else branch.
				string strResponse = GetSSLs_SOAP(strHostUserName, strHostPassword, strOwnerName, strOptionalParam);

				if(strResponse!="")
				{
					Session["XML"] = strResponse;
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strResponse,"ErrorDescription");

					// bool.Parse accepts only True or False, ignoring case and surrounding spaces;
					// any other Status text, or null, throws and ends in the catch.
					bool blnStatus = bool.Parse(objCommon.GetNodeValue(strResponse,"Status")); 

					if (blnStatus == true)
					{	lblError.ForeColor = Color.Green;	}
					else
					{ lblError.ForeColor = Color.Red;	}

					// ExtractResultXML receives the whole envelope; an empty result skips the grid
					// block and leaves the grid's visibility as it was.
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
		/// APIURL is read outside the try, so a missing setting throws up to the click handler's
		/// catch, while a failure inside the try returns an empty string.
		/// </summary>
		private string GetSSLs_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strOptionalParam)
		{
			//'NEW URL
			string strurl = ConfigurationSettings.AppSettings["APIURL"].ToString() + "SSLManager.asmx?op=GetSSLs";
			
			CHCCommon objCommon = null;
			string strResponse	=	"";

			try
			{
				objCommon = new CHCCommon();
				// The three text values are escaped here, but strOptionalParam goes in unchanged
				// because it is already markup whose values the caller escaped.
				string strSOAPRequest		=	"<?xml version='1.0' encoding='utf-8'?>" +
												"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " +
												"xmlns:xsd='http://www.w3.org/2001/XMLSchema' " +
												"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
												"<soap:Body>" +
												"<GetSSLs xmlns='http://tempuri.org/'>" +
												"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
												"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
												"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
												"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
												"</GetSSLs>" +
												"</soap:Body></soap:Envelope>";
				
				strResponse = objCommon.SendRequest(strSOAPRequest, "GetSSLs" , strurl);
			}
			catch
			{
				strResponse = "";
			}

			return strResponse;
		}

	}
}
