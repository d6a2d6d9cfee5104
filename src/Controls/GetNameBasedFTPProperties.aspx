<%@ Page language="c#" Inherits="ElroLix.Controls.GetNameBasedFTPProperties" %>
