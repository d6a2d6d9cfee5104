<%@ Page language="c#" Inherits="ElroLix.UserManager.UMEditUserProfile" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>User Manager - Get/SetUserProfile</title><script src="../Includes/ElroLix.js"></script></head>
<body>
<uc:Header id="header" runat="server" />
<form id="Form1" method="post" runat="server">
<p><asp:Label id="lblError" runat="server" Visible="False" /></p>
<table>
<tr><td>Host Name</td><td><asp:TextBox id="tbHostName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbHostName" runat="server" ControlToValidate="tbHostName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Host Password</td><td><asp:TextBox id="tbHostPassword" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbHostPassword" runat="server" ControlToValidate="tbHostPassword" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Owner Name</td><td><asp:TextBox id="tbOwnerName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbOwnerName" runat="server" ControlToValidate="tbOwnerName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>User Name</td><td><asp:TextBox id="tbUserName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbUserName" runat="server" ControlToValidate="tbUserName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetUserProfile.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'UserName', 'tbUserName'], {StreetAddress: 'tbAddress', PhoneNo: 'tbPhoneNumber', FaxNo: 'tbFaxNumber', SocialSecurityNo: 'tbSSNumber'})">Load</a></td></tr>
<tr><td>Billing</td><td><asp:CheckBox id="chkBilling" runat="server" /></td></tr>
<tr><td>Textbox2</td><td><asp:TextBox id="Textbox2" runat="server" /></td></tr>
<tr><td>CCType</td><td><asp:DropDownList id="selCCType" runat="server">
    <asp:ListItem Value="Visa">Visa</asp:ListItem>
    <asp:ListItem Value="MasterCard">MasterCard</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td>Exp Date</td><td><asp:Calendar id="calExpDate" runat="server" /></td></tr>
<tr><td>CVV2</td><td><asp:TextBox id="tbCVV2" runat="server" /></td></tr>
<tr><td>Discount</td><td><asp:TextBox id="tbDiscount" runat="server" /></td></tr>
<tr><td>CLimit</td><td><asp:TextBox id="tbCLimit" runat="server" /></td></tr>
<tr><td>First Name</td><td><asp:TextBox id="tbFirstName" runat="server" /></td></tr>
<tr><td>Last Name</td><td><asp:TextBox id="tbLastName" runat="server" /></td></tr>
<tr><td>Email Address</td><td><asp:TextBox id="tbEmailAddress" runat="server" />
    <asp:RequiredFieldValidator id="RFvtbEmailAddress" runat="server" ControlToValidate="tbEmailAddress" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Country Name</td><td><asp:TextBox id="tbCountryName" runat="server" /></td></tr>
<tr><td>State Name</td><td><asp:TextBox id="tbStateName" runat="server" /></td></tr>
<tr><td>City Name</td><td><asp:TextBox id="tbCityName" runat="server" /></td></tr>
<tr><td>Address</td><td><asp:TextBox id="tbAddress" runat="server" /></td></tr>
<tr><td>Postal Code</td><td><asp:TextBox id="tbPostalCode" runat="server" /></td></tr>
<tr><td>Phone Number</td><td><asp:TextBox id="tbPhoneNumber" runat="server" /></td></tr>
<tr><td>Fax Number</td><td><asp:TextBox id="tbFaxNumber" runat="server" /></td></tr>
<tr><td>Company</td><td><asp:TextBox id="tbCompany" runat="server" /></td></tr>
<tr><td>SSNumber</td><td><asp:TextBox id="tbSSNumber" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnEditUserProfile" runat="server" Text="EditUserProfile" OnClick="btnEditUserProfile_Click" /> <asp:Button id="btnEditUserProfileSOAP" runat="server" Text="EditUserProfile (SOAP)" OnClick="btnEditUserProfileSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>