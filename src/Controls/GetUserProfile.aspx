<%@ Page language="c#" Inherits="ElroLix.Controls.GetUserProfile" %>
