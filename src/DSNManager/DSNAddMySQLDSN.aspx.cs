/*
 * Creates a MySQL ODBC DSN from one form in two ways. The Direct Call button builds an XmlNode of
 * optional settings and calls DSNManager.AddODBCDSN in process. The SOAP Call button builds the
 * same settings as an escaped XML string, wraps them in a SOAP envelope and posts it to the
 * service address taken from the APIURL app setting. Both paths take the host credentials, owner,
 * DSN name and website name from the text boxes and fix the driver type to "MySQL". They report
 * the outcome in lblError, green when the returned status is true and red otherwise, and any
 * exception in either click handler ends in the same generic red message.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using ElroLix.Common;

namespace ElroLix.DSNManager
{
	public class DSNAddMySQLDSN : System.Web.UI.Page
	{
		#region Web Form Designer generated code

		/// <summary>
		/// Controls declared here are bound by ID to the page markup. Each RequiredFieldValidator
		/// guards the text box named in its own ID, while the description, user name, user
		/// password, port and command boxes have none and may arrive empty.
		/// </summary>
		protected Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		/// <summary>
		/// This box supplies the host user name argument. The database server's host is sent
		/// separately, as the HostName parameter taken from tbDBInstanceName.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbDBInstanceName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDBInstanceName;
		protected System.Web.UI.WebControls.TextBox tbDSNName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDSNName;
		protected System.Web.UI.WebControls.TextBox tbDescription;
		protected System.Web.UI.WebControls.TextBox tbWebsiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbWebsiteName;
		/// <summary>
		/// Checkbox options are sent as the strings "True" or "False" from bool.ToString(), one
		/// Parameter per box.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox chkCFMX;
		protected System.Web.UI.WebControls.TextBox tbDatabaseName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbDatabaseName;
		protected System.Web.UI.WebControls.TextBox tbUserName;
		protected System.Web.UI.WebControls.TextBox tbUserPassword;
		protected System.Web.UI.WebControls.TextBox tbPort;
		protected System.Web.UI.WebControls.TextBox tbCommand;
		protected System.Web.UI.WebControls.CheckBox chkColWidth;
		protected System.Web.UI.WebControls.CheckBox chkMatchingRows;
		protected System.Web.UI.WebControls.CheckBox chkTrace;
		protected System.Web.UI.WebControls.CheckBox chkBigResults;
		protected System.Web.UI.WebControls.CheckBox chkPrompt;
		protected System.Web.UI.WebControls.CheckBox chkSimulate;
		protected System.Web.UI.WebControls.CheckBox chkIgnore;
		protected System.Web.UI.WebControls.CheckBox chkCursor;
		protected System.Web.UI.WebControls.CheckBox chksetlocale;
		protected System.Web.UI.WebControls.CheckBox chkPad;
		protected System.Web.UI.WebControls.CheckBox chkSQLDescribeCol;
		protected System.Web.UI.WebControls.CheckBox chkProtocol;
		protected System.Web.UI.WebControls.CheckBox chkIgnoreFuncName;
		protected System.Web.UI.WebControls.CheckBox chkForce;
		protected System.Web.UI.WebControls.CheckBox chkBigInt;
		protected System.Web.UI.WebControls.CheckBox chkCatalog;
		protected System.Web.UI.WebControls.CheckBox chkReadOptions;
		protected System.Web.UI.WebControls.CheckBox chkSafety;
		protected System.Web.UI.WebControls.CheckBox chkTranslations;
		protected System.Web.UI.WebControls.Button btnAddDSN;
		protected System.Web.UI.WebControls.Button btnAddDSNSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;


		#endregion

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, including postbacks, so the shared header always shows this
			// heading.
			header.Heading	= "DSN Manager - AddODBCDSN";
		}

		#region Direct Call

		/// <summary>
		/// Direct path: collects the form, builds the optional settings as a Parameters element,
		/// passes it to AddDSN, then shows the returned Response.
		/// </summary>
		protected void btnAddDSN_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text;
				string strHostPassword	= tbHostPassword.Text;
				string strOwnerName		= tbOwnerName.Text;
				string strDSNName		= tbDSNName.Text;
				// The driver type is fixed, so this page only ever asks AddODBCDSN for a MySQL
				// DSN.
				string strDRiverType	= "MySQL";
				string strWebsiteName	= tbWebsiteName.Text;

				CHCCommon objCommon = new CHCCommon();
				// objNode is created by XMLDoc but never appended to it; it serves only as the
				// parent element handed to AddODBCDSN.
				XmlDocument XMLDoc = new XmlDocument();
				XmlNode objNode = XMLDoc.CreateNode(XmlNodeType.Element, "Parameters", "");
				// ImportNode gives each node returned by AddParameter to XMLDoc so that
				// AppendChild accepts it, because appending a node owned by another document
				// throws ArgumentException. The parameter names and their order here match the
				// string built in btnAddDSNSOAP_Click, so both paths send the same set.
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("Description", tbDescription.Text), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("EnableCFMX", chkCFMX.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("DatabaseName", tbDatabaseName.Text), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("UserName", tbUserName.Text), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("UserPassword", tbUserPassword.Text), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("HostName", tbDBInstanceName.Text), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("Port", tbPort.Text), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("CommandOnConnect", tbCommand.Text), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("DontOptimizeColumnWidth", chkColWidth.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("ReturnMatchingRows", chkMatchingRows.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("TraceMyODBC", chkTrace.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("AllowBigResults", chkBigResults.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("DontPromptOnConnect", chkPrompt.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("SimulateODBC", chkSimulate.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("IgnoreInNoTable", chkIgnore.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("UseManagerCusor", chkCursor.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("DontUseSetLocal", chksetlocale.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("PADCharToFullLength", chkPad.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("ReturnTableName", chkSQLDescribeCol.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("UseCompressedProtocol", chkProtocol.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("IgnoreSpaceAfterFunc", chkIgnoreFuncName.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("ForceUseOfNamedPipes", chkForce.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("ChangeBigIntToInt", chkBigInt.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("NoCatalog", chkCatalog.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("ReadOptionFromMyCnf", chkReadOptions.Checked.ToString()), true));
				// Keys go out exactly as written here, "Saftey" included, and both paths use the
				// same spellings.
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("Saftey", chkSafety.Checked.ToString()), true));
				objNode.AppendChild(XMLDoc.ImportNode(objCommon.AddParameter("DisableTranslations", chkTranslations.Checked.ToString()), true));
				Response objResponse = new Response();
				// AddDSN returns null if DSNManager throws. Reading ErrorDescription below then
				// throws, and the catch shows the generic message instead.
				objResponse = AddDSN(strHostUserName, strHostPassword, strOwnerName, strDSNName, strDRiverType, strWebsiteName, objNode);

				lblError.Visible = true;
				lblError.Text = objResponse.ErrorDescription;

				// The colour follows Status, while the text is always the returned
				// ErrorDescription, so success messages also come from DSNManager.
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
		/// Thin wrapper over DSNManager.AddODBCDSN that turns any exception into a null result
		/// rather than a Response with Status false.
		/// </summary>
		private Response AddDSN(string strHostUserName, string strHostPassword, 
			string strOwnerName, string strDSNName, string strDRiverType, string strWebsiteName, XmlNode xOptionalParam)
		{			
			Response objResponse = new Response();
			try
			{
				DSNManager objDSNMgr = new DSNManager();
				objResponse = objDSNMgr.AddODBCDSN(strHostUserName, strHostPassword, strOwnerName, strDSNName, strDRiverType, strWebsiteName, xOptionalParam);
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
        /// SOAP path: takes the same inputs, but the settings travel as a string inside the
        /// envelope built by AddDSN_SOAP, and the reply is read back with CHCCommon.GetNodeValue.
        /// </summary>
        protected void btnAddDSNSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text;
				string strHostPassword	= tbHostPassword.Text;
				string strOwnerName		= tbOwnerName.Text;
				string strDSNName		= tbDSNName.Text;
				string strDRiverType	= "MySQL";
				string strWebsiteName	= tbWebsiteName.Text;
				string strOptionalParam	= "";

				// Free-text values pass through SecurityElement.Escape, which turns <, >, &, " and
				// ' into entities, so input such as "a<b" stays text. Checkbox values can only be
				// "True" or "False" and are left as they are. The element names match those in
				// btnAddDSN_Click.
				strOptionalParam	= "<Parameters><Parameter Name=\"Description\">" + System.Security.SecurityElement.Escape(tbDescription.Text) + "</Parameter><Parameter Name=\"EnableCFMX\">" + chkCFMX.Checked.ToString() + "</Parameter><Parameter Name=\"DatabaseName\">" + System.Security.SecurityElement.Escape(tbDatabaseName.Text) + "</Parameter><Parameter Name=\"UserName\">" + System.Security.SecurityElement.Escape(tbUserName.Text) + "</Parameter><Parameter Name=\"UserPassword\">" + System.Security.SecurityElement.Escape(tbUserPassword.Text) + "</Parameter><Parameter Name=\"HostName\">" + System.Security.SecurityElement.Escape(tbDBInstanceName.Text) + "</Parameter><Parameter Name=\"Port\">" + System.Security.SecurityElement.Escape(tbPort.Text) + "</Parameter><Parameter Name=\"CommandOnConnect\">" + System.Security.SecurityElement.Escape(tbCommand.Text) + "</Parameter><Parameter Name=\"DontOptimizeColumnWidth\">" + chkColWidth.Checked.ToString() + "</Parameter><Parameter Name=\"ReturnMatchingRows\">" + chkMatchingRows.Checked.ToString() + "</Parameter><Parameter Name=\"TraceMyODBC\">" + chkTrace.Checked.ToString() + "</Parameter><Parameter Name=\"AllowBigResults\">" + chkBigResults.Checked.ToString() + "</Parameter><Parameter Name=\"DontPromptOnConnect\">" + chkPrompt.Checked.ToString() + "</Parameter><Parameter Name=\"SimulateODBC\">" + chkSimulate.Checked.ToString() + "</Parameter><Parameter Name=\"IgnoreInNoTable\">" + chkIgnore.Checked.ToString() + "</Parameter><Parameter Name=\"UseManagerCusor\">" + chkCursor.Checked.ToString() + "</Parameter><Parameter Name=\"DontUseSetLocal\">" + chksetlocale.Checked.ToString() + "</Parameter><Parameter Name=\"PADCharToFullLength\">" + chkPad.Checked.ToString() + "</Parameter><Parameter Name=\"ReturnTableName\">" + chkSQLDescribeCol.Checked.ToString() + "</Parameter><Parameter Name=\"UseCompressedProtocol\">" + chkProtocol.Checked.ToString() + "</Parameter><Parameter Name=\"IgnoreSpaceAfterFunc\">" + chkIgnoreFuncName.Checked.ToString() + "</Parameter><Parameter Name=\"ForceUseOfNamedPipes\">" + chkForce.Checked.ToString() + "</Parameter><Parameter Name=\"ChangeBigIntToInt\">" + chkBigInt.Checked.ToString() + "</Parameter><Parameter Name=\"NoCatalog\">" + chkCatalog.Checked.ToString() + "</Parameter><Parameter Name=\"ReadOptionFromMyCnf\">" + chkReadOptions.Checked.ToString() + "</Parameter><Parameter Name=\"Saftey\">" + chkSafety.Checked.ToString() + "</Parameter><Parameter Name=\"DisableTranslations\">" + chkTranslations.Checked.ToString() + "</Parameter></Parameters>";

				Response objResponse = new Response();
				string strXMLResponse = AddDSN_SOAP(strHostUserName, strHostPassword, strOwnerName, strDSNName, strDRiverType, strWebsiteName, strOptionalParam);

				// An empty string is AddDSN_SOAP's failure signal. It covers both a caught
				// exception and an empty reply.
				if(	strXMLResponse != "")
				{
				
					CHCCommon objCommon = new CHCCommon();

					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(strXMLResponse, "ErrorDescription");
					// bool.Parse accepts only "True" or "False" in any letter case. A missing or
					// different Status value throws and falls to the generic message.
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
    
		private string AddDSN_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strDSNName, string strDRiverType, string strWebsiteName, string strOptionalParam)
		{
			// This is read outside the try, so if APIURL is missing, ToString on null throws and
			// the click handler's catch shows the generic message. The operation path is appended
			// directly, so APIURL must end with a slash: a value ending in "/api/" yields
			// ".../api/DSNManager.asmx?op=AddODBCDSN".
			string strWebServiceURL = ConfigurationSettings.AppSettings["APIURL"].ToString()
				+ "DSNManager.asmx?op=AddODBCDSN";

			CHCCommon objCommon=null;
			string strXMLOut = "";
			try
			{								
				objCommon = new CHCCommon();

				
				String strRequest = "<?xml version='1.0' encoding='utf-8'?>";
				strRequest = strRequest + "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" + "<soap:Body>";
				// The operation element's name and namespace, together with the child element
				// names below, make up the SOAP request that the service binds to AddODBCDSN's
				// parameters.
				strRequest = strRequest + "<AddODBCDSN xmlns='http://tempuri.org/'>";
				strRequest = strRequest + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>";
				strRequest = strRequest + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>";
				strRequest = strRequest + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>";
				strRequest = strRequest + "<DSNName>" + System.Security.SecurityElement.Escape(strDSNName) + "</DSNName>";
				// DriverType is not escaped; it is always the constant "MySQL" passed by the
				// caller.
				strRequest = strRequest + "<DriverType>" + strDRiverType + "</DriverType>";
				strRequest = strRequest + "<WebsiteName>" + System.Security.SecurityElement.Escape(strWebsiteName) + "</WebsiteName>";
				// OptionalParam is inserted unescaped, so the Parameters markup arrives as nested
				// XML elements rather than as text. Its values were already escaped when the
				// string was built.
				strRequest = strRequest + "<OptionalParam>" + strOptionalParam + "</OptionalParam>";
				strRequest = strRequest + "</AddODBCDSN>" ;
				strRequest = strRequest + "</soap:Body>" + "</soap:Envelope>";
				

				// The operation name goes with the request as its SOAP action, and whatever string
				// SendRequest returns is handed back unparsed.
				strXMLOut = objCommon.SendRequest(strRequest, "AddODBCDSN", strWebServiceURL);

			}
			catch
			{
				// Any failure becomes "", which the caller reports as being unable to connect.
				strXMLOut = "";
			}
			return strXMLOut;
		}
		

		#endregion
		}
}
