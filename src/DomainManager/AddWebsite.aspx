<%@ Page language="c#" Inherits="ElroLix.DomainManager.DMAddWebsite" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Domain Manager - AddWebsite</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Website Owner</td><td><asp:TextBox id="tbWebsiteOwner" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbWebsiteOwner" runat="server" ControlToValidate="tbWebsiteOwner" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Website Type</td><td><asp:DropDownList id="cmbWebsiteType" runat="server">
    <asp:ListItem Value="DNS&amp;Destination">DNS and destination</asp:ListItem>
    <asp:ListItem Value="DNSOnly">DNS only</asp:ListItem>
    <asp:ListItem Value="DestinationOnly">Destination only</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td>IPArress</td><td><asp:TextBox id="tbIPArress" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbIPArress" runat="server" ControlToValidate="tbIPArress" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Sold Plan ID</td><td><asp:TextBox id="tbSoldPlanID" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbSoldPlanID" runat="server" ControlToValidate="tbSoldPlanID" ErrorMessage="Required" Display="Dynamic" />
    <asp:RangeValidator id="RVtbSoldPlanID" runat="server" ControlToValidate="tbSoldPlanID" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="A whole number" Display="Dynamic" /></td></tr>
<tr><td>DNSServer Name</td><td><asp:TextBox id="tbDNSServerName" runat="server" /></td></tr>
<tr><td>Allow Anonymous</td><td><asp:RadioButtonList id="rAllowAnonymous" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="True">Yes</asp:ListItem>
    <asp:ListItem Value="False" Selected="True">No</asp:ListItem>
  </asp:RadioButtonList></td></tr>
<tr><td>Read Access</td><td><asp:CheckBox id="chkReadAccess" runat="server" /></td></tr>
<tr><td>Write Access</td><td><asp:CheckBox id="chkWriteAccess" runat="server" /></td></tr>
<tr><td>Script Source</td><td><asp:CheckBox id="chkScriptSource" runat="server" /></td></tr>
<tr><td>Execute</td><td><asp:CheckBox id="chkExecute" runat="server" /></td></tr>
<tr><td>Browsing</td><td><asp:CheckBox id="chkBrowsing" runat="server" /></td></tr>
<tr><td>FPage Extension</td><td><asp:CheckBox id="chkFPageExtension" runat="server" /></td></tr>
<tr><td>Enable</td><td><asp:CheckBox id="chkEnable" runat="server" /></td></tr>
<tr><td>Def Doc</td><td><asp:TextBox id="tbDefDoc" runat="server" /></td></tr>
<tr><td></td><td><asp:Button id="btnAddWebsite" runat="server" Text="AddWebsite" OnClick="btnAddWebsite_Click" /> <asp:Button id="btnAddWebsiteSOAP" runat="server" Text="AddWebsite (SOAP)" OnClick="btnAddWebsiteSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>