/*
 * Fetches the details of a sold plan by numeric ID, stores the returned XML in session state under
 * the key XML, and reveals the tdGrid table cell. The direct button calls
 * PlanManager.GetSoldPlanDetails and stores the OuterXml of the Response's Result node. The SOAP
 * button posts a hand-built envelope to PlanManager.asmx under APIURL and stores the whole reply
 * text. Both report ErrorDescription in lblError, green on a true Status and red otherwise.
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
	public class PMGetSoldPlanDetails : System.Web.UI.Page
	{
		protected ElroLix.Includes.Header header;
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
		protected System.Web.UI.WebControls.Button btnGetSoldPlanDetail;
		protected System.Web.UI.WebControls.Button btnGetSoldPlanDetailSOAP;
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;
		protected System.Web.UI.WebControls.Label lblInfo;

		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Plan Manager - GetSoldPlanDetails";
			// Runs on the first request only. It hides the result cell and caps the ID range at
			// 2147483647 (Int32.MaxValue), the largest value Int32.Parse accepts.
			if(!Page.IsPostBack)
			{
				tdGrid.Visible=false;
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

		protected void btnGetSoldPlanDetail_Click(object sender, System.EventArgs e)
		{
			try
			{											 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				// Non-numeric text or a value past Int32.MaxValue makes Int32.Parse throw, which
				// reaches the catch with the generic message.
				int nSoldPlanID=Int32.Parse(tbSoldPlanID.Text);

				CHCCommon HCCom=new CHCCommon();

				Response HostResponse=new Response();
				// A null from GetSoldPlanDetails makes the ErrorDescription read throw and routes
				// to the catch.
				HostResponse=GetSoldPlanDetails(strHostUserName,strHostPassword,strOwnerName,nSoldPlanID);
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
				// Result.OuterXml is read after lblError is set. A null Result throws here, the
				// catch replaces the service's message with the generic one, and the session value
				// stays as an earlier request left it.
				string response=HostResponse.Result.OuterXml;
				// The session key XML is shared with the SOAP handler, which stores the full
				// envelope reply rather than just the Result node. A reader of this key therefore
				// sees a different shape depending on which button ran last.
				Session["XML"] = response;
				// The cell is shown only for a non-empty Result; an empty one leaves its
				// visibility unchanged.
				if(response!="")
				{
					tdGrid.Visible=true;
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
		/// Passes the owner before the ID and null as the last argument. Any exception becomes a
		/// null return.
		/// </summary>
		private Response GetSoldPlanDetails(string strHostUserName,string strHostPassword,string strOwnerName, int nSoldPlanID)
		{
			Response HostResponse=new Response();
			try
			{
				ElroLix.PlanManager.PlanManager PlanObj=new ElroLix.PlanManager.PlanManager();

				HostResponse=PlanObj.GetSoldPlanDetails(strHostUserName,strHostPassword,strOwnerName,nSoldPlanID,null);
			}
			catch
			{
				return null;
			}
			
			return HostResponse;
		}

		protected void btnGetSoldPlanDetailSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				 
				string strHostUserName=tbHostName.Text;
				string strHostPassword=tbHostPassword.Text;
				string strOwnerName=tbOwnerName.Text;
				int nSoldPlanID=Int32.Parse(tbSoldPlanID.Text);
				string strOptionalParam="";

				strOptionalParam="";

				Response HostResponse=new Response();
				string strXML=GetSoldPlanDetails_SOAP(strHostUserName,strHostPassword,strOwnerName,nSoldPlanID,strOptionalParam);
				if(strXML!="")
				{
					// The reply is stored before its Status is checked, so a failed request that
					// still returns XML replaces the session value.
					Session["XML"]=strXML;
					CHCCommon HCCom=new CHCCommon();

					lblError.Visible=true;
					lblError.Text=HCCom.GetNodeValue(strXML,"ErrorDescription");
					// Boolean.Parse accepts only True or False, ignoring case. Any other Status
					// text throws and ends in the catch.
					bool Status=Boolean.Parse(HCCom.GetNodeValue(strXML,"Status"));
					if(Status)
					{
						lblError.ForeColor=Color.Green;
					}
					else
					{
						lblError.ForeColor=Color.Red;
					}

					// Unlike the direct path, the cell is shown for any non-empty reply, whatever
					// its Status.
					tdGrid.Visible=true;
				}
				else
				{
					// On a connection failure the session value and the cell's visibility are left
					// unchanged.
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
		/// Returns the reply text, or an empty string if building or sending throws. A missing
		/// APIURL key throws before the try and reaches the caller's catch.
		/// </summary>
		private string GetSoldPlanDetails_SOAP(string strHostUserName,string strHostPassword,string strOwnerName, int nSoldPlanID, string strOptionalParam)
		{
			string ProdURIORG=System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString()+"PlanManager.asmx?op=GetSoldPlanDetails";
			CHCCommon HCCom=null;
			string strXML="";

			try
			{
				HCCom=new CHCCommon();
				// Text fields are escaped with SecurityElement.Escape, so a&b becomes a&amp;b. The
				// ID is written with ToString, and OptionalParam goes in unescaped.
				string postData =
					"<?xml version='1.0' encoding='utf-8'?>"
					+"<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' "
					+"xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>"
					+"<soap:Body>"
					+"<GetSoldPlanDetails xmlns='http://tempuri.org/'>"
					+"<HostUserName>"+SecurityElement.Escape(strHostUserName)+"</HostUserName>"
					+"<HostPassword>"+SecurityElement.Escape(strHostPassword)+"</HostPassword>"
					+"<OwnerName>"+SecurityElement.Escape(strOwnerName)+"</OwnerName>"
					+"<SoldPlanID>"+nSoldPlanID.ToString()+"</SoldPlanID>"
					+"<OptionalParam>"+strOptionalParam+"</OptionalParam>"
					+"</GetSoldPlanDetails>"
					+"</soap:Body>"
					+"</soap:Envelope>";

				strXML=HCCom.SendRequest(postData,"GetSoldPlanDetails",ProdURIORG);
			}
			catch
			{
				strXML="";
			}
			return strXML;
		}
	}
}
