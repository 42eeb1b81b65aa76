/*
 * Edits a multi-valued list of users that is stored as one semicolon-separated string.
 * LoadAttribute splits the value into list entries. The add button opens a multi-select user
 * picker and appends entries not yet listed, and the remove button deletes the selected entry.
 * GetAttribute joins the list back with semicolons. The edit check box enables both buttons and
 * decides whether GetAttribute uses the LDAP name or an empty key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using System.Linq;

namespace ADAccountManager
{
    public partial class UCUsers : AttributeBase
    {
        public UCUsers()
        {
            InitializeComponent();
        }

        private void cbEdit_CheckedChanged(object sender, EventArgs e)
        {
            btnAdd.Enabled = cbEdit.Checked;
            btnRemove.Enabled = cbEdit.Checked;
        }

        public override void LoadAttribute(ADPropertyParameters attr)
        {
            cbEdit.Visible = attr.Editable;
            lblAttribute.Text = attr.DisplayName;
            // A null value becomes an empty string and yields no entries; blank pieces, such as
            // the middle of "a;;b" or the text after a trailing ";", are skipped.
            foreach (string value in Convert.ToString(attr.Value).Split(';'))
            {
                if (!string.IsNullOrWhiteSpace(value))
                    lbValues.Items.Add(value);
            }
            AttrPar = attr;
        }

        public override KeyValuePair<string, object> GetAttribute()
        {
            // Entries "A" and "B" join to "A;B", and an empty list gives an empty string.
            return new KeyValuePair<string, object>(NeedUpdate() ? AttrPar.LdapName : string.Empty, string.Join(";", lbValues.Items.Cast<object>()));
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

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormObjectPicker picker = new FormObjectPicker(new ObjectType[] { ObjectType.User }, true);
            if (DialogResult.OK != picker.ShowDialog(this))
                return;
            foreach (string dn in picker.SelectedObjects)
            {
                // Duplicates are skipped using ordinary string equality, which is case-sensitive.
                if (!lbValues.Items.Contains(dn))
                    lbValues.Items.Add(dn);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // With no selection, clicking remove does nothing.
            if (lbValues.SelectedItem != null)
                lbValues.Items.Remove(lbValues.SelectedItem);
        }
    }
}
