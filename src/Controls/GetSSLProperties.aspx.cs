/*
 * Returns the XML properties of a named SSL item on a website, fetched from the SSLManager
 * service, as the whole body of a GET request. Page_Load checks the five request values and calls
 * GetSSLPrp, which makes the call and stores any error text in strErrorDescription. Page_Load then
 * writes the XML with a text/xml type, or, when the result is empty, that error text as plain
 * output.
 */
namespace ElroLix.Controls
{	
	using System;

	public class GetSSLProperties : System.Web.UI.Page
	{
		private string strErrorDescription = "";
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				string strHostName = Request["HostName"];
				string strHostPassword = Request["HostPassword"];
				string strOwnerName = Request["OwnerName"];
				string strSSLName = Request["SSLName"];
				string strWebsiteName = Request["WebsiteName"];
				// Only empty strings are rejected here; each value is passed on unchanged.
				if(strHostName != "" && strHostPassword != "" && strOwnerName != "" && strSSLName != "" && strWebsiteName != "")
				{
					Response.Clear();
					string strProperties = GetSSLPrp(strHostName, strHostPassword, strOwnerName, strSSLName, strWebsiteName);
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
		
		private string GetSSLPrp(string strHostUserName, string strHostPassword, string strOwnerName, string strSSLName, string strWebsiteName)
		{
			string strXMLProperties = "";
			SSLManager.Response objResponse = new SSLManager.Response();
			try
			{
				SSLManager.SSLManager objApi = new SSLManager.SSLManager();
				objResponse = objApi.GetSSLProperties(strHostUserName, strHostPassword, strOwnerName, strSSLName, strWebsiteName, null);
				if(objResponse != null)
				{
					// The error text is kept even when Status is true, but Page_Load shows it only
					// if no XML came back.
					strErrorDescription = objResponse.ErrorDescription;
					if(objResponse.Status)
					{
						strXMLProperties = objResponse.Result.OuterXml;
					}
				}
			}
			catch
			{
				strXMLProperties = "";
			}
			return strXMLProperties;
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
