/*
 * Deletes a virtual directory of a website, taking host name, host password, owner, website name
 * and directory path from five text boxes. One button calls
 * DomainProperties.DeleteVirtualDirectory in process through the DeleteVirtualDirectory wrapper.
 * The other posts a hand-built SOAP envelope to the configured API address through
 * DeleteVirtualDirectory_SOAP and reads ErrorDescription and Status from the reply text with
 * CHCCommon.GetNodeValue. Both show the description in lblError, green for a true status and red
 * otherwise, and a caught exception shows a fixed red message.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using ElroLix.Common;
namespace ElroLix.DomainProperties
{
	public class DPDeleteVirtualDirectory : System.Web.UI.Page
	{
		/// <summary>
		/// ASP.NET binds these protected fields to the page controls with matching IDs, so a field
		/// renamed apart from its control stays null.
		/// </summary>
		protected ElroLix.Includes.Header header;
		protected Label lblError;
		protected HtmlForm Form1;
		protected TextBox tbHostName;
		protected RequiredFieldValidator RFVtbHostName;
		protected TextBox tbHostPassword;
		protected RequiredFieldValidator RFVtbHostPassword;
		protected TextBox tbOwnerName;
		protected RequiredFieldValidator RFVtbOwnerName;
		protected TextBox tbWebsiteName;
		protected RequiredFieldValidator RFVtbWebsiteName;
		protected TextBox tbDirPath;
		protected RequiredFieldValidator RFVtbDirPath;
		protected Button btnDeleteVirtualDirectory;
		protected Button btnDeleteVirtualDirectorySOAP;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{

			// Set on every request, postbacks included, before either click handler runs.
			header.Heading = "Domain Properties - "+ "DeleteVirtualDirectory";
		
		
		}

		protected void btnDeleteVirtualDirectory_Click(object sender, System.EventArgs e)
		{
			
			CHCCommon objCHCCommon = new CHCCommon(); 

			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName =tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				string strDirPath = tbDirPath.Text;

				Response objResponse = new Response();
				// The wrapper takes the directory path before the website name, the reverse of the
				// order the text boxes are read in; swapping these two arguments sends each value
				// in the other's place.
				objResponse = DeleteVirtualDirectory(strHostUserName,strHostPassword,strOwnerName,
				                           strDirPath,strWebsiteName);
				// A null return from the wrapper makes the next line throw, so its failures
				// surface through the catch as the generic message.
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
		/// Hands null as the last argument because no optional parameters are sent, and any
		/// exception thrown by the call becomes a null return.
		/// </summary>
		private Response DeleteVirtualDirectory(string strHostUserName,string strHostPassword,
		                                        string strOwnerName,string strDirPath,string strWebsiteName)
		{
		   Response objResponse = new Response();
			try
			{
					
				DomainProperties objDomainProperties = new DomainProperties();
				objResponse = objDomainProperties.DeleteVirtualDirectory(strHostUserName,strHostPassword,
				                                                  strOwnerName,strDirPath,strWebsiteName,null);

				
			}
			catch
			{
				objResponse = null;
			}

			return objResponse;

		}
		

		protected void btnDeleteVirtualDirectorySOAP_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName =tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				string strDirPath = tbDirPath.Text;
				string strOptionalParam = "";


			
			
			
				strOptionalParam = "";

				Response objResponse = new Response();
				string strXMLString = DeleteVirtualDirectory_SOAP(strHostUserName,strHostPassword,strOwnerName,
				                              strDirPath,strWebsiteName,strOptionalParam);
				// An empty string is the helper's only failure signal, so anything else is treated
				// as a reply. bool.Parse on the Status text accepts True or false in any case and
				// throws on anything else, which the catch below reports.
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
		


		private string DeleteVirtualDirectory_SOAP(string strHostUserName,string strHostPassword,
		                                           string strOwnerName,string strDirPath,string strWebsiteName,string strOptionalParam)
		{
		 	// Evaluated outside the try, so a missing APIURL entry throws into the caller's catch.
		 	// The entry is prepended as it stands and must carry its own trailing separator.
		 	string postUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"DomainProperties.asmx?op=DeleteVirtualDirectory";
			CHCCommon objCHCCommon = null;
			string strXMLString = "";

			try
			{
				objCHCCommon = new CHCCommon();
				
				// The local strDirPath travels as VirtualDirectoryPath. Escaped values keep markup
				// characters as text, so a path such as a&b is sent as a&amp;b. OptionalParam is
				// not escaped, so any markup in it goes in as child elements.
				string postData = 
				
				"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><DeleteVirtualDirectory xmlns='http://tempuri.org/'>"
				+"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
				+"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"                
				+"<OwnerName>"+ System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
				+"<VirtualDirectoryPath>"+ System.Security.SecurityElement.Escape(strDirPath) + "</VirtualDirectoryPath>"
				+"<WebsiteName>"+ System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"
				+"<OptionalParam>"+ strOptionalParam + "</OptionalParam>"
				+"</DeleteVirtualDirectory></soap:Body></soap:Envelope>";


				// Any exception while sending collapses to an empty string, the value the caller
				// checks for.
				strXMLString = objCHCCommon.SendRequest(postData,"DeleteVirtualDirectory",postUrl);
			}
			catch
			{
				strXMLString = "";
			}
			return strXMLString;

		}

		public DPDeleteVirtualDirectory()
		{
		}

	}
}
