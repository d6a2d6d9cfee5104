<%@ Page language="c#" Inherits="ElroLix.ExchangeManager.ExchEditExchangeMailboxAdvanceProperties" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Exchange Manager - Get/SetExchangeMailboxAdvanceProperties</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetExchangeMailboxAdvanceProperty.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'MailboxName', 'tbMailboxName', 'MailDomainName', 'tbMailDomainName'], {HideFromAddressBook: 'chkHideFromList', EnableIMAP: 'chkIMAP', EnablePOP: 'chkPOP', EnableOWA: 'chkOWA', EnableMAPI: 'chkMAPI', OutgoingMessageSizeLimit: 'tbOutgoingSize', IncomingMessageSizeLimit: 'tbIncoimgSize'})">Load</a></td></tr>
<tr><td>Hide From List</td><td><asp:CheckBox id="chkHideFromList" runat="server" /></td></tr>
<tr><td>Disable Mailbox</td><td><asp:CheckBox id="chkDisableMailbox" runat="server" /></td></tr>
<tr><td>IMAP</td><td><asp:CheckBox id="chkIMAP" runat="server" /></td></tr>
<tr><td>POP</td><td><asp:CheckBox id="chkPOP" runat="server" /></td></tr>
<tr><td>OWA</td><td><asp:CheckBox id="chkOWA" runat="server" /></td></tr>
<tr><td>MAPI</td><td><asp:CheckBox id="chkMAPI" runat="server" /></td></tr>
<tr><td>Outgoing Size</td><td><asp:TextBox id="tbOutgoingSize" runat="server" /></td></tr>
<tr><td>Incoimg Size</td><td><asp:TextBox id="tbIncoimgSize" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnEditExchangeMailboxAdvPrp" runat="server" Text="EditExchangeMailboxAdvPrp" OnClick="btnEditExchangeMailboxAdvPrp_Click" /> <asp:Button id="btnEditExchangeMailboxAdvPrpSOAP" runat="server" Text="EditExchangeMailboxAdvPrp (SOAP)" OnClick="btnEditExchangeMailboxAdvPrpSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>