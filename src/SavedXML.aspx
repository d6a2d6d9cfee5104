<%@ Page language="c#" Inherits="ElroLix.SavedXML" %>
<html>
<head><title>Saved XML</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>No XML has been saved yet: call a list operation first.</p>
</form>
</body>
</html>
