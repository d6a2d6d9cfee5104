/*
 * Creates a hosting user under an owner and plan, sending seven optional settings alongside the
 * seven required fields. The direct button builds each setting with CHCCommon.AddParameter under a
 * Parameters element and calls UserManager.AddUser. The SOAP button writes the same seven names,
 * in the same order, as escaped XML text and posts it in a hand-built envelope to UserManager.asmx
 * under APIURL. Both report ErrorDescription in lblError, green on a true Status and red
 * otherwise, and any exception shows a red generic message.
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
using System.Xml;
using System.Security;
using ElroLix.Common;

namespace ElroLix.UserManager
{
	public class UMAddUser : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbPlanName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPlanName;
		protected System.Web.UI.WebControls.TextBox tbNewUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbNewUserName;
		protected System.Web.UI.WebControls.TextBox tbNewUserPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbNewUserPassword;
		protected System.Web.UI.WebControls.TextBox tbEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;
		protected System.Web.UI.WebControls.TextBox tbServerName;
		protected System.Web.UI.WebControls.DropDownList selResellerType;
		protected System.Web.UI.WebControls.CheckBox chkEnableAutoBilling;
		protected System.Web.UI.WebControls.CheckBox chkSendInvoices;
		protected System.Web.UI.WebControls.TextBox tbCountryName;
		protected System.Web.UI.WebControls.TextBox tbStateName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.Button btnAddUser;
		protected System.Web.UI.WebControls.Button btnAddUserSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
	
	
		protected ElroLix.Includes.Footer Footer;
		protected System.Web.UI.WebControls.DropDownList cmbPlans;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="User Manager - AddUser";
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
		/// Reads the required fields as typed and turns the optional fields into a Parameters node
		/// before calling AddUser. Nothing here checks the values, so empty optional fields are
		/// sent as empty values.
		/// </summary>
		protected void btnAddUser_Click(object sender, System.EventArgs e)
		{
			try
			{											 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strPlanName=tbPlanName.Text;
				string strNewUserName=tbNewUserName.Text;
				string strNewUserPassword=tbNewUserPassword.Text;
				string strEmailAddress=tbEmailAddress.Text;

				CHCCommon HCCom=new CHCCommon();
				XmlDocument xDoc=new XmlDocument();
				// The Parameters element is created by xDoc as a free-standing node and handed to
				// AddUser as its last argument.
				XmlNode xnodeOptionalParam=xDoc.CreateNode(XmlNodeType.Element,"Parameters","");
				// ImportNode with deep set to true copies each node returned by AddParameter,
				// children included, into xDoc. AppendChild throws if it is given a node owned by
				// a different document.
				xnodeOptionalParam.AppendChild(xDoc.ImportNode(HCCom.AddParameter("WebServerName",tbServerName.Text),true));
				xnodeOptionalParam.AppendChild(xDoc.ImportNode(HCCom.AddParameter("ResellerType",selResellerType.SelectedValue),true));
				// Checkbox states are sent as bool.ToString text, True or False.
				xnodeOptionalParam.AppendChild(xDoc.ImportNode(HCCom.AddParameter("EnableAutoBilling",chkEnableAutoBilling.Checked.ToString()),true));
				xnodeOptionalParam.AppendChild(xDoc.ImportNode(HCCom.AddParameter("SendInvoices",chkSendInvoices.Checked.ToString()),true));
				xnodeOptionalParam.AppendChild(xDoc.ImportNode(HCCom.AddParameter("CountryName",tbCountryName.Text),true));
				xnodeOptionalParam.AppendChild(xDoc.ImportNode(HCCom.AddParameter("StateName",tbStateName.Text),true));
				xnodeOptionalParam.AppendChild(xDoc.ImportNode(HCCom.AddParameter("WebsiteName",tbWebsiteName.Text),true));

				Response HostResponse=new Response();
				// A null from AddUser makes the ErrorDescription read throw, which lands in the
				// catch with the generic message.
				HostResponse=AddUser(strHostUserName,strHostPassword,strOwnerName,strPlanName,strNewUserName,strNewUserPassword,strEmailAddress,xnodeOptionalParam);
				lblError.Visible=true;
				lblError.Text=HostResponse.ErrorDescription;
				if(HostResponse.Status)
				{
					lblError.ForeColor=Color.Green;
				}
				else
				{
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Calls the in-process UserManager with the node-based optional parameters. Any exception
		/// is swallowed and becomes a null return, so callers must treat null as failure.
		/// </summary>
		private Response AddUser(string strHostUserName,string strHostPassword,string strOwnerName,string strPlanName,string strNewUserName,string strNewUserPassword,string strEmailAddress, XmlNode xOptionalParam)
		{
			Response HostResponse=new Response();
			try
			{
				ElroLix.UserManager.UserManager AddUserObj=new ElroLix.UserManager.UserManager();
				HostResponse=AddUserObj.AddUser(strHostUserName,strHostPassword,strOwnerName,strPlanName,strNewUserName,strNewUserPassword,strEmailAddress,xOptionalParam);
			}
			catch
			{
				return null;
			}

			return HostResponse;
		}

		/// <summary>
		/// Builds the optional parameters as XML text instead of nodes, then reads ErrorDescription
		/// and Status from the reply string. An empty reply is reported as a connection failure.
		/// </summary>
		protected void btnAddUserSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strPlanName=tbPlanName.Text;
				string strNewUserName=tbNewUserName.Text;
				string strNewUserPassword=tbNewUserPassword.Text;
				string strEmailAddress=tbEmailAddress.Text;
				string strOptionalParam="";

				// Escaped values are spliced into fixed Parameter markup whose names and order
				// match the direct handler. A website name of a<b is sent as a&lt;b. The checkbox
				// values are True or False and need no escaping.
				strOptionalParam="<Parameters><Parameter Name=\"WebServerName\">"
					+SecurityElement.Escape(tbServerName.Text)
					+"</Parameter><Parameter Name=\"ResellerType\">"
					+SecurityElement.Escape(selResellerType.SelectedValue)
					+"</Parameter><Parameter Name=\"EnableAutoBilling\">"
					+chkEnableAutoBilling.Checked.ToString()
					+"</Parameter><Parameter Name=\"SendInvoices\">"
					+chkSendInvoices.Checked.ToString()
					+"</Parameter><Parameter Name=\"CountryName\">"
					+SecurityElement.Escape(tbCountryName.Text)
					+"</Parameter><Parameter Name=\"StateName\">"
					+SecurityElement.Escape(tbStateName.Text)
					+"</Parameter><Parameter Name=\"WebsiteName\">"
					+SecurityElement.Escape(tbWebsiteName.Text)
					+"</Parameter></Parameters>";

				Response HostResponse=new Response();
				// AddUser_SOAP returns an empty string when the request could not be built or
				// sent; any other text is treated as the reply XML.
				string strXML=AddUser_SOAP(strHostUserName,strHostPassword,strOwnerName,strPlanName,strNewUserName,strNewUserPassword,strEmailAddress,strOptionalParam);
				if(strXML!="")
				{
					CHCCommon HCCom=new CHCCommon();

					lblError.Visible=true;
					lblError.Text=HCCom.GetNodeValue(strXML,"ErrorDescription");
					// Boolean.Parse accepts only True or False, ignoring case and surrounding
					// white space. Other text throws FormatException and null throws
					// ArgumentNullException, and both end in the catch below.
					bool Status=Boolean.Parse(HCCom.GetNodeValue(strXML,"Status"));
					if(Status)
					{
						lblError.ForeColor=Color.Green;
					}
					else
					{
						lblError.ForeColor=Color.Red;
					}
				}
				else
				{
					lblError.Visible=true;
					lblError.Text="Unable to connect HC7API";
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Returns the raw reply text, or an empty string when building or sending throws. The
		/// APIURL lookup sits outside the try, so a missing key throws to the caller and shows the
		/// generic message.
		/// </summary>
		private string AddUser_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strPlanName,string strNewUserName,string strNewUserPassword,string strEmailAddress, string strOptionalParam)
		{
			// APIURL is joined directly to the endpoint name, so the configured value must end
			// with a slash.
			string ProdURIORG=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"UserManager.asmx?op=AddUser";
			CHCCommon HCCom=null;
			string strXML="";

			try
			{
				HCCom=new CHCCommon();
				// The seven required fields are escaped here. OptionalParam is inserted as is
				// because the caller already built it as markup with escaped values, and escaping
				// it again would turn its tags into text.
				string postData =
					"<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<AddUser xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<PlanName>"+SecurityElement.Escape(strPlanName)+"</PlanName>"
					+"<NewUserName>"+SecurityElement.Escape(strNewUserName)+"</NewUserName>"
					+"<NewUserPassword>"+SecurityElement.Escape(strNewUserPassword)+"</NewUserPassword>"
					+"<EmailAddress>"+SecurityElement.Escape(strEmailAddress)+"</EmailAddress>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</AddUser>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				// The operation name is passed along with the envelope and URL. Any exception from
				// sending falls to the catch and produces the empty-string return.
				strXML=HCCom.SendRequest(postData,"AddUser",ProdURIORG);
			}
			catch
			{
				strXML="";
			}
			return strXML;
		}
	}
}
