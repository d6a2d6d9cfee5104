<%@ Page language="c#" Inherits="ElroLix.Controls.GetMailListMembers" %>
