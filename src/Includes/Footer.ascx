<%@ Control Language="c#" Inherits="ElroLix.Includes.Footer" %>
<hr />
<p><small>ElroLix, a test site for the HC7API web services.</small></p>
