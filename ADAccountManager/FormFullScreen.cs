/*
 * Shows a maximized form that, on load, reads the control given to its constructor as a data grid
 * and stacks one details control per grid row in a single-column scrolling table. Each details
 * control gets a dictionary mapping column header text to cell text. The layout is built only when
 * a lookup check passes, and the control must be supplied through the constructor before the form
 * loads. A separate method builds a two-column panel of key and value label pairs from the same
 * kind of dictionary.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ADAccountManager
{
    public class FormFullScreen : FormBase
    {
        /// <summary>
        /// Set only by the second constructor; the parameterless one leaves it null.
        /// </summary>
        private Control ctrl;

        public FormFullScreen()
        {
            InitializeComponent();
        }

        public FormFullScreen(Control ctrl)
            : this()
        {
            this.ctrl = ctrl;
        }

        private void FormFullScreen_Load(object sender, EventArgs e)
        {
            // If this check returns false the form stays empty.
            if (StringLookup.Check(768))
            {
                DataGridView grid = ctrl as DataGridView;
                TableLayoutPanel panel = new TableLayoutPanel();
                panel.Dock = DockStyle.Fill;
                // Right padding reserves a scroll bar's width so content is not covered when
                // AutoScroll shows one.
                panel.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
                panel.ColumnCount = 1;
                panel.AutoScroll = true;
                panel.RowCount = grid.Rows.Count;
                int count = 0;
                foreach (DataGridViewRow row in grid.Rows)
                {
                    Dictionary<string, string> data = new Dictionary<string, string>();
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Headers are keys, so columns sharing a header keep only the later cell's
                        // text.
                        data[cell.OwningColumn.HeaderText] = Convert.ToString(cell.Value);
                    }

                    UCReportDetails details = new UCReportDetails();
                    panel.Controls.Add(details, 0, count);
                    details.LoadDetails(data);
                    details.Dock = DockStyle.Fill;
                    count = count + 1;
                }
                this.Controls.Add(panel);
            }
        }

        public Panel LoadDetails(Dictionary<string, string> data)
        {
            Panel panel = new Panel();
            panel.Dock = DockStyle.Fill;
            TableLayoutPanel mainpanel = new TableLayoutPanel();
            mainpanel.Dock = DockStyle.Fill;
            // Row count is half the entries rounded up, e.g. 5 entries give 2 + 1 = 3 rows.
            int rows = data.Count / 2 + data.Count % 2;
            mainpanel.ColumnCount = 2;
            foreach (ColumnStyle style in mainpanel.ColumnStyles)
            {
                style.SizeType = SizeType.Percent;
                style.Width = 50.0F;
            }
            mainpanel.AutoScroll = true;
            mainpanel.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            mainpanel.RowCount = rows;
            mainpanel.BackColor = Color.Transparent;
            int count = 0;
            foreach (KeyValuePair<string, string> entry in data)
            {
                Panel pnl = new Panel();
                pnl.Dock = DockStyle.Fill;
                Label key = new Label();
                key.Text = entry.Key;
                Label value = new Label();
                value.Text = entry.Value;
                pnl.Controls.Add(key);
                pnl.Controls.Add(value);
                // Entries fill left to right, then down: entry 3 goes to column 1, row 1, and
                // entry 4 to column 0, row 2.
                int col = count == 0 ? 0 : (count % 2);
                int row = count == 0 ? 0 : (count / 2);
                mainpanel.Controls.Add(pnl, col, row);

                count++;
            }
            panel.Controls.Add(mainpanel);
            return panel;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormFullScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(712, 369);
            this.Name = StringLookup.GetString(75036);
            this.Text = StringLookup.GetString(75068);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormFullScreen_Load);
            this.ResumeLayout(false);

        }
    }
}
