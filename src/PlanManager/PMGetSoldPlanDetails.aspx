<%@ Page language="c#" Inherits="ElroLix.PlanManager.PMGetSoldPlanDetails" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Plan Manager - GetSoldPlanDetails</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Sold Plan ID</td><td><asp:TextBox id="tbSoldPlanID" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbSoldPlanID" runat="server" ControlToValidate="tbSoldPlanID" ErrorMessage="Required" Display="Dynamic" />
    <asp:RangeValidator id="RVtbSoldPlanID" runat="server" ControlToValidate="tbSoldPlanID" Type="Integer" MinimumValue="1" ErrorMessage="A whole number" Display="Dynamic" /></td></tr>
<tr><td></td><td><asp:Button id="btnGetSoldPlanDetail" runat="server" Text="GetSoldPlanDetail" OnClick="btnGetSoldPlanDetail_Click" /> <asp:Button id="btnGetSoldPlanDetailSOAP" runat="server" Text="GetSoldPlanDetail (SOAP)" OnClick="btnGetSoldPlanDetailSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
<table width="100%"><tr><td id="tdGrid" runat="server">
<iframe id="Iframe1" runat="server" src="../SavedXML.aspx" width="100%" height="400"></iframe>
</td></tr></table>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>