using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    partial class FormReportColumns
    {
        private Panel pnlSelect;
        private ComboBox cmbObjType;
        private ComboBox cmbReport;
        private DataGridView dgvCols;
        private DataGridViewTextBoxColumn colLdap;
        private DataGridViewTextBoxColumn colDisplay;
        private Panel pnlButtons;
        private ComboBox cmbAttr;
        private Button btnAdd;
        private Button btnRemove;
        private Button btnSave;
        private Label lblResult;

        private void InitializeComponent()
        {
            this.pnlSelect = new Panel();
            this.cmbObjType = new ComboBox();
            this.cmbReport = new ComboBox();
            this.dgvCols = new DataGridView();
            this.colLdap = new DataGridViewTextBoxColumn();
            this.colDisplay = new DataGridViewTextBoxColumn();
            this.pnlButtons = new Panel();
            this.cmbAttr = new ComboBox();
            this.btnAdd = new Button();
            this.btnRemove = new Button();
            this.btnSave = new Button();
            this.lblResult = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCols)).BeginInit();
            this.SuspendLayout();
            this.pnlSelect.Controls.Add(this.cmbObjType);
            this.pnlSelect.Controls.Add(this.cmbReport);
            this.pnlSelect.Dock = DockStyle.Top;
            this.pnlSelect.Size = new Size(430, 30);
            this.cmbObjType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbObjType.Items.AddRange(new object[] { ObjectType.User, ObjectType.Group, ObjectType.Contact, ObjectType.Computer, ObjectType.OrganizationalUnit });
            this.cmbObjType.Location = new Point(3, 4);
            this.cmbObjType.Name = "cmbObjType";
            this.cmbObjType.Size = new Size(130, 21);
            this.cmbObjType.SelectedIndexChanged += new System.EventHandler(this.cmbObjType_SelectedIndexChanged);
            this.cmbReport.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReport.Location = new Point(139, 4);
            this.cmbReport.Name = "cmbReport";
            this.cmbReport.Size = new Size(380, 21);
            this.cmbReport.SelectedIndexChanged += new System.EventHandler(this.cmbReport_SelectedIndexChanged);
            this.dgvCols.AllowUserToAddRows = false;
            this.dgvCols.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCols.Columns.AddRange(new DataGridViewColumn[] { this.colLdap, this.colDisplay });
            this.dgvCols.Dock = DockStyle.Fill;
            this.dgvCols.Name = "dgvCols";
            this.dgvCols.RowHeadersVisible = false;
            this.dgvCols.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.colLdap.HeaderText = "Attribute";
            this.colLdap.Name = "colLdap";
            this.colDisplay.HeaderText = "Column";
            this.colDisplay.Name = "colDisplay";
            this.pnlButtons.Controls.Add(this.cmbAttr);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.lblResult);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Size = new Size(430, 52);
            this.cmbAttr.Location = new Point(3, 4);
            this.cmbAttr.Name = "cmbAttr";
            this.cmbAttr.Size = new Size(160, 21);
            this.btnAdd.Location = new Point(169, 3);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            this.btnRemove.Location = new Point(250, 3);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new Size(75, 23);
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            this.btnSave.Location = new Point(331, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.lblResult.ForeColor = Color.DarkGoldenrod;
            this.lblResult.Location = new Point(3, 30);
            this.lblResult.Size = new Size(520, 18);
            this.Controls.Add(this.dgvCols);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlSelect);
            this.Name = "FormReportColumns";
            this.Size = new Size(430, 320);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCols)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
