<%@ Control Language="C#" AutoEventWireup="true" CodeFile="Header_Seeker.ascx.cs" Inherits="control_Header_Seeker" %>
<asp:HyperLink ID="HyperLink6" runat="server">PR</asp:HyperLink>
<asp:HyperLink ID="HyperLink9" runat="server">NV</asp:HyperLink>
<asp:HyperLink ID="HyperLink8" runat="server">VC</asp:HyperLink>
<asp:HyperLink ID="HyperLink5" runat="server">VE</asp:HyperLink>
<asp:HyperLink ID="HyperLink3" runat="server">RA</asp:HyperLink>
<asp:HyperLink ID="HyperLink15" runat="server">OA</asp:HyperLink>
<asp:HyperLink ID="HyperLink36" runat="server">OR</asp:HyperLink>
<asp:HyperLink ID="HyperLink33" runat="server">SS</asp:HyperLink>
<asp:HyperLink ID="HyperLink12" runat="server">VS</asp:HyperLink>
<asp:HyperLink ID="HyperLink14" runat="server">RV</asp:HyperLink>
<asp:HyperLink ID="HyperLink37" runat="server">SM</asp:HyperLink>
