/*
 * Edits a multi-valued attribute stored as one semicolon-separated string. Each value is shown on
 * its own line in a text box that becomes editable when the edit box is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCMultiValue : AttributeBase
    {
        public UCMultiValue()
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
            // Empty segments are kept as blank lines, so "a;;b" shows three lines and joins back
            // to "a;;b"; a null value shows one empty line.
            tbValue.Lines = Convert.ToString(attr.Value).Split(';');
            AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            // Line breaks become semicolons, so lines a and b give "a;b", and an empty box gives
            // an empty string.
            return new KeyValuePair<string, object>(NeedUpdate() ? AttrPar.LdapName : string.Empty, string.Join(";", tbValue.Lines));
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
