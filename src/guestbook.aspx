<%@ Page Inherits="Hotels" %>
<h1>Guestbook</h1>
