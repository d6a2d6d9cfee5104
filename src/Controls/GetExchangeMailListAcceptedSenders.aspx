<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangeMailListAcceptedSenders" %>
