<%@ Page Language="C#" AutoEventWireup="false" Inherits="sMyCode.Select" %>
<%@ Register TagPrefix="uc" Namespace="ASP" Assembly="sMyCode" %>
<%@ Register TagPrefix="cc" Namespace="DevCenter" Assembly="DevCenter" %>
<!DOCTYPE HTML PUBLIC "-//W3C//DTD HTML 4.0 Transitional//EN" >
<html>
<head>
    <title>图书查询 -- 网上书店系统</title>
    <link href="style/style.css" type="text/css" rel="stylesheet">
</head>
<body>
    <uc:pageheader_ascx ID="PageHeader1" runat="server" />
    <form id="Form" method="post" runat="server">
        <table width="800" border="0" cellpadding="0" cellspacing="0" align="center">
            <tr>
                <td width="100" align="center"><asp:DropDownList ID="ddlClass" runat="server" /></td>
                <td width="45" align="center">关键字</td>
                <td width="100" align="center"><asp:TextBox ID="txtSelect" runat="server" /></td>
                <td width="40" align="right"><asp:Button ID="btnSelect" runat="server" Text="查  询" OnClick="btnSelect_Click" /></td>
                <td>&nbsp;</td>
            </tr>
        </table>
        <table width="800" border="0" cellpadding="0" cellspacing="0" align="center">
            <tr>
                <td width="190" valign="top">
                    <asp:Repeater ID="CRepeater" runat="server">
                        <HeaderTemplate><table width="177"></HeaderTemplate>
                        <ItemTemplate>
                            <tr>
                                <td width="12" align="center" valign="top"><img border="0" src="images/expand.gif" width="12" height="12"></td>
                                <td><a href='productsList.aspx?cid=<%# DataBinder.Eval(Container.DataItem, "CID") %>'><%# DataBinder.Eval(Container.DataItem, "CName") %></a></td>
                            </tr>
                        </ItemTemplate>
                        <FooterTemplate></table></FooterTemplate>
                    </asp:Repeater>
                </td>
                <td valign="top">
                    <asp:DataList ID="PDataList" runat="server" Width="100%" RepeatColumns="3" RepeatDirection="Horizontal" CellPadding="10" CellSpacing="3">
                        <ItemStyle HorizontalAlign="Center" />
                        <ItemTemplate>
                            <table cellpadding="0" cellspacing="0">
                                <tr>
                                    <td width="100" align="center">
                                        <a href='productDisplay.aspx?id=<%# DataBinder.Eval(Container.DataItem, "PID") %>'>
                                            <img border="0" width="81" height="110" alt='<%# DataBinder.Eval(Container.DataItem, "PName") %>' src='showPP.aspx?id=<%# DataBinder.Eval(Container.DataItem, "PID") %>'></a>
                                    </td>
                                    <td width="140" align="left">
                                        <table>
                                            <tr><td><%# DataBinder.Eval(Container.DataItem, "PName") %></td></tr>
                                            <tr><td align="left">&nbsp;&nbsp;原价: <del>￥<%# DataBinder.Eval(Container.DataItem, "PFPrice", "{0:f}") %></del></td></tr>
                                            <tr><td align="left">&nbsp;&nbsp;现价: <font color="#CC0033">￥<%# DataBinder.Eval(Container.DataItem, "PNPrice", "{0:f}") %></font></td></tr>
                                        </table>
                                    </td>
                                </tr>
                                <tr align="center">
                                    <td>[ <a href='productDisplay.aspx?id=<%# DataBinder.Eval(Container.DataItem, "PID") %>'>查看详情</a> ]</td>
                                    <td align="left">&nbsp;&nbsp;<img src="images/emoney.gif">
                                        [<a target="_blank" href='makeOrder.aspx?id=<%# DataBinder.Eval(Container.DataItem, "PID") %>'>购买</a>]</td>
                                </tr>
                            </table>
                        </ItemTemplate>
                    </asp:DataList>
                    <div align="center"><cc:SqlPager ID="SqlPager1" runat="server" PagingMode="Cached" PagerStyle="NextPrev" CacheDuration="0" /></div>
                </td>
            </tr>
        </table>
    </form>
    <uc:pagefooter_ascx ID="PageFooter1" runat="server" />
</body>
</html>
