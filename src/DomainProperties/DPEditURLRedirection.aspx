<%@ Page language="c#" Inherits="ElroLix.DomainProperties.DPEditURLRedirection" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Domain Properties - Get/SetURLRedirection</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Website Name</td><td><asp:TextBox id="tbWebsiteName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbWebsiteName" runat="server" ControlToValidate="tbWebsiteName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetURLRedirection.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'WebsiteName', 'tbWebsiteName'], {EnableURLredirection: 'chkEnable', RedirectionURL: 'tbURL', EnableDefaultDoc: 'chkDefDoc', DefaultDocList: 'tbDefDoc'})">Load</a></td></tr>
<tr><td>Enable</td><td><asp:CheckBox id="chkEnable" runat="server" /></td></tr>
<tr><td>URL</td><td><asp:TextBox id="tbURL" runat="server" /></td></tr>
<tr><td>Def Doc</td><td><asp:CheckBox id="chkDefDoc" runat="server" /></td></tr>
<tr><td>Def Doc</td><td><asp:TextBox id="tbDefDoc" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnSetURLRedirection" runat="server" Text="SetURLRedirection" OnClick="btnSetURLRedirection_Click" /> <asp:Button id="btnSetURLRedirectionSOAP" runat="server" Text="SetURLRedirection (SOAP)" OnClick="btnSetURLRedirectionSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>