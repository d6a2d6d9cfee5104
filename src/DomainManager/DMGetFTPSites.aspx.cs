/*
 * Looks up an owner's FTP sites by one of two routes and shows the outcome. The first button
 * builds a Parameters node holding the FTPSiteName filter and calls DomainManager.GetFTPSites in
 * process, which returns a Response object. The second writes the same filter as escaped markup,
 * wraps it with the credentials in a SOAP envelope and posts it to the configured API. Both routes
 * colour lblError green or red by the returned status, keep the raw result XML in session under
 * "XML", and bind any returned rows to dgServers. Either handler turns any exception into a
 * generic red message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml ;

namespace ElroLix.DomainManager
{
	public class DMGetFTPSites : System.Web.UI.Page 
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
		protected System.Web.UI.WebControls.TextBox tbFTPSiteName;
		protected System.Web.UI.WebControls.Button btnGetFTPSites;
		protected System.Web.UI.WebControls.Button btnGetFTPSitesSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		/// <summary>
		/// The header is set on every request, but tdGrid is hidden only on the first load; on
		/// postbacks the click handlers decide whether to show it.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{			
			header.Heading = "Domain Manager - GetFTPSites";
			if (!Page.IsPostBack)
			{
				tdGrid.Visible = false;
			}
		}

		/// <summary>
		/// In-process route. An empty FTPSiteName box still sends the parameter, just with an empty
		/// value.
		/// </summary>
		protected void btnGetFTPSites_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				 
				Common.CHCCommon chc = new Common.CHCCommon();
				XmlDocument optionalParam = new XmlDocument();
				XmlNode xnParams	= optionalParam.CreateNode(XmlNodeType.Element, "Parameters", "");
				// ImportNode with deep set to true copies the node returned by AddParameter,
				// children included, into optionalParam, because AppendChild accepts only nodes
				// owned by the same document.
				xnParams.AppendChild(optionalParam.ImportNode(chc.AddParameter("FTPSiteName", tbFTPSiteName.Text), true));

				Response objResult = new Response();
	
				// GetFTPSites returns null when DomainManager throws; reading ErrorDescription
				// then throws, and the catch below shows the generic message.
				objResult = GetFTPSites(strHostUserName,strHostPassword,strOwnerName,xnParams); 			
				
				lblError.Visible = true;
				lblError.Text = objResult.ErrorDescription;
				if (objResult.Status)
				{
					lblError.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					lblError.ForeColor = System.Drawing.Color.Red;
				}

				// Gets the results XML Node
				String sResult = objResult.Result.OuterXml;	
                // The raw result is stored before the empty check, so an empty string also
                // replaces any earlier value under the XML key. A null Result has already thrown
                // above into the catch.
                Session["XML"] = sResult;		
				if (sResult != "")
				{
					DataSet ds = chc.GetDatasetFromXML(sResult);

					// The grid is shown only when the first table has at least one row; a null
					// DataSet, zero tables or zero rows all hide it.
					if ((ds != null) && (ds.Tables.Count > 0)  && (ds.Tables[0].Rows.Count>0))
					{
						dgServers.DataSource = ds;
						dgServers.DataBind();
						tdGrid.Visible = true;
					}
					else
					{
						tdGrid.Visible = false;
						// On success with no rows, the last character of the description gives way
						// to the no-record note, e.g. "Done." becomes "Done ,No record found. ".
						// An empty description gives Substring a length of -1, which throws into
						// the catch.
						if(objResult.Status)
						{
							// No Rocord Found, Add it in the error message
							lblError.Text = lblError.Text.Substring(0,lblError.Text.Length -1) + " ,No record found. "; 
						}
					}
				}
				
			}
			catch{
				// The grid keeps its previous visibility here.
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Returns the DomainManager Response unchanged, or null if construction or the call
		/// throws; callers meet that null only through their own catch.
		/// </summary>
		private Response GetFTPSites(string strHostUserName , string strHostPassword , string strOwnerName ,XmlNode xOptionalParam )
		{
			Response objResult = new Response();


			try
			{			
				DomainManager objDomainManager = new DomainManager();
				objResult = objDomainManager.GetFTPSites(strHostUserName,strHostPassword,strOwnerName,xOptionalParam);
				
			}
			catch
			{
				objResult = null;
			}						
			return objResult;
		}
		protected void btnGetFTPSitesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;                				
				String strOptionalParam = ""; 

				// The site name is escaped, e.g. "a&b" becomes "a&amp;b", because GetFTPSites_SOAP
				// inserts this markup without escaping it again.
				strOptionalParam = "<Parameters><Parameter Name=\"FTPSiteName\">" + System.Security.SecurityElement.Escape(tbFTPSiteName.Text) + "</Parameter></Parameters>";
				
				Response objResult = new Response();
				
				String strResult = GetFTPSites_SOAP(strHostUserName,strHostPassword,strOwnerName,strOptionalParam); 			
                // An empty string is the failure value from GetFTPSites_SOAP, so it is reported as
                // a connection failure and the session value is left untouched.
                if (strResult != "")
                {
                    Session["XML"] = strResult;
                    Common.CHCCommon chc = new Common.CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = chc.GetNodeValue(strResult, "ErrorDescription");

                    // bool.Parse accepts only True or False, in any case; other Status text
                    // throws, and the catch replaces the description with the generic message.
                    bool bStatus = bool.Parse(chc.GetNodeValue(strResult, "Status"));
                    if (bStatus)
                    {
                        lblError.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = System.Drawing.Color.Red;
                    }

                    // If no result XML comes back, the grid block is skipped and tdGrid keeps
                    // whatever visibility it had.
                    string resultXML = chc.ExtractResultXML(strResult);

                    if (resultXML != "")
                    {
                        DataSet ds = chc.GetDatasetFromXML(resultXML);

                        if ((ds != null) && (ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                        {
                            dgServers.DataSource = ds;
                            dgServers.DataBind();
                            tdGrid.Visible = true;
                        }
                        else
                        {
                            tdGrid.Visible = false;
                            if (bStatus)
                            {
                                // No Rocord Found, Add it in the error message
                                lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                            }
                        }
                    }
                   
                }
                else
                {
                    lblError.Visible = true;
                    lblError.Text = "Unable to connect HC7API";
                    lblError.ForeColor = System.Drawing.Color.Red;
                }				
			}
			catch{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Returns the raw response text from CHCCommon.SendRequest, or an empty string if building
		/// or sending throws.
		/// </summary>
		private String GetFTPSites_SOAP(string strHostUserName , string strHostPassword , string strOwnerName  , string strOptionalParam)
		{
			
			// APIURL is used as a prefix with no separator added, so it must end with a slash,
			// e.g. base/ gives base/DomainManager.asmx?op=GetFTPSites. The lookup is outside the
			// try, so a missing key throws to the click handler, which shows the generic message
			// rather than the connection one.
			String target_URL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=GetFTPSites";
			
			/* Optional tags for the SOAP Request eg.<OptionalParam>String</OptionalParam>*/
		

			ElroLix.Common.CHCCommon chc = null;
			string strResult = "";

			try
			{			
				chc = new ElroLix.Common.CHCCommon();
				
				string sSOAPRequest = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetFTPSites xmlns='http://tempuri.org/'><HostUserName>"+ System.Security.SecurityElement.Escape(strHostUserName) +"</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword)  + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + 
									 "</OwnerName><OptionalParam>" + strOptionalParam + "</OptionalParam></GetFTPSites></soap:Body></soap:Envelope>";

				strResult = chc.SendRequest(sSOAPRequest, "GetFTPSites", target_URL);

			}
			catch
			{
				strResult = "";
			}

			return strResult;
		}
		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent is empty; base.OnInit still raises the Init event.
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
