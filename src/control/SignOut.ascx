<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SignOut.ascx.cs" Inherits="SignOut" %>
<asp:LinkButton ID="lnk_btn_signout" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Font-Underline="False" OnClick="lnk_btn_signout_Click">Sign Out</asp:LinkButton>
