/*
 * Backs a form that looks up the email addresses of a public folder. It either calls the
 * ExchangeManager class in process or posts a hand-built SOAP envelope to the configured API
 * endpoint. Both button handlers read the same five text boxes and pass them to a private wrapper.
 * They then set lblError's text and colour from the returned status and bind any returned rows to
 * dgServers. The wrappers swallow their own exceptions and return null or an empty string, so
 * failures surface in each handler's catch block or its empty-result branch. The raw XML of the
 * latest lookup is also written to Session["XML"].
 */
using System;
using System.Configuration;
using System.Data;
using System.Security;
using System.Xml;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	public class ExchGetExchangePublicFolderEmailAddresses : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbPublicFolderName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPublicFolderName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnGetExchangePublicFolderEmailAddresses;
		protected System.Web.UI.WebControls.Button btnGetExchangePublicFolderEmailAddressesSOAP;
		/// <summary>
		/// Table cell around the grid; it is hidden on the first render and shown only after a
		/// lookup returns at least one row.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Exchange Manager - GetExchangePublicFolderEmailAddresses";
			// Only the first request hides the grid cell; on postbacks the click handlers below
			// decide its visibility.
			if(!Page.IsPostBack)
			{
				tdGrid.Visible =false;
			}
		}

		/// <summary>
		/// Runs the lookup in process. The wrapper returns null when its call throws, so the
		/// ErrorDescription read below then throws too, and the catch shows the generic message
		/// instead.
		/// </summary>
		protected void btnGetExchangePublicFolderEmailAddresses_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon objUtility=null;
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strPublicFolderName=tbPublicFolderName.Text;
				objUtility=new CHCCommon();
				Response oResponse=new Response();
				oResponse=GetExchangePublicFolderEmailAddresses(strHostName,strHostPassword,strOwnerName,strPublicFolderName,strMailDomainName);
				lblError.Visible=true;
				lblError.Text = oResponse.ErrorDescription;
				// The text is the service's own description in both cases; only the colour tells
				// success from failure.
				if(oResponse.Status){
					lblError.ForeColor=System.Drawing.Color.Green;				
				}else{
					lblError.ForeColor=System.Drawing.Color.Red;				
				}
				// A null Result throws here after the label was already set, and the catch then
				// overwrites that text with the generic message.
				string result=oResponse.Result.OuterXml;
				// Stored before the empty check, so even an empty result replaces whatever an
				// earlier lookup in this session left under this key.
				Session["XML"]=result;
				// When the result is empty neither branch runs, and the grid keeps whatever
				// visibility it already had.
				if(result != "")
				{
					DataSet ds=objUtility.GetDatasetFromXML(result);
					// The grid is bound only if the parsed data set has a first table holding at
					// least one row.
					if(ds !=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
					{
						dgServers.DataSource=ds; 
						dgServers.DataBind();
						tdGrid.Visible=true;
					}
					else
					{
						tdGrid.Visible=false;				
						if(oResponse.Status)
						{
							// Drops the last character of the description before appending the
							// notice, so "Done." becomes "Done ,No record found. ". An empty
							// description makes Substring throw, and the catch shows the generic
							// message.
							lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1)+" ,No record found. " ;										
						}
					}
				}
			}
			catch(Exception err){
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=System.Drawing.Color.Red;				
			}
		}

		/// <summary>
		/// Creates a new ExchangeManager for each call and forwards the five values plus a null
		/// XmlNode. Any exception becomes a null return rather than being rethrown.
		/// </summary>
		private Response GetExchangePublicFolderEmailAddresses(string strHostUserName,string strHostPassword,string strOwnerName,string strPublicFolderName,string strMailDomainName)
		{
			Response oresponse=new Response();
			try
			{
				ExchangeManager objExchangeManager=new ExchangeManager();
				XmlNode result=null;
				oresponse=objExchangeManager.GetExchangePublicFolderEmailAddresses(strHostUserName,strHostPassword,strOwnerName,strPublicFolderName,strMailDomainName, result);
			}
			catch(Exception ex)
			{
				oresponse = null;
			}
			return oresponse;
		}

		/// <summary>
		/// Same lookup through the SOAP endpoint. An empty string from the wrapper means the
		/// request failed or threw, and it is reported as a connection failure.
		/// </summary>
		protected void btnGetExchangePublicFolderEmailAddressesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strPublicFolderName=tbPublicFolderName.Text;
				string strOptionalParam="";
				strOptionalParam="";
				Response oResponse=new Response();
				string result=GetExchangePublicFolderEmailAddresses_SOAP(strHostName,strHostPassword,strOwnerName,strPublicFolderName,strMailDomainName,strOptionalParam);
				
				if(result !=""){
					// Here the whole SOAP response is stored rather than only the extracted
					// result, and only when something came back.
					Session["XML"]=result;
					CHCCommon objCHCCommon=new CHCCommon();
					lblError.Visible=true;
					lblError.Text = objCHCCommon.GetNodeValue(result,"ErrorDescription");
					// Boolean.Parse accepts only "True" or "False" in any letter case. Any other
					// status text throws into the catch, which replaces the description just
					// shown.
					bool bstatus =Boolean.Parse(objCHCCommon.GetNodeValue(result,"Status"));
					if(bstatus){
						lblError.ForeColor=System.Drawing.Color.Green;				
					}else{
						lblError.ForeColor=System.Drawing.Color.Red;				
					}
					string XMLResult;
					// The result part is pulled out of the envelope before parsing; if it comes
					// back empty, the grid is left untouched.
					XMLResult=objCHCCommon.ExtractResultXML(result);
					if(XMLResult !=""){
					DataSet ds=objCHCCommon.GetDatasetFromXML(XMLResult);
					if(ds !=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
					{
						dgServers.DataSource=ds; 
						dgServers.DataBind();
						tdGrid.Visible=true;
					}
					else
					{
						tdGrid.Visible=false;				
						if(bstatus)
						{
							// Same trimming as the in-process path: the last character of the
							// description is replaced by the no-record notice.
							lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1)+" ,No record found. " ;										
						}
					}
				}
				}else{
					lblError.Visible=true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor=System.Drawing.Color.Red;				
				}
			}
			catch(Exception er){
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=System.Drawing.Color.Red;				
			}
		}

		private string GetExchangePublicFolderEmailAddresses_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strPublicFolderName,string strMailDomainName,string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL setting throws NullReferenceException out
			// to the click handler's catch. The path is appended directly, so the setting must
			// already end with a slash.
			string APIURL= ConfigurationSettings.AppSettings["APIURL"].ToString() +"ExchangeManager.asmx?op=GetExchangePublicFolderEmailAddresses";
			CHCCommon objCHCCommon =null;
			string strResult="";
			try
			{
				objCHCCommon=new CHCCommon();
				// Each value goes through SecurityElement.Escape, which turns <, >, &, quotes and
				// apostrophes into entities. Input such as "a<b" therefore stays text inside its
				// element instead of breaking the envelope.
				string strXML = "<?xml version='1.0' encoding='utf-8'?>" +
									"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body>" +
									"<GetExchangePublicFolderEmailAddresses xmlns='http://tempuri.org/'>" +
									"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"+
									"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"+
									"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"+
									"<PublicFolderName>"+SecurityElement.Escape(strPublicFolderName)+"</PublicFolderName>" +
									"<MailDomainName>"+SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"+
									"<OptionalParam>"+SecurityElement.Escape(strOptionalParam)+"</OptionalParam>" +
									"</GetExchangePublicFolderEmailAddresses>" +
									"</soap:Body></soap:Envelope>";
				// The operation name passed here matches both the element name in the body and the
				// op query parameter.
				strResult=objCHCCommon.SendRequest(strXML,"GetExchangePublicFolderEmailAddresses",APIURL);
				
			}
			catch(Exception er){
				// Any failure while building or sending becomes an empty string, which the caller
				// treats as no connection.
				strResult = "";
			}
			return strResult;
		}
	}
}
