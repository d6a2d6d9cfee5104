<%@ Page language="c#" Inherits="ElroLix.DomainManager.DMEditNameBasedFTPProperties" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Domain Manager - Get/SetNameBasedFTPProperties</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>FTPName</td><td><asp:TextBox id="tbFTPName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbFTPName" runat="server" ControlToValidate="tbFTPName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetNameBasedFTPProperties.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'FTPName', 'tbFTPName'], {})">Load</a></td></tr>
<tr><td>Read Access</td><td><asp:CheckBox id="chkReadAccess" runat="server" /></td></tr>
<tr><td>Write Access</td><td><asp:CheckBox id="chkWriteAccess" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnEditFTPPrp" runat="server" Text="EditFTPPrp" OnClick="btnEditFTPPrp_Click" /> <asp:Button id="btnEditFTPPrpSOAP" runat="server" Text="EditFTPPrp (SOAP)" OnClick="btnEditFTPPrpSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>