/*
 * Builds and serves the Edit page. The constructor loads a string resource and a file dependency
 * list once, into statics shared by every instance. FrameworkInitialize then points the page at
 * that resource and assembles the control tree. The builder methods nest the head, the page
 * header, the form fields, the button and the footer in the order they render. Each builder
 * creates one control, stores it in a field the class inherits, and returns it so its parent can
 * add it. The button's Click is wired to Button1_Click.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.Security;
    using System.Web.Profile;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;
    
    
    /// <summary>
    /// Page type for ~/Edit.aspx. It also implements IHttpHandler, so a request can be handed
    /// straight to ProcessRequest.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class edit_aspx : sMyCode.Reg, System.Web.IHttpHandler {
        
        /// <summary>
        /// Becomes true once the first instance has filled the two statics below, so later
        /// instances skip that work.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds longer static markup that CreateResourceBasedLiteralControl reads by offset and
        /// length, once FrameworkInitialize has passed it to SetStringResourcePointer.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the six dependency paths. FrameworkInitialize registers it on each
        /// instance.
        /// </summary>
        private static object @__fileDependencies;
        
        public edit_aspx() {
            // Set on every instance, unlike the statics, because each page object needs its own
            // virtual path.
            this.AppRelativeVirtualPath = "~/Edit.aspx";
            // Runs only on first construction: it reads the resource and wraps the dependency
            // list, and every later instance reuses both.
            if ((ASP.edit_aspx.@__initialized == false)) {
                ASP.edit_aspx.@__stringResource = this.ReadStringResource();
                string[] dependencies;
                // Six entries: the page itself and each of the two user controls, each followed by
                // its code file.
                dependencies = new string[6];
                dependencies[0] = "~/Edit.aspx";
                dependencies[1] = "~/Edit.aspx.cs";
                dependencies[2] = "~/pageFooter.ascx";
                dependencies[3] = "~/pageFooter.ascx.cs";
                dependencies[4] = "~/pageHeader.ascx";
                dependencies[5] = "~/pageHeader.ascx.cs";
                ASP.edit_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                ASP.edit_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 allows about 347 days (30000000 / 86400)
            // per request.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// The title gets a fixed literal as a parsed child, so the literal renders as the title
        /// element's text.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlTitle @__BuildControl__control2() {
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlTitle();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("无标题页"));
            return @__ctrl;
        }
        
        /// <summary>
        /// Links style/style.css as a stylesheet. Rel and type are set as raw attributes because
        /// HtmlLink exposes only Href as a property.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlLink @__BuildControl__control3() {
            System.Web.UI.HtmlControls.HtmlLink @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlLink();
            @__ctrl.Href = "style/style.css";
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("rel", "stylesheet");
            ((System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("type", "text/css");
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the head element and stores it in Head1. It then adds the title and the
        /// stylesheet link, which is also the order they render in.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlHead @__BuildControlHead1() {
            System.Web.UI.HtmlControls.HtmlHead @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlHead("head");
            this.Head1 = @__ctrl;
            @__ctrl.ID = "Head1";
            System.Web.UI.HtmlControls.HtmlTitle @__ctrl1 = this.@__BuildControl__control2();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.HtmlControls.HtmlLink @__ctrl2 = this.@__BuildControl__control3();
            @__parser.AddParsedSubObject(@__ctrl2);
            return @__ctrl;
        }
        
        /// <summary>
        /// InitializeAsUserControl ties the header to this page and lets it build its own children
        /// before it joins the tree.
        /// </summary>
        private ASP.pageheader_ascx @__BuildControlPageHeader1() {
            ASP.pageheader_ascx @__ctrl;
            @__ctrl = new ASP.pageheader_ascx();
            this.PageHeader1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "PageHeader1";
            return @__ctrl;
        }
        
        /// <summary>
        /// ApplyStyleSheetSkin runs before ID and Text are set, so those explicit values override
        /// any value from the theme skin. Every builder below keeps this order.
        /// </summary>
        private System.Web.UI.WebControls.Label @__BuildControlLabel1() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.Label1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Label1";
            @__ctrl.Text = "Label";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.TextBox @__BuildControltxtUserName() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtUserName = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtUserName";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.TextBox @__BuildControlTextBox1() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.TextBox1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "TextBox1";
            return @__ctrl;
        }
        
        /// <summary>
        /// In password mode the browser masks the input, and the box does not write its value back
        /// into the rendered page after a postback.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtPsw() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtPsw = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtPsw";
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.Password;
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.TextBox @__BuildControltxtOld() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtOld = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtOld";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.TextBox @__BuildControltxtZh() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtZh = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtZh";
            return @__ctrl;
        }
        
        /// <summary>
        /// Multi-line box sized to 257 by 111 pixels.
        /// </summary>
        private System.Web.UI.WebControls.TextBox @__BuildControltxtNode() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtNode = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtNode";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(111, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.TextMode = System.Web.UI.WebControls.TextBoxMode.MultiLine;
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(257, System.Web.UI.WebControls.UnitType.Pixel);
            return @__ctrl;
        }
        
        /// <summary>
        /// The only control here that raises a server event: Click runs Button1_Click when the form
        /// posts back through this button.
        /// </summary>
        private System.Web.UI.WebControls.Button @__BuildControlButton1() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.Button1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Button1";
            @__ctrl.Text = "修改";
            @__ctrl.Height = new System.Web.UI.WebControls.Unit(25, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(56, System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.Button1_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Same setup as the header: the footer initializes against this page before it is added.
        /// </summary>
        private ASP.pagefooter_ascx @__BuildControlPageFooter1() {
            ASP.pagefooter_ascx @__ctrl;
            @__ctrl = new ASP.pagefooter_ascx();
            this.PageFooter1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "PageFooter1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Interleaves literal table markup with the built controls. Each AddParsedSubObject
        /// appends, so the order of the calls is the order of the rendered HTML; moving a call
        /// moves that field in the page.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm @__BuildControlform1() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.form1 = @__ctrl;
            @__ctrl.ID = "form1";
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    <div>\r\n        "));
            ASP.pageheader_ascx @__ctrl1 = this.@__BuildControlPageHeader1();
            @__parser.AddParsedSubObject(@__ctrl1);
            // Takes 385 characters of markup from offset 6016 of the shared string resource. This
            // works only because FrameworkInitialize set the resource pointer before building the
            // tree.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6016, 385, false));
            System.Web.UI.WebControls.Label @__ctrl2 = this.@__BuildControlLabel1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n          <td bgcolor=\"#F0F5F9\">&nbsp;登" +
                        "录ID</td>\r\n          <td bgcolor=\"#F0F5F9\">\r\n          "));
            System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControltxtUserName();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n          <tr>\r\n              <td bgcolor=\"#f0f5f9\">\r\n      " +
                        "        用户名称</td>\r\n              <td bgcolor=\"#f0f5f9\">\r\n                  "));
            System.Web.UI.WebControls.TextBox @__ctrl4 = this.@__BuildControlTextBox1();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n          </tr>\r\n        <tr>\r\n          <td bgcolor=\"#F0F5F9\">&nbsp;密码<" +
                        "/td>\r\n          <td bgcolor=\"#F0F5F9\">&nbsp;"));
            System.Web.UI.WebControls.TextBox @__ctrl5 = this.@__BuildControltxtPsw();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />\r\n              密码不修改则空</td>\r\n        </tr>\r\n        <tr>\r\n          <" +
                        "td bgcolor=\"#F0F5F9\" style=\"height: 22px\">&nbsp;年龄</td>\r\n          <td bgcolor" +
                        "=\"#F0F5F9\" style=\"height: 22px\">&nbsp;\r\n          "));
            System.Web.UI.WebControls.TextBox @__ctrl6 = this.@__BuildControltxtOld();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n          <td bgcolor=\"#F0F5F9\">          " +
                        "&nbsp;联系方式</td>\r\n          <td bgcolor=\"#F0F5F9\">          &nbsp;\r\n    " +
                        "          "));
            System.Web.UI.WebControls.TextBox @__ctrl7 = this.@__BuildControltxtZh();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n        </tr>\r\n        <tr>\r\n          <td bgcolor=\"#F0F5F9\" style=\"heigh" +
                        "t: 21px\">&nbsp;备注</td>\r\n          <td bgcolor=\"#F0F5F9\" style=\"height: 21px" +
                        "\">&nbsp;\r\n            "));
            System.Web.UI.WebControls.TextBox @__ctrl8 = this.@__BuildControltxtNode();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n              <br />\r\n          "));
            System.Web.UI.WebControls.Button @__ctrl9 = this.@__BuildControlButton1();
            @__parser.AddParsedSubObject(@__ctrl9);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("<br />          </td>\r\n        </tr>\r\n      </table>\r\n    </div>\r\n        &nb" +
                        "sp;\r\n        "));
            ASP.pagefooter_ascx @__ctrl10 = this.@__BuildControlPageFooter1();
            @__parser.AddParsedSubObject(@__ctrl10);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            return @__ctrl;
        }
        
        /// <summary>
        /// Root of the tree: the doctype and opening html literal, then the head, the body opening,
        /// the form and the closing literal. InitializeCulture runs first so culture settings are
        /// in place before any control is created.
        /// </summary>
        private void @__BuildControlTree(ASP.edit_aspx @__ctrl) {
            this.InitializeCulture();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
                        ".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n\r\n<html xmlns=\"http://www.w3.org/" +
                        "1999/xhtml\" >\r\n"));
            System.Web.UI.HtmlControls.HtmlHead @__ctrl1 = this.@__BuildControlHead1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<body>\r\n    "));
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlform1();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The order matters: the resource pointer must be set before the tree is built, because
        /// resource-based literals read from it during the build.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(ASP.edit_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(ASP.edit_aspx.@__fileDependencies);
            // Turns on request validation. Later reads of Form, QueryString and Cookies are then
            // checked, and they throw on input that looks like markup.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Fixed value identifying this page type, used when view state is validated. Changing it
        /// makes view state saved by the current value fail to validate.
        /// </summary>
        public override int GetTypeHashCode() {
            return -1554863029;
        }
        
        /// <summary>
        /// Hands the request straight to the base page lifecycle with no extra work.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
