<%@ Page language="c#" Inherits="ElroLix.DomainProperties.EditVirDirProperties" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Domain Properties - Get/GetVirtualDirectoryProperties</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Vir Dir Path</td><td><asp:TextBox id="tbVirDirPath" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbVirDirPath" runat="server" ControlToValidate="tbVirDirPath" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Allow Anonymous</td><td><asp:RadioButtonList id="rAllowAnonymous" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="True">Yes</asp:ListItem>
    <asp:ListItem Value="False" Selected="True">No</asp:ListItem>
  </asp:RadioButtonList></td></tr>
<tr><td>Read Access</td><td><asp:CheckBox id="chkReadAccess" runat="server" /></td></tr>
<tr><td>Write Access</td><td><asp:CheckBox id="chkWriteAccess" runat="server" /></td></tr>
<tr><td>Browsing</td><td><asp:CheckBox id="chkBrowsing" runat="server" /></td></tr>
<tr><td>Permissions</td><td><asp:DropDownList id="selPermissions" runat="server">
    <asp:ListItem Value="None">None</asp:ListItem>
    <asp:ListItem Value="Scripts">Scripts only</asp:ListItem>
    <asp:ListItem Value="Execute">Scripts and executables</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td></td><td><asp:Button id="btnEditVirDirPrp" runat="server" Text="EditVirDirPrp" OnClick="btnEditVirDirPrp_Click" /> <asp:Button id="btnEditVirDirPrpSOAP" runat="server" Text="EditVirDirPrp (SOAP)" OnClick="btnEditVirDirPrpSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>