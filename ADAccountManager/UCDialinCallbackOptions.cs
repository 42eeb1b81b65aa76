/*
 * A Windows Forms control that edits a dial-in callback attribute through three radio choices and
 * a callback-number box. LoadAttribute must run first: it sets the title and help text and stores
 * the parameters in AttrPar, which the getters read. The edit checkbox, shown only for editable
 * attributes, decides whether the attribute is reported for update.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    public class UCDialinCallbackOptions: AttributeBase
    {
        private IContainer components;
        private GroupBox groupBox1;
        private CheckBox cbEdit;
        private Label lblHelp;
        private TextBox tbCallbackNumber;
        private RadioButton rbAlways;
        private RadioButton rbSet;
        private RadioButton rbNo;

        #region Constructor
        public UCDialinCallbackOptions()
        {
            InitializeComponent();
        }

        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            groupBox1 = new GroupBox();
            rbNo = new RadioButton();
            rbSet = new RadioButton();
            rbAlways = new RadioButton();
            tbCallbackNumber = new TextBox();
            lblHelp = new Label();
            cbEdit = new CheckBox();
            groupBox1.SuspendLayout();
            SuspendLayout();

            groupBox1.Controls.Add(cbEdit);
            groupBox1.Controls.Add(lblHelp);
            groupBox1.Controls.Add(tbCallbackNumber);
            groupBox1.Controls.Add(rbAlways);
            groupBox1.Controls.Add(rbSet);
            groupBox1.Controls.Add(rbNo);
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(465, 113);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Attribute";

            rbNo.AutoSize = true;
            rbNo.Location = new Point(19, 19);
            rbNo.Name = "rbNo";
            rbNo.Size = new Size(83, 17);
            rbNo.TabIndex = 0;
            rbNo.TabStop = true;
            rbNo.Text = "No Callback";
            rbNo.UseVisualStyleBackColor = true;

            rbSet.AutoSize = true;
            rbSet.Location = new Point(19, 42);
            rbSet.Name = "rbSet";
            rbSet.Size = new Size(290, 17);
            rbSet.TabIndex = 1;
            rbSet.TabStop = true;
            rbSet.Text = "Set by Caller";
            rbSet.UseVisualStyleBackColor = true;

            rbAlways.AutoSize = true;
            rbAlways.Location = new Point(19, 65);
            rbAlways.Name = "rbAlways";
            rbAlways.Size = new Size(123, 17);
            rbAlways.TabIndex = 2;
            rbAlways.TabStop = true;
            rbAlways.Text = "Always Callback to:";
            rbAlways.UseVisualStyleBackColor = true;
            rbAlways.CheckedChanged += new EventHandler(rbAlways_CheckedChanged);

            tbCallbackNumber.Location = new Point(149, 66);
            tbCallbackNumber.Name = "tbCallbackNumber";
            tbCallbackNumber.Size = new Size(160, 20);
            tbCallbackNumber.TabIndex = 3;

            lblHelp.AutoSize = true;
            lblHelp.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
            lblHelp.ForeColor = Color.RoyalBlue;
            lblHelp.Location = new Point(7, 94);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new Size(49, 13);
            lblHelp.TabIndex = 4;
            lblHelp.Text = "Help";

            cbEdit.AutoSize = true;
            cbEdit.Location = new Point(6, 0);
            cbEdit.Name = "cbEdit";
            cbEdit.Size = new Size(15, 14);
            cbEdit.TabIndex = 5;
            cbEdit.UseVisualStyleBackColor = true;
            cbEdit.CheckedChanged += new EventHandler(cbEdit_CheckedChanged);

            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "UCDialinCallbackOptions";
            Size = new Size(471, 119);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion

        #region Events
        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking enables all four inputs, including the number box whatever radio is
            // selected. Unticking disables them all.
            tbCallbackNumber.Enabled = rbSet.Enabled = rbNo.Enabled = rbAlways.Enabled = cbEdit.Checked;
        }

        private void rbAlways_CheckedChanged(object sender, EventArgs e)
        {
            tbCallbackNumber.Enabled = rbAlways.Checked;
        }
        #endregion

        #region Methods
        public override void LoadAttribute(CommonLibrary.ADPropertyParameters attr)
        {
            groupBox1.Text = String.Format(StaticClass.LoadStringFromResourceFile(UnitConstants.LOCALIZATION_FILENAME, "LocAttrTitle"), attr.DisplayName);
            cbEdit.Visible = attr.Editable;

            AttrPar = attr;
            lblHelp.Text = attr.HelpInfo;
        }
        public override System.Collections.Generic.KeyValuePair<string, object> GetAttribute()
        {
            // The key is empty unless editing is ticked. The value is empty for No Callback, the
            // typed number for Always, and the literal "Callback" for Set by Caller.
            var result = new System.Collections.Generic.KeyValuePair<string, object>(NeedUpdate()
                ? AttrPar.LdapName
                : string.Empty, rbNo.Checked ? string.Empty : rbAlways.Checked ? tbCallbackNumber.Text : "Callback");
            return result;
        }

        public override CommonLibrary.ADPropertyParameters GetAttributeAsTemp()
        {
            // The value is copied whatever NeedUpdate returns, and the same AttrPar object is
            // changed and returned.
            AttrPar.Value = GetAttribute().Value;
            return AttrPar;
        }

        public override bool NeedUpdate()
        {
            return cbEdit.Checked;
        }
        #endregion
    }
}
