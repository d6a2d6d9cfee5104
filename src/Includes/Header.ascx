<%@ Control Language="c#" Inherits="ElroLix.Includes.Header" %>
<h2><asp:Label id="lblHeader" runat="server" /></h2>
