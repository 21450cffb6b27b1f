/*
 * Builds and renders the product list page: a header control, a posted form with a search bar
 * (drop-down, text box, button), two link lists from Repeaters, a three-column product grid from a
 * DataList, a pager, and a footer control. FrameworkInitialize loads a shared string resource,
 * then __BuildControlTree calls each builder in page order. Each builder stores its control in a
 * field of sMyCode.productsList, where data binding and the button click are handled. The first
 * instance fills static fields that later instances reuse. Each data-bound template inserts row
 * values between fixed HTML strings when its row is bound.
 */
namespace ASP {
    using System;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Globalization;
    using System.Resources;
    using System.Web;
    using System.Web.Caching;
    using System.Web.Configuration;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    
    
    [System.Runtime.CompilerServices.CompilerGlobalScopeAttribute()]
    public class productslist_aspx : sMyCode.productsList, System.Web.IHttpHandler {
        
        /// <summary>
        /// Set to true after the first constructor run has filled the two static fields below, so
        /// later instances skip reloading them.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the page's string resource. FrameworkInitialize passes it to
        /// SetStringResourcePointer, and CreateResourceBasedLiteralControl then cuts the large
        /// static HTML blocks from it by offset and length.
        /// </summary>
        private static object @__stringResource;
        
        /// <summary>
        /// Wrapped list of the six files this page depends on. It is built once and attached to
        /// every instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Runs for every request instance. Only the first run loads the resource and dependency
        /// list into the static fields; every run sets the virtual path and the script timeout.
        /// </summary>
        public productslist_aspx() {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/productsList.aspx";
            // The flag is set only after both static fields are assigned, so a later instance that
            // reads true finds both filled.
            if ((productslist_aspx.@__initialized == false)) {
                productslist_aspx.@__stringResource = this.ReadStringResource();
                dependencies = new string[6];
                dependencies[0] = "~/productsList.aspx";
                dependencies[1] = "~/productsList.aspx.cs";
                dependencies[2] = "~/pageHeader.ascx";
                dependencies[3] = "~/pageHeader.ascx.cs";
                dependencies[4] = "~/pageFooter.ascx";
                dependencies[5] = "~/pageFooter.ascx.cs";
                // Covers the page, its code file, and the header and footer user controls with
                // their code files, so a change to any of the six can mark this page out of date.
                productslist_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                productslist_aspx.@__initialized = true;
            }
            // ScriptTimeout is in seconds, so 30,000,000 seconds is about 347 days, far beyond any
            // real request time.
            this.Server.ScriptTimeout = 30000000;
        }
        
        /// <summary>
        /// Creates the header user control and stores it in PageHeader1. InitializeAsUserControl
        /// ties it to this page so it builds its own control tree before it is added to the page.
        /// </summary>
        private pageheader_ascx @__BuildControlPageHeader1() {
            pageheader_ascx @__ctrl;
            @__ctrl = new pageheader_ascx();
            this.PageHeader1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "PageHeader1";
            return @__ctrl;
        }
        
        /// <summary>
        /// ApplyStyleSheetSkin runs before the local property settings, so the bold font set here
        /// overrides any skin value. The label's text is left for the inherited code to set.
        /// </summary>
        private global::System.Web.UI.WebControls.Label @__BuildControllblDaohang() {
            global::System.Web.UI.WebControls.Label @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Label();
            this.lblDaohang = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "lblDaohang";
            @__ctrl.Font.Bold = true;
            return @__ctrl;
        }
        
        /// <summary>
        /// The list items are not filled here, so the drop-down starts empty. The inherited code
        /// must fill it.
        /// </summary>
        private global::System.Web.UI.WebControls.DropDownList @__BuildControlddlClass() {
            global::System.Web.UI.WebControls.DropDownList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DropDownList();
            this.ddlClass = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "ddlClass";
            return @__ctrl;
        }
        
        private global::System.Web.UI.WebControls.TextBox @__BuildControltxtSelect() {
            global::System.Web.UI.WebControls.TextBox @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.TextBox();
            this.txtSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "txtSelect";
            return @__ctrl;
        }
        
