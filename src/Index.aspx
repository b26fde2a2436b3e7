<%-- Sign-in stand-in: the site's own sign-in page is not among these files. No password, no database. --%>
<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Index.aspx.cs" Inherits="Index" %>
<html>
<head runat="server"><title>Sign in</title></head>
<body>
<form id="form1" runat="server">
    <asp:TextBox ID="TextBox1" runat="server"></asp:TextBox>
    <asp:Button ID="Button1" runat="server" Text="Sign in" OnClick="Button1_Click" />
    <asp:Label ID="Label1" runat="server"></asp:Label>
</form>
</body>
</html>
