/*
 * Removes an email address from an Exchange public folder, either through the in-process
 * ExchangeManager or through a SOAP request to ExchangeManager.asmx under the APIURL setting. Both
 * handlers read the same six text boxes and report only a message. The ErrorDescription goes to
 * lblError, coloured green when Status is true and red otherwise. An exception ends in "Some
 * unhandled exception occurred." An empty SOAP reply ends in a fixed connection message; both are
 * shown in red.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Security;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
  
namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchRemoveExchangePublicFolderEmailAddress.
	/// </summary>
	public class ExchRemoveExchangePublicFolderEmailAddress : System.Web.UI.Page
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

		protected System.Web.UI.WebControls.TextBox tbEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbEmailAddress;

		protected System.Web.UI.WebControls.TextBox tbPublicFolderName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPublicFolderName;

		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;

        protected System.Web.UI.WebControls.Button	btnRemoveExchangePublicFolderEmailAddress;
		protected System.Web.UI.WebControls.Button	btnRemoveExchangePublicFolderEmailAddressSOAP;

		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading				= "Exchange Manager - RemoveExchangePublicFolderEmailAddress";
		}
		

		protected void btnRemoveExchangePublicFolderEmailAddress_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text;				
				string strPublicFolderName = tbPublicFolderName.Text;				
				string strEmailAddress = tbEmailAddress.Text;			

				CHCCommon	oCommon			= new CHCCommon();
				Response	oResponse		= new Response();
				// The email address is passed before the folder name, unlike the order the boxes
				// are read in, to match the helper's parameter order.
				oResponse = RemoveExchangePublicFolderEmailAddress(strHostUserName,strHostPassword, strOwnerName, strEmailAddress, strPublicFolderName,strMailDomainName);
				
				lblError.Visible = true;
				// A null response from the helper throws here and is reported by the catch below.
				lblError.Text = oResponse.ErrorDescription;

				if(oResponse.Status)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}			
			} 				
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Forwards to ExchangeManager with null as the final argument and turns any exception into
		/// a null return. The caller's catch converts that into the generic message.
		/// </summary>
		private Response RemoveExchangePublicFolderEmailAddress(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strEmailAddress,
			string strPublicFolderName,
			string strMailDomainName)
		{
			Response	oResponse		= new Response();    
			try
			{    
				ExchangeManager oExchangeManager = new ExchangeManager();            
				oResponse = oExchangeManager.RemoveExchangePublicFolderEmailAddress(strHostUserName, strHostPassword, strOwnerName,strEmailAddress, strPublicFolderName, strMailDomainName, null);            
			}
			catch
			{
				oResponse = null;
			}

			return oResponse;
		}
		protected void btnRemoveExchangePublicFolderEmailAddressSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;            
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text;				
				string strPublicFolderName = tbPublicFolderName.Text;				
				string strEmailAddress = tbEmailAddress.Text;				

				string strOptionalParam="";		
				strOptionalParam="";
				
				new Response();
				
				string strResult =  RemoveExchangePublicFolderEmailAddress_SOAP(strHostUserName,strHostPassword, strOwnerName, strEmailAddress, strPublicFolderName ,strMailDomainName, strOptionalParam);
				// An empty reply means building or sending the request threw inside the helper, or
				// nothing came back.
				if(strResult != "")
				{
					CHCCommon oCommon	= new CHCCommon();
                        
					lblError.Visible = true;
					lblError.Text = oCommon.GetNodeValue(strResult,"ErrorDescription");

					// Status must read True or False. Anything else throws FormatException, and
					// the generic message overwrites the description set just above.
					bool bResult=bool.Parse(oCommon.GetNodeValue(strResult,"Status"));
					if(bResult)
					{
						lblError.ForeColor = Color.Green;
					}
					else
					{
						lblError.ForeColor = Color.Red;
					}		

				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}
		/// <summary>
		/// Builds a SOAP 1.1 envelope for RemoveExchangePublicFolderEmailAddress and posts it with
		/// SendRequest. Returns the raw reply, or an empty string if building or sending throws.
		/// </summary>
		private string RemoveExchangePublicFolderEmailAddress_SOAP(string strHostUserName,
			string strHostPassword,
			string strOwnerName,
			string strEmailAddress,
			string strPublicFolderName,
			string strMailDomainName,
			string strOptionalParam)
		{        
			// Read before the try, so a missing APIURL setting throws into the button handler's
			// catch rather than yielding an empty reply. The value must end so that the .asmx name
			// can be appended directly.
			string strURL			= ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=RemoveExchangePublicFolderEmailAddress"; 
			CHCCommon oCommon		= null;			
			String strResult="";
			try
			{
				oCommon	= new CHCCommon();
				// The body elements follow the method's parameter order. Every user value goes
				// through SecurityElement.Escape, while the optional parameter, empty on this
				// page, is inserted verbatim.
				string strRequest =@"<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><RemoveExchangePublicFolderEmailAddress xmlns='http://tempuri.org/'><HostUserName>" + 
					SecurityElement.Escape(strHostUserName) +
					"</HostUserName><HostPassword>" + 
					SecurityElement.Escape(strHostPassword) + 
					"</HostPassword><OwnerName>" +
					SecurityElement.Escape(strOwnerName) +
					"</OwnerName><EmailAddress>" +
					SecurityElement.Escape(strEmailAddress) +
					"</EmailAddress><PublicFolderName>" +
					SecurityElement.Escape(strPublicFolderName) +
					"</PublicFolderName><MailDomainName>" +
					SecurityElement.Escape(strMailDomainName) +
					"</MailDomainName><OptionalParam>" +
					strOptionalParam + 
					"</OptionalParam></RemoveExchangePublicFolderEmailAddress></soap:Body></soap:Envelope>";	

				strResult = oCommon.SendRequest(strRequest, "RemoveExchangePublicFolderEmailAddress", strURL);				

			}
			catch
			{
				strResult="";
			}
        
			return strResult;
		}
		

		
	}
}
