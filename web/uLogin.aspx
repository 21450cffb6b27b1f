<%@ Page Language="C#" AutoEventWireup="true" Inherits="sMyCode.uLogin" %>
<html>
<head>
    <title>uLogin</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:TextBox ID="tname" runat="server" />
        <asp:Button ID="Button1" runat="server" Text="更新" OnClick="Button1_Click" />
    </form>
</body>
</html>
