/*
 * Answers a request for URL redirection data. On first load it reads four request values, passes
 * them to the DomainProperties component, and writes either the result XML as text/xml or the
 * stored error text, then ends the response. A postback, or any missing value, ends with a fixed
 * reply instead. The error text travels through the strErrorDescription field, which
 * GetURLRedirectionPrp sets and Page_Load reads afterwards, so the call has to come first.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ElroLix.DomainProperties;

namespace ElroLix.Controls
{
	/// <summary>
	/// Summary description for GetURLRedirection.
	/// </summary>
	public class GetURLRedirection : System.Web.UI.Page
	{

		/// <summary>
		/// Set by GetURLRedirectionPrp only when the component returns a non-null response;
		/// otherwise it stays empty and an empty body is written.
		/// </summary>
		string strErrorDescription = "";

		#region "Form Event"
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				//get the params

				string strHostUserName = Request["HostName"];
				string strHostPassword = Request["HostPassword"];
				string strOwnerName = Request["OwnerName"];
				string strWebsiteName = Request["WebsiteName"];

				//if all params exists
				if(!string.IsNullOrEmpty(strHostUserName) && !string.IsNullOrEmpty(strHostPassword) && !string.IsNullOrEmpty(strOwnerName) && !string.IsNullOrEmpty(strWebsiteName))
				{
					Response.Clear();
					string strPrp = GetURLRedirectionPrp(strHostUserName, strHostPassword, strOwnerName, strWebsiteName);

					// An empty string marks failure: a false Status, a null response or any
					// exception all leave output as "".
					if(strPrp != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(strPrp);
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
					Response.Write("Unable to load properties.");
					Response.End();
				}
			}
			else
			{
				Response.Clear();
				Response.End();
			}
		}
		#endregion

		private string GetURLRedirectionPrp(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
		{
			string output ="";
			DomainProperties.Response response = new DomainProperties.Response();
			try
			{
				DomainProperties.DomainProperties objDomProp = new DomainProperties.DomainProperties();
				response = objDomProp.GetURLRedirection(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, null);
				if(response != null)
				{
					strErrorDescription = response.ErrorDescription;
					if(response.Status)
					{
						output = response.Result.OuterXml;
					}
				}				
			}
			catch
			{
				output ="";
			}
			
			return output;
		}
	}
}
