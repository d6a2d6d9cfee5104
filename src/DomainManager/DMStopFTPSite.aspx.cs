/*
 * Stops an FTP site from a form whose four text boxes supply host name, host password, owner and
 * site name. One button calls the DomainManager class in process through StopFTPSite and gets a
 * Response object back. The other builds a SOAP envelope in StopFTPSite_SOAP, posts it to the
 * configured API address and pulls ErrorDescription and Status out of the reply text. Either way
 * the description lands in lblError, green when the status is true and red otherwise, and any
 * exception inside a click handler becomes a fixed red message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using ElroLix.Common;

namespace ElroLix.DomainManager
{
	public class DMStopFTPSite : System.Web.UI.Page
	{
		protected ElroLix.Includes.Header header;
		protected Label lblError;
		protected HtmlForm Form1;
		protected TextBox tbHostName;
		protected RequiredFieldValidator RFVtbHostName;
		protected TextBox tbHostPassword;
		protected RequiredFieldValidator RFVtbHostPassword;
		protected TextBox tbOwnerName;
		protected RequiredFieldValidator RFVtbOwnerName;
		protected TextBox tbFTPSiteName;
		protected RequiredFieldValidator RFVtbFTPSiteName;
		protected Button btnStopFTPSite;
		protected Button btnStopFTPSiteSOAP;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, before any click handler.
			header.Heading = "Domain Manager - "+ "StopFTPSite";
		
		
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
		/// <summary>
		/// If StopFTPSite caught an exception it returns null, so reading ErrorDescription throws
		/// and the catch below shows the generic message instead of a blank label.
		/// </summary>
		protected void btnStopFTPSite_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName =tbOwnerName.Text;
				string strFTPSiteName = tbFTPSiteName.Text;
			
				
				CHCCommon objCHCCommon = new CHCCommon();
			
				Response objResponse = new Response();
				objResponse = StopFTPSite(strHostUserName,strHostPassword,strOwnerName,
				                           strFTPSiteName);
				lblError.Visible=true;
				lblError.Text = objResponse.ErrorDescription;
				if( objResponse.Status)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}
			
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
			
		}
		
		
		
		/// <summary>
		/// Passes null as the final argument, since this page sends no optional parameters, and
		/// turns any exception into a null return rather than a Response carrying an error.
		/// </summary>
		private Response StopFTPSite(string strHostUserName,string strHostPassword,
		                             string strOwnerName,string strFTPSiteName)
		{
		   Response objResponse = new Response();
			try
			{
					
				DomainManager objDomainManager = new DomainManager();
				objResponse = objDomainManager.StopFTPSite(strHostUserName,strHostPassword,
				                                           strOwnerName,strFTPSiteName,null);
				
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;

		}
		

		/// <summary>
		/// An empty reply means the request could not be made, so the connection message is shown.
		/// Otherwise Status is read with bool.Parse, which accepts True or false in any letter case
		/// but throws on null or other text, sending that reply to the generic message.
		/// </summary>
		protected void btnStopFTPSiteSOAP_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName =tbOwnerName.Text;
				string strFTPSiteName = tbFTPSiteName.Text;
				string strOptionalParam = "";


				
				strOptionalParam = "";

				Response objResponse = new Response();
				string strXMLString = StopFTPSite_SOAP(strHostUserName,strHostPassword,strOwnerName,
				                              strFTPSiteName,strOptionalParam);
				if(strXMLString!="")
				{
					CHCCommon objCHCCommon = new CHCCommon();
					
					
					lblError.Visible=true;
					lblError.Text = objCHCCommon.GetNodeValue(strXMLString,"ErrorDescription");
					bool bStatus = bool.Parse(objCHCCommon.GetNodeValue(strXMLString,"Status"));
					if( bStatus)
					{
						lblError.ForeColor = Color.Green;
					}
					else
					{
						lblError.ForeColor = Color.Red;
					}
				
				}
				else 
				{
					lblError.Visible=true;
					lblError.Text="Unable to connect HC7API"; 
					lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}
		
		private string StopFTPSite_SOAP(string strHostUserName,string strHostPassword,
		                                string strOwnerName,string strFTPSiteName,string strOptionalParam)
		{
		 	// Built outside the try, so a missing APIURL setting throws here and reaches the
		 	// caller's catch rather than returning an empty reply. The setting is used as a bare
		 	// prefix, so it must already end with the separator that comes before the .asmx name.
		 	string postUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"DomainManager.asmx?op=StopFTPSite";
			CHCCommon objCHCCommon = null;
			string strXMLString = "";

			try
			{
				objCHCCommon = new CHCCommon();
				
				// User values are escaped, e.g. "a&b" becomes "a&amp;b". OptionalParam is inserted
				// raw.
				string postData = 
				
				"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><StopFTPSite xmlns='http://tempuri.org/'>"
				+"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"               
				+"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
				+"<OwnerName>"+ System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
				+"<FTPSiteName>"+ System.Security.SecurityElement.Escape(strFTPSiteName) + "</FTPSiteName>"
				+"<OptionalParam>"+ strOptionalParam + "</OptionalParam>"
				+"</StopFTPSite></soap:Body></soap:Envelope>";


				// The operation name passed here matches both the body element and the op query
				// value. Any failure while building or sending leaves an empty string, which the
				// caller reads as a failed connection.
				strXMLString = objCHCCommon.SendRequest(postData,"StopFTPSite",postUrl);
			}
			catch
			{
				strXMLString = "";
			}
			return strXMLString;

		}

		public DMStopFTPSite()
		{
		}

	}
}
