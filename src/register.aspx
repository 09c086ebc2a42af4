<%@ Page Inherits="Register" %>
<form runat="server">
Name <asp:TextBox ID="name" runat="server" /><br>
Tel <asp:TextBox ID="tel" runat="server" /><br>
Email <asp:TextBox ID="email" runat="server" /><br>
Password <asp:TextBox ID="password" TextMode="Password" runat="server" /><br>
<asp:Button ID="registerNew" Text="Register" OnClick="registerNew_Click1" runat="server" />
</form>
