/*
 * Returns the member list of an Exchange mail list as raw XML to whatever client requests the
 * page. Page_Load takes five request values, hands them to GetExchangeMembersList, and ends the
 * response with one of three replies: the result XML, the error text the helper left in
 * strErrorDescription, or a fixed message when any value is empty. The helper has to run first,
 * because strErrorDescription is only filled from the manager's reply.
 */
namespace ElroLix.Controls
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for GetExchangeMailListMembers.
	/// </summary>
	public class GetExchangeMailListMembers : System.Web.UI.Page
	{
		/// <summary>
		/// Filled by GetExchangeMembersList. It stays empty when the manager throws or returns
		/// null, which gives an empty reply body.
		/// </summary>
		string strErrorDescription						= "";
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				// Request's indexer looks in the query string, form and cookies, so callers may
				// use GET or POST.
				string strHostUserName        	        = Request["HostName"];
				string strHostPassword                  = Request["HostPassword"];
				string strOwnerName        	            = Request["OwnerName"];
				string strMailListName					= Request["MailListName"];
				string strMailDomainName				= Request["MailDomainName"];
				if(strHostUserName != "" && strHostPassword != "" && strOwnerName != "" && strMailListName !="" && strMailDomainName != "")
				{
					Response.Clear();
					string strResult					= GetExchangeMembersList(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName);
					if(strResult != "")
					{
						Response.Clear();
						Response.ContentType			= "text/xml";
						Response.Write(strResult);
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
				// A postback gets an empty body.
				Response.Clear();
				Response.End();
			}
		}
		private string GetExchangeMembersList(string strHostUserName, string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName)
		{
			string strResult = "";
			ElroLix.ExchangeManager.Response objResponse = new ElroLix.ExchangeManager.Response();
			try
			{
				ElroLix.ExchangeManager.ExchangeManager objExchangeManager = new ElroLix.ExchangeManager.ExchangeManager();				
				objResponse = objExchangeManager.GetExchangeMailListMembers(strHostUserName, strHostPassword,
					strOwnerName, strMailListName, strMailDomainName, null);
				
				if(objResponse != null)
				{
					strErrorDescription = objResponse.ErrorDescription;
					if(objResponse.Status == true)
					{
						strResult		= objResponse.Result.OuterXml;
					}
				}

			}
			catch
			{
				strResult = "";
			}
			return strResult;
			
		}
	}
}
