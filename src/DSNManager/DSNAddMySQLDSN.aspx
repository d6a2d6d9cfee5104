<%@ Page language="c#" Inherits="ElroLix.DSNManager.DSNAddMySQLDSN" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>DSN Manager - AddODBCDSN</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>DBInstance Name</td><td><asp:TextBox id="tbDBInstanceName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDBInstanceName" runat="server" ControlToValidate="tbDBInstanceName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>DSNName</td><td><asp:TextBox id="tbDSNName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDSNName" runat="server" ControlToValidate="tbDSNName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Description</td><td><asp:TextBox id="tbDescription" runat="server" /></td></tr>
<tr><td>Website Name</td><td><asp:TextBox id="tbWebsiteName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbWebsiteName" runat="server" ControlToValidate="tbWebsiteName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>CFMX</td><td><asp:CheckBox id="chkCFMX" runat="server" /></td></tr>
<tr><td>Database Name</td><td><asp:TextBox id="tbDatabaseName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbDatabaseName" runat="server" ControlToValidate="tbDatabaseName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>User Name</td><td><asp:TextBox id="tbUserName" runat="server" /></td></tr>
<tr><td>User Password</td><td><asp:TextBox id="tbUserPassword" runat="server" /></td></tr>
<tr><td>Port</td><td><asp:TextBox id="tbPort" runat="server" /></td></tr>
<tr><td>Command</td><td><asp:TextBox id="tbCommand" runat="server" /></td></tr>
<tr><td>Col Width</td><td><asp:CheckBox id="chkColWidth" runat="server" /></td></tr>
<tr><td>Matching Rows</td><td><asp:CheckBox id="chkMatchingRows" runat="server" /></td></tr>
<tr><td>Trace</td><td><asp:CheckBox id="chkTrace" runat="server" /></td></tr>
<tr><td>Big Results</td><td><asp:CheckBox id="chkBigResults" runat="server" /></td></tr>
<tr><td>Prompt</td><td><asp:CheckBox id="chkPrompt" runat="server" /></td></tr>
<tr><td>Simulate</td><td><asp:CheckBox id="chkSimulate" runat="server" /></td></tr>
<tr><td>Ignore</td><td><asp:CheckBox id="chkIgnore" runat="server" /></td></tr>
<tr><td>Cursor</td><td><asp:CheckBox id="chkCursor" runat="server" /></td></tr>
<tr><td>Setlocale</td><td><asp:CheckBox id="chksetlocale" runat="server" /></td></tr>
<tr><td>Pad</td><td><asp:CheckBox id="chkPad" runat="server" /></td></tr>
<tr><td>SQLDescribe Col</td><td><asp:CheckBox id="chkSQLDescribeCol" runat="server" /></td></tr>
<tr><td>Protocol</td><td><asp:CheckBox id="chkProtocol" runat="server" /></td></tr>
<tr><td>Ignore Func Name</td><td><asp:CheckBox id="chkIgnoreFuncName" runat="server" /></td></tr>
<tr><td>Force</td><td><asp:CheckBox id="chkForce" runat="server" /></td></tr>
<tr><td>Big Int</td><td><asp:CheckBox id="chkBigInt" runat="server" /></td></tr>
<tr><td>Catalog</td><td><asp:CheckBox id="chkCatalog" runat="server" /></td></tr>
<tr><td>Read Options</td><td><asp:CheckBox id="chkReadOptions" runat="server" /></td></tr>
<tr><td>Safety</td><td><asp:CheckBox id="chkSafety" runat="server" /></td></tr>
<tr><td>Translations</td><td><asp:CheckBox id="chkTranslations" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnAddDSN" runat="server" Text="AddDSN" OnClick="btnAddDSN_Click" /> <asp:Button id="btnAddDSNSOAP" runat="server" Text="AddDSN (SOAP)" OnClick="btnAddDSNSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>