<%@ Page language="c#" Inherits="ElroLix.Controls.GetSSLProperties" %>
