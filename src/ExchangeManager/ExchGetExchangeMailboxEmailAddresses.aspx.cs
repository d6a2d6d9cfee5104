/*
 * Looks up the email addresses of an Exchange mailbox in one of two ways: by calling
 * ExchangeManager in-process, or by posting a SOAP request to the web service whose base address
 * is in the APIURL app setting. Both button handlers read the same five text boxes. Each shows the
 * returned ErrorDescription in lblError, green when Status is true and red otherwise. Each stores
 * the response XML in Session["XML"] and binds any rows parsed from the result to dgServers.
 * tdGrid is shown only when the first table has at least one row. Page_Load hides the grid on the
 * first request, so it stays hidden until a lookup returns rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Security;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchGetExchangeMailboxEmailAddresses.
	/// </summary>
	public class ExchGetExchangeMailboxEmailAddresses : System.Web.UI.Page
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

		protected System.Web.UI.WebControls.TextBox tbMailboxName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailboxName;

		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;

        protected System.Web.UI.WebControls.Button	btnGetExchangeMailboxEmailAddresses;
		protected System.Web.UI.WebControls.Button	btnGetExchangeMailboxEmailAddressesSOAP;

		/// <summary>
		/// Results are shown or hidden by toggling this cell, not the grid itself.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;

		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading				= "Exchange Manager - GetExchangeMailboxEmailAddresses";

			// Skipped on postbacks, so there the grid's visibility is left to the click handlers.
			if (!Page.IsPostBack)
			{	
				tdGrid.Visible			= false;
			}
		}
		

		protected void btnGetExchangeMailboxEmailAddresses_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text;				
				string strMailboxName = tbMailboxName.Text;				

				CHCCommon	oCommon			= new CHCCommon();
				Response	oResponse		= new Response();
				
				// The helper returns null if ExchangeManager throws. Reading ErrorDescription
				// below then throws as well, and the catch at the bottom shows the generic
				// message.
				oResponse = GetExchangeMailboxEmailAddresses(strHostUserName,strHostPassword, strOwnerName, strMailboxName,strMailDomainName);
				
				lblError.Visible = true;
				lblError.Text = oResponse.ErrorDescription;

				if(oResponse.Status)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}

				string strResult;			
				// The result's OuterXml is saved to the session before any parsing, so
				// Session["XML"] is replaced on every call that gets this far, whether or not rows
				// follow. A null Result throws here and ends in the generic message.
				strResult = oResponse.Result.OuterXml;
				Session["XML"]=strResult;

				if(strResult!="")
				{				
					DataSet dtResult = new DataSet();
					dtResult = oCommon.GetDatasetFromXML(strResult);
					// Only the first table is checked. A null DataSet, no tables, or an empty
					// first table all count as no data.
					if(dtResult!=null && dtResult.Tables.Count>0 && dtResult.Tables[0].Rows.Count>0)
					{											
						dgServers.DataSource = dtResult;
						dgServers.DataBind();
						tdGrid.Visible = true;
					}
					else
					{
						tdGrid.Visible = false;

						if(oResponse.Status)
						{	
							// On success the message loses its last character before the suffix is
							// added, e.g. "Done." becomes "Done ,No record found. ". An empty
							// message makes Substring throw, and the generic error replaces it.
							lblError.Text=(lblError.Text).Substring(0,lblError.Text.Length-1) + " ,No record found. ";					
						}
					}				
				}				
			} 
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Forwards to the in-process ExchangeManager with null as the last argument and turns any
		/// exception into a null return.
		/// </summary>
		private Response GetExchangeMailboxEmailAddresses(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strMailboxname,
			string strMailDomainName)
		{
			Response	oResponse		= new Response();    
			try
			{    
				ExchangeManager oExchangeManager = new ExchangeManager();            
				oResponse = oExchangeManager.GetExchangeMailboxEmailAddresses(strHostUserName, strHostPassword, strOwnerName, strMailboxname, strMailDomainName, null);            
			}
			catch
			{
				oResponse = null;
			}

			return oResponse;
		}
		protected void btnGetExchangeMailboxEmailAddressesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text;				
				string strMailboxName = tbMailboxName.Text;				

				// Sent empty for this operation and placed in the envelope without escaping.
				string strOptionalParam="";		
				strOptionalParam="";
				
				Response oResponse = new Response();
				
				// An empty string means the SOAP helper threw or got no reply, which is reported
				// below as a connection failure.
				string strResult =  GetExchangeMailboxEmailAddresses_SOAP(strHostUserName,strHostPassword, strOwnerName, strMailboxName,strMailDomainName, strOptionalParam);
				if(strResult != "")
				{
					// Unlike the direct path, the whole SOAP reply is stored in the session, not
					// just the result node.
					Session["XML"]=strResult;

					CHCCommon oCommon	= new CHCCommon();
                        
					lblError.Visible = true;
					lblError.Text = oCommon.GetNodeValue(strResult,"ErrorDescription");

					// bool.Parse accepts only "True" or "False" in any letter case. Any other
					// Status text throws FormatException, and the generic message overwrites the
					// description already shown.
					bool bResult=bool.Parse(oCommon.GetNodeValue(strResult,"Status"));
					if(bResult)
					{
						lblError.ForeColor = Color.Green;
					}
					else
					{
						lblError.ForeColor = Color.Red;
					}		
					
					// Only the part returned by ExtractResultXML is parsed into rows. When it is
					// empty the grid block is skipped and tdGrid keeps its previous visibility.
					string strResultXML=oCommon.ExtractResultXML(strResult);
					if(strResultXML!="")
					{						
						DataSet dtResult = new DataSet();
						dtResult = oCommon.GetDatasetFromXML(strResultXML);
						if(dtResult!=null && dtResult.Tables.Count>0 && dtResult.Tables[0].Rows.Count>0)
						{											
							dgServers.DataSource = dtResult;
							dgServers.DataBind();
							tdGrid.Visible = true;
						}
						else
						{
							tdGrid.Visible = false;

							if(bResult)
							{	
								lblError.Text=(lblError.Text).Substring(0,lblError.Text.Length-1) + " ,No record found. ";					
							}							
						}
					}
				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}
		/// <summary>
		/// Builds a SOAP 1.1 envelope by string concatenation and posts it with
		/// CHCCommon.SendRequest. Returns the raw reply text, or an empty string if anything inside
		/// the try throws.
		/// </summary>
		private string GetExchangeMailboxEmailAddresses_SOAP(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strMailboxName,
			string strMailDomainName,
			string strOptionalParam)
		{        
			// Evaluated before the try, so a missing APIURL setting throws into the handler's
			// catch instead of returning an empty string. The setting is used as a plain prefix,
			// so it must end where the .asmx name can follow directly, for example with a slash.
			string strURL			= ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=GetExchangeMailboxEmailAddresses"; 
			CHCCommon oCommon		= null;			
			String strResult="";
			try
			{
				oCommon	= new CHCCommon();
				// SecurityElement.Escape turns <, >, &, quotes and apostrophes into entities so
				// each user value stays inside its element. strOptionalParam is inserted as is.
				string strRequest =@"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetExchangeMailboxEmailAddresses xmlns='http://tempuri.org/'><HostUserName>" + 
					SecurityElement.Escape(strHostUserName) +
					"</HostUserName><HostPassword>" + 
					SecurityElement.Escape(strHostPassword) + 
					"</HostPassword><OwnerName>" +
					SecurityElement.Escape(strOwnerName) +
					"</OwnerName><MailboxName>" +
					SecurityElement.Escape(strMailboxName) +
					"</MailboxName><MailDomainName>" +
					SecurityElement.Escape(strMailDomainName) +
					"</MailDomainName><OptionalParam>" +
					strOptionalParam + 
					"</OptionalParam></GetExchangeMailboxEmailAddresses></soap:Body></soap:Envelope>";	

				strResult = oCommon.SendRequest(strRequest, "GetExchangeMailboxEmailAddresses", strURL);				

			}
			catch
			{
				strResult="";
			}
        
			return strResult;
		}	
	}
}
