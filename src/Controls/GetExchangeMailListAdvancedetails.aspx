<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangeMailListAdvanceProperties" %>
