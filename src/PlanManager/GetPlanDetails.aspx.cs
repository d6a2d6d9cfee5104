/*
 * Form page that fetches the details of a hosting plan, either from the PlanManager component or
 * through a SOAP request to the PlanManager web service at the configured APIURL. Both routes
 * report status in lblError. Both also put the returned XML text into Session["XML"] and make the
 * tdGrid cell visible. The first, non-postback load hides that cell, so it appears only after a
 * button returns data.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using ElroLix.Common;

namespace ElroLix.PlanManager
{
	/// <summary>
	/// Summary description for PMGetPlanDetails.
	/// </summary>
	public class PMGetPlanDetails : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox tbPlanName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPlanName;
		protected System.Web.UI.WebControls.Button btnGetPlanDetail;
		protected System.Web.UI.WebControls.Button btnGetPlanDetailSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		#region Web Form Designer generated code

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading ="Plan Manager - GetPlanDetails";
			// Only the first load hides the cell; a button postback shows it again when data comes
			// back.
			if(! Page.IsPostBack)
			{
				tdGrid.Visible = false;
			}
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN : This call is required by the ASP.NET Web Form Designer.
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

		#region "Form Events"

		protected void btnGetPlanDetail_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strPlanName = this.tbPlanName.Text;
				
				CHCCommon oCommon = new CHCCommon();
				Response response = new Response();
				
				// If the component throws, this result is null, so the ErrorDescription read
				// throws into the catch, and neither the session value nor the grid is updated.
				response = GetPlanDetails(strHostUserName, strHostPassword, strOwnerName, strPlanName);
				
				this.lblError.Visible = true;
				this.lblError.Text = response.ErrorDescription;

				if(response.Status==true)
				{
					this.lblError.ForeColor = Color.Green;
				}
				else
				{
					this.lblError.ForeColor = Color.Red;
				}

				// The result is read even when Status is false, so a failed call that carries a
				// Result still fills the session. An empty OuterXml still stores "" but leaves the
				// grid hidden. If Result is null, this line throws, and the catch replaces the
				// status text just written with the generic message.
				string strxml = response.Result.OuterXml;
				Session["XML"] = strxml;

				if(strxml !="")
				{
					this.tdGrid.Visible = true;
				}
			}
			catch
			{
				this.lblError.Visible = true;
				this.lblError.Text = "Some unhandled exception occurred.";
				this.lblError.ForeColor = Color.Red;
			}
		}

		#endregion

		#region "Assembly Calling Methods"

		/// <summary>
		/// Turns any exception from the component into a null return.
		/// </summary>
		private Response GetPlanDetails(string strHostUserName,string strHostPassword,string strOwnerName,string strPlanName)
		{
			Response response = new Response();
			try
			{
				PlanManager objPlanManager = new PlanManager();
				response = objPlanManager.GetPlanDetails(strHostUserName, strHostPassword, strOwnerName, strPlanName, null);
			}
			catch
			{
				response = null;
			}
			return response;
		}

		#endregion

		#region "SOAP Methods"

		protected void btnGetPlanDetailSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = this.tbHostName.Text;
				string strHostPassword = this.tbHostPassword.Text;
				string strOwnerName = this.tbOwnerName.Text;
				string strPlanName = this.tbPlanName.Text;

				// Empty, which gives an empty OptionalParam element in the envelope.
				string strOptionalParam = "";

				Response response = new Response();
				string output = GetPlanDetails_SOAP(strHostUserName, strHostPassword, strOwnerName, strPlanName,strOptionalParam);

				if(output != "")
				{
					// Stored before any field is parsed, so a reply whose Status fails to parse is
					// still kept in the session.
					Session["XML"] = output;
					CHCCommon oCommon = new CHCCommon();
					
					this.lblError.Visible = true;
					this.lblError.Text = oCommon.GetNodeValue(output, "ErrorDescription");

					// bool.Parse throws on any Status text other than a boolean string, and
					// control goes to the catch after the session has already been written.
					bool blnStatus = bool.Parse(oCommon.GetNodeValue(output, "Status"));
					if(blnStatus==true)
					{
						this.lblError.ForeColor = Color.Green;
					}
					else
					{
						this.lblError.ForeColor = Color.Red;
					}
					// This point is reached only with a non-empty reply, so the grid is shown
					// whenever the status parses.
					if(output !="")
					{
						this.tdGrid.Visible = true;
					}
					
				}
				else
				{
					this.lblError.Visible = true;
					this.lblError.Text = "Unable to connect HC7API";
					this.lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				this.lblError.Visible = true;
				this.lblError.Text = "Some unhandled exception occurred.";
				this.lblError.ForeColor = Color.Red;
			}
		}

		private string GetPlanDetails_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strPlanName, string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL key throws to the click handler's catch.
			string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=GetPlanDetails";

			CHCCommon oCommon = null;
			string output = "";
			try
			{
				oCommon = new CHCCommon();
				
				// User values are escaped with SecurityElement.Escape, while OptionalParam goes in
				// as is.
				string strSOAPRequest = "<?xml version='1.0' encoding='utf-8'?>" +
					"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
					"<soap:Body>" +
					"<GetPlanDetails xmlns='http://tempuri.org/'>" +
					"<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
					"<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
					"<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
					"<PlanName>" + System.Security.SecurityElement.Escape(strPlanName) + "</PlanName>" +
					"<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
					"</GetPlanDetails>" +
					"</soap:Body>" +
					"</soap:Envelope>";
				
				output = oCommon.SendRequest(strSOAPRequest, "GetPlanDetails", strURL);

			}
			catch
			{
				// Send failures become an empty reply, which the handler reports as a connect
				// failure.
				output = "";
			}
			return output;
		}

		#endregion

	}

}
