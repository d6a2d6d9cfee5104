<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangeMailListMembers" %>
