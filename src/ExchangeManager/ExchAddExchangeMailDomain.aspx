<%@ Page language="c#" Inherits="ElroLix.ExchangeManager.ExchAddExchangeMailDomain" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Exchange Manager - AddExchangeMailDomain</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Mail Domain Name</td><td><asp:TextBox id="tbMailDomainName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailDomainName" runat="server" ControlToValidate="tbMailDomainName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Mail Password</td><td><asp:TextBox id="tbMailPassword" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailPassword" runat="server" ControlToValidate="tbMailPassword" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Domain Name</td><td><asp:TextBox id="tbDomainName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDomainName" runat="server" ControlToValidate="tbDomainName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Mailbox Database</td><td><asp:TextBox id="tbMailboxDatabase" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailboxDatabase" runat="server" ControlToValidate="tbMailboxDatabase" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Mail Server Name</td><td><asp:TextBox id="tbMailServerName" runat="server" /></td></tr>
<tr><td>DMailbox</td><td><asp:TextBox id="tbDMailbox" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnAddExchangeMailDomain" runat="server" Text="AddExchangeMailDomain" OnClick="btnAddExchangeMailDomain_Click" /> <asp:Button id="btnAddExchangeMailDomainSOAP" runat="server" Text="AddExchangeMailDomain (SOAP)" OnClick="btnAddExchangeMailDomainSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>