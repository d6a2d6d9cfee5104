/*
 * Request endpoint that returns a website's permissions as raw XML. Page_Load checks the four
 * request values, calls GetWebsitePermissions, and writes either the XML as text/xml or the stored
 * error description before ending the response. The helper queries DomainProperties.GetPermissions
 * and keeps the reply's ErrorDescription in strErrorDescription for Page_Load to use.
 */
namespace ElroLix.Controls
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.DomainProperties;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for GetPermissions.
	/// </summary>
	public class GetPermissions : System.Web.UI.Page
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
				string strWebsiteName = Request["WebsiteName"];

				// With any value empty, DomainProperties is not called and a fixed message is
				// written.
				if(strHostUserName != "" && strHostPassword != "" && strOwnerName != "" && strWebsiteName !="")
				{
					Response.Clear();
					
					string strResponse = GetWebsitePermissions(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);
					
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
					Response.Write("Unable to load permissions.");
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
		/// Passes null as the optional parameter node. Result markup is returned only on a true
		/// Status; a null reply, a false status or an exception give "".
		/// </summary>
		private string GetWebsitePermissions(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
		{
			string strResult = "";
			ElroLix.DomainProperties.Response objResponse = new ElroLix.DomainProperties.Response();

			try
			{
				ElroLix.DomainProperties.DomainProperties objDomainProperties = new ElroLix.DomainProperties.DomainProperties();
				objResponse = objDomainProperties.GetPermissions(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, null);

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
