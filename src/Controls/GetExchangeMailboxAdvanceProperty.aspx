<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangeMailboxAdvanceProperties" %>
