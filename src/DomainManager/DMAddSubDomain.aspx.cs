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
	/// Test page for AddSubDomain. It takes credentials, subdomain details and a sold plan ID, plus
	/// access flags and default document settings sent as named optional parameters.
	/// </summary>
	public class DMAddSubDomain : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbSubDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbSubDomainName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		protected System.Web.UI.WebControls.TextBox tbSubDomainOwner;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbSubDomainOwner;
		protected System.Web.UI.WebControls.DropDownList cmbSubDomainType;
		protected System.Web.UI.WebControls.TextBox tbIPArress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbIPArress;
		protected System.Web.UI.WebControls.TextBox tbSoldPlanID;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbSoldPlanID;
		protected System.Web.UI.WebControls.RangeValidator RVtbSoldPlanID;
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
		protected System.Web.UI.WebControls.Button btnAddSubDomain;
		protected System.Web.UI.WebControls.Button btnAddSubDomainSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			header.Heading = "Domain Manager - AddSubDomain";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{

		}
		#endregion

		protected void btnAddSubDomain_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the values from the Text Boxes
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strSubDomainName = this.tbSubDomainName.Text;
				string strSubDomainOwner = this.tbSubDomainOwner.Text;
				string strSubDomainType = cmbSubDomainType.SelectedValue;
				string strWebsiteName = this.tbWebsiteName.Text;
				string strIPAddress = this.tbIPArress.Text;
				// int.Parse throws on empty, non-numeric or out-of-range text. The catch then
				// shows the generic message and no request is sent.
				int nSoldPlanID = int.Parse(this.tbSoldPlanID.Text);

				CHCCommon myHCCommon = new CHCCommon();

				//Add the optional parameters into an Xml document
				XmlDocument xdoc = new XmlDocument();
				XmlNode optNode= xdoc.CreateNode(XmlNodeType.Element, "Parameters", "");

                // Parameter values always travel as text. Checkbox flags become "True" or "False"
                // through bool.ToString.
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("DNSServerName", tbDNSServerName.Text), true));
                // With no radio item selected, SelectedValue is an empty string, and that is what
                // gets sent.
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("AllowAnonymous", rAllowAnonymous.SelectedValue), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("ReadAccess", chkReadAccess.Checked.ToString()), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("WriteAccess", chkWriteAccess.Checked.ToString()), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("WriteAccess", chkWriteAccess.Checked.ToString()), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("ScriptSourceAccess", chkScriptSource.Checked.ToString()), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("ExecuteAccess", chkExecute.Checked.ToString()), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("DirectoryBrowsingAccess", chkBrowsing.Checked.ToString()), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("FrontPageExtensionsAccess", chkFPageExtension.Checked.ToString()), true));
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("EnableDefaultDocument", chkEnable.Checked.ToString()), true));
                // DefaultDocumentList goes out only when the default document is enabled, on both
                // paths.
                if (chkEnable.Checked)
                    optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("DefaultDocumentList", tbDefDoc.Text), true));

				Response objResponse = new Response();
				// The arguments follow the local AddSubDomain order. The library call below takes
				// the IP address before the plan ID.
				objResponse = AddSubDomain(strHostUserName,strHostPassword, strOwnerName, strSubDomainName, strWebsiteName, strSubDomainOwner, strSubDomainType, nSoldPlanID, strIPAddress, optNode);


				//Display the appropriate messages depending on wether the server returned a true or false
				this.lblError.Visible = true;
				// A null response throws here and ends in the generic message.
				this.lblError.Text = objResponse.ErrorDescription;
				if(objResponse.Status)
				{
					this.lblError.ForeColor = Color.Green;
				}
				else
				{
					this.lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		///<summary>
		///AddSubDomain:
		///		This method is called by the btnAddSubDomain_Click to add a Sub-Domain on the specified DNS and Destination server. 
		///Arguments:
		///	1. strHostUserName: - The user name defined for the "user" section of your 'HG_ClientToHGSecurity.config' file.  
		///	2. strHostPassword: -  The password defined for the "owner" section of your 'HG_ClientToHGSecurity.config' file.  
		///	3. strOwnerName:	-  The customer name, same as the Reseller master display name, which will be the owner of this account.   
		///	4. strSubDomainName:  - The name of the sub domain you would like to add, e.g. "sub1.organisationname.com".  	
		///	5. strWebsiteName:  - The name of the website name as shown in the Site Management Console.  This must match from server to server.  	
		///	6. strSubDomainOwner:  - The User Name within the Poweruser framework that will own this subdomain.  If null, it will default to the Name of the Site Owner.  	
		///	7. strSubDomainType:	-  Sub Domain Type (DNSOnly/DNS&Destination/DestinationOnly)
		///	8. nSoldPlanID: - Interger value representing the Sold Plan ID. 
		///	9. strIPAddress:  -IP Address of the target machine.  
		///	10. strOptionalParams: - If you need to specify any xml parameters for this method, use the following format: 
		///  <Parameters>  
		///	<Parameter Name ="SubDomainType">DNSOnly</Parameter>  
		///	<Parameter Name ="DNSServerName">NameofTheDNSServer</Parameter> 
		///	<Parameter Name ="Limits.ConnectionTimeout"></Parameter>   
		///	<Parameter Name ="Limits.MaxConnections"></Parameter>   
		///	<Parameter Name ="AllowAnonymous">1</Parameter> 
		///	<Parameter Name ="ReadAccess">true/false</Parameter> 
		///	<Parameter Name ="WriteAccess">true/false</Parameter> 
		///	<Parameter Name ="ScriptSourceAccess">true/false</Parameter> 
		///	<Parameter Name ="ExecuteAccess">true/false</Parameter> 
		///	<Parameter Name ="DirectoryBrowsingAccess">true/false</Parameter> 
		///	<Parameter Name ="FrontPageExtensionsAccess">true/false</Parameter> 
		///	<Parameter Name ="LogAccess">true/false</Parameter> 
		///	<Parameter Name ="EnableDefaultDocument">true/false</Parameter> 
		///	<Parameter Name ="DefaultDocumentList">In semi-comma Seperated format. Note would only relevent if "EnableDefaultDocument1" is true</Parameter> 
		///	</Parameters>   
		///Named Parameters: 
		///	1. SubDomainType														MAndatory(for Non-DNS(WITHOUT REG CORP) plans only)
		///	2. DNSServerName														MAndatory(for Non-DNS(WITHOUT REG CORP) plans)
		///	3. Limits.ConnectionTimeout											Optional
		///	4. Limits.MaxConnections												Optional
		///	5. AllowAnonymous														Optional
		///	6. ReadAccess															Optional
		///	7. WriteAccess															Optional
		///	8. ScriptSourceAccess													Optional																Optional
		///	9. ExecuteAccess														Optional
		///	10, DirectoryBrowsingAccess											Optional
		///	11. FrontPageExtensionsAccess											Optional
		///	12. LogAccess															Optional																Optional
		///	13. EnableDefaultDocument												Optional
		///	14. DefaultDocumentList (Seperated by semi-comma; works only with "EnableDefaulDocument1" set to True)	Optional     
		///</summary>
		///<returns>Response</returns>
		///
		private Response AddSubDomain(string strHostUserName,string strHostPassword, string strOwnerName, string strSubDomainName,string strWebsiteName, string strSubDomainOwner, string strSubDomainType,
			int nSoldPlanID, string strIPAddress,XmlNode xOptionalParam)
		{
			Response objResponse = new Response();
			try
			{
                DomainManager objDomainManager = new DomainManager();
                // The IP address comes before the plan ID here, unlike the local signature.
                objResponse = objDomainManager.AddSubDomain(strHostUserName, strHostPassword, strOwnerName, strSubDomainName, strWebsiteName, strSubDomainOwner, strSubDomainType, strIPAddress, nSoldPlanID, xOptionalParam);
			}
			catch(Exception)
			{
				// Any library exception becomes null. The caller's read of it throws into its own
				// catch.
				objResponse=null;
			}
			return objResponse;
		}

		protected void btnAddSubDomainSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the values from the fields
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strSubDomainName=tbSubDomainName.Text;
				string strSubDomainOwner=tbSubDomainOwner.Text;
				string strSubDomainType = cmbSubDomainType.SelectedValue;
				string strWebsiteName=tbWebsiteName.Text;
				string strIPAddress=tbIPArress.Text;
				int nSoldPlanID=int.Parse(tbSoldPlanID.Text);
				string strXMLParameters="";

                // Free-text values are escaped. The flags are not, because "True" and "False" hold
                // no markup characters. The finished string goes unescaped into OptionalParam.
                strXMLParameters = "<Parameters>" +
                    "<Parameter Name=\"DNSServerName\">" + System.Security.SecurityElement.Escape(tbDNSServerName.Text) + "</Parameter>" +
                    "<Parameter Name=\"AllowAnonymous\">" + System.Security.SecurityElement.Escape(rAllowAnonymous.SelectedValue) + "</Parameter>" +
                    "<Parameter Name=\"ReadAccess\">" + chkReadAccess.Checked.ToString() + "</Parameter>" +
                    "<Parameter Name=\"WriteAccess\">" + chkWriteAccess.Checked.ToString() + "</Parameter>" +
                    "<Parameter Name=\"ScriptSourceAccess\">" + chkScriptSource.Checked.ToString() + "</Parameter>" +
                    "<Parameter Name=\"ExecuteAccess\">" + chkExecute.Checked.ToString() + "</Parameter>" +
                    "<Parameter Name=\"ScriptSourceAccess\">" + chkScriptSource.Checked.ToString() + "</Parameter>" +
                    "<Parameter Name=\"DirectoryBrowsingAccess\">" + chkBrowsing.Checked.ToString() + "</Parameter>" +
                    "<Parameter Name=\"FrontPageExtensionsAccess\">" + chkFPageExtension.Checked.ToString() + "</Parameter>" +
                    "<Parameter Name=\"EnableDefaultDocument\">" + chkEnable.Checked.ToString() + "</Parameter>" +
                    (chkEnable.Checked ? "<Parameter Name=\"DefaultDocumentList\">" + System.Security.SecurityElement.Escape(tbDefDoc.Text) + "</Parameter>" : "") +
                    "</Parameters>";

				Response objResponse = new Response();
				// This is a positional call. The subdomain owner comes before the website name,
				// matching AddSubDomain_SOAP rather than the library order.
				string sResponse = AddSubDomain_SOAP(strHostUserName,strHostPassword, strOwnerName, strSubDomainName,strSubDomainOwner, strWebsiteName, strSubDomainType,
					nSoldPlanID, strIPAddress,strXMLParameters);

				//If Soap Response is available then get the inner Xml from it.
				if(sResponse !="")
				{
					CHCCommon myHCCommon = new CHCCommon();
					//Display the appropriate messages depending on wether the server returned a true or false
					this.lblError.Visible = true;
					// Only status and description are read; this page has no result grid.
					this.lblError.Text = myHCCommon.GetNodeValue(sResponse,"ErrorDescription");
					bool bstatus = bool.Parse(myHCCommon.GetNodeValue(sResponse,"Status"));
					if(bstatus)
					{
						this.lblError.ForeColor = Color.Green;
					}
					else
					{
						this.lblError.ForeColor = Color.Red;
					}
				}
				else
				{
					this.lblError.Visible = true;
					this.lblError.Text = "Unable to connect HC7API";
					this.lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}


		private string AddSubDomain_SOAP(string strHostUserName,string strHostPassword, string strOwnerName, 
			string strSubDomainName,string strSubDomainOwner, string strWebsiteName, string strSubDomainType, int nSoldPlanID, 
			string strIPAddress, string strOptionalParam)
		{
			// A missing APIURL key throws outside the try and reaches the handler's catch. The
			// value must end with the path separator.
			string sURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=AddSubDomain";
			CHCCommon myHCCommon=null;
			string sResponse="";
			try
			{
				myHCCommon = new CHCCommon();
				//Construct the Soap Body
				string sSoapBody = "<?xml version='1.0' encoding='utf-8'?>"+
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
					"<soap:Body>"+
					"<AddSubDomain xmlns='http://tempuri.org/'>"+
					"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
					"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
					"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
					"<SubDomainName>"+System.Security.SecurityElement.Escape(strSubDomainName)+"</SubDomainName>"+
					"<WebsiteName>"+System.Security.SecurityElement.Escape(strWebsiteName)+"</WebsiteName>"+
					"<SubDomainOwner>"+System.Security.SecurityElement.Escape(strSubDomainOwner)+"</SubDomainOwner>"+
					"<SubDomainType>"+System.Security.SecurityElement.Escape(strSubDomainType)+"</SubDomainType>"+
					"<IPAddress>"+System.Security.SecurityElement.Escape(strIPAddress)+"</IPAddress>"+
					"<SoldPlanID>"+nSoldPlanID+"</SoldPlanID>"+
					"<OptionalParam>"+strOptionalParam+"</OptionalParam></AddSubDomain></soap:Body></soap:Envelope>";
				// Text values are escaped, SoldPlanID is written as a plain number, and
				// OptionalParam is inserted as raw XML.
				sResponse = myHCCommon.SendRequest(sSoapBody,"AddSubDomain", sURL);
			}
			catch
			{
				// Any failure becomes an empty string, which the caller reports as unable to
				// connect.
				sResponse = "";
			}
			return sResponse;						

		}


	}
}
