/*
 * Returns the advanced properties of an Exchange public folder as an XML document written straight
 * to the response. Page_Load reads five request values and passes them to
 * GetExchangePublicFolderAdvancePrp, which asks the Exchange manager and sets strErrorDescription
 * from its reply. A non-empty result is sent as text/xml. An empty result sends the stored error
 * text instead, and an empty input value sends a fixed message.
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
	///		Summary description for GetExchangePublicFolderAdvanceProperties.
	/// </summary>
	public class GetExchangePublicFolderAdvanceProperties : System.Web.UI.Page
	{
		/// <summary>
		/// Written only by the helper, so its value means something only after that call.
		/// </summary>
		string strErrorDescription	= "";
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				string strHostUserName        	        = Request["HostName"];
				string strHostPassword                  = Request["HostPassword"];
				string strOwnerName        	            = Request["OwnerName"];
				string strPublicFolderName				= Request["PublicFolderName"];
				string strMailDomainName				= Request["MailDomainName"];
				if(strHostUserName != "" && strHostPassword != "" && strOwnerName != "" && strPublicFolderName !="" && strMailDomainName !="")
				{
					Response.Clear();
					string strResult					= GetExchangePublicFolderAdvancePrp(strHostUserName, strHostPassword, strOwnerName, strPublicFolderName, strMailDomainName);
					if(strResult != "")
					{
						Response.Clear();
						Response.ContentType			= "text/xml";
						Response.Write(strResult);
						// Response.End aborts the rest of the page lifecycle, so nothing else is
						// appended after the XML.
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
				Response.Clear();
				Response.End();
			}
		}
		private string GetExchangePublicFolderAdvancePrp(string strHostUserName, string strHostPassword, string strOwnerName, string strPublicFolderName, string strMailDomainName)
		{
			string strResult = "";
			ElroLix.ExchangeManager.Response objResponse = new ElroLix.ExchangeManager.Response();
			try
			{
				ElroLix.ExchangeManager.ExchangeManager objExchangeManager = new ElroLix.ExchangeManager.ExchangeManager();				
				objResponse = objExchangeManager.GetExchangePublicFolderAdvanceProperties(strHostUserName, strHostPassword,
					strOwnerName, strPublicFolderName, strMailDomainName, null);
				
				if(objResponse != null)
				{
					strErrorDescription = objResponse.ErrorDescription;
					// Result XML is taken only when Status is true. On a false status the empty
					// string makes Page_Load send the error description.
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
