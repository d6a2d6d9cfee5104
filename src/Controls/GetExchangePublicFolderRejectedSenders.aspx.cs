/*
 * Request endpoint that returns the rejected-senders list of an Exchange public folder as raw XML.
 * Page_Load checks that the credentials, folder name and mail domain are non-empty and calls
 * GetExchangePFRejectedSendersList. It then writes either the XML as text/xml or the stored error
 * description, and ends the response so no page markup follows. The helper calls ExchangeManager
 * with no optional parameters and records the reply's ErrorDescription in strErrorDescription,
 * which Page_Load reads after the call returns.
 */
namespace ElroLix.Controls
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.ExchangeManager;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for GetExchangePublicFolderRejectedSenders.
	/// </summary>
	public class GetExchangePublicFolderRejectedSenders : System.Web.UI.Page
	{
		string strErrorDescription = "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here
			if(!IsPostBack)
			{
				string strHostUserName = Request["HostName"];
				string strHostPassword = Request["HostPassword"];
				string strOwnerName = Request["OwnerName"];
				string strPublicFolderName = Request["PublicFolderName"];
				string strMailDomainName = Request["MailDomainName"];

				// If any value is empty, the manager is never called and a fixed message is
				// written instead.
				if(strHostUserName != "" && strHostPassword != "" && strOwnerName != "" && strPublicFolderName !="" && strMailDomainName != "")
				{
					Response.Clear();
					
					string strResponse = GetExchangePFRejectedSendersList(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName);
				
					if(strResponse != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(strResponse);
						Response.End();
					}
					else
					{
						Response.Clear();
						Response.Write(this.strErrorDescription);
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
				Response.Clear();
				Response.End();
			}
		}

		/// <summary>
		/// Passes null as the optional parameter node. Status false, a null reply or an exception
		/// all return "", which Page_Load treats as failure.
		/// </summary>
		private string GetExchangePFRejectedSendersList(string strHostUserName, string strHostPassword, string strOwnerName, string strPublicFolderName, string strMailDomainName)
		{
			string strResult = "";
			ElroLix.ExchangeManager.Response objResponse = new ElroLix.ExchangeManager.Response();

			try
			{
				ElroLix.ExchangeManager.ExchangeManager objExchangeManager = new ElroLix.ExchangeManager.ExchangeManager();
				objResponse = objExchangeManager.GetExchangePublicFolderRejectedSenders(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName, null);

				if(objResponse != null)
				{
					this.strErrorDescription = objResponse.ErrorDescription;
					if(objResponse.Status == true)
					{
						strResult = objResponse.Result.OuterXml;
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
