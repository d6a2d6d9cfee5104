<%@ Page language="c#" Inherits="ElroLix.DatabaseManager.DMAddDatabase" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Database Manager - AddDatabase</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Database Type</td><td><asp:DropDownList id="selDatabaseType" runat="server">
    <asp:ListItem Value="MSSQL">MSSQL</asp:ListItem>
    <asp:ListItem Value="MySQL">MySQL</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td>DBInstance Name</td><td><asp:TextBox id="tbDBInstanceName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDBInstanceName" runat="server" ControlToValidate="tbDBInstanceName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a href="#" onclick="return loadXml('../Controls/GetDatabaseInstances.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'DatabaseType', 'selDatabaseType'], {})">Pick an instance of this database type</a></td></tr>
<tr><td>Website Name</td><td><asp:TextBox id="tbWebsiteName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbWebsiteName" runat="server" ControlToValidate="tbWebsiteName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Database Name</td><td><asp:TextBox id="tbDatabaseName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDatabaseName" runat="server" ControlToValidate="tbDatabaseName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Database Login</td><td><asp:TextBox id="tbDatabaseLogin" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDatabaseLogin" runat="server" ControlToValidate="tbDatabaseLogin" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Database Password</td><td><asp:TextBox id="tbDatabasePassword" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDatabasePassword" runat="server" ControlToValidate="tbDatabasePassword" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><asp:Button id="btnAddDatabase" runat="server" Text="AddDatabase" OnClick="btnAddDatabase_Click" /> <asp:Button id="btnAddDatabaseSOAP" runat="server" Text="AddDatabase (SOAP)" OnClick="btnAddDatabaseSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>