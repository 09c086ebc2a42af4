<%@ Page Inherits="contect" %>
<h1>Contact</h1>
