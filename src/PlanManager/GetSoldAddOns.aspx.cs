/*
 * Looks up the add-ons sold under a plan, shows the manager's message in lblError, and lists any
 * returned rows in the dgServers grid. btnGetSoldAddOns_Click calls the local PlanManager through
 * GetSoldAddOns and reads the result XML from the Response object. btnGetSoldAddOnsSOAP_Click
 * posts a SOAP envelope built by GetSoldAddOns_SOAP and passes the reply through ExtractResultXML.
 * Both store XML in Session["XML"], turn it into a DataSet, and show the grid cell only when the
 * first table has rows.
 */
namespace ElroLix.PlanManager
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for GetSoldAddOns.
	/// </summary>
	public class PMGetSoldAddOns : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbSoldPlanID;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbSoldPlanID;
		protected System.Web.UI.WebControls.RangeValidator RVtbSoldPlanID;
		protected System.Web.UI.WebControls.Button btnGetSoldAddOns;
		protected System.Web.UI.WebControls.Button btnGetSoldAddOnsSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Plan Manager - GetSoldAddOns";
			if(!this.Page.IsPostBack)
			{
				// The grid cell starts hidden and is shown by a handler only after rows come back.
				tdGrid.Visible				= false;
				// Caps the range validator at the largest int, the same limit Int32.Parse allows
				// in the click handlers. This is set only on the first request.
				RVtbSoldPlanID.MaximumValue	= Int32.MaxValue.ToString();
			}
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnGetSoldAddOns_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;
				// Int32.Parse throws on text that is not a whole number or that exceeds the int
				// range, and the catch reports that as the generic message.
				int nSoldPlanID					= Int32.Parse(tbSoldPlanID.Text);
                
				ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
				Response objResponse			= new Response();                
				objResponse						= GetSoldAddOns(strHostUserName, strHostPassword, strOwnerName, 
					nSoldPlanID);					
				
				lblError.Visible	= true;
				lblError.Text		= objResponse.ErrorDescription;
				if(objResponse.Status)
				{
					lblError.ForeColor	= Color.Green;
				}
				else
				{
					lblError.ForeColor	= Color.Red;
				}
                string strResponseXML	= objResponse.Result.OuterXml;
				// Kept in session state for use outside this handler. On this route only the
				// result XML is stored, while the SOAP route stores the whole reply.
				Session["XML"]			= strResponseXML;
				// An empty result skips the grid code, leaving the grid cell as it was.
				if(strResponseXML != "")
				{
					DataSet ds = objCommon.GetDatasetFromXML(strResponseXML);
					// Rows are required in the first table only; a DataSet whose first table is
					// empty counts as no records.
					if(ds != null && (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0))
					{
						dgServers.DataSource = ds;
						dgServers.DataBind();
						tdGrid.Visible		= true;
					}
					else
					{
						tdGrid.Visible		= false;
						if(objResponse.Status)
						{
							// Drops the last character of the message and appends a note, so Done.
							// becomes Done ,No record found. An empty message makes the Substring
							// length -1, which throws into the catch.
							lblError.Text	= lblError.Text.Substring(0,(lblError.Text.Length)-1) + " ,No record found. ";
						}
					}
				}

			}
			catch
			{
				lblError.Visible	= true;
				lblError.Text		= "Some unhandled exception occurred.";                
				lblError.ForeColor	= Color.Red;
			}
		}
		
		/// <summary>
		/// Public wrapper over PlanManager.GetSoldAddOns with a null final argument. An exception
		/// yields null, which the click handler turns into the generic message.
		/// </summary>
		public Response GetSoldAddOns(string strHostUserName, string strHostPassword, string strOwnerName, int nSoldPlanID)
		{
			Response objResponse = new Response();
			try
			{
				ElroLix.PlanManager.PlanManager objPlanManager = new ElroLix.PlanManager.PlanManager();				
				objResponse = objPlanManager.GetSoldAddOns(strHostUserName, strHostPassword,
					strOwnerName, nSoldPlanID, null);
			}
			catch(Exception)
			{
				objResponse = null;
			}
			return objResponse;
		}
		protected void btnGetSoldAddOnsSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName			= tbHostName.Text;
				string strHostPassword			= tbHostPassword.Text;
				string strOwnerName				= tbOwnerName.Text;			
				int nSoldPlanID					= Int32.Parse(tbSoldPlanID.Text);
				string strOptionalParam			= "";				
				
				strOptionalParam					= "";				
				Response objResponse				= new Response();
				string strResponseXml				= GetSoldAddOns_SOAP(strHostUserName, strHostPassword, strOwnerName,
					nSoldPlanID, strOptionalParam);					
				if(strResponseXml != "")
				{
					// Stores the full SOAP reply before parsing, unlike the direct route.
					Session["XML"]			= strResponseXml;

					ElroLix.Common.CHCCommon objCommon = new ElroLix.Common.CHCCommon();
					lblError.Visible	= true;
					lblError.Text		= objCommon.GetNodeValue(strResponseXml,"ErrorDescription");
					// Any Status text other than true or false (case ignored) makes Boolean.Parse
					// throw into the catch.
					bool status = Boolean.Parse(objCommon.GetNodeValue(strResponseXml,"Status"));
					if(status)
					{
						lblError.ForeColor	= Color.Green;
					}
					else
					{
						lblError.ForeColor	= Color.Red;
					}

					// The grid is filled from what ExtractResultXML returns for the reply, not
					// from the reply itself. An empty return leaves the grid cell unchanged.
					string strResponseXML = objCommon.ExtractResultXML(strResponseXml);
					if(strResponseXML != "")
					{
						DataSet ds = objCommon.GetDatasetFromXML(strResponseXML);
						if(ds != null && (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0))
						{
							dgServers.DataSource = ds;
							dgServers.DataBind();
							tdGrid.Visible		= true;
						}
						else
						{
							tdGrid.Visible		= false;
							if(status)
							{
								// Same message trim as the direct route: the last character is cut
								// before the note is added.
								lblError.Text	= lblError.Text.Substring(0,(lblError.Text.Length)-1) + " ,No record found. ";
							}
						}
					}

				}
				else
				{
					lblError.Visible	= true;
					lblError.Text		= "Unable to connect HC7API";                
					lblError.ForeColor	= Color.Red;
				}
			}
			catch
			{
				lblError.Visible	= true;
				lblError.Text		= "Some unhandled exception occurred.";                
				lblError.ForeColor	= Color.Red;
			}			
		}
		
		private string GetSoldAddOns_SOAP(string strHostUserName, string strHostPassword, string strOwnerName,
			int nSoldPlanID, string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL setting throws to the caller's catch. The
			// page name is appended as is.
			string strURL						=	System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=GetSoldAddOns";
			ElroLix.Common.CHCCommon objCommon		= null;
			string strResponse							= "";
			try
			{
				objCommon = new ElroLix.Common.CHCCommon();					
				// The plan ID is inserted with ToString and needs no escaping, since an int prints
				// as digits with an optional leading sign.
				string	strRequestXml						=	"<?xml version='1.0' encoding='utf-8'?>" + 
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<GetSoldAddOns xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"+
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"+
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"+		
					"<SoldPlanID>" + nSoldPlanID.ToString() + "</SoldPlanID>"+		
					"<OptionalParam>" + System.Security.SecurityElement.Escape(strOptionalParam) + "</OptionalParam>"+
					"</GetSoldAddOns>"+
					"</soap:Body>" +
					"</soap:Envelope>" ; 					
				strResponse							= objCommon.SendRequest(strRequestXml,"GetSoldAddOns", strURL);
			}
			catch
			{
				strResponse							= "";
			}
			return strResponse;
		}
	}
}
