<%@ Page language="c#" Inherits="ElroLix.ExchangeManager.ExchEditExchangeMailListAdvanceProperties" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="../Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="../Includes/Footer.ascx" %>
<html>
<head><title>Exchange Manager - Get/SetExchangeMailListAdvanceProperties</title><script src="../Includes/ElroLix.js"></script></head>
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
<tr><td>Mail List Name</td><td><asp:TextBox id="tbMailListName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailListName" runat="server" ControlToValidate="tbMailListName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td>Mail Domain Name</td><td><asp:TextBox id="tbMailDomainName" runat="server" />
    <asp:RequiredFieldValidator id="RFVtbMailDomainName" runat="server" ControlToValidate="tbMailDomainName" ErrorMessage="Required" Display="Dynamic" /></td></tr>
<tr><td></td><td><a id="aLoad" runat="server" href="#" onclick="return loadXml('../Controls/GetExchangeMailListAdvancedetails.aspx', ['HostName', 'tbHostName', 'HostPassword', 'tbHostPassword', 'OwnerName', 'tbOwnerName', 'MailListName', 'tbMailListName', 'MailDomainName', 'tbMailDomainName'], {HideFromAddressBook: 'chkHideFromList', SendOutofOfficeMessagetoOriginator: 'chkSendOut', IncomingMessageSizeLimit: 'tbIncoimgSize', DeliveryReport: 'rdDeliveryReport'})">Load</a></td></tr>
<tr><td>List Display Name</td><td><asp:TextBox id="tbListDisplayName" runat="server" /></td></tr>
<tr><td>Hide From List</td><td><asp:CheckBox id="chkHideFromList" runat="server" /></td></tr>
<tr><td>Send Out</td><td><asp:CheckBox id="chkSendOut" runat="server" /></td></tr>
<tr><td>Incoimg Size</td><td><asp:TextBox id="tbIncoimgSize" runat="server" /></td></tr>
<tr><td>rd Delivery Report</td><td><asp:RadioButtonList id="rdDeliveryReport" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Value="True">Yes</asp:ListItem>
    <asp:ListItem Value="False" Selected="True">No</asp:ListItem>
  </asp:RadioButtonList></td></tr>
<tr><td></td><td><asp:Button id="btnEditExchangeMailListAdvPrp" runat="server" Text="EditExchangeMailListAdvPrp" OnClick="btnEditExchangeMailListAdvPrp_Click" /> <asp:Button id="btnEditExchangeMailListAdvPrpSOAP" runat="server" Text="EditExchangeMailListAdvPrp (SOAP)" OnClick="btnEditExchangeMailListAdvPrpSOAP_Click" /></td></tr>
</table>
<p><asp:Label id="lblInfo" runat="server" Text="Fields marked Required must be filled in. The first button calls the proxy class, the SOAP button posts a SOAP envelope." /></p>
</form>
<uc:Footer id="Footer" runat="server" />
</body>
</html>