/*
 * Edits a flag integer through three check boxes: disabled, password not required and password
 * never expires. LoadAttribute parses the value, sets each box from its bit and keeps the whole
 * integer in cbDisabled.Tag. GetAttribute rebuilds the integer from that stored value, so every
 * bit other than these three is carried through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCUserAccountControl : AttributeBase
    {
        public UCUserAccountControl()
        {
            InitializeComponent();
        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            cbDisabled.Enabled = cbEdit.Checked;
            cbPwdNotRequired.Enabled = cbEdit.Checked;
            cbPwdNeverExpires.Enabled = cbEdit.Checked;
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            cbEdit.Visible = attr.Editable;
            lblAttribute.Text = attr.DisplayName;
            int flags;
            if (!int.TryParse(Convert.ToString(attr.Value), out flags))
                flags = (int)GeneralLib.ADUtil.ADS_USER_FLAG_ENUM.ADS_UF_NORMAL_ACCOUNT;
            cbDisabled.Checked = (flags & 0x2) != 0;
            cbPwdNotRequired.Checked = (flags & 0x20) != 0;
            cbPwdNeverExpires.Checked = (flags & 0x10000) != 0;
            // The original bits are kept here for GetAttribute, which unboxes this Tag and fails
            // if LoadAttribute has not run.
            cbDisabled.Tag = flags;
            AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            // The mask ~0x10022 clears exactly bits 0x2, 0x20 and 0x10000 before the checked ones
            // are OR-ed back. For example, with a stored 0x200 and only disabled checked, the
            // result is (0x200 & ~0x10022) | 0x2 = 0x202, returned as "514".
            return new KeyValuePair<string, object>(NeedUpdate() ? AttrPar.LdapName : string.Empty, (((int)cbDisabled.Tag & ~0x10022) | (cbDisabled.Checked ? 0x2 : 0) | (cbPwdNotRequired.Checked ? 0x20 : 0) | (cbPwdNeverExpires.Checked ? 0x10000 : 0)).ToString());
        }

        public override ADPropertyParameters GetAttributeAsTemp()
        {
            AttrPar.Value = GetAttribute().Value;
            return AttrPar;
        }

        public override bool NeedUpdate()
        {
            return cbEdit.Checked;
        }
    }
}
