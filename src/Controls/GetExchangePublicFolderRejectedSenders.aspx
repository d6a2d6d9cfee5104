<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangePublicFolderRejectedSenders" %>
