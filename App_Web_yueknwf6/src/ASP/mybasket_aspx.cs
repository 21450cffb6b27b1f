/*
 * Builds the shopping-basket page's control tree: an HTML form with a header control, a grid of
 * basket rows, a pager, a total label, an order form of text boxes and a drop-down list, a
 * 50-pixel text box with the newCode link beside it, submit and clear buttons, and a footer.
 * FrameworkInitialize drives the build: it points the page at a string resource that the first
 * constructor call loads once, then builds the tree in render order, taking static markup from
 * slices of that resource and from inline literals. Grid rows get per-row links through template
 * columns whose literals are filled during data binding. Handlers inherited from the base class
 * are wired to the grid and the two buttons.
 */
namespace ASP
{
    using DevCenter;
    using sMyCode;
    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    [CompilerGlobalScope]
    public class mybasket_aspx : myFav, IHttpHandler
    {
        /// <summary>
        /// Set once the two static fields below are filled, so later page instances skip their
        /// one-time setup and reuse the shared objects.
        /// </summary>
        private static bool __initialized;
        /// <summary>
        /// Holds the page's markup text. FrameworkInitialize points each instance at it before any
        /// resource slice is read.
        /// </summary>
        private static object __stringResource;
        private static object __fileDependencies;

        /// <summary>
        /// Sets the virtual path on every instance. Loading the string resource and wrapping the
        /// dependency list happen only on the first call, guarded by the static __initialized flag.
        /// The dependency list covers this page and the header and footer controls, each with its
        /// code file.
        /// </summary>
        public mybasket_aspx()
        {
            this.AppRelativeVirtualPath = "~/myBasket.aspx";
            if (!__initialized)
            {
                __stringResource = this.ReadStringResource();
                string[] basePaths = new string[] { "~/myBasket.aspx", "~/myBasket.aspx.cs", "~/pageFooter.ascx", "~/pageFooter.ascx.cs", "~/pageHeader.ascx", "~/pageHeader.ascx.cs" };
                __fileDependencies = GetWrappedFileDependencies(basePaths);
                __initialized = true;
            }
            // ScriptTimeout is in seconds, so 30000000 is about 347 days. In practice a
            // request on this page is never cut off by the script timeout.
            this.Server.ScriptTimeout = 30000000;
        }

        /// <summary>
        /// Creates the header user control and stores it in PageHeader1 so page code can reach it.
        /// It is bound to this page before its ID is set, and the form adds it ahead of the grid.
        /// </summary>
        private pageheader_ascx __BuildControlPageHeader1()
        {
            pageheader_ascx ascx;
            this.PageHeader1 = ascx = new pageheader_ascx();
            ascx.InitializeAsUserControl(this.Page);
            ascx.ID = "PageHeader1";
            return ascx;
        }

        /// <summary>
        /// Header row style for the whole grid. Columns that set their own HeaderStyle add width
        /// and colour on top of this centering and CSS class.
        /// </summary>
        private void __BuildControl__control2(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
            __ctrl.CssClass = "category";
        }

        private void __BuildControl__control5(TableItemStyle __ctrl)
        {
            __ctrl.ForeColor = Color.FromArgb(15, 131, 236);
            __ctrl.Width = new Unit(50.0, UnitType.Pixel);
        }

        /// <summary>
        /// First grid column, showing each row's ID field under a 50-pixel header. It sets no item
        /// style, so its cells keep the grid's defaults.
        /// </summary>
        private BoundColumn __BuildControl__control4()
        {
            BoundColumn column = new BoundColumn();
            column.DataField = "ID";
            column.HeaderText = "编号";
            this.__BuildControl__control5(column.HeaderStyle);
            return column;
        }

        private void __BuildControl__control7(TableItemStyle __ctrl)
        {
            __ctrl.ForeColor = Color.FromArgb(15, 131, 236);
            __ctrl.Width = new Unit(150.0, UnitType.Pixel);
        }

        private void __BuildControl__control8(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
        }

        /// <summary>
        /// Column for the isDate field, with a 150-pixel header and centered cells.
        /// </summary>
        private BoundColumn __BuildControl__control6()
        {
            BoundColumn column = new BoundColumn();
            column.DataField = "isDate";
            column.HeaderText = "加入购物车时间";
            this.__BuildControl__control7(column.HeaderStyle);
            this.__BuildControl__control8(column.ItemStyle);
            return column;
        }

        private void __BuildControl__control10(TableItemStyle __ctrl)
        {
            __ctrl.ForeColor = Color.FromArgb(15, 131, 236);
            __ctrl.Width = new Unit(170.0, UnitType.Pixel);
        }

