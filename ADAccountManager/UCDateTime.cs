/*
 * Edits one date attribute. LoadAttribute fills the label and the date picker from an
 * ADPropertyParameters, and checking the edit box unlocks the picker. GetAttribute reports the
 * picked date under the LDAP name only while the box is checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCDateTime : AttributeBase
    {
        public UCDateTime()
        {
            InitializeComponent();
        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            dtpValue.Enabled = cbEdit.Checked;
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            cbEdit.Visible = attr.Editable;
            lblAttribute.Text = attr.DisplayName;
            DateTime date;
            // The value goes through Convert.ToString, so null becomes an empty string; when
            // parsing fails, the picker keeps its current value, which for a new control is the
            // current date.
            if (DateTime.TryParse(Convert.ToString(attr.Value), out date))
                dtpValue.Value = date;
            AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            // An empty-string key marks the attribute as unchanged; the value is the picker's date
            // whether or not the box is checked.
            return new KeyValuePair<string, object>(NeedUpdate() ? AttrPar.LdapName : string.Empty, dtpValue.Value);
        }

        public override ADPropertyParameters GetAttributeAsTemp()
        {
            // Writes the date into the same AttrPar object set by LoadAttribute and returns it,
            // regardless of the check box.
            AttrPar.Value = GetAttribute().Value;
            return AttrPar;
        }

        public override bool NeedUpdate()
        {
            return cbEdit.Checked;
        }
    }
}
