/*
 * Lists the mailboxes of one mail domain and shows them in a data grid. The grid's table cell
 * starts hidden and is shown only when the reply holds at least one row. Each button also stores
 * XML in Session["XML"]: the direct route stores the Result node, and the SOAP route stores the
 * whole raw reply. Status and ErrorDescription colour and fill lblError as on the other pages.
 * When the call succeeds but returns no rows, " ,No record found. " is appended to the message.
 * Any exception ends in a fixed red message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using System.Configuration;

namespace ElroLix.ExchangeManager
{
	public class ExchGetExchangeMailboxes : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnGetExchangeMailboxes;
		protected System.Web.UI.WebControls.Button GetExchangeMailboxesSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Exchange Manager - GetExchangeMailboxes";
			// The grid cell is hidden only on first load. On postbacks, its visibility is left to
			// whichever click handler runs.
			if(!Page.IsPostBack)
			{
				tdGrid.Visible=false;
			}
		}

		protected void GetExchangeMailboxes_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon cc;
			
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				cc=new CHCCommon();
				Response res=new Response();
				// A null result from the helper makes the next line throw into the catch.
				res=GetExchangeMailboxes(strHostName,strHostPassword,strOwnerName,strMailDomainName);
				lblError.Visible=true;
				lblError.Text=res.ErrorDescription;
				if(res.Status)
				{
					lblError.ForeColor=Color.Green;
				}
				else
				{
					lblError.ForeColor=Color.Red;
				}
				// If Result is null, OuterXml throws into the catch, even when Status was true.
				string strResponseXML=res.Result.OuterXml;
				// This runs before the empty check, so an empty result still replaces whatever XML
				// an earlier click stored in the session.
				Session["XML"]=strResponseXML;
				if(strResponseXML!="")
				{	
					DataSet ds=cc.GetDatasetFromXML(strResponseXML);
					// The grid is bound only when the first table has rows. A reply that parses to
					// no tables is handled the same as an empty one.
					if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
					{						
							dgServers.DataSource=ds;
							dgServers.DataBind();							
							tdGrid.Visible=true;
					}
					else
					{
						tdGrid.Visible=false;
						if(res.Status)
						{
							// The last character of the description is dropped before the suffix
							// is added. For example, "Done." becomes "Done ,No record found. ". An
							// empty description makes Substring(0, -1) throw into the catch.
							lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1)+" ,No record found. ";
						}
					}
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
			
		}

		private Response GetExchangeMailboxes(string strHostUserName,string strHostPassword,string strOwnerName,string strMailDomainName)
		{
			Response res=new Response();
			try
			{
				ExchangeManager objAdd=new ExchangeManager();
				// Null means no optional parameters.
				res=objAdd.GetExchangeMailboxes(strHostUserName,strHostPassword,strOwnerName,strMailDomainName,null);
			}
			catch
			{
				res=null;
			}
			return res;
		}

		protected void GetExchangeMailboxesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{	
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string optionalParam;
				optionalParam="";
				Response res=new Response();
				string strResponse=GetExchangeMailboxes_SOAP(strHostName,strHostPassword,strOwnerName,strMailDomainName,optionalParam);
				if(strResponse!="")
				{
					// Unlike the direct route, the whole SOAP reply, envelope included, is kept in
					// the session.
					Session["XML"]=strResponse;
					CHCCommon objCmn=new CHCCommon();
					lblError.Visible=true;
					lblError.Text=objCmn.GetNodeValue(strResponse,"ErrorDescription");
					bool status=bool.Parse(objCmn.GetNodeValue(strResponse,"Status"));
					if(status)
					{
						lblError.ForeColor=Color.Green;
					}
					else
					{
						lblError.ForeColor=Color.Red;
					}
					// Only the result part is turned into a DataSet, so the grid does not bind the
					// Status and ErrorDescription fields. If that part is empty, the grid cell
					// keeps its current visibility.
					string strResult=objCmn.ExtractResultXML(strResponse);
					if(strResult!="")
					{
						DataSet ds=objCmn.GetDatasetFromXML(strResult);
						if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
						{						
							dgServers.DataSource=ds;
							dgServers.DataBind();							
							tdGrid.Visible=true;
						}
						else
						{
							tdGrid.Visible=false;
							if(status)
							{
								// The same trimming as on the direct route. The status parsed
								// above decides whether the suffix is added.
								lblError.Text=lblError.Text.Substring(0,lblError.Text.Length-1)+" ,No record found. ";
							}
						}									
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

		private string GetExchangeMailboxes_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strMailDomainName,string strOptionalParam)
		{
			// The URL is built outside the try, so a missing APIURL key reaches the caller's
			// catch.
			string strURL=ConfigurationSettings.AppSettings["APIURL"].ToString()+"ExchangeManager.asmx?op=GetExchangeMailboxes";
			CHCCommon cc=null;
			string strResult="";
			try
			{
				cc=new CHCCommon();
				string strSoap;
				// Field values are escaped; the OptionalParam value, which is empty here, is
				// inserted as is.
				strSoap="<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetExchangeMailboxes xmlns='http://tempuri.org/'><HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName><HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword><OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName><MailDomainName>"+System.Security.SecurityElement.Escape(strMailDomainName)+"</MailDomainName><OptionalParam>"+strOptionalParam+"</OptionalParam></GetExchangeMailboxes></soap:Body></soap:Envelope>";
				strResult=cc.SendRequest(strSoap,"GetExchangeMailboxes",strURL);
				
			}
			catch
			{
				strResult="";
			}
			return strResult;
		}
	}
}
