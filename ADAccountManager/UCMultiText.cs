/*
 * Edits one attribute as free multi-line text. The box stays read-only until the edit check box is
 * checked, and GetAttribute returns the text as typed, keyed by the LDAP name, or by an empty key
 * while the box is unchecked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCMultiText : AttributeBase
    {
        public UCMultiText()
        {
            InitializeComponent();
        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            tbValue.ReadOnly = !cbEdit.Checked;
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            cbEdit.Visible = attr.Editable;
            lblAttribute.Text = attr.DisplayName;
            // Convert.ToString turns a null value into an empty box.
            tbValue.Text = Convert.ToString(attr.Value);
            AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            return new KeyValuePair<string, object>(NeedUpdate() ? AttrPar.LdapName : string.Empty, tbValue.Text);
        }

        public override ADPropertyParameters GetAttributeAsTemp()
        {
            // Copies the text into AttrPar regardless of the check box and returns that same
            // object, so the caller sees the edited value in it.
            AttrPar.Value = GetAttribute().Value;
            return AttrPar;
        }

        public override bool NeedUpdate()
        {
            return cbEdit.Checked;
        }
    }
}
