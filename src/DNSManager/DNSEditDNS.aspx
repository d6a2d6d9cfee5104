<%@ Page language="c#" Inherits="ElroLix.DNSManager.DNSEditDNS" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>DNS Manager - Get/SetDNSZoneFile</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Zone Name</td><td><asp:TextBox id="tbZoneName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbZoneName" runat="server" ControlToValidate="tbZoneName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetDNSZoneFile.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'ZoneName', 'tbZoneName'], {ZoneFile: 'txtZoneFile'})">Load</a></td></tr>
<tr><td>Zone File</td><td><asp:TextBox id="txtZoneFile" runat="server" TextMode="MultiLine" Rows="12" Columns="60" />
    <asp:RequiredFieldValidator id="RFVtxtZoneFile" runat="server" ControlToValidate="txtZoneFile" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<a id="aLoadZone" runat="server" visible="false" />
<tr><td></td><td><asp:Button id="btnSetDNSZoneFile" runat="server" Text="SetDNSZoneFile" OnClick="btnSetDNSZoneFile_Click" /> <asp:Button id="btnSetDNSZoneSOAP" runat="server" Text="SetDNSZone (SOAP)" OnClick="btnSetDNSZoneSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>