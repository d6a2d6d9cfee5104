/*
 * Form page that lists statistics sites for an owner, optionally narrowed to one website, and
 * shows them in a grid. One button calls the in-process StatsManager through GetStatsSites,
 * passing a Parameters XmlNode that holds WebsiteName. The other writes the same parameter as an
 * XML string and sends it through GetStatsSites_SOAP. Each handler colours lblError by status,
 * keeps the received XML in Session["XML"], converts the result into a DataSet for dgServers, and
 * shows tdGrid only when the first table has rows.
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
using ElroLix.Common;
using System.Configuration;

namespace ElroLix.StatsManager
{
	/// <summary>
	/// Summary description for SMGetStatsSites.
	/// </summary>
	public class SMGetStatsSites : System.Web.UI.Page
	{
        #region Controls
        protected ElroLix.Includes.Header header;
        protected Label lblError;
        protected HtmlForm Form1;
        protected TextBox tbHostName;
        protected RequiredFieldValidator RFVtbHostName;
        protected TextBox tbHostPassword;
        protected RequiredFieldValidator RFVtbHostPassword;
        protected TextBox tbOwnerName;
        protected RequiredFieldValidator RFVtbOwnerName;
        /// <summary>
        /// Unlike the three fields above it has no required-field validator, so an empty domain
        /// goes out as an empty WebsiteName parameter.
        /// </summary>
        protected TextBox tbDomainName;
        protected Button btnGetStatsSite;
        protected Button btnGetStatsSiteSOAP;
        /// <summary>
        /// Hidden on first load and made visible only after a bind that has at least one row.
        /// </summary>
        protected HtmlTableCell tdGrid;
        protected DataGrid dgServers;
        protected HtmlGenericControl Iframe1;
        protected HtmlAnchor aSwitch;
        protected Label lblInfo;
        protected ElroLix.Includes.Footer Footer;
        #endregion Controls
        /*********************** CODE ***********************/
        #region Page_Load
        protected void Page_Load(object sender, System.EventArgs e)
        {
            header.Heading = "Stats Manager - GetStatsSites";
            // Hidden only on the first request; after that the click handlers decide its
            // visibility.
            if (!Page.IsPostBack)
            {
                tdGrid.Visible = false;
            }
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
        #region GetStatsSites
        protected void btnGetStatsSite_Click(object sender, EventArgs e)
        {
            try
            {
                CHCCommon objCHCCommon;
                string strHostName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                objCHCCommon = new CHCCommon();
                System.Xml.XmlDocument xOriginalDoc = new System.Xml.XmlDocument();
                System.Xml.XmlNode xOptionalParam = xOriginalDoc.CreateNode(System.Xml.XmlNodeType.Element, "Parameters", "");
                // ImportNode deep-copies the node returned by AddParameter into xOriginalDoc so it
                // can be appended to the Parameters element that document created.
                xOptionalParam.AppendChild(xOriginalDoc.ImportNode(objCHCCommon.AddParameter("WebsiteName", tbDomainName.Text), true));

                Response objResponse = new Response();
                // A null return from GetStatsSites makes the next line throw, and the catch shows
                // the generic message.
                objResponse = GetStatsSites(strHostName, strHostPassword, strOwnerName, xOptionalParam);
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
                // Result is read whatever the status; if it is null, the catch handles the
                // exception.
                string strXML = objResponse.Result.OuterXml;
                // Stored before the emptiness check, so even an empty result replaces the earlier
                // session value.
                Session["XML"] = strXML;
                // An empty result leaves the grid's visibility as it was before the click.
                if (strXML != "")
                {
                    System.Data.DataSet ds = objCHCCommon.GetDatasetFromXML(strXML);
                    // Requires a non-null DataSet whose first table has at least one row before
                    // binding.
                    if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        dgServers.DataSource = ds;
                        dgServers.DataBind();
                        tdGrid.Visible = true;
                    }
                    else
                    {
                        tdGrid.Visible = false;
                        // On success with no rows, the last character of the description is
                        // dropped and a note is appended; for example "Sites listed." becomes
                        // "Sites listed ,No record found. ". An empty description makes Substring
                        // throw into the catch.
                        if (objResponse.Status == true)
                            lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                    }
                }
            }
            catch
            {
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
        }

        private Response GetStatsSites(string strHostUserName, string strHostPassword, string strOwnerName, System.Xml.XmlNode xOptionalParam)
        {
            Response objResponse = new Response();
            try
            {
                StatsManager objStatsManager = new StatsManager();
                // Any manager exception is swallowed and returned as null.
                objResponse = objStatsManager.GetStatsSites(strHostUserName, strHostPassword, strOwnerName, xOptionalParam);
            }
            catch
            {
                objResponse = null;
            }
            return objResponse;
        }
        #endregion GetStatsSites
        #region GetStatsSites_SOAP
        protected void btnGetStatsSiteSOAP_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strOptionalParam = "";

                // The domain text is escaped with SecurityElement.Escape before being placed in
                // the Parameter element. The whole string is then inserted as built inside
                // OptionalParam.
                strOptionalParam = "<Parameters>" +
                                        "<Parameter Name=\"WebsiteName\">" + System.Security.SecurityElement.Escape(tbDomainName.Text) + "</Parameter>" +
                                    "</Parameters>";

                Response objResponse = new Response();
                string strSOAPResponse = GetStatsSites_SOAP(strHostUserName, strHostPassword, strOwnerName, strOptionalParam);
                if (strSOAPResponse != "")
                {
                    // This route stores the full SOAP reply, while the direct route keeps only the
                    // result's XML.
                    Session["XML"] = strSOAPResponse;
                    CHCCommon objCHCCommon = new CHCCommon();
                    lblError.Visible = true;
                    lblError.Text = objCHCCommon.GetNodeValue(strSOAPResponse, "ErrorDescription");
                    // bool.Parse throws on anything but "True" or "False", which sends control to
                    // the catch.
                    bool iStatus = bool.Parse(objCHCCommon.GetNodeValue(strSOAPResponse, "Status"));
                    if (iStatus == true)
                    {
                        lblError.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = Color.Red;
                    }
                    // Takes the result part out of the envelope. An empty string skips binding and
                    // leaves tdGrid unchanged.
                    string strResult = objCHCCommon.ExtractResultXML(strSOAPResponse);
                    if (strResult != "")
                    {
                        System.Data.DataSet ds = objCHCCommon.GetDatasetFromXML(strResult);
                        if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            dgServers.DataSource = ds;
                            dgServers.DataBind();
                            tdGrid.Visible = true;
                        }
                        else
                        {
                            tdGrid.Visible = false;
                            // The same last-character trim and no-record note as the direct route,
                            // applied only when the status was true.
                            if (iStatus == true)
                                lblError.Text = lblError.Text.Substring(0, lblError.Text.Length - 1) + " ,No record found. ";
                        }
                    }
                }
                else
                {
                    lblError.Visible = true;
                    // Reached when GetStatsSites_SOAP returned an empty string, its only way of
                    // reporting failure.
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

        private string GetStatsSites_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strOptionalParam)
        {
            // APIURL is a base address with "StatsManager.asmx?op=GetStatsSites" appended
            // directly. A missing setting throws here, outside the try, and the caller's catch
            // handles it.
            string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "StatsManager.asmx?op=GetStatsSites";
            CHCCommon objCHCCommon = null;
            string strResponse = "";
            try
            {
                objCHCCommon = new CHCCommon();
                // Host name, password and owner name are escaped into entities. strOptionalParam
                // is inserted as built so its Parameters element nests inside OptionalParam.
                string strSOAPRequest = ("<?xml version='1.0' encoding='utf-8'?>" +
                            "<soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>" +
                            "<soap:Body>" +
                            "<GetStatsSites xmlns='http://tempuri.org/'>" +
                            "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>" +
                            "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>" +
                            "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>" +
                            "<OptionalParam>" + strOptionalParam + "</OptionalParam>" +
                            "</GetStatsSites>" +
                            "</soap:Body>" +
                            "</soap:Envelope>");
                // The operation name is passed with the body and URL, and a send failure turns
                // into the empty string the click handler checks.
                strResponse = objCHCCommon.SendRequest(strSOAPRequest, "GetStatsSites", strURL);
            }
            catch
            {
                strResponse = "";
            }
            return strResponse;
        }
        #endregion GetStatsSites_SOAP	
    }
}
