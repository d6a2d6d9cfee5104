/*
 * Form page that deletes a hosting plan by one of two routes, chosen by which button is pressed.
 * btnDeletePlan_Click passes the textbox values to DeletePlan, which calls the in-process
 * PlanManager and hands back its Response. btnDeletePlanSOAP_Click instead goes through
 * DeletePlan_SOAP, which posts a hand-built SOAP envelope to the configured API address and
 * returns the raw reply string. Both handlers show the outcome in lblError, green when the status
 * is true and red otherwise, and show a generic message when anything throws.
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
using System.Configuration;

namespace ElroLix.PlanManager
{
	/// <summary>
	/// Summary description for PMDeletePlan.
	/// </summary>
	public class PMDeletePlan : System.Web.UI.Page
	{
        #region Controls
        /// <summary>
        /// Shared result label for both routes; each handler sets Visible, Text and ForeColor
        /// together.
        /// </summary>
        protected Label lblError;
        protected HtmlForm Form1;
        protected TextBox tbHostName;
        protected RequiredFieldValidator RFVtbHostName;
        protected TextBox tbHostPassword;
        protected RequiredFieldValidator RFVtbHostPassword;
        protected TextBox tbOwnerName;
        protected RequiredFieldValidator RFVtbOwnerName;
        protected TextBox tbPlanName;
        protected RequiredFieldValidator RFVtbPlanName;
        protected Button btnDeletePlan;
        protected Button btnDeletePlanSOAP;
        protected Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
        protected ElroLix.Includes.Header header;
        #endregion Controls
        /*********************** CODE ***********************/
        #region Page_Load
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs on every request, postbacks included, so the heading is set again before the
            // click handlers run.
            header.Heading = "Plan Manager - DeletePlan";
        }
        #endregion Page_Load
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
        #region DeletePlan
        protected void btnDeletePlan_Click(object sender, EventArgs e)
        {
            try
            {
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strPlanName = tbPlanName.Text;
                string strOwnerName = tbOwnerName.Text;
                CHCCommon objCHCCommon = new CHCCommon();

                Response objResponse = new Response();
                // DeletePlan returns null when the manager throws. Reading ErrorDescription on
                // null then throws here and lands in the catch below, which shows the generic
                // message.
                objResponse = DeletePlan(strHostName, strHostPassword, strOwnerName, strPlanName);
                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                if (objResponse.Status == true)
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
        /// Watch the argument order: the manager takes the plan name before the owner name, unlike
        /// this method's own parameter list. The trailing null leaves its optional argument empty.
        /// </summary>
        public Response DeletePlan(string strHostUserName, string strHostPassword, string strOwnerName, string strPlanName)
        {
            Response objResponse = new Response();
            try
            {
                PlanManager objPlanManager = new PlanManager();
                objResponse = objPlanManager.DeletePlan(strHostUserName, strHostPassword, strPlanName, strOwnerName, null);
            }
            catch
            {
                // Failure reaches the caller as null rather than as a Response with a false
                // status.
                objResponse = null;
            }
            return objResponse;
        }
        #endregion DeletePlan
        #region DeletePlan_SOAP
        protected void btnDeletePlanSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strPlanName = tbPlanName.Text;
                string strOwnerName = tbOwnerName.Text;
                // The delete call sends no optional parameters, so the OptionalParam element goes
                // out empty.
                string strOptionalParam = "";

                strOptionalParam = "";

                Response objResponse = new Response();
                // An empty reply means DeletePlan_SOAP could not build or send the request.
                string strSOAPResponse = DeletePlan_SOAP(strHostUserName, strHostPassword, strOwnerName, strPlanName, strOptionalParam);
                if (strSOAPResponse != "")
                {
                    CHCCommon objCHCCommon = new CHCCommon();
                    lblError.Visible = true;
                    // ErrorDescription and Status are both looked up by node name in the raw reply
                    // string.
                    lblError.Text = objCHCCommon.GetNodeValue(strSOAPResponse, "ErrorDescription");
                    // bool.Parse accepts only "True" or "False" (any case, surrounding whitespace
                    // allowed). Any other value throws, and the catch then shows the generic
                    // message.
                    bool iStatus = bool.Parse(objCHCCommon.GetNodeValue(strSOAPResponse, "Status"));
                    if (iStatus == true)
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
                    // Shown whenever the SOAP helper returned an empty string.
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

        private string DeletePlan_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strPlanName, string strOptionalParam)
        {
            // The APIURL setting is used as a base address that the service file and operation are
            // appended to directly, so it must already end with a path separator. A missing
            // setting makes ToString throw outside the try, and that exception reaches the click
            // handler's catch.
            string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "PlanManager.asmx?op=DeletePlan";
            CHCCommon objCHCCommon = null;
            string strResponse = "";
            try
            {
                objCHCCommon = new CHCCommon();
                // Each user value goes through SecurityElement.Escape, which turns <, >, &, quotes
                // and apostrophes into entities so the value stays text inside its element.
                // strOptionalParam is inserted as given, so any markup in it becomes child
                // elements of OptionalParam.
                string strSOAPRequest = ("<?xml version='1.0' encoding='utf-8'?>" +
                            "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                            "<soap:Body>" +
                            "<DeletePlan xmlns='http://tempuri.org/'>" +
                            "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                            "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                            "<PlanName>" + System.Security.SecurityElement.Escape(strPlanName) + "</PlanName>" +
                            "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                            "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
                            "</DeletePlan>" +
                            "</soap:Body>" +
                            "</soap:Envelope>");
                // The operation name is passed along with the body and the URL. Any exception
                // while sending collapses into the empty string that the caller checks.
                strResponse = objCHCCommon.SendRequest(strSOAPRequest, "DeletePlan", strURL);
            }
            catch
            {
                strResponse = "";
            }
            return strResponse;
        }
        #endregion DeletePlan_SOAP	
    }
}
