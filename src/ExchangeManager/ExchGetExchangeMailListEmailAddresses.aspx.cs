/*
 * Fetches the email addresses of an Exchange mail list and shows them in a DataGrid. The direct
 * button calls the ExchangeManager API class in process and reads the Result node of the returned
 * Response. The SOAP button posts an envelope to the service at the APIURL setting and extracts
 * the result XML from the reply text. Both paths store raw XML in Session["XML"] and load the XML
 * into a DataSet through CHCCommon. The grid cell is shown only when the first table has rows; on
 * success with no rows, " ,No record found." is appended to the status message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using ElroLix.Common;


namespace ElroLix.ExchangeManager
{
	/// <summary>
	/// Summary description for ExchGetExchangeMailListEmailAddresses.
	/// </summary>
	public class ExchGetExchangeMailListEmailAddresses : System.Web.UI.Page
	{
		/// <summary>
		/// Controls bound by ID from the page markup. tdGrid is the table cell holding dgServers,
		/// and hiding it hides the grid.
		/// </summary>
		protected ElroLix.Includes.Header header;
		protected Label lblError;
		protected HtmlForm Form1;
		protected TextBox tbHostName;
		protected RequiredFieldValidator RFVtbHostName;
		protected TextBox tbHostPassword;
		protected RequiredFieldValidator RFVtbHostPassword;
		protected TextBox tbOwnerName;
		protected RequiredFieldValidator RFVtbOwnerName;
		protected TextBox tbMailListName;
		protected RequiredFieldValidator RFVtbMailListName;
		protected TextBox tbMailDomainName;
		protected RequiredFieldValidator RFVtbMailDomainName;
		protected Button btnGetExchangeMailListEmailAddresses;
		protected Button btnGetExchangeMailListEmailAddressesSOAP;
		protected HtmlTableCell tdGrid;
		protected DataGrid dgServers;
		protected HtmlGenericControl Iframe1;
		protected HtmlAnchor aSwitch;
		protected Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Exchange Manager - GetExchangeMailListEmailAddresses";
			// The grid cell starts hidden on the first request. On postbacks it is left as the
			// last handler set it.
			if(!Page.IsPostBack)
			{
				tdGrid.Visible=false;
			}
		}

		protected void btnGetExchangeMailListEmailAddresses_Click(object sender, System.EventArgs e)
		{
			try
			{
				CHCCommon objCommon;
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text ;
				string strMailListName = tbMailListName.Text ;
				objCommon = new CHCCommon();
				
				Response objResp = new Response();
				// Argument order is list name before mail domain, which differs from the order the
				// boxes are read above.
				objResp = this.GetExchangeMailListEmailAddresses(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName);

				#region process
				// If the helper returned null after an exception, the next line throws and the
				// generic catch message is shown.
				lblError.Visible = true;

				lblError.Text = objResp.ErrorDescription;
				if(objResp.Status == true)
				{
					lblError.ForeColor = Color.Green;
				}
				else
				{
					lblError.ForeColor = Color.Red;
				}


				// Throws if the response has no Result node, which also ends in the generic catch.
				// The XML is stored in session before any check for emptiness.
				string strXML = objResp.Result.OuterXml;
				Session["XML"] = strXML;

				if(strXML != "")
				{
					DataSet ds = objCommon.GetDatasetFromXML(strXML);
					// The grid is bound only when parsing produced at least one table whose first
					// table has a row. A null DataSet or zero rows hides the cell instead.
					if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
					{
						dgServers.DataSource = ds;
						dgServers.DataBind();
						tdGrid.Visible = true;
					}
					else
					{
						tdGrid.Visible = false;
						if(objResp.Status == true)
						{
							// Drops the last character of the status text and appends the notice.
							// For example, "Done." becomes "Done ,No record found. ". An empty
							// description makes Length-1 equal -1, so Substring throws and the
							// generic catch message replaces the text.
							lblError.Text = lblError.Text.Substring(0 ,lblError.Text.Length-1)+ " ,No record found. ";
						}
					}
				}
				#endregion process
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
			
		}



		/// <summary>
		/// Passes null for the optional parameters because this query sends none. Any exception
		/// from the API becomes a null return.
		/// </summary>
		private Response GetExchangeMailListEmailAddresses(string strHostUserName, string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName)
		{
			Response objResp = new Response();
			try
			{
				ExchangeManager objAPI = new ExchangeManager();
				objResp = objAPI.GetExchangeMailListEmailAddresses(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName ,null);
			}
			catch
			{
				objResp = null;
			}
			return objResp;
		}

		protected void btnGetExchangeMailListEmailAddressesSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strMailDomainName = tbMailDomainName.Text ;
				string strMailListName = tbMailListName.Text ;
				string strParams="";
				strParams = "";

				Response objResp = new Response();
				string objResult = this.GetExchangeMailListEmailAddresses_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName,strParams);
				
				#region process
				if(objResult !="")
				{
					// Unlike the direct path, the session here holds the whole SOAP reply, not
					// only the result XML.
					Session["XML"] = objResult;
					CHCCommon objCommon = new CHCCommon();
					lblError.Visible = true;

					lblError.Text = objCommon.GetNodeValue(objResult, "ErrorDescription");
					bool status = Boolean.Parse( objCommon.GetNodeValue(objResult, "Status"));
					if(status == true)
					{
						lblError.ForeColor = Color.Green;
					}
					else
					{
						lblError.ForeColor = Color.Red;
					}

					// Only the fragment returned by ExtractResultXML, not the full reply, is
					// loaded into the DataSet. An empty fragment leaves the grid's visibility
					// unchanged.
					string strXML = objCommon.ExtractResultXML(objResult);
					if(strXML != "")
					{
						DataSet ds = objCommon.GetDatasetFromXML(strXML);
						if(ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
						{
							dgServers.DataSource = ds;
							dgServers.DataBind();
							tdGrid.Visible = true;
						}
						else
						{
							tdGrid.Visible = false;
							if(status == true)
							{
								// Trims the last character and appends the notice in the same way
								// as the direct path. An empty description throws here and falls
								// to the generic catch.
								lblError.Text = lblError.Text.Substring(0 ,lblError.Text.Length-1)+ " ,No record found. ";
							}
						}
					}
				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}
				#endregion process
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}
		private string GetExchangeMailListEmailAddresses_SOAP(string  strHostUserName, string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName, string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL setting throws into the click handler's
			// catch. The base value must end with a slash because the path is appended directly.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=GetExchangeMailListEmailAddresses";
			CHCCommon objCommon = null;
			string strResponseBody = "";
			try
			{
				objCommon = new CHCCommon();

				// The list name is sent in an element called ListName. Named values are escaped,
				// and the optional parameter goes in raw as markup.
				string strInputEnvelope = "<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " 
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' "
					+"xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<GetExchangeMailListEmailAddresses xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+System.Security.SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+System.Security.SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<OwnerName>"+System.Security.SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<ListName>"+System.Security.SecurityElement.Escape(strMailListName)+"</ListName>"
					+"<MailDomainName>"+System.Security.SecurityElement.Escape(strMailDomainName)+"</MailDomainName>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</GetExchangeMailListEmailAddresses>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				// Any exception while sending is caught below and replaced by an empty string,
				// which the caller reports as a connection failure.
				strResponseBody = objCommon.SendRequest(strInputEnvelope,"GetExchangeMailListEmailAddresses", strURL);
			}
			catch
			{
				strResponseBody ="";
			}
			return strResponseBody;
		}

    }
}
