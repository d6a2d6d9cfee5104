/*
 * Sends a custom-error setting for a website by an in-process call or a SOAP request, and reports
 * the outcome in lblError. Both handlers take the Contents value from selMsgType: the file box for
 * File, the URL box for URL, and an empty string for any other choice. They send three optional
 * parameters, Type, Contents and ErrorSubCode, alongside the credentials, the error code and the
 * website name. The in-process route passes them as an XmlNode to DomainProperties.SetCustomError;
 * the SOAP route writes them as escaped markup into the envelope built by SetCustomError_SOAP. A
 * true status shows green and anything else red.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml ;

namespace ElroLix.DomainProperties
{
	public class DPEditCustomErrors : System.Web.UI.Page 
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
		protected System.Web.UI.WebControls.TextBox tbErrorCode;
		protected System.Web.UI.WebControls.RequiredFieldValidator tbtbErrorCode;
		protected System.Web.UI.WebControls.TextBox tbSubErrorCode;
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		/// <summary>
		/// SelectedValue is sent as Type and also decides which text box supplies Contents; only
		/// the exact values File and URL are matched.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList selMsgType;
		protected System.Web.UI.WebControls.TextBox tbURL;
		protected System.Web.UI.WebControls.TextBox tbFile;
		protected System.Web.UI.WebControls.Button btnSetCustomErrors;
		protected System.Web.UI.WebControls.Button btnSetCustomErrorsSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{			
			header.Heading = "Domain Properties - Get/SetCustomErrors";
		}

		protected void btnSetCustomErrors_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName .Text;
				String strWebsiteName = tbWebsiteName.Text ;			
				String strHTTPError = tbErrorCode.Text;
				
				Common.CHCCommon chc = new Common.CHCCommon();

				String strFileName = ""; 
				// Example: with URL selected and tbURL holding err404.htm, Contents is err404.htm
				// and tbFile is ignored. With any other selection, Contents is empty but is still
				// sent.
				if (selMsgType.SelectedValue == "File")
				{
					strFileName = tbFile.Text; 
				}
				else if (selMsgType.SelectedValue == "URL")
				{
					strFileName = tbURL.Text; 
				}

				XmlDocument optionalParam = new XmlDocument();
				XmlNode xnParams	= optionalParam.CreateNode(XmlNodeType.Element, "Parameters", "");
				// The parameters are appended in a fixed order: Type, Contents, ErrorSubCode.
				// ImportNode copies each one into optionalParam because AppendChild takes only
				// nodes owned by the same document. An empty sub-code box still produces an
				// ErrorSubCode parameter.
				xnParams.AppendChild(optionalParam.ImportNode(chc.AddParameter("Type", selMsgType.SelectedValue), true));
				xnParams.AppendChild(optionalParam.ImportNode(chc.AddParameter("Contents", strFileName), true));
				xnParams.AppendChild(optionalParam.ImportNode(chc.AddParameter("ErrorSubCode", tbSubErrorCode.Text), true));				
				//Response
				Response objResult = new Response();
				
				// A null Response from SetCustomError makes the next line throw, which the catch
				// turns into the generic message.
				objResult = SetCustomError(strHostUserName,strHostPassword,strOwnerName,strHTTPError,strWebsiteName,xnParams); 			
												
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
		/// Returns the DomainProperties Response unchanged, or null if construction or the call
		/// throws. Arguments go through in the same order this method takes them.
		/// </summary>
		private Response SetCustomError(string strHostUserName , string strHostPassword , string strOwnerName , string strHTTPError ,string strWebsiteName , XmlNode xOptionalParam  )
		{
			Response objResult = new Response();


			try
			{			
                DomainProperties objDomainProperties = new DomainProperties();
                objResult = objDomainProperties.SetCustomError(strHostUserName,strHostPassword,strOwnerName,strHTTPError,strWebsiteName, xOptionalParam);
				
			}
			catch
			{
				objResult = null;
			}						
			return objResult;
		}
		protected void btnSetCustomErrorsSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Params
				String strHostUserName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strWebsiteName = tbWebsiteName.Text ;			
				String strHTTPError = tbErrorCode.Text;
				String strOptionalParam = "";

				String strFileName = ""; 
				// This is the same Contents selection as the in-process route, so both routes send
				// identical values for the same form.
				if (selMsgType.SelectedValue == "File")
				{
					strFileName = tbFile.Text; 
				}
				else if (selMsgType.SelectedValue == "URL")
				{
					strFileName = tbURL.Text; 
				}
                // Each value is escaped before insertion, e.g. a<b becomes a&lt;b, because
                // SetCustomError_SOAP places this string in the envelope without escaping it
                // again.
                strOptionalParam = "<Parameters><Parameter Name=\"Type\">" + System.Security.SecurityElement.Escape(selMsgType.SelectedValue) + "</Parameter><Parameter Name=\"Contents\">" + System.Security.SecurityElement.Escape(strFileName) + "</Parameter><Parameter Name=\"ErrorSubCode\">" + System.Security.SecurityElement.Escape(tbSubErrorCode.Text) + "</Parameter></Parameters>";

				//Response
				Response objResult = new Response();
				
				String strResult = SetCustomError_SOAP(strHostUserName ,strHostPassword , strOwnerName , strHTTPError ,strWebsiteName , strOptionalParam ); 
												
				// An empty response is the failure value from SetCustomError_SOAP and is reported
				// as a connection failure.
				if (strResult !="")
				{
					Common.CHCCommon ch = new Common.CHCCommon();
					lblError.Visible = true;
					lblError.Text = ch.GetNodeValue(strResult,"ErrorDescription");
				
					// Only True or False, in any case, will parse. Any other Status text throws,
					// and the catch replaces the description with the generic message.
					bool bStatus = bool.Parse(ch.GetNodeValue(strResult,"Status"));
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

		private String SetCustomError_SOAP(string strHostUserName , string strHostPassword , string strOwnerName , string strHTTPError ,string strWebsiteName , string strOptionalParam  )
		{
			
			// APIURL must end with a separator because the page name is appended directly. The
			// lookup is outside the try, so a missing key throws to the click handler's catch
			// rather than returning an empty string.
			String target_URL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=SetCustomError";

			Common.CHCCommon chc = null;
			String sSOAPMessage = null;
			String strResult = "";

			try
			{			
				chc = new Common.CHCCommon();
				
				// The envelope order is HostUserName, HostPassword, OwnerName, HTTPError,
				// WebsiteName, OptionalParam; every value but the last is escaped here.
				sSOAPMessage = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetCustomError xmlns='http://tempuri.org/'><HostUserName>"+ System.Security.SecurityElement.Escape(strHostUserName) +"</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword)  + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><HTTPError>" + System.Security.SecurityElement.Escape(strHTTPError) + "</HTTPError><WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) 
									+ "</WebsiteName><OptionalParam>" + strOptionalParam + "</OptionalParam></SetCustomError></soap:Body></soap:Envelope>";

				strResult = chc.SendRequest(sSOAPMessage, "SetCustomError", target_URL);

			}
			catch
			{
				strResult = "";
			}

			return strResult;
		}
			
	}
}
