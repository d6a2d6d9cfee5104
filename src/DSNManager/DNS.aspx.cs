/*
 * Lists the ODBC DSNs for an owner, narrowed by website name and DSN name, by one of two routes
 * chosen by button: an in-process call to the DSNManager component with the filters packed into an
 * XmlNode, or a hand-built SOAP envelope posted to the service under the APIURL setting. Both
 * routes end the same way. ErrorDescription goes into lblError, green when Status is true and red
 * otherwise. The raw XML goes into Session["XML"], and result rows are bound to dgServers, whose
 * cell tdGrid is shown only when the first table has rows. Any exception on either route becomes
 * one generic red message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using System.Xml;
using System.Security;


namespace ElroLix.DSNManager
{
	/// <summary>
	/// Web form whose two buttons run the same GetODBCDSNs operation, directly and over SOAP, and
	/// render either result into the same label and grid.
	/// </summary>
	public class DSNGetODBCDSNs : System.Web.UI.Page
	{
		protected Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbDomainName;
		protected System.Web.UI.WebControls.TextBox tbDSNName;
		protected System.Web.UI.WebControls.Button btnGetODBCDSNs;
		protected System.Web.UI.WebControls.Button btnGetODBCDSNsSOAP;
		/// <summary>
		/// Cell wrapping dgServers; hidden on the first request and whenever a result parses to no
		/// rows, otherwise left as the last click set it.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "DSN Manager - GetODBCDSNs";
			if (!Page.IsPostBack)
			{
				tdGrid.Visible=false;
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnGetODBCDSNs_Click(object sender, System.EventArgs e)
		{
			// Get/Set Page data in variables
			try
			{
				String strHostName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;

				// ImportNode(…, true) below copies each node AddParameter returns, with its
				// children, into doc, because AppendChild accepts only nodes owned by the same
				// document.
				CHCCommon objCommon = new CHCCommon();
				// param is XML
				XmlDocument doc = new XmlDocument();	
				// Create parameters node
				System.Xml.XmlNode nodeParameters = doc.CreateNode(XmlNodeType.Element, "Parameters","");

				// Create, populate and add parameter nodes in parameters's XML
				nodeParameters.AppendChild(doc.ImportNode( objCommon.AddParameter("WebsiteName",tbDomainName.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("DSNName",tbDSNName.Text),true));
				//This is the only line that differs from the HC7API function. Because this function accepts a node and not a string.

				Response res=new Response(); 
				// The wrapper returns null when the component throws; reading res.ErrorDescription
				// on null then throws, and the catch shows the generic message.
				res=GetODBCDSNs(strHostName,strHostPassword,strOwnerName,nodeParameters);

				lblError.Visible = true;
				lblError.Text = res.ErrorDescription;
				if(res.Status)
				{
					lblError.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					lblError.ForeColor = System.Drawing.Color.Red;
				}

				string sResult=res.Result.OuterXml;
                		
				// Written before the empty check, so each click replaces the session copy, even
				// with an empty string.
				Session["XML"]=sResult; 

				if(sResult != "")
				{
					// 'Call the Method to bind the datagrid.
					System.Data.DataSet oSet = objCommon.GetDatasetFromXML(sResult); 
					// Binds only when parsing gave at least one table and the first table has at
					// least one row; any other outcome hides the grid.
					if ((oSet!= null) && (oSet.Tables.Count > 0) && (oSet.Tables[0].Rows.Count > 0))
					{
						dgServers.DataSource = oSet;
						dgServers.DataBind(); 
						tdGrid.Visible=true;
					}
					else
					{
						tdGrid.Visible=false;
						if (res.Status)
						{
							// Drops the last character of the description and appends a note, e.g.
							// "Done." becomes "Done ,No record found. ". With an empty description
							// the length is -1, Substring throws and the catch replaces the text.
							lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1)+" ,No record found. ";
						}
					} 			
				}
			}

			catch 
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}
		 private Response GetODBCDSNs(string strHostUserName,
			 string strHostPassword, string strOwnerName, System.Xml.XmlNode xOptionalParam)
		 {
			 Response res = new Response();
			 try
			 {
				 // Instatiate the DSNManager object. 

				 DSNManager objDSNManager = new DSNManager();

				 // Call methods of DSNManager component and send that output to page.
				 res = objDSNManager.GetODBCDSNs(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);
			 }

			 catch
			 {
				 res = null;
			 }

			 return res;
		 }
		 protected void btnGetODBCDSNsSOAP_Click(object sender, System.EventArgs e)
		 {
			 try
			 {
				 // Get/Set Page data in variables
				 String strHostName = tbHostName.Text;
				 String strHostPassword = tbHostPassword.Text;
				 String strOwnerName = tbOwnerName.Text;
				 String strOptionalParam = "";

				 // SecurityElement.Escape turns &, <, >, quotes and apostrophes into entities,
				 // e.g. R&D is sent as R&amp;D, so the Parameter elements stay well formed.
				 strOptionalParam = "<Parameters>" +
					 "<Parameter Name=\"WebsiteName\">" + SecurityElement.Escape(tbDomainName.Text) + "</Parameter>" +
					 "<Parameter Name=\"DSNName\">" + SecurityElement.Escape(tbDSNName.Text) + "</Parameter>" +					
					 "</Parameters>";


				 Response res=new Response();
				
				 string sResult=GetODBCDSNs_SOAP(strHostName,strHostPassword,strOwnerName,strOptionalParam);
				 // Empty is the helper's failure signal; Session["XML"] is then left as it was.
				 if(sResult!="")
				 {
					 Session["XML"]=sResult;
                        
					 CHCCommon objCommon = new CHCCommon();
					 lblError.Visible = true;
					 lblError.Text = objCommon.GetNodeValue(sResult,"ErrorDescription");
					 // bool.Parse accepts only True or False, ignoring case and surrounding
					 // whitespace; anything else throws into the catch.
					 bool bStatus=bool.Parse(objCommon.GetNodeValue(sResult,"Status"));
					
					 if(bStatus)
					 {
						 lblError.ForeColor = System.Drawing.Color.Green;
					 }
					 else
					 {
						 lblError.ForeColor = System.Drawing.Color.Red;
					 }		

					 // Get the server list XML 
					 string strXmlResult = objCommon.ExtractResultXML(sResult);
                    
					 // parse this XML for result list

					 // if they exist 
					 if(strXmlResult != "")
					 {
						 // bind them to datagrid
						 System.Data.DataSet oSet = objCommon.GetDatasetFromXML(strXmlResult); 
						 if ((oSet!= null) && (oSet.Tables.Count > 0) && (oSet.Tables[0].Rows.Count > 0))
						 {
							 dgServers.DataSource = oSet;
							 dgServers.DataBind(); 
							 tdGrid.Visible=true;
						 }
						 else
						 {
							 tdGrid.Visible=false;
							 if (bStatus)
							 {
								 lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1)+" ,No record found. ";
							 }
						 } 
					 }					
				 }
				 else
				 {
					 lblError.Visible = true;
					 lblError.Text = "Unable to connect HC7API";
					 lblError.ForeColor = System.Drawing.Color.Red;
				 }
			 }
			 catch 
			 {
				 lblError.Visible = true;
				 lblError.Text = "Some unhandled exception occurred.";
				 lblError.ForeColor = System.Drawing.Color.Red;
			 }
		 }
		 /// <summary>
		 /// Posts a SOAP 1.1 envelope for GetODBCDSNs and returns the raw reply, or an empty string
		 /// when building or sending fails. The URL is built before the try, so a missing APIURL
		 /// setting throws to the click handler's catch instead.
		 /// </summary>
		 private String GetODBCDSNs_SOAP(String strHostUserName,String strHostPassword,String strOwnerName,String strOptionalParam)
		 {
			 // variable used in the final output
			 string strURL=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DSNManager.asmx?op=" + "GetODBCDSNs";
			 CHCCommon objCommon=null;
			 string strResult="";
			 try
			 {
				 // The credentials are escaped as text, while strOptionalParam goes in unescaped
				 // so its Parameter elements arrive as child XML of OptionalParam.
				 objCommon=new CHCCommon();
				 // mandatory data for SOAP data
				 string strSoapData="<?xml version='1.0' encoding='utf-8'?>" + 
					 "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" + 
					 "<soap:Body>" +
					 "<GetODBCDSNs xmlns='http://tempuri.org/'>" + 
					 "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" + 
					 "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" + 
					 "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					 "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					 "</GetODBCDSNs>" +
					 "</soap:Body>" +
					 "</soap:Envelope>";
				 strResult=objCommon.SendRequest(strSoapData,"GetODBCDSNs",strURL);
			 }
				 
			 catch
			 {
				 // Any failure collapses to an empty string, which the caller reports as a failed
				 // connection.
				 strResult="";
			 }
			 return strResult;
		 }
	}
}
