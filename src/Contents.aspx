<%@ Page language="c#" Inherits="ElroLix.Contents" %>
<%@ Register TagPrefix="uc" TagName="Header" Src="Includes/Header.ascx" %>
<%@ Register TagPrefix="uc" TagName="Footer" Src="Includes/Footer.ascx" %>
<html>
<head><title>Introduction</title></head>
<body>
<uc:Header id="header" runat="server" />
<p>ElroLix tries out the operations of the HC7API web services. Pick a page in the menu: each one
calls one operation, through the service's proxy class with its first button, and as a hand-built
SOAP envelope with its SOAP button. The answer's description shows in green when the call succeeded
and in red when it did not. List pages show their records in a grid, and "Show XML" shows the XML
that came back. On edit pages, "Load" fills the form with the item's current values.</p>
<uc:Footer id="Footer" runat="server" />
</body>
</html>
