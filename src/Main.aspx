<%@ Page language="c#" Inherits="ElroLix.Main" %>
<html>
<head><title>ElroLix</title></head>
<frameset rows="70,*">
  <frame name="logo" src="CHCHeader.aspx" scrolling="no" />
  <frameset cols="300,*">
    <frame name="menu" src="GalvoTia/Includes/Menu.aspx" />
    <frame name="main" src="Contents.aspx" />
  </frameset>
</frameset>
</html>
