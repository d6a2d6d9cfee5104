<%@ Page language="c#" Inherits="ElroLix.PlanManager.PMSellPlan" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Plan Manager - SellPlan</title><script src="../Includes/ElroLix.js"></script></head>
<body>
<uc:Header id="header" runat="server" />
<form id="Form1" method="post" runat="server">
<p><asp:Label id="lblError" runat="server" Visible="False" /></p>
<table>
<tr><td>Host Name</td><td><asp:TextBox id="tbHostName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbHostName" runat="server" ControlToValidate="tbHostName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Host Password</td><td><asp:TextBox id="tbHostPassword" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbHostPassword" runat="server" ControlToValidate="tbHostPassword" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Plan Name</td><td><asp:TextBox id="tbPlanName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbPlanName" runat="server" ControlToValidate="tbPlanName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Customer (User Name)</td><td><asp:TextBox id="tbUserName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbUserName" runat="server" ControlToValidate="tbUserName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Quantity</td><td><asp:TextBox id="tbQuantity" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbQuantity" runat="server" ControlToValidate="tbQuantity" ErrorMessage="Required" Display="Dynamic" />
    <asp:RangeValidator id="RVtbQuantity" runat="server" ControlToValidate="tbQuantity" Type="Integer" MinimumValue="1" MaximumValue="2147483647" ErrorMessage="A whole number" Display="Dynamic" /></td></tr>
<tr><td>SDiscount</td><td><asp:TextBox id="tbSDiscount" runat="server" />
    <asp:RangeValidator id="RVtbSDiscount" runat="server" ControlToValidate="tbSDiscount" Type="Double" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="A number" Display="Dynamic" /></td></tr>
<tr><td>Rec Discount</td><td><asp:TextBox id="tbRecDiscount" runat="server" />
    <asp:RangeValidator id="RVtbRecDiscount" runat="server" ControlToValidate="tbRecDiscount" Type="Double" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="A number" Display="Dynamic" /></td></tr>
<tr><td>Rec Duration</td><td><asp:TextBox id="tbRecDuration" runat="server" />
    <asp:RangeValidator id="RVtbRecDuration" runat="server" ControlToValidate="tbRecDuration" Type="Integer" MinimumValue="0" MaximumValue="2147483647" ErrorMessage="A whole number" Display="Dynamic" /></td></tr>
<tr><td>Owner Name</td><td><asp:TextBox id="tbOwnerName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbOwnerName" runat="server" ControlToValidate="tbOwnerName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><asp:Button id="btnSellPlan" runat="server" Text="SellPlan" OnClick="btnSellPlan_Click" /> <asp:Button id="btnSellPlanSOAP" runat="server" Text="SellPlan (SOAP)" OnClick="btnSellPlanSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>