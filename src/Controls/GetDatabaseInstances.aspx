<%@ Page language="c#" Inherits="ElroLix.Controls.GetDatabaseInstances" %>
