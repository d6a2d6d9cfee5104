/*
 * Page that answers a first request with the advanced properties of an Exchange mailbox as XML. It
 * reads host credentials, owner, MailboxName and MailDomainName from the request and calls
 * ExchangeManager.GetExchangeMailboxAdvanceProperties with no optional parameters. It writes the
 * result's OuterXml as text/xml when Status is true, and otherwise the stored error description.
 * Postbacks receive an empty body.
 */
namespace ElroLix.Controls
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls; 
	using ElroLix.ExchangeManager; 
	using ElroLix.Common; 

	/// <summary>
	/// Summary description for GetExchangeMailboxAdvanceProperties.
	/// </summary>
	public class GetExchangeMailboxAdvanceProperties : System.Web.UI.Page
	{
		/// <summary>
		/// Holds the ErrorDescription copied from the manager's response; it stays empty if the
		/// call throws or returns null.
		/// </summary>
		private string strErrorDescription = "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				string _strHostName = Request["HostName"];
				string _strHostPassword = Request["HostPassword"];
				string _strOwnerName = Request["OwnerName"];
				string _strMailboxName = Request["MailboxName"];
				string _strMailDomainName = Request["MailDomainName"];

				if(_strHostName != "" && _strHostPassword != "" && _strOwnerName != "" && _strMailboxName != "" && _strMailDomainName != "")
				{				
					Response.Clear();
					string _strResult = GetExchangeMailboxAdvancePrp(_strHostName, _strHostPassword, _strOwnerName, _strMailboxName, _strMailDomainName);

					if(_strResult != "")
					{
						Response.Clear();
						Response.ContentType="text/xml"; 
						Response.Write(_strResult);
						// Response.End ends the request, so nothing from the page markup is
						// appended to the XML.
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
					// Sent when any of the five request values is an empty string.
					Response.Write("Unable to load profile.");
					Response.End();
				}
			}
			else
			{
				Response.Clear();
				Response.End();
			}
		}

		private string GetExchangeMailboxAdvancePrp(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName)
		{
			string _strResult = "";
			ElroLix.ExchangeManager.Response exchangeMailboxResponse = new ElroLix.ExchangeManager.Response();
			
			try
			{				
				ExchangeManager exchange = new ExchangeManager();				
				exchangeMailboxResponse = exchange.GetExchangeMailboxAdvanceProperties(strHostUserName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName,null);
				
				if(exchangeMailboxResponse != null)
				{
					strErrorDescription = exchangeMailboxResponse.ErrorDescription;
					// A false Status leaves the result empty, which makes Page_Load write
					// strErrorDescription instead.
					if(exchangeMailboxResponse.Status == true)
					{
						_strResult = exchangeMailboxResponse.Result.OuterXml as string;
					}
				}				
			}
			catch
			{
				_strResult = "";
			}

			return _strResult;
		}
	}
}
