/*
 * Serves a mailbox's general properties as raw XML to a caller that sends five request values.
 * Page_Load checks the values and then calls GetExchangeMailboxGeneralPrp. That helper asks the
 * ExchangeManager service and stores the service's error text in strErrorDescription. Page_Load
 * then writes either the XML or that text and ends the response. The helper must run before the
 * error text is read, because only that call fills the field.
 */
namespace ElroLix.Controls
{	
	using System;

	public class GetExchangeMailboxGeneralProperties : System.Web.UI.Page
	{
		/// <summary>
		/// Holds the service's error text for the current request. It stays empty if the call threw
		/// or returned null, so the fallback body is then empty as well.
		/// </summary>
		private string strErrorDescription = "";
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				string strHostName = Request["HostName"];
				string strHostPassword = Request["HostPassword"];
				string strOwnerName = Request["OwnerName"];
				string strMailboxName = Request["MailboxName"];
				string strMailDomainName = Request["MailDomainName"];
				if(strHostName != "" && strHostPassword != "" && strOwnerName != "" && strMailboxName != "" && strMailDomainName != "")
				{
					Response.Clear();
					string strProperties = GetExchangeMailboxGeneralPrp(strHostName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName);
					if(strProperties != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(strProperties);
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
				// Postbacks get a cleared, empty response.
				Response.Clear();
				Response.End();
			}
		}
		
		private string GetExchangeMailboxGeneralPrp(string strHostUserName, string strHostPassword, string strOwnerName, string strMailboxName, string strMailDomainName)
		{
			string strXMLProfile = "";
			ExchangeManager.Response objResponse = new ExchangeManager.Response();
			try
			{
				ExchangeManager.ExchangeManager objApi = new ExchangeManager.ExchangeManager();
				objResponse = objApi.GetExchangeMailboxGeneralProperties(strHostUserName, strHostPassword, strOwnerName, strMailboxName, strMailDomainName, null);
				if(objResponse != null)
				{
					strErrorDescription = objResponse.ErrorDescription;
					if(objResponse.Status)
					{
						strXMLProfile = objResponse.Result.OuterXml;
					}
				}
			}
			catch
			{
				strXMLProfile = "";
			}
			return strXMLProfile;
		}
	}
}
