/*
 * Sets the properties of a virtual directory under a website. Read, write and browsing access,
 * anonymous access and execute permissions come from check boxes, a radio list and a drop-down,
 * and host credentials, owner, website name and directory path come from text boxes. The
 * in-process button packs the five settings into an XML Parameters node and sends it through
 * SetVirDirPrp to DomainProperties.SetVirtualDirectoryProperties. The SOAP button writes them as a
 * fragment string and posts it inside the envelope from SetVirDirPrp_SOAP. Each handler puts the
 * returned description into lblError, green for a true status and red otherwise, and shows a fixed
 * red message on any exception.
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
	public class EditVirDirProperties : System.Web.UI.Page
	{
		/// <summary>
		/// ASP.NET binds these protected fields to the page controls with matching IDs, so each
		/// field name must stay equal to its control's ID or the field stays null.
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
		protected TextBox tbVirDirPath;
		protected RequiredFieldValidator RFVtbVirDirPath;
		protected HtmlAnchor aLoad;
		protected RadioButtonList rAllowAnonymous;
		protected CheckBox chkReadAccess;
		protected CheckBox chkWriteAccess;
		protected CheckBox chkBrowsing;
		protected DropDownList selPermissions;
		protected Button btnEditVirDirPrp;
		protected Button btnEditVirDirPrpSOAP;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{

			// Runs on every request, postbacks included, ahead of the click handlers.
			header.Heading = "Domain Properties - "+ "Get/GetVirtualDirectoryProperties";	
		
		}
		
		/// <summary>
		/// Five settings are sent, with no logging entry. Check boxes give True or False through
		/// Checked.ToString(), and the lists give SelectedValue, which is an empty string when
		/// nothing is chosen.
		/// </summary>
		protected void btnEditVirDirPrp_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				string strVirDirPath = tbVirDirPath.Text;

				
				CHCCommon objCHCCommon = new CHCCommon();

				XmlDocument xmldom = new XmlDocument();
				XmlNode Node	= xmldom.CreateNode(XmlNodeType.Element,"Parameters","");
				// ImportNode with deep set to true makes a copy owned by xmldom, the owner
				// AppendChild requires; appending a node from another document throws.
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("ReadAccess",chkReadAccess.Checked.ToString()),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("WriteAccess",chkWriteAccess.Checked.ToString()),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("AllowAnonymous",rAllowAnonymous.SelectedValue),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("DirectoryBrowsingAccess",chkBrowsing.Checked.ToString()),true));
				Node.AppendChild(xmldom.ImportNode(objCHCCommon.AddParameter("ExecutePermissions",selPermissions.SelectedValue),true));
				
				
				Response objResponse = new Response();
				// The directory path goes before the website name, matching SetVirDirPrp's
				// parameter order rather than the order the boxes are read in.
				objResponse = SetVirDirPrp(strHostUserName,strHostPassword,strOwnerName,
				                           strVirDirPath,strWebsiteName,Node);

				lblError.Visible=true;
				// A null from SetVirDirPrp makes this read throw, so wrapper failures show as the
				// generic message.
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
		/// Forwards the parameter node unchanged as the last argument and turns any exception into
		/// a null return in place of a Response.
		/// </summary>
		private Response SetVirDirPrp(string strHostUserName,string strHostPassword,string strOwnerName,
		                              string strVirDirPath,string strWebsiteName,XmlNode xOptionalParam)
		{
		   Response objResponse = new Response();
			try
			{
					
				DomainProperties objDomainProperties = new DomainProperties();
				objResponse =objDomainProperties.SetVirtualDirectoryProperties(strHostUserName,strHostPassword,
				                                                               strOwnerName,strVirDirPath,
				                                                               strWebsiteName,xOptionalParam);
				
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;

		}
		

		protected void btnEditVirDirPrpSOAP_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text ;
				string strOwnerName =tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				
				string strVirDirPath = tbVirDirPath.Text;
				string strOptionalParam = "";
				
				// AllowAnonymous is last here but third in the in-process node. Only the list
				// values are escaped, since the Checked text is always True or False. With read
				// and browsing ticked and write clear, the first three entries carry True, False
				// and True.
				strOptionalParam = "<Parameters>"
				+"<Parameter Name=\"ReadAccess\">"+ chkReadAccess.Checked.ToString()+"</Parameter>"
				+"<Parameter Name=\"WriteAccess\">"+ chkWriteAccess.Checked.ToString()+"</Parameter>"
				+"<Parameter Name=\"DirectoryBrowsingAccess\">"+ chkBrowsing.Checked.ToString()+"</Parameter>"
				+"<Parameter Name=\"ExecutePermissions\">"+ System.Security.SecurityElement.Escape(selPermissions.SelectedValue)+"</Parameter>"
				+"<Parameter Name=\"AllowAnonymous\">"+ System.Security.SecurityElement.Escape(rAllowAnonymous.SelectedValue)+"</Parameter>"
				+"</Parameters>";


				Response objResponse = new Response();
				// The SOAP helper also takes the directory path before the website name.
				string strXMLString = SetVirDirPrp_SOAP(strHostUserName,strHostPassword,strOwnerName,
				                              strVirDirPath,
				                              strWebsiteName,strOptionalParam);
				// An empty reply is the helper's only failure signal. bool.Parse reads Status
				// case-insensitively and throws on null or any other text, which the catch reports
				// as the generic message.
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
		

		private string SetVirDirPrp_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,
		                                 string strVirDirPath,string strWebsiteName,string strOptionalParam)
		{
		 	// Computed before the try, so a missing APIURL setting throws into the click handler's
		 	// catch instead of yielding an empty reply. The setting is used as a bare prefix to
		 	// the .asmx name, so it must end with its own separator.
		 	string postUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"DomainProperties.asmx?op=SetVirtualDirectoryProperties";
			CHCCommon objCHCCommon = null;
			string strXMLString = "";

			try
			{
				objCHCCommon = new CHCCommon();
				
				// Each value goes through SecurityElement.Escape, e.g. a password "a<b&c" becomes
				// "a&lt;b&amp;c", so it cannot break the envelope. The body element's namespace
				// must match the one the service declares.
				string postData = 
				
				"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetVirtualDirectoryProperties xmlns='http://tempuri.org/'>"
				+"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"               
				+"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
				+"<OwnerName>"+ System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
				+"<VirtualDirectoryPath>"+ System.Security.SecurityElement.Escape(strVirDirPath) + "</VirtualDirectoryPath>"
				+"<WebsiteName>"+ System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"
				+"<OptionalParam>"+ strOptionalParam + "</OptionalParam>"
				+"</SetVirtualDirectoryProperties></soap:Body></soap:Envelope>";



				// Any exception while sending leaves strXMLString empty, which the click handler
				// shows as a failed connection. The operation name passed matches the body element
				// and the op query value.
				strXMLString = objCHCCommon.SendRequest(postData,"SetVirtualDirectoryProperties",postUrl);
			}
			catch
			{
				strXMLString = "";
			}
			return strXMLString;

		}

		public EditVirDirProperties()
		{
		}

	}
}
