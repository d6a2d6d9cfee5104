/*
 * Deletes a host header from a website by one of two routes and reports the outcome in lblError.
 * The first button passes the five text-box values through the DeleteHostHeader wrapper to
 * DomainProperties.DeleteHostHeader in process. The second escapes the same values into a SOAP
 * envelope and posts it to the configured API through CHCCommon.SendRequest. Both colour the
 * message green when the returned status is true and red otherwise, and any exception in a handler
 * becomes a generic red message. Apart from the status text, neither route displays any result
 * data.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ElroLix.DomainProperties
{
	public class DPDeleteHostHeader : System.Web.UI.Page 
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
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		protected System.Web.UI.WebControls.TextBox tbHostHeaderName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostHeaderName;
		protected System.Web.UI.WebControls.Button btnDeleteHostHeader;
		protected System.Web.UI.WebControls.Button btnDeleteHostHeaderSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{			
			header.Heading = "Domain Properties - DeleteHostHeader";
		}

		/// <summary>
		/// A null Response from the wrapper makes the read of ErrorDescription throw, so that case
		/// shows the generic message.
		/// </summary>
		protected void btnDeleteHostHeader_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strWebsiteName = tbWebsiteName.Text  ;			
				String strOwnerName= tbOwnerName.Text;
				String strHostHeaderName = tbHostHeaderName.Text;
				
				Common.CHCCommon chc = new Common.CHCCommon();
				Response objResult = new Response();
				
				
				objResult = DeleteHostHeader(strHostUserName,strHostPassword,strOwnerName,strHostHeaderName,strWebsiteName); 			
												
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
			}
			catch{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}

		/// <summary>
		/// Returns the DomainProperties Response, or null if the call throws. The argument order
		/// differs from this method's own: the website name goes third and the owner fifth, with
		/// null last. Keep both lists matched by position when editing either one.
		/// </summary>
		public Response DeleteHostHeader(string strHostUserName , string strHostPassword , string strOwnerName , string strHostHeader ,string strWebsiteName )
		{
			Response objResult = new Response();


			try
			{			
				DomainProperties objDomainProperties = new DomainProperties();
				objResult = objDomainProperties.DeleteHostHeader(strHostUserName,strHostPassword,strWebsiteName,strHostHeader,strOwnerName,null);
				
			}
			catch
			{
				objResult = null;
			}						
			return objResult;
		}
		protected void btnDeleteHostHeaderSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strWebsiteName = tbWebsiteName.Text  ;			
				String strOwnerName= tbOwnerName.Text;
				String strHostHeaderName = tbHostHeaderName.Text;
				
				// This route sends no optional parameters, so the OptionalParam element stays
				// empty.
				String strOptionalParam = "";
				strOptionalParam = "";

				Response objResult = new Response();
				
				String strResult = DeleteHostHeader_SOAP(strHostUserName,strHostPassword,strOwnerName,strHostHeaderName,strWebsiteName,strOptionalParam); 			
												
				// An empty response means sending failed or threw inside DeleteHostHeader_SOAP, so
				// it is shown as a connection failure.
				if (strResult !="")
				{
					Common.CHCCommon chc = new Common.CHCCommon();
					lblError.Visible = true;
					lblError.Text = chc.GetNodeValue(strResult,"ErrorDescription");
				
					// Status must read True or False. Any other text makes bool.Parse throw, and
					// the catch then replaces the description already on the label with the
					// generic message.
					bool bStatus = bool.Parse(chc.GetNodeValue(strResult,"Status"));
					if (bStatus)
					{
						lblError.ForeColor = System.Drawing.Color.Green;
					}
					else
					{
						lblError.ForeColor = System.Drawing.Color.Red;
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
		/// Returns the raw response, or an empty string if building or sending throws. The APIURL
		/// lookup sits outside the try, so a missing key throws to the caller's catch, and APIURL
		/// must end with a separator because the page name is appended directly.
		/// </summary>
		private String DeleteHostHeader_SOAP(string strHostUserName , string strHostPassword , string strOwnerName , string strHostHeader ,string strWebsiteName ,string strOptionalParam)
		{
			
			String target_URL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=DeleteHostHeader";
			/* Optional tags for the SOAP Request eg.<OptionalParam>String</OptionalParam>*/
						


			ElroLix.Common.CHCCommon chc = null;
			string strResult = "";

			try
			{			
				chc = new ElroLix.Common.CHCCommon();
				
				// Elements go in the order WebsiteName, HostHeaderName, OwnerName. Each value is
				// escaped, e.g. a double quote becomes &quot;, while strOptionalParam is inserted
				// as is.
				string sSOAPRequest = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><DeleteHostHeader xmlns='http://tempuri.org/'><HostUserName>"+ System.Security.SecurityElement.Escape(strHostUserName) +"</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword)  + "</HostPassword><WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName><HostHeaderName>" + System.Security.SecurityElement.Escape(strHostHeader) + "</HostHeaderName><OwnerName>" + 
									 System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><OptionalParam>" + strOptionalParam + "</OptionalParam></DeleteHostHeader></soap:Body></soap:Envelope>";

				strResult = chc.SendRequest(sSOAPRequest, "DeleteHostHeader", target_URL);

			}
			catch
			{
				strResult = "";
			}

			return strResult;
		}	
	}
}
