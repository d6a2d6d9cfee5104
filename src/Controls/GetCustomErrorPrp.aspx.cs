/*
 * Request endpoint that returns a website's custom error setting for one HTTP error code as raw
 * XML. Page_Load reads the credentials, site, error code and optional sub-code, wraps the sub-code
 * in a Parameters element and calls GetCustomErrors. GetCustomErrors asks
 * DomainProperties.GetCustomError and stores the reply's ErrorDescription in a field. Page_Load
 * then writes either the result XML as text/xml or that stored description, and ends the response.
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
	using System.Xml;

	/// <summary>
	/// Summary description for GetCustomErrorPrp.
	/// </summary>
	public class GetCustomErrorPrp : System.Web.UI.Page
	{
		/// <summary>
		/// GetCustomErrors sets this as a side effect, and Page_Load reads it only after that call.
		/// It stays "" if the call throws or the reply is null.
		/// </summary>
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
				string strHTTPError = Request["HTTPError"];
				string strErrorSubCode = Request["ErrorSubCode"];

				// ErrorSubCode is not part of this check, so it is forwarded even when it is
				// empty.
				if(strHostUserName != "" && strHostPassword != "" && strOwnerName != "" && strWebsiteName !="" && strHTTPError !="")
				{
					Response.Clear();

					CHCCommon objCHCCommon = new CHCCommon();
				
					XmlDocument objxDoc = new XmlDocument();
					XmlNode xOptionalParam;
					xOptionalParam = objxDoc.CreateNode(XmlNodeType.Element,"Parameters","");
					// AddParameter builds its node in another document, so ImportNode copies it
					// into objxDoc before it is appended. The result is <Parameters><Parameter
					// Name="ErrorSubCode">value</Parameter></Parameters>.
					xOptionalParam.AppendChild(objxDoc.ImportNode(objCHCCommon.AddParameter("ErrorSubCode",strErrorSubCode),true));

					string strResponse = GetCustomErrors(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strHTTPError, xOptionalParam);
					
					if(strResponse != "")
					{
						Response.Clear();
						Response.ContentType = "text/xml";
						Response.Write(strResponse);
						// Response.End stops processing here, so none of the page template is
						// rendered after the XML.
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
				// A postback gets an empty body.
				Response.Clear();
				Response.End();
			}
		}

		/// <summary>
		/// Returns the reply's Result markup only when Status is true. A false status, a null reply
		/// or any exception all give "".
		/// </summary>
		private string GetCustomErrors(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strHTTPError, XmlNode xOptionalParam)
		{
			string strResult = "";
			ElroLix.DomainProperties.Response objResponse = new ElroLix.DomainProperties.Response();

			try
			{
				ElroLix.DomainProperties.DomainProperties objDomainProperties = new ElroLix.DomainProperties.DomainProperties();
				objResponse = objDomainProperties.GetCustomError(strHostUserName, strHostPassword, strOwnerName, strWebsiteName, strHTTPError, xOptionalParam);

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
