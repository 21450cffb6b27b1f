<%@ Page Language="C#" AutoEventWireup="false" Inherits="sMyCode.message" %>
<%@ Register TagPrefix="uc" Namespace="ASP" Assembly="sMyCode" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html>
<head>
    <title>留言 -- 网上书店系统</title>
    <link href="style/style.css" type="text/css" rel="stylesheet">
</head>
<body>
    <uc:pageheader_ascx ID="PageHeader1" runat="server" />
    <form id="Form1" method="post" runat="server">
        <table width="600" border="0" cellpadding="4" cellspacing="1" align="center">
            <tr><td align="right">用户名</td><td><asp:TextBox ID="txtUserName" runat="server" ReadOnly="True" /></td></tr>
            <tr><td align="right">电话</td><td><asp:TextBox ID="txtUserPhone" runat="server" /></td></tr>
            <tr>
                <td align="right">电子邮件</td>
                <td><asp:TextBox ID="txtEmail" runat="server" /> <font color="#cc0033">*</font>
                    <asp:RegularExpressionValidator ID="REVEmail" runat="server" ControlToValidate="txtEmail"
                        ErrorMessage="电子邮件格式错误!!" ValidationExpression="\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td>
            </tr>
            <tr><td align="right">标题</td><td><asp:TextBox ID="txtTitle" runat="server" Width="300px" /> <font color="#cc0033">*</font></td></tr>
            <tr><td align="right">内容</td><td><asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" Width="300px" Height="120px" /> <font color="#cc0033">*</font></td></tr>
            <tr>
                <td colspan="2" align="center">
                    <asp:Button ID="btnOK" runat="server" Text="提  交" OnClick="btnOK_Click" />
                    <asp:Button ID="btnReset" runat="server" Text="重  写" CausesValidation="False" OnClick="btnReset_Click" />
                </td>
            </tr>
        </table>
    </form>
    <uc:pagefooter_ascx ID="PageFooter1" runat="server" />
</body>
</html>
