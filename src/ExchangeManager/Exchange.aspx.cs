/*
 * Updates an Exchange mailbox's general properties: names, office location, postal address, job
 * details, phone numbers, web page, notes and initials, plus a new mailbox password when
 * chkChangePassword is ticked. One button packs these into an XmlNode of Parameter elements and
 * calls the ExchangeManager component in process. The other builds the same Parameter list as
 * escaped XML text and posts it in a SOAP envelope to ExchangeManager.asmx under the APIURL
 * setting. Both routes send the same names in the same order and report ErrorDescription in
 * lblError, green for a true Status and red otherwise. Any exception shows one generic red
 * message.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;
using System.Xml;
using System.Security;

namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Web form with the mailbox identity boxes, nineteen property text boxes, a password box gated
	/// by chkChangePassword and one submit button per route.
	/// </summary>
	public class ExchEditExchangeMailboxGeneralProperties : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.TextBox tbMailboxName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailboxName;
		protected System.Web.UI.WebControls.TextBox tbMailDomainName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbMailDomainName;
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		/// <summary>
		/// Controls whether MailboxPassword is sent on both routes; when unchecked, the text in
		/// tbMailPassword is never read.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox chkChangePassword;
		protected System.Web.UI.HtmlControls.HtmlTableRow trPassword;
		protected System.Web.UI.WebControls.TextBox tbMailPassword;
		protected System.Web.UI.WebControls.TextBox tbFirstName;
		protected System.Web.UI.WebControls.TextBox tbInitials;
		protected System.Web.UI.WebControls.TextBox tbLastName;
		protected System.Web.UI.WebControls.TextBox tbDisplayName;
		protected System.Web.UI.WebControls.TextBox tbLocation;
		protected System.Web.UI.WebControls.TextBox tbAddress;
		protected System.Web.UI.WebControls.TextBox tbCity;
		protected System.Web.UI.WebControls.TextBox tbCountry;
		protected System.Web.UI.WebControls.TextBox tbState;
		protected System.Web.UI.WebControls.TextBox tbZipCode;
		protected System.Web.UI.WebControls.TextBox tbJobTitle;
		protected System.Web.UI.WebControls.TextBox tbCompany;
		protected System.Web.UI.WebControls.TextBox tbDepartment;
		protected System.Web.UI.WebControls.TextBox tbBusinessPhone;
		protected System.Web.UI.WebControls.TextBox tbFax;
		protected System.Web.UI.WebControls.TextBox tbHomePhone;
		protected System.Web.UI.WebControls.TextBox tbMobilePhone;
		protected System.Web.UI.WebControls.TextBox tbWebPage;
		protected System.Web.UI.WebControls.TextBox tbNotes;
		protected System.Web.UI.WebControls.Button btnEditExchangeMailboxGenralPrp;
		protected System.Web.UI.WebControls.Button btnEditExchangeMailboxGenralPrpSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected Includes.Footer Footer;

		/// <summary>
		/// Sets only the heading; nothing is loaded into the property boxes here, and only the set
		/// operation is invoked from this class.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Exchange Manager - Get/SetExchangeMailboxGeneralProperties";
		}

		/// <summary>
		/// Direct route: builds the Parameters node from the form, calls the wrapper and shows its
		/// Response.
		/// </summary>
		protected void btnEditExchangeMailboxGenralPrp_Click(object sender, System.EventArgs e)
		{
			try
			{
				String strHostName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strMailDomainName = tbMailDomainName.Text;
				String strMailboxName = tbMailboxName.Text;

				// ImportNode(…, true) below copies each node AddParameter returns, with its
				// children, into doc, because AppendChild accepts only nodes owned by the same
				// document; nodeParameters itself is never attached to doc.
				CHCCommon objCommon = new CHCCommon();
				// param is XML
				XmlDocument doc = new XmlDocument();	
				// Create parameters node
				System.Xml.XmlNode nodeParameters = doc.CreateNode(XmlNodeType.Element, "Parameters","");

				// Create, populate and add parameter nodes in parameters's XML
				nodeParameters.AppendChild(doc.ImportNode( objCommon.AddParameter("FirstName",tbFirstName.Text),true));
				// Every property is handed to AddParameter whether its box is empty or not, in the
				// same order the SOAP route writes them.
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("LastName",tbLastName.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("DisplayName",tbDisplayName.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("OfficeLocation",tbLocation.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("StreetAddress",tbAddress.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("City",tbCity.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("Country",tbCountry.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("State",tbState.Text),true));  
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("ZipCode",tbZipCode.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("JobTitle",tbJobTitle.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("Company",tbCompany.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("Department",tbDepartment.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("BusinessPhone",tbBusinessPhone.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("Fax",tbFax.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("HomePhone",tbHomePhone.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("MobilePhone",tbMobilePhone.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("WebPage",tbWebPage.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("Notes",tbNotes.Text),true));
				nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("Initials",tbInitials.Text),true));
				// With the box ticked, nodeParameters ends with 20 children instead of 19, the
				// password last.
				if (chkChangePassword.Checked) 
				{
					nodeParameters.AppendChild(doc.ImportNode(objCommon.AddParameter("MailboxPassword",tbMailPassword.Text),true));
				}
				//This is the only line that differs from the HC7API function. Because this function accepts a node and not a string.

				Response res=new Response(); 
				// Mailbox name precedes mail domain here; a null result from the wrapper makes
				// res.ErrorDescription throw into the catch.
				res=SetExchangeMailboxGeneralProperties(strHostName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName,nodeParameters);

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
		 /// Forwards the identity values and the Parameters node to the component; any exception
		 /// becomes a null return.
		 /// </summary>
		 private Response SetExchangeMailboxGeneralProperties(string strHostUserName,
			 string strHostPassword, string strOwnerName, string strMailboxName, 
			 string strMailDomainName, System.Xml.XmlNode xOptionalParam)
		 {
			 Response res = new Response();
			 try
			 {
				 // Instatiate the ExchangeManager object. 
				 ExchangeManager objExchangeManager = new ExchangeManager();

				 // Call methods of ExchangeManager component and send that output to page.
				 res = objExchangeManager.SetExchangeMailboxGeneralProperties(strHostUserName, strHostPassword, strOwnerName, 
					 strMailboxName, strMailDomainName, xOptionalParam);
			 }

			 catch
			 {
				 res = null;
			 }

			 return res;
		 }

		/// <summary>
		/// SOAP route: builds the Parameters string, posts it, and reads only ErrorDescription and
		/// Status from the reply.
		/// </summary>
		protected void btnEditExchangeMailboxGenralPrpSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				String strHostName = tbHostName.Text;
				String strHostPassword = tbHostPassword.Text;
				String strOwnerName = tbOwnerName.Text;
				String strMailDomainName = tbMailDomainName.Text;
				String strMailboxName = tbMailboxName.Text;
				String strOptionalParam = "";

				// Each value is escaped with SecurityElement.Escape, e.g. R&D becomes R&amp;D. The
				// closing tag is left off so the optional password can still be appended inside
				// the list.
				strOptionalParam = 
					"<Parameters>" //List of Optonal Parameters is listed below
					+"<Parameter Name=\"FirstName\">"+ SecurityElement.Escape(tbFirstName.Text) +"</Parameter>"
					+"<Parameter Name=\"LastName\">" + SecurityElement.Escape(tbLastName.Text) +"</Parameter>"
					+"<Parameter Name=\"DisplayName\">" + SecurityElement.Escape(tbDisplayName.Text) +"</Parameter>"
					+"<Parameter Name=\"OfficeLocation\">"+ SecurityElement.Escape(tbLocation.Text) +"</Parameter>"
					+"<Parameter Name=\"StreetAddress\">"+ SecurityElement.Escape(tbAddress.Text) +"</Parameter>"
					+"<Parameter Name=\"City\">" + SecurityElement.Escape(tbCity.Text) +"</Parameter>"
					+"<Parameter Name=\"Country\">"+ SecurityElement.Escape(tbCountry.Text) +"</Parameter>"
					+"<Parameter Name=\"State\">"  + SecurityElement.Escape(tbState.Text) +"</Parameter>"
					+"<Parameter Name=\"ZipCode\">"+ SecurityElement.Escape(tbZipCode.Text) +"</Parameter>"
					+"<Parameter Name=\"JobTitle\">"+ SecurityElement.Escape(tbJobTitle.Text) +"</Parameter>"
					+"<Parameter Name=\"Company\">" + SecurityElement.Escape(tbCompany.Text) +"</Parameter>"
					+"<Parameter Name=\"Department\">"+ SecurityElement.Escape(tbDepartment.Text) +"</Parameter>"
					+"<Parameter Name=\"BusinessPhone\">"+ SecurityElement.Escape(tbBusinessPhone.Text) +"</Parameter>"
					+"<Parameter Name=\"Fax\">"+ SecurityElement.Escape(tbFax.Text) +"</Parameter>"
					+"<Parameter Name=\"HomePhone\">" + SecurityElement.Escape(tbHomePhone.Text) +"</Parameter>"
					+"<Parameter Name=\"MobilePhone\">" + SecurityElement.Escape(tbMobilePhone.Text) +"</Parameter>"
					+"<Parameter Name=\"WebPage\">" + SecurityElement.Escape(tbWebPage.Text) +"</Parameter>"
					+"<Parameter Name=\"Notes\">" + SecurityElement.Escape(tbNotes.Text) +"</Parameter>"
					+"<Parameter Name=\"Initials\">" + SecurityElement.Escape(tbInitials.Text) +"</Parameter>"
					;

				// Same gate as the direct route: the password element is added only when the box
				// is ticked, after Initials.
				if (chkChangePassword.Checked) 
				{
					strOptionalParam = strOptionalParam +
						"<Parameter Name=\"MailboxPassword\">" + SecurityElement.Escape(tbMailPassword.Text)+ "</Parameter>"
						;
				}
				
				// Closes the list last, whether or not the password was added, so the string is
				// one well-formed Parameters element.
				strOptionalParam = strOptionalParam + "</Parameters>";

				// this is XML to send to SOAP
				Response res=new Response();
				
				string sResult=SetExchangeMailboxGeneralProperties_SOAP(strHostName,strHostPassword,strOwnerName,strMailboxName,strMailDomainName,strOptionalParam);
				// Empty means the helper caught a failure while building or sending, reported as a
				// connection error.
				if(sResult!="")
				{
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;
					lblError.Text = objCommon.GetNodeValue(sResult,"ErrorDescription");
					// bool.Parse accepts only True or False, ignoring case and surrounding
					// whitespace; any other Status text throws into the catch.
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
		/// Wraps the escaped identity values and the raw Parameters XML in a SOAP 1.1 envelope and
		/// returns the reply text. The URL is built before the try, so a missing APIURL setting
		/// throws to the click handler instead of returning an empty string.
		/// </summary>
		private String SetExchangeMailboxGeneralProperties_SOAP(String strHostUserName,String strHostPassword,
			String strOwnerName,String strMailboxName,String strMailDomainName,String strOptionalParam)
		{
			// variable used in the final output
			string strURL=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=" + "SetExchangeMailboxGeneralProperties";
			CHCCommon objCommon=null;
			string strResult="";
			try
			{
				objCommon=new CHCCommon();
				// mandatory data for SOAP data
				string strSoapData="<?xml version='1.0' encoding='utf-8'?>" + 
							  "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" + 
							  "<soap:Body>" +
							  "<SetExchangeMailboxGeneralProperties xmlns='http://tempuri.org/'>" + 
							  "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" + 
							  "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" + 
							  "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
							  "<MailboxName>" + SecurityElement.Escape(strMailboxName) + "</MailboxName>" +
							  "<MailDomainName>" + SecurityElement.Escape(strMailDomainName) + "</MailDomainName>" +
							  "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
							  "</SetExchangeMailboxGeneralProperties>" +
							  "</soap:Body>" +
							  "</soap:Envelope>";
				strResult=objCommon.SendRequest(strSoapData,"SetExchangeMailboxGeneralProperties",strURL);
			}
			catch
			{
				// Any failure while building or sending returns an empty string.
				strResult="";
			}
			return strResult;
		}
	}
}
