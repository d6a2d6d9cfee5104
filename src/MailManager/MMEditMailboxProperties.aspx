<%@ Page language="c#" Inherits="ElroLix.MailManager.MMEditMailbox" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Mail Manager - Get/SetMailboxProperties</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetMailboxProperties.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'MailboxName', 'tbMailboxName', 'MailDomainName', 'tbMailDomainName'], {ForwardAddress: 'tbFAddress', AccountType: 'tbAccType'})">Load</a></td></tr>
<tr><td>Forward Address</td><td><asp:TextBox id="tbFAddress" runat="server" /></td></tr>
<tr><td>Account Type</td><td><asp:TextBox id="tbAccType" runat="server" /></td></tr>
<tr><td>Change Password</td><td><asp:CheckBox id="chkChangePassword" runat="server" /></td></tr>
<tr id="trPassword" runat="server"><td>Mail Password</td><td><asp:TextBox id="tbMailPassword" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnEditMailboxPrp" runat="server" Text="EditMailboxPrp" OnClick="btnEditMailboxPrp_Click" /> <asp:Button id="btnEditMailboxPrpSOAP" runat="server" Text="EditMailboxPrp (SOAP)" OnClick="btnEditMailboxPrpSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>