/*
 * Sets the advanced properties of one mailbox from six check boxes and two size text boxes. The
 * check boxes cover hiding from the address book, disabling the mailbox, and the IMAP, POP, OWA
 * and MAPI protocol switches; the text boxes hold outgoing and incoming message size limits. The
 * direct route packs these eight values as Parameter nodes and calls
 * ExchangeManager.SetExchangeMailboxAdvanceProperties. The SOAP route writes the same eight values
 * as an XML string inside a hand-built envelope, posted to the APIURL service. Both report the
 * returned description in green or red by Status, and any exception shows one fixed red message.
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
	public class ExchEditExchangeMailboxAdvanceProperties : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbMailboxName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailboxName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		protected System.Web.UI.WebControls.CheckBox chkHideFromList;
		protected System.Web.UI.WebControls.CheckBox chkDisableMailbox;
		protected System.Web.UI.WebControls.CheckBox chkIMAP;
		protected System.Web.UI.WebControls.CheckBox chkPOP;
		protected System.Web.UI.WebControls.CheckBox chkOWA;
		protected System.Web.UI.WebControls.CheckBox chkMAPI;
		protected System.Web.UI.WebControls.TextBox tbOutgoingSize;
		/// <summary>
		/// This box holds the incoming size limit and is sent as IncomingMessageSizeLimit.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tbIncoimgSize;
		protected System.Web.UI.WebControls.Button btnEditExchangeMailboxAdvPrp;
		protected System.Web.UI.WebControls.Button btnEditExchangeMailboxAdvPrpSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The title names Get and Set, but the buttons on this page only call the Set
			// operation.
			header.Heading="Exchange Manager - Get/SetExchangeMailboxAdvanceProperties";
		}

		protected void btnEditExchangeMailboxAdvPrp_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon objCmn;
			
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomain=tbMailDomainName.Text;
				string strMailboxName=tbMailboxName.Text;

				objCmn=new CHCCommon();
				XmlDocument xDoc=new XmlDocument();
				XmlNode xNode=xDoc.CreateNode(XmlNodeType.Element,"Parameters","");

				// Checked.ToString() yields "True" or "False", so each check box always sends an
				// explicit value. An unchecked box therefore sets its option off; it is not left
				// unchanged.
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("HideFromAddressBook",chkHideFromList.Checked.ToString()),true));
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("DisableMailbox",chkDisableMailbox.Checked.ToString()),true));
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("EnableIMAP",chkIMAP.Checked.ToString()),true));
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("EnablePOP",chkPOP.Checked.ToString()),true));
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("EnableOWA",chkOWA.Checked.ToString()),true));
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("EnableMAPI",chkMAPI.Checked.ToString()),true));
				// Both size limits are passed exactly as typed, with no number check on this page.
				// An empty box sends an empty value, and interpreting it is left to
				// ExchangeManager.
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("OutgoingMessageSizeLimit",tbOutgoingSize.Text),true));
				xNode.AppendChild(xDoc.ImportNode(objCmn.AddParameter("IncomingMessageSizeLimit",tbIncoimgSize.Text),true));
				
				Response res=new Response();
				// If the call throws, the helper returns null, and the next line throws into the
				// catch.
				res=SetExchangeMailboxAdvanceProperties(strHostName,strHostPassword,strOwnerName,strMailboxName,strMailDomain,xNode);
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

		private Response SetExchangeMailboxAdvanceProperties(string strHostUserName,string strHostPassword,string strOwnerName,string strMailBox,string strMailDomainName,XmlNode xOptionalParam)
		{
			Response res=new Response();
			try
			{
				ExchangeManager objMail=new ExchangeManager();
				res=objMail.SetExchangeMailboxAdvanceProperties(strHostUserName,strHostPassword,strOwnerName,strMailBox,strMailDomainName,xOptionalParam);
			}
			catch
			{
				// The exception is swallowed and turned into a null return value.
				res=null;
			}
			return res;
		}

		protected void btnEditExchangeMailboxAdvPrpSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{	
				string strHostName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				string strMailDomainName=tbMailDomainName.Text;
				string strMailbox=tbMailboxName.Text;
                string strOptionalParam="";
                // The parameter names and order must match the direct route above. Only the two
                // text box values are escaped, because the boolean strings contain no markup. For
                // example, 10<20 becomes 10&lt;20, keeping the fragment well formed when it is
                // inserted unescaped into OptionalParam.
                strOptionalParam="<Parameters><Parameter Name=\"HideFromAddressBook\">"+chkHideFromList.Checked.ToString()+"</Parameter><Parameter Name=\"DisableMailbox\">"+chkDisableMailbox.Checked.ToString()+"</Parameter><Parameter Name=\"EnableIMAP\">"+chkIMAP.Checked.ToString()+"</Parameter><Parameter Name=\"EnablePOP\">"+chkPOP.Checked.ToString()+"</Parameter><Parameter Name=\"EnableOWA\">"+chkOWA.Checked.ToString()+"</Parameter><Parameter Name=\"EnableMAPI\">"+chkMAPI.Checked.ToString()+"</Parameter><Parameter Name=\"OutgoingMessageSizeLimit\">"+System.Security.SecurityElement.Escape(tbOutgoingSize.Text)+"</Parameter><Parameter Name=\"IncomingMessageSizeLimit\">"+System.Security.SecurityElement.Escape(tbIncoimgSize.Text)+"</Parameter></Parameters>";

				Response res=new Response();
				string strResponse=SetExchangeMailboxAdvanceProperties_SOAP(strHostName,strHostPassword,strOwnerName,strMailbox,strMailDomainName,strOptionalParam);
				// An empty string means the helper caught a sending failure; nothing is parsed in
				// that case.
				if(strResponse!="")
				{
					CHCCommon objCmn=new CHCCommon();
					lblError.Visible=true;
					lblError.Text=objCmn.GetNodeValue(strResponse,"ErrorDescription");
					// A missing or non-boolean Status throws into the catch, which replaces the
					// description just shown.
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

		private string SetExchangeMailboxAdvanceProperties_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strMailboxName,string strMailDomainName,string strOptionalParam)
		{
			// This runs outside the try, so a missing APIURL key propagates to the click handler's
			// catch. The key's value must end with a path separator for the asmx name to join
			// correctly.
			string strURL=ConfigurationSettings.AppSettings["APIURL"].ToString()+"ExchangeManager.asmx?op=SetExchangeMailboxAdvanceProperties";
			CHCCommon cc=null;
			string strResult="";
			try
			{
				cc=new CHCCommon();
				string strSoap;
				// Identity fields are escaped here, while OptionalParam is inserted raw as child
				// markup. Escaping it here would turn the Parameters fragment into plain text.
				strSoap="<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetExchangeMailboxAdvanceProperties xmlns='http://tempuri.org/'><HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName><HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword><OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName><MailboxName>"+System.Security.SecurityElement.Escape(strMailboxName)+"</MailboxName><MailDomainName>"+System.Security.SecurityElement.Escape(strMailDomainName)+"</MailDomainName><OptionalParam>"+strOptionalParam+"</OptionalParam></SetExchangeMailboxAdvanceProperties></soap:Body></soap:Envelope>";
				// The operation name must match both the op query value and the body element name.
				strResult=cc.SendRequest(strSoap,"SetExchangeMailboxAdvanceProperties",strURL);
				
			}
			catch
			{
				strResult="";
			}
			return strResult;
		}
	}
}
