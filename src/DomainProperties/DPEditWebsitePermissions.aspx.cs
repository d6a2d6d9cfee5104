/*
 * Sets access permissions on a website. The form holds host credentials, owner and website name,
 * plus read, write, directory-browsing and logging check boxes, an anonymous-access radio list and
 * an execute-permissions drop-down. The in-process button gathers the control values into an XML
 * Parameters node and passes it to DomainProperties.SetPermissions through the SetPermissions
 * wrapper. The SOAP button writes the same six values as an XML fragment string and posts it
 * inside the envelope built by SetPermissions_SOAP. Each handler shows the returned description in
 * lblError, green when the status is true and red otherwise.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Configuration;
using ElroLix.Common;

namespace ElroLix.DomainProperties
{
	public class DPEditWebsitePermissions : System.Web.UI.Page
	{
		protected Label lblError;
		protected HtmlForm Form1;
		protected TextBox tbHostName;
		protected RequiredFieldValidator RFVtbHostName;
		protected TextBox tbHostPassword;
		protected RequiredFieldValidator RFVtbHostPassword;
		protected TextBox tbOwnerName;
		protected RequiredFieldValidator RFVtbOwnerName;
		protected TextBox tbWebsiteName;
		protected RequiredFieldValidator RFVtbtbWebsiteName;
		protected HtmlAnchor aLoad;
		protected RadioButtonList rAllowAnonymous;
		protected CheckBox chkReadAccess;
		protected CheckBox chkWriteAccess;
		protected CheckBox chkBrowsing;
		protected DropDownList selPermissions;
		protected CheckBox chklogging;
		protected Button btnEditPermissions;
		protected Button btnEditPermissionsSOAP;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Domain Properties - "+ "Get/SetPermissions";
		
		
		}

		/// <summary>
		/// Each check box contributes its Checked value as the text True or False. The radio list
		/// and drop-down contribute SelectedValue, which is an empty string when nothing is
		/// selected.
		/// </summary>
		protected void btnEditPermissions_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName =tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
			
				CHCCommon objCHCCommon = new CHCCommon();

				XmlDocument xmldom = new XmlDocument();

				// The Parameters element is created by xmldom but never added to it; it exists
				// only as the node handed to SetPermissions.
				XmlNode Node	= xmldom.CreateNode(XmlNodeType.Element,"Parameters","");
				// ImportNode with deep set to true makes a copy owned by xmldom, which AppendChild
				// requires; appending a node owned by another document would make AppendChild
				// throw.
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("ReadAccess",chkReadAccess.Checked.ToString()),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("WriteAccess",chkWriteAccess.Checked.ToString()),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("AllowAnonymous",rAllowAnonymous.SelectedValue),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("DirectoryBrowsingAccess",chkBrowsing.Checked.ToString()),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("ExecutePermissions",selPermissions.SelectedValue),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("LoggingEnabled",chklogging.Checked.ToString()),true));
				
				
				Response objResponse = new Response();
				// If SetPermissions swallowed an exception it returns null, and the read on the
				// next lines throws into the generic-message catch.
				objResponse = SetPermissions(strHostUserName,strHostPassword,strOwnerName,
				                           strWebsiteName,Node);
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
		/// Forwards the parameter node as the final argument and converts any exception into a null
		/// return instead of a Response.
		/// </summary>
		private Response SetPermissions(string strHostUserName,string strHostPassword,
		                                string strOwnerName,string strWebsiteName,XmlNode xOptionalParam)
		{
		   Response objResponse = new Response();
			try
			{
					
				DomainProperties objDomainProperties = new DomainProperties();
				objResponse = objDomainProperties.SetPermissions(strHostUserName,strHostPassword,strOwnerName
				                                                 ,strWebsiteName,xOptionalParam);
	
				
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;

		}
		
		
		

		protected void btnEditPermissionsSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName =tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
			
				string strOptionalParam = "";


				
				// Carries the same six settings as the in-process path, with AllowAnonymous moved
				// last. Only the selected values are escaped, since the Checked text is always
				// True or False. With only read access ticked and no radio item chosen, the first
				// entry is <Parameter Name="ReadAccess">True</Parameter> and the last has empty
				// text.
				strOptionalParam = "<Parameters>"
				+"<Parameter Name=\"ReadAccess\">"+ chkReadAccess.Checked.ToString()+"</Parameter>"
				+"<Parameter Name=\"WriteAccess\">"+ chkWriteAccess.Checked.ToString()+"</Parameter>"
				+"<Parameter Name=\"DirectoryBrowsingAccess\">"+ chkBrowsing.Checked.ToString()+"</Parameter>"
				+"<Parameter Name=\"ExecutePermissions\">"+ System.Security.SecurityElement.Escape(selPermissions.SelectedValue)+"</Parameter>"
				+"<Parameter Name=\"LoggingEnabled\">"+ chklogging.Checked.ToString()+"</Parameter>"
				+"<Parameter Name=\"AllowAnonymous\">"+ System.Security.SecurityElement.Escape(rAllowAnonymous.SelectedValue)+"</Parameter>"
				+"</Parameters>";

				Response objResponse = new Response();
				string strXMLString = SetPermissions_SOAP(strHostUserName,strHostPassword,strOwnerName,
				                              strWebsiteName,strOptionalParam);
				// Empty means the request was never answered. Otherwise bool.Parse reads Status
				// case-insensitively and throws on any other text, which the catch turns into the
				// generic message.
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
		


		private string SetPermissions_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,
		                                   string strWebsiteName,string strOptionalParam)
		{
		 	// Outside the try, so a missing APIURL setting throws to the click handler's catch.
		 	// The setting is joined to the .asmx name with no separator added.
		 	string postUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"DomainProperties.asmx?op=SetPermissions";
			CHCCommon objCHCCommon = null;
			string strXMLString = "";

			try
			{
				objCHCCommon = new CHCCommon();
				
				// OptionalParam is inserted raw, so the Parameters fragment arrives as nested
				// elements rather than escaped text; the other four values are escaped first.
				string postData = 
				
				"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetPermissions xmlns='http://tempuri.org/'>"
				+"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"               
				+"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
				+"<OwnerName>"+ System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
				+"<WebsiteName>"+ System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"
				+"<OptionalParam>"+ strOptionalParam + "</OptionalParam>"
				+"</SetPermissions></soap:Body></soap:Envelope>";


				// Every failure in the try yields an empty string, which the caller reports as a
				// failed connection.
				strXMLString = objCHCCommon.SendRequest(postData,"SetPermissions",postUrl);
			}
			catch
			{
				strXMLString = "";
			}
			return strXMLString;

		}

		public DPEditWebsitePermissions()
		{
		}

	}
}
