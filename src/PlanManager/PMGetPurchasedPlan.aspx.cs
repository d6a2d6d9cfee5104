#region File Information
// <summary>
// Purpose: PM-->GetPurchasedPlans aspx Code behind
// </summary>
#endregion File Information

using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.IO;
using System.Security;
using ElroLix.Common;

namespace ElroLix.PlanManager
{
	/// <summary>
	/// Summary description for GetPurchasedPlans.
	/// </summary>
	public class PMGetPurchasedPlan : System.Web.UI.Page
	{
		protected ElroLix.Includes.Header					header;
		protected System.Web.UI.WebControls.Label				lblError;
		protected System.Web.UI.HtmlControls.HtmlForm			Form1;
		protected System.Web.UI.WebControls.TextBox				tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox				tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox				tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbOwnerName;
		protected System.Web.UI.WebControls.Button				btnGetPurchasedPlans;
		protected System.Web.UI.WebControls.Button				btnGetPurchasedPlansSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell		tdGrid;
		protected System.Web.UI.WebControls.DataGrid			dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.HtmlControls.HtmlAnchor			aSwitch;
		protected System.Web.UI.WebControls.Label				lblInfo;
		protected ElroLix.Includes.Footer					Footer;
	

		#region  Web Form Designer generated code
		/// <summary>
		/// Method called on page load. Sets the page header.
		/// Hides the HTML table control(div) 
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Plan Manager - GetPurchasedPlans";
			
			// The grid is hidden only on the first request. On postbacks its visibility comes back
			// from view state and is then set by whichever button handler runs.
			if (!Page.IsPostBack)
			{
				tdGrid.Visible = false;	
			}
		}

		/// <summary>
		/// Method overridden
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

		#region DCOM CALL
		/// <summary>
		/// Method to invoke DCOM call to get purchased plans.
		/// </summary>
		protected void btnGetPurchasedPlans_Click(object sender, System.EventArgs e)
		{		
			try
			{
				// These three values are passed to the library call in the same order as the SOAP
				// helper's parameters.
				string strHostUserName	= tbHostName.Text; // specify host username
				string strHostPassword	= tbHostPassword.Text; // specify host user's password
				string strOwnerName		= tbOwnerName.Text;// specify Owner username

				CHCCommon objCHCCommon	=	new CHCCommon();
				Response objResponse	=	new Response();
		
				objResponse				=	GetPurchasedPlans(
														strHostUserName,
														strHostPassword,
														strOwnerName);
			
				lblError.Visible		=	true;
				lblError.Text			=	objResponse.ErrorDescription;
				
				if (objResponse.Status==true)
				{
					lblError.ForeColor	=	Color.Green;
				}
				else
				{
					lblError.ForeColor	=	Color.Red;
				}
				
				// This line is reached whether Status is true or false. If Result is null, it
				// throws, and the generic message replaces the library's description.
				string strResponseXML		=		objResponse.Result.OuterXml;

				// Stores the raw result XML in session state for later requests in this session.
				// It is stored even when empty.
				Session["XML"]	=	strResponseXML;

				if(strResponseXML != "")
				{
					DataSet objResultset	=	objCHCCommon.GetDatasetFromXML(strResponseXML);

					// The && order matters: Tables.Count is checked before Tables[0] is indexed.
					// The grid appears only when the first table has at least one row.
					if (objResultset != null && objResultset.Tables.Count > 0 && objResultset.Tables[0].Rows.Count > 0)
					{
						dgServers.DataSource	=	objResultset;
						dgServers.DataBind();
						tdGrid.Visible			=	true;
					}
					else
					{
						tdGrid.Visible			=	false;
						if (objResponse.Status==true)
						{
							// Drops the description's last character and appends a note. For
							// example, "Done." becomes "Done ,No record found. ". An empty
							// description makes Substring throw, which lands in the catch.
							lblError.Text = lblError.Text.Substring(0, lblError.Text.Length-1) + " ,No record found. ";
						}
					}
				}
			}
			catch
			{
				lblError.Visible	=	true;
				lblError.Text		=	"Some unhandled exception occurred.";
				lblError.ForeColor	=	Color.Red;
			}
		}

