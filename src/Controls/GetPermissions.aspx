<%@ Page language="c#" Inherits="ElroLix.Controls.GetPermissions" %>
