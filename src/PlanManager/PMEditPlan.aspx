<%@ Page language="c#" Inherits="ElroLix.PlanManager.PMEditPlan" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Plan Manager - SetPlanDetails</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Desc</td><td><asp:TextBox id="tbDesc" runat="server" /></td></tr>
<tr><td>Cancel</td><td><asp:TextBox id="tbCancel" runat="server" /></td></tr>
<tr><td>Status</td><td><asp:DropDownList id="cmbStatus" runat="server">
    <asp:ListItem Value="Active">Active</asp:ListItem>
    <asp:ListItem Value="Inactive">Inactive</asp:ListItem>
  </asp:DropDownList></td></tr>
<tr><td colspan="2"><asp:DataGrid id="dgResources" runat="server" AutoGenerateColumns="False" ShowFooter="True" OnUpdateCommand="dgResources_UpdateCommand" OnCancelCommand="dgResources_CancelCommand" OnDeleteCommand="dgResources_DeleteCommand" OnEditCommand="dgResources_EditCommand" OnItemCommand="dgResources_ItemCommand">
  <Columns>
    <asp:TemplateColumn HeaderText="Resource">
      <ItemTemplate><asp:Literal id="lResourceName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "ResourceName") %>' /></ItemTemplate>
      <EditItemTemplate><asp:Literal id="lResourceName" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "ResourceName") %>' /></EditItemTemplate>
      <FooterTemplate><asp:TextBox id="tbResource" runat="server" /></FooterTemplate>
    </asp:TemplateColumn>
    <asp:TemplateColumn HeaderText="Quantity">
      <ItemTemplate><%# DataBinder.Eval(Container.DataItem, "Quantity") %></ItemTemplate>
      <EditItemTemplate><asp:TextBox id="tbQty" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Quantity") %>' /></EditItemTemplate>
      <FooterTemplate><asp:TextBox id="tbQuantity" runat="server" /></FooterTemplate>
    </asp:TemplateColumn>
    <asp:EditCommandColumn EditText="Edit" UpdateText="Update" CancelText="Cancel" CausesValidation="False" />
    <asp:TemplateColumn>
      <ItemTemplate><asp:LinkButton id="lbDelete" runat="server" CommandName="Delete" Text="Delete" CausesValidation="False" /></ItemTemplate>
      <FooterTemplate><asp:LinkButton id="lbAdd" runat="server" CommandName="Add" Text="Add" CausesValidation="False" /></FooterTemplate>
    </asp:TemplateColumn>
  </Columns>
</asp:DataGrid></td></tr>
<tr><td>Setup</td><td><asp:TextBox id="tbSetup" runat="server" />
    <asp:RangeValidator id="RFVtbSetup" runat="server" ControlToValidate="tbSetup" Type="Currency" MinimumValue="0" ErrorMessage="An amount" Display="Dynamic" /></td></tr>
<tr><td>Promo Duration</td><td><asp:TextBox id="tbPromoDuration" runat="server" />
    <asp:RangeValidator id="RFVtbPromoDuration" runat="server" ControlToValidate="tbPromoDuration" Type="Integer" MinimumValue="0" ErrorMessage="A whole number" Display="Dynamic" /></td></tr>
<tr><td>Promo Price</td><td><asp:TextBox id="tbPromoPrice" runat="server" />
    <asp:RangeValidator id="RFVtbPromoPrice" runat="server" ControlToValidate="tbPromoPrice" Type="Currency" MinimumValue="0" ErrorMessage="An amount" Display="Dynamic" /></td></tr>
<tr><td>MRec Price</td><td><asp:TextBox id="tbMRecPrice" runat="server" />
    <asp:RangeValidator id="RFVtbMRecPrice" runat="server" ControlToValidate="tbMRecPrice" Type="Currency" MinimumValue="0" ErrorMessage="An amount" Display="Dynamic" /></td></tr>
<tr><td>QRec Price</td><td><asp:TextBox id="tbQRecPrice" runat="server" />
    <asp:RangeValidator id="RFVtbQRecPrice" runat="server" ControlToValidate="tbQRecPrice" Type="Currency" MinimumValue="0" ErrorMessage="An amount" Display="Dynamic" /></td></tr>
<tr><td>BRec Price</td><td><asp:TextBox id="tbBRecPrice" runat="server" />
    <asp:RangeValidator id="RFVtbBRecPrice" runat="server" ControlToValidate="tbBRecPrice" Type="Currency" MinimumValue="0" ErrorMessage="An amount" Display="Dynamic" /></td></tr>
<tr><td>YRec Price</td><td><asp:TextBox id="tbYRecPrice" runat="server" />
    <asp:RangeValidator id="RFVtbYRecPrice" runat="server" ControlToValidate="tbYRecPrice" Type="Currency" MinimumValue="0" ErrorMessage="An amount" Display="Dynamic" /></td></tr>
<tr><td>Def Duration</td><td><asp:TextBox id="tbDefDuration" runat="server" />
    <asp:RangeValidator id="RFVtbDefDuration" runat="server" ControlToValidate="tbDefDuration" Type="Integer" MinimumValue="0" ErrorMessage="A whole number" Display="Dynamic" /></td></tr>
<tr><td></td><td><asp:Button id="btnEditPlan" runat="server" Text="EditPlan" OnClick="btnEditPlan_Click" /> <asp:Button id="btnEditPlanSOAP" runat="server" Text="EditPlan (SOAP)" OnClick="btnEditPlanSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>