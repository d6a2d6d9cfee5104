<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangePublicFolderAcceptedSenders" %>
