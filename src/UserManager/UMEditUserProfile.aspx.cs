/*
 * Updates a user's profile under an owner account by one of two routes, each with its own button.
 * One is a direct call through a local UserManager object. The other is a hand-built SOAP envelope
 * posted to UserManager.asmx at the configured API base address. Both send the host credentials,
 * owner and user names, plus twelve profile fields as named Parameter entries in the same order.
 * The direct route builds them as an XmlNode with CHCCommon.AddParameter; the SOAP route builds an
 * escaped XML string. Helpers turn their own failures into a null Response or an empty string, the
 * click handlers catch everything else, and the outcome appears in lblError in green or red.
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

namespace ElroLix.UserManager
{
	/// <summary>
	/// Code-behind whose protected fields are bound by ASP.NET to the page's controls with the same
	/// IDs.
	/// </summary>
	public class UMEditUserProfile : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.CheckBox chkBilling;
		protected System.Web.UI.WebControls.TextBox Textbox2;
		protected System.Web.UI.WebControls.DropDownList selCCType;
		protected System.Web.UI.WebControls.Calendar calExpDate;
		protected System.Web.UI.WebControls.TextBox tbCVV2;
		protected System.Web.UI.WebControls.TextBox tbDiscount;
		protected System.Web.UI.WebControls.TextBox tbCLimit;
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
		protected System.Web.UI.WebControls.RequiredFieldValidator RFVtbUserName;
		protected System.Web.UI.HtmlControls.HtmlAnchor aLoad;
		protected System.Web.UI.WebControls.TextBox tbFirstName;
		protected System.Web.UI.WebControls.TextBox tbLastName;
		protected System.Web.UI.WebControls.TextBox tbEmailAddress;
		protected System.Web.UI.WebControls.RequiredFieldValidator RFvtbEmailAddress;
		protected System.Web.UI.WebControls.TextBox tbCountryName;
		protected System.Web.UI.WebControls.TextBox tbStateName;
		protected System.Web.UI.WebControls.TextBox tbCityName;
		protected System.Web.UI.WebControls.TextBox tbAddress;
		protected System.Web.UI.WebControls.TextBox tbPostalCode;
		protected System.Web.UI.WebControls.TextBox tbPhoneNumber;
		protected System.Web.UI.WebControls.TextBox tbFaxNumber;
		protected System.Web.UI.WebControls.TextBox tbCompany;
		protected System.Web.UI.WebControls.TextBox tbSSNumber;
		protected System.Web.UI.WebControls.Button btnEditUserProfile;
		protected System.Web.UI.WebControls.Button btnEditUserProfileSOAP;
		protected System.Web.UI.WebControls.Label lblInfo;
		protected ElroLix.Includes.Footer Footer;

		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Set on every request; Page_Load runs before any button handler on a postback.
            header.Heading = "User Manager - Get/SetUserProfile";
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs before base.OnInit so its wiring would exist when Init is
			// raised; it is empty here.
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
		/// Direct route: every profile box is passed to AddParameter, empty ones included, so a
		/// blank field still produces a call with empty text rather than being skipped.
		/// </summary>
		protected void btnEditUserProfile_Click(object sender, System.EventArgs e)
		{
			try
			{
				ElroLix.Common.CHCCommon CommonObj = new ElroLix.Common.CHCCommon();

				string strHostUserName = tbHostName.Text;
				string strHostPassword = tbHostPassword.Text;
				string strOwnerName = tbOwnerName.Text;
				string strUserName = tbUserName.Text;

				XmlDocument doc = new XmlDocument();
				// A detached Parameters element owned by doc; it is never added to doc itself,
				// only handed to SetUserProfile as the container.
				XmlNode nxOptionalParams = doc.CreateNode(XmlNodeType.Element, "Parameters", "");

				// Each AddParameter result is imported deep into doc before appending, because
				// AppendChild throws for a node created by another XmlDocument. The names here
				// must match those in the SOAP route's string, or the two routes send different
				// parameters.
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("FirstName", tbFirstName.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("LastName", tbLastName.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("EmailAddress", tbEmailAddress.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("CountryName", tbCountryName.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("StateName", tbStateName.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("CityName", tbCityName.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("StreetAddress", tbAddress.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("PostalCode", tbPostalCode.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("PhoneNo", tbPhoneNumber.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("FaxNo", tbFaxNumber.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("Company", tbCompany.Text), true));
				nxOptionalParams.AppendChild(doc.ImportNode(CommonObj.AddParameter("SocialSecurityNo", tbSSNumber.Text), true));
				
				Response response = new Response();
				// SetUserProfile returns null if UserManager throws; reading ErrorDescription then
				// throws and the catch shows the generic message.
				response = SetUserProfile(strHostUserName, strHostPassword, strOwnerName, strUserName, 
					nxOptionalParams);

				lblError.Visible = true;
				lblError.Text = response.ErrorDescription;

				// Status picks only the colour; the service's description is shown in both cases.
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
		/// Public wrapper around UserManager.SetUserProfile that hands xOptionalParams on unchanged
		/// and maps any exception to a null return, so a caller must check for null before reading
		/// the result.
		/// </summary>
		public Response SetUserProfile(string strHostUserName, string strHostPassword, string strOwnerName, string strUserName, XmlNode xOptionalParams)
		{
			Response oResponse = new Response();
    
			try 
			{     
				// Instantiate a UserManger class
				UserManager objUserManager = new UserManager();

				// Call the method to retrive SetUserProfile response
				oResponse = objUserManager.SetUserProfile(strHostUserName, strHostPassword,
					strOwnerName,strUserName, xOptionalParams);
			} 
			catch 
			{
				oResponse = null;
			}
			return oResponse;     
		}

		/// <summary>
		/// SOAP route: writes the same twelve fields as a Parameters string instead of an XmlNode,
		/// and reads the reply from raw XML text.
		/// </summary>
		protected void btnEditUserProfileSOAP_Click(object sender, System.EventArgs e)
		{
            try
            {
                string strHostUserName = tbHostName.Text;
                string strHostPassword = tbHostPassword.Text;
                string strOwnerName = tbOwnerName.Text;
                string strUserName = tbUserName.Text;
                string strOptionalParam = "";

                // Same fields in the same order as the proxy path. Each value is escaped here
                // because this whole string is later put into the envelope without escaping. For
                // example, SecurityElement.Escape turns "A&B" into "A&amp;B" and "<" into "&lt;".
                strOptionalParam = "<Parameters>"
                    + "<Parameter Name=\"FirstName\">" + System.Security.SecurityElement.Escape(tbFirstName.Text) + "</Parameter>"
                    + "<Parameter Name=\"LastName\">" + System.Security.SecurityElement.Escape(tbLastName.Text) + "</Parameter>"
                    + "<Parameter Name=\"EmailAddress\">" + System.Security.SecurityElement.Escape(tbEmailAddress.Text) + "</Parameter>"
                    + "<Parameter Name=\"CountryName\">" + System.Security.SecurityElement.Escape(tbCountryName.Text) + "</Parameter>"
                    + "<Parameter Name=\"StateName\">" + System.Security.SecurityElement.Escape(tbStateName.Text) + "</Parameter>"
                    + "<Parameter Name=\"CityName\">" + System.Security.SecurityElement.Escape(tbCityName.Text) + "</Parameter>"
                    + "<Parameter Name=\"StreetAddress\">" + System.Security.SecurityElement.Escape(tbAddress.Text) + "</Parameter>"
                    + "<Parameter Name=\"PostalCode\">" + System.Security.SecurityElement.Escape(tbPostalCode.Text) + "</Parameter>"
                    + "<Parameter Name=\"PhoneNo\">" + System.Security.SecurityElement.Escape(tbPhoneNumber.Text) + "</Parameter>"
                    + "<Parameter Name=\"FaxNo\">" + System.Security.SecurityElement.Escape(tbFaxNumber.Text) + "</Parameter>"
                    + "<Parameter Name=\"Company\">" + System.Security.SecurityElement.Escape(tbCompany.Text) + "</Parameter>"
                    + "<Parameter Name=\"SocialSecurityNo\">" + System.Security.SecurityElement.Escape(tbSSNumber.Text) + "</Parameter>"
                    + "</Parameters>";

                
                Response response = new Response();

                // The Parameters string ends up unescaped inside OptionalParam, so the service
                // receives it as child elements.
                string strResult = SetUserProfile_SOAP(strHostUserName, strHostPassword, strOwnerName, strUserName, strOptionalParam);

                // An empty result means SetUserProfile_SOAP caught an exception while building or
                // sending the request, so it is reported as a connection failure.
                if (strResult != "")
                {
                    ElroLix.Common.CHCCommon oElroLixCommon = new ElroLix.Common.CHCCommon();

                    lblError.Visible = true;
                    lblError.Text = oElroLixCommon.GetNodeValue(strResult, "ErrorDescription");
                    // bool.Parse accepts only True or False, ignoring case and surrounding white
                    // space; any other Status text throws into the catch below.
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
                // Reached for any exception in the handler, including a Status value bool.Parse
                // rejects.
                lblError.Visible = true;
                lblError.Text = "Some unhandled exception occurred.";
                lblError.ForeColor = Color.Red;
            }
		}


        /// <summary>
        /// Builds the SetUserProfile envelope in the tempuri.org namespace and posts it through
        /// CHCCommon.SendRequest with "SetUserProfile" as the second argument. Returns the reply
        /// text, or an empty string if anything inside the try throws.
        /// </summary>
        private string SetUserProfile_SOAP(string strHostUserName, string strHostPassword, string strOwnerName, string strUserName, string strOptionalParam)
        {
            // This line sits outside the try, so a missing APIURL setting throws past this
            // method's catch and shows as the generic message. The base must end with a path
            // separator because UserManager.asmx is appended directly.
            string strUrl = System.Configuration.ConfigurationSettings.AppSettings["APIURL"].ToString() + "UserManager.asmx?op=SetUserProfile";

            ElroLix.Common.CHCCommon objCommon = null;
            string strResponse = "";

            try
            {

                objCommon = new ElroLix.Common.CHCCommon();
                string strReq;

                strReq = "<?xml version='1.0' encoding='utf-8'?><soap:Envelope xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance' xmlns:xsd='http://www.w3.org/2001/XMLSchema' xmlns:soap='http://schemas.xmlsoap.org/soap/envelope/'>";
                strReq = strReq + "<soap:Body>";
                strReq = strReq + "<SetUserProfile xmlns='http://tempuri.org/'>";
                // The fixed fields are escaped one by one; an ampersand in the password becomes
                // &amp; and reads back as the original text once the service parses the XML.
                strReq = strReq + "<HostUserName>" + System.Security.SecurityElement.Escape(strHostUserName) + "</HostUserName>";
                strReq = strReq + "<HostPassword>" + System.Security.SecurityElement.Escape(strHostPassword) + "</HostPassword>";
                strReq = strReq + "<OwnerName>" + System.Security.SecurityElement.Escape(strOwnerName) + "</OwnerName>";
                strReq = strReq + "<UserName>" + System.Security.SecurityElement.Escape(strUserName) + "</UserName>";
                // Inserted without escaping so the caller's Parameters markup stays XML; the
                // values inside it were escaped when the string was built.
                strReq = strReq + "<OptionalParam>" + strOptionalParam + "</OptionalParam>";
                strReq = strReq + "</SetUserProfile>";
                strReq = strReq + "</soap:Body>";
                strReq = strReq + "</soap:Envelope>";

                strResponse = objCommon.SendRequest(strReq, "SetUserProfile", strUrl);

            }
            catch
            {
                strResponse = "";
            }

            return strResponse;
        }
	}
}