        private void __BuildControl__control11(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
        }

        /// <summary>
        /// Column for the PName field. Its 170-pixel header is the widest of the header widths set
        /// here.
        /// </summary>
        private BoundColumn __BuildControl__control9()
        {
            BoundColumn column = new BoundColumn();
            column.DataField = "PName";
            column.HeaderText = "图书名称";
            this.__BuildControl__control10(column.HeaderStyle);
            this.__BuildControl__control11(column.ItemStyle);
            return column;
        }

        /// <summary>
        /// The isN and isMoney columns set no style of their own, so they take only the grid-wide
        /// header style.
        /// </summary>
        private BoundColumn __BuildControl__control12()
        {
            return new BoundColumn { DataField = "isN", HeaderText = "数量" };
        }

        private BoundColumn __BuildControl__control13()
        {
            return new BoundColumn { DataField = "isMoney", HeaderText = "金额" };
        }

        /// <summary>
        /// Builds the literal for one row of the detail-link column. Its two static strings wrap
        /// one data-bound slot and render as static 0, bound 0, static 1. With PID 42 the output is
        /// a link to productDisplay.aspx?id=42 that opens in a new window.
        /// </summary>
        private DataBoundLiteralControl __BuildControl__control16()
        {
            DataBoundLiteralControl control = new DataBoundLiteralControl(2, 1);
            control.TemplateControl = this;
            control.SetStaticString(0, "\r\n\t\t\t\t\t\t\t<a target=_blank href='productDisplay.aspx?id=");
            control.SetStaticString(1, "'>\r\n\t\t\t\t\t\t\t\t详细信息</a>\r\n\t\t\t\t\t\t");
            control.DataBinding += new EventHandler(this.__DataBind__control16);
            return control;
        }

