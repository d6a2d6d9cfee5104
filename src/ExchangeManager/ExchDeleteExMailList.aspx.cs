/*
 * Deletes a mailing list in an Exchange mail domain, either through the ExchangeManager component
 * in process or through a SOAP post to ExchangeManager.asmx under the APIURL setting. Both routes
 * send no optional parameters. They show the returned ErrorDescription in lblError, green when
 * Status is true and red otherwise, and reduce any exception to one generic red message. On both
 * routes the list name goes ahead of the mail domain, though the form reads the domain first.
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
	/// Web form with a button for each route; it only updates the status label.
	/// </summary>
	public class ExchDeleteExchangeMailList : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbMailListName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailListName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.WebControls.Button btnDeleteExchangeMailList;
		protected System.Web.UI.WebControls.Button btnDeleteExchangeMailListSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Exchange Manager - DeleteExchangeMailList";
		}

		/// <summary>
		/// Direct route: collects the five form values and shows the Response from the wrapper.
		/// </summary>
		protected void btnDeleteExchangeMailList_Click(object sender, System.EventArgs e)
		{
			try
			{
				String strHostName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strMailDomainName = tbMailDomainName.Text;
				String strMailListName = tbMailListName.Text;
				
				CHCCommon objCommon = new CHCCommon();

				Response res=new Response(); 
				// Order is list name, then mail domain, matching the wrapper; a null result makes
				// res.ErrorDescription throw into the catch.
				res=DeleteExchangeMailList(strHostName,strHostPassword,strOwnerName,strMailListName,strMailDomainName);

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
		/// Forwards to the component with a null optional node; any exception becomes a null
		/// return.
		/// </summary>
		private Response DeleteExchangeMailList(string strHostUserName,
			string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName)
			
		{
			Response res = new Response();
			try
			{
				// Instatiate the ExchangeManager object. 
				ExchangeManager objExchangeManager = new ExchangeManager();

				// Call methods of ExchangeManager component and send that output to page.
				res = objExchangeManager.DeleteExchangeMailList(strHostUserName, strHostPassword, strOwnerName, strMailListName,
					strMailDomainName, null);
			}

			catch
			{
				res = null;
			}

			return res;
		}

		/// <summary>
		/// SOAP route; only ErrorDescription and Status are read from the reply, and no result data
		/// is shown.
		/// </summary>
		protected void btnDeleteExchangeMailListSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				String strHostName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strMailDomainName = tbMailDomainName.Text;
				String strMailListName = tbMailListName.Text;
				String strOptionalParam = "";

				// Empty, so OptionalParam is sent as an empty element.
				strOptionalParam = "";

				// this is XML to send to SOAP
				Response res=new Response();
				
				string sResult=DeleteExchangeMailList_SOAP(strHostName,strHostPassword,strOwnerName,strMailListName,
					strMailDomainName,strOptionalParam);
				// An empty reply is the helper's failure signal and is shown as a connection
				// error.
				if(sResult!="")
				{
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(sResult,"ErrorDescription");
					// bool.Parse accepts only True or False, case and surrounding whitespace
					// aside; any other Status text throws into the catch.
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
		/// strMailboxName carries the list name here and fills the ListName element. User values
		/// are escaped with SecurityElement.Escape, while strOptionalParam goes in as raw XML. The
		/// URL is built before the try, so a missing APIURL setting throws to the caller rather
		/// than returning an empty string.
		/// </summary>
		private String DeleteExchangeMailList_SOAP(String strHostUserName,String strHostPassword,String strOwnerName,
			String strMailboxName,String strMailDomainName,String strOptionalParam)
		{
			// variable used in the final output
			string strURL=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=" + "DeleteExchangeMailList";
			CHCCommon objCommon=null;
			string strResult="";
			try
			{
				objCommon=new CHCCommon();
				// mandatory data for SOAP data
				string strSoapData="<?xml version='1.0' encoding='utf-8'?>" + 
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" + 
					"<soap:Body>" +
					"<DeleteExchangeMailList xmlns='http://tempuri.org/'>" + 
					"<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" + 
					"<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" + 
					"<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					"<ListName>" + SecurityElement.Escape(strMailboxName) + "</ListName>" +
					"<MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</DeleteExchangeMailList>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				strResult=objCommon.SendRequest(strSoapData,"DeleteExchangeMailList",strURL);
			}
			catch
			{
				// Every failure in building or sending returns an empty string.
				strResult="";
			}
			return strResult;
		}
	}
}
