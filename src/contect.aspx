<%@ Page Language="C#" Inherits="contect" %>
<h1>Contact</h1>
