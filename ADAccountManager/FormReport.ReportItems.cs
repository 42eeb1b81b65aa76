/*
 * Builds the report form's category buttons and, for each category, a dropdown grid of report
 * links. InitializeUC creates one dropdown button per object type and tags it with its ObjectType.
 * It then applies the All filter by passing a synthetic LinkLabel to lnk_Click. LoadReportItems
 * fills a button's dropdown on its first call with a TableLayoutPanel of links in up to six
 * columns; on later calls it only reapplies theme colors to the existing links. The hover handlers
 * swap a button's image between resource names derived from its Name.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;
using Control = System.Windows.Forms.Control;
using LinkLabel = System.Windows.Forms.LinkLabel;

#endregion

namespace ADAccountManager
{
    public partial class FormReport : FormBase
    {
        /// <summary>
        ///     Initialize UI
        /// </summary>
        private void InitializeUC()
        {
            tsddbReportArgDesc.DropDownItems.Clear();
            tsddbScope.Tag = tsddbScope.Text = CurrentDomainScope;
            displaySettings = new DisplaySettings();

            // One button per object type; the ObjectType goes in Tag so LoadReportItems can read
            // the category back with a cast.
            foreach (ObjectType category in CurrentSettings.ObjectTypesDisplayNames.Keys)
            {
                var tsddb = new ToolStripDropDownButton(LocalizedStringTable.AccountReportsCaption +
                    CurrentSettings.ObjectTypesDisplayNames[category]);
                // Name is the caption with spaces removed, and it keys the resource images looked
                // up here and in the hover handlers, so a caption change changes which images
                // load.
                tsddb.Name = tsddb.Text.Replace(" ", string.Empty).Trim();
                tsddb.Image =
                    (Image)
                        Properties.Resources.ResourceManager.GetObject("Reports" + tsddb.Name);
                tsddb.Padding = new Padding(10, 5, 10, 5);
                tsddb.Tag = category;
                tsddb.DropDownOpening += tsddb_DropDownOpening;
                bnReportCategories.Items.Add(tsddb);
            }

            // This LinkLabel is never shown: it stands in for a click on the User category's All
            // filter, so the form starts with that filter applied through the same lnk_Click path
            // a real link uses. If no All entry exists, List.Find returns a default pair and the
            // text is null.
            var lnk = new LinkLabel();
            lnk.Text = CurrentSettings.GetRowDisplayFilterByCategory(ObjectType.User)
                .Find(delegate(KeyValuePair<AvailableFilters, string> kvp) { return kvp.Key == AvailableFilters.All; }).Value;

            lnk.Tag = AvailableFilters.All;
            lnk_Click(lnk, new EventArgs());

            bnFilterOptions.Renderer = new ASNRenderer();
        }

        private void tsddb_MouseLeave(object sender, EventArgs e)
        {
            var tsddb = sender as ToolStripDropDownButton;
            tsddb.Image = (Image)Properties.Resources.ResourceManager.GetObject(tsddb.Name);
        }

        /// <summary>
        /// Shows the highlighted image while the pointer is over the button; the leave handler
        /// above restores the image named after the button.
        /// </summary>
        private void tsddb_MouseEnter(object sender, EventArgs e)
        {
            var tsddb = sender as ToolStripDropDownButton;
            tsddb.Image = (Image)Properties.Resources.ResourceManager.GetObject("HighLight" + tsddb.Name);
        }

        private void LoadReportItems(ToolStripDropDownButton tsddb)
        {
            try
            {
                // A non-empty dropdown was already built, and its first item is the host wrapping
                // the link grid, so only colors are refreshed instead of rebuilding.
                if (tsddb.DropDownItems.Count != 0)
                {
                    var tslt = tsddb.DropDownItems[0] as ToolStripControlHost;
                    var controls = new List<Control>();
                    FormBase.GetAllControl(tslt.Control, controls);
                    foreach (Control control in controls)
                    {
                        // Controls not on the panel background, such as the header cells, take the
                        // theme's header color, and every link takes the theme's link color.
                        if (control.BackColor != DisplaySettings.PanelBackColor)
                            control.BackColor = FormBase.themeManager.DataGridViewHeaderMainBackColor;

                        if (control is LinkLabel)
                            (control as LinkLabel).LinkColor = FormBase.themeManager.LabelHeaderForeColor;
                    }
                }
                else
                {
                    var category = (ObjectType)tsddb.Tag;
                    var grpPnl = new TableLayoutPanel();
                    grpPnl.BackColor = DisplaySettings.PanelBackColor;
                    grpPnl.MinimumSize = new Size(900, 600);
                    grpPnl.AutoSize = true;
                    grpPnl.Dock = DockStyle.Fill;
                    grpPnl.Padding = new Padding(5);
                    var itemPosition = 0;
                    var linksDisplayed = CurrentSettings.GetRowDisplayFilterByCategory(category);

                    // Rows needed for at most six columns, rounded up: 14 links give 14/6 = 2,
                    // plus 1 for the remainder, so 3 rows. With 0 links there are 0 rows, and the
                    // loop below never divides.
                    var numberOfRows = (linksDisplayed.Count/6) + (linksDisplayed.Count%6 > 0 ? 1 : 0);
                    foreach (KeyValuePair<AvailableFilters, string> i in linksDisplayed)
                    {
                        var lnk = new LinkLabel();
                        lnk.Dock = DockStyle.Fill;
                        lnk.FlatStyle = FlatStyle.Flat;
                        lnk.AutoSize = false;
                        lnk.BackColor = DisplaySettings.PanelBackColor;
                        lnk.LinkColor = FormBase.themeManager.LabelHeaderForeColor;
                        lnk.Tag = i.Key;
                        lnk.LinkBehavior = LinkBehavior.HoverUnderline;
                        lnk.Text = i.Value;
                        lnk.TextAlign = ContentAlignment.MiddleLeft;
                        lnk.Click += lnk_Click;
                        lnk.MouseEnter += lnk_MouseEnter;
                        lnk.MouseLeave += lnk_MouseLeave;

                        // The filter with enum value 0 is drawn as a bold, disabled, centered cell
                        // in the header color.
                        if (i.Key == 0)
                        {
                            lnk.Font = new Font("Tahoma", 8.5f, FontStyle.Bold);
                            lnk.Enabled = false;
                            lnk.TextAlign = ContentAlignment.MiddleCenter;
                            lnk.BackColor = FormBase.themeManager.DataGridViewHeaderMainBackColor;
                        }
                        lnk.Cursor = Cursors.Hand;

                        // TableLayoutPanel.Controls.Add takes the column first and then the row,
                        // so 'row' is really the column, and items fill each column top to bottom.
                        // With 3 rows, item 7 lands in column 2, row 1. Both branches of the
                        // conditional equal itemPosition % numberOfRows.
                        var row = itemPosition/numberOfRows;
                        var column = (itemPosition >= numberOfRows) ? itemPosition%numberOfRows : itemPosition;
                        grpPnl.Controls.Add(lnk, row, column);
                        itemPosition++;
                    }

                    // Six fixed 150-pixel columns match the 900-pixel minimum width. Because rows
                    // = ceil(count/6), no item gets a column index above 5.
                    grpPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                    grpPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                    grpPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                    grpPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                    grpPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));
                    grpPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150));

                    // Each row is a fixed 32 pixels high.
                    for (var i = 0; i < numberOfRows; i++)
                    {
                        grpPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 32));
                    }
                    var host = new ToolStripControlHost(grpPnl);
                    host.BackColor = DisplaySettings.PanelBackColor;
                    tsddb.DropDownItems.Add(host);
                    // The host is added first so it stays at index 0, where the refresh branch
                    // above expects it; an empty label follows it.
                    tsddb.DropDownItems.Add(new ToolStripLabel(string.Empty));
                }
            }
            catch
            {
            }
        }
    }
}
