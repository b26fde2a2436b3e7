<%@ Page Language="C#" AutoEventWireup="true" CodeFile="ShowCandidateResume.aspx.cs" Inherits="ShowCandidateResume" %>
<%@ Register Src="~/control/Header_Seeker.ascx" TagName="Header_Seeker" TagPrefix="uc1" %>
<%@ Register Src="~/control/Footer.ascx" TagName="Footer" TagPrefix="uc2" %>


<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "https://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server"><title>Show Candidate Resume</title><link href="style/style.css" type="text/css" rel="stylesheet" /><link href="style/style1.css" type="text/css" rel="stylesheet" /><link href="style/style2.css" type="text/css" rel="stylesheet" /><link href="style/heading.css" type="text/css" rel="stylesheet" /><link rel="shortcut icon" href="image/OnlineJob.ico" />
    <script language="javascript" src="jsclass/JobUpload.js" type="text/javascript"></script>      
    <link href="style/Glossy Accordion Menu.css" rel="stylesheet" type="text/css" /><link href="style/Glossy Accordion Menu.css" rel="stylesheet" type="text/css" /></head>
<body style="margin-top:0; margin-bottom:0;">    
<form id="form1" runat="server">
    <div align="center">
        <uc1:Header_Seeker ID="Header_Seeker1" runat="server" />        
        <br />
        <br />
         <asp:Label ID="Label12" runat="server" Width="750px"></asp:Label>
<asp:Label ID="Label18" runat="server" Font-Names="T" CssClass="fieldname"></asp:Label>
<asp:Label ID="Label1" runat="server" Width="226px" Font-Bold="True" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label8" runat="server" Width="180px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label2" runat="server" Width="226px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label9" runat="server" Width="180px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label3" runat="server" Width="226px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label10" runat="server" Width="280px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label4" runat="server" Width="226px" CssClass="Form_fields"></asp:Label></td>
                <td align="center" style="text-align: left; width: 136px;">
                    <span><strong>Pin Number</strong></span></td>
                <td colspan="2" align="center" style="text-align: left">
                    <asp:Label ID="Label11" runat="server" Width="182px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label5" runat="server" Width="134px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label6" runat="server" Width="180px" CssClass="Form_fields"></asp:Label></td>
                <td >
                    <span ><strong>
                    Citizenship</strong></span></td>
                <td style="width: 129px; text-align: left" align="left" >
                    <asp:Label ID="Label7" runat="server" Width="126px" CssClass="Form_fields"></asp:Label>
<asp:Label ID="Label13" runat="server" Width="106px" CssClass="Form_fields"></asp:Label></td>
                            <td style="height: 13px; text-align: left">
                            </td>
                            <td align="center" style="width: 553px; height: 13px; text-align: left">
                                <asp:Label ID="Label14" runat="server" Width="276px" CssClass="Form_fields"></asp:Label></td>
                            <td style="height: 13px; text-align: left">
                            </td>
                            <td align="center" style="width: 553px; height: 13px; text-align: left">
                                <asp:Label ID="Label15" runat="server" Width="178px" CssClass="Form_fields"></asp:Label>
<asp:GridView ID="GridView1" runat="server" Width="830px" BorderStyle="None" GridLines="None" AutoGenerateColumns="False" CellPadding="2" ForeColor="Gray" CssClass="fieldname">
    <Columns>
        <asp:BoundField DataField="QualNum" />
        <asp:BoundField DataField="Institute" HeaderText="Institute" />
        <asp:BoundField DataField="Board_University" HeaderText="Board/University" />
        <asp:BoundField DataField="Exam" HeaderText="Degree/Exam" />
        <asp:BoundField DataField="YoPass" HeaderText="Year Of Passing" />
        <asp:BoundField DataField="TotalMarks" HeaderText="Marks Secured" />
        <asp:BoundField DataField="OutOf" HeaderText="Out Of" />
    </Columns>
    <RowStyle HorizontalAlign="Left" VerticalAlign="Middle" />
    <HeaderStyle HorizontalAlign="Left" VerticalAlign="Middle" ForeColor="DimGray" />
</asp:GridView>
<asp:Label ID="Label17" runat="server" Width="156px"></asp:Label></td>
                            <td align="center" style="width: 553px; height: 16px; text-align: left">
                                <asp:Label ID="Label16" runat="server" Font-Bold="False" Width="128px"></asp:Label>
<asp:GridView ID="GridView2" runat="server" Width="830px" BorderStyle="None" GridLines="None" AutoGenerateColumns="False" CellPadding="2" ForeColor="Gray" CssClass="fieldname">
    <Columns>
        <asp:BoundField DataField="ExpNum" />
        <asp:BoundField DataField="CompanyDetails" HeaderText="Current Employer" />
        <asp:BoundField DataField="Salary" HeaderText="Salary(per Annum)" />
        <asp:BoundField DataField="Duration" HeaderText="Duration(in Month)" />
        <asp:BoundField DataField="FieldOfWork" HeaderText="Field Of Work" />
    </Columns>
    <RowStyle HorizontalAlign="Left" VerticalAlign="Middle" />
    <HeaderStyle HorizontalAlign="Left" VerticalAlign="Middle" ForeColor="DimGray" />
</asp:GridView>
                </td>
            </tr>
            <tr>
                <td align="center" colspan="6" style="height: 58px; background-image: url(image/back2.JPG);">
                    <asp:ImageButton ID="lnkClose" runat="server" ImageUrl="~/Button/Button/new_resume_close.gif" OnClick="lnkClose_Click" />
<uc2:Footer ID="Footer1" runat="server" />
        </div>
    </form>
</body>
</html>
