/*
 * Builds a fixed header control that renders a title row and a navigation row as one static
 * literal. FrameworkInitialize calls the base first and then adds that literal as the control's
 * only child. The header therefore has no server controls, no data binding and no per-request
 * state, and every link is fixed text.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    
    
    /// <summary>
    /// The page header: the site's title and its links.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class pageheader_ascx : sMyCode.pageHeader {
        
        public pageheader_ascx() {
            this.AppRelativeVirtualPath = "~/pageHeader.ascx";
        }
        
        private void @__BuildControlTree(pageheader_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The hrefs are relative, so each resolves against the folder of the page that hosts
            // the header. The pipes between anchors are plain separators, and doubled quotes are
            // escapes inside the verbatim string.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
<table width=""800"" border=""0"" cellpadding=""0"" cellspacing=""0"" align=""center"">
    <tr>
        <td class=""biaotou1"" height=""40""><h2>网上书店</h2></td>
    </tr>
    <tr>
        <td height=""24"" bgcolor=""#0a104a"" align=""center"">
            <a href=""index.aspx""><font color=""#ffffff"">首页</font></a> |
            <a href=""productsList.aspx""><font color=""#ffffff"">图书列表</font></a> |
            <a href=""select.aspx""><font color=""#ffffff"">图书查询</font></a> |
            <a href=""myBasket.aspx""><font color=""#ffffff"">购物车</font></a> |
            <a href=""message.aspx""><font color=""#ffffff"">留言</font></a> |
            <a href=""Edit.aspx""><font color=""#ffffff"">修改资料</font></a> |
            <a href=""login.aspx""><font color=""#ffffff"">登录</font></a>
        </td>
    </tr>
</table>
"));
        }
        
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
