/*
 * Deletes an Exchange mail domain for an owner, either through an in-process call to the
 * ExchangeManager component or by posting a SOAP envelope to ExchangeManager.asmx under the APIURL
 * setting. Both routes read host name, host password, owner name and mail domain from the form and
 * send no optional parameters. They report the returned ErrorDescription in lblError, green for a
 * true Status and red otherwise. An exception on either route ends in the same generic red
 * message.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using System.Security;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Web form with one button per route; only the status label changes.
	/// </summary>
	public class ExchDeleteExchangeMailDomain : System.Web.UI.Page
	{
		protected Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnDeleteExchangeMailDomain;
		protected System.Web.UI.WebControls.Button btnDeleteExchangeMailDomainSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;

		/// <summary>
		/// Runs on every request, postbacks included; it sets the heading and nothing else.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Exchange Manager - DeleteExchangeMailDomain";
		}

		protected void btnDeleteExchangeMailDomain_Click(object sender, System.EventArgs e)
		{
			try
			{
				String strHostName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strMailDomainName = tbMailDomainName.Text;
				
				CHCCommon objCommon = new CHCCommon();

				Response res=new Response(); 
				// A null from the wrapper makes the next res.ErrorDescription throw, so component
				// failures show as the generic message.
				res=DeleteExchangeMailDomain(strHostName,strHostPassword,strOwnerName,strMailDomainName);

				lblError.Visible = true;
				lblError.Text = res.ErrorDescription;
				if(res.Status)
				{
					lblError.ForeColor = System.Drawing.Color.Green;
				}
				else
				{
					lblError.ForeColor = System.Drawing.Color.Red;
				}
				
			}
			catch 
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = System.Drawing.Color.Red;
			}
		}
		 /// <summary>
		 /// Passes null as the optional parameter node and turns any exception from the component
		 /// into a null return.
		 /// </summary>
		 private Response DeleteExchangeMailDomain(string strHostUserName,
			 string strHostPassword, string strOwnerName, string strMailDomainName)
			 
		 {
			 Response res = new Response();
			 try
			 {
				 // Instatiate the ExchangeManager object. 
				 ExchangeManager objExchangeManager = new ExchangeManager();

				 // Call methods of ExchangeManager component and send that output to page.
				 res = objExchangeManager.DeleteExchangeMailDomain(strHostUserName, strHostPassword, strOwnerName, 
					 strMailDomainName, null);
			 }

			 catch
			 {
				 res = null;
			 }

			 return res;
		 }

		 protected void btnDeleteExchangeMailDomainSOAP_Click(object sender, System.EventArgs e)
		 {
			 try
			 {
				 String strHostName = tbHostName.Text;
				 String strHostPassword = tbHostPassword.Text;
				 String strOwnerName = tbOwnerName.Text;
				 String strMailDomainName = tbMailDomainName.Text;
				 String strOptionalParam = "";

				 // Left empty, so the envelope carries an empty OptionalParam element.
				 strOptionalParam = "";

				 // this is XML to send to SOAP
				 Response res=new Response();
				
				 string sResult=DeleteExchangeMailDomain_SOAP(strHostName,strHostPassword,strOwnerName,strMailDomainName,strOptionalParam);
				 // Empty means DeleteExchangeMailDomain_SOAP caught a failure while building or
				 // sending the request.
				 if(sResult!="")
				 {
					 CHCCommon objCommon = new CHCCommon();
					 lblError.Visible = true;
					 lblError.Text = objCommon.GetNodeValue(sResult,"ErrorDescription");
					 // Any Status text other than True or False, with case and surrounding spaces
					 // ignored, makes bool.Parse throw into the catch.
					 bool bStatus=bool.Parse(objCommon.GetNodeValue(sResult,"Status"));
					
					 if(bStatus)
					 {
						 lblError.ForeColor = System.Drawing.Color.Green;
					 }
					 else
					 {
						 lblError.ForeColor = System.Drawing.Color.Red;
					 }		
				 }
				 else
				 {
					 lblError.Visible = true;
					 lblError.Text = "Unable to connect HC7API";
					 lblError.ForeColor = System.Drawing.Color.Red;
				 }
			 }
			 catch 
			 {
				 lblError.Visible = true;
				 lblError.Text = "Some unhandled exception occurred.";
				 lblError.ForeColor = System.Drawing.Color.Red;
			 }
		 }
		 /// <summary>
		 /// Builds a SOAP 1.1 envelope with each user value escaped by SecurityElement.Escape and
		 /// returns the raw reply text. The URL is read from APIURL before the try, so a missing
		 /// setting throws to the caller rather than yielding an empty string.
		 /// </summary>
		 private String DeleteExchangeMailDomain_SOAP(String strHostUserName,String strHostPassword,
			 String strOwnerName,String strMailDomainName,String strOptionalParam)
		 {
			 // variable used in the final output
			 string strURL=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=" + "DeleteExchangeMailDomain";
			 CHCCommon objCommon=null;
			 string strResult="";
			 try
			 {
				 objCommon=new CHCCommon();
				 // mandatory data for SOAP data
				 string strSoapData="<?xml version='1.0' encoding='utf-8'?>" + 
					 "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" + 
					 "<soap:Body>" +
					 "<DeleteExchangeMailDomain xmlns='http://tempuri.org/'>" + 
					 "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" + 
					 "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" + 
					 "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					 "<MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
					 "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					 "</DeleteExchangeMailDomain>" +
					 "</soap:Body>" +
					 "</soap:Envelope>";
				 strResult=objCommon.SendRequest(strSoapData,"DeleteExchangeMailDomain",strURL);
			 }
				 
			 catch
			 {
				 // Every build or send failure returns an empty string, shown by the click handler
				 // as a connection error.
				 strResult="";
			 }
			 return strResult;
		 }
	}
}
