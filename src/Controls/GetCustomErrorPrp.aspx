<%@ Page language="c#" Inherits="ElroLix.Controls.GetCustomErrorPrp" %>
