/*
 * Deletes a mail list on the hosting service through either of two paths, chosen by which button
 * is pressed. The direct button passes the five text box values to MailManager.DeleteMailList and
 * shows the Response it returns. The SOAP button builds an envelope by hand, posts it to
 * MailManager.asmx under the configured APIURL, and reads ErrorDescription and Status back out of
 * the reply text. Both paths report in lblError, green when Status is true and red otherwise, and
 * any exception ends in a red generic message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Security;
using ElroLix.Common;

namespace ElroLix.MailManager
{
	public class MMDeleteMailList : System.Web.UI.Page
	{
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbMailListName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailListName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnDeleteMailList;
		protected System.Web.UI.WebControls.Button btnDeleteMailListSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Mail Manager - DeleteMailList";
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

		protected void btnDeleteMailList_Click(object sender, System.EventArgs e)
		{
			try
			{											 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strMailListName=tbMailListName.Text;

				CHCCommon HCCom=new CHCCommon();

				Response HostResponse=new Response();
				// DeleteMailList returns null when the service call throws. Reading
				// ErrorDescription on that null then throws, so such failures land in the catch
				// below and show the generic message instead of a service description.
				HostResponse=this.DeleteMailList(strHostUserName,strHostPassword,strOwnerName,strMailListName,strMailDomainName);
				lblError.Visible=true;
				lblError.Text=HostResponse.ErrorDescription;
				if(HostResponse.Status)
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
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Calls the in-process MailManager directly, passing null as the final argument where the
		/// SOAP path sends an empty OptionalParam element. Any exception is swallowed and becomes a
		/// null return, so callers must treat null as failure.
		/// </summary>
		private Response DeleteMailList(string strHostUserName,string strHostPassword,string strOwnerName, string strMailListName, string strMailDomainName)
		{
			Response HostResponse=new Response();
			try
			{
				ElroLix.MailManager.MailManager MMObj=new ElroLix.MailManager.MailManager();

				HostResponse=MMObj.DeleteMailList(strHostUserName,strHostPassword,strOwnerName,strMailListName,strMailDomainName,null);
			}
			catch
			{
				return null;
			}
			
			return HostResponse;
		}

		/// <summary>
		/// An empty string from DeleteMailList_SOAP means building or sending the request failed,
		/// and is shown as a connection error. Any other text is treated as the reply XML.
		/// </summary>
		protected void btnDeleteMailListSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strMailListName=tbMailListName.Text;
				string strOptionalParam="";
				strOptionalParam="";

				Response HostResponse=new Response();
				// strMailListName goes into the fourth slot, which the helper calls strMailboxName
				// and writes into the ListName element.
				string strXML=this.DeleteMailList_SOAP(strHostUserName,strHostPassword,strOwnerName,strMailListName,strMailDomainName,strOptionalParam);
				if(strXML!="")
				{
					CHCCommon HCCom=new CHCCommon();

					lblError.Visible=true;
					lblError.Text=HCCom.GetNodeValue(strXML,"ErrorDescription");
					// Boolean.Parse accepts only True or False, ignoring case and surrounding
					// white space. Other text throws FormatException and null throws
					// ArgumentNullException, and both end in the catch below.
					bool Status=Boolean.Parse(HCCom.GetNodeValue(strXML,"Status"));
					if(Status)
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
					lblError.Text="Unable to connect HC7API";
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Returns the raw reply text, or an empty string when building or sending throws. The
		/// APIURL lookup sits outside the try, so a missing key throws to the caller and shows the
		/// generic message rather than the connection error.
		/// </summary>
		private string DeleteMailList_SOAP(string strHostUserName,string strHostPassword,string strOwnerName, string strMailboxName, string strMailDomainName, string strOptionalParam)
		{
			// APIURL is joined directly to the endpoint name, so the configured value must end
			// with a slash.
			string ProdURIORG=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"MailManager.asmx?op=DeleteMailList";
			CHCCommon HCCom=null;
			string strXML="";

			try
			{
				HCCom=new CHCCommon();
				// User text goes through SecurityElement.Escape, so a value such as a&b is sent as
				// a&amp;b and cannot break the envelope. OptionalParam is inserted unescaped as
				// markup; here it is always empty.
				string postData =
					"<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<DeleteMailList xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<ListName>"+SecurityElement.Escape(strMailboxName)+"</ListName>"
					+"<MailDomainName>"+SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</DeleteMailList>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				strXML=HCCom.SendRequest(postData,"DeleteMailList",ProdURIORG);
			}
			catch
			{
				strXML="";
			}
			
			return strXML;
		}
	}
}
