<%@ Page language="c#" Inherits="ElroLix.ExchangeManager.ExchEditExchangePublicFolderRejectedSenders" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Exchange Manager - Get/SetExchangePublicFolderRejectedSenders</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Public Folder Name</td><td><asp:TextBox id="tbPublicFolderName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbPublicFolderName" runat="server" ControlToValidate="tbPublicFolderName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Mail Domain Name</td><td><asp:TextBox id="tbMailDomainName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailDomainName" runat="server" ControlToValidate="tbMailDomainName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetExchangePublicFolderRejectedSenders.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'PublicFolderName', 'tbPublicFolderName', 'MailDomainName', 'tbMailDomainName'], {RejectedSendersList: 'tbRejectedSenders'})">Load</a></td></tr>
<tr><td>Rejected Senders</td><td><asp:TextBox id="tbRejectedSenders" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnEditExchangePublicFolderRejectedSenders" runat="server" Text="EditExchangePublicFolderRejectedSenders" OnClick="btnEditExchangePublicFolderRejectedSenders_Click" /> <asp:Button id="btnEditExchangePublicFolderRejectedSendersSOAP" runat="server" Text="EditExchangePublicFolderRejectedSenders (SOAP)" OnClick="btnEditExchangePublicFolderRejectedSendersSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>