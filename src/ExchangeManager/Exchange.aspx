<%@ Page language="c#" Inherits="ElroLix.ExchangeManager.ExchEditExchangeMailboxGeneralProperties" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Exchange Manager - Get/SetExchangeMailboxGeneralProperties</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Mailbox Name</td><td><asp:TextBox id="tbMailboxName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailboxName" runat="server" ControlToValidate="tbMailboxName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Mail Domain Name</td><td><asp:TextBox id="tbMailDomainName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailDomainName" runat="server" ControlToValidate="tbMailDomainName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetExchangeMailboxGeneralProperties.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'MailboxName', 'tbMailboxName', 'MailDomainName', 'tbMailDomainName'], {OfficeLocation: 'tbLocation', StreetAddress: 'tbAddress'})">Load</a></td></tr>
<tr><td>Change Password</td><td><asp:CheckBox id="chkChangePassword" runat="server" onclick="showPassword()" /></td></tr>
<tr id="trPassword" runat="server"><td>Mail Password</td><td><asp:TextBox id="tbMailPassword" runat="server" /></td></tr>
<tr><td>First Name</td><td><asp:TextBox id="tbFirstName" runat="server" /></td></tr>
<tr><td>Initials</td><td><asp:TextBox id="tbInitials" runat="server" /></td></tr>
<tr><td>Last Name</td><td><asp:TextBox id="tbLastName" runat="server" /></td></tr>
<tr><td>Display Name</td><td><asp:TextBox id="tbDisplayName" runat="server" /></td></tr>
<tr><td>Location</td><td><asp:TextBox id="tbLocation" runat="server" /></td></tr>
<tr><td>Address</td><td><asp:TextBox id="tbAddress" runat="server" /></td></tr>
<tr><td>City</td><td><asp:TextBox id="tbCity" runat="server" /></td></tr>
<tr><td>Country</td><td><asp:TextBox id="tbCountry" runat="server" /></td></tr>
<tr><td>State</td><td><asp:TextBox id="tbState" runat="server" /></td></tr>
<tr><td>Zip Code</td><td><asp:TextBox id="tbZipCode" runat="server" /></td></tr>
<tr><td>Job Title</td><td><asp:TextBox id="tbJobTitle" runat="server" /></td></tr>
<tr><td>Company</td><td><asp:TextBox id="tbCompany" runat="server" /></td></tr>
<tr><td>Department</td><td><asp:TextBox id="tbDepartment" runat="server" /></td></tr>
<tr><td>Business Phone</td><td><asp:TextBox id="tbBusinessPhone" runat="server" /></td></tr>
<tr><td>Fax</td><td><asp:TextBox id="tbFax" runat="server" /></td></tr>
<tr><td>Home Phone</td><td><asp:TextBox id="tbHomePhone" runat="server" /></td></tr>
<tr><td>Mobile Phone</td><td><asp:TextBox id="tbMobilePhone" runat="server" /></td></tr>
<tr><td>Web Page</td><td><asp:TextBox id="tbWebPage" runat="server" /></td></tr>
<tr><td>Notes</td><td><asp:TextBox id="tbNotes" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnEditExchangeMailboxGenralPrp" runat="server" Text="EditExchangeMailboxGenralPrp" OnClick="btnEditExchangeMailboxGenralPrp_Click" /> <asp:Button id="btnEditExchangeMailboxGenralPrpSOAP" runat="server" Text="EditExchangeMailboxGenralPrp (SOAP)" OnClick="btnEditExchangeMailboxGenralPrpSOAP_Click" /></td></tr>
</table>
<script>
// The password row shows only while "change password" is ticked.
function showPassword() { document.getElementById('trPassword').style.display = document.getElementById('chkChangePassword').checked ? '' : 'none'; }
showPassword();
</script>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>