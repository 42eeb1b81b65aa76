/*
 * A pop-up editor for the columns of an AD object view: the user either builds a new column from a
 * schema attribute or deletes existing ones from a grid. The constructor stores the current
 * columns, and Load fills the attribute list and the grid from them. OK checks the add fields,
 * hides a hosting ToolStripDropDown and calls the okClicked callback, which then reads
 * IsAddSelected, NewColumnsPars, UpdatedColumns and RemovedColumns. Cancel rebuilds the grid from
 * the stored columns and discards pending removals.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GeneralLib.FormUtil;
using HelperUtil;
using CommonLibrary;

namespace ADAccountManager
{
    /// <summary>
    /// AD object update form for column(s) add/remove
    /// </summary>
    public class FormAddRemoveColADObjUpdate : UserControl
    {
        private IContainer components = null;
        private Panel pnlAdd;
        private NumericUpDown nudStartIndex;
        private Label label6;
        private Label label5;
        private CheckBox cbSuffix;
        private CheckBox cbPrefix;
        private Label label4;
        private Label label3;
        private TextBox tbValue;
        private TextBox tbDisplayName;
        private Label label2;
        private ComboBox cmbLdapAttrs;
        private Label label1;
        private DataGridView dgvAttrs;
        private Label label7;
        private Button btnCancel;
        private Button btnOK;
        private Panel panel1;
        private RadioButton rbAdd;
        private Panel pnlRemove;
        private Label label9;
        private NumericUpDown nudStep;
        private Label label10;
        private ErrorProvider ep;
        private CheckBox cbOverWrite;
        private RadioButton rbRemove;
        private DataGridViewImageColumn colDelete;
        private DataGridViewTextBoxColumn colLdap;
        private DataGridViewTextBoxColumn colDisplay;

        /// <summary>
        /// LDAP name to display name snapshot; Load and Cancel rebuild the grid from it, and
        /// RefreshColumns replaces it.
        /// </summary>
        private Dictionary<string, string> cols;
        private ObjectType objType;
        /// <summary>
        /// When true, clicking the delete column while only one row is left shows a notice instead
        /// of removing it.
        /// </summary>
        private bool creation;

        /// <summary>
        /// columns to remove
        /// </summary>
        public List<string> RemovedColumns = new List<string>();

        /// <summary>
        /// pass in columns currently shown on view and the 
        /// type of AD object being updated
        /// </summary>
        public FormAddRemoveColADObjUpdate(Dictionary<string, string> cols, ObjectType objType, bool isCreate)
        {
            InitializeComponent();
            this.creation = isCreate;
            this.cols = cols;
            this.objType = objType;
            // The overwrite option is hidden for every instance, whatever the mode.
            this.cbOverWrite.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.pnlRemove = new Panel();
            this.label9 = new Label();
            this.dgvAttrs = new DataGridView();
            this.colDelete = new DataGridViewImageColumn();
            this.colLdap = new DataGridViewTextBoxColumn();
            this.colDisplay = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.rbRemove = new RadioButton();
            this.rbAdd = new RadioButton();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.label7 = new Label();
            this.pnlAdd = new Panel();
            this.cbOverWrite = new CheckBox();
            this.nudStep = new NumericUpDown();
            this.label10 = new Label();
            this.nudStartIndex = new NumericUpDown();
            this.label6 = new Label();
            this.label5 = new Label();
            this.cbSuffix = new CheckBox();
            this.cbPrefix = new CheckBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.tbValue = new TextBox();
            this.tbDisplayName = new TextBox();
            this.label2 = new Label();
            this.cmbLdapAttrs = new ComboBox();
            this.label1 = new Label();
            this.ep = new ErrorProvider(this.components);
            this.pnlRemove.SuspendLayout();
            ((ISupportInitialize)(this.dgvAttrs)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlAdd.SuspendLayout();
            ((ISupportInitialize)(this.nudStep)).BeginInit();
            ((ISupportInitialize)(this.nudStartIndex)).BeginInit();
            ((ISupportInitialize)(this.ep)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlRemove
            // 
            this.pnlRemove.Controls.Add(this.label9);
            this.pnlRemove.Controls.Add(this.dgvAttrs);
            this.pnlRemove.Location = new Point(12, 35);
            this.pnlRemove.Name = "pnlRemove";
            this.pnlRemove.Size = new Size(425, 224);
            this.pnlRemove.TabIndex = 12;
            this.pnlRemove.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(3, 195);
            this.label9.Name = "label9";
            this.label9.Size = new Size(395, 26);
            this.label9.TabIndex = 5;
            this.label9.Text = "";
            // 
            // dgvAttrs
            // 
            this.dgvAttrs.AllowUserToAddRows = false;
            this.dgvAttrs.AllowUserToDeleteRows = false;
            this.dgvAttrs.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAttrs.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAttrs.Columns.AddRange(new DataGridViewColumn[] {
                this.colDelete,
                this.colLdap,
                this.colDisplay});
            this.dgvAttrs.Location = new Point(3, 3);
            this.dgvAttrs.Name = "dgvAttrs";
            this.dgvAttrs.RowHeadersVisible = false;
            this.dgvAttrs.Size = new Size(415, 189);
            this.dgvAttrs.TabIndex = 3;
            this.dgvAttrs.CellClick += new DataGridViewCellEventHandler(this.dgvAttrs_CellClick);
            // 
            // colDelete
            // 
            this.colDelete.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.colDelete.HeaderText = "";
            this.colDelete.Image = Properties.Resources.Delete;
            this.colDelete.Name = "colDelete";
            this.colDelete.Width = 70;
            // 
            // colLdap
            // 
            this.colLdap.HeaderText = "";
            this.colLdap.Name = "colLdap";
            this.colLdap.ReadOnly = true;
            // 
            // colDisplay
            // 
            this.colDisplay.HeaderText = "";
            this.colDisplay.Name = "colDisplay";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbRemove);
            this.panel1.Controls.Add(this.rbAdd);
            this.panel1.Location = new Point(12, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(425, 28);
            this.panel1.TabIndex = 7;
            // 
            // rbRemove
            // 
            this.rbRemove.AutoSize = true;
            this.rbRemove.Location = new Point(181, 6);
            this.rbRemove.Name = "rbRemove";
            this.rbRemove.Size = new Size(153, 17);
            this.rbRemove.TabIndex = 3;
            this.rbRemove.Text = "";
            this.rbRemove.UseVisualStyleBackColor = true;
            this.rbRemove.CheckedChanged += new EventHandler(this.rbRemove_CheckedChanged);
            // 
            // rbAdd
            // 
            this.rbAdd.AutoSize = true;
            this.rbAdd.Checked = true;
            this.rbAdd.Location = new Point(32, 6);
            this.rbAdd.Name = "rbAdd";
            this.rbAdd.Size = new Size(81, 17);
            this.rbAdd.TabIndex = 2;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "";
            this.rbAdd.UseVisualStyleBackColor = true;
            this.rbAdd.CheckedChanged += new EventHandler(this.rbAdd_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(271, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(352, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // label7
            // 
            this.label7.BorderStyle = BorderStyle.FixedSingle;
            this.label7.Location = new Point(9, 262);
            this.label7.Name = "label7";
            this.label7.Size = new Size(428, 1);
            this.label7.TabIndex = 4;
            this.label7.Text = "";
            // 
            // pnlAdd
            // 
            this.pnlAdd.Controls.Add(this.cbOverWrite);
            this.pnlAdd.Controls.Add(this.nudStep);
            this.pnlAdd.Controls.Add(this.label10);
            this.pnlAdd.Controls.Add(this.nudStartIndex);
            this.pnlAdd.Controls.Add(this.label6);
            this.pnlAdd.Controls.Add(this.label5);
            this.pnlAdd.Controls.Add(this.cbSuffix);
            this.pnlAdd.Controls.Add(this.cbPrefix);
            this.pnlAdd.Controls.Add(this.label4);
            this.pnlAdd.Controls.Add(this.label3);
            this.pnlAdd.Controls.Add(this.tbValue);
            this.pnlAdd.Controls.Add(this.tbDisplayName);
            this.pnlAdd.Controls.Add(this.label2);
            this.pnlAdd.Controls.Add(this.cmbLdapAttrs);
            this.pnlAdd.Controls.Add(this.label1);
            this.pnlAdd.Location = new Point(12, 35);
            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Size = new Size(425, 219);
            this.pnlAdd.TabIndex = 2;
            // 
            // cbOverWrite
            // 
            this.cbOverWrite.AutoSize = true;
            this.cbOverWrite.Location = new Point(9, 199);
            this.cbOverWrite.Name = "cbOverWrite";
            this.cbOverWrite.Size = new Size(127, 17);
            this.cbOverWrite.TabIndex = 14;
            this.cbOverWrite.Text = "";
            this.cbOverWrite.UseVisualStyleBackColor = true;
            // 
            // nudStep
            // 
            this.nudStep.Location = new Point(168, 167);
            this.nudStep.Name = "nudStep";
            this.nudStep.Size = new Size(225, 20);
            this.nudStep.TabIndex = 13;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(6, 169);
            this.label10.Name = "label10";
            this.label10.Size = new Size(77, 13);
            this.label10.TabIndex = 12;
            this.label10.Text = "";
            // 
            // nudStartIndex
            // 
            this.nudStartIndex.Location = new Point(168, 141);
            this.nudStartIndex.Name = "nudStartIndex";
            this.nudStartIndex.Size = new Size(225, 20);
            this.nudStartIndex.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(6, 143);
            this.label6.Name = "label6";
            this.label6.Size = new Size(71, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(6, 121);
            this.label5.Name = "label5";
            this.label5.Size = new Size(75, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "";
            // 
            // cbSuffix
            // 
            this.cbSuffix.AutoSize = true;
            this.cbSuffix.Location = new Point(168, 121);
            this.cbSuffix.Name = "cbSuffix";
            this.cbSuffix.Size = new Size(15, 14);
            this.cbSuffix.TabIndex = 8;
            this.cbSuffix.UseVisualStyleBackColor = true;
            // 
            // cbPrefix
            // 
            this.cbPrefix.AutoSize = true;
            this.cbPrefix.Location = new Point(168, 100);
            this.cbPrefix.Name = "cbPrefix";
            this.cbPrefix.Size = new Size(15, 14);
            this.cbPrefix.TabIndex = 7;
            this.cbPrefix.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(6, 101);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(3, 63);
            this.label3.Name = "label3";
            this.label3.Size = new Size(75, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "";
            // 
            // tbValue
            // 
            this.tbValue.Location = new Point(168, 60);
            this.tbValue.Name = "tbValue";
            this.tbValue.Size = new Size(225, 20);
            this.tbValue.TabIndex = 4;
            // 
            // tbDisplayName
            // 
            this.tbDisplayName.Location = new Point(168, 34);
            this.tbDisplayName.Name = "tbDisplayName";
            this.tbDisplayName.Size = new Size(225, 20);
            this.tbDisplayName.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 37);
            this.label2.Name = "label2";
            this.label2.Size = new Size(110, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "";
            // 
            // cmbLdapAttrs
            // 
            this.cmbLdapAttrs.DropDownHeight = 220;
            this.cmbLdapAttrs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLdapAttrs.FormattingEnabled = true;
            this.cmbLdapAttrs.IntegralHeight = false;
            this.cmbLdapAttrs.Location = new Point(168, 7);
            this.cmbLdapAttrs.Name = "cmbLdapAttrs";
            this.cmbLdapAttrs.Size = new Size(225, 21);
            this.cmbLdapAttrs.TabIndex = 1;
            this.cmbLdapAttrs.SelectedIndexChanged += new EventHandler(this.cmbLdapAttrs_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "";
            // 
            // ep
            // 
            this.ep.ContainerControl = this;
            // 
            // FormAddRemoveColADObjUpdate
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlRemove);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pnlAdd);
            this.Name = "FormAddRemoveColADObjUpdate";
            this.Size = new Size(439, 292);
            this.Load += new EventHandler(this.FormAddRemoveColADObjUpdate_Load);
            this.pnlRemove.ResumeLayout(false);
            this.pnlRemove.PerformLayout();
            ((ISupportInitialize)(this.dgvAttrs)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlAdd.ResumeLayout(false);
            this.pnlAdd.PerformLayout();
            ((ISupportInitialize)(this.nudStep)).EndInit();
            ((ISupportInitialize)(this.nudStartIndex)).EndInit();
            ((ISupportInitialize)(this.ep)).EndInit();
            this.ResumeLayout(false);
        }

        private void rbRemove_CheckedChanged(object sender, EventArgs e)
        {
            // pnlAdd and pnlRemove share one location, so each radio handler shows exactly one of
            // them.
            pnlRemove.Visible = rbRemove.Checked;
            pnlAdd.Visible = !rbRemove.Checked;
        }

        private void rbAdd_CheckedChanged(object sender, EventArgs e)
        {
            pnlRemove.Visible = !rbAdd.Checked;
            pnlAdd.Visible = rbAdd.Checked;
        }

        private void FormAddRemoveColADObjUpdate_Load(object sender, EventArgs e)
        {
            // The combo is filled from the schema attributes for objType, so the choices depend on
            // the object type given to the constructor.
            FormBase.LoadLdapAttributes(cmbLdapAttrs,
                ServiceHelpUtil.LoadSchemaAttributes(this.objType),
                true);
            // Clearing first keeps rows from doubling if Load runs again.
            this.dgvAttrs.Rows.Clear();
            foreach (KeyValuePair<string, string> col in cols)
                this.dgvAttrs.Rows.Add(new object[] { Properties.Resources.Delete, col.Key, col.Value });

            new FormBase().SetControlStyles(this);
        }

        /// <summary>
        /// trigger this when new columns have been created on target form
        /// type
        /// </summary>
        public void RefreshColumns(Dictionary<string, string> columns)
        {
            this.dgvAttrs.Rows.Clear();
            // Storing the new set means a later Cancel restores these columns rather than the ones
            // from construction.
            cols = columns;
            foreach (KeyValuePair<string, string> col in columns)
                this.dgvAttrs.Rows.Add(new object[] { Properties.Resources.Delete, col.Key, col.Value });
        }

        public bool IsAddSelected
        {
            get { return this.rbAdd.Checked; }
        }
        
        public Dictionary<string, string> UpdatedColumns
        {
            get
            {
                Dictionary<string, string> cols = new Dictionary<string,string>();
                // Cell 1 is the LDAP name and cell 2 the display text, which may have been edited
                // in the grid; if two rows share an LDAP name, the later row wins.
                foreach (DataGridViewRow r in this.dgvAttrs.Rows)
                    cols[r.Cells[1].FormattedValue.ToString()] = r.Cells[2].FormattedValue.ToString();
                return cols;
            }
        }

        public ADObjectUpdateAttributePars NewColumnsPars
        {
            get
            {
                ADObjectUpdateAttributePars pars = new ADObjectUpdateAttributePars();
                // Requires an item to be selected in cmbLdapAttrs, since SelectedItem is cast and
                // dereferenced directly.
                pars.LdapName = ((cmbLdapAttrs.SelectedItem as ListItemExtender).Value).ToString();
                pars.DisplayName = tbDisplayName.Text;
                pars.PrefixIndexing = cbPrefix.Checked;
                pars.SuffixIndexing = cbSuffix.Checked;
                // NumericUpDown values are decimals and are truncated toward zero by the int cast.
                pars.StartingIndex = (int)nudStartIndex.Value;
                pars.Step = (int)nudStep.Value;
                pars.Value = tbValue.Text;
                return pars;
            }
        }

        /// <summary>
        /// if mofified, then user needs to trigger updates to be
        /// made on the tree
        /// </summary>
        public OKClicked okClicked;

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool proceed = true;
            // Only Add mode is validated; in Remove mode OK always proceeds.
            if (this.rbAdd.Checked)
            {
                // All three checks run, so every empty field gets its error marker at once rather
                // than just the first.
                if (String.IsNullOrEmpty(this.cmbLdapAttrs.Text))
                {
                    proceed = false;
                    this.ep.SetError(this.cmbLdapAttrs, "Class attribute is required");
                }
                if (String.IsNullOrEmpty(this.tbDisplayName.Text))
                {
                    proceed = false;
                    this.ep.SetError(this.tbDisplayName, "Column display name is required");
                }
                if (String.IsNullOrEmpty(this.tbValue.Text))
                {
                    proceed = false;
                    this.ep.SetError(this.tbValue, "Value to display is required");
                }
            }

            if (!proceed)
                return;

            // The drop-down is hidden before the callback runs, so the callback sees the control
            // already closed.
            if (this.Parent is ToolStripDropDown)
                ((ToolStripDropDown)this.Parent).Hide();
            if (okClicked != null)
                this.okClicked(this);
        }

        /// <summary>
        /// close column addition/removal panel
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Rebuilding from cols undoes both deleted rows and any edits to display names made in
            // the grid.
            this.dgvAttrs.Rows.Clear();
            this.RemovedColumns.Clear();
            foreach (KeyValuePair<string, string> col in cols)
                this.dgvAttrs.Rows.Add(new object[] { Properties.Resources.Delete, col.Key, col.Value });
            if (this.Parent is ToolStripDropDown)
                ((ToolStripDropDown)this.Parent).Hide();
        }

        private void cmbLdapAttrs_SelectedIndexChanged(object sender, EventArgs e)
        {
            string text = (this.cmbLdapAttrs.SelectedItem as ListItemExtender).Text;
            // Takes the text inside the first parenthesis up to the last character: for "Last Name
            // (sn)" IndexOf gives 10 and length is 14, so Substring(11, 2) yields "sn"; text
            // without "(" is copied as is.
            this.tbDisplayName.Text = text.Contains('(') ? text.Substring(text.IndexOf("(") + 1, text.Length - text.IndexOf("(") - 2) : text;
        }

        private void dgvAttrs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // This check runs before the row and column guard, so in creation mode with one row
            // left any click in column 0 only shows the notice.
            if (this.creation && this.dgvAttrs.RowCount == 1 && e.ColumnIndex == 0)
            {
                MessageBox.Show("Indentation for \"name\" attribute has been set to default value because you deleted the attribute.", CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Header clicks give RowIndex -1, and only the image column at index 0 acts as a
            // delete button.
            if (e.RowIndex < 0 || e.ColumnIndex != 0)
                return;

            if (DialogResult.OK !=
                MessageBox.Show("This will remove all columns from the view.\n\nAre you sure?", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel))
                return;

            // The LDAP name is recorded before the row goes away; only the clicked row is removed.
            this.RemovedColumns.Add(this.dgvAttrs.Rows[e.RowIndex].Cells[1].FormattedValue.ToString());
            this.dgvAttrs.Rows.RemoveAt(e.RowIndex);
        }
    }
}
