<%@ Page language="c#" Inherits="ElroLix.Controls.GetDNSZoneFile" %>
