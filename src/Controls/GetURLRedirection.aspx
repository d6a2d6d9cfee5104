<%@ Page language="c#" Inherits="ElroLix.Controls.GetURLRedirection" %>
