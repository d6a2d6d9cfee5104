/*
 * Lists Exchange public folders for an owner and mail domain, using one of two routes picked by
 * button. The direct button calls an in-process ExchangeManager and reads the Response it returns.
 * The SOAP button posts a hand-built envelope to the APIURL web service and pulls the same fields
 * out of the reply text. Both routes colour lblError green or red by status, keep the result XML
 * in Session["XML"], and bind the first table of that XML to dgServers when it has rows; otherwise
 * they hide the grid cell. Any exception ends in a red generic message, not an error page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ElroLix.Includes;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchGetExchangePublicFolders.
	/// </summary>
	public class ExchGetExchangePublicFolders : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnGetExchangePublicFolders;
		protected System.Web.UI.WebControls.Button btnGetExchangePublicFoldersSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
	
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			header.Heading = "Exchange Manager - GetExchangePublicFolders";

			// Only the first request hides the grid cell; on postbacks the click handlers decide
			// whether it shows.
			if(!this.Page.IsPostBack)
			{
				tdGrid.Visible = false;
			}
		}

		protected void btnGetExchangePublicFolders_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;

				CHCCommon common	=	new CHCCommon();

				Response response	=	new Response();
				// When the helper swallows an exception it returns null, so reading
				// ErrorDescription below throws into this method's catch, which shows the generic
				// message.
				response			=	GetExchangePublicFolders(strHostUserName, strHostPassword, strOwnerName, strMailDomainName);

				lblError.Visible	=	true;
				lblError.Text		=	response.ErrorDescription;
				if(response.Status)
					lblError.ForeColor = Color.Green;
				else
					lblError.ForeColor = Color.Red;
				string resultXML	=	response.Result.OuterXml;
				// Stored before the empty check, so the session always holds the latest direct
				// call's XML, even an empty one.
				Session["XML"]		=	resultXML;

				if(resultXML!="")
				{
					System.Data.DataSet ds	=	common.GetDatasetFromXML(resultXML);
					// The grid is bound only when the first table has rows; a null DataSet, no
					// tables or zero rows all fall to the else branch.
					if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
					{
						dgServers.DataSource	=	ds;
						dgServers.DataBind();
						tdGrid.Visible			=	true;
					}
					else
					{
						tdGrid.Visible=	false;
						if(response.Status)
							lblError.Text = lblError.Text.Substring(0,lblError.Text.Length - 1) + " ,No record found. ";
					}
				}
			}
			catch
				{
					lblError.Visible	=	true;
					lblError.Text		=	"Some unhandled exception occurred.";
					lblError.ForeColor	=	Color.Red;
				}
		}

		
		/// <summary>
		/// Passes null as the final optional argument and turns any exception into a null return,
		/// which the caller then dereferences.
		/// </summary>
		private Response GetExchangePublicFolders(string strHostUserName, string strHostPassword, string strOwnerName, string strMailDomainName)
		{
			Response oResponse		=	new Response();
			try
			{
				ExchangeManager objExchangeManager	=	new ExchangeManager();
				oResponse							=	objExchangeManager.GetExchangePublicFolders(strHostUserName,strHostPassword,strOwnerName,strMailDomainName,null);
			}
			catch
			
			{
				oResponse	=	null;
			}

			return oResponse;
		}

		protected void btnGetExchangePublicFoldersSOAP_Click(object sender, System.EventArgs e)
		{	
			try
			{
				string strHostUserName		=	tbHostName.Text;
				string strHostPassword		=	tbHostPassword.Text;
				string strOwnerName			=	tbOwnerName.Text;
				string strMailDomainName	=	tbMailDomainName.Text;

				// This operation sends no optional parameters, only an empty OptionalParam
				// element.
				string strOptionalParam		=	"";
				strOptionalParam			=	"";
					
				Response oResponse			=	new Response();
				string strResp				=	GetExchangePublicFolders_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailDomainName, strOptionalParam);		
				
				// The SOAP helper returns an empty string when sending fails, so an empty value
				// means no reply and is reported as a connection failure.
				if(strResp!="")
				{
					Session["XML"]		=	strResp;
					CHCCommon common		=	new CHCCommon();
					lblError.Visible		=	true;
					lblError.Text			=	common.GetNodeValue(strResp,"ErrorDescription");
					// Boolean.Parse accepts only True or False, in any case and with surrounding
					// spaces; any other Status text throws and ends in the generic message.
					bool bStatus			=	Boolean.Parse(common.GetNodeValue(strResp,"Status"));
					if(bStatus)
						lblError.ForeColor	=	Color.Green;
					else
						lblError.ForeColor	=	Color.Red;

					string strResultXML = common.ExtractResultXML(strResp);
					if(strResultXML!="")
					{
						System.Data.DataSet ds	=	common.GetDatasetFromXML(strResultXML);
						if(ds!=null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
						{
							dgServers.DataSource	=	ds;
							dgServers.DataBind();
							tdGrid.Visible			=	true;
						}
						else
						{
							tdGrid.Visible=	false;
							if(bStatus)
								lblError.Text = lblError.Text.Substring(0,lblError.Text.Length - 1) + " ,No record found. ";
						}
					}
				}
				else
				{
					lblError.Visible		=	true;
					lblError.Text			=	"Unable to connect HC7API";
					lblError.ForeColor		=	Color.Red;
				}
			}
			catch
			{
				lblError.Visible			=	true;
				lblError.Text				=	"Some unhandled exception occurred.";
				lblError.ForeColor			=	Color.Red;
			}
		}
	
		
		private string GetExchangePublicFolders_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailDomainName, string strOptionalParam)
		{
			// Read before the try, so a missing APIURL setting throws into the click handler's
			// catch instead of returning an empty string.
			string soapAddress				=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=GetExchangePublicFolders";
			CHCCommon common				=	null;
			string strResp					=	"";

			try
			{
				common						=	new CHCCommon();
				// Each user value is escaped before being spliced in. strOptionalParam goes in as
				// is because it carries XML markup, so callers must pass well-formed, already
				// escaped content.
				string soapHeaderAPP		=	"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetExchangePublicFolders xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName><OptionalParam>" + strOptionalParam + "</OptionalParam></GetExchangePublicFolders></soap:Body></soap:Envelope>";
				strResp						=	common.SendRequest(soapHeaderAPP,"GetExchangePublicFolders",soapAddress);
			}
			catch
			{
				// Any send failure becomes an empty string, which the click handler treats as
				// being unable to connect.
				strResp						=	"";
			}
			return strResp;
		}
	}
}
