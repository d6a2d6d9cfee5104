<%@ Page language="c#" Inherits="GalvoTia.Includes.Menu" %>
<html>
<head><title>Menu</title></head>
<body>
<p><a href="../../Contents.aspx" target="main">Introduction</a></p>
<h4>User Manager</h4>
<a href="../../UserManager/UMAddUser.aspx" target="main">User Manager - AddUser</a><br />
<a href="../../UserManager/UMGetUsers.aspx" target="main">User Manager - GetUsers</a><br />
<a href="../../UserManager/UMChangeUserPassword.aspx" target="main">User Manager - ChangeUserPassword</a><br />
<a href="../../UserManager/UMEditUserProfile.aspx" target="main">User Manager - Get/SetUserProfile</a><br />
</body>
</html>