        /// <summary>
        /// Runs as each grid row binds. The literal sits in a DataGridItem cell, so its
        /// BindingContainer is that item and DataItem is the row's record. PID is turned to text
        /// with the current culture and placed in the slot.
        /// </summary>
        public void __DataBind__control16(object sender, EventArgs e)
        {
            DataBoundLiteralControl control = (DataBoundLiteralControl) sender;
            DataGridItem bindingContainer = (DataGridItem) control.BindingContainer;
            control.SetDataBoundString(0, Convert.ToString(DataBinder.Eval(bindingContainer.DataItem, "PID"), CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Template method, called once per grid item, so each row's cell gets its own fresh
        /// literal rather than one shared control.
        /// </summary>
        private void __BuildControl__control15(Control __ctrl)
        {
            __ctrl.Controls.Add(this.__BuildControl__control16());
        }

        private void __BuildControl__control17(TableItemStyle __ctrl)
        {
            __ctrl.ForeColor = Color.FromArgb(15, 131, 236);
            __ctrl.Width = new Unit(70.0, UnitType.Pixel);
        }

        private void __BuildControl__control18(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
        }

        /// <summary>
        /// Detail-link column. Its ItemTemplate calls __BuildControl__control15 for every row, with
        /// a 70-pixel header and centered cells.
        /// </summary>
        private TemplateColumn __BuildControl__control14()
        {
            TemplateColumn column = new TemplateColumn();
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control15));
            this.__BuildControl__control17(column.HeaderStyle);
            this.__BuildControl__control18(column.ItemStyle);
            return column;
        }

        /// <summary>
        /// Literal for the removal link. The href holds only a query, so it resolves to this same
        /// page: a row with ID 7 links to ?did=7, and any other query values in the current URL are
        /// dropped.
        /// </summary>
        private DataBoundLiteralControl __BuildControl__control21()
        {
            DataBoundLiteralControl control = new DataBoundLiteralControl(2, 1);
            control.TemplateControl = this;
            control.SetStaticString(0, "\r\n\t\t\t\t\t\t\t<a  href='?did=");
            control.SetStaticString(1, "'>\r\n\t\t\t\t\t\t\t\t取消购买</a>\r\n\t\t\t\t\t\t");
            control.DataBinding += new EventHandler(this.__DataBind__control21);
            return control;
        }

        /// <summary>
        /// Fills the slot with the row's ID field, which the first column also shows. The detail
        /// link uses PID instead.
        /// </summary>
        public void __DataBind__control21(object sender, EventArgs e)
        {
            DataBoundLiteralControl control = (DataBoundLiteralControl) sender;
            DataGridItem bindingContainer = (DataGridItem) control.BindingContainer;
            control.SetDataBoundString(0, Convert.ToString(DataBinder.Eval(bindingContainer.DataItem, "ID"), CultureInfo.CurrentCulture));
        }

        private void __BuildControl__control20(Control __ctrl)
        {
            __ctrl.Controls.Add(this.__BuildControl__control21());
        }

        private void __BuildControl__control22(TableItemStyle __ctrl)
        {
            __ctrl.ForeColor = Color.FromArgb(15, 131, 236);
            __ctrl.Width = new Unit(70.0, UnitType.Pixel);
        }

        private void __BuildControl__control23(TableItemStyle __ctrl)
        {
            __ctrl.HorizontalAlign = HorizontalAlign.Center;
        }

        private TemplateColumn __BuildControl__control19()
        {
            TemplateColumn column = new TemplateColumn();
            column.ItemTemplate = new CompiledTemplateBuilder(new BuildTemplateMethod(this.__BuildControl__control20));
            this.__BuildControl__control22(column.HeaderStyle);
            this.__BuildControl__control23(column.ItemStyle);
            return column;
        }

        /// <summary>
        /// Adds the seven columns in display order: ID, isDate, PName, isN, isMoney, the detail
        /// link and the removal link. AutoGenerateColumns is off, so these are the only columns
        /// shown. A data source must supply each named field and PID, or binding throws.
        /// </summary>
        private void __BuildControl__control3(DataGridColumnCollection __ctrl)
        {
            __ctrl.Add(this.__BuildControl__control4());
            __ctrl.Add(this.__BuildControl__control6());
            __ctrl.Add(this.__BuildControl__control9());
            __ctrl.Add(this.__BuildControl__control12());
            __ctrl.Add(this.__BuildControl__control13());
            __ctrl.Add(this.__BuildControl__control14());
            __ctrl.Add(this.__BuildControl__control19());
        }

        /// <summary>
        /// Creates the basket grid and keeps it in FavDataGrid. ApplyStyleSheetSkin runs first, so
        /// the explicit settings that follow take precedence over any skin values.
        /// </summary>
        private DataGrid __BuildControlFavDataGrid()
        {
            DataGrid grid;
            this.FavDataGrid = grid = new DataGrid();
            grid.ApplyStyleSheetSkin(this.Page);
            grid.ID = "FavDataGrid";
            grid.AutoGenerateColumns = false;
            grid.Width = new Unit(92.0, UnitType.Percentage);
            grid.CellPadding = 4;
            grid.CellSpacing = 1;
            grid.CssClass = "grid fixed";
            this.__BuildControl__control2(grid.HeaderStyle);
            this.__BuildControl__control3(grid.Columns);
            // Selection events go to the inherited OrderDataGrid_SelectedIndexChanged handler.
            grid.SelectedIndexChanged += new EventHandler(this.OrderDataGrid_SelectedIndexChanged);
            return grid;
        }

        /// <summary>
        /// Builds the pager that follows the grid in the form and keeps it in SqlPager1. It takes
        /// the skin, then auto paging with button-style links, a CacheDuration of 0 and a 691-pixel
        /// width.
        /// </summary>
        private SqlPager __BuildControlSqlPager1()
        {
            SqlPager pager;
            this.SqlPager1 = pager = new SqlPager();
            pager.ApplyStyleSheetSkin(this.Page);
            pager.ID = "SqlPager1";
            pager.PagingMode = PagingMode.AutoPage;
            pager.PagerStyle = PagerStyle.PagingButton;
            pager.CacheDuration = 0;
            pager.Width = new Unit(691.0, UnitType.Pixel);
            return pager;
        }

        /// <summary>
        /// Label for the basket total, drawn bold in red. Page code has to set its text, since none
        /// is given here.
        /// </summary>
        private Label __BuildControllblTotalPric()
        {
            Label label;
            this.lblTotalPric = label = new Label();
            label.ApplyStyleSheetSkin(this.Page);
            label.ID = "lblTotalPric";
            label.Font.Bold = true;
            label.ForeColor = Color.FromArgb(255, 0, 51);
            return label;
        }

        /// <summary>
        /// txtName, TextBox1 and txtEmail each get a MaxLength of 20. MaxLength renders as the
        /// input's maxlength attribute, so the browser stops typing at 20 characters, but the
        /// server still receives whatever is posted.
        /// </summary>
        private TextBox __BuildControltxtName()
        {
            TextBox box;
            this.txtName = box = new TextBox();
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "txtName";
            box.MaxLength = 20;
            return box;
        }

        private TextBox __BuildControlTextBox1()
        {
            TextBox box;
            this.TextBox1 = box = new TextBox();
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "TextBox1";
            box.MaxLength = 20;
            return box;
        }

        private TextBox __BuildControltxtEmail()
        {
            TextBox box;
            this.txtEmail = box = new TextBox();
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "txtEmail";
            box.MaxLength = 20;
            return box;
        }

        /// <summary>
        /// The validator finds its target by ID, so ControlToValidate must stay equal to txtEmail's
        /// ID. The pattern must match the whole entry: word characters, optional parts joined by -,
        /// + or ., then @, a word, and at least one dot followed by a word. A value with no dot
        /// after the @ fails. An empty box is not checked by this validator at all.
        /// </summary>
        private RegularExpressionValidator __BuildControlREVEmail()
        {
            RegularExpressionValidator validator;
            this.REVEmail = validator = new RegularExpressionValidator();
            validator.ApplyStyleSheetSkin(this.Page);
            validator.ID = "REVEmail";
            validator.ControlToValidate = "txtEmail";
            validator.ErrorMessage = "电子邮件格式错误!!";
            validator.ValidationExpression = @"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*";
            return validator;
        }

        /// <summary>
        /// Phone box, capped at 15 characters and 192 pixels wide.
        /// </summary>
        private TextBox __BuildControltxtPhone()
        {
            TextBox box;
            this.txtPhone = box = new TextBox();
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "txtPhone";
            box.MaxLength = 15;
            box.Width = new Unit(192.0, UnitType.Pixel);
            return box;
        }

        /// <summary>
        /// No items are added here, so the list renders empty unless page code fills it before
        /// rendering.
        /// </summary>
        private DropDownList __BuildControldplBm()
        {
            DropDownList list;
            this.dplBm = list = new DropDownList();
            list.ApplyStyleSheetSkin(this.Page);
            list.ID = "dplBm";
            return list;
        }

        private TextBox __BuildControltxtCheck()
        {
            TextBox box;
            this.txtCheck = box = new TextBox();
            box.ApplyStyleSheetSkin(this.Page);
            box.ID = "txtCheck";
            box.Width = new Unit(50.0, UnitType.Pixel);
            return box;
        }

        /// <summary>
        /// A LinkButton, so clicking it posts the form back, unlike a plain hyperlink.
        /// </summary>
        private LinkButton __BuildControlnewCode()
        {
            LinkButton button;
            this.newCode = button = new LinkButton();
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "newCode";
            button.Text = "看不清";
            return button;
        }

        /// <summary>
        /// Submit button, wired to the inherited btnOK_Click. The colour goes in as a raw Style
        /// attribute rather than through ForeColor. The text spaces its two characters apart with
        /// four no-break spaces.
        /// </summary>
        private Button __BuildControlbtnOK()
        {
            Button button;
            this.btnOK = button = new Button();
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "btnOK";
            button.Height = new Unit(20.0, UnitType.Pixel);
            button.Attributes.Add("Style", "color: #0000ff");
            button.Text = "提\u00A0\u00A0\u00A0\u00A0交";
            button.Width = new Unit(120.0, UnitType.Pixel);
            button.Click += new EventHandler(this.btnOK_Click);
            return button;
        }

        /// <summary>
        /// Clear button, wired to the inherited btnClear_Click.
        /// </summary>
        private Button __BuildControlbtnClear()
        {
            Button button;
            this.btnClear = button = new Button();
            button.ApplyStyleSheetSkin(this.Page);
            button.ID = "btnClear";
            button.Text = "清 除";
            button.Click += new EventHandler(this.btnClear_Click);
            return button;
        }

        /// <summary>
        /// Creates the footer user control the same way as the header, keeping it in PageFooter1.
        /// It is added after all order-form controls.
        /// </summary>
        private pagefooter_ascx __BuildControlPageFooter1()
        {
            pagefooter_ascx ascx;
            this.PageFooter1 = ascx = new pagefooter_ascx();
            ascx.InitializeAsUserControl(this.Page);
            ascx.ID = "PageFooter1";
            return ascx;
        }

        /// <summary>
        /// Builds the one server form. Children render in the order they are added, so moving an
        /// Add call moves its output in the page and can pair markup slices with the wrong
        /// controls.
        /// </summary>
        private HtmlForm __BuildControlForm1()
        {
            HtmlForm form;
            this.Form1 = form = new HtmlForm();
            form.ID = "Form1";
            // With post, the values of all the inputs travel in the request body when the form is
            // submitted.
            form.Method = "post";
            form.Controls.Add(new LiteralControl("\r\n\t            <table cellpadding=\"2\" cellspacing=\"2\" class=\"ZWenbg2\" width=\"760\">\r\n                <tr>\r\n                    <td align=\"center\" style=\"width: 756px\">\r\n                        <!-- 正文开始{ -->\r\n                "));
            form.Controls.Add(this.__BuildControlPageHeader1());
            // Each resource literal is an (offset, length) slice of the page's string resource.
            // The slices run back to back: 0 + 745 = 745, 745 + 1015 = 1760, 1760 + 370 =
            // 2130, and so on. Editing one length without shifting the later offsets would split
            // the markup in the wrong places.
            form.Controls.Add(this.CreateResourceBasedLiteralControl(0, 745, false));
            // The grid sits between the first markup slice and the pager. The FavDataGrid field is
            // set as it is built.
            form.Controls.Add(this.__BuildControlFavDataGrid());
            form.Controls.Add(new LiteralControl("\r\n\t\t\t"));
            form.Controls.Add(this.__BuildControlSqlPager1());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(745, 1015, false));
            form.Controls.Add(this.__BuildControllblTotalPric());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(1760, 370, false));
            form.Controls.Add(this.__BuildControltxtName());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(2130, 671, false));
            form.Controls.Add(this.__BuildControlTextBox1());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(2801, 442, false));
            form.Controls.Add(this.__BuildControltxtEmail());
            form.Controls.Add(new LiteralControl("\r\n                                        <font color=\"#cc0033\">*</font>\r\n                                    </td>\r\n                                    <td style=\"width: 355px\">\r\n                                        "));
            // The validator is added after txtEmail, in the cell beside it, so its error message
            // shows next to the box.
            form.Controls.Add(this.__BuildControlREVEmail());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(3243, 402, false));
            form.Controls.Add(this.__BuildControltxtPhone());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(3645, 525, false));
            form.Controls.Add(this.__BuildControldplBm());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(4170, 425, false));
            form.Controls.Add(this.__BuildControltxtCheck());
            // Only this slice passes true as the third argument. Every other slice passes false.
            form.Controls.Add(this.CreateResourceBasedLiteralControl(4595, 258, true));
            form.Controls.Add(this.__BuildControlnewCode());
            form.Controls.Add(this.CreateResourceBasedLiteralControl(4853, 667, false));
            form.Controls.Add(this.__BuildControlbtnOK());
            form.Controls.Add(new LiteralControl("\r\n                                        &nbsp; &nbsp; &nbsp;\r\n                                        "));
            form.Controls.Add(this.__BuildControlbtnClear());
            form.Controls.Add(new LiteralControl("\r\n                                    </td>\r\n                                    <td style=\"width: 355px\">\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n            "));
            form.Controls.Add(this.__BuildControlPageFooter1());
            form.Controls.Add(new LiteralControl("\r\n                        <br />\r\n                        <!-- }正文结束 -->\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            &nbsp;&nbsp;&nbsp;\r\n\t\t"));
            return form;
        }

        /// <summary>
        /// Fills the page itself: the leading markup slice, then the form, then a literal that
        /// closes the body and HTML elements.
        /// </summary>
        private void __BuildControlTree(mybasket_aspx __ctrl)
        {
            // The response encoding is set and InitializeCulture runs before any markup or control
            // is added.
            __ctrl.ResponseEncoding = "utf-8";
            this.InitializeCulture();
            // The opening slice at 5520 comes after every slice used inside the form, yet it is
            // rendered first, ahead of the form.
            __ctrl.Controls.Add(this.CreateResourceBasedLiteralControl(5520, 496, false));
            __ctrl.Controls.Add(this.__BuildControlForm1());
            __ctrl.Controls.Add(new LiteralControl("\r\n\t</body>\r\n</HTML>\r\n"));
        }

        /// <summary>
        /// The order of steps matters. The resource pointer must be set before __BuildControlTree,
        /// because every CreateResourceBasedLiteralControl call reads its slice through it.
        /// ValidateInput runs last and marks the form, query string and cookies for validation, so
        /// input that looks like markup throws when page code later reads it.
        /// </summary>
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.SetStringResourcePointer(__stringResource, 0);
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.Request.ValidateInput();
        }

        /// <summary>
        /// Returns a fixed value, so every instance of this page type reports the same hash.
        /// </summary>
        public override int GetTypeHashCode()
        {
            return -889236545;
        }

        /// <summary>
        /// Adds nothing to the base handling: all page processing, including FrameworkInitialize,
        /// happens inside the base call.
        /// </summary>
        public override void ProcessRequest(HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
