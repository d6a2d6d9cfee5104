<%@ Page language="c#" Inherits="ElroLix.Controls.GetDNSZoneFile" ContentType="text/xml" %>
