/*
 * Sets the read, write and anonymous-access properties of an FTP site through two routes.
 * btnEditFTPPrp_Click builds an XML Parameters node and calls DomainManager.SetFTPProperties
 * in-process through the SetFTPProperties wrapper. btnEditFTPPrpSOAP_Click builds the same
 * parameters as a string and posts a hand-built SOAP envelope to the DomainManager web service
 * through SetFTPProperties_SOAP. Both handlers take host credentials, owner and site name from the
 * text boxes and report the outcome in lblError, green on success and red otherwise, with one
 * generic red message for any exception.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ElroLix.Includes;
using ElroLix.Common;
using System.Web.Services.Protocols;
using System.Xml;

using ElroLix.DomainManager;

namespace ElroLix.DomainManager
{
    public partial class DMEditFTPProperties : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            header.Heading = "Domain Manager - Get/SetFTPProperties";
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }

        protected void btnEditFTPPrp_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of DomainManager.SetFTPProperties method
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strFTPSiteName = tbFTPSiteName.Text;

                CHCCommon objCommon = new CHCCommon();
                System.Xml.XmlDocument xmlOptionalParam = new System.Xml.XmlDocument();
                // A standalone Parameters element; it is never added to the document itself and
                // serves only as the container passed as the optional-parameter node.
                System.Xml.XmlNode xnodeOptionalParam = xmlOptionalParam.CreateNode(XmlNodeType.Element, "Parameters", "");
                /* Consolidates all the parameters and create an XmlNode of parameters
                 * Use this function when you want to send the optional paramters in an xml node.
                 * Parameter 1: ParameterName like "UserName"
                 * Parameter 2: Parameter value
                 */
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("ReadAccess", chkReadAccess.Checked.ToString()), true));
                // Each parameter node is deep-copied into xmlOptionalParam by ImportNode, because
                // AppendChild rejects nodes owned by another XmlDocument; Checked.ToString() gives
                // "True" or "False".
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("WriteAccess", chkWriteAccess.Checked.ToString()), true));
                // AllowAnonymous carries the radio list's selected value as text; with no option
                // selected, SelectedValue is an empty string.
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("AllowAnonymous", rAllowAnonymous.SelectedValue), true));
                /* Consolidates all the parameters and create an XmlNode of parameters */

                Response objResponse = new Response();
                // A null result from the wrapper makes the next property read throw, which lands
                // in the catch and shows the generic message.
                objResponse = SetFTPProperties(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName, xnodeOptionalParam);

                //Check whether the response object is created.
                lblError.Visible = true;
                lblError.Text = objResponse.ErrorDescription;
                if (objResponse.Status)
                {
                    lblError.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    lblError.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                //Some unhandled exception has occured.
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        //Function call to DomainManager.SetFTPProperties method.
        private Response SetFTPProperties(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName, XmlNode xOptionalParam)
        {
            Response objResponse = new Response();
            try
            {
                DomainManager objDomainManager = new DomainManager();
                objResponse = objDomainManager.SetFTPProperties(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName, xOptionalParam);
            }
            catch
            {
                // The exception is swallowed; callers receive null and fail on their first member
                // access.
                objResponse = null;
            }
            return objResponse;
        }

        protected void btnEditFTPPrpSOAP_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of DomainManager.SetFTPProperties method
                string strHostUserName   =   tbHostName.Text;
                string strHostPassword   =   tbHostPassword.Text; 
                string strOwnerName      =   tbOwnerName.Text;
                string strFTPSiteName    =   tbFTPSiteName.Text;

                string strOptionalParam = "";
                strOptionalParam += "<Parameters>";
                // Boolean texts need no escaping, unlike the selected value two lines below.
                strOptionalParam += "<Parameter Name=\"ReadAccess\">" + chkReadAccess.Checked.ToString() + "</Parameter>";
                strOptionalParam += "<Parameter Name=\"WriteAccess\">" + chkWriteAccess.Checked.ToString() + "</Parameter>";
                // SecurityElement.Escape turns characters such as < and & into entities, so the
                // value cannot break the Parameters markup.
                strOptionalParam += "<Parameter Name=\"AllowAnonymous\">" + System.Security.SecurityElement.Escape(rAllowAnonymous.SelectedValue) + "</Parameter>";
                strOptionalParam += "</Parameters>";

                Response objResponse = new Response();
                string strResponse = SetFTPProperties_SOAP(strHostUserName, strHostPassword, strOwnerName, strFTPSiteName, strOptionalParam);
                // An empty response means the request threw inside SetFTPProperties_SOAP or
                // returned nothing, and it is reported as a connection failure.
                if (strResponse != "")
                {
                    CHCCommon objCommon = new CHCCommon();

                    /*Check whether the response object is created.*/
                    lblError.Visible = true;
                    lblError.Text    = objCommon.GetNodeValue(strResponse, "ErrorDescription");
                    // bool.Parse accepts only the text True or False (in any case, trimmed); any
                    // other text throws and is reported by the catch below.
                    bool bStatus     = bool.Parse(objCommon.GetNodeValue(strResponse, "Status"));
                    if (bStatus)
                    {
                        lblError.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblError.ForeColor = System.Drawing.Color.Red;
                    }
                }
                else // if (strResponse=="")
                {
                    /*Some unhandled exception has occured.*/
                    lblError.Visible   = true;
                    lblError.Text      = "Unable to connect HC7API";
                    lblError.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch
            {
                /*Some unhandled exception has occured.*/
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = System.Drawing.Color.Red;
            }
        }

        //Function call to DomainManager.SetFTPProperties method.
        private string SetFTPProperties_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strFTPSiteName, string strOptionalParam)
        {
            // Evaluated outside the try, so a missing APIURL key throws out to the click handler's
            // catch; no separator is added, so the setting must end with its own.
            string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "DomainManager.asmx?op=SetFTPProperties";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // Every field except OptionalParam is escaped, so an owner of "R&D" is sent as
                // "R&amp;D". OptionalParam is inserted as raw XML, so it must already be
                // well-formed; the caller builds it from escaped or fixed boolean values.
                string strPostData = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetFTPProperties xmlns='http://tempuri.org/'>"

                                     /*Parameters of DomainManager.SetFTPProperties method*/
                                     + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
                                     + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
                                     + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
                                     + "<FTPSiteName>" + System.Security.SecurityElement.Escape(strFTPSiteName) + "</FTPSiteName>"
                                     + "<OptionalParam>" + strOptionalParam + "</OptionalParam>"

                                     + "</SetFTPProperties></soap:Body></soap:Envelope>";
                

                strResponse = objCommon.SendRequest(strPostData, "SetFTPProperties", strURL);
            }
            catch
            {
                // Any failure becomes an empty string, which the caller reports as unable to
                // connect.
                strResponse = "";
            }
            return strResponse;
        }
    }
}
