<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangeMailboxForwarding" %>
