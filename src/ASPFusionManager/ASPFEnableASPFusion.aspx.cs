/*
 * Web form that enables ASPFusion for a website by either of two routes, both reporting in the
 * same label. The first button calls the ASPFusionManager class in process and reads its Response
 * object. The second builds a SOAP envelope as text and posts it through CHCCommon.SendRequest to
 * ASPFusionManager.asmx under the APIURL app setting, then reads ErrorDescription and Status back
 * out of the reply text with CHCCommon.GetNodeValue. Both routes take the same four text boxes and
 * send no optional parameters. Both colour the label green when Status is true and red otherwise,
 * and turn any exception into a generic red message.
 */
namespace ElroLix.ASPFusionManager
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for EnableASPFusion.
	/// </summary>
	public class ASPFEnableASPFusion : System.Web.UI.Page
	{ 
		/// <summary>
		/// Controls declared in the markup; ASP.NET binds each field to the control with the same
		/// ID, so renaming one side alone leaves the field null.
		/// </summary>
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		protected System.Web.UI.WebControls.Button btnEnableASPFusion;
		protected System.Web.UI.WebControls.Button btnEnableASPFusionSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit so any designer wiring exists before the
		/// Init event is raised.
		/// </summary>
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
	 
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so the shared header always carries this
			// title.
			header.Heading = "ASPFusion Manager - EnableASPFusion";
		}
         
		protected void btnEnableASPFusion_Click(object sender, System.EventArgs e)
		{
			CHCCommon common = new CHCCommon();
			
			//Primary Parameters
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				
				ElroLix.ASPFusionManager.Response response = new Response();
				// EnableASPFusion returns null when the manager throws; reading ErrorDescription
				// on that null then throws NullReferenceException, which lands in the catch below
				// and shows the generic message.
				response = EnableASPFusion(strHostName, strHostPassword, strOwnerName, strWebsiteName);
				
				lblError.Visible=true;
				lblError.Text = response.ErrorDescription;

				// Only a true Status is shown in green; every other outcome is red.
				if (response.Status == true)
				{
					lblError.ForeColor=Color.Green;
				}
				else
				{
					lblError.ForeColor=Color.Red;
				}
			
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Passes null as the optional parameter and swallows any exception, so the caller sees
		/// failure only as a null result.
		/// </summary>
		private Response EnableASPFusion(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName)
		{
			Response res = new Response();
			
			try
			{				
				ASPFusionManager aspf = new ASPFusionManager();				
				res = aspf.EnableASPFusion(strHostUserName,strHostPassword,strOwnerName,strWebsiteName,null);
			}
			catch
			{
				res = null;
			}

			return res;
		}

		protected void btnEnableASPFusionSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strWebsiteName = tbWebsiteName.Text;
				
				string _strOptionalParam  = "";

				// An empty string leaves the OptionalParam element of the envelope empty.
				_strOptionalParam = "";
				
				Response response = new Response();
				string _strResponse = EnableASPFusion_SOAP(strHostName, strHostPassword, strOwnerName, strWebsiteName, _strOptionalParam);
				
				// EnableASPFusion_SOAP returns an empty string when building or sending the
				// request throws, so that case is reported as a connection failure instead of
				// being parsed.
				if(_strResponse != "")
				{
					CHCCommon chcCommon = new CHCCommon();

					lblError.Visible=true;
					lblError.Text = chcCommon.GetNodeValue(_strResponse, "ErrorDescription");
					// bool.Parse accepts only "True" or "False", ignoring case and surrounding
					// white space; any other Status text throws FormatException and falls into the
					// generic catch.
					bool status = bool.Parse(chcCommon.GetNodeValue(_strResponse, "Status"));
					

					if (status== true)
					{
						lblError.ForeColor=Color.Green;
					}
					else
					{
						lblError.ForeColor=Color.Red;
					}

				}
				else
				{
					lblError.Visible=true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		private string EnableASPFusion_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strWebsiteName, string strOptionalParam)
		{
			// This line sits outside the try, so a missing APIURL setting makes ToString throw on
			// null, and the exception goes to the click handler's catch. The setting is joined
			// directly to the file name, so a value ending in "/" is needed to give
			// ".../ASPFusionManager.asmx?op=EnableASPFusion".
			string _strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ASPFusionManager.asmx?op=EnableASPFusion";
			CHCCommon chcCommon = null;
			string _strResponse = "";

			try
			{
				chcCommon = new CHCCommon();

				// User text goes through SecurityElement.Escape, so characters such as < or &
				// become entities and cannot break the envelope. OptionalParam is inserted
				// unescaped so it can carry an XML fragment.
				string _strXml = "<?xml version='1.0' encoding='utf-8'?>"
					+ "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+ "<soap:Body>"
					+ "<EnableASPFusion xmlns='http://tempuri.org/'>"
					+ "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
					+ "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
					+ "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
					+ "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>"
					+ "<OptionalParam>" + strOptionalParam + "</OptionalParam>"
					+ "</EnableASPFusion>"
					+ "</soap:Body>"
					+ "</soap:Envelope>";

				// The operation name passed here matches both the element inside soap:Body and the
				// op value in the URL.
				_strResponse = chcCommon.SendRequest(_strXml,"EnableASPFusion",_strURL);
			}
			catch
			{
				_strResponse = "";
			}

			return _strResponse;

		}
	}
}
