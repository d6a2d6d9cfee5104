/*
 * Lists an owner's websites as XML from the DomainManager service for a GET request. Page_Load
 * checks the three request values and calls GetWebsite, which fills strErrorDescription and
 * returns either the XML or an empty string. The page writes one or the other and ends the
 * response.
 */
namespace ElroLix.Controls
{	
	using System;

	public class GetWebsites : System.Web.UI.Page
	{
		private string strErrorDescription = "";
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				string strHostName = Request["HostName"];
				string strHostPassword = Request["HostPassword"];
				string strOwnerName = Request["OwnerName"];
				if(strHostName != "" && strHostPassword != "" && strOwnerName != "")
				{
					Response.Clear();
					string strWebSites = GetWebsite(strHostName, strHostPassword, strOwnerName);
					if(strWebSites != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(strWebSites);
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
					Response.Write("Unable to load Zone file.");
					Response.End();
				}
			}
			else
			{
				// Postbacks end with an empty body.
				Response.Clear();
				Response.End();
			}
		}
		
		private string GetWebsite(string strHostUserName, string strHostPassword, string strOwnerName)
		{
			string strXMLWebsite = "";
			DomainManager.Response objResponse = new DomainManager.Response();
			try
			{
				DomainManager.DomainManager objApi = new DomainManager.DomainManager();
				// The trailing null fills the service's last argument. Only a true Status yields
				// XML; otherwise the caller falls back to the stored error text.
				objResponse = objApi.GetWebsites(strHostUserName, strHostPassword, strOwnerName, null);
				if(objResponse != null)
				{
					strErrorDescription = objResponse.ErrorDescription;
					if(objResponse.Status)
					{
						strXMLWebsite = objResponse.Result.OuterXml;
					}
				}
			}
			catch
			{
				strXMLWebsite = "";
			}
			return strXMLWebsite;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
