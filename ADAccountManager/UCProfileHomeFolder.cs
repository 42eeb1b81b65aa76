/*
 * Edits one attribute value as either a local path or a drive letter plus path, held as a single
 * string. LoadAttribute fills the controls and keeps the parameters in AttrPar, which GetAttribute
 * and GetAttributeAsTemp read later, so it must run before them. The edit checkbox enables the
 * input panel and decides whether a name is returned.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCProfileHomeFolder : AttributeBase
    {
        public UCProfileHomeFolder()
        {
            this.InitializeComponent();
            rbLocal.Checked = true;
            // Index 21 counts from "C:" at 0, so "X:" starts selected.
            cmbConnect.SelectedIndex = 21;
        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            pnlContainer.Enabled = cbEdit.Checked;
            if (!rbConnect.Checked && !rbLocal.Checked)
            {
                rbLocal.Checked = true;
            }
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            cbEdit.Visible = attr.Editable;
            lblAttribute.Text = attr.DisplayName;
            pbHelp.Visible = !string.IsNullOrWhiteSpace(attr.HelpInfo);
            ttHelp.SetToolTip(pbHelp, attr.HelpInfo);

            if (attr.Value != null && !string.IsNullOrEmpty(attr.Value.ToString()))
            {
                // "X:+path" splits into "X" and "path". A value without ":+" yields one element
                // and is read as a local path.
                string[] values = attr.Value.ToString().Split(new string[] { ":+" }, StringSplitOptions.None);
                if (values.Length <= 1)
                {
                    rbLocal.Checked = true;
                    tbLocal.Text = values[0];
                }
                else
                {
                    rbConnect.Checked = true;
                    tbConnect.Text = values[1];
                    cmbConnect.Text = values[0] + ":";
                }
            }

            // In these modes the first option replaces any path parsed above. With no options both
            // boxes are cleared.
            if (propertyMode == PropertyWindowMode.Create || propertyMode == PropertyWindowMode.Modify || propertyMode == PropertyWindowMode.Preview)
            {
                string option = attr.Options.Count > 0 ? attr.Options[0] : string.Empty;
                tbLocal.Text = option;
                tbConnect.Text = option;
            }

            AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            // "X:" plus "+" plus the path rebuilds the "X:+path" form that LoadAttribute splits.
            string value = rbLocal.Checked ? tbLocal.Text : string.Format("{0}+{1}", cmbConnect.Text, tbConnect.Text);
            // An empty key tells the caller this attribute is not to be updated.
            return new KeyValuePair<string, object>(this.NeedUpdate() ? AttrPar.LdapName : string.Empty, value);
        }

        public override ADPropertyParameters GetAttributeAsTemp()
        {
            AttrPar.Value = this.GetAttribute().Value;
            return AttrPar;
        }

        public override bool NeedUpdate()
        {
            return cbEdit.Checked;
        }
    }
}
