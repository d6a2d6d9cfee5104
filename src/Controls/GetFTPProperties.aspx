<%@ Page language="c#" Inherits="ElroLix.Controls.GetFTPProperties" %>
