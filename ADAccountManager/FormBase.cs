/*
 * Gives every form in the application one shared visual theme, taken from the static themeManager,
 * and adds helper routines for colours, rounded shapes, LDAP attribute lists and dimmed modal
 * dialogs. When a form loads, OnLoad calls SetControlStyles, which uses GetAllControl to collect
 * every nested control and passes each one to ApplyControlStyle. ApplyControlStyle changes
 * properties by control type and, for grids, combo boxes, split containers and some navigators,
 * attaches the paint handlers defined further down. Most colours come from themeManager, and fixed
 * hex codes go through StringToColor. SetComponentsStyle then styles the non-visual components,
 * such as tooltips and context menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;
using System.DirectoryServices;
using System.Xml.Linq;
using System.Globalization;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms.DataVisualization.Charting;
using GeneralLib.FormUtil;
using GeneralLib;

namespace ADAccountManager
{
    public partial class FormBase : Form, IFormBase
    {
        protected System.ComponentModel.IContainer components;

        /// <summary>
        /// Static, so every form shares one theme instance; the paint handlers read their colours
        /// from it each time they run.
        /// </summary>
        public static ASNThemeManager themeManager = new ASNThemeManager(ASNThemes.Default);


        public static string CurrentDomainController = string.Empty;
        public static string CurrentDomainScope = string.Empty;

        /// <summary>
        /// Index of the grid row that dataGridView_MouseMove last tinted, or -1 when no row is
        /// tinted. It is one value per form, not one per grid.
        /// </summary>
        private int prevRowIndex=-1;
        public static bool IsTrialVersion = true;
        public static bool IsLicensed = false;

        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, because the constructor clears it
            // and InitializeComponent here never sets it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-style layout for the base form. The icon is loaded from the form's resources
        /// under the given key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBase));
            this.SuspendLayout();
            // 
            // FormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = (System.Drawing.Icon)(resources.GetObject("ActiveDirectoryManager.ico"));
            this.Name = "FormBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormBase";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormBase_Paint);
            this.ResumeLayout(false);
        }

        public FormBase()
        {
            prevRowIndex = -1;
            // Rebuilds the theme with the default set if the static field was set to null, so the
            // styling code below never dereferences a null theme.
            if (null == themeManager)
                themeManager = new ASNThemeManager(ASNThemes.Default);

            this.components = null;
            InitializeComponent();

            // Double buffering reduces flicker from the gradient fills painted by the handlers in
            // this class.
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Styles only the descendants of ctrlParent, not ctrlParent itself, then styles this
        /// form's components. It suits controls added after load, such as a panel filled at run
        /// time.
        /// </summary>
        public void SetControlStyles(Control ctrlParent)
        {
            List<Control> list = new List<Control>();
            GetAllControl(ctrlParent, list);
            foreach (Control ctrl in list)
            {
                ApplyControlStyle(ctrl);
            }
            SetComponentsStyle();
        }
        public void SetControlStyles()
        {
            List<Control> list = new List<Control>();
            GetAllControl(this, list);
            foreach (Control ctrl in list)
            {
                ApplyControlStyle(ctrl);
            }
            SetComponentsStyle();
        }
        /// <summary>
        /// The type tests form an else-if chain, so each control gets only the first branch it
        /// matches. LinkLabel is tested before Label because it derives from Label. RadioButton and
        /// CheckBox are not Buttons, and RichTextBox is not a TextBox, so each reaches its own
        /// branch further down.
        /// </summary>
        private void ApplyControlStyle(Control ctrl)
        {
            // Keeps each control's size and style but switches the face to Tahoma. A font the
            // control inherits from its parent becomes an explicit font here.
            ctrl.Font = new Font("Tahoma", ctrl.Font.Size, ctrl.Font.Style);

            if (ctrl is TextBox)
            {
                TextBox txt = ctrl as TextBox;
                // The edit box inside a NumericUpDown is a child control, so the recursive walk
                // reaches it. It is left out so the up-down control keeps its own border.
                if (!(txt.Parent is NumericUpDown))
                    txt.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (ctrl is LinkLabel)
            {
                (ctrl as LinkLabel).LinkColor = themeManager.LabelHeaderForeColor;
                if ("header" == ctrl.Tag)
                {
                    ctrl.BackColor = themeManager.DataGridViewHeaderMainBackColor;
                    (ctrl as LinkLabel).LinkColor = Color.White;
                }
            }
            else if (ctrl is Label && ctrl.Tag != null)
            {
                // Widens tagged labels by a fifth, so a width of 100 becomes 120. Styling the same
                // label again widens it again, to 144.
                ctrl.Width = (int)(ctrl.Width + ctrl.Width * 0.2);
                ctrl.BackColor = themeManager.DataGridViewSelectedCellBackColor;
                if ("title" == ctrl.Tag)
                {
                    ctrl.BackColor = themeManager.DataGridViewHeaderMainBackColor;
                    ctrl.ForeColor = Color.White;
                }
            }
            else if (ctrl is Panel && ctrl.Tag != null)
            {
                // A Panel with any Tag is treated as a secondary menu, and only its direct
                // RadioButton children are restyled.
                ApplySecondMenuDesign(ctrl as Panel);
            }
            else if (ctrl is ASNTabControl)
            {
                ASNTabControl tabControl = ctrl as ASNTabControl;
                // The tab colours come from the grid header colours, so tabs and grid headers
                // match within one theme.
                tabControl.DisplayStyle = TabStyle.VisualStudio;
                tabControl.DisplayStyleProvider.TabDarkBackColor = themeManager.DataGridViewHeaderMainBackColor;
                tabControl.DisplayStyleProvider.TabLightBackColor = themeManager.DataGridViewHeaderEdgeBackColor;
                tabControl.DisplayStyleProvider.TextColorSelected = themeManager.DataGridViewSelectionForeColor;
                tabControl.DisplayStyleProvider.TextColor = Color.White;
            }
            else if (ctrl is StatusStrip)
            {
                (ctrl as StatusStrip).BackColor = themeManager.LabelHeaderBackColor;
            }
            else if (ctrl is BindingNavigator)
            {
                BindingNavigator bn = ctrl as BindingNavigator;
                // BindingNavigator has three outcomes: a Tag of "selected" gives a flat selected
                // colour, "gradient" attaches bn_Paint, and any other value, or no Tag, gives a
                // transparent background.
                bn.Renderer = new ASNRenderer();
                if (ctrl.Tag != null && "selected" == ctrl.Tag.ToString())
                    bn.BackColor = themeManager.DataGridViewSelectedCellBackColor;
                else if (ctrl.Tag != null && "gradient" == ctrl.Tag.ToString())
                    bn.Paint += new PaintEventHandler(bn_Paint);
                else
                    bn.BackColor = Color.Transparent;
            }
            else if (ctrl is TreeView)
            {
                TreeView tree = ctrl as TreeView;
                tree.ShowLines = true;
                tree.ShowPlusMinus = true;
                tree.ShowRootLines = true;
                tree.BackColor = Color.White;
                tree.Indent = 20;
                tree.ItemHeight = 20;
            }
            else if (ctrl is Button)
            {
                // Only buttons without a Tag get the flat themed look. Any Tag value leaves a
                // button's designer appearance as it is.
                if (ctrl.Tag == null)
                {
                    (ctrl as Button).FlatStyle = FlatStyle.Flat;
                    (ctrl as Button).BackColor = themeManager.ButtonBackColor;
                    (ctrl as Button).ForeColor = Color.White;
                }
            }
            else if (ctrl is ComboBox)
            {
                ComboBox cmb = ctrl as ComboBox;
                // OwnerDrawFixed makes the grid of items depend on cmb_DrawItem. Without that
                // handler the items would not be drawn at all.
                cmb.DrawMode = DrawMode.OwnerDrawFixed;
                (ctrl as ComboBox).BackColor = StringToColor("3C3C3C");
                (ctrl as ComboBox).ForeColor = Color.White;
                (ctrl as ComboBox).FlatStyle = FlatStyle.Flat;
                cmb.DrawItem += new DrawItemEventHandler(cmb_DrawItem);
            }
            else if (ctrl is DataGridView)
            {
                DataGridView dgv = ctrl as DataGridView;
                dgv.BackgroundColor = Color.White;
                // Column headers are 50 pixels tall. dataGridView_CellPainting fills this height
                // with a gradient whose lower quarter fades.
                dgv.ColumnHeadersHeight = 50;
                dgv.GridColor = StringToColor("D3D3D3");
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = themeManager.LabelHeaderForeColor;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font(this.Font, FontStyle.Bold);
                dgv.DefaultCellStyle.SelectionBackColor = themeManager.DataGridViewSelectedCellBackColor;
                dgv.DefaultCellStyle.SelectionForeColor = themeManager.DataGridViewSelectionForeColor;
                dgv.DefaultCellStyle.ForeColor = StringToColor("333333");
                dgv.RowsDefaultCellStyle.Font = new Font("Tahoma", 8.25F);

                // Header cells are painted by hand from here on. Data cells only get an extra
                // outline, and the grid draws them itself.
                dgv.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView_CellPainting);


                foreach (DataGridViewColumn  col in dgv.Columns)
                {
                    // Button columns take the same flat themed colours as the standalone buttons
                    // above.
                    if(col is DataGridViewButtonColumn)
                    {
                        (col as DataGridViewButtonColumn).FlatStyle = FlatStyle.Flat;
                        (col as DataGridViewButtonColumn).DefaultCellStyle.BackColor = themeManager.ButtonBackColor;
                        (col as DataGridViewButtonColumn).DefaultCellStyle.ForeColor = Color.White;
                    }
                }

                dgv.ColumnHeadersDefaultCellStyle.Padding = new Padding(10, 5, 10, 5);
            }
            else if (ctrl is SplitContainer)
            {
                SplitContainer split = (SplitContainer)ctrl;
                // The splitter bar is filled with the theme's main header colour on every paint.
                split.Paint += new PaintEventHandler(splitContainer_Paint);
            }
            else if (ctrl is RichTextBox)
            {
                RichTextBox rtb = (RichTextBox)ctrl;
                rtb.BackColor = Color.White;
                rtb.BorderStyle = BorderStyle.None;
                // RichTextBoxes are styled as read-only display text with no border and a normal
                // arrow cursor.
                rtb.ReadOnly = true;
                rtb.Margin = new Padding(0);
                rtb.Cursor = Cursors.Default;
                rtb.AcceptsTab = false;
                rtb.ForeColor = themeManager.LabelHeaderForeColor;
            }
            else if(ctrl is Chart)
            {
                Chart charts = (Chart)ctrl;
                // Assumes the chart has at least one title and one series. Point i takes
                // ChartPoints[i], so ChartPoints needs at least as many entries as the first
                // series has points.
                charts.Titles[0].ForeColor = themeManager.LabelHeaderForeColor;
                for (int i = 0; i < charts.Series[0].Points.Count; i++)
                {
                    charts.Series[0].Points[i].Color = themeManager.ChartPoints[i];
                }
                charts.Invalidate();
            }
            else if (ctrl is RadioButton || ctrl is CheckBox)
            {
                // Radio buttons and check boxes grow by 20 percent in width, which gives the bold
                // Tahoma text more room.
                ctrl.Width = (int)(ctrl.Width + ctrl.Width * 0.2);
            }
        }

        /// <summary>
        /// Fills a list control with ListItemExtender entries built from the given attribute names,
        /// using value as the display text and key as the value. Attributes found in
        /// DicLdapDisplayMapping come first. Any names left over are appended as they are, with the
        /// name used for both text and value. ldapAttrs belongs to the caller and is changed by
        /// this method.
        /// </summary>
        public static void LoadLdapAttributes(ListControl container, List<string> ldapAttrs
            ,bool loadTextJoined)
        {
            List<GeneralLib.FormUtil.ListItemExtender> lstItems = new List<ListItemExtender>();

            var lstDicLdapMapping = CommonLibrary.CurrentSettings.DicLdapDisplayMapping.ToList();
                // With joined text, the mapping is sorted by display value using string CompareTo.
                // Without it, entries stay in the dictionary's enumeration order.
                if(loadTextJoined)
            {
                var lstDicLdapMappingOrderByValue = CommonLibrary.CurrentSettings.DicLdapDisplayMapping.ToList();
                lstDicLdapMappingOrderByValue.Sort(
                    (first, second) =>
                    first.Value.CompareTo(second.Value));
                lstDicLdapMapping = lstDicLdapMappingOrderByValue;
            }
            foreach (KeyValuePair<string, string> attItem in lstDicLdapMapping)
            {
                if (ldapAttrs.Contains(attItem.Key, new ExtendedStringComparer(false)
                    ))
                {
                    // Joined text shows both parts: key "cn" with value "Common Name" becomes "cn
                    // (Common Name)". Otherwise only "Common Name" is shown.
                    GeneralLib.FormUtil.ListItemExtender item = new ListItemExtender(loadTextJoined 
                        ? string.Format("{0} ({1})", attItem.Key,attItem.Value)
                        : attItem.Value
                        , attItem.Key);
                    lstItems.Add(item);
                    // Removes the key's lower-case form from the caller's list, so the loop below
                    // does not add a mapped attribute a second time.
                    ldapAttrs.Remove(attItem.Key.ToLower());
                }
            }
            // Whatever is still in ldapAttrs has no display mapping and keeps its original order.
            foreach (string attribute in ldapAttrs)
            {

                GeneralLib.FormUtil.ListItemExtender item = new ListItemExtender(attribute, attribute);
                lstItems.Add(item);
            }
            // Binding replaces any earlier data source. An empty ldapAttrs gives an empty list.
            container.DataSource = lstItems;
        }

       /// <summary>
       /// The Red and White passed to the constructor are replaced by InterpolationColors. The
       /// navigator fades from light grey at the top to the header colour at three quarters of its
       /// height, then stays flat to the bottom.
       /// </summary>
       private void bn_Paint(object sender, PaintEventArgs e)
        {
            LinearGradientBrush backgroundBrush = new LinearGradientBrush((sender as BindingNavigator).ClientRectangle, Color.Red, Color.White, LinearGradientMode.Vertical);

            ColorBlend myblend = new ColorBlend();
            Color c = StringToColor("F0F0F0");
            Color cHighLightColor = themeManager.LabelHeaderBackColor;
            Color cLowLightColor = themeManager.LabelHeaderBackColor;
            myblend.Positions = new float[3] { 0, 0.75F, 1F };
            myblend.Colors = new Color[3] { c, cHighLightColor, cLowLightColor };
            backgroundBrush.InterpolationColors = myblend;
            e.Graphics.FillRectangle(backgroundBrush, (sender as BindingNavigator). ClientRectangle);
        }

        /// <summary>
        /// Hover tint for grid rows. The row under the pointer turns WhiteSmoke, and the row tinted
        /// before turns white again. Column headers (index below 0) and the new-row placeholder are
        /// skipped.
        /// </summary>
        private void dataGridView_MouseMove(object sender, MouseEventArgs e)
        {
            var senderGrid = sender as DataGridView;
            var hitTestInfo = senderGrid.HitTest(e.X, e.Y);

            var index = hitTestInfo.RowIndex;

            if (index < 0 || index == senderGrid.NewRowIndex)
                return;

            // Only a change of row resets the old one, so moving inside the same row causes no
            // extra style change.
            if (prevRowIndex != -1 && index != prevRowIndex)
                senderGrid.Rows[prevRowIndex].DefaultCellStyle.BackColor = Color.White;

            senderGrid.Rows[index].DefaultCellStyle.BackColor = Color.WhiteSmoke;
            prevRowIndex = index;
        }
        /// <summary>
        /// Together with CellMouseEnter, this tints a row while the pointer is over any of its
        /// cells and clears the tint when the pointer leaves. Header events have RowIndex -1 and
        /// are ignored.
        /// </summary>
        private void dataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
                (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
        }
        private void dataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
               (sender as DataGridView).Rows[e.RowIndex].DefaultCellStyle.BackColor = themeManager.LabelHeaderBackColor;
            
        }
        private void splitContainer_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.FillRectangle(new SolidBrush(themeManager.MainHeaderStartBackColor),(sender as SplitContainer).SplitterRectangle);
        }

        /// <summary>
        /// Styles the items in components by type: tooltips become themed balloons, context menus
        /// use ASNRenderer, and status strips take the header colour. If components is null nothing
        /// happens.
        /// </summary>
        public void SetComponentsStyle()
        {
            if (components == null)
                return ;
            foreach (Component c in components.Components)
            {
                if (c is ToolTip)
                {
                    ToolTip toolTip = c as ToolTip;
                    toolTip.BackColor = themeManager.DataGridViewSelectedCellBackColor;
                    toolTip.ForeColor = themeManager.DataGridViewSelectionForeColor;
                    toolTip.IsBalloon = true;

                }
                else if (c is ContextMenuStrip)
                {
                    (c as ContextMenuStrip).Renderer = new ASNRenderer();
                }
                else if (c is StatusStrip)
                {
                    (c as StatusStrip).BackColor = themeManager.LabelHeaderBackColor;
                }
            }
        }

        /// <summary>
        /// base.OnLoad runs first so that Load handlers in derived forms can add or change controls
        /// before the whole tree is styled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetControlStyles();
        }

        /// <summary>
        /// Owner-draw handler for tree nodes. Nodes that are not selected use default drawing. The
        /// selected node gets a themed fill, a focus rectangle and text drawn by hand.
        /// </summary>
        private void treeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            Font nodeFont;
            Color backColor;
            Color foreColor;

            // Use the node font if it has one; otherwise, use the tree view's font.  
            nodeFont = e.Node.NodeFont != null ? e.Node.NodeFont : e.Node.TreeView.Font;
            foreColor = themeManager.DataGridViewSelectionForeColor;

            if (e.Node != e.Node.TreeView.SelectedNode)
            {
                e.DrawDefault = true;
                return;
            }

            backColor = themeManager.DataGridViewSelectedCellBackColor;
            Brush backBrush = new SolidBrush(backColor);
            // The fill starts at the node's top and spans the whole width and height of the tree,
            // not just the text bounds.
            Rectangle nodeRect = new Rectangle(0, e.Bounds.Top, e.Node.TreeView.Width, e.Node.TreeView.Height);

            // Draw the background and node text for a selected node.  
            e.Graphics.FillRectangle(backBrush, nodeRect);
            ControlPaint.DrawFocusRectangle(e.Graphics, nodeRect, foreColor, backColor);
            // Text is indented by depth: with Left 0 and Indent 20, a node at level 2 starts at x
            // = 40.
            Point textLocation = new Point(e.Node.TreeView.Left + e.Node.Level * e.Node.TreeView.Indent, nodeRect.Location.Y);
            TextRenderer.DrawText(e.Graphics, e.Node.Text, nodeFont, textLocation, foreColor,
               TextFormatFlags.Default);
        }
        /// <summary>
        /// Paints each combo item over a themed background: the selection colour when selected, the
        /// normal colour otherwise. The text is always white and comes from the item's ToString,
        /// not from DisplayMember.
        /// </summary>
        private void cmb_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            bool bSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

            if (bSelected)
                e.Graphics.FillRectangle(new SolidBrush(themeManager.ComboBoxSelectionBackColor), e.Bounds);
            else
                e.Graphics.FillRectangle(new SolidBrush(themeManager.ComboBoxBackColor), e.Bounds);

            // Index is -1 when there is no item to draw, such as an empty combo box, so only the
            // background is filled.
            if (e.Index >= 0)
            {
                string selText = cmb.Items[e.Index].ToString();
                e.Graphics.DrawString(selText, e.Font, new SolidBrush(Color.White),
         new PointF(e.Bounds.X, e.Bounds.Y));

            }
        }

        /// <summary>
        /// Builds a vertical three-stop grey brush: light at the top, medium at the centre and dark
        /// at the bottom.
        /// </summary>
        private void btn_MouseHover(object sender, EventArgs e)
        {
            Color cHighLightColor = StringToColor("5A5A5A");
            Color cMiddleColor = StringToColor("404040");
            Color cLowLightColor = StringToColor("2D2D2D");

            Button btn = sender as Button;
            btn.ForeColor = Color.White;

            LinearGradientBrush backgroundBrush = new LinearGradientBrush(btn.Bounds, cHighLightColor, cLowLightColor, 90.0F, true);

            ColorBlend myblend = new ColorBlend();
            myblend.Positions = new float[3] { 0, .5F, 1F };
            myblend.Colors = new Color[3] { cHighLightColor, cMiddleColor, cLowLightColor };
            backgroundBrush.InterpolationColors = myblend;

            Graphics gr = btn.CreateGraphics();
        }

        /// <summary>
        /// Fills a rectangle with rounded corners as two overlapping cross-shaped rectangles plus a
        /// square or circle in each corner. With rec (0,0,100,40) and radius 5, the diameter is 10,
        /// rectVertical is (0,5,100,30) and rectInner is (5,0,90,40). The right and bottom corner
        /// pieces start at 100-11 = 89 and 40-11 = 29.
        /// </summary>
        public static void DrawRoundedRectangle(Graphics g, Color color, Rectangle rec, int radius, RoundedCorners corners)
        {
            using (SolidBrush sb = new SolidBrush(color))
            {
                int x = rec.X;
                int y = rec.Y;
                int diameter = radius * 2;

                Rectangle rectVertical = new Rectangle(x, y + radius, rec.Width, rec.Height - diameter);
                //inner rectangle
                Rectangle rectInner = new Rectangle(x + radius, y, rec.Width - diameter, rec.Height);
                g.FillRectangle(sb, rectVertical);
                g.FillRectangle(sb, rectInner);

                // Each corner flag picks a circle, which rounds that corner, or a square, which
                // keeps it sharp. RoundedCorners is treated as a bit-flag set.
                if ((corners & RoundedCorners.TopLeft) == RoundedCorners.TopLeft)
                {
                    g.FillEllipse(sb, x, y, diameter, diameter);
                }
                else
                {
                    g.FillRectangle(sb, x, y, diameter, diameter);
                }

                if ((corners & RoundedCorners.TopRight) == RoundedCorners.TopRight)
                {
                    g.FillEllipse(sb, x + rec.Width - (diameter + 1), y, diameter, diameter);
                }
                else
                {
                    g.FillRectangle(sb, x + rec.Width - (diameter + 1), y, diameter, diameter);
                }

                if ((corners & RoundedCorners.BottomLeft) == RoundedCorners.BottomLeft)
                {
                    g.FillEllipse(sb, x, y + rec.Height - (diameter + 1), diameter, diameter);
                }
                else
                {
                    g.FillRectangle(sb, x, y + rec.Height - (diameter + 1), diameter, diameter);
                }


                if ((corners & RoundedCorners.BottomRight) == RoundedCorners.BottomRight)
                {
                    g.FillEllipse(sb, x + rec.Width - (diameter + 1), y + rec.Height - (diameter + 1), diameter, diameter);
                }
                else
                {
                    g.FillRectangle(sb, x + rec.Width - (diameter + 1), y + rec.Height - (diameter + 1), diameter, diameter);
                }
            }
        }
        /// <summary>
        /// Turns "RRGGBB", with or without a leading '#', into an opaque colour. "#3C3C3C" gives
        /// 60,60,60. Any text that is not exactly six hex digits is passed to Color.FromName, so
        /// "White" also works.
        /// </summary>
        public static Color StringToColor(string colorCode)
        {
            int r, g, b;
            r = 0;
            g = 0;
            b = 0;
            colorCode = colorCode.TrimStart('#');
            if (!System.Text.RegularExpressions.Regex.IsMatch(colorCode, "^[0-9A-Fa-f]{6}$"))
                return Color.FromName(colorCode);
            r = int.Parse(colorCode.Substring(0, 2), NumberStyles.AllowHexSpecifier);
            g = int.Parse(colorCode.Substring(2, 2), NumberStyles.AllowHexSpecifier);
            b = int.Parse(colorCode.Substring(4, 2), NumberStyles.AllowHexSpecifier);
            return Color.FromArgb(r, g, b);
        }

        private void btn_Paint(object sender, PaintEventArgs e)
        {
            
        }

        /// <summary>
        /// Draws only a rounded ring of borderWidth pixels. It fills the outer shape in color on a
        /// Green bitmap, fills the inner shape in Green, and draws the bitmap with Green keyed out
        /// as transparent. With rec 100x40, radius 5 and borderWidth 2, the inner shape is
        /// (2,2,96,36) with radius 3. A color exactly equal to Color.Green would also vanish.
        /// </summary>
        public static void DrawRoundedBorder(Graphics g, Color color, Rectangle rec, int radius, int borderWidth, RoundedCorners corners)
        {
            using (Bitmap bmp = new Bitmap(rec.Width, rec.Height))
            {
                using (Graphics bmpGraph = Graphics.FromImage(bmp))
                {
                    Rectangle recBorder = new Rectangle(0, 0, rec.Width, rec.Height);
                    bmpGraph.Clear(Color.Green);
                    DrawRoundedRectangle(bmpGraph, color, recBorder, radius, corners);
                    recBorder.X += borderWidth;
                    recBorder.Width -= (borderWidth * 2);
                    recBorder.Y += borderWidth;
                    recBorder.Height -= (borderWidth * 2);
                    DrawRoundedRectangle(bmpGraph, Color.Green, recBorder, radius - borderWidth, corners);

                    ImageAttributes attr = new ImageAttributes();
                    attr.SetColorKey(Color.Green, Color.Green);

                    g.DrawImage(bmp, rec, 0, 0, bmp.Width, bmp.Height, GraphicsUnit.Pixel, attr);

                }
            }
        }
        /// <summary>
        /// Data cells (row index 0 or more, including row headers) get a 3-pixel white outline, and
        /// the grid still paints them. Header cells (row index -1) are painted here: a vertical
        /// fill in the header colour for the top three quarters, fading to the edge colour over the
        /// last quarter.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                e.Graphics.DrawRectangle(new Pen(StringToColor("FFFFFF"), 3), e.CellBounds);
                return;
            }
            Color cHighLightColor = themeManager.LabelHeaderBackColor;
            Color cMiddleColor = themeManager.LabelHeaderBackColor;
            Color cLowLightColor = themeManager.DataGridViewHeaderEdgeBackColor;

            LinearGradientBrush backgroundBrush = new LinearGradientBrush(e.CellBounds, cHighLightColor, cLowLightColor, 90.0F, true);
            ColorBlend myblend = new ColorBlend();
            myblend.Positions = new float[3] { 0, 0.75F, 1F };
            myblend.Colors = new Color[3] { cHighLightColor, cMiddleColor, cLowLightColor };
            backgroundBrush.InterpolationColors = myblend;
            e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
            // Content, meaning the header text and sort glyph, is painted over the custom
            // background. Handled then stops the default painting from covering it, and the grey
            // border is drawn last.
            e.PaintContent(e.ClipBounds);
            e.Handled = true;
            e.Graphics.DrawRectangle(new Pen(StringToColor("D3D3D3"), 1), e.CellBounds);
        }

        /// <summary>
        /// Depth-first walk that adds each control before its own children. For a form holding a
        /// panel with two buttons, the order is panel, button, button. The starting control itself
        /// is not added.
        /// </summary>
        public static void GetAllControl(Control c, List<Control> list)
        {
            foreach (Control control in c.Controls)
            {
                list.Add(control);
                GetAllControl(control, list);
            }
        }

        /// <summary>
        /// Maps a control's location from its parent's coordinates to the client coordinates of its
        /// form, whatever the nesting depth. The control must have a parent and be on a form.
        /// </summary>
        public static Point GetLocationRelativeToForm(Control c)
        {
            Point location = c.FindForm().PointToClient(c.Parent.PointToScreen(c.Location));
            return location;
        }

        private void FormBase_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Primary menu look for the radio buttons directly inside pnl: bold 9.5pt Tahoma, 33
        /// pixels high, transparent, and themed when checked. Other controls, and radio buttons
        /// nested deeper, are left as they are.
        /// </summary>
        public static void ApplyFirstMenuDesign(Panel pnl)
        {
            foreach (Control ctrl in pnl.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rdb = ctrl as RadioButton;
                    rdb.Font = new Font("Tahoma", 9.5F, FontStyle.Bold);
                    rdb.FlatAppearance.BorderSize = 0;
                    rdb.BackColor = Color.Transparent;
                    rdb.ForeColor = themeManager.LabelHeaderForeColor;
                    rdb.Height = 33;
                    rdb.Padding = new Padding(5);
                    rdb.FlatAppearance.CheckedBackColor = themeManager.DataGridViewSelectedCellBackColor;
                }
            }
        }

        /// <summary>
        /// Horizontal gradient for a panel: start colour to centre colour over the first three
        /// quarters of the width, then fading to light grey at the right edge.
        /// </summary>
        private static void pnl_Paint(object sender, PaintEventArgs e)
        {
            if (!(sender is Panel))
                return;

            LinearGradientBrush backgroundBrush = new LinearGradientBrush((sender as Panel).ClientRectangle, Color.Red, Color.White, LinearGradientMode.Horizontal);
            ColorBlend myblend = new ColorBlend();
            Color cStartColor = themeManager.MainHeaderStartBackColor;
            Color cCenterColor = themeManager.MainHeaderCenterBackColor;
            Color cEndColor = StringToColor("F0F0F0");
            myblend.Positions = new float[3] { 0, 0.75F, 1F };
            myblend.Colors = new Color[3] { cStartColor, cCenterColor, cEndColor };
            backgroundBrush.InterpolationColors = myblend;
            e.Graphics.FillRectangle(backgroundBrush, (sender as Panel).ClientRectangle);
        }

        /// <summary>
        /// Secondary menu look for the radio buttons directly inside the panel. The second
        /// ForeColor assignment replaces the white set just before it, so the theme's header fore
        /// colour is the one that remains.
        /// </summary>
        public static void ApplySecondMenuDesign(Panel pnlSecond)
        {
            foreach (Control ctrl in pnlSecond.Controls)
            {
                if (ctrl is RadioButton)
                {
                    RadioButton rdb = ctrl as RadioButton;
                    rdb.FlatAppearance.BorderSize = 0;
                    rdb.ForeColor = Color.White;
                    rdb.ForeColor = themeManager.LabelHeaderForeColor;
                    rdb.Font = new Font("Tahoma", 8.75F, FontStyle.Bold);
                    rdb.BackColor = Color.Transparent;
                    rdb.FlatAppearance.CheckedBackColor = themeManager.DataGridViewSelectedCellBackColor;
                    rdb.FlatAppearance.MouseOverBackColor = themeManager.HeaderItemHoverBackColor;
                }
            }
        }

        /// <summary>
        /// Shows childForm modally. If currentForm is itself modal, it is a plain ShowDialog.
        /// Otherwise a full-size ASNPanel is laid over the owner, meaning currentForm's ParentForm
        /// or, if there is none, currentForm itself, to dim it while the dialog is open.
        /// </summary>
        public static DialogResult ShowChildDialog(Form currentForm, Form childForm)
        {
            DialogResult result = DialogResult.Cancel;
            if (currentForm.Modal)
            {
                result = childForm.ShowDialog();
                return result;
            }

            // Children that are not resizable lose their title bar and border. Sizable children
            // keep their frame.
            if (childForm.FormBorderStyle != FormBorderStyle.Sizable)
                childForm.FormBorderStyle = FormBorderStyle.None;

            ASNPanel pnlTransparent = new ASNPanel();
            pnlTransparent.Margin = new Padding(0);
            pnlTransparent.Dock = DockStyle.Fill;
            (currentForm.ParentForm ?? currentForm).Controls.Add(pnlTransparent);
            // The overlay must be in front of the owner's other controls so that it covers them.
            // ShowDialog blocks until the child closes.
            pnlTransparent.BringToFront();
            result = childForm.ShowDialog();
            pnlTransparent.SendToBack();
            (currentForm.ParentForm ?? currentForm).Controls.Remove(pnlTransparent);
            (currentForm.ParentForm ?? currentForm).Invalidate(true);
            return result;
        }

        private void childForm_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Overlay paint: black at alpha 90 out of 255, about 35 percent opacity, over the whole
        /// panel, plus a one-pixel orange frame inset to stay inside the panel's bounds.
        /// </summary>
        public static void pnlTransparent_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(Point.Empty, (sender as ASNPanel).Size);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(90, Color.Black)), rect);
            e.Graphics.DrawRectangle(Pens.Orange, 1, 0, rect.Width - 2, rect.Height - 1);
        }

        /// <summary>
        /// Same three-stop horizontal gradient as pnl_Paint, but it starts from the selected-item
        /// colour and the second header's centre colour.
        /// </summary>
        private static void pnlSecond_Paint(object sender, PaintEventArgs e)
        {
            LinearGradientBrush backgroundBrush = new LinearGradientBrush((sender as Panel).ClientRectangle, Color.Red, Color.White, LinearGradientMode.Horizontal);
            ColorBlend myblend = new ColorBlend();
            Color cStartColor = themeManager.HeaderItemSelectedBackColor;
            Color cCenterColor = themeManager.SecondHeaderCenterBackColor;
            Color cEndColor = StringToColor("F0F0F0");
            myblend.Positions = new float[3] { 0, 0.75F, 1F };
            myblend.Colors = new Color[3] { cStartColor, cCenterColor, cEndColor };
            backgroundBrush.InterpolationColors = myblend;
            e.Graphics.FillRectangle(backgroundBrush, (sender as Panel).ClientRectangle);
        }
    }
}
