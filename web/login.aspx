<%@ Page Language="C#" AutoEventWireup="false" Inherits="sMyCode.login" %>
<%@ Register TagPrefix="uc" Namespace="ASP" Assembly="sMyCode" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html>
<head>
    <title>会员登录 -- 网上书店系统</title>
    <link href="style/style.css" type="text/css" rel="stylesheet">
</head>
<body>
    <uc:pageheader_ascx ID="PageHeader1" runat="server" />
    <form id="Form1" method="post" runat="server">
        <table width="400" border="0" cellpadding="4" cellspacing="1" align="center">
            <tr><td colspan="2" align="center"><asp:Label ID="lblMessage" runat="server" ForeColor="Red" /></td></tr>
            <tr><td align="right">用户名</td><td><asp:TextBox ID="txtUserName" runat="server" /></td></tr>
            <tr><td align="right">密码</td><td><asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /></td></tr>
            <tr><td colspan="2" align="center"><asp:Button ID="btnLogin" runat="server" Text="登  录" OnClick="btnLogin_Click" /></td></tr>
        </table>
    </form>
    <uc:pagefooter_ascx ID="PageFooter1" runat="server" />
</body>
</html>
