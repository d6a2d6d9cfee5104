/*
 * Page with no form of its own that answers a first request with plain text, not a rendered page.
 * It reads HostName, HostPassword, OwnerName and ZoneName from the request and asks
 * DNSManager.GetDNSZoneFile for that zone. It writes the inner text of the first DNSZoneFile
 * element in the result. When no text comes back it writes the description GetDNSFile stored in
 * strErrorDescription, so GetDNSFile must run before that field is read. Postbacks get an empty
 * response.
 */
namespace ElroLix.Controls
{
	using System;
	using System.Xml;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls; 
	using ElroLix.DNSManager; 
	using ElroLix.Common; 

	/// <summary>
	/// Summary description for GetDNSZoneFile.
	/// </summary>
	public class GetDNSZoneFile : System.Web.UI.Page
	{
		/// <summary>
		/// Filled by GetDNSFile from the manager's response; it stays empty if the call throws
		/// before the assignment or returns null, and an empty body is then written.
		/// </summary>
		private string strErrorDescription = "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				// The HttpRequest indexer looks up the name in the query string, form, cookies and
				// server variables, in that order.
				string _strHostName = Request["HostName"];
				string _strHostPassword = Request["HostPassword"];
				string _strOwnerName = Request["OwnerName"];
				string _strZoneName = Request["ZoneName"];

				if(_strHostName != "" && _strHostPassword != "" && _strOwnerName != "" && _strZoneName != "")
				{				
					Response.Clear();
					string _strResult = GetDNSFile(_strHostName, _strHostPassword, _strOwnerName, _strZoneName);

					if(_strResult != "")
					{
						Response.Clear();
						Response.Write(_strResult);
						// Response.End ends the request here, so none of the .aspx markup follows
						// the zone text.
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
				Response.Clear();
				Response.End();
			}
		}

		private string GetDNSFile(string strHostUserName, string strHostPassword, string strOwnerName, string strZoneName)
		{
			string _strResult = "";
			ElroLix.DNSManager.Response dnsResponse = new ElroLix.DNSManager.Response();
			
			try
			{				
				DNSManager dns = new DNSManager();				
				dnsResponse = dns.GetDNSZoneFile(strHostUserName,strHostPassword,strOwnerName,strZoneName,null);
				
				if(dnsResponse != null)
				{
					strErrorDescription = dnsResponse.ErrorDescription;
					// The result's OuterXml is loaded into a fresh XmlDocument so that the XPath
					// //DNSZoneFile finds the element at any depth. Only the first match is used.
					string _strXmlResponse = dnsResponse.Result.OuterXml;
					XmlDocument _domResp = new XmlDocument();
					_domResp.LoadXml(_strXmlResponse);
					XmlNode node = _domResp.SelectSingleNode("//DNSZoneFile");
					
					if(node != null)
					{
						_strResult = node.InnerText;
					}
				}				
			}
			catch
			{
				// Any exception, including one from a null Result or XML that will not parse,
				// gives an empty string, and Page_Load then falls back to strErrorDescription.
				_strResult = "";
			}

			return _strResult;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}
}
