/*
 * Shows one directory attribute as a labelled drop-down that stays read-only until the edit box is
 * ticked. LoadAttribute fills the list and stores the parameters in AttrPar, which GetAttribute
 * and GetAttributeAsTemp later read, so it must run first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCDropDown : ADAccountManager.AttributeBase
    {
        public UCDropDown()
        {
            InitializeComponent();
        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            cmbValue.Enabled = cbEdit.Checked;
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            cmbValue.DropDownStyle = ComboBoxStyle.DropDownList;
            cbEdit.Visible = attr.Editable;
            lblAttribute.Text = attr.DisplayName;
            // For homeMDB the choices come from the mailbox database list instead of attr.Options.
            if (attr.LdapName.Equals("homeMDB", StringComparison.InvariantCultureIgnoreCase))
            {
                cmbValue.Items.AddRange(HelperUtil.ServiceHelpUtil.GetMailboxDatabases().ToArray());
            }
            else
            {
                foreach (string strValue in attr.Options)
                {
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        cmbValue.Items.Add(strValue);
                    }
                }
            }
            // Adds the current value if missing, so the list can still show it.
            if (!cmbValue.Items.Contains(attr.Value.ToString()))
            {
                cmbValue.Items.Add(attr.Value);
            }
            cmbValue.Text = attr.Value.ToString();
            this.AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            // An empty key means the attribute should not be updated; the shown text is returned
            // either way.
            return new KeyValuePair<string, object>((this.NeedUpdate() ? this.AttrPar.LdapName : string.Empty), cmbValue.Text);
        }

        public override bool NeedUpdate()
        {
            return this.cbEdit.Checked;
        }

        public override CommonLibrary.ADPropertyParameters GetAttributeAsTemp()
        {
            // Writes the shown text back into AttrPar, changing the stored parameters in place.
            AttrPar.Value = GetAttribute().Value;
            return this.AttrPar;
        }

    }
}
