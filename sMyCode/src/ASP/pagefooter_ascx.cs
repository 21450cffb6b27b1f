/*
 * Builds a fixed footer control that shows one centred line of text in an 800-pixel table. When
 * the framework initializes the control, it adds that markup as a single static literal, so the
 * footer has no server controls, no data binding and no per-request state.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    
    
    /// <summary>
    /// The page footer: one line of site information.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class pagefooter_ascx : sMyCode.pageFooter {
        
        public pagefooter_ascx() {
            this.AppRelativeVirtualPath = "~/pageFooter.ascx";
        }
        
        private void @__BuildControlTree(pagefooter_ascx @__ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // The regular string escapes its quotes and line breaks as \" and \r\n, so any markup
            // edit must keep those escapes.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<table width=\"800\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\" align=\"center\">\r\n    <tr>\r\n        <td align=\"center\" height=\"30\">网上书店 &copy; 版权所有</td>\r\n    </tr>\r\n</table>\r\n"));
        }
        
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
        }
    }
}
