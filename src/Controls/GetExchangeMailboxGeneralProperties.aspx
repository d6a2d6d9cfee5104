<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangeMailboxGeneralProperties" %>
