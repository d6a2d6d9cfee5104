/*
 * Deletes an ODBC DSN identified by host credentials, owner, DSN name and website name. The Direct
 * Call button does this in process through DSNManager.DeleteODBCDSN, and the SOAP Call button
 * posts a SOAP envelope to DSNManager.asmx at the APIURL app setting. Both handlers show the
 * returned ErrorDescription in lblError, green when Status is true and red otherwise, and turn any
 * exception into one generic red message.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;

namespace ElroLix.DSNManager
{
	public class DSNDeleteODBCDSN : System.Web.UI.Page
	{
		#region Web Form Designer generated code
		
		/// <summary>
		/// Controls are bound by ID to the markup, and every text box here has its own
		/// RequiredFieldValidator.
		/// </summary>
		protected Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbDSNName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDSNName;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		protected System.Web.UI.WebControls.Button btnDeleteDSN;
		protected System.Web.UI.WebControls.Button btnDeleteDSNSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;
	

		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Set on every request, so the shared header shows this heading after postbacks too.
			header.Heading	= "DSN Manager - DeleteODBCDSN";
		}

		#region Direct Call
		

		protected void btnDeleteDSN_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text;
				string strHostPassword	= tbHostPassword.Text;
				string strOwnerName		= tbOwnerName.Text;
				string strDSNName		= tbDSNName.Text;
				string strWebsiteName	= tbWebsiteName.Text;
				
				CHCCommon objHC7APIWS = new CHCCommon();

				Response objResponse = new Response();
				// A null from DeleteDSN makes the ErrorDescription read throw, so the catch below
				// shows the generic message.
				objResponse = DeleteDSN(strHostUserName, strHostPassword, strOwnerName, strDSNName, strWebsiteName);

				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;

				if (objResponse.Status)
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
				lblError.Text =  "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Wraps DSNManager.DeleteODBCDSN, passing null for the optional parameters, and returns
		/// null instead of rethrowing on any exception.
		/// </summary>
		private Response DeleteDSN(string strHostUserName, string strHostPassword, string strOwnerName, string strDSNName, string strWebsiteName)
		{			
			Response objResponse = new Response();
			try
			{
				DSNManager objDSNMgr = new DSNManager();
				objResponse = objDSNMgr.DeleteODBCDSN(strHostUserName, strHostPassword, strOwnerName, strDSNName, strWebsiteName, null);
			}
			catch
			{
				objResponse = null;
			}
			return objResponse;
		}
		
		#endregion

		#region SOAP Call
		

		/// <summary>
		/// Unlike the add page, no settings are collected here, so the envelope carries an empty
		/// OptionalParam element.
		/// </summary>
		protected void btnDeleteDSNSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text;
				string strHostPassword	= tbHostPassword.Text;
				string strOwnerName		= tbOwnerName.Text;
				string strDSNName		= tbDSNName.Text;
				string strWebsiteName	= tbWebsiteName.Text;
				string strOptionalParam	= "";

				strOptionalParam	= "";

				Response objResponse = new Response();
				// An empty reply string means DeleteDSN_SOAP either failed or got nothing back;
				// the else branch handles that case.
				string strXMLResponse = DeleteDSN_SOAP(strHostUserName, strHostPassword, strOwnerName, strDSNName, strWebsiteName, strOptionalParam);

				if(	strXMLResponse != "")
				{
				
					CHCCommon objCommon = new CHCCommon();

					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strXMLResponse, "ErrorDescription");
					// bool.Parse throws on a missing or non-boolean Status, which falls to the
					// generic message.
					bool bStatus = bool.Parse(objCommon.GetNodeValue(strXMLResponse, "Status"));

					if (bStatus)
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
					lblError.Text =  "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
				
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text =  "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		private string DeleteDSN_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strDSNName, string strWebsiteName, string strOptionalParam)
		{
			// This is read outside the try, so a missing APIURL throws into the click handler's
			// catch. The value must end with a slash because the operation path is appended
			// directly.
			string strWebServiceURL = ConfigurationSettings.AppSettings["APIURL"].ToString()
										+ "DSNManager.asmx?op=DeleteODBCDSN";

			CHCCommon objCommon=null;
			string strXMLOut = "";
			try
			{								
				objCommon = new CHCCommon();

				
				String strRequest = "<?xml version='1.0' encoding='utf-8'?>";
				strRequest = strRequest + "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" + "<soap:Body>";
				// Unlike the add request, there is no DriverType element. The child element names
				// are what the service binds to DeleteODBCDSN's parameters.
				strRequest = strRequest + "<DeleteODBCDSN xmlns='http://tempuri.org/'>";
				// Each text value is escaped with SecurityElement.Escape so characters such as <
				// and & stay text, while OptionalParam is inserted raw.
				strRequest = strRequest + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>";
				strRequest = strRequest + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>";
				strRequest = strRequest + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>";
				strRequest = strRequest + "<DSNName>" + System.Security.SecurityElement.Escape(strDSNName) + "</DSNName>";
				strRequest = strRequest + "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>";
				strRequest = strRequest + "<OptionalParam>" + strOptionalParam + "</OptionalParam>";
				strRequest = strRequest + "</DeleteODBCDSN>" ;
				strRequest = strRequest + "</soap:Body>" + "</soap:Envelope>";
				

				// SendRequest is given the operation name as the SOAP action, and its reply is
				// returned as is; any exception yields "".
				strXMLOut = objCommon.SendRequest(strRequest, "DeleteODBCDSN", strWebServiceURL);

			}
			catch
			{
				strXMLOut = "";
			}
			return strXMLOut;
		}
		

		#endregion

		}
}
