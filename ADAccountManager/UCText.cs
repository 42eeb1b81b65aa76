/*
 * A user control that shows one directory attribute as a label, a text box, an edit check box and
 * an optional help icon. LoadAttribute fills these from an ADPropertyParameters object and stores
 * it in AttrPar. Checking the box unlocks the text box and attaches a macro menu whose items
 * insert macro keys at the caret. GetAttribute and GetAttributeAsTemp read the text back, with
 * NeedUpdate deciding whether the LDAP name is returned, so LoadAttribute must run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public class UCText : AttributeBase
    {
        public UCText()
        {
            InitializeComponent();
        }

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
            this.components = new System.ComponentModel.Container();
            this.lblAttribute = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.cbEdit = new System.Windows.Forms.CheckBox();
            this.cmsMacro = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSelectMacro = new System.Windows.Forms.ToolStripMenuItem();
            this.pbHelp = new System.Windows.Forms.PictureBox();
            this.ttHelp = new System.Windows.Forms.ToolTip(this.components);
            this.cmsMacro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAttribute
            // 
            this.lblAttribute.AutoEllipsis = true;
            this.lblAttribute.Location = new System.Drawing.Point(26, 9);
            this.lblAttribute.Name = "lblAttribute";
            this.lblAttribute.Size = new System.Drawing.Size(119, 13);
            this.lblAttribute.TabIndex = 0;
            this.lblAttribute.Text = "Attribute Display Name";
            // 
            // tbValue
            // 
            this.tbValue.Location = new System.Drawing.Point(151, 6);
            this.tbValue.Name = "tbValue";
            this.tbValue.ReadOnly = true;
            this.tbValue.Size = new System.Drawing.Size(317, 20);
            this.tbValue.TabIndex = 1;
            // 
            // cbEdit
            // 
            this.cbEdit.AutoSize = true;
            this.cbEdit.Location = new System.Drawing.Point(474, 8);
            this.cbEdit.Name = "cbEdit";
            this.cbEdit.Size = new System.Drawing.Size(15, 14);
            this.cbEdit.TabIndex = 3;
            this.cbEdit.UseVisualStyleBackColor = true;
            this.cbEdit.CheckedChanged += new System.EventHandler(this.cbEdit_CheckedChanged);
            // 
            // cmsMacro
            // 
            this.cmsMacro.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSelectMacro});
            this.cmsMacro.Name = "cmsMacro";
            this.cmsMacro.Size = new System.Drawing.Size(198, 26);
            // 
            // tsmSelectMacro
            // 
            this.tsmSelectMacro.Name = "tsmSelectMacro";
            this.tsmSelectMacro.Size = new System.Drawing.Size(197, 22);
            this.tsmSelectMacro.Text = "Select macro";
            // 
            // pbHelp
            // 
            this.pbHelp.Image = ADAccountManager.Properties.Resources.help;
            this.pbHelp.Location = new System.Drawing.Point(3, 6);
            this.pbHelp.Name = "pbHelp";
            this.pbHelp.Size = new System.Drawing.Size(19, 20);
            this.pbHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbHelp.TabIndex = 4;
            this.pbHelp.TabStop = false;
            this.pbHelp.Visible = false;
            // 
            // ttHelp
            // 
            this.ttHelp.IsBalloon = true;
            this.ttHelp.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // UCText
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbHelp);
            this.Controls.Add(this.tbValue);
            this.Controls.Add(this.cbEdit);
            this.Controls.Add(this.lblAttribute);
            this.Name = "UCText";
            this.Size = new System.Drawing.Size(499, 36);
            this.cmsMacro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking also detaches the macro menu, so macros can be inserted only while the
            // value is editable.
            tbValue.ReadOnly = !cbEdit.Checked;
            tbValue.ContextMenuStrip = cbEdit.Checked
                ? cmsMacro
                : null;
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            //Attribute edit mode
            cbEdit.Visible = attr.Editable;

            //Attribute informations
            lblAttribute.Text = attr.DisplayName;

            // The help icon shows only when the help text has content other than whitespace.
            pbHelp.Visible = !string.IsNullOrWhiteSpace(attr.HelpInfo);
            ttHelp.SetToolTip(pbHelp, attr.HelpInfo);

            //Attribute value
            tbValue.Text = attr.Value.ToString();
            if (propertyMode == PropertyWindowMode.Create || propertyMode == PropertyWindowMode.Modify || propertyMode == PropertyWindowMode.Preview)
            {
                // Preview mode skips building the macro menu but still takes the option value
                // below.
                if (propertyMode != PropertyWindowMode.Preview)
                {
                    //Macro manager
                    var macros = MacroSettings.Load(false, CurrentSettings.CurrentDomainName);
                    foreach (var item in macros.Macros)
                    {
                        // Each item shows the macro value and keeps its key in Tag, which
                        // item_Click inserts.
                        var tsm = new ToolStripMenuItem(item.Value);
                        tsm.ToolTipText = item.Key;
                        tsm.Tag = item.Key;
                        tsm.Click += item_Click;
                        tsmSelectMacro.DropDownItems.Add(tsm);
                    }
                }

                // In these modes the value from attr.Value is replaced by the first option, or
                // cleared when there are none.
                tbValue.Text = attr.Options.Count > 0
                    ? attr.Options[0]
                    : string.Empty;
            }

            //Save the current attribute
            AttrPar = attr;
        }

        /// <summary>
        /// Called when a macro is clicked in the macro menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void item_Click(object sender, EventArgs e)
        {
            var tsm = sender as ToolStripMenuItem;
            var start = tbValue.SelectionStart;

            // Example: text "ab" with the caret at 1 and key "K" becomes "aKb", and the caret
            // moves to 2, just after the insert.
            tbValue.Text = tbValue.Text.Insert(start, tsm.Tag.ToString());

            //Move the caret
            tbValue.SelectionStart = start + tsm.Tag.ToString().Length;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            // The key is empty unless the edit box is checked; an empty text box is returned as
            // the word "Empty", not an empty string.
            var kvp = new KeyValuePair<string, object>(
                NeedUpdate() // Return a value only if the value can be modified
                    ? AttrPar.LdapName
                    : string.Empty,
                string.IsNullOrEmpty(tbValue.Text)
                    ? "Empty"
                    : tbValue.Text);

            return kvp;
        }

        public override ADPropertyParameters GetAttributeAsTemp()
        {
            // Writes the text (or "Empty") into the stored attribute and returns that same object.
            AttrPar.Value = GetAttribute().Value;
            return AttrPar;
        }

        public override bool NeedUpdate()
        {
            return cbEdit.Checked;
        }

        private ToolTip ttHelp;
        private System.ComponentModel.IContainer components;
        private Label lblAttribute;
        private TextBox tbValue;
        private CheckBox cbEdit;
        private ContextMenuStrip cmsMacro;
        private ToolStripMenuItem tsmSelectMacro;
        private PictureBox pbHelp;
    }
}
