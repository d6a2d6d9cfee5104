<%@ Page language="c#" Inherits="ElroLix.DomainManager.DMGetWebsites" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Domain Manager - GetWebsites</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Platform</td><td><asp:DropDownList id="cmbPlatform" runat="server">
    <asp:ListItem Value="">All</asp:ListItem>
    <asp:ListItem Value="Windows">Windows</asp:ListItem>
    <asp:ListItem Value="Linux">Linux</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td>Domain Type</td><td><asp:DropDownList id="cmDomainType" runat="server">
    <asp:ListItem Value="">All</asp:ListItem>
    <asp:ListItem Value="DNS&amp;Destination">DNS and destination</asp:ListItem>
    <asp:ListItem Value="DNSOnly">DNS only</asp:ListItem>
    <asp:ListItem Value="DestinationOnly">Destination only</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td>Server Name</td><td><asp:TextBox id="tbServerName" runat="server" /></td></tr>
<tr><td>Website Name</td><td><asp:TextBox id="tbWebsiteName" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnGetWebsites" runat="server" Text="GetWebsites" OnClick="btnGetWebsites_Click" /> <asp:Button id="btnGetWebsitesSOAP" runat="server" Text="GetWebsites (SOAP)" OnClick="btnGetWebsitesSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
<table width="100%"><tr><td id="tdGrid" runat="server">
<a id="aSwitch" runat="server" href="#" onclick="return switchView('../SavedXML.aspx')">Show XML</a>
<div id="divGrid"><asp:DataGrid id="dgServers" runat="server" /></div>
<iframe id="Iframe1" runat="server" style="display:none" width="100%" height="400"></iframe>
</td></tr></table>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>