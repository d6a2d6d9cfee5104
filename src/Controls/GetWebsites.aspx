<%@ Page language="c#" Inherits="ElroLix.Controls.GetWebsites" %>
