/*
 * Replaces the member list of one mail list, identified by host credentials, owner, list name and
 * mail domain. Both buttons send a single MembersList parameter holding the member text box
 * contents. The direct route wraps it as a Parameters XmlNode and calls
 * ExchangeManager.SetExchangeMailListMembers. The SOAP route writes the same parameter as an XML
 * string inside a hand-built envelope and posts it to the configured APIURL service. Either way,
 * lblError shows the returned description in green or red by Status, or a fixed message if
 * something throws.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using System.Xml;
using System.Configuration;

namespace ElroLix.ExchangeManager
{
	public class ExchEditExchangeMailList : System.Web.UI.Page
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
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		protected System.Web.UI.WebControls.TextBox tbMemberList;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMemberList;
		protected System.Web.UI.WebControls.Button btnEditExchangeMailList;
		protected System.Web.UI.WebControls.Button btnEditExchangeMailListSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The title names both Get and Set, but only the Set operation is wired to the buttons
			// here.
			header.Heading="Exchange Manager - Get/SetExchangeMailListMembers";
		}

		protected void btnEditExchangeMailList_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon objCmn;
			
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomain=tbMailDomainName.Text;
				string strMailListName=tbMailListName.Text;

				objCmn=new CHCCommon();
				XmlDocument xDoc=new XmlDocument();
				// The Parameters element is never attached to xDoc; it serves only as a container
				// passed to the helper.
				XmlNode xNode=xDoc.CreateNode(XmlNodeType.Element,"Parameters","");

				// ImportNode makes a deep copy owned by xDoc. AppendChild would throw if given a
				// node that belongs to another document. The member text is passed exactly as
				// typed, with no splitting or trimming.
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("MembersList",tbMemberList.Text),true));
				
				Response res=new Response();
				// If the call throws, the helper returns null, and the next line's property read
				// throws into the catch below.
				res=SetExchangeMailListMembers(strHostName,strHostPassword,strOwnerName,strMailListName,strMailDomain,xNode);
				lblError.Visible=true;
				lblError.Text=res.ErrorDescription;
				if(res.Status)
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

		private Response SetExchangeMailListMembers(string strHostUserName,string strHostPassword,string strOwnerName,string strMailListName,string strMailDomainName,XmlNode xOptionalParam)
		{
			Response res=new Response();
			try
			{
				ExchangeManager objMail=new ExchangeManager();
				res=objMail.SetExchangeMailListMembers(strHostUserName,strHostPassword,strOwnerName,strMailListName,strMailDomainName,xOptionalParam);
			}
			catch
			{
				// The exception is swallowed here and becomes a null return value.
				res=null;
			}
			return res;
		}

		protected void btnEditExchangeMailListSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{	
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomain=tbMailDomainName.Text;
				string strMailListName=tbMailListName.Text;
                string strOptionalParam="";
                // This builds the same single-parameter structure as the direct route, but as
                // text. The member list is escaped because the SOAP helper inserts OptionalParam
                // without escaping it. For example, a&b becomes a&amp;b.
                strOptionalParam="<Parameters><Parameter Name=\"MembersList\">"+System.Security.SecurityElement.Escape(tbMemberList.Text)+"</Parameter></Parameters>";

                Response res=new Response();
				string strResponse=SetExchangeMailListMembers_SOAP(strHostName,strHostPassword,strOwnerName,strMailListName,strMailDomain,strOptionalParam);
				// Empty means SendRequest failed or threw inside the helper, not that the service
				// returned nothing useful.
				if(strResponse!="")
				{
					CHCCommon objCmn=new CHCCommon();
					lblError.Visible=true;
					lblError.Text=objCmn.GetNodeValue(strResponse,"ErrorDescription");
					// Parsing happens after the description is shown. A missing or non-boolean
					// Status therefore throws into the catch, which overwrites that text with the
					// generic message.
					bool status=bool.Parse(objCmn.GetNodeValue(strResponse,"Status"));
					if(status)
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

		private string SetExchangeMailListMembers_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string ListName,string strMailDomainName,string strOptionalParam)
		{
			// A missing APIURL key throws before the try, so the caller's catch handles it instead
			// of this method.
			string strURL=ConfigurationSettings.AppSettings["APIURL"].ToString()+"ExchangeManager.asmx?op=SetExchangeMailListMembers";
			CHCCommon cc=null;
			string strResult="";
			try
			{
				cc=new CHCCommon();
				string strSoap;
				// The list name goes in a ListName element, not MailListName. Every field except
				// OptionalParam is escaped, because OptionalParam arrives as ready-made XML.
				strSoap="<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetExchangeMailListMembers xmlns='http://tempuri.org/'><HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName><HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword><OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName><ListName>"+System.Security.SecurityElement.Escape(ListName)+"</ListName><MailDomainName>"+System.Security.SecurityElement.Escape(strMailDomainName)+"</MailDomainName><OptionalParam>"+strOptionalParam+"</OptionalParam></SetExchangeMailListMembers></soap:Body></soap:Envelope>";
				strResult=cc.SendRequest(strSoap,"SetExchangeMailListMembers",strURL);
				
			}
			catch
			{
				strResult="";
			}
			return strResult;
		}
	}
}
