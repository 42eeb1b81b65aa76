using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    partial class FormMacros
    {
        private TableLayoutPanel tlpMain;
        private Label lblTitle;
        private Label lblResult;
        private DataGridView dgvMacros;
        private DataGridViewTextBoxColumn colCommand;
        private DataGridViewTextBoxColumn colDescription;
        private Panel pnlButtons;
        private Button btnRemove;
        private Button btnSave;
        private Button btnCancel;

        private void InitializeComponent()
        {
            this.tlpMain = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.lblResult = new Label();
            this.dgvMacros = new DataGridView();
            this.colCommand = new DataGridViewTextBoxColumn();
            this.colDescription = new DataGridViewTextBoxColumn();
            this.pnlButtons = new Panel();
            this.btnRemove = new Button();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacros)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblTitle, 0, 0);
            this.tlpMain.Controls.Add(this.lblResult, 0, 1);
            this.tlpMain.Controls.Add(this.dgvMacros, 0, 2);
            this.tlpMain.Controls.Add(this.pnlButtons, 0, 3);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.RowCount = 4;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTitle.Margin = new Padding(0);
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTitle.Paint += new PaintEventHandler(FormBase.PaintHeaderLabel);
            // 
            // lblResult
            // 
            this.lblResult.Dock = DockStyle.Fill;
            this.lblResult.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dgvMacros
            // 
            this.dgvMacros.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMacros.Columns.AddRange(new DataGridViewColumn[] { this.colCommand, this.colDescription });
            this.dgvMacros.Dock = DockStyle.Fill;
            this.dgvMacros.Name = "dgvMacros";
            this.dgvMacros.RowHeadersVisible = false;
            this.dgvMacros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMacros.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvMacros_CellDoubleClick);
            this.colCommand.FillWeight = 40F;
            this.colCommand.HeaderText = "Macro";
            this.colCommand.Name = "colCommand";
            this.colDescription.HeaderText = "Description";
            this.colDescription.Name = "colDescription";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Dock = DockStyle.Fill;
            this.pnlButtons.Size = new Size(250, 29);
            this.btnRemove.Location = new Point(6, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnSave.Location = new Point(90, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(171, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormMacros
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 400);
            this.Controls.Add(this.tlpMain);
            this.Name = "FormMacros";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Macros";
            this.Load += new System.EventHandler(this.FormMacros_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMacros)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
