/*
 * Builds the control tree of the ~/index.aspx page on top of sMyCode.index, which supplies the
 * fields it fills and the handlers it hooks, such as btnSelect_Click and PageFooter1_Load. The
 * constructor fills the static string resource and dependency list once, and FrameworkInitialize
 * later reads them and calls __BuildControlTree. That method adds literal markup and built
 * controls to the page in render order, each built by its own __BuildControl method. The repeaters
 * and data lists get template builders that make one DataBoundLiteralControl per item, whose
 * DataBinding handlers copy fields from the current row into fixed slots when the page or list is
 * data-bound.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Drawing;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Globalization;
    using System.Resources;
    using sMyCode;
    
    /// <summary>
    /// The page handler for ~/index.aspx. It takes its fields and event handlers from sMyCode.index
    /// and serves requests as an IHttpHandler through Page.
    /// </summary>
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class index_aspx : sMyCode.index, System.Web.IHttpHandler {
        /// <summary>
        /// Static, so the setup guarded by this flag runs for the first constructed instance only
        /// and every later instance skips it.
        /// </summary>
        private static bool @__initialized;
        /// <summary>
        /// Passed to SetStringResourcePointer in FrameworkInitialize, so it must be loaded before
        /// any instance reaches FrameworkInitialize, which the constructor ensures.
        /// </summary>
        private static object @__stringResource;
        /// <summary>
        /// Wrapped form of the dependency list, attached to each instance by
        /// AddWrappedFileDependencies in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        /// <summary>
        /// Must complete before the framework calls FrameworkInitialize on this instance, because
        /// that method reads both statics set here.
        /// </summary>
        public index_aspx() {
            string[] dependencies;
            // Anchors "~" URLs such as ~/images/dianhua.gif to the application root.
            this.AppRelativeVirtualPath = "~/index.aspx";
            // Runs once per application domain. The first instance loads the string resource and
            // the dependency list into the statics, and later instances reuse them.
            if ((ASP.index_aspx.@__initialized == false)) {
                ASP.index_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[6];
                dependencies[0] = "~/index.aspx";
                dependencies[1] = "~/index.aspx.cs";
                dependencies[2] = "~/pageHeader.ascx";
                dependencies[3] = "~/pageHeader.ascx.cs";
                dependencies[4] = "~/pageFooter.ascx";
                dependencies[5] = "~/pageFooter.ascx.cs";
                // An edit to any of these six files invalidates the cached page, header and footer
                // included.
                ASP.index_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                // Set only after both other statics are assigned, so an instance that finds the
                // flag true also finds them filled.
                ASP.index_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 allows about 347 days (30,000,000 /
            // 86,400).
            Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the header user control and stores it in the inherited PageHeader1 field, so
        /// base-class code can reach it. It returns the control for __BuildControlTree to add.
        /// </summary>
        private pageheader_ascx __BuildControlPageHeader1() {
            pageheader_ascx @__ctrl;
            @__ctrl = new pageheader_ascx();
            this.PageHeader1 = @__ctrl;
            // Binds the user control to this page before its ID is set.
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "PageHeader1";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the 36 by 18 pixel image that opens SelectForm.
        /// </summary>
        private System.Web.UI.WebControls.Image __BuildControlImage1() {
            System.Web.UI.WebControls.Image @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Image();
            this.Image1 = @__ctrl;
            // Applied before the other properties, so a stylesheet theme only supplies defaults:
            // the size and URL set next replace any skin value for them.
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "Image1";
            @__ctrl.Height = System.Web.UI.WebControls.Unit.Pixel(18);
            @__ctrl.ImageUrl = "~/images/dianhua.gif";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(36);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the drop-down in SelectForm. No items are added here, so its list stays empty
        /// unless code elsewhere fills it.
        /// </summary>
        private System.Web.UI.WebControls.DropDownList __BuildControlddlClass() {
            System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DropDownList();
            // Each builder stores its control in an inherited field before returning it, so event
            // handlers can read ddlClass's selection on postback.
            this.ddlClass = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "ddlClass";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the keyword box. Because it sits inside SelectForm, its text posts back with
        /// btnSelect and can be read through txtSelect.
        /// </summary>
        private System.Web.UI.WebControls.TextBox __BuildControltxtSelect() {
            System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "txtSelect";
            return @__ctrl;
        }
        
        private System.Web.UI.WebControls.Button __BuildControlbtnSelect() {
            System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Button();
            this.btnSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "btnSelect";
            // This URL resolves against the page's address, not the application root, because "~"
            // is not expanded inside a raw style attribute.
            @__ctrl.Attributes["style"] = "background-image: url(images/d15.jpg);";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Pixel(53);
            // btnSelect_Click runs only when SelectForm, which holds this button, posts back.
            @__ctrl.Click += new System.EventHandler(this.btnSelect_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the search form: the image, then one row with the drop-down, a label cell, the
        /// text box and the button, all wrapped in literal table markup. It returns the form for
        /// __BuildControlTree to add.
        /// </summary>
        private System.Web.UI.HtmlControls.HtmlForm __BuildControlSelectForm() {
            System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new System.Web.UI.HtmlControls.HtmlForm();
            this.SelectForm = @__ctrl;
            // AddParsedSubObject appends each child to the form's Controls in call order, and that
            // order is also the render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__ctrl.ID = "SelectForm";
            // With post, the form fields travel in the request body, where Request.Form reads them
            // on postback.
            @__ctrl.Method = "post";
            
            // Each literal opens table cells that the next control fills. The form's children have
            // to stay in this order, or the table tags stop nesting.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\t\t\t\t<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" height=\"125\" width=\"800\" " +
                        ">\r\n\t\t\t\t\t<tr>\r\n\t\t\t\t\t\t<td colspan=\"9\">\r\n                        "));
            System.Web.UI.WebControls.Image @__ctrl1 = this.__BuildControlImage1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                        <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"100%\"" +
                        ">\r\n                            <tr>\r\n                                <td width=100 align=center height=\"22\" style=\"height: 24px\"" +
                        ">\r\n                                    "));
            System.Web.UI.WebControls.DropDownList @__ctrl2 = this.__BuildControlddlClass();
            @__parser.AddParsedSubObject(@__ctrl2);
            // Closes the drop-down's cell, writes the fixed label cell, and opens the cell that
            // the text box fills.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                        <td width=45 align=center style=\"height: 24px\"" +
                        ">关键字</td>\r\n                        <td width=100 align=center style=\"height: " +
                        "24px\">"));
            
            System.Web.UI.WebControls.TextBox @__ctrl3 = this.__BuildControltxtSelect();
            
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
                        <td width=40 align=right style=""height: 24px"">"));
            
            System.Web.UI.WebControls.Button @__ctrl4 = this.__BuildControlbtnSelect();
            
            @__parser.AddParsedSubObject(@__ctrl4);
            // Closes the button's cell, writes the remaining fixed cells and images, then closes
            // the inner table and the outer row and table opened by the first literal.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"</td>
                                <td width=340 valign=""bottom"" align=center  class=biaotou1 height=2" +
                        ">\r\n                                    《网上书店》系统标准演示版本used by </td>\r\n " +
                        "                               <td width=86>\r\n                               " +
                        @"             
                                </td>
                                <td>
                                    <div>
                                       <img border=""0"" src=""images/top_left.jpg"" width=9></div>
                                </td>
                                <td>
                                    <div>
                                      <img border=""0"" src=""images/top_right.jpg"" width=11></div>
                                </td>
                            </tr>
                        </table>
                    </td>
                </tr>
            </table>
       "));
            
            // Returns the form with all its children attached. __BuildControlTree adds it to the
            // page.
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of CRepeater, opening the table that control5 closes.
        /// </summary>
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        <table width=\"177\">\r\n                " +
                        "                    "));
            
        }
        
        /// <summary>
        /// Builds the single control that makes up one CRepeater item. The item template calls it
        /// once per data item, so each row gets its own instance and its own DataBinding hook.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control4() {
            // Three fixed strings around two bound slots, written in the order fixed 0, bound 0,
            // fixed 1, bound 1, fixed 2. With CID 5 and CName "Novels", the row links to
            // productsList.aspx?cid=5 with the text Novels.
            System.Web.UI.DataBoundLiteralControl @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                        <tr>\r\n                                            <td width=\"12" +
                    "\" align=center valign=top><img border=\"0\" src=\"images/expand.gif\" width=\"12\" heigh" +
                    "t=\"12\"></td>\r\n                                            <td>\r\n                       " +
                    "                         <A href=\'productsList.aspx?cid=");
            
            // Closes the single-quoted href and the opening anchor tag. Slot 1, the link text,
            // follows this string.
            @__ctrl.SetStaticString(1, "\'>\r\n                                                    ");
            @__ctrl.SetStaticString(2, "\r\n                                                </A>\r\n                           " +
                    "                 </td>\r\n                                        </tr>\r\n     " +
                    "                               ");
            
            // The handler runs only when data binding reaches this control. Until the repeater is
            // data-bound, the two bound slots hold nothing.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control4);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills both slots from the repeater item's row. DataBinder.Eval looks up CID and CName by
        /// name on the data item and throws if the row has no field of that name.
        /// </summary>
        public void __DataBind__control4(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.RepeaterItem BindingContainer;
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            // sender is the control that raised DataBinding, the one made in
            // __BuildControl__control4.
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // The cast holds only inside a Repeater item. Reusing this template in a DataList
            // would throw InvalidCastException here.
            BindingContainer = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            // Slot 0 lands inside the href and slot 1 is the link text, so swapping the indexes
            // swaps id and name in the markup. Convert.ToString turns a null or DBNull field into
            // an empty string.
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "CID"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "CName"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        
        /// <summary>
        /// Item template builder for CRepeater. It runs once per data item and adds a fresh
        /// control4 literal to that item's container.
        /// </summary>
        private void @__BuildControl__control3(System.Web.UI.Control @__ctrl) {
            
            System.Web.UI.DataBoundLiteralControl @__ctrl1 = this.__BuildControl__control4();
            
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Footer template of CRepeater, closing the table opened in control2.
        /// </summary>
        private void @__BuildControl__control5(System.Web.UI.Control @__ctrl) {
            
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </table>\r\n                      " +
                        "              "));
            
        }
        
        /// <summary>
        /// Assembles CRepeater from its three template builders. No data source is set here, so the
        /// rows come from whatever the base class binds to it.
        /// </summary>
        private System.Web.UI.WebControls.Repeater __BuildControlCRepeater() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.CRepeater = @__ctrl;
            // The header opens a <table>, each item writes one <tr>, and the footer closes the
            // table, so the three templates give valid markup only together.
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control3));
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
            @__ctrl.ID = "CRepeater";
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template of JRepeater. It writes the same table opening as CRepeater's header,
        /// and control9 closes it.
        /// </summary>
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        <table width=\"177\">\r\n                " +
                        "                    "));
            
        }
        
        /// <summary>
        /// Built once per JRepeater item by __BuildControl__control7, each with its own DataBinding
        /// hook.
        /// </summary>
        private System.Web.UI.DataBoundLiteralControl @__BuildControl__control8() {
            // Same row layout as control4, but the link goes to productDisplay.aspx and takes PID.
            System.Web.UI.DataBoundLiteralControl @__ctrl = new System.Web.UI.DataBoundLiteralControl(3, 2);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                        <tr>\r\n                                            <td width=\"12" +
                    "\" align=center valign=top><img border=\"0\" src=\"images/expand.gif\" width=\"12\" heigh" +
                    "t=\"12\"></td>\r\n                                            <td>\r\n                       " +
                    "                         <A href=\'productDisplay.aspx?id=");
            
            @__ctrl.SetStaticString(1, "\'>\r\n                                                    ");
            @__ctrl.SetStaticString(2, "\r\n                                                </A>\r\n                           " +
                    "                 </td>\r\n                                        </tr>\r\n     " +
                    "                               ");
            
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control8);
            return @__ctrl;
        }
        
        /// <summary>
        /// Works like __DataBind__control4 but reads PID and PName. JRepeater's data source must
        /// expose those names, while CRepeater's needs CID and CName.
        /// </summary>
        public void __DataBind__control8(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.RepeaterItem BindingContainer;
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            BindingContainer = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PID"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PName"), System.Globalization.CultureInfo.CurrentCulture));
        }
        
        
        /// <summary>
        /// Item template builder for JRepeater, adding one control8 literal to each item container.
        /// </summary>
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            
            System.Web.UI.DataBoundLiteralControl @__ctrl1 = this.__BuildControl__control8();
            
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Footer template of JRepeater, closing the table that control6 opened.
        /// </summary>
        private void @__BuildControl__control9(System.Web.UI.Control @__ctrl) {
            
            ((System.Web.UI.IParserAccessor)(@__ctrl)).AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </table>\r\n                      " +
                        "              "));
            
        }
        
        /// <summary>
        /// Same three-template structure as CRepeater, but its rows link to productDisplay.aspx by
        /// PID instead of productsList.aspx by CID.
        /// </summary>
        private System.Web.UI.WebControls.Repeater __BuildControlJRepeater() {
            System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Repeater();
            this.JRepeater = @__ctrl;
            @__ctrl.HeaderTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.FooterTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control9));
            @__ctrl.ID = "JRepeater";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the label that sits in the announcement row after the bullet image. Its text is
        /// not set here.
        /// </summary>
        private System.Web.UI.WebControls.Label __BuildControllblAnnounce() {
            System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.Label();
            this.lblAnnounce = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ID = "lblAnnounce";
            // Renders as #C000C0, since 192 is 0xC0.
            @__ctrl.ForeColor = System.Drawing.Color.FromArgb(192, 0, 192);
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template builder for NDataList. It adds one control11 literal to each DataListItem.
        /// </summary>
        private void @__BuildControl__control10(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control11();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control11() {
            // Seven fixed strings interleave with six bound slots. The slots hold PID in the link,
            // PName as alt, PID again for the cover source, PName as the title, then the original
            // and current price. Their order must match the indexes in __DataBind__control11.
            System.Web.UI.DataBoundLiteralControl @__ctrl = new System.Web.UI.DataBoundLiteralControl(7, 6);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                <table cellpadding=\"0\" cellspacing=\"0\">\r\n     " +
                    "                               <tr>\r\n                                   " +
                    "         <td align=\"center\" width=\"100\">\r\n                                         " +
                    "   <a href=\'productDisplay.aspx?id=");
            
            @__ctrl.SetStaticString(1, "\'>\r\n                                                <img alt=\'");
            // Slot 2 goes into the cover image's source URL, so each cover is requested from
            // showPP.aspx with the product's PID and drawn at 81 by 110 pixels.
            @__ctrl.SetStaticString(2, "\' border=\"0\" height=\"110\"\r\n                                                    src=\'showPP.aspx?id=");
            @__ctrl.SetStaticString(3, "\' width=\"81\">\r\n                                            </a>\r\n      " +
                    "                                  </td>\r\n                                    " +
                    "    <td align=\"left\" width=\"140\">\r\n                                           " +
                    " <table>\r\n                                                <tr>\r\n          " +
                    "                                          <td>\r\n                              " +
                    "                          ");
            
            // Ends just after "<del>￥", so slot 4, the original price, renders struck through.
            @__ctrl.SetStaticString(4, @"
                                                    </td>
                                                </tr>
                                                <tr>
                                                    <td align=""left"">
                                                        &nbsp; 原价: <del>￥");
            
            // Ends inside the red font tag, so slot 5, the current price, renders in #cc0033. Slot
            // 6 then closes the tag and both tables.
            @__ctrl.SetStaticString(5, "</del></td>\r\n                                                </tr>\r\n                 " +
                    "                               <tr>\r\n                                          " +
                    "          <td align=\"left\">\r\n                                                  " +
                    "      &nbsp; 现价: <font color=\"#cc0033\">￥");
            
            @__ctrl.SetStaticString(6, "</font></td>\r\n                                                </tr>\r\n                  " +
                    "                          </table>\r\n                                        </t" +
                    "d>\r\n                                    </tr>\r\n                                " +
                    "    \r\n                                </table>\r\n                            ");
            
            // Binding happens per item when NDataList is data-bound, so every product cell gets
            // its own values.
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control11);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs once per NDataList item. The row must expose PID, PName, PFPrice and PNPrice, or
        /// Eval throws for the missing name.
        /// </summary>
        public void __DataBind__control11(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataListItem BindingContainer;
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            // The cast holds only inside a DataList item, unlike the Repeater handlers above.
            BindingContainer = ((System.Web.UI.WebControls.DataListItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PID"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PName"), System.Globalization.CultureInfo.CurrentCulture));
            // Slots 2 and 3 need the same values as slots 0 and 1, and each is evaluated again
            // from the row.
            @__ctrl.SetDataBoundString(2, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PID"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(3, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PName"), System.Globalization.CultureInfo.CurrentCulture));
            // "{0:f}" writes a fixed-point number with the culture's default decimals, usually
            // two, so 35 becomes "35.00". With no provider, String.Format uses CurrentCulture. A
            // DBNull price gives an empty string.
            @__ctrl.SetDataBoundString(4, string.Format("{0:f}", System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PFPrice")));
            @__ctrl.SetDataBoundString(5, string.Format("{0:f}", System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PNPrice")));
        }
        
        
        /// <summary>
        /// Centers every NDataList item cell. It receives the list's own ItemStyle object and
        /// changes it in place.
        /// </summary>
        private void @__BuildControl__control12(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            
        }
        
        /// <summary>
        /// Builds the first product grid. No data source is set here, so the items come from
        /// whatever the base class binds to it.
        /// </summary>
        private System.Web.UI.WebControls.DataList __BuildControlNDataList() {
            System.Web.UI.WebControls.DataList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataList();
            this.NDataList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10));
            @__ctrl.ID = "NDataList";
            // CellPadding and CellSpacing apply to the table that the DataList renders, giving 10
            // pixels inside each cell and 3 between cells.
            @__ctrl.CellPadding = 10;
            @__ctrl.CellSpacing = 3;
            // Three items per row, filled left to right. Seven books make three rows, with one
            // cell in the last.
            @__ctrl.RepeatColumns = 3;
            @__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            @__ctrl.ShowFooter = false;
            @__ctrl.ShowHeader = false;
            // The grid fills the full width of its enclosing div.
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            // Called after the other properties. The style it sets lives on the list, not on each
            // item, so it applies to every item.
            this.@__BuildControl__control12(@__ctrl.ItemStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Item template builder for HDataList. It adds one control14 literal to each DataListItem.
        /// </summary>
        private void @__BuildControl__control13(System.Web.UI.Control @__ctrl) {
            System.Web.UI.DataBoundLiteralControl __ctrl1;
            __ctrl1 = this.__BuildControl__control14();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(__ctrl1);
        }
        
        private System.Web.UI.DataBoundLiteralControl __BuildControl__control14() {
            // Same slot layout as control11: PID, PName, PID, PName, PFPrice, PNPrice.
            System.Web.UI.DataBoundLiteralControl @__ctrl = new System.Web.UI.DataBoundLiteralControl(7, 6);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, "\r\n                                <table cellpadding=\"0\" cellspacing=\"0\">\r\n     " +
                    "                               <tr>\r\n                                   " +
                    "         <td width=\"100\" align=\"center\">\r\n                                        " +
                    "    <a href=\'productDisplay.aspx?id=");
            
            // The img attributes here come before alt, but the slot order is unchanged: slot 1 is
            // the alt text and slot 2 sits in the src URL.
            @__ctrl.SetStaticString(1, "\'><img border=0 width=81 height=110 alt=\'");
            @__ctrl.SetStaticString(2, "\' src=\'showPP.aspx?id=");
            @__ctrl.SetStaticString(3, "\'>\r\n                                            </a>\r\n    " +
                    "                                    </td>\r\n                           " +
                    "             <td width=\"140\" align=\"left\">\r\n                                    " +
                    "        <table>\r\n                                                <tr>\r\n       " +
                    "                                             <td>");
            
            @__ctrl.SetStaticString(4, @"</td>
                                                </tr>
                                                <tr>
                                                    <td align=""left"">&nbsp;&nbsp;原价:
                                                        <del>
                                                            ￥");
            
            @__ctrl.SetStaticString(5, "</del></td>\r\n                                                </tr>\r\n                 " +
                    "                               <tr>\r\n                                          " +
                    "          <td align=\"left\">&nbsp;&nbsp;现价: <font color=\"#CC0033\">￥");
            
            @__ctrl.SetStaticString(6, "</font></td>\r\n                                                </tr>\r\n                  " +
                    "                          </table>\r\n                                        </td" +
                    ">\r\n                                    </tr>\r\n                                \r\n   " +
                    "                             </table>\r\n                            ");
            
            @__ctrl.DataBinding += new System.EventHandler(this.__DataBind__control14);
            return @__ctrl;
        }
        
        /// <summary>
        /// Reads the same four fields in the same slot order as __DataBind__control11, so
        /// HDataList's rows need PID, PName, PFPrice and PNPrice as well.
        /// </summary>
        public void __DataBind__control14(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.DataListItem BindingContainer;
            System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((System.Web.UI.DataBoundLiteralControl)(sender));
            BindingContainer = ((System.Web.UI.WebControls.DataListItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PID"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PName"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PID"), System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(3, System.Convert.ToString(System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PName"), System.Globalization.CultureInfo.CurrentCulture));
            // Same price formatting as control11, so both grids show prices alike.
            @__ctrl.SetDataBoundString(4, string.Format("{0:f}", System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PFPrice")));
            @__ctrl.SetDataBoundString(5, string.Format("{0:f}", System.Web.UI.DataBinder.Eval(BindingContainer.DataItem, "PNPrice")));
        }
        
        
        /// <summary>
        /// Centers every HDataList item cell, the same as control12 does for NDataList.
        /// </summary>
        private void @__BuildControl__control15(System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            
            @__ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            
        }
        
        /// <summary>
        /// Builds the second product grid with the same settings as NDataList: three columns,
        /// horizontal, padding 10, spacing 3, full width, no header or footer. The properties are
        /// set in a different order, which does not change the result.
        /// </summary>
        private System.Web.UI.WebControls.DataList __BuildControlHDataList() {
            System.Web.UI.WebControls.DataList @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.DataList();
            this.HDataList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this.Page);
            @__ctrl.ItemTemplate = new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control13));
            @__ctrl.ID = "HDataList";
            @__ctrl.Width = System.Web.UI.WebControls.Unit.Percentage(100);
            @__ctrl.RepeatDirection = System.Web.UI.WebControls.RepeatDirection.Horizontal;
            @__ctrl.RepeatColumns = 3;
            @__ctrl.ShowHeader = false;
            @__ctrl.ShowFooter = false;
            @__ctrl.CellPadding = 10;
            @__ctrl.CellSpacing = 3;
            this.@__BuildControl__control15(@__ctrl.ItemStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Built like the header control, with the field and ID set the same way, and it also hooks
        /// the footer's Load event.
        /// </summary>
        private pagefooter_ascx __BuildControlPageFooter1() {
            pagefooter_ascx @__ctrl;
            @__ctrl = new pagefooter_ascx();
            this.PageFooter1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "PageFooter1";
            // PageFooter1_Load runs during the footer's own Load, which comes after the page's
            // Load.
            @__ctrl.Load += new System.EventHandler(this.PageFooter1_Load);
            return @__ctrl;
        }
        
        /// <summary>
        /// Adds every top-level child of the page in render order: the document head, the header
        /// control, SelectForm, a banner table, CRepeater, JRepeater, the announcement row with
        /// lblAnnounce, NDataList, a heading image, HDataList, the footer control and the closing
        /// tags.
        /// </summary>
        private void __BuildControlTree(index_aspx @__ctrl) {
            // Set before the literals are added, because they carry non-ASCII text that needs a
            // UTF-8 response to arrive intact.
            @__ctrl.ResponseEncoding = "utf-8";
            // Runs before any control is built, so a culture set in InitializeCulture is already
            // the CurrentCulture when the binding handlers format values. A price of 12.5 shows as
            // "12.50" under en-US but as "12,50" under de-DE.
            this.InitializeCulture();
            // Each child added through this accessor is appended to the page's Controls, so the
            // call order below is the order of the HTML output.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            
            // Opens the document head and body. The last literal closes them, so every control
            // added in between renders inside the body.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<HTML>\r\n " +
                        "   <HEAD>\r\n        <title>网上书店系统 -设计制作3Q2008.Com演示版本</title>     " +
                        "\r\n        <LINK href=\"style/style.css\" type=\"text/css\" rel=\"stylesheet\">\r\n  " +
                        "  </HEAD>\r\n    <body>\r\n        "));
            // The header renders before SelectForm and outside it.
            pageheader_ascx @__ctrl1 = this.__BuildControlPageHeader1();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        "));
            // Only the controls inside SelectForm take part in postback. The header, repeaters,
            // label, grids and footer sit outside any server form.
            System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.__BuildControlSelectForm();
            // The form goes in right after the header and before the banner table, so the search
            // row renders above the banner.
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        <div>
            <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""1001"">
                <tr>
                    <td align=""left"" colspan=""4"">    
                         <img border=""0"" src=""images/top2.jpg"" width=""209"" height=""86"">
                    </td>
                </tr>
                <tr>
                    <td align=""left"" colspan=""4"">
                        <img border=""0"" src=""images/ufo950.jpg"" width=""950"" height=""13"">
                    </td>
                </tr>
                <tr>
                    <td bgcolor=""#0a104a"" colspan=""4"" height=""21"">
                    </td>
                </tr>
                <tr>
                    <td align=""left"" colspan=""4"">
                        <img border=""0"" src=""images/top3.jpg"" width=""187"" height=""36"">
                    </td>
                </tr>
            </table>
       "));
            
            // CRepeater's rows link to productsList.aspx by CID. It renders inside the div opened
            // by the literal before it.
            System.Web.UI.WebControls.Repeater @__ctrl3 = this.__BuildControlCRepeater();
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        <div>\r\n            ..</div>\r\n        <div>\r\n          " +
                        "  "));
            // JRepeater follows in its own div and links to productDisplay.aspx by PID.
            System.Web.UI.WebControls.Repeater @__ctrl4 = this.__BuildControlJRepeater();
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        <div>\r\n            &nbsp;</div>\r\n        <div>\r\n      " +
                        "      <table border=\"0\" cellpadding=\"0\" cellspacing=\"0\" width=\"800\">\r\n           " +
                        " <tr>\r\n                <td class=\"tdw\">\r\n              主页制作广州网站建设设计制" +
                        "作多媒体动画GZiMAX.NET.ce\r\n                </td>\r\n            </tr>\r\n        <tr>" +
                        "\r\n          <td height=\"21px\" background=\"images/fbzj_l.jpg\"\r\n                >\r\n " +
                        "                   <img height=\"21px\" src=\"images/bullet_1.gif\"  \r\n \t        " +
                        "       width=\"29px\" align=\"top\">"));
            // lblAnnounce fills the cell after the bullet image. The next literal closes that
            // cell, the table and the div.
            System.Web.UI.WebControls.Label @__ctrl5 = this.__BuildControllblAnnounce();
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n            </tr>\r\n        </table>\r\n        </div>\r\n        <div>\r\n  " +
                        "          "));
            // The first product grid, in its own div after the announcement table.
            System.Web.UI.WebControls.DataList @__ctrl6 = this.__BuildControlNDataList();
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        </div>
        <div>
            <table border=""0"" cellpadding=""0"" cellspacing=""0"" width=""1001"">
                <tr>
                    <td height=""35"" valign=""bottom"" width=""1001"">
                        <img border=""0"" src=""images/1.jpg"" width=""216"" height=""21"">
                    </td>
                </tr>
            </table>
        </div>
        <div>
            "));
            
            // The second product grid, placed after the heading image table.
            System.Web.UI.WebControls.DataList @__ctrl7 = this.__BuildControlHDataList();
            @__parser.AddParsedSubObject(@__ctrl7);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n        </div>\r\n        <div>\r\n            &nbsp;</div>\r\n        "));
            // The footer comes last before the closing tags, so it renders after both grids.
            pagefooter_ascx @__ctrl8 = this.__BuildControlPageFooter1();
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    </body>\r\n</HTML>\r\n"));
        }
        
        /// <summary>
        /// The whole control tree is built here, ahead of Init, so every control exists when the
        /// page lifecycle starts. Input validation is switched on last.
        /// </summary>
        protected override void FrameworkInitialize() {
            // Runs the base setup before the string resource pointer and the control tree are put
            // in place.
            base.FrameworkInitialize();
            // Points this instance at the string resource that the constructor loaded into the
            // static.
            this.SetStringResourcePointer(ASP.index_aspx.@__stringResource, 0);
            // Builds the control tree, passing the page itself as the root to add children to.
            this.@__BuildControlTree(this);
            // Attaches the shared dependency list that the constructor built to this instance.
            this.AddWrappedFileDependencies(ASP.index_aspx.@__fileDependencies);
            // Marks Form, QueryString and Cookies for checking. A value that looks like markup
            // makes the first read of that collection throw, so search text typed into txtSelect
            // can fail the postback before btnSelect_Click runs.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Posted view state carries this value. If it differs on postback, the view state is
        /// rejected, so it has to stay the same while pages already served can still post back.
        /// </summary>
        public override int GetTypeHashCode() {
            return 486110337;
        }
        
        /// <summary>
        /// Handles each request for ~/index.aspx through the standard page lifecycle.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            // Passes the context to Page.ProcessRequest, which runs the lifecycle stages. This
            // override adds no work of its own.
            base.ProcessRequest(context);
        }
    }
}

#pragma warning restore 1591
