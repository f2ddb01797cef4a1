<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="Home" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">

<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>|| Administrator Sign In ||</title>
</head>
<body>
    <form id="form1" runat="server">
    <div style="text-align: center">
        <table>
            <tr>
                <td><asp:Label ID="Label1" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="User ID"></asp:Label></td>
                <td><asp:TextBox ID="txt_user_id" runat="server" Font-Names="Verdana" Font-Size="7pt"></asp:TextBox></td>
            </tr>
            <tr>
                <td><asp:Label ID="Label2" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Password"></asp:Label></td>
                <td><asp:TextBox ID="txt_password" runat="server" Font-Names="Verdana" Font-Size="7pt" TextMode="Password"></asp:TextBox></td>
            </tr>
            <tr>
                <td></td>
                <td><asp:Button ID="btn_sign_in" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" Text="Sign In" OnClick="btn_sign_in_Click" /></td>
            </tr>
            <tr>
                <td colspan="2"><asp:Label ID="lbl_msg" runat="server" Font-Bold="True" Font-Names="Verdana" Font-Size="7pt" ForeColor="Red"></asp:Label></td>
            </tr>
        </table>
    </div>
    </form>
</body>
</html>
