<%@ Page language="c#" Inherits="ElroLix.Controls.GetMailboxProperties" %>
