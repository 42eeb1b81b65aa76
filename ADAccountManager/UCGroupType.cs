/*
 * Shows and edits a group's type and scope as two radio-button groups. LoadAttribute reads the
 * stored value as a string, selects one scope button and one type button for each of six
 * recognised values, and keeps the parameter object in AttrPar. GetAttribute turns the current
 * selection back into a decimal string under the "groupType" key, and GetAttributeAsTemp writes
 * that string into AttrPar, so LoadAttribute must run first. The radio groups stay disabled until
 * the edit box is ticked, and NeedUpdate reports that tick.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UCGroupType : AttributeBase
    {
        public UCGroupType()
        {
            InitializeComponent();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cbEdit_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both group boxes start disabled, so ticking this box is the only way to change the
            // selection; unticking locks it again but keeps the choice.
            var isChecked = cbEdit.Checked;
            gbType.Enabled = isChecked;
            gbScope.Enabled = isChecked;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadAttribute(ADPropertyParameters attr)
        {
            // The help icon and its tooltip show only when the help text is not blank.
            pbHelp.Visible = !string.IsNullOrWhiteSpace(attr.HelpInfo);

            // A hidden tick box means the radio groups can never be enabled for a read-only
            // attribute.
            cbEdit.Visible = attr.Editable;

            lblAttribute.Text = attr.DisplayName;
            ttHelp.SetToolTip(pbHelp, attr.HelpInfo);

            // attr.Value must not be null, since ToString is called on it directly.
            var value = attr.Value.ToString();

            // A value matching no case leaves the buttons unchanged, which on first load is Global
            // with Security.
            switch (value)
            {
                case "-2147483644":
                    rbDomainLocal.Checked = true;
                    rbSecurity.Checked = true;
                    break;
                case "4":
                    rbDomainLocal.Checked = true;
                    rbDist.Checked = true;
                    break;
                case "-2147483646":
                    rbGlobal.Checked = true;
                    rbSecurity.Checked = true;
                    break;
                case "2":
                    rbGlobal.Checked = true;
                    rbDist.Checked = true;
                    break;
                case "-2147483640":
                    rbUniversal.Checked = true;
                    rbSecurity.Checked = true;
                    break;
                case "8":
                    rbUniversal.Checked = true;
                    rbDist.Checked = true;
                    break;
            }

            // Stored last so GetAttributeAsTemp can later update this same object.
            AttrPar = attr;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetGroupTypeAndScope()
        {
            string result;
            // Scope is tested as domain local, then global, so universal is produced whenever
            // neither is checked; Security ORs its flag onto the scope flag, Distribution uses the
            // scope flag alone.
            if (rbDomainLocal.Checked)
            {
                if (rbSecurity.Checked)
                    result = unchecked((int)GroupType.DomainLocalGroup | (int)GroupType.SecurityGroup).ToString();
                else
                    result = unchecked((int)GroupType.DomainLocalGroup).ToString();
            }
            else if (rbGlobal.Checked)
            {
                if (rbSecurity.Checked)
                    result = unchecked((int)GroupType.GlobalGroup | (int)GroupType.SecurityGroup).ToString();
                else
                    result = unchecked((int)GroupType.GlobalGroup).ToString();
            }
            else
            {
                if (rbSecurity.Checked)
                    result = unchecked((int)GroupType.UniversalGroup | (int)GroupType.SecurityGroup).ToString();
                else
                    result = unchecked((int)GroupType.UniversalGroup).ToString();
            }
            return result;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override KeyValuePair<string, object> GetAttribute()
        {
            return new KeyValuePair<string, object>("groupType", GetGroupTypeAndScope());
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ADPropertyParameters GetAttributeAsTemp()
        {
            // Replaces the loaded value with the current selection's string; AttrPar is null until
            // LoadAttribute has run.
            AttrPar.Value = GetAttribute().Value;
            return AttrPar;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool NeedUpdate()
        {
            // True while the box is ticked, even if the selection still matches the loaded value.
            return cbEdit.Checked;
        }
    }
}
