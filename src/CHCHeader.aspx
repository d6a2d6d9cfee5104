<%@ Page language="c#" Inherits="ElroLix.Logo" %>
<html>
<head><title>ElroLix</title></head>
<body>
<h1>ElroLix</h1>
</body>
</html>
