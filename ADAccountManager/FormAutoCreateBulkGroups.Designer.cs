using System;
using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    public class FormAutoCreateBulkGroups : UserControl
    {
        public OKClicked okClicked = null;
        private System.ComponentModel.IContainer components = null;
        public FormAutoCreateBulkGroups()
        {
            InitializeComponent();
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool bFlag;
            bFlag = true;
            int index;
            if (string.IsNullOrEmpty(this.tbSamccountname.Text)) { ep.SetError(this.tbSamccountname, "Suggested SamAccountName can not be empty"); bFlag = false; }
            if (!cbSamPrefix.Checked && !cbSamSuffix.Checked) { ep.SetError(this.cbSamSuffix, "One Checkbox must be checked!");bFlag = false; }
            if (!int.TryParse(this.tbStartIndex.Text, out index)) { ep.SetError(this.tbStartIndex, "Starting Index must be an integer"); bFlag = false; }
            if (!int.TryParse(this.tbStep.Text, out index) || index <= 0) { ep.SetError(this.tbStep, "Step number must be an integer"); bFlag = false; }
            if (!int.TryParse(this.tbNoOfRecords.Text, out index) || index <= 0) { ep.SetError(this.tbNoOfRecords, "Number of Record must be a number"); bFlag = false; }
            if (string.IsNullOrEmpty(this.tbName.Text)) { ep.SetError(this.tbName, "New Name can not be empty"); bFlag = false; }
            if (!cbNameSuffix.Checked && !cbNamePrefix.Checked) { ep.SetError(this.cbNameSuffix, "One Checkbox must be checked!"); bFlag = false; }
            if (!bFlag) return;
            if (this.Parent is ToolStripDropDown) ((ToolStripDropDown)this.Parent).Hide();
            if (this.okClicked != null) this.okClicked(AutoPars);
            this.ResetControl();
        }
        public CreateAutoBulkRecordPars AutoPars
        {
            get
            {
                var pars = new CreateAutoBulkRecordPars();
                pars.SamccountName = (string)this.tbSamccountname.Text;
                pars.SamSuffix = this.cbSamSuffix.Checked;
                pars.NameSuffix = this.cbNameSuffix.Checked;
                pars.SamPrefix = this.cbSamPrefix.Checked;
                pars.NoOfRecords = int.Parse((string)this.tbNoOfRecords.Text);
                if (this.rbGlobal.Checked) pars.GroupType = this.rbSecurity.Checked ? (0x80000000 | 0x00000002).ToString() : (0x00000002).ToString();
                else if (this.rbDomainLocal.Checked) pars.GroupType = this.rbSecurity.Checked ? (0x80000000 | 0x00000004).ToString() : (0x00000004).ToString();
                else pars.GroupType = this.rbSecurity.Checked ? (0x80000000 | 0x00000008).ToString() : (0x00000008).ToString();

                pars.StartIndex = int.Parse((string)this.tbStartIndex.Text);
                pars.Name = (string)this.tbName.Text;
                pars.NamePrefix = this.cbNamePrefix.Checked;
                pars.Step = int.Parse((string)this.tbStep.Text);
                return pars;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.Parent is ToolStripDropDown) ((ToolStripDropDown)this.Parent).Hide();
            this.ResetControl();
        }
        private void ResetControl()
        {
            var List = new System.Collections.Generic.List<Control>();
            FormBase.GetAllControl(this, List); this.ep.Clear();

            foreach(var b in List)
            {
                if (b is TextBox)
                    ((TextBox)b).Text = string.Empty;
                else if (b is CheckBox)
                    ((CheckBox)b).Checked = false;
            }
        }
        private void FormAutoCreateBulkGroups_Load(object sender, EventArgs e)
        {
            new FormBase().SetControlStyles(this);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ep = new ErrorProvider(components);
            label3 = new Label();
            tbStep = new TextBox();
            tbStartIndex = new TextBox();
            label2 = new Label();
            tbNoOfRecords = new TextBox();
            label1 = new Label();
            groupBox2 = new GroupBox();
            cbNameSuffix = new CheckBox();
            cbNamePrefix = new CheckBox();
            tbName = new TextBox();
            label5 = new Label();
            groupBox1 = new GroupBox();
            cbSamSuffix = new CheckBox();
            cbSamPrefix = new CheckBox();
            tbSamccountname = new TextBox();
            label4 = new Label();
            groupBox3 = new GroupBox();
            rbUniversal = new RadioButton();
            rbGlobal = new RadioButton();
            rbDomainLocal = new RadioButton();
            groupBox4 = new GroupBox();
            rbDist = new RadioButton();
            rbSecurity = new RadioButton();
            label6 = new Label();
            btnCancel = new Button();
            btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)ep).BeginInit();
            groupBox2.SuspendLayout();
            groupBox1.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox4.SuspendLayout();
            SuspendLayout();
            // 
            // ep
            // 
            ep.ContainerControl = this;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 61);
            label3.Name = "label3";
            label3.Size = new Size(85, 13);
            label3.TabIndex = 11;
            label3.Text = "Incremental Step";
            // 
            // tbStep
            // 
            tbStep.Location = new Point(181, 58);
            tbStep.Name = "tbStep";
            tbStep.Size = new Size(93, 20);
            tbStep.TabIndex = 10;
            // 
            // tbStartIndex
            // 
            tbStartIndex.Location = new Point(181, 32);
            tbStartIndex.Name = "tbStartIndex";
            tbStartIndex.Size = new Size(93, 20);
            tbStartIndex.TabIndex = 9;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 35);
            label2.Name = "label2";
            label2.Size = new Size(71, 13);
            label2.TabIndex = 8;
            label2.Text = "Starting Index";
            // 
            // tbNoOfRecords
            // 
            tbNoOfRecords.Location = new Point(181, 6);
            tbNoOfRecords.Name = "tbNoOfRecords";
            tbNoOfRecords.Size = new Size(93, 20);
            tbNoOfRecords.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 9);
            label1.Name = "label1";
            label1.Size = new Size(163, 13);
            label1.TabIndex = 6;
            label1.Text = "Number of Groups to be Created";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(cbNameSuffix);
            groupBox2.Controls.Add(cbNamePrefix);
            groupBox2.Controls.Add(tbName);
            groupBox2.Controls.Add(label5);
            groupBox2.Location = new Point(12, 162);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(279, 64);
            groupBox2.TabIndex = 13;
            groupBox2.TabStop = false;
            groupBox2.Text = "DisplayName";
            // 
            // cbNameSuffix
            // 
            cbNameSuffix.AutoSize = true;
            cbNameSuffix.Location = new Point(171, 43);
            cbNameSuffix.Name = "cbNameSuffix";
            cbNameSuffix.Size = new Size(94, 17);
            cbNameSuffix.TabIndex = 3;
            cbNameSuffix.Text = "With a Suffix";
            cbNameSuffix.UseVisualStyleBackColor = true;
            // 
            // cbNamePrefix
            // 
            cbNamePrefix.AutoSize = true;
            cbNamePrefix.Location = new Point(40, 43);
            cbNamePrefix.Name = "cbNamePrefix";
            cbNamePrefix.Size = new Size(94, 17);
            cbNamePrefix.TabIndex = 2;
            cbNamePrefix.Text = "With a Prefix";
            cbNamePrefix.UseVisualStyleBackColor = true;
            // 
            // tbName
            // 
            tbName.Location = new Point(109, 17);
            tbName.Name = "tbName";
            tbName.Size = new Size(153, 20);
            tbName.TabIndex = 1;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(37, 20);
            label5.Name = "label5";
            label5.Size = new Size(34, 13);
            label5.TabIndex = 0;
            label5.Text = "Name";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbSamSuffix);
            groupBox1.Controls.Add(cbSamPrefix);
            groupBox1.Controls.Add(tbSamccountname);
            groupBox1.Controls.Add(label4);
            groupBox1.Location = new Point(12, 93);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(279, 63);
            groupBox1.TabIndex = 12;
            groupBox1.TabStop = false;
            groupBox1.Text = "Sam Account Name";
            // 
            // cbSamSuffix
            // 
            cbSamSuffix.AutoSize = true;
            cbSamSuffix.Location = new Point(171, 43);
            cbSamSuffix.Name = "cbSamSuffix";
            cbSamSuffix.Size = new Size(94, 17);
            cbSamSuffix.TabIndex = 3;
            cbSamSuffix.Text = "With a Suffix";
            cbSamSuffix.UseVisualStyleBackColor = true;
            // 
            // cbSamPrefix
            // 
            cbSamPrefix.AutoSize = true;
            cbSamPrefix.Location = new Point(40, 43);
            cbSamPrefix.Name = "cbSamPrefix";
            cbSamPrefix.Size = new Size(94, 17);
            cbSamPrefix.TabIndex = 2;
            cbSamPrefix.Text = "With a Prefix";
            cbSamPrefix.UseVisualStyleBackColor = true;
            // 
            // tbSamccountname
            // 
            tbSamccountname.Location = new Point(109, 17);
            tbSamccountname.Name = "tbSamccountname";
            tbSamccountname.Size = new Size(153, 20);
            tbSamccountname.TabIndex = 1;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(37, 20);
            label4.Name = "label4";
            label4.Size = new Size(34, 13);
            label4.TabIndex = 0;
            label4.Text = "Suggested Name";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(rbUniversal);
            groupBox3.Controls.Add(rbGlobal);
            groupBox3.Controls.Add(rbDomainLocal);
            groupBox3.Location = new Point(12, 232);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(134, 100);
            groupBox3.TabIndex = 14;
            groupBox3.TabStop = false;
            groupBox3.Text = "Group Scope";
            // 
            // rbUniversal
            // 
            rbUniversal.AutoSize = true;
            rbUniversal.Location = new Point(6, 65);
            rbUniversal.Name = "rbUniversal";
            rbUniversal.Size = new Size(69, 17);
            rbUniversal.TabIndex = 2;
            rbUniversal.Text = "Universal";
            rbUniversal.UseVisualStyleBackColor = true;
            // 
            // rbGlobal
            // 
            rbGlobal.AutoSize = true;
            rbGlobal.Checked = true;
            rbGlobal.Location = new Point(7, 42);
            rbGlobal.Name = "rbGlobal";
            rbGlobal.Size = new Size(55, 17);
            rbGlobal.TabIndex = 1;
            rbGlobal.TabStop = true;
            rbGlobal.Text = "Global";
            rbGlobal.UseVisualStyleBackColor = true;
            // 
            // rbDomainLocal
            // 
            rbDomainLocal.AutoSize = true;
            rbDomainLocal.Location = new Point(6, 19);
            rbDomainLocal.Name = "rbDomainLocal";
            rbDomainLocal.Size = new Size(86, 17);
            rbDomainLocal.TabIndex = 0;
            rbDomainLocal.Text = "Domain Local";
            rbDomainLocal.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(rbDist);
            groupBox4.Controls.Add(rbSecurity);
            groupBox4.Location = new Point(152, 232);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(139, 100);
            groupBox4.TabIndex = 15;
            groupBox4.TabStop = false;
            groupBox4.Text = "GroupType";
            // 
            // rbDist
            // 
            rbDist.AutoSize = true;
            rbDist.Location = new Point(6, 42);
            rbDist.Name = "rbDist";
            rbDist.Size = new Size(77, 17);
            rbDist.TabIndex = 1;
            rbDist.Text = "Distribution";
            rbDist.UseVisualStyleBackColor = true;
            // 
            // rbSecurity
            // 
            rbSecurity.AutoSize = true;
            rbSecurity.Checked = true;
            rbSecurity.Location = new Point(6, 19);
            rbSecurity.Name = "rbSecurity";
            rbSecurity.Size = new Size(63, 17);
            rbSecurity.TabIndex = 0;
            rbSecurity.TabStop = true;
            rbSecurity.Text = "Security";
            rbSecurity.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            label6.BorderStyle = BorderStyle.FixedSingle;
            label6.Location = new Point(12, 335);
            label6.Name = "label6";
            label6.Size = new Size(279, 1);
            label6.TabIndex = 16;
            label6.Text = "";
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(216, 339);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 17;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btnOK
            // 
            btnOK.Location = new Point(135, 339);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 18;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // FormAutoCreateBulkGroups
            // 
            AutoScaleMode = AutoScaleMode.Font;
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(label6);
            Controls.Add(groupBox4);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(label3);
            Controls.Add(tbStep);
            Controls.Add(tbStartIndex);
            Controls.Add(label2);
            Controls.Add(tbNoOfRecords);
            Controls.Add(label1);
            Name = "FormAutoCreateBulkGroups";
            Size = new Size(308, 366);
            Load += FormAutoCreateBulkGroups_Load;
            ((System.ComponentModel.ISupportInitialize)ep).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        private ErrorProvider ep;
        private Label label3;
        private TextBox tbStep;
        private TextBox tbStartIndex;
        private Label label2;
        private TextBox tbNoOfRecords;
        private Label label1;
        private GroupBox groupBox2;
        private CheckBox cbNameSuffix;
        private CheckBox cbNamePrefix;
        private TextBox tbName;
        private Label label5;
        private GroupBox groupBox1;
        private CheckBox cbSamSuffix;
        private CheckBox cbSamPrefix;
        private TextBox tbSamccountname;
        private Label label4;
        private GroupBox groupBox3;
        private RadioButton rbUniversal;
        private RadioButton rbGlobal;
        private RadioButton rbDomainLocal;
        private GroupBox groupBox4;
        private RadioButton rbDist;
        private RadioButton rbSecurity;
        private Label label6;
        private Button btnCancel;
        private Button btnOK;
    }
}
