/*
 * Lets a host add a plan: it collects credentials, plan details and optional prices from the form,
 * plus a list of resource names and quantities that the user edits in a DataGrid. The resource
 * rows live in a DataTable kept in view state; the grid's Add, Edit, Update, Cancel and Delete
 * handlers change that table and then rebind the grid. Either of two buttons sends the plan, one
 * through the PlanManager proxy with XmlNode arguments and one through a SOAP envelope built by
 * hand and posted by CHCCommon.SendRequest. Both write the service's ErrorDescription to lblError,
 * in green when Status is true and in red otherwise.
 */
using ElroLix.Common;
using System.Xml;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System;
using System.Drawing;
using System.Configuration;
using System.Security;

namespace ElroLix.PlanManager
{
	public class PMAddPlan : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.DropDownList cmbPlatform;
		protected System.Web.UI.WebControls.TextBox tbDesc;
		protected System.Web.UI.WebControls.TextBox tbCancel;
		protected System.Web.UI.WebControls.DropDownList cmbStatus;
		protected System.Web.UI.WebControls.DataGrid dgResources;
		protected System.Web.UI.WebControls.TextBox tbSetup;
		protected System.Web.UI.WebControls.RangeValidator RFVtbSetup;
		protected System.Web.UI.WebControls.TextBox tbPromoDuration;
		protected System.Web.UI.WebControls.RangeValidator RFVtbPromoDuration;
		protected System.Web.UI.WebControls.TextBox tbPromoPrice;
		protected System.Web.UI.WebControls.RangeValidator RFVtbPromoPrice;
		protected System.Web.UI.WebControls.TextBox tbMRecPrice;
		protected System.Web.UI.WebControls.RangeValidator RFVtbMRecPrice;
		protected System.Web.UI.WebControls.TextBox tbQRecPrice;
		protected System.Web.UI.WebControls.RangeValidator RFVtbQRecPrice;
		protected System.Web.UI.WebControls.TextBox tbBRecPrice;
		protected System.Web.UI.WebControls.RangeValidator RFVtbBRecPrice;
		protected System.Web.UI.WebControls.TextBox tbYRecPrice;
		protected System.Web.UI.WebControls.RangeValidator RFVtbYRecPrice;
		protected System.Web.UI.WebControls.TextBox tbDefDuration;
		protected System.Web.UI.WebControls.RangeValidator RFVtbDefDuration;
		protected System.Web.UI.WebControls.Button btnAddPlan;
		protected System.Web.UI.WebControls.Button btnAddPlanSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected System.Web.UI.WebControls.Button btnAddUser;
		protected System.Web.UI.WebControls.Button btnAddUserSOAP;

      /// <summary>
      /// Kept in the page's view state, so the rows carry across postbacks of this page only.
      /// Each first (non-postback) load starts a new table.
      /// </summary>
      private DataTable tbResources;

		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading = "Plan Manager - AddPlan";
			// These run on every load, postbacks included, so the range validators cap each price
			// at the largest decimal and each duration at Int32.MaxValue (2147483647).
			RFVtbSetup.MaximumValue = Decimal.MaxValue.ToString();
			RFVtbPromoDuration.MaximumValue = Int32.MaxValue.ToString();
			RFVtbPromoPrice.MaximumValue = Decimal.MaxValue.ToString();
			RFVtbMRecPrice.MaximumValue = Decimal.MaxValue.ToString();
			RFVtbQRecPrice.MaximumValue = Decimal.MaxValue.ToString();
			RFVtbBRecPrice.MaximumValue = Decimal.MaxValue.ToString();
			RFVtbYRecPrice.MaximumValue = Decimal.MaxValue.ToString();
			RFVtbDefDuration.MaximumValue = Int32.MaxValue.ToString();
			if(!Page.IsPostBack)
			{
				tbResources = new DataTable("Resources");
				// The table is stored before its columns are added. This works because view state
				// is serialized late in the page lifecycle, and by then it holds this same object
				// with both columns.
				ViewState["tbResources"] = tbResources;
				if(!tbResources.Columns.Contains("ResourceName"))
				{
					tbResources.Columns.Add("ResourceName");	
				}
				if(!tbResources.Columns.Contains("Quantity"))
				{
					tbResources.Columns.Add("Quantity");	
				}
				BindDataGrid();	
			}
			else
			{
				// The row edits made by the grid handlers go into this deserialized table, which
				// stays in ViewState under the same key, so they are saved for the next postback.
				tbResources = (DataTable) ViewState["tbResources"];
			}

		}

		#region Web Form Designer generated code
		protected override void OnInit(System.EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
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
	
		protected void dgResources_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			Literal lblName=(Literal) e.Item.FindControl("lResourceName");
			TextBox tbQty=(TextBox) e.Item.FindControl("tbQty");
			// Single quotes are doubled so that the name stays a valid DataTable filter literal.
			// For example, A'B becomes 'A''B'. Every matching row is updated, though the Add
			// command never lets two rows share a name.
			DataRow [] dr=tbResources.Select("ResourceName = '"+ lblName.Text.Replace("'", "''") +"'");
			foreach (DataRow r in dr)
			{
				r["Quantity"]=tbQty.Text;
			}				
			//Exit from Edit Mode
			dgResources.EditItemIndex=-1;
			// EditItemIndex is reset before rebinding so the row renders in read mode again.
			BindDataGrid();
			dgResources.ShowFooter=true;		
		}
		
		protected void dgResources_CancelCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			//Simple exit from Edit Mode
			dgResources.EditItemIndex=-1;		
			BindDataGrid();
			dgResources.ShowFooter=true;		
		}

		protected void dgResources_DeleteCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			Literal lblName=(Literal) e.Item.FindControl("lResourceName");
			TextBox lQty=(TextBox) e.Item.FindControl("TextBox2");
			// The row is looked up by the name shown in the grid rather than by item index. Each
			// row with that name is removed.
			DataRow [] dr=tbResources.Select("ResourceName = '"+ lblName.Text.Replace("'", "''") +"'");
			foreach (DataRow r in dr)
			{
				tbResources.Rows.Remove(r);
			}
			dgResources.EditItemIndex=-1;		
			BindDataGrid();	
			dgResources.ShowFooter=true;		
		}

		protected void dgResources_EditCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			dgResources.EditItemIndex=e.Item.ItemIndex;		
			BindDataGrid();
			// The footer stays hidden while a row is being edited; Update, Cancel and Delete
			// show it again.
			dgResources.ShowFooter=false;
		}

		private void BindDataGrid()
		{
			dgResources.DataSource=tbResources;
			dgResources.DataBind();	
		}

		/// <summary>
		/// The footer's Add command is handled here. A row is added only when the name is non-empty
		/// and no row already has that name, so a duplicate or blank entry is dropped without any
		/// message. The quantity is stored as entered.
		/// </summary>
		protected void dgResources_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(e.CommandName=="Add")
			{
				TextBox tbResourceName=(TextBox) e.Item.FindControl("tbResource");
				TextBox tbQty=(TextBox) e.Item.FindControl("tbQuantity");
				DataRow [] dr=tbResources.Select("ResourceName = '"+ tbResourceName.Text.Replace("'", "''") +"'");
				if((tbResourceName.Text != "") && (dr.Length <=0))
				{
					DataRow r;
					r=tbResources.NewRow();
					r["ResourceName"]=tbResourceName.Text;
					r["Quantity"]=tbQty.Text;
					tbResources.Rows.Add(r);
				}
				BindDataGrid();
			}
		}

		protected void btnAddPlan_Click(object sender, System.EventArgs e)
		{
			try
			{
				string hostName;
				string hostPassword;
				string OwnerName;
				string planName;
				string platform;

				hostName=tbHostName.Text;
				hostPassword=tbHostPassword.Text;
				OwnerName=tbOwnerName.Text;
				planName=tbPlanName.Text;
				platform=cmbPlatform.SelectedValue;

                CHCCommon hc = new CHCCommon();
				/// For Adding Resource List Method...
				XmlNode xResourceList=null;

				// Create a new XmlDocument
				XmlDocument doc = new XmlDocument();

				// xResourceList stays null when the table is empty, and in that case null is
				// passed on as the resource list.
				if(tbResources.Rows.Count>0)
				{
					xResourceList=doc.CreateNode(XmlNodeType.Element,"Resources","");
					foreach(DataRow dr in tbResources.Rows)
					{
						// ImportNode is needed because AppendChild throws when a node belongs to
						// another XmlDocument. Each call copies the node that hc.AddChildNode
						// returns into doc.
						xResourceList.AppendChild(doc.ImportNode(hc.AddChildNode(dr["ResourceName"].ToString(), dr["Quantity"].ToString(), "Resource"),true));
					}
				}

				// For Adding Optional Parameters...

				// Create a new XmlDocument
				doc=new XmlDocument();

				XmlNode xOptionalParam=doc.CreateNode(XmlNodeType.Element,"Parameters","");
				
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("PlanDescription",tbDesc.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("CancellationPolicy",tbCancel.Text),true));
				
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("Status",cmbStatus.SelectedValue),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("SetupPrice",tbSetup.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("PromotionalPrice",tbPromoPrice.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("PromotionalDuration",tbPromoDuration.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("MonthlyRecurringPrice",tbMRecPrice.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("QuarterlyRecurringPrice",tbQRecPrice.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("BiannualRecurringPrice",tbBRecPrice.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("YearlyRecurringPrice",tbYRecPrice.Text),true));
				xOptionalParam.AppendChild(doc.ImportNode(hc.AddParameter("DefaultDuration",tbDefDuration.Text),true));
				
				Response res = new Response();

				res = AddPlan(hostName, hostPassword, OwnerName, planName, platform, xResourceList, xOptionalParam);
				
				// If AddPlan returns null after a failed call, reading ErrorDescription throws,
				// and the catch below shows the generic message.
				lblError.Visible = true;
				lblError.Text = res.ErrorDescription;
				if (res.Status) {
					lblError.ForeColor = Color.Green;
				} else {
					lblError.ForeColor = Color.Red;
				}
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Wraps the proxy call so that any exception, connection failures included, comes back as
		/// a null Response rather than reaching the button handler.
		/// </summary>
		private Response AddPlan(string strHostUserName, string strHostPassword, string strOwnerName, string strPlanName, string strPlatform, XmlNode xResourceList, XmlNode xOptionalParam)
		{
			//Create A response Object
			Response res = new Response();
			try
			{
				//Create a service refrence of CHCAPI webservice
				PlanManager svr = new PlanManager();

				//Call the AddPlan method from webservice
				res = svr.AddPlan(strHostUserName, strHostPassword, strOwnerName, strPlanName, strPlatform, xResourceList, xOptionalParam);

				//Return a collection of errorcode and error description with success or failure
			}
			catch
			{
				//Return null if some exception occurs.
				res = null;
			}
			return res;
		}

		protected void btnAddPlanSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string hostName;
				string hostPassword;
				string OwnerName;
				string planName;
				string platform;

				hostName=tbHostName.Text;
				hostPassword=tbHostPassword.Text;
				OwnerName=tbOwnerName.Text;
				planName=tbPlanName.Text;
				platform=cmbPlatform.SelectedValue;

				CHCCommon hc = new CHCCommon();
				/// For Adding Resource List Method...
				XmlNode xResourceList=null;

				// Create a new XmlDocument
				XmlDocument doc = new XmlDocument();

				if(tbResources.Rows.Count>0)
				{
					xResourceList=doc.CreateNode(XmlNodeType.Element,"Resources","");
					foreach(DataRow dr in tbResources.Rows)
					{
						xResourceList.AppendChild(doc.ImportNode(hc.AddChildNode(dr["ResourceName"].ToString(), dr["Quantity"].ToString(), "Resource"),true));
					}
				}

				// For Adding Optional Parameters...

				string strOptionalParam = "";
                // Each value is escaped for XML text. For example, A&B<C becomes A&amp;B&lt;C.
                strOptionalParam += "<Parameters>" +
                "<Parameter Name=\"PlanDescription\">" + SecurityElement.Escape(tbDesc.Text) + "</Parameter>" +
                "<Parameter Name=\"CancellationPolicy\">" + SecurityElement.Escape(tbCancel.Text) + "</Parameter>" +
                "<Parameter Name=\"Status\">" + SecurityElement.Escape(cmbStatus.SelectedValue) + "</Parameter>" +
                "<Parameter Name=\"SetupPrice\">" + SecurityElement.Escape(tbSetup.Text) + "</Parameter>" +
                "<Parameter Name=\"PromotionalPrice\">" + SecurityElement.Escape(tbPromoPrice.Text) + "</Parameter>" +
                "<Parameter Name=\"PromotionalDuration\">" + SecurityElement.Escape(tbPromoDuration.Text) + "</Parameter>" +
                "<Parameter Name=\"MonthlyRecurringPrice\">" + SecurityElement.Escape(tbMRecPrice.Text) + "</Parameter>" +
                "<Parameter Name=\"QuarterlyRecurringPrice\">" + SecurityElement.Escape(tbQRecPrice.Text) + "</Parameter>" +
                "<Parameter Name=\"BiannualRecurringPrice\">" + SecurityElement.Escape(tbBRecPrice.Text) + "</Parameter>" +
                "<Parameter Name=\"YearlyRecurringPrice\">" + SecurityElement.Escape(tbYRecPrice.Text) + "</Parameter>" +
                "<Parameter Name=\"DefaultDuration\">" + SecurityElement.Escape(tbDefDuration.Text) + "</Parameter>" +
                "</Parameters>";

                Response res = new Response();
                // With no resources, an empty string is sent, so the envelope carries an empty
                // ResourceList element instead of leaving it out.
                string strResourceList = (xResourceList != null) ? xResourceList.OuterXml : "";
                string resData = AddPlan_SOAP(hostName, hostPassword, OwnerName, planName, platform, strResourceList, strOptionalParam);
                // An empty string means AddPlan_SOAP caught an exception or the request returned
                // nothing.
                if(resData != "")
                {
					lblError.Visible = true;
					lblError.Text = hc.GetNodeValue(resData, "ErrorDescription");
					// Boolean.Parse accepts only true or false, ignoring case and surrounding
					// white space. Any other text throws FormatException, and the catch below
					// handles it.
					bool resStatus = Boolean.Parse(hc.GetNodeValue(resData, "Status"));
					if (resStatus) lblError.ForeColor=Color.Green; else lblError.ForeColor=Color.Red;	
				}
				else
				{
					lblError.Visible = true;
					lblError.Text = "Unable to connect HC7API";
					lblError.ForeColor = Color.Red;
				}                    
			}
			catch
			{
				lblError.Visible = true;
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		private string AddPlan_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strPlanName, string strPlatform, string strResourceList, string strOptionalParam)
		{            
			// The APIURL setting is joined to the page name with no separator, so it needs its own
			// trailing slash. This line is outside the try, so a missing setting throws here and
			// the caller's catch reports it.
			string strURL = ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=AddPlan";
			CHCCommon hc = null;

    		string strResponse = "";

			try
			{                
				hc = new CHCCommon();
				
				string strSOAP;                            
				 strSOAP = "<?xml version='1.0' encoding='utf-8'?>" +
				 "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
				 "<soap:Body>" +
				 "<AddPlan xmlns='http://tempuri.org/'>" +
				 "<HostUserName>" + SecurityElement.Escape(strHostUserName) + "</HostUserName>" + 
				 "<HostPassword>" + SecurityElement.Escape(strHostPassword) + "</HostPassword>" + 
				 "<OwnerName>" + SecurityElement.Escape(strOwnerName) + "</OwnerName>" + 
				 "<PlanName>" + SecurityElement.Escape(strPlanName) + "</PlanName>" + 
				 "<Platform>" + SecurityElement.Escape(strPlatform) + "</Platform>" + 
				 "<ResourceList>" + strResourceList + "</ResourceList>" +
				 "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
				 "</AddPlan>" +
				 "</soap:Body>" +
				 "</soap:Envelope>";

                strResponse = hc.SendRequest(strSOAP, "AddPlan", strURL);
			}
			catch
			{
				// Any failure while building or sending becomes an empty string, which the caller
				// reports as a connection failure.
				strResponse = "";
			}

			return strResponse;
		}
    }
}
