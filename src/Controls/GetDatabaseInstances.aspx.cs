/*
 * Page that answers a first request with the database instances of a host as XML. It reads
 * HostName, HostPassword, OwnerName and DatabaseType from the request and wraps DatabaseType in a
 * Parameters node built with CHCCommon.AddParameter. It passes that node to
 * ServerManager.GetDatabaseInstances and writes the result XML as text/xml. When no result comes
 * back it writes the error description saved by GetInstances. Postbacks are answered with an empty
 * body.
 */
namespace ElroLix.Controls
{
	using System;
	using System.Xml;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.ServerManager;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for GetDatabaseInstances.
	/// </summary>
	public class GetDatabaseInstances : System.Web.UI.Page
	{
		/// <summary>
		/// Set by GetInstances from the manager's ErrorDescription and read by Page_Load only after
		/// GetInstances returns an empty string.
		/// </summary>
		private string strErrorDescription = "";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				string _strHostName = Request["HostName"];
				string _strHostPassword = Request["HostPassword"];
				string _strOwnerName = Request["OwnerName"];
				string _strDBType = Request["DatabaseType"];

				if(_strHostName != "" && _strHostPassword != "" && _strOwnerName != "" && _strDBType != "")
				{				
					Response.Clear();
					CHCCommon chcCommon = new CHCCommon();
					XmlDocument _domOpParam = new XmlDocument();
					XmlNode _xParentNode = _domOpParam.CreateNode(XmlNodeType.Element,"Parameters","");
					// ImportNode copies the parameter node returned by AddParameter, with its
					// children, into _domOpParam so it can be appended under the Parameters
					// element.
					_xParentNode.AppendChild(_domOpParam.ImportNode(chcCommon.AddParameter("DatabaseType",_strDBType),true));
					
					string _strResult = GetInstances(_strHostName, _strHostPassword, _strOwnerName,_xParentNode);

					if(_strResult != "")
					{
						Response.Clear();
						// text/xml is set only on success; the error branch writes its description
						// with the default content type.
						Response.ContentType="text/xml"; 
						Response.Write(_strResult);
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
					Response.Write("Unable to load instances.");
					Response.End();
				}
			}
			else
			{
				Response.Clear();
				Response.End();
			}
		}
		
		private string GetInstances(string strHostUserName, string strHostPassword, string strOwnerName, XmlNode xOptionalParam)
		{
			string _strResult = "";
			ElroLix.ServerManager.Response serverResponse = new ElroLix.ServerManager.Response();
			
			try
			{				
				ServerManager server = new ServerManager();				
				serverResponse = server.GetDatabaseInstances(strHostUserName,strHostPassword,strOwnerName,xOptionalParam);
				
				if(serverResponse != null)
				{
					strErrorDescription = serverResponse.ErrorDescription;
					if(serverResponse.Status == true)
					{
						// Result XML is returned only when Status is true; otherwise the string
						// stays empty and the caller shows the stored ErrorDescription.
						_strResult = serverResponse.Result.OuterXml as string;
					}
				}				
			}
			catch
			{
				// Exceptions from the manager or a null Result both yield an empty string instead
				// of escaping the page.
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
