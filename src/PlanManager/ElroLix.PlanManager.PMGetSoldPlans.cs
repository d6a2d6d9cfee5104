/*
 * Looks up the plans sold to a customer for a hosting owner and shows them in a grid, either
 * through an in-process PlanManager call or through a SOAP request to PlanManager.asmx under the
 * APIURL setting. Both button handlers read credentials, owner and customer name from text boxes
 * and send the name as a CustomerName parameter. They keep the reply XML in Session["XML"], colour
 * lblError by the returned status, and bind the first result table to dgServers when it has rows.
 * The string overload of GetSoldPlans sends its own request with fixed credentials and owner and
 * returns a single SoldPlanID.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Configuration; 
using System.Xml;
using ElroLix.Common;

namespace ElroLix.PlanManager
{
	/// <summary>
	/// Summary description for GetSoldPlans.
	/// </summary>
	public class PMGetSoldPlans : System.Web.UI.Page
	{
		/// <summary>
		/// Page_Load sets its Heading on every request, postbacks included.
		/// </summary>
		protected ElroLix.Includes.Header header;
		protected System.Web.UI.WebControls.Label lblError;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox tbHostName;
	    protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostName;
	    protected System.Web.UI.WebControls.TextBox tbHostPassword;
	    protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbHostPassword;
	    protected System.Web.UI.WebControls.TextBox tbOwnerName;
	    protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbOwnerName;
	    protected System.Web.UI.WebControls.TextBox tbUserName;
	    protected System.Web.UI.WebControls.Button btnGetSoldPlans;
	    protected System.Web.UI.WebControls.Button btnGetSoldPlansSOAP;
		/// <summary>
		/// This table cell holds the grid; it is hidden on the first load and shown only after a
		/// lookup whose first result table has at least one row.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlTableCell tdGrid;
		protected System.Web.UI.WebControls.DataGrid dgServers;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Iframe1;	   
		protected System.Web.UI.HtmlControls.HtmlAnchor aSwitch;
		protected System.Web.UI.WebControls.Label lblInfo;	   
		protected ElroLix.Includes.Footer Footer;

        protected void Page_Load(object sender, System.EventArgs e)
		{
			header.Heading="Plan Manager - GetSoldPlans";
			// Only the first, non-postback load hides the grid here; on postbacks the button
			// handlers set its visibility.
			if (!this.Page.IsPostBack) 
			{
				tdGrid.Visible = false;
			}//if (!this.Page.IsPostBack) 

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

		protected void btnGetSoldPlans_Click(object sender, System.EventArgs e)
		{
            try
            {
                CHCCommon common;
                string strHostUserNamePM = tbHostName.Text;
                string strHostPasswordPM = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;

                common = new CHCCommon();

                // Builds a detached Parameters element, owned by xParam, to hold the optional
                // lookup parameters.
                XmlDocument xParam = new XmlDocument();
                XmlNode xParam1 = xParam.CreateNode(XmlNodeType.Element, "Parameters", "");

                // The node returned by AddParameter is deep-imported into xParam before it is
                // appended, because AppendChild only accepts nodes created by or imported into the
                // same document.
                xParam1.AppendChild(xParam.ImportNode(common.AddParameter("CustomerName", tbUserName.Text), true));
                Response response = new Response();
                // Returns null if PlanManager throws; reading ErrorDescription below then throws,
                // and the catch shows the generic message.
                response = GetSoldPlans(strHostUserNamePM, strHostPasswordPM, strOwnerName, xParam1);

                lblError.Visible = true;
                lblError.Text = response.ErrorDescription;
                if (response.Status == true)
                    lblError.ForeColor = Color.Green;
                else
                    lblError.ForeColor = Color.Red;

                // A null Result makes this line throw and land in the catch, which replaces the
                // status message just shown.
                string strXML = response.Result.OuterXml;

                // Keeps the result XML in session state under XML so that later requests in the
                // same session can read the last lookup; each lookup from either button overwrites
                // it.
                Session["XML"] = strXML;

                if (strXML != "")
                {
                    DataSet dsTemp = common.GetDatasetFromXML(strXML);
                    // The grid is bound only when the first table has at least one row; otherwise
                    // it is hidden.
                    if (dsTemp != null
                        && dsTemp.Tables.Count > 0
                        && dsTemp.Tables[0].Rows.Count > 0)
                    {
                        dgServers.DataSource = dsTemp;
                        dgServers.DataBind();
                        tdGrid.Visible = true;
                    }//if (dsTemp != null) 
                    else
                    {
                        tdGrid.Visible = false;
                        if (response.Status == true)
                        {
                            // Drops the last character of the description before appending the
                            // note, so Success. becomes Success ,No record found. An empty
                            // description makes Substring throw, which ends in the generic error
                            // message.
                            lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                        }
                    }
                }//if (strXML != "") 
            }//try 
            catch (Exception ex)
            {
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }//catch(Exception ex)

        }//btnGetSoldPlans_Click

		#region Responses
        /// <summary>
        /// Wraps the in-process PlanManager call; any exception is swallowed and comes back as a
        /// null Response, which makes the caller fall into its catch.
        /// </summary>
        public Response GetSoldPlans(string strHostUserName, string strHostPassword, string strOwnerName, System.Xml.XmlNode xOptionalParam)
        {
            Response objResponse = new Response();

            try
            {
                PlanManager planManager = new PlanManager();
                objResponse = planManager.GetSoldPlans(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);
            }//try
            catch (Exception ex)
            {
                objResponse = null;
            }//catch()

            return objResponse;
        }//public Response GetSoldPlans(string strHostUserName, string strHostPassword, string strOwnerName, System.Xml.XmlNode xOptionalParam)

        /// <summary>
        /// Sends the lookup for one customer name and returns one of three results: the SoldPlanID
        /// of the first result row when the result has rows, the raw SOAP reply when there is no
        /// result XML or no rows, or the exception text when the try throws. For example, a first
        /// row with SoldPlanID 17 returns 17.
        /// </summary>
        public string GetSoldPlans(string userName)
        {
            string strHostUserName = "<HOST_USER_NAME>";
            string strHostPassword = "<HOST_PASSWORD>";

            // This is read before the try, so a missing APIURL setting throws
            // NullReferenceException to the caller instead of returning exception text.
            string strLocation = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString();
            string strOwnerName = "sampleowner";
            strLocation += "PlanManager.asmx?op=GetSoldPlans";
            CHCCommon oCommon = null;
            string strXML = "";
            string strParameter = "";
            // Only the customer name is escaped; the Parameters markup around it goes into
            // OptionalParam as XML.
            strParameter = "<Parameters><Parameter Name=\"CustomerName\">" + System.Security.SecurityElement.Escape(userName) + "</Parameter></Parameters>";
            try
            {
                oCommon = new CHCCommon();

                string strSOAP;                                  
                // Here the host credentials and owner are fixed literals, not values taken from
                // the page.
                strSOAP = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetSoldPlans xmlns='http://tempuri.org/'><HostUserName>" + strHostUserName + "</HostUserName><HostPassword>" + strHostPassword + "</HostPassword><OwnerName>" + strOwnerName + "</OwnerName><OptionalParam>" + strParameter + "</OptionalParam></GetSoldPlans></soap:Body></soap:Envelope>";

                strXML = oCommon.SendRequest(strSOAP, "GetSoldPlans", strLocation);

                //Check for ExtractResult XML
                string strResultXML;           
                // ExtractResultXML pulls the result portion out of the SOAP reply; an empty string
                // means there is nothing to turn into a DataSet, and strXML stays as the raw
                // reply.
                strResultXML = oCommon.ExtractResultXML(strXML); 

                if (strResultXML != "")
                {    
                    DataSet dsTemp = oCommon.GetDatasetFromXML(strResultXML);
                    if(dsTemp != null
                        && dsTemp.Tables.Count >0
                        && dsTemp.Tables[0].Rows.Count >0)
                    {                        
                        // If the first table has no SoldPlanID column, the indexer throws
                        // ArgumentException, which the catch turns into the returned exception
                        // text.
                        strXML = dsTemp.Tables[0].Rows[0]["SoldPlanID"].ToString();                                               
                    }       
                }              
            }//try
            catch (Exception ex)
            {
                strXML = ex.ToString();
            }//catch

            return strXML;
        }//public string GetSoldPlans(string userName)

		#endregion

        /// <summary>
        /// Reads the status and description from the SOAP reply with GetNodeValue, then extracts
        /// the result XML and binds it to the grid as the in-process handler does.
        /// </summary>
        protected void btnGetSoldPlansSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                GetSoldPlans(tbUserName.Text);

                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;

                string strOptionalParam = "";
                // The customer name is escaped inside the Parameter element, while the surrounding
                // markup stays unescaped so GetSoldPlans_SOAP can embed it in OptionalParam as
                // XML.
                strOptionalParam = "<Parameters><Parameter Name=\"CustomerName\">" + System.Security.SecurityElement.Escape(tbUserName.Text) + "</Parameter></Parameters>";
                Response response = new Response();
                //Call GetSoldPlans
                string strXML = GetSoldPlans_SOAP(strHostUserName, strHostPassword, strOwnerName, strOptionalParam);

                if (strXML != "")
                {
                    // On this route the whole SOAP reply goes into session, not only the result
                    // XML as in the in-process handler.
                    Session["XML"] = strXML;
                    CHCCommon oCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = oCommon.GetNodeValue(strXML, "ErrorDescription");
                    // bool.Parse accepts only True or False, ignoring case and surrounding white
                    // space; anything else throws FormatException and ends in the generic error
                    // message.
                    bool status = bool.Parse(oCommon.GetNodeValue(strXML, "Status"));
                    if (status == true)
                        lblError.ForeColor = Color.Green;
                    else
                        lblError.ForeColor = Color.Red;

                    string strResultXML = oCommon.ExtractResultXML(strXML);

                    // When there is no result XML, this block is skipped and only the status
                    // message is shown.
                    if (strResultXML != "")
                    {
                        DataSet dsTemp = oCommon.GetDatasetFromXML(strResultXML);
                        if (dsTemp != null
                            && dsTemp.Tables.Count > 0
                            && dsTemp.Tables[0].Rows.Count > 0)
                        {
                            dgServers.DataSource = dsTemp;
                            dgServers.DataBind();
                            tdGrid.Visible = true;
                        }//if (dsTemp != null) 
                        else
                        {
                            tdGrid.Visible = false;
                            if (status == true)
                            {
                                // Same trim as in the in-process handler: the description loses
                                // its last character before the note is appended.
                                lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                            }
                        }
                    }
                }//if (strXML != "")
                else
                {
                    lblError.Visible = true;
                    // An empty reply comes from the catch in GetSoldPlans_SOAP and is reported as
                    // a connection failure.
                    lblError.Text = "Unable to connect HC7API";
                    lblError.ForeColor = Color.Red;
                }
            }//try 
            catch
            {
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }//catch()
        }//protected void btnGetSoldPlansSOAP_Click(object sender, System.EventArgs e)


        /// <summary>
        /// Posts the lookup envelope and returns the raw reply, or an empty string when building or
        /// sending throws; the APIURL read happens before the try, so a missing setting throws to
        /// btnGetSoldPlansSOAP_Click instead.
        /// </summary>
        private string GetSoldPlans_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strOptionalParam)
        {
            string strLocation = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=GetSoldPlans";
            CHCCommon oCommon = null;
            string strXML = "";
            try
            {
                oCommon = new CHCCommon();

                string strSOAP;


                // Credentials and owner pass through SecurityElement.Escape so that characters
                // such as & or < cannot break the envelope, while strOptionalParam is inserted
                // as-is because it already holds the Parameters markup.
                strSOAP = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><GetSoldPlans xmlns='http://tempuri.org/'><HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName><HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword><OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName><OptionalParam>" + strOptionalParam + "</OptionalParam></GetSoldPlans></soap:Body></soap:Envelope>";


                strXML = oCommon.SendRequest(strSOAP, "GetSoldPlans", strLocation);

            }//try
            catch
            {
                strXML = "";
            }//catch

            return strXML;
        }//private string GetSoldPlans_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strOptionalParam)
    }
}
