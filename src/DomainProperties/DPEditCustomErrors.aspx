<%@ Page language="c#" Inherits="ElroLix.DomainProperties.DPEditCustomErrors" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Domain Properties - Get/SetCustomErrors</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Error Code</td><td><asp:TextBox id="tbErrorCode" runat="server" />
    <asp:RequiredFieldValidator id="tbtbErrorCode" runat="server" ControlToValidate="tbErrorCode" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Sub Error Code</td><td><asp:TextBox id="tbSubErrorCode" runat="server" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetCustomErrorPrp.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'WebsiteName', 'tbWebsiteName', 'HTTPError', 'tbErrorCode', 'ErrorSubCode', 'tbSubErrorCode'], {HTTPError: 'tbErrorCode', ErrorSubCode: 'tbSubErrorCode', Type: 'selMsgType'})">Load</a></td></tr>
<tr><td>Msg Type</td><td><asp:DropDownList id="selMsgType" runat="server">
    <asp:ListItem Value="Default">Default</asp:ListItem>
    <asp:ListItem Value="File">File</asp:ListItem>
    <asp:ListItem Value="URL">URL</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td>URL</td><td><asp:TextBox id="tbURL" runat="server" /></td></tr>
<tr><td>File</td><td><asp:TextBox id="tbFile" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnSetCustomErrors" runat="server" Text="SetCustomErrors" OnClick="btnSetCustomErrors_Click" /> <asp:Button id="btnSetCustomErrorsSOAP" runat="server" Text="SetCustomErrors (SOAP)" OnClick="btnSetCustomErrorsSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>