/*
 * Deletes a sold plan, identified by a numeric ID, through either a direct PlanManager call or a
 * hand-built SOAP request to PlanManager.asmx under the configured APIURL. Page_Load caps the ID
 * range validator on the first request. Each button handler parses the ID with Int32.Parse, calls
 * its helper, and reports ErrorDescription in lblError, green for a true Status and red otherwise.
 * Parse errors, null results and unreadable replies all fall to the same red generic message.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration;
using System.Security;
using ElroLix.Common;

namespace ElroLix.PlanManager
{
	public class PMDeleteSoldPlan : System.Web.UI.Page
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
		protected System.Web.UI.WebControls.Button btnDeleteSoldPlan;
		protected System.Web.UI.WebControls.Button btnDeleteSoldPlanSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;

		protected ElroLix.Includes.Footer Footer;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Plan Manager - GetDeleteSoldPlan";
			if(!Page.IsPostBack)
			{
				// Caps accepted IDs at 2147483647, the largest value Int32.Parse can return, so
				// larger inputs are flagged by the validator. MaximumValue is held in view state,
				// so setting it on the first request carries over to postbacks.
				RVtbSoldPlanID.MaximumValue=Int32.MaxValue.ToString();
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnDeleteSoldPlan_Click(object sender, System.EventArgs e)
		{
			try
			{											 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				// Int32.Parse throws FormatException for non-numeric text and OverflowException
				// for values past Int32.MaxValue, such as 3000000000. Either one reaches the catch
				// and shows the generic message.
				int nSoldPlanID=Int32.Parse(tbSoldPlanID.Text);

				CHCCommon HCCom=new CHCCommon();

				Response HostResponse=new Response();
				// A null from DeleteSoldPlan makes the ErrorDescription read throw, which also
				// routes to the catch.
				HostResponse=this.DeleteSoldPlan(strHostUserName,strHostPassword,strOwnerName,nSoldPlanID);
				lblError.Visible=true;
				lblError.Text=HostResponse.ErrorDescription;
				if(HostResponse.Status)
				{
					lblError.ForeColor=Color.Green;
				}
				else
				{
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Passes the ID before the owner name, which is PlanManager.DeleteSoldPlan's order rather
		/// than this method's, and passes null as the last argument. Any exception becomes a null
		/// return.
		/// </summary>
		public Response DeleteSoldPlan(string strHostUserName,string strHostPassword,string strOwnerName, int nSoldPlanID)
		{
			Response HostResponse=new Response();
			try
			{
				ElroLix.PlanManager.PlanManager PlanObj=new ElroLix.PlanManager.PlanManager();

				HostResponse=PlanObj.DeleteSoldPlan(strHostUserName,strHostPassword,nSoldPlanID,strOwnerName,null);
			}
			catch
			{
				return null;
			}
			
			return HostResponse;
		}

		/// <summary>
		/// An empty reply string is reported as a connection failure. Otherwise ErrorDescription
		/// and Status are read out of the XML text.
		/// </summary>
		protected void btnDeleteSoldPlanSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				// A bad ID fails here, before any request is built.
				int nSoldPlanID=Int32.Parse(tbSoldPlanID.Text);
				string strOptionalParam="";

				strOptionalParam="";

				Response HostResponse=new Response();
				string strXML=this.DeleteSoldPlan_SOAP(strHostUserName,strHostPassword,strOwnerName,nSoldPlanID,strOptionalParam);
				if(strXML!="")
				{
					CHCCommon HCCom=new CHCCommon();

					lblError.Visible=true;
					lblError.Text=HCCom.GetNodeValue(strXML,"ErrorDescription");
					// Boolean.Parse accepts only True or False, ignoring case. Any other Status
					// text throws and ends in the catch below.
					bool Status=Boolean.Parse(HCCom.GetNodeValue(strXML,"Status"));
					if(Status)
					{
						lblError.ForeColor=Color.Green;
					}
					else
					{
						lblError.ForeColor=Color.Red;
					}
				}
				else
				{
					lblError.Visible=true;
					lblError.Text="Unable to connect HC7API";
					lblError.ForeColor=Color.Red;
				}
			}
			catch
			{
				lblError.Visible=true;
				lblError.Text="Some unhandled exception occurred.";
				lblError.ForeColor=Color.Red;
			}
		}

		/// <summary>
		/// Returns the reply XML, or an empty string if building or sending throws. A missing
		/// APIURL key throws before the try and reaches the caller's catch instead.
		/// </summary>
		private string DeleteSoldPlan_SOAP(string strHostUserName,string strHostPassword,string strOwnerName, int nSoldPlanID, string strOptionalParam)
		{
			// APIURL is concatenated directly with the endpoint name, so it must end with a slash.
			string ProdURIORG=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"PlanManager.asmx?op=DeleteSoldPlan";
			CHCCommon HCCom=null;
			string strXML="";

			try
			{
				HCCom=new CHCCommon();
				// Text fields are escaped with SecurityElement.Escape; the integer ID needs no
				// escaping. SoldPlanID comes before OwnerName in the envelope, the reverse of this
				// method's parameter order.
				string postData =
					"<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<DeleteSoldPlan xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<SoldPlanID>"+nSoldPlanID+"</SoldPlanID>"
					+"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</DeleteSoldPlan>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				strXML=HCCom.SendRequest(postData,"DeleteSoldPlan",ProdURIORG);
			}
			catch
			{
				strXML="";
			}
			
			return strXML;
		}
	}
}
