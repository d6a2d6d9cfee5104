<%@ Page language="c#" Inherits="ElroLix.DomainProperties.DPGetPrivateFolders" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Domain Properties - GetPrivateFolders</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td></td><td><asp:Button id="btnGetPrivateFolders" runat="server" Text="GetPrivateFolders" OnClick="btnGetPrivateFolders_Click" /> <asp:Button id="btnGetPrivateFoldersSOAP" runat="server" Text="GetPrivateFolders (SOAP)" OnClick="btnGetPrivateFoldersSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
<table width="100%"><tr><td id="tdGrid" runat="server">
<a id="aSwitch" runat="server" href="#" onclick="return switchView('../SavedXML.aspx')">Show XML</a>
<div id="divGrid"><asp:DataGrid id="dgServers" runat="server" OnSelectedIndexChanged="dgServers_SelectedIndexChanged" /></div>
<iframe id="Iframe1" runat="server" style="display:none" width="100%" height="400"></iframe>
</td></tr></table>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>