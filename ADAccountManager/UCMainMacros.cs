/*
 * Hosts a two-button toolbar above a content panel and shows a borderless FormMacros embedded in
 * that panel. Clicking a button bolds it and swaps in a new form chosen by the button's position.
 * The constructor simulates a click on the first button so the panel is filled on load.
 */
namespace ADAccountManager
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class UCMainMacros : UserControl
    {
        private BindingNavigator bnOptions;
        private IContainer components;
        private Panel pnlContent;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStripButton tsbCreateUpdate;
        private ToolStripButton tsbNotification;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.bnOptions = new BindingNavigator(this.components);
            this.tsbCreateUpdate = new ToolStripButton();
            this.tsbNotification = new ToolStripButton();
            this.pnlContent = new Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.bnOptions.BeginInit();
            this.bnOptions.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Controls.Add(this.bnOptions, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlContent, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 32f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel1.Size = new Size(0x23d, 0x19d);
            this.tableLayoutPanel1.TabIndex = 0;
            this.bnOptions.AddNewItem = null;
            this.bnOptions.CountItem = null;
            this.bnOptions.DeleteItem = null;
            this.bnOptions.Dock = DockStyle.Fill;
            this.bnOptions.GripStyle = ToolStripGripStyle.Hidden;
            ToolStripItem[] toolStripItems = new ToolStripItem[] { this.tsbCreateUpdate, this.tsbNotification };
            this.bnOptions.Items.AddRange(toolStripItems);
            this.bnOptions.Location = new Point(0, 0);
            this.bnOptions.MoveFirstItem = null;
            this.bnOptions.MoveLastItem = null;
            this.bnOptions.MoveNextItem = null;
            this.bnOptions.MovePreviousItem = null;
            this.bnOptions.Name = "bnOptions";
            this.bnOptions.PositionItem = null;
            this.bnOptions.Size = new Size(0x23d, 0x20);
            this.bnOptions.TabIndex = 0;
            this.bnOptions.Tag = "";
            this.bnOptions.Text = "BindingNavigator1";
            this.bnOptions.ItemClicked += new ToolStripItemClickedEventHandler(this.bnOptions_ItemClicked);
            this.tsbCreateUpdate.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbCreateUpdate.ImageTransparentColor = Color.Magenta;
            this.tsbCreateUpdate.Margin = new Padding(0);
            this.tsbCreateUpdate.Name = "tsbCreateUpdate";
            this.tsbCreateUpdate.Size = new Size(0xd0, 0x20);
            this.tsbCreateUpdate.Text = "Create/Update Macro";
            this.tsbNotification.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.tsbNotification.ImageTransparentColor = Color.Magenta;
            this.tsbNotification.Margin = new Padding(0);
            this.tsbNotification.Name = "tsbNotification";
            this.tsbNotification.Size = new Size(0x66, 0x20);
            this.tsbNotification.Text = "Notification";
            this.pnlContent.Dock = DockStyle.Fill;
            this.pnlContent.Location = new Point(0, 0x20);
            this.pnlContent.Margin = new Padding(0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new Size(0x23d, 0x17d);
            this.pnlContent.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new Padding(0);
            this.Name = "UCMainMacros";
            this.Size = new Size(0x23d, 0x19d);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.bnOptions.EndInit();
            this.bnOptions.ResumeLayout(false);
            this.bnOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        public UCMainMacros()
        {
            this.components = null;
            this.InitializeComponent();
            this.bnOptions.Renderer = new ASNRenderer();
            // This has to run after InitializeComponent, because only then does Items[0] exist.
            this.bnOptions_ItemClicked(this.bnOptions, new ToolStripItemClickedEventArgs(this.bnOptions.Items[0]));
        }

        private void bnOptions_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripItem current in this.bnOptions.Items)
            {
                current.Font = new Font(current.Font, FontStyle.Regular);
            }
            e.ClickedItem.Font = new Font(e.ClickedItem.Font, FontStyle.Bold);
            int num = this.bnOptions.Items.IndexOf(e.ClickedItem);
            this.pnlContent.Controls.Clear();
            FormMacros macros = null;
            // Index 0 ("Create/Update Macro") gives FormMacros(false, false), and index 1
            // ("Notification") gives FormMacros(true, false).
            if (num != 0)
            {
                macros = new FormMacros(true, false);
            }
            else
            {
                macros = new FormMacros(false, false);
            }
            // A Form must be non-top-level before it can be added as a child control.
            macros.TopLevel = false;
            macros.Dock = DockStyle.Fill;
            macros.FormBorderStyle = FormBorderStyle.None;
            this.pnlContent.Controls.Add(macros);
            macros.Show();
        }
    }
}
