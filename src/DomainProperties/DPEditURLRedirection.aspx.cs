/*
 * Lets a user set a website's URL redirection and default-document options in two ways. The Set
 * button calls the DomainProperties API class in process and passes an XmlNode of optional
 * parameters. The SOAP button builds the same four parameters as escaped markup inside a
 * hand-written SOAP envelope and posts it to the service at the APIURL setting. Both handlers read
 * the same host, owner and website text boxes and show the outcome in lblError, green when the
 * status is true and red otherwise. Each private helper catches its own exceptions and returns
 * null or an empty string, which the handlers turn into an error message.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using ElroLix.Common;

namespace ElroLix.DomainProperties
{
	/// <summary>
	/// Summary description for DPEditURLRedirection.
	/// </summary>
	public class DPEditURLRedirection : System.Web.UI.Page
	{
		/// <summary>
		/// Controls bound by ID from the page markup; each required text box has its own
		/// RequiredFieldValidator.
		/// </summary>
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
		protected HtmlAnchor aLoad;
		protected CheckBox chkEnable;
		protected TextBox tbURL;
		protected CheckBox chkDefDoc;
		protected TextBox tbDefDoc;
		protected Button btnSetURLRedirection;
		protected Button btnSetURLRedirectionSOAP;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so the shared header always names this
			// operation.
			header.Heading="Domain Properties - Get/SetURLRedirection";
		}

		protected void btnSetURLRedirection_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon objCommon;
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text ;
				objCommon = new CHCCommon();
				
				XmlDocument objXmlDoc = new XmlDocument();
				// The Parameters element is created by objXmlDoc but never appended to it, so it
				// stays a detached node that is handed on as the optional-parameter argument.
				XmlNode objoptParms = objXmlDoc.CreateNode(XmlNodeType.Element, "Parameters","");

				// ImportNode with deep set to true copies each AddParameter node and its children
				// into objXmlDoc, because AppendChild throws for a node owned by another document.
				// Checkbox states go in as "True" or "False" from bool.ToString.
				objoptParms.AppendChild(objXmlDoc.ImportNode(objCommon.AddParameter("EnableURLredirection",  chkEnable.Checked.ToString()),true));
				objoptParms.AppendChild(objXmlDoc.ImportNode(objCommon.AddParameter("RedirectionURL",  tbURL.Text),true));
				objoptParms.AppendChild(objXmlDoc.ImportNode(objCommon.AddParameter("EnableDefaultDoc",  chkDefDoc.Checked.ToString()),true));
				objoptParms.AppendChild(objXmlDoc.ImportNode(objCommon.AddParameter("DefaultDocList",  tbDefDoc.Text),true));

				Response objResp = new Response();
				objResp = this.SetURLRedirection(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, objoptParms);
				#region process
				// If SetURLRedirection returned null because the API call threw, reading
				// ErrorDescription throws here and the catch below shows the generic message
				// instead.
				lblError.Visible = true;

				lblError.Text = objResp.ErrorDescription;
				if(objResp.Status == true)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}
				#endregion process
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
			
		}



		/// <summary>
		/// Wraps the in-process API call and turns any exception into a null return, so callers
		/// must treat null as failure.
		/// </summary>
		private Response SetURLRedirection(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, XmlNode xOptionalParam)
		{
			Response objResp = new Response();
			try
			{
				DomainProperties objAPI = new DomainProperties();
				objResp = objAPI.SetURLRedirection(strHostUserName, strHostPassword, strOwnerName, strWebsiteName ,xOptionalParam);
			}
			catch
			{
				objResp = null;
			}
			return objResp;
		}

		protected void btnSetURLRedirectionSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text ;
				string strParams="";
				// Free text goes through SecurityElement.Escape, which turns &, <, >, quotes and
				// apostrophes into entities. A URL holding "a=1&b=2" therefore becomes
				// "a=1&amp;b=2" and the fragment stays well-formed. The boolean texts need no
				// escaping. The parameter names match those of the in-process path.
				strParams="<Parameters><Parameter Name=\"EnableURLredirection\">"+chkEnable.Checked.ToString()+"</Parameter><Parameter Name=\"RedirectionURL\">"+System.Security.SecurityElement.Escape(tbURL.Text.ToString())+"</Parameter><Parameter Name=\"EnableDefaultDoc\">"+chkDefDoc.Checked.ToString()+"</Parameter><Parameter Name=\"DefaultDocList\">"+System.Security.SecurityElement.Escape(tbDefDoc.Text)+"</Parameter></Parameters>";

				Response objResp = new Response();
				string objResult = this.SetURLRedirection_SOAP(strHostUserName, strHostPassword, strOwnerName, strWebsiteName,strParams);
				
				#region process
				// SetURLRedirection_SOAP returns an empty string when sending throws, so empty is
				// reported as a connection failure.
				if(objResult !="")
				{
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;

					lblError.Text = objCommon.GetNodeValue(objResult, "ErrorDescription");
					// Boolean.Parse accepts only "True" or "False", ignoring case. Any other
					// Status text throws and falls to the generic catch.
					bool status = Boolean.Parse( objCommon.GetNodeValue(objResult, "Status"));
					if(status == true)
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
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
				#endregion process
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}
		private string SetURLRedirection_SOAP(string  strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
		{
			// This lookup sits outside the try, so a missing APIURL setting throws here and
			// reaches the caller's catch instead of producing an empty result. The service path is
			// appended with no separator, so the setting must end with a slash.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainProperties.asmx?op=SetURLRedirection";
			CHCCommon objCommon = null;
			string strResponseBody = "";
			try
			{
				objCommon = new CHCCommon();

				// The four named values are escaped here, but strOptionalParam is inserted as raw
				// markup, so the caller must pass well-formed XML whose text is already escaped.
				string strInputEnvelope = "<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " 
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' "
					+"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<SetURLRedirection xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<WebsiteName>"+System.Security.SecurityElement.Escape(strWebsiteName)+"</WebsiteName>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</SetURLRedirection>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				// The SOAP action name matches the body element. Any exception from sending is
				// caught below and becomes an empty string.
				strResponseBody = objCommon.SendRequest(strInputEnvelope,"SetURLRedirection", strURL);
			}
			catch
			{
				strResponseBody ="";
			}
			return strResponseBody;
		}
	}
}