		/// <summary>
		/// Method to connect to web service with parameters required to get purchased plans.
		/// </summary>
		/// <param name="string strHostUserName">Host username</param>
		/// <param name="string strHostPassword">Host password</param>
		/// <param name="string strOwnerName">Username of the account owner</param>
		/// <returns>Response object</returns>
		private Response GetPurchasedPlans(string strHostUserName,string strHostPassword,string strOwnerName)
		{
			Response objResponse	=	new Response();
			
			try
			{			
				// The trailing argument is always null on this path. On an exception the method
				// returns null, and the caller's read of ErrorDescription then fails into its own
				// catch.
				PlanManager			objLib					=		new PlanManager();
				
				objResponse					=		objLib.GetPurchasedPlans(strHostUserName, 
																					strHostPassword,
																					strOwnerName, 
																					null);			
			}
			catch(Exception)
			{
				objResponse	=	null;
			}
			
			return objResponse;
		}
		#endregion DCOM CALL
		#region SOAP CALL
		/// <summary>
		/// Method to handle get purchased plans calls.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void btnGetPurchasedPlansSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName	= tbHostName.Text; // specify host username
				string strHostPassword	= tbHostPassword.Text; // specify host user's password
				string strOwnerName		= tbOwnerName.Text;// specify Owner username

				string strOptionalParam	= "";
				strOptionalParam		=	"";

				Response objResponse	=	new Response();

				string strResponseXML   =  GetPurchasedPlans_SOAP(strHostUserName,strHostPassword,
																strOwnerName,strOptionalParam);
				

				// Unlike the library path, session state is updated only when a response arrived.
				// It holds the whole SOAP envelope, not the extracted result.
				if(strResponseXML != "")
				{
					Session["XML"]	=	strResponseXML;

					CHCCommon objCHCCommon		= new CHCCommon();

					lblError.Visible			= true;
					lblError.Text				=	objCHCCommon.GetNodeValue(strResponseXML,"ErrorDescription");
					bool Status = Boolean.Parse((objCHCCommon.GetNodeValue(strResponseXML,"Status")));
					if(Status == true)
						lblError.ForeColor		=	Color.Green;
					else
						lblError.ForeColor		=	Color.Red;

					// Only the extracted Result part is bound to the grid. If extraction yields
					// "", the grid keeps its visibility from the previous request, and the label
					// keeps the text set above.
					string str_ResultXML	=	objCHCCommon.ExtractResultXML(strResponseXML);

					if(str_ResultXML != "")
					{
						DataSet	objResultSet	=	objCHCCommon.GetDatasetFromXML(str_ResultXML);

						if (objResultSet != null && objResultSet.Tables.Count > 0 && objResultSet.Tables[0].Rows.Count > 0)
						{
							dgServers.DataSource	=	objResultSet;
							dgServers.DataBind();

							tdGrid.Visible			=	true;
						}
						else
						{
							tdGrid.Visible		=	false;
							if (Status==true)
							{
								// Same trimming as the library path: "Done." becomes "Done ,No
								// record found. ". An empty description throws here as well.
								lblError.Text = lblError.Text.Substring(0, lblError.Text.Length-1) + " ,No record found. ";
							}
						}
					}
				}
				else
				{
					lblError.Visible	=	true;
					lblError.Text		=	"Unable to connect HC7API";
					lblError.ForeColor	=	Color.Red;
				}
			}
			catch
			{
				lblError.Visible	=	true;
				lblError.Text		=	"Some unhandled exception occurred.";
				lblError.ForeColor	=	Color.Red;
			}
		}

		/// <summary>
		/// Method to connect to web service with parameters required to get purchased plans.
		/// </summary>
		/// <param name="string strHostUserName">Host username</param>
		/// <param name="string strHostPassword">Host password</param>
		/// <param name="string strOwnerName">Username of the account owner</param>
		/// <param name="string strOptionalParam">Optional Parameter</param>
		/// <returns>Response xml string</returns>
		private string GetPurchasedPlans_SOAP(string strHostUserName,string strHostPassword,string strOwnerName,string strOptionalParam)
		{
			// Read before the try, so a missing APIURL key reaches the click handler's catch
			// instead of producing "". APIURL must end with a path separator, because the .asmx
			// name is appended without one.
			string strURL				=	ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=GetPurchasedPlans";
			CHCCommon	objCHCCommon	=	null;
			string	strResponse			=	"";

			try
			{
				objCHCCommon		=	new CHCCommon();
				string strPostData;

				// Every value is passed through SecurityElement.Escape, so <, >, &, " and ' become
				// entities and cannot break the envelope. Element names and the namespace must
				// match the service's declaration.
				strPostData		= "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' " +
										"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"+
										"<soap:Body><GetPurchasedPlans xmlns='http://tempuri.org/'><HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
										"<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
										"<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
										"<OptionalParam>" + SecurityElement.Escape(strOptionalParam) + "</OptionalParam>" +
										"</GetPurchasedPlans></soap:Body></soap:Envelope>";

				strResponse		=	objCHCCommon.SendRequest(strPostData,"GetPurchasedPlans",strURL);
			}
			catch
			{
				strResponse		=	"";
			}
			return strResponse;
		}
		#endregion SOAP CALL
	}
}