        /// <summary>
        /// Builds the search button. The non-breaking spaces in its text keep the gap between the
        /// two characters from collapsing in HTML. Its click is routed to btnSelect_Click from the
        /// base class, which runs only on a post-back from Form1.
        /// </summary>
        private global::System.Web.UI.WebControls.Button @__BuildControlbtnSelect() {
            global::System.Web.UI.WebControls.Button @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Button();
            this.btnSelect = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "btnSelect";
            ((global::System.Web.UI.IAttributeAccessor)(@__ctrl)).SetAttribute("Style", "color: #ff0000");
            @__ctrl.Text = "查\u00A0\u00A0询";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(60D, global::System.Web.UI.WebControls.UnitType.Pixel);
            @__ctrl.Click += new System.EventHandler(this.btnSelect_Click);
            return @__ctrl;
        }
        
        /// <summary>
        /// Header template for CRepeater. It opens the table that every item row goes into, and the
        /// footer template __BuildControl__control5 closes it, so the two must stay paired.
        /// </summary>
        private void @__BuildControl__control2(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            <table width=""177"">
                                        "));
        }
        
        /// <summary>
        /// The arguments (3, 2) mean three static strings and two bound strings, which render as
        /// static0, bound0, static1, bound1, static2. So the CID goes inside the href and the CName
        /// becomes the link text.
        /// </summary>
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control4() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(3, 2);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, @"
                                            <tr>
                                                <td width=""12"" align=""center"" valign=""top"">
                                                    <img border=""0"" src=""images/expand.gif"" width=""12"" height=""12""></td>
                                                <td>
                                                    <a href='productsList.aspx?cid=");
            @__ctrl.SetStaticString(1, @"'>
                                                        ");
            @__ctrl.SetStaticString(2, @"
                                                    </a>
                                                </td>
                                            </tr>
                                        ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control4);
            return @__ctrl;
        }
        
