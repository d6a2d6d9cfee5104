/*
 * Web form that sets the read and write access flags of a name-based FTP site from two check
 * boxes. The direct button builds a Parameters node with CHCCommon.AddParameter and passes it to
 * DomainManager.SetNameBasedFTPProperties. The SOAP button writes the Parameters fragment as a
 * string and embeds it unescaped in the OptionalParam element of an envelope posted to
 * DomainManager.asmx. It then reads ErrorDescription and Status from the reply with
 * CHCCommon.GetNodeValue. On both routes lblError shows the description in green for a true Status
 * and red otherwise, and any exception shows a generic red message.
 */
namespace ElroLix.DomainManager
{
	using System;
	using System.Drawing;
	using System.Xml;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;

	/// <summary>
	/// Summary description for EditNameBasedFTPProperties.
	/// </summary>
	public class DMEditNameBasedFTPProperties : System.Web.UI.Page
	{
		/// <summary>
		/// Fields bound by ID to controls in the .aspx markup; a field whose name does not match a
		/// control ID stays null.
		/// </summary>
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbFTPName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbFTPName;
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		protected System.Web.UI.WebControls.CheckBox chkReadAccess;
		protected System.Web.UI.WebControls.CheckBox chkWriteAccess;
		protected System.Web.UI.WebControls.Button btnEditFTPPrp;
		protected System.Web.UI.WebControls.Button btnEditFTPPrpSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;			
		

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent precedes base.OnInit so any designer wiring exists before Init
		/// handlers run.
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
			// Set on every request, postbacks included, so the header keeps this title after each
			// click.
			header.Heading = "Domain Manager - Get/SetNameBasedFTPProperties";
		}

		protected void btnEditFTPPrp_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strFTPName = tbFTPName.Text;

				CHCCommon common = new CHCCommon();
				
				XmlDocument doc = new XmlDocument();
				XmlNode node = doc.CreateNode(XmlNodeType.Element,"Parameters","");
				// Checked.ToString() gives "True" or "False", so each parameter carries one of
				// those two words.
				node.AppendChild(doc.ImportNode(common.AddParameter("ReadAccess",chkReadAccess.Checked.ToString()),true));
				node.AppendChild(doc.ImportNode(common.AddParameter("WriteAccess",chkWriteAccess.Checked.ToString()),true));

				ElroLix.DomainManager.Response response = new Response();
				// A null return from SetNameBasedFTPProperties makes the ErrorDescription read
				// below throw, and the catch shows the generic message.
				response = SetNameBasedFTPProperties(strHostName, strHostPassword, strOwnerName, strFTPName, node);
				
				lblError.Visible=true;
				lblError.Text = response.ErrorDescription;

				// Only a true Status turns the label green; anything else is red.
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
		/// Forwards the Parameters node unchanged as the optional parameter. Any exception is
		/// swallowed and reported as a null result.
		/// </summary>
		private Response SetNameBasedFTPProperties(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPName, XmlNode xOptionalParam)
		{
			Response res = new Response();
			
			try
			{				
				DomainManager doma = new DomainManager();				
				res = doma.SetNameBasedFTPProperties(strHostUserName,strHostPassword,strOwnerName,strFTPName,xOptionalParam);
			}
			catch
			{
				res = null;
			}

			return res;
		}

		protected void btnEditFTPPrpSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strFTPName = tbFTPName.Text;
				
				string _strOptionalParam  = "";

				// Built as raw text because it is placed unescaped inside OptionalParam. With both
				// boxes ticked it reads <Parameters><Parameter
				// Name="ReadAccess">True</Parameter><Parameter
				// Name="WriteAccess">True</Parameter></Parameters>.
				_strOptionalParam = "" +
					"<Parameters>" +	
					"<Parameter Name=\"ReadAccess\">" + chkReadAccess.Checked.ToString() + "</Parameter>" +
					"<Parameter Name=\"WriteAccess\">" + chkWriteAccess.Checked.ToString() + "</Parameter>" +
					"</Parameters>";
				
				Response response = new Response();
				string _strResponse = SetNameBasedFTPProperties_SOAP(strHostName, strHostPassword, strOwnerName, strFTPName, _strOptionalParam);
				
				// An empty reply is what SetNameBasedFTPProperties_SOAP returns after catching an
				// exception, so it is reported as a connection failure.
				if(_strResponse != "")
				{
					CHCCommon chcCommon = new CHCCommon();

					lblError.Visible=true;
					lblError.Text = chcCommon.GetNodeValue(_strResponse, "ErrorDescription");
					// bool.Parse throws FormatException unless Status reads "True" or "False" in
					// some case; the generic catch handles that.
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

		private string SetNameBasedFTPProperties_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPName, string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL setting throws on ToString and reaches the
			// click handler's catch. The setting needs a trailing "/" to form
			// ".../DomainManager.asmx?op=SetNameBasedFTPProperties".
			string _strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=SetNameBasedFTPProperties";
			CHCCommon chcCommon = null;
			string _strResponse = "";

			try
			{
				chcCommon = new CHCCommon();

				// The four user values are escaped with SecurityElement.Escape. OptionalParam is
				// not escaped, so the Parameters fragment arrives as child elements rather than as
				// text.
				string _strXml = "<?xml version='1.0' encoding='utf-8'?>"
					+ "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+ "<soap:Body>"
					+ "<SetNameBasedFTPProperties xmlns='http://tempuri.org/'>"
					+ "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
					+ "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
					+ "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
					+ "<FTPName>" + System.Security.SecurityElement.Escape(strFTPName) + "</FTPName>"
					+ "<OptionalParam>" + strOptionalParam + "</OptionalParam>"
					+ "</SetNameBasedFTPProperties>"
					+ "</soap:Body>"
					+ "</soap:Envelope>";

				// The operation name must match the element inside soap:Body and the op value in
				// the URL.
				_strResponse = chcCommon.SendRequest(_strXml,"SetNameBasedFTPProperties",_strURL);
			}
			catch
			{
				_strResponse = "";
			}

			return _strResponse;
		}
	}
}
