/*
 * Updates the advanced properties of an Exchange mail list: display name, address-book visibility,
 * out-of-office handling, incoming size limit and delivery report.
 * btnEditExchangeMailListAdvPrp_Click gathers these as named Parameter nodes under a Parameters
 * element and passes them to ExchangeManager.SetExchangeMailListAdvanceProperties through a
 * private wrapper. btnEditExchangeMailListAdvPrpSOAP_Click writes the same five parameters as an
 * XML string and posts them in a SOAP envelope through the _SOAP helper. Both routes identify the
 * list by host credentials, owner, list name and mail domain, and both report in lblError, green
 * for success and red for failure or any exception.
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

namespace ElroLix.ExchangeManager
{
    public partial class ExchEditExchangeMailListAdvanceProperties : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            header.Heading = "Exchange Manager - Get/SetExchangeMailListAdvanceProperties";
        }

        /// <summary>
        /// The direct route builds an XmlNode of parameters and calls the library in-process.
        /// </summary>
        protected void btnEditExchangeMailListAdvPrp_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of ExchangeManager.SetExchangeMailListAdvanceProperties method
                string strHostUserName   =   tbHostName.Text;
                string strHostPassword   =   tbHostPassword.Text; 
                string strOwnerName      =   tbOwnerName.Text;
                string strMailListName   =   tbMailListName.Text;
                String strMailDomainName =   tbMailDomainName.Text;

                CHCCommon objCommon= new CHCCommon();
                System.Xml.XmlDocument xmlOptionalParam = new System.Xml.XmlDocument();
                // Container element for the optional parameters; each AddParameter result is
                // imported into xmlOptionalParam before it is appended, because AppendChild
                // accepts only nodes owned by the same XmlDocument.
                System.Xml.XmlNode xnodeOptionalParam = xmlOptionalParam.CreateNode(XmlNodeType.Element, "Parameters", "");
                /* Consolidates all the parameters and create an XmlNode of parameters
                 * Use this function when you want to send the optional paramters in an xml node.
                 * Parameter 1: ParameterName like "UserName"
                 * Parameter 2: Parameter value
                 */
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("ListDisplayName", tbListDisplayName.Text), true));
                // Checkbox states travel as the text True or False.
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("HideFromAddressBook", chkHideFromList.Checked.ToString()), true));
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("SendOutofOfficeMessagetoOriginator", chkSendOut.Checked.ToString()), true));
                // The size limit is sent as the typed text, without conversion on this page; an
                // empty box sends an empty value.
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("IncomingMessageSizeLimit", tbIncoimgSize.Text), true));
                // With no radio option selected, SelectedValue is empty and an empty
                // DeliveryReport value is sent.
                xnodeOptionalParam.AppendChild(xmlOptionalParam.ImportNode(objCommon.AddParameter("DeliveryReport", rdDeliveryReport.SelectedValue), true));
                /* Consolidates all the parameters and create an XmlNode of parameters */
                
                Response objResponse = new Response();
                // A null return from the wrapper surfaces as an exception on the next member read,
                // which the catch handles.
                objResponse = SetExchangeMailListAdvanceProperties(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName, xnodeOptionalParam);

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

        //Function call to ExchangeManager.SetExchangeMailListAdvanceProperties method.
        private Response SetExchangeMailListAdvanceProperties(string strHostUserName, string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName, XmlNode xOptionalParam)
        {
            Response objResponse = new Response();
            try
            {
                ExchangeManager objExchangeManager = new ExchangeManager();
                objResponse = objExchangeManager.SetExchangeMailListAdvanceProperties(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName, xOptionalParam);
            }
            catch
            {
                // The exception itself is discarded; only null reaches the caller.
                objResponse = null;
            }
            return objResponse;
        }
        /// <summary>
        /// The SOAP route assembles the same parameters as a string and reads the outcome from the
        /// reply's text nodes.
        /// </summary>
        protected void btnEditExchangeMailListAdvPrpSOAP_Click(object sender, EventArgs e)
        {
            try
            {
                //Parameters of ExchangeManager.SetExchangeMailListAdvanceProperties method
                string strHostUserName   =   tbHostName.Text;
                string strHostPassword   =   tbHostPassword.Text; 
                string strOwnerName      =   tbOwnerName.Text;
                string strMailListName   =   tbMailListName.Text;
                string strMailDomainName =   tbMailDomainName.Text;


                string strOptionalParam="";
                strOptionalParam += "<Parameters>";
                // Free-text values are escaped before they go into the markup, so a display name
                // "Sales & Support" becomes "Sales &amp; Support"; checkbox texts are always True
                // or False and are inserted as they are.
                strOptionalParam += "<Parameter Name=\"ListDisplayName\">" + System.Security.SecurityElement.Escape(tbListDisplayName.Text) + "</Parameter>";
                strOptionalParam += "<Parameter Name=\"HideFromAddressBook\">" + chkHideFromList.Checked.ToString()+"</Parameter>";
                strOptionalParam += "<Parameter Name=\"SendOutofOfficeMessagetoOriginator\">" + chkSendOut.Checked.ToString() + "</Parameter>";
                strOptionalParam += "<Parameter Name=\"IncomingMessageSizeLimit\">" + System.Security.SecurityElement.Escape(tbIncoimgSize.Text)+"</Parameter>";
                strOptionalParam += "<Parameter Name=\"DeliveryReport\">" + System.Security.SecurityElement.Escape(rdDeliveryReport.SelectedValue) + "</Parameter>";
                strOptionalParam += "</Parameters>";
                
                Response objResponse = new Response();

                // The reply is raw SOAP text; an empty string is the helper's signal that the
                // request threw or returned nothing.
                string strResponse = SetExchangeMailListAdvanceProperties_SOAP(strHostUserName, strHostPassword, strOwnerName, strMailListName, strMailDomainName, strOptionalParam);
                if (strResponse != "")
                {
                    CHCCommon objCommon = new CHCCommon();

                    /*Check whether the response object is created.*/
                    lblError.Visible = true;
                    lblError.Text    = objCommon.GetNodeValue(strResponse, "ErrorDescription");
                    // Expects the Status node text to be True or False; any other text makes
                    // bool.Parse throw, and the generic message is shown.
                    bool bStatus    = bool.Parse(objCommon.GetNodeValue(strResponse, "Status"));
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
                    lblError.Visible = true;
                    lblError.Text    = "Unable to connect HC7API";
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

        //Function call to ExchangeManager.SetExchangeMailListAdvanceProperties web method over SOAP.
        private string SetExchangeMailListAdvanceProperties_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strMailListName, string strMailDomainName, string strOptionalParam)
        {
            // Evaluated outside the try, so a missing APIURL key escapes to the click handler; the
            // setting is joined to the service page without a separator.
            string strURL = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "ExchangeManager.asmx?op=SetExchangeMailListAdvanceProperties";
            CHCCommon objCommon = null;
            string strResponse = "";
            try
            {
                objCommon = new CHCCommon();
                // The list name travels in a ListName element even though the local is
                // strMailListName, because element names must match the web method's parameter
                // names. OptionalParam is copied in unescaped because it is already an XML
                // fragment.
                string strPostData = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'><soap:Body><SetExchangeMailListAdvanceProperties xmlns='http://tempuri.org/'>"

                                     /*Parameters of ExchangeManager.SetExchangeMailListAdvanceProperties method*/
                                     + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>"
                                     + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>"
                                     + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>"
                                     + "<ListName>" + System.Security.SecurityElement.Escape(strMailListName) + "</ListName>"
                                     + "<MailDomainName>" + System.Security.SecurityElement.Escape(strMailDomainName) + "</MailDomainName>"
                                     + "<OptionalParam>" + strOptionalParam + "</OptionalParam>"

                                     + "</SetExchangeMailListAdvanceProperties></soap:Body></soap:Envelope>";


                // Passes the web method name together with the envelope and URL; an exception from
                // sending becomes an empty string below.
                strResponse = objCommon.SendRequest(strPostData, "SetExchangeMailListAdvanceProperties", strURL);
            }
            catch
            {
                strResponse = "";
            }
            return strResponse;
        }

    }
}
