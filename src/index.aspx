<%@ Page Inherits="_Default" %>
<h1>Home</h1>
