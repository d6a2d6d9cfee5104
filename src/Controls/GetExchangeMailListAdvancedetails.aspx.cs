/*
 * Serves a mail list's advanced properties as raw XML in answer to a GET request. Page_Load reads
 * five request values, GetExchangeMailListAdvancePrp asks the ExchangeManager proxy for the
 * properties, and the page writes either the result XML or the proxy's error text, then ends the
 * response. The helper hands the error back through the strErrorDescription field, so it must run
 * before Page_Load reads that field.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using ElroLix.Common;

namespace ElroLix.Controls
{
	/// <summary>
	/// Summary description for GetExchangeMailListAdvanceProperties.
	/// </summary>
	public class GetExchangeMailListAdvanceProperties : System.Web.UI.Page
	{
		/// <summary>
		/// Filled by the helper from the proxy response. It stays empty when the proxy returns null
		/// or throws, so the failure branch then writes an empty body.
		/// </summary>
		private string strErrorDescription = "";
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{												
				string strHostName				= Request["HostName"];
				string strHostPassword			= Request["HostPassword"];
				string strOwnerName				= Request["OwnerName"];
				string strMailListName			= Request["MailListName"];
				string strMailDomainName		= Request["MailDomainName"];

				if (strHostName != "" && strHostPassword != "" && strOwnerName != "" && strMailListName != "" && strMailDomainName != "")
				{
					Response.Clear();
					string sResultXML = GetExchangeMailListAdvancePrp(strHostName, strHostPassword, strOwnerName, strMailListName, strMailDomainName);
					if(sResultXML != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(sResultXML);
						Response.End();
					}
					else
					{
						Response.Clear();
						Response.Write(strErrorDescription);
						Response.End();
					}
				}
				else
				{
					Response.Clear();
					Response.Write("Unable to load profile.");
					Response.End();
				}
			}
			else
			{
				// A postback gets an empty response.
				Response.Clear();
				Response.End();
			}
		}

		private string GetExchangeMailListAdvancePrp(string strHostUserName, string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName)
		{
			string strResponseXml = "";

			ElroLix.ExchangeManager.Response resp = new ElroLix.ExchangeManager.Response();
			try
			{
				ElroLix.ExchangeManager.ExchangeManager adminMailList  = new ElroLix.ExchangeManager.ExchangeManager(); 
				resp = adminMailList.GetExchangeMailListAdvanceProperties(strHostUserName,strHostPassword,strOwnerName,strMailListName,strMailDomainName,null);
				if( resp != null )
				{
					strErrorDescription = resp.ErrorDescription;
					if(resp.Status == true)
					{
						// If Result is null here, OuterXml throws and the catch returns an empty
						// string, yet strErrorDescription already holds the text set above.
						strResponseXml = resp.Result.OuterXml;
					}
				}
			}
			catch
			{
				strResponseXml = "";
			}

			return strResponseXml;
		}
	}
}
