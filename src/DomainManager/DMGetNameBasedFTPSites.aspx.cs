namespace ElroLix.DomainManager
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
    using ElroLix.Common;
    using System.Xml; 

	/// <summary>
	/// Test page for GetNameBasedFTPSites. Both buttons read the same credential boxes and FTP
	/// name. One calls through the library and the other posts a hand-built SOAP envelope. Both
	/// fill the same label and grid.
	/// </summary>
	public class DMGetNameBasedFTPSites : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbFTPName;
		protected System.Web.UI.WebControls.Button btnGetSites;
		protected System.Web.UI.WebControls.Button btnGetSitesSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			header.Heading = "Domain Manager - GetNameBasedFTPSites";
			// The grid cell starts hidden. After that, only the click handlers set its visibility,
			// and view state carries it across postbacks.
			if(!this.Page.IsPostBack)
			{
				this.tdGrid.Visible=false;
			}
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
		protected void btnGetSites_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the values from the Text Boxes
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;

				CHCCommon myHCCommon = new CHCCommon();
				//Construct an Optional Parameter
				XmlDocument xdoc = new XmlDocument();
				XmlNode optNode= xdoc.CreateNode(XmlNodeType.Element, "Parameters", "");

                // The FTP name is always added, so an empty box goes out as an empty FTPName
                // parameter.
                optNode.AppendChild(xdoc.ImportNode(myHCCommon.AddParameter("FTPName", tbFTPName.Text), true));
				Response objResponse = new Response();

				//Call the local Method which will then call the method in the Library
				objResponse = GetNameBasedFTPSites(strHostUserName,strHostPassword, strOwnerName, optNode);


				//Display the appropriate messages depending on wether the server returned a true or false
				this.lblError.Visible = true;
				// A null from GetNameBasedFTPSites throws here and lands in the catch below, so a
				// library failure shows only the generic message.
				this.lblError.Text = objResponse.ErrorDescription;
				if(objResponse.Status)
				{
					this.lblError.ForeColor = Color.Green;
				}
				else
				{
					this.lblError.ForeColor = Color.Red;
				}

				string sResponse = objResponse.Result.OuterXml;
				// The raw result XML is kept in session. Every library call overwrites it, even
				// when no rows come back.
				Session["XML"] = sResponse;

				//If a response is sent back then load in the datagrid
				if(sResponse!="")
				{
                    //Get a Dataset from the XML Response
					DataSet ds = myHCCommon.GetDatasetFromXML(sResponse);
					if(ds != null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)	 
					{
						dgServers.DataSource = ds;
						dgServers.DataBind();
						tdGrid.Visible = true;
					}
					else
					{
						tdGrid.Visible = false;
						if(objResponse.Status)
						{
							// This drops the last character of the server description and appends
							// the note, e.g. "Success." becomes "Success ,No record found. ". An
							// empty description makes Substring throw, which ends in the generic
							// message.
							lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1) + " ,No record found. ";
						}
					}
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
		///GetNameBasedFTPSites:
		///		This method is called by the btnGetSites_Click to peform the act. 
		///Arguments:
		///	1. strHostUsername: -  The machine name/hostname/IP Address of the target server.   
		///	2. strHostPassword: -  The password defined for the "owner" section of your 'HG_ClientToHGSecurity.config' file.  
		///	3. strOwnerName:	-  The user name defined for the "user" section of your 'HG_ClientToHGSecurity.config' file.  
		///	5. strOptionalParams: - If you need to specify any xml parameters for this method, use the following format: 
		///	 <Parameters>  
		///	<Parameter Name ="FTPName"> Hosting.COM /Site MCMS Site</Parameter>  
		///	</Parameters>   
		///Named Parameters:	FTPName - The name of the FTP you want to retrieve the variables from.  
		///</summary>
		///<returns>Response</returns>
		///
		private Response GetNameBasedFTPSites(string strHostUserName,string strHostPassword, string strOwnerName, XmlNode xOptionalParam)
		{
			Response objResponse = new Response();
			try
			{
                DomainManager objDomainManager = new DomainManager();
                objResponse = objDomainManager.GetNameBasedFTPSites(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);
			}
			catch
			{
				// Any library exception becomes null. The caller's first read of it throws into
				// its own catch.
				objResponse=null;
			}
			return objResponse;
		}

		protected void btnGetSitesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				//Get the values from the fields
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strXMLParameters="";

				// Only the FTP name needs escaping. The whole string is later inserted unescaped
				// into OptionalParam, so it must already be well-formed XML.
				strXMLParameters = "<Parameters><Parameter Name=\"FTPName\">"+System.Security.SecurityElement.Escape(tbFTPName.Text)+"</Parameter></Parameters>";

				Response objResponse = new Response();
				string sResponse = GetNameBasedFTPSites_SOAP(strHostUserName,strHostPassword, strOwnerName, strXMLParameters);

				if(sResponse !="")
				{
					// This is set only when a response came back, so a failed SOAP call leaves the
					// previous session XML in place.
					Session["XML"] = sResponse;

					CHCCommon myHCCommon = new CHCCommon();
					//Display the appropriate messages depending on wether the server returned a true or false
					this.lblError.Visible = true;
					this.lblError.Text = myHCCommon.GetNodeValue(sResponse,"ErrorDescription");
					// bool.Parse accepts only "True" or "False" in any case, trimmed. Any other
					// text throws into the catch.
					bool bstatus = bool.Parse(myHCCommon.GetNodeValue(sResponse,"Status"));
					if(bstatus)
					{
						this.lblError.ForeColor = Color.Green;
					}
					else
					{
						this.lblError.ForeColor = Color.Red;
					}

					// Status and description are read from the whole envelope, but the grid is
					// built only from the extracted result.
					string sResultXML = myHCCommon.ExtractResultXML(sResponse);
					//If a response is sent back then load in the datagrid
					if(sResultXML!="")
					{
						DataSet ds = myHCCommon.GetDatasetFromXML(sResultXML);
						if(ds != null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)	 
						{
							dgServers.DataSource = ds;
							dgServers.DataBind();
							tdGrid.Visible = true;
						}
						else
						{
							tdGrid.Visible = false;
							if(bstatus)
							{
								lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1) + " ,No record found. ";
							}
						}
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


		private string GetNameBasedFTPSites_SOAP(string strHostUserName,string strHostPassword, string strOwnerName, string strOptionalParam)
		{
			// The setting is read outside the try, so a missing APIURL key throws to the click
			// handler and shows the generic message, not the connect error. The value must end
			// with the path separator, because the .asmx name is appended directly.
			string sURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=GetNameBasedFTPSites";
			CHCCommon myHCCommon=null;
			string sResponse="";
			try
			{
				myHCCommon = new CHCCommon();
				//Construct the Soap Body
				string sSoapBody = "<?xml version='1.0' encoding='utf-8'?>"+
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
					"<soap:Body>"+
					"<GetNameBasedFTPSites xmlns='http://tempuri.org/'>"+
					"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
					"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
					"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
					"<OptionalParam>"+strOptionalParam+"</OptionalParam>"+
					"</GetNameBasedFTPSites></soap:Body></soap:Envelope>";
				// Every user value is escaped before it goes into the envelope. OptionalParam is
				// inserted as is because it already carries XML. The wrapper element name and its
				// namespace have to match the web method.
				sResponse = myHCCommon.SendRequest(sSoapBody,"GetNameBasedFTPSites", sURL);
			}
			catch
			{
				// Any failure collapses to an empty string, which the caller reports as unable to
				// connect.
				sResponse = "";
			}
			return sResponse;						

		}
	}
}
