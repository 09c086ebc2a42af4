<%@ Page Language="C#" Inherits="Hotels" %>
<h1>Guestbook</h1>