        /// <summary>
        /// Runs when each Repeater row is data-bound. The cast of BindingContainer to RepeaterItem
        /// requires this literal to sit inside a Repeater item template. For a row with CID 5,
        /// bound slot 0 becomes "5" and the link reads productsList.aspx?cid=5, which points back
        /// to this page. A null or DBNull field becomes an empty string through Convert.ToString.
        /// </summary>
        public void @__DataBind__control4(object sender, System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "CID"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "CName"), global::System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Called once for each item the Repeater creates. Each call makes a new literal, so every
        /// row has its own bound strings.
        /// </summary>
        private void @__BuildControl__control3(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1 = this.@__BuildControl__control4();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        private void @__BuildControl__control5(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            </table>
                                        "));
        }
        
        /// <summary>
        /// Wires the header, item and footer builders as templates. The Repeater has no data source
        /// here, so it renders rows only after the inherited code binds it.
        /// </summary>
        private global::System.Web.UI.WebControls.Repeater @__BuildControlCRepeater() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.CRepeater = @__ctrl;
            @__ctrl.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control2));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control3));
            @__ctrl.FooterTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control5));
            @__ctrl.ID = "CRepeater";
            return @__ctrl;
        }
        
        /// <summary>
        /// Opens the table for HotRepeater's rows. It is paired with __BuildControl__control9,
        /// which closes it.
        /// </summary>
        private void @__BuildControl__control6(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            <table width=""177"">
                                        "));
        }
        
        /// <summary>
        /// Same layout as __BuildControl__control4, but the link goes to productDisplay.aspx with
        /// the product's PID, and PName is the link text.
        /// </summary>
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control8() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(3, 2);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, @"
                                            <tr>
                                                <td width=""12"" align=""center"" valign=""top"">
                                                    <img border=""0"" src=""images/expand.gif"" width=""12"" height=""12""></td>
                                                <td>
                                                    <a href='productDisplay.aspx?id=");
            @__ctrl.SetStaticString(1, @"'>
                                                        ");
            @__ctrl.SetStaticString(2, @"
                                                    </a>
                                                </td>
                                            </tr>
                                        ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control8);
            return @__ctrl;
        }
        
        /// <summary>
        /// Fills the two bound slots from the row's PID and PName. Like __DataBind__control4, it
        /// fails with a cast error if it is used outside a Repeater item.
        /// </summary>
        public void @__DataBind__control8(object sender, System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.RepeaterItem Container;
            Container = ((System.Web.UI.WebControls.RepeaterItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PID"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PName"), global::System.Globalization.CultureInfo.CurrentCulture));
        }
        
        private void @__BuildControl__control7(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1 = this.@__BuildControl__control8();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        private void @__BuildControl__control9(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
                                            </table>
                                        "));
        }
        
        /// <summary>
        /// Built the same way as CRepeater, from the template methods 6, 7 and 9. Only the
        /// data-bound fields and the link target differ.
        /// </summary>
        private global::System.Web.UI.WebControls.Repeater @__BuildControlHotRepeater() {
            global::System.Web.UI.WebControls.Repeater @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Repeater();
            this.HotRepeater = @__ctrl;
            @__ctrl.HeaderTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control6));
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control7));
            @__ctrl.FooterTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control9));
            @__ctrl.ID = "HotRepeater";
            return @__ctrl;
        }
        
        /// <summary>
        /// The arguments (9, 8) mean nine static strings and eight bound slots, interleaved. The
        /// slots in order are: PID in the image link, PName as the alt text, PID in the image
        /// source URL, PName as the visible name, the first price, the second price, PID in the
        /// details link, and PID in the order link that opens in a new window.
        /// </summary>
        private global::System.Web.UI.DataBoundLiteralControl @__BuildControl__control11() {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = new global::System.Web.UI.DataBoundLiteralControl(9, 8);
            @__ctrl.TemplateControl = this;
            @__ctrl.SetStaticString(0, @"
                                        <table cellpadding=""0"" cellspacing=""0"">
                                            <tr>
                                                <td width=""100"" align=""center"">
                                                    <a href='productDisplay.aspx?id=");
            @__ctrl.SetStaticString(1, @"'>
                                                        <img border=""0"" width=81 height=110  alt='");
            @__ctrl.SetStaticString(2, @"'
                                                            src='showPP.aspx?id=");
            @__ctrl.SetStaticString(3, @"'>
                                                    </a>
                                                </td>
                                                <td width=""140"" align=""left"">
                                                    <table>
                                                        <tr>
                                                            <td>
                                                                ");
            @__ctrl.SetStaticString(4, @"
                                                            </td>
                                                        </tr>
                                                        <tr>
                                                            <td align=""left"">
                                                                &nbsp;&nbsp;原价: <del>￥");
            @__ctrl.SetStaticString(5, "</del></td>\r\n                                                        </tr>\r\n                                                        <tr>\r\n                                                            <td align=\"left\">\r\n                                                                &nbsp;&nbsp;现价: <font color=\"#CC0033\">￥");
            @__ctrl.SetStaticString(6, @"</font></td>
                                                        </tr>
                                                    </table>
                                                </td>
                                            </tr>
                                            <tr align=""center"">
                                                <td>
                                                    [ <a href='productDisplay.aspx?id=");
            @__ctrl.SetStaticString(7, @"'>查看详情</a>
                                                    ]</td>
                                                <td align=""left"">
                                                    &nbsp;&nbsp;<img src=""images/emoney.gif"">
                                                    [<a target=""_blank"" href='makeOrder.aspx?id=");
            @__ctrl.SetStaticString(8, @"'>购买</a>]
                                                </td>
                                            </tr>
                                        </table>
                                    ");
            @__ctrl.DataBinding += new System.EventHandler(this.@__DataBind__control11);
            return @__ctrl;
        }
        
        /// <summary>
        /// The cast here is to DataListItem, not RepeaterItem, because this literal lives in
        /// PDataList's item template. The two prices use the "{0:f}" format, so 12.5 renders as
        /// "12.50" under a culture that uses two decimal places. A null price formats as an empty
        /// string.
        /// </summary>
        public void @__DataBind__control11(object sender, System.EventArgs e) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl;
            @__ctrl = ((global::System.Web.UI.DataBoundLiteralControl)(sender));
            System.Web.UI.WebControls.DataListItem Container;
            Container = ((System.Web.UI.WebControls.DataListItem)(@__ctrl.BindingContainer));
            @__ctrl.SetDataBoundString(0, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PID"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(1, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PName"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(2, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PID"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(3, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PName"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(4, string.Format("{0:f}", System.Web.UI.DataBinder.Eval(Container.DataItem, "PFPrice")));
            @__ctrl.SetDataBoundString(5, string.Format("{0:f}", System.Web.UI.DataBinder.Eval(Container.DataItem, "PNPrice")));
            @__ctrl.SetDataBoundString(6, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PID"), global::System.Globalization.CultureInfo.CurrentCulture));
            @__ctrl.SetDataBoundString(7, System.Convert.ToString(System.Web.UI.DataBinder.Eval(Container.DataItem, "PID"), global::System.Globalization.CultureInfo.CurrentCulture));
        }
        
        /// <summary>
        /// Called once per DataList item to add that item's own price and link literal.
        /// </summary>
        private void @__BuildControl__control10(System.Web.UI.Control @__ctrl) {
            global::System.Web.UI.DataBoundLiteralControl @__ctrl1 = this.@__BuildControl__control11();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(@__ctrl1);
        }
        
        /// <summary>
        /// Centers each grid cell's content. It is applied to the DataList's ItemStyle after the
        /// other grid settings.
        /// </summary>
        private void @__BuildControl__control12(global::System.Web.UI.WebControls.TableItemStyle @__ctrl) {
            @__ctrl.HorizontalAlign = global::System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        /// <summary>
        /// Sets up the product grid. RepeatDirection.Horizontal with RepeatColumns = 3 fills rows
        /// left to right, so seven products give rows of 3, 3 and 1. Header and footer are turned
        /// off, and no data source is set here.
        /// </summary>
        private global::System.Web.UI.WebControls.DataList @__BuildControlPDataList() {
            global::System.Web.UI.WebControls.DataList @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.DataList();
            this.PDataList = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ItemTemplate = new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.@__BuildControl__control10));
            @__ctrl.ID = "PDataList";
            @__ctrl.Width = new System.Web.UI.WebControls.Unit(100D, global::System.Web.UI.WebControls.UnitType.Percentage);
            @__ctrl.RepeatDirection = global::System.Web.UI.WebControls.RepeatDirection.Horizontal;
            @__ctrl.RepeatColumns = 3;
            @__ctrl.ShowHeader = false;
            @__ctrl.ShowFooter = false;
            @__ctrl.CellPadding = 10;
            @__ctrl.CellSpacing = 3;
            this.@__BuildControl__control12(@__ctrl.ItemStyle);
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the pager control and stores it in SqlPager1. Only the paging mode, the pager
        /// style and a cache duration of zero are set here. Everything else is left to the
        /// control's defaults or to the inherited code.
        /// </summary>
        private global::DevCenter.SqlPager @__BuildControlSqlPager1() {
            global::DevCenter.SqlPager @__ctrl;
            @__ctrl = new global::DevCenter.SqlPager();
            this.SqlPager1 = @__ctrl;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "SqlPager1";
            @__ctrl.PagingMode = global::DevCenter.PagingMode.Cached;
            @__ctrl.PagerStyle = global::DevCenter.PagerStyle.NextPrev;
            @__ctrl.CacheDuration = 0;
            return @__ctrl;
        }
        
        /// <summary>
        /// Assembles the form in page order. Static HTML and controls alternate: the label,
        /// drop-down, text box, button, the two Repeaters, the DataList, and the pager. Because the
        /// form posts back to this page, the button click can be raised.
        /// </summary>
        private global::System.Web.UI.HtmlControls.HtmlForm @__BuildControlForm1() {
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl;
            @__ctrl = new global::System.Web.UI.HtmlControls.HtmlForm();
            this.Form1 = @__ctrl;
            @__ctrl.ID = "Form1";
            @__ctrl.Method = "post";
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            // The resource slices follow one another without gaps. 561 + 486 = 1047, where the
            // next slice starts, and 1047 + 494 = 1541, which is the start after that. Changing
            // one length therefore shifts every later offset.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(561, 486, false));
            global::System.Web.UI.WebControls.Label @__ctrl1 = this.@__BuildControllblDaohang();
            
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1047, 494, false));
            global::System.Web.UI.WebControls.DropDownList @__ctrl2 = this.@__BuildControlddlClass();
            
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td width=\"45\" align=\"center\">\r\n                                关键字</td>\r\n                            <td width=\"100\" align=\"center\">\r\n                                "));
            global::System.Web.UI.WebControls.TextBox @__ctrl3 = this.@__BuildControltxtSelect();
            
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("</td>\r\n                            <td width=\"40\" align=\"right\">\r\n                                "));
            global::System.Web.UI.WebControls.Button @__ctrl4 = this.@__BuildControlbtnSelect();
            
            @__parser.AddParsedSubObject(@__ctrl4);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(1541, 1428, false));
            global::System.Web.UI.WebControls.Repeater @__ctrl5 = this.@__BuildControlCRepeater();
            
            @__parser.AddParsedSubObject(@__ctrl5);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(2969, 1371, false));
            global::System.Web.UI.WebControls.Repeater @__ctrl6 = this.@__BuildControlHotRepeater();
            
            @__parser.AddParsedSubObject(@__ctrl6);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(4340, 1727, false));
            global::System.Web.UI.WebControls.DataList @__ctrl7 = this.@__BuildControlPDataList();
            
            @__parser.AddParsedSubObject(@__ctrl7);
            // This is the only slice read with the ASCII-only flag set to true. Every other slice
            // here passes false.
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6067, 392, true));
            global::DevCenter.SqlPager @__ctrl8 = this.@__BuildControlSqlPager1();
            
            @__parser.AddParsedSubObject(@__ctrl8);
            @__parser.AddParsedSubObject(this.CreateResourceBasedLiteralControl(6459, 534, false));
            return @__ctrl;
        }
        
        /// <summary>
        /// Creates the footer user control, stores it in PageFooter1, and ties it to this page the
        /// same way as the header.
        /// </summary>
        private pagefooter_ascx @__BuildControlPageFooter1() {
            pagefooter_ascx @__ctrl;
            @__ctrl = new pagefooter_ascx();
            this.PageFooter1 = @__ctrl;
            @__ctrl.InitializeAsUserControl(this.Page);
            @__ctrl.ID = "PageFooter1";
            return @__ctrl;
        }
        
        /// <summary>
        /// ResponseEncoding and InitializeCulture run before any control is built, so the culture
        /// is already in place when later data binding formats values with CurrentCulture.
        /// </summary>
        private void @__BuildControlTree(productslist_aspx @__ctrl) {
            @__ctrl.ResponseEncoding = "utf-8";
            this.InitializeCulture();
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));
            
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.0 Transitional//EN\" >\r\n<html>\r\n<head>\r\n    <title>图书列表 -- 网上书店系统</title>\r\n    <link href=\"style/style.css\" type=\"text/css\" rel=\"stylesheet\">\r\n</head>\r\n<body>\r\n    "));
            pageheader_ascx @__ctrl1 = this.@__BuildControlPageHeader1();
            
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.HtmlControls.HtmlForm @__ctrl2 = this.@__BuildControlForm1();
            
            @__parser.AddParsedSubObject(@__ctrl2);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            pagefooter_ascx @__ctrl3 = this.@__BuildControlPageFooter1();
            
            @__parser.AddParsedSubObject(@__ctrl3);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n</body>\r\n</html>\r\n"));
        }
        
        /// <summary>
        /// The order matters here. The string resource pointer must be set before
        /// __BuildControlTree, because the resource-based literals read from it while the tree is
        /// built. The file dependencies are added after the tree exists.
        /// </summary>
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(productslist_aspx.@__stringResource, 0);
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(productslist_aspx.@__fileDependencies);
            // Turns on request validation, so form, query string and cookie values with
            // markup-like content throw an HttpRequestValidationException when they are first
            // read, for example by the button's post-back handling.
            this.Request.ValidateInput();
        }
        
        /// <summary>
        /// Returns a fixed value, so every instance of this page type reports the same hash.
        /// </summary>
        public override int GetTypeHashCode() {
            return 1083744626;
        }
        
        /// <summary>
        /// The request is handled entirely by the base page's lifecycle. This override only
        /// satisfies the IHttpHandler entry point.
        /// </summary>
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
