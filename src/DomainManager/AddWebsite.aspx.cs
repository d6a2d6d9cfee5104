/*
 * Web form that creates a website for an owner, sending the same fields by one of two routes
 * picked by the button. One route calls the DomainManager proxy directly and builds the optional
 * settings as an XmlNode. The other passes a SOAP envelope to CHCCommon.SendRequest and writes the
 * settings as a markup string. The settings hold the DNS server name, the anonymous choice, the
 * access checkboxes as "True" or "False", and the default document list when enabled. Both routes
 * show the result in lblError, green for success and red otherwise, with a generic message on any
 * exception.
 */
namespace ElroLix.DomainManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;

	using System.Xml;

	/// <summary>
	///		Summary description for AddWebsite.
	/// </summary>
	public class DMAddWebsite : System.Web.UI.Page
	{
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
		protected System.Web.UI.WebControls.TextBox tbWebsiteOwner;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteOwner;
		protected System.Web.UI.WebControls.DropDownList cmbWebsiteType;
		/// <summary>
		/// Holds the IP address, which both routes send as the IPAddress argument.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tbIPArress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbIPArress;
		protected System.Web.UI.WebControls.TextBox tbSoldPlanID;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbSoldPlanID;
		protected System.Web.UI.WebControls.RangeValidator RVtbSoldPlanID;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.TextBox tbDNSServerName;
		protected System.Web.UI.WebControls.RadioButtonList rAllowAnonymous;
		protected System.Web.UI.WebControls.CheckBox chkReadAccess;
		protected System.Web.UI.WebControls.CheckBox chkWriteAccess;
		protected System.Web.UI.WebControls.CheckBox chkScriptSource;
		protected System.Web.UI.WebControls.CheckBox chkExecute;
		protected System.Web.UI.WebControls.CheckBox chkBrowsing;
		protected System.Web.UI.WebControls.CheckBox chkFPageExtension;
		protected System.Web.UI.WebControls.CheckBox chkEnable;
		protected System.Web.UI.WebControls.TextBox tbDefDoc;
		protected System.Web.UI.WebControls.Button btnAddWebsite;
		protected System.Web.UI.WebControls.Button btnAddWebsiteSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Domain Manager - AddWebsite";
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
		}
		#endregion

		protected void btnAddWebsite_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				string strWebsiteOwner = tbWebsiteOwner.Text;
				string strWebsiteType = cmbWebsiteType.SelectedValue;
				string strIPAddress = tbIPArress.Text;
				// int.Parse throws on empty or non-numeric text such as "12a" and on values
				// outside the Int32 range. The catch then shows the generic message.
				int nSoldPlanID	= int.Parse(tbSoldPlanID.Text);

				CHCCommon httplib = new CHCCommon();


				// doc only owns the nodes. The Parameters element made from it is never appended
				// to doc and is passed on by itself.
				XmlDocument doc = new XmlDocument();
				XmlNode xOptionalParam;

				xOptionalParam = doc.CreateNode(XmlNodeType.Element,"Parameters","");
                
				// ImportNode with deep set to true copies each node from AddParameter, children
				// included, into doc. AppendChild accepts only nodes that belong to doc, whatever
				// document AddParameter built them in.
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("DNSServerName",tbDNSServerName.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("AllowAnonymous",rAllowAnonymous.SelectedValue),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("ReadAccess",chkReadAccess.Checked.ToString()),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("WriteAccess",chkWriteAccess.Checked.ToString()),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("WriteAccess",chkWriteAccess.Checked.ToString()),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("ScriptSourceAccess",chkScriptSource.Checked.ToString()),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("ExecuteAccess",chkExecute.Checked.ToString()),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("DirectoryBrowsingAccess",chkBrowsing.Checked.ToString()),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("FrontPageExtensionsAccess",chkFPageExtension.Checked.ToString()),true));
				xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("EnableDefaultDocument",chkEnable.Checked.ToString()),true));
				// DefaultDocumentList is added only when the enable box is checked. Otherwise the
				// text in tbDefDoc is left out.
				if(chkEnable.Checked)
				{
					xOptionalParam.AppendChild(doc.ImportNode(httplib.AddParameter("DefaultDocumentList",tbDefDoc.Text),true));
				}
                
                Response response = new Response();
				response =  AddWebsite(strHostUserName,strHostPassword,strOwnerName,strWebsiteName,strWebsiteOwner, strWebsiteType,nSoldPlanID,strIPAddress,xOptionalParam);
				
					lblError.Visible = true;
                
					// A null from AddWebsite, which means the proxy threw, makes this read throw.
					// Such failures reach the catch and show the generic message.
					lblError.Text = response.ErrorDescription;
					
					if(response.Status)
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
				lblError.Visible = true;
				lblError.Text="Some unhandled exception occurred.";					
				lblError.ForeColor = Color.Red;
			}
		}
		private Response AddWebsite(string strHostUserName,string strHostPassword,string strOwnerName,string strWebsiteName,string strWebsiteOwner, string strWebsiteType, int nSoldPlanID, string strIPAddress,XmlNode xOptionalParam)
		{
			Response response = new Response();
			try
			{
				ElroLix.DomainManager.DomainManager admin = new ElroLix.DomainManager.DomainManager();
				// The proxy takes the IP address before the plan ID, the reverse of this helper's
				// own parameter order, so the arguments are reordered here. Keep this in mind when
				// changing either signature.
				response = admin.AddWebsite(strHostUserName,strHostPassword,strOwnerName,strWebsiteName,strWebsiteOwner,strWebsiteType,strIPAddress,nSoldPlanID,xOptionalParam);

			}
			catch(Exception)
			{
				response = null;
			}

			return response;
		}

		/// <summary>
		/// Builds the same optional settings as btnAddWebsite_Click, but as a markup string, and
		/// sends everything through AddWebsite_SOAP.
		/// </summary>
		protected void btnAddWebsiteSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				string strWebsiteOwner = tbWebsiteOwner.Text;
				string strWebsiteType = cmbWebsiteType.SelectedValue;
				string strIPAddress = tbIPArress.Text;
				// Bad plan ID text ends in the catch below before any request is sent.
				int nSoldPlanID	= int.Parse(tbSoldPlanID.Text);
				
				string strOptionalParam = "";

				// Free text goes through SecurityElement.Escape so characters such as < and & keep
				// the XML well-formed; the boolean texts need no escaping. DefaultDocumentList is
				// sent only when the checkbox is on, as on the proxy path.
				strOptionalParam = "<Parameters><Parameter Name=\"DNSServerName\">" + System.Security.SecurityElement.Escape(tbDNSServerName.Text) +
					"</Parameter><Parameter Name=\"AllowAnonymous\">" + System.Security.SecurityElement.Escape(rAllowAnonymous.SelectedValue) +
					"</Parameter><Parameter Name=\"ReadAccess\">" + chkReadAccess.Checked.ToString() +
					"</Parameter><Parameter Name=\"WriteAccess\">" + chkWriteAccess.Checked.ToString() +
					"</Parameter><Parameter Name=\"ScriptSourceAccess\">" + chkScriptSource.Checked.ToString() +
					"</Parameter><Parameter Name=\"ExecuteAccess\">" + chkExecute.Checked.ToString() +
					"</Parameter><Parameter Name=\"ScriptSourceAccess\">" + chkScriptSource.Checked.ToString() +
					"</Parameter><Parameter Name=\"DirectoryBrowsingAccess\">" + chkBrowsing.Checked.ToString() +
					"</Parameter><Parameter Name=\"FrontPageExtensionsAccess\">" + chkFPageExtension.Checked.ToString() +
					"</Parameter><Parameter Name=\"EnableDefaultDocument\">" + chkEnable.Checked.ToString() + "</Parameter>" +
					(chkEnable.Checked ? "<Parameter Name=\"DefaultDocumentList\">" + System.Security.SecurityElement.Escape(tbDefDoc.Text) + "</Parameter>" : "") +
					"</Parameters>";
				
				//soap response
				Response response = new Response();
				// An empty string means AddWebsite_SOAP caught an exception or got an empty reply.
				// The else branch reports it as a connection failure.
				string strResponse = AddWebsite_SOAP(strHostUserName,strHostPassword,strOwnerName,strWebsiteName,strWebsiteOwner, strWebsiteType,nSoldPlanID,strIPAddress,strOptionalParam);
				if(strResponse != "")
				{
					CHCCommon httplib = new CHCCommon();

					lblError.Visible = true;
                
					// The message and status come from node values in the raw reply text.
					// bool.Parse below throws on anything but true or false in any letter case,
					// and the catch reports that generically.
					lblError.Text = httplib.GetNodeValue(strResponse,"ErrorDescription");

					bool bStatus = bool.Parse(httplib.GetNodeValue(strResponse,"Status"));
					
					if(bStatus)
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
					lblError.Text="Unable to connect HC7API";

					lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text="Some unhandled exception occurred.";					
				lblError.ForeColor = Color.Red;
			}
		}

		private string AddWebsite_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strWebsiteName,string strWebsiteOwner, string strWebsiteType, int nSoldPlanID, string strIPAddress,string strOptionalParam)
		{
			// APIURL is read before the try, so a missing setting throws to the click handler. The
			// service file name is appended with no separator, so the setting needs its trailing
			// slash.
			string strApi = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=AddWebsite";

			CHCCommon httplib	= null;
			string strResponse	= "";

			try
			{
				httplib = new CHCCommon();

				// Plain fields are escaped with SecurityElement.Escape, so a website name like a&b
				// goes out as a&amp;b. The plan ID is written as decimal text, so 42 becomes
				// <SoldPlanID>42</SoldPlanID>. OptionalParam is inserted unescaped, so the
				// Parameters markup arrives as child elements rather than text. Its own free-text
				// values were escaped when it was built.
				string strPostData = "<?xml version='1.0' encoding='utf-8'?>" +
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<AddWebsite xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					"<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>" +
					"<WebsiteOwner>" + System.Security.SecurityElement.Escape(strWebsiteOwner) + "</WebsiteOwner>" +
					"<WebsiteType>" + System.Security.SecurityElement.Escape(strWebsiteType) + "</WebsiteType>" +
					"<IPAddress>" + System.Security.SecurityElement.Escape(strIPAddress) + "</IPAddress>" +
					"<SoldPlanID>" + nSoldPlanID + "</SoldPlanID>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</AddWebsite>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				
				
				// The operation name passed here matches both the envelope's AddWebsite element
				// and the op query in strApi.
				strResponse = httplib.SendRequest(strPostData,"AddWebsite",strApi);
			}
			catch
			{
				strResponse	= "";
			}

			return strResponse;
		}
	}
}
