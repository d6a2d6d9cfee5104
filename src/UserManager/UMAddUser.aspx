<%@ Page language="c#" Inherits="ElroLix.UserManager.UMAddUser" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>User Manager - AddUser</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Plan Name</td><td><asp:TextBox id="tbPlanName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbPlanName" runat="server" ControlToValidate="tbPlanName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>New User Name</td><td><asp:TextBox id="tbNewUserName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbNewUserName" runat="server" ControlToValidate="tbNewUserName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>New User Password</td><td><asp:TextBox id="tbNewUserPassword" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbNewUserPassword" runat="server" ControlToValidate="tbNewUserPassword" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Email Address</td><td><asp:TextBox id="tbEmailAddress" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbEmailAddress" runat="server" ControlToValidate="tbEmailAddress" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Server Name</td><td><asp:TextBox id="tbServerName" runat="server" /></td></tr>
<tr><td>Reseller Type</td><td><asp:DropDownList id="selResellerType" runat="server">
    <asp:ListItem Value="Customer">Customer</asp:ListItem>
    <asp:ListItem Value="Reseller">Reseller</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td>Enable Auto Billing</td><td><asp:CheckBox id="chkEnableAutoBilling" runat="server" /></td></tr>
<tr><td>Send Invoices</td><td><asp:CheckBox id="chkSendInvoices" runat="server" /></td></tr>
<tr><td>Country Name</td><td><asp:TextBox id="tbCountryName" runat="server" /></td></tr>
<tr><td>State Name</td><td><asp:TextBox id="tbStateName" runat="server" /></td></tr>
<tr><td>Website Name</td><td><asp:TextBox id="tbWebsiteName" runat="server" /></td></tr>
<asp:DropDownList id="cmbPlans" runat="server" Visible="False" />
<tr><td></td><td><asp:Button id="btnAddUser" runat="server" Text="AddUser" OnClick="btnAddUser_Click" /> <asp:Button id="btnAddUserSOAP" runat="server" Text="AddUser (SOAP)" OnClick="btnAddUserSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>