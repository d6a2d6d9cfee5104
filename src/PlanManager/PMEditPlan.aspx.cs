/*
 * Lets an operator change a hosting plan's details and attach named resources with quantities. It
 * then sends everything either in-process through PlanManager.SetPlanDetails or as a SOAP request
 * to the SetPlanDetails operation under APIURL. The resource list is a DataTable that survives
 * postbacks in view state. The dgResources grid adds rows from its footer, edits quantities and
 * deletes rows, rebinding after each change. On submit, both buttons turn the table into a
 * Parameters element of Parameter children. They pack it, along with description, cancellation
 * policy, status, prices and durations, into one optional-parameter bundle. The reply's
 * description shows green on success and red otherwise, and any exception ends in one generic red
 * message.
 */
namespace ElroLix.PlanManager
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using ElroLix.Common;
	using System.Xml;
	using System.Configuration;

	/// <summary>
	///		Summary description for PMEditPlan.
	/// </summary>
	public class PMEditPlan : System.Web.UI.Page
	{
		/// <summary>
		/// Kept in the page's view state, as in PMAddPlan, so the rows outlive the page object between postbacks. Each first,
		/// non-postback load replaces it with an empty table. Rows hold ResourceName and Quantity
		/// as the strings the operator typed.
		/// </summary>
		DataTable	tbResources;

		protected System.Web.UI.WebControls.Label			lblError;
		protected System.Web.UI.HtmlControls.HtmlForm  Form1;
		protected ElroLix.Includes.Header					header;
		protected System.Web.UI.WebControls.TextBox			tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox			tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox			tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbOwnerName;
		protected System.Web.UI.WebControls.TextBox			tbPlanName;
		protected System.Web.UI.WebControls.RequiredFieldValidator	RFVtbPlanName;
		protected System.Web.UI.WebControls.TextBox			tbDesc;
		protected System.Web.UI.WebControls.TextBox			tbCancel;
		protected System.Web.UI.WebControls.DropDownList	cmbStatus;
		protected System.Web.UI.WebControls.DataGrid		dgResources;
		protected System.Web.UI.WebControls.TextBox			tbSetup;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbSetup;
		protected System.Web.UI.WebControls.TextBox			tbPromoDuration;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbPromoDuration;
		protected System.Web.UI.WebControls.TextBox			tbPromoPrice;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbPromoPrice;
		protected System.Web.UI.WebControls.TextBox			tbMRecPrice;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbMRecPrice;
		protected System.Web.UI.WebControls.TextBox			tbQRecPrice;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbQRecPrice;
		protected System.Web.UI.WebControls.TextBox			tbBRecPrice;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbBRecPrice;
		protected System.Web.UI.WebControls.TextBox			tbYRecPrice;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbYRecPrice;
		protected System.Web.UI.WebControls.TextBox			tbDefDuration;
		protected System.Web.UI.WebControls.RangeValidator	RFVtbDefDuration;
		protected System.Web.UI.WebControls.Button			btnEditPlan;
		protected System.Web.UI.WebControls.Button			btnEditPlanSOAP;
		protected System.Web.UI.WebControls.Label			lblInfo;

		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, so the shared header keeps its title after postbacks.
			header.Heading						 = "Plan Manager - SetPlanDetails";

			// Set on every load, postbacks included, before button events validate the page.
			// decimal.MaxValue is 79228162514264337593543950335 and Int32.MaxValue is 2147483647,
			// so the upper check fails only for values beyond what decimal or int can hold.
			RFVtbSetup.MaximumValue				 = decimal.MaxValue.ToString();
			RFVtbPromoDuration.MaximumValue		 = Int32.MaxValue.ToString();
			RFVtbPromoPrice.MaximumValue		 = decimal.MaxValue.ToString();
			RFVtbMRecPrice.MaximumValue			 = decimal.MaxValue.ToString();
			RFVtbQRecPrice.MaximumValue			 = decimal.MaxValue.ToString();
			RFVtbBRecPrice.MaximumValue			 = decimal.MaxValue.ToString();
			RFVtbYRecPrice.MaximumValue			 = decimal.MaxValue.ToString();
			RFVtbDefDuration.MaximumValue		 = Int32.MaxValue.ToString();

			// On a postback the table saved last time is read back. The grid handlers then change
			// its rows in place and never write it back to ViewState.
			if(!Page.IsPostBack)
			{
				tbResources						 = new DataTable("Resources");
				if(!tbResources.Columns.Contains("ResourceName")){
					tbResources.Columns.Add("ResourceName");
				}
				if(!tbResources.Columns.Contains("Quantity")){
					tbResources.Columns.Add("Quantity");
				}
				ViewState["tbResources"]		 = tbResources;
				BindDataGrid();
			}
			else
			{
				tbResources						 = (DataTable)ViewState["tbResources"];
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

		protected void dgResources_UpdateCommand(object source, DataGridCommandEventArgs e)
		{
			Literal			lName			 = (Literal)e.Item.FindControl("lResourceName");
			TextBox			qTextBox		 = (TextBox)e.Item.FindControl("tbQty");
			// Finds rows by the name shown in the edited item. Doubling apostrophes keeps the
			// filter literal valid, so A'B becomes 'A''B'. DataTable comparisons ignore case by
			// default, so a name differing only in case also matches.
			DataRow[]		oRows			 = tbResources.Select("ResourceName = '" 
												+ lName.Text.Replace("'", "''") + "'");
			for(int iRowCount = 0; iRowCount < oRows.Length; iRowCount++)
			{
				// Quantity keeps the text box string exactly as typed.
				oRows[iRowCount]["Quantity"] = qTextBox.Text;
			}
			// Leaving edit mode before rebinding renders the row read-only again. The footer add
			// row, hidden while editing, then comes back.
			dgResources.EditItemIndex = -1;
			BindDataGrid();
										
			dgResources.ShowFooter		 = true;
		}

		protected void dgResources_CancelCommand(object source, DataGridCommandEventArgs e)
		{
			// Cancel discards whatever was typed; the table row is not touched.
			dgResources.EditItemIndex	 = -1;
			BindDataGrid();
			dgResources.ShowFooter		 = true;
		}

		protected void dgResources_DeleteCommand(object source, DataGridCommandEventArgs e)
		{
			Literal			lName			 = (Literal)e.Item.FindControl("lResourceName");
			TextBox			tb				 = (TextBox)e.Item.FindControl("TextBox2");
			DataRow[]		oRows			 = tbResources.Select("ResourceName = '" 
												+ lName.Text.Replace("'", "''") + "'");
			// oRows is a separate array returned by Select, so removing table rows while looping
			// over it skips nothing.
			for(int iRowCount = 0; iRowCount < oRows.Length; iRowCount++)
			{
				tbResources.Rows.Remove(oRows[iRowCount]);
			}
			dgResources.EditItemIndex	 = -1;
			BindDataGrid();
			dgResources.ShowFooter		 = true;
		}

		protected void dgResources_EditCommand(object source, DataGridCommandEventArgs e)
		{
			// Rebinding after setting the index renders that row with its edit template. The
			// footer add row stays hidden until update, cancel or delete.
			dgResources.EditItemIndex	 = e.Item.ItemIndex;
			BindDataGrid();
			dgResources.ShowFooter		 = false;
		}

		/// <summary>
		/// Every grid change passes through here, so the grid always reflects the current table,
		/// including its edit and footer rows.
		/// </summary>
		private void BindDataGrid()
		{
			dgResources.DataSource		 = tbResources;
			dgResources.DataBind();
		}

		protected void dgResources_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// ItemCommand is raised for every grid command, so this name check limits the handler
			// to the footer's Add button.
			if(e.CommandName == "Add"){
				TextBox lResource		 = (TextBox)e.Item.FindControl("tbResource");
				TextBox lQty			 = (TextBox)e.Item.FindControl("tbQuantity");
				DataRow[] oRows			 = tbResources.Select("ResourceName = '" 
											+ lResource.Text.Replace("'", "''") + "'");
				// A row is added only for a non-empty name that no existing row matches, with case
				// ignored. The quantity is stored as typed, even when empty. Either way the grid
				// is rebound.
				if(lResource.Text != "" && oRows.Length <= 0){
					DataRow oRow		 = tbResources.NewRow();
					oRow["ResourceName"] = lResource.Text;
					oRow["Quantity"]	 = lQty.Text;
					tbResources.Rows.Add(oRow);
				}
				BindDataGrid();
			}	
		}

		protected void btnEditPlan_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName		 = tbHostName.Text;
				string strHostPassword		 = tbHostPassword.Text;
				string strOwnerName			 = tbOwnerName.Text;
				string strPlanName			 = tbPlanName.Text;

				CHCCommon h7Common			 = new CHCCommon();

				XmlNode xResource               	 = null;
				XmlDocument xDoc                	 = new XmlDocument();

				// With no resource rows, xResource stays null and is later passed to AddParameter
				// as the ResourceList value.
				if(tbResources.Rows.Count > 0){
					xResource			 = xDoc.CreateNode(XmlNodeType.Element,"Parameters","");
					foreach(DataRow row in tbResources.Rows)
					{
						// Each resource row becomes one Parameter child built from its name and
						// quantity. ImportNode copies it into xDoc so that AppendChild will accept
						// it.
						xResource.AppendChild(xDoc.ImportNode(
						h7Common.AddChildNode(row["ResourceName"].ToString(),row["Quantity"].ToString(),
						"Parameter"),true));
					}
				}

				// The first document only served to build xResource, which stays owned by it. Each
				// helper node below is imported, that is copied, into the new document before
				// appending, because AppendChild rejects nodes that belong to another document.
				xDoc						 = new XmlDocument();

				// The parameter order here matches the SOAP route: description, cancellation
				// policy, status, setup price, promotional price and duration, four recurring
				// prices, default duration, then the resource list.
				XmlNode xOptionalParam			 = xDoc.CreateNode(XmlNodeType.Element,"Parameters","");
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("PlanDescription",tbDesc.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("CancellationPolicy",tbCancel.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("Status",cmbStatus.SelectedValue),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("SetupPrice",tbSetup.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("PromotionalPrice",tbPromoPrice.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("PromotionalDuration",tbPromoDuration.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("MonthlyRecurringPrice",tbMRecPrice.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("QuarterlyRecurringPrice",tbQRecPrice.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("BiannualRecurringPrice",tbBRecPrice.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("YearlyRecurringPrice",tbYRecPrice.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("DefaultDuration",tbDefDuration.Text),true));
				xOptionalParam.AppendChild(xDoc.ImportNode
					(h7Common.AddParameter("ResourceList",xResource),true));


				Response oResponse			 = new Response();
				// A null from SetPlanDetails makes the ErrorDescription read throw, so the catch
				// shows the generic message.
				oResponse					 = SetPlanDetails(strHostUserName,strHostPassword,
												strOwnerName,strPlanName,xOptionalParam);
				lblError.Visible			 = true;
				lblError.Text				 = oResponse.ErrorDescription;
				if(oResponse.Status){
					lblError.ForeColor		 = Color.Green;
				}else{
					lblError.ForeColor		 = Color.Red;
				}

			}
			catch{
				lblError.Visible		 = true;
				lblError.Text			 = "Some unhandled exception occurred.";
				lblError.ForeColor		 = Color.Red;
			}
		}

		private Response SetPlanDetails(string strHostUserName, string strHostPassword, string strOwnerName, string strPlanName, System.Xml.XmlNode xOptionalParam)
		{
			Response oResponse				 = new Response();
			try
			{
				PlanManager   oPlanManager	 = new PlanManager();
				// Hands the built Parameters node straight to the manager. An exception during
				// construction or the call becomes a null return.
				oResponse					 = oPlanManager.SetPlanDetails(strHostUserName,strHostPassword,strOwnerName,strPlanName,xOptionalParam);
			}
			catch
			{
				oResponse					 = null;
			}
			return oResponse;
		}

		protected void btnEditPlanSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName		 = tbHostName.Text;
				string strHostPassword		 = tbHostPassword.Text;
				string strOwnerName			 = tbOwnerName.Text;
				string strPlanName			 = tbPlanName.Text;

				CHCCommon h7Common			 = new CHCCommon();

				XmlNode xResource               	 = null;
				XmlDocument xDoc                	 = new XmlDocument();

				// Built the same way as on the direct route. Here only its OuterXml text is used,
				// so nothing needs importing.
				if(tbResources.Rows.Count > 0){
					xResource			 = xDoc.CreateNode(XmlNodeType.Element,"Parameters","");
					foreach(DataRow row in tbResources.Rows)
					{
						xResource.AppendChild(xDoc.ImportNode(
						h7Common.AddChildNode(row["ResourceName"].ToString(),row["Quantity"].ToString(),
						"Parameter"),true));
					}
				}

				// Every scalar value goes through SecurityElement.Escape, so "A&B" is sent as
				// "A&amp;B". The resource list is already serialized markup and goes in as
				// OuterXml.
				string strArrayList			 = "";
				Response oResponse			 = new Response();
				// Each value becomes a Parameter element whose Name attribute carries the key and
				// whose text is the escaped value.
				strArrayList				 = "<Parameters>";
				strArrayList				 += "<Parameter Name=\"PlanDescription\">" + System.Security.SecurityElement.Escape(tbDesc.Text)
												+ "</Parameter>";
				strArrayList				 += "<Parameter Name=\"CancellationPolicy\">" + System.Security.SecurityElement.Escape(tbCancel.Text)
												+ "</Parameter>";
				strArrayList				 += "<Parameter Name=\"Status\">"
											 + System.Security.SecurityElement.Escape(cmbStatus.SelectedValue)	 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"SetupPrice\">" 
											 + System.Security.SecurityElement.Escape(tbSetup.Text)				 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"PromotionalPrice\">"
											 + System.Security.SecurityElement.Escape(tbPromoPrice.Text)			 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"PromotionalDuration\">" 
											 + System.Security.SecurityElement.Escape(tbPromoDuration.Text)		 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"MonthlyRecurringPrice\">"
											 + System.Security.SecurityElement.Escape(tbMRecPrice.Text)			 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"QuarterlyRecurringPrice\">"
											 + System.Security.SecurityElement.Escape(tbQRecPrice.Text)			 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"BiannualRecurringPrice\">"
											 + System.Security.SecurityElement.Escape(tbBRecPrice.Text)			 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"YearlyRecurringPrice\">"
											 + System.Security.SecurityElement.Escape(tbYRecPrice.Text)			 + "</Parameter>";
				strArrayList				 += "<Parameter Name=\"DefaultDuration\">"
											 + System.Security.SecurityElement.Escape(tbDefDuration.Text)		 + "</Parameter>";
				// An empty table sends an empty ResourceList parameter. Otherwise the whole
				// Parameters element of resources is nested inside it as markup.
				strArrayList				 += "<Parameter Name=\"ResourceList\">" + (xResource == null ? "" : xResource.OuterXml)
												+ "</Parameter>";
				strArrayList				 += "</Parameters>";



				string strResponse			 = SetPlanDetails_SOAP(strHostUserName, strHostPassword, 
												strOwnerName, strPlanName, strArrayList);
				// An empty reply is the helper's failure signal. A reply whose Status reads false
				// is still shown, but in red.
				if(strResponse != ""){
					lblError.Visible		 = true;
					lblError.Text			 = h7Common.GetNodeValue(strResponse,"ErrorDescription");
					// bool.Parse throws when Status is missing or is not true or false, and the
					// catch then replaces the description shown.
					bool blnStatus			 = bool.Parse(h7Common.GetNodeValue(strResponse,"Status"));
					if(blnStatus){
						lblError.ForeColor	 = Color.Green;
					}
					else{
						lblError.ForeColor	 = Color.Red;
					}
				}
				else{
					lblError.Visible		 = true;
					lblError.Text			 = "Unable to connect HC7API";
					lblError.ForeColor		 = Color.Red;
				}

			}
			catch{
				lblError.Visible		 = true;
				lblError.Text			 = "Some unhandled exception occurred.";
				lblError.ForeColor		 = Color.Red;
			}
		}

		private string SetPlanDetails_SOAP(
			string strHostUserName, 
			string strHostPassword, 
			string strOwnerName, 
			string strPlanName, 
			string strOptionalParam)
		{
			// Read outside the try, so a missing APIURL key throws up to the click handler instead
			// of giving an empty reply. The key's value must end with the separator that comes
			// before the .asmx name.
			string strURL					 = ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=SetPlanDetails";
			CHCCommon h7Common				 = null;
			string strResponse				 = "";
			try
			{
				h7Common					 = new CHCCommon();
				// Credentials, owner and plan name are escaped. OptionalParam is inserted
				// unescaped, so the Parameters markup arrives as child elements rather than as
				// text.
				string post_data			 = "<?xml version='1.0' encoding='utf-8'?>"
												+ "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
												+ "<soap:Body>"
												+ "<SetPlanDetails xmlns='http://tempuri.org/'>"
												+ "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
												+ "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
												+ "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
												+ "<PlanName>" + System.Security.SecurityElement.Escape(strPlanName) + "</PlanName>"
												+ "<OptionalParam>" + strOptionalParam + "</OptionalParam>"
												+ "</SetPlanDetails>"
												+ "</soap:Body>"
												+ "</soap:Envelope>";
				// Any failure in sending becomes an empty string, which the click handler reports
				// as a connection failure.
				strResponse					 = h7Common.SendRequest(post_data,"SetPlanDetails",strURL);
			}
			catch
			{
				strResponse					 = "";		
			}
			return strResponse;
		}

	}
}
