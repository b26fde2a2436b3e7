<%@ Control Language="C#" AutoEventWireup="true" CodeFile="Footer.ascx.cs" Inherits="control_footer" %>
<asp:Label ID="Label1" runat="server"></asp:Label>
