<%@ Page language="c#" Inherits="ElroLix.Controls.GetExchangePublicFolderAdvanceProperties" %>
