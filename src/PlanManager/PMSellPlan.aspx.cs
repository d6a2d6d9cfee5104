/*
 * Sells a plan to a customer by one of two routes, each with its own button. One is a direct call
 * through a local PlanManager object that returns a Response. The other is a hand-built SOAP
 * envelope posted to PlanManager.asmx at the configured API base address. Both routes read the
 * same text boxes and send the same three optional parameters in the same order. Each helper turns
 * its own exceptions into a null result or an empty string, and each click handler catches
 * everything else. The outcome is shown in lblError, green for success and red for failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace ElroLix.PlanManager
{
	/// <summary>
	/// Code-behind whose protected fields are bound by ASP.NET to the page's controls with the same
	/// IDs.
	/// </summary>
	public class PMSellPlan : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
		protected System.Web.UI.WebControls.TextBox tbHostPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
		protected System.Web.UI.WebControls.TextBox tbPlanName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbPlanName;
		protected System.Web.UI.WebControls.TextBox tbUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbUserName;
		protected System.Web.UI.WebControls.TextBox tbQuantity;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbQuantity;
		protected System.Web.UI.WebControls.RangeValidator RVtbQuantity;
		protected System.Web.UI.WebControls.TextBox tbSDiscount;
		protected System.Web.UI.WebControls.RangeValidator RVtbSDiscount;
		protected System.Web.UI.WebControls.TextBox tbRecDiscount;
		protected System.Web.UI.WebControls.RangeValidator RVtbRecDiscount;
		protected System.Web.UI.WebControls.TextBox tbRecDuration;
		protected System.Web.UI.WebControls.RangeValidator RVtbRecDuration;
		protected System.Web.UI.WebControls.Button btnSellPlan;
		protected System.Web.UI.WebControls.Button btnSellPlanSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;
		protected System.Web.UI.WebControls.TextBox tbOwnerName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
		protected ElroLix.Includes.Header header;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Page_Load runs on every request, postbacks included, and before any button handler,
            // so the heading is set again each time.
            header.Heading = "Plan Manager - SellPlan";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so anything it wires is in place when
			// the Init event is raised; here it does nothing.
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

		/// <summary>
		/// Direct route: collects the form values, builds a Parameters container, calls SellPlan
		/// and shows the service's description.
		/// </summary>
		protected void btnSellPlan_Click(object sender, System.EventArgs e)
		{
			try
			{
				ElroLix.Common.CHCCommon CommonObj = new ElroLix.Common.CHCCommon();

				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strPlanName = tbPlanName.Text;
				string strCustomerName = tbUserName.Text;
				// Int32.Parse throws FormatException for empty or non-numeric text such as "abc",
				// and OverflowException past the Int32 range such as "3000000000"; either lands in
				// the catch below as the generic message.
				int nQuantity = Int32.Parse(tbQuantity.Text);
			
				XmlDocument doc = new XmlDocument();
				// The Parameters element is created by doc but never added to it; it only serves
				// as the container passed on as xOptionalParam.
				XmlNode nxOptionalParam = doc.CreateNode(XmlNodeType.Element, "Parameters", "");

				// Each AddParameter result is imported deep into doc before appending, because
				// AppendChild throws when the child was created by a different XmlDocument. The
				// discount and duration texts are passed unchanged, with no number check here.
				nxOptionalParam.AppendChild(doc.ImportNode(CommonObj.AddParameter("SetupDiscount", tbSDiscount.Text), true));
				nxOptionalParam.AppendChild(doc.ImportNode(CommonObj.AddParameter("RecurringDiscount", tbRecDiscount.Text), true));
				nxOptionalParam.AppendChild(doc.ImportNode(CommonObj.AddParameter("RecurringDuration", tbRecDuration.Text), true));

				Response response = new Response();
				// SellPlan returns null when the PlanManager call throws; reading ErrorDescription
				// on null then throws, so that failure also shows as the generic message.
				response = SellPlan(strHostUserName, strHostPassword, strPlanName, 
					strCustomerName, nQuantity, nxOptionalParam);

				lblError.Visible = true;
				lblError.Text = response.ErrorDescription;

				// Status picks only the colour; the text is the service's ErrorDescription in both
				// cases.
				if (response.Status == true)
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
				lblError.Text = "Some unhandled exception occurred.";
				lblError.ForeColor = Color.Red;
			}
		}

		/// <summary>
		/// Public wrapper around PlanManager.SellPlan that turns any exception into a null return
		/// instead of a Response, so a caller must check for null before reading it.
		/// </summary>
		public Response SellPlan(string strHostUserName,string strHostPassword, 
			string strPlanName,string strCustomerName, int nQuantity, XmlNode xOptionalParam)
		{
			Response oResponse = new Response();
    
			try 
			{     
				// Instantiate a PlanManger class
				PlanManager objPlanManager = new PlanManager();

				// Call the method to retrive SellPlan response
				oResponse = objPlanManager.SellPlan(strHostUserName, strHostPassword, strPlanName, 
					strCustomerName, nQuantity, xOptionalParam);
			} 
			catch 
			{
				oResponse = null;
			}
			return oResponse;     
		}

		/// <summary>
		/// SOAP route: takes the same inputs as btnSellPlan_Click, but writes the optional
		/// parameters as an XML string and reads the reply as raw XML text.
		/// </summary>
		protected void btnSellPlanSOAP_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strPlanName = tbPlanName.Text;
				string strCustomerName = tbUserName.Text;
				int nQuantity = Int32.Parse(tbQuantity.Text);
				string strOptionalParam = "";

				// SecurityElement.Escape replaces <, >, &, quote and apostrophe with entities.
				// Each value needs it because SellPlan_SOAP inserts this whole string into the
				// envelope unescaped, so the Parameters element travels as real XML.
				strOptionalParam = "<Parameters>" 
					+ "<Parameter Name=\"SetupDiscount\">" + System.Security.SecurityElement.Escape(tbSDiscount.Text) + "</Parameter>"
					+ "<Parameter Name=\"RecurringDiscount\">" + System.Security.SecurityElement.Escape(tbRecDiscount.Text) + "</Parameter>"
					+ "<Parameter Name=\"RecurringDuration\">" + System.Security.SecurityElement.Escape(tbRecDuration.Text) + "</Parameter>"
					+ "</Parameters>";

				Response response = new Response();


				// Call the method to retrive SellPlan response in SOAP format
				string strResult = SellPlan_SOAP(strHostUserName, strHostPassword, strPlanName
					, strCustomerName, nQuantity, strOptionalParam);

				// An empty result is what SellPlan_SOAP returns when building or sending the
				// request throws, so it is reported as a connection failure.
				if (strResult != "")
				{
					ElroLix.Common.CHCCommon oElroLixCommon = new ElroLix.Common.CHCCommon();

					lblError.Visible = true;
					lblError.Text = oElroLixCommon.GetNodeValue(strResult, "ErrorDescription");
					// bool.Parse accepts only True or False, in any case and with surrounding
					// white space; any other Status text throws and shows the generic message.
					bool flag = bool.Parse(oElroLixCommon.GetNodeValue(strResult, "Status"));

					if (flag == true)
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


        /// <summary>
        /// Builds a SOAP 1.1 SellPlan envelope in the tempuri.org namespace and posts it through
        /// CHCCommon.SendRequest with "SellPlan" as the second argument. Returns the reply text, or
        /// an empty string if anything inside the try throws.
        /// </summary>
        private string SellPlan_SOAP(string strHostUserName, string strHostPassword, string strPlanName, string strCustomerName, int nQuantity, string strOptionalParam)
        {
            // This line sits outside the try, so a missing APIURL setting throws here and reaches
            // the caller's catch as the generic message rather than the connection message. The
            // page name is appended directly, so the base must end with a path separator: a base
            // of X/ gives X/PlanManager.asmx?op=SellPlan.
            string strUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=SellPlan";

            ElroLix.Common.CHCCommon objCommon = null;
            string strResponse = "";

            try
            {

                objCommon = new ElroLix.Common.CHCCommon();
                string strReq;

                strReq = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>";
                strReq = strReq + "<soap:Body>";
                strReq = strReq + "<SellPlan xmlns='http://tempuri.org/'>";
                // Text fields are escaped one by one; an ampersand in a name becomes &amp; and
                // reads back as the original text once the XML is parsed.
                strReq = strReq + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>";
                strReq = strReq + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>";
                strReq = strReq + "<PlanName>" + System.Security.SecurityElement.Escape(strPlanName) + "</PlanName>";
                strReq = strReq + "<CustomerName>" + System.Security.SecurityElement.Escape(strCustomerName) + "</CustomerName>";
                // The quantity is an int, so it needs no escaping.
                strReq = strReq + "<Quantity>" + nQuantity + "</Quantity>";
                // Left unescaped so the caller's Parameters markup becomes child elements of
                // OptionalParam; the values inside must already be escaped.
                strReq = strReq + "<OptionalParam>" + strOptionalParam + "</OptionalParam>";
                strReq = strReq + "</SellPlan>";
                strReq = strReq + "</soap:Body>";
                strReq = strReq + "</soap:Envelope>";

                strResponse = objCommon.SendRequest(strReq, "SellPlan", strUrl);

            }
            catch
            {
                strResponse = "";
            }

            return strResponse;
        }
	}
}
