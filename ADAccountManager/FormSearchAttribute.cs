/*
 * Dialog for choosing one directory attribute of an object type, used in one of two modes fixed at
 * construction. In query mode the user also checks search conditions, which ConditionsCode packs
 * into one integer; in display mode the user enters a column name instead. Callers pre-fill with
 * the LoadSettings overload for their mode, show the dialog, and read the public properties once
 * it returns OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormSearchAttribute : FormBase
    {
        /// <summary>
        /// Set once in the constructor; selects which controls are shown and which field
        /// btnOK_Click requires.
        /// </summary>
        private bool isQuery;

        /// <summary>
        /// The combo box allows typing, so a name not in the schema list is accepted as typed;
        /// trimming turns whitespace-only input into an empty string, which btnOK_Click rejects.
        /// </summary>
        public string LdapAttribute { get { return cmbAttribute.Text.Trim(); } }

        public string AttrDisplayName { get { return tbDisplayName.Text.Trim(); } }

        /// <summary>
        /// Collects the checked item names and lets ObjTypeSearchSetting encode them. The items are
        /// SearchMode names, so this round-trips with GetStringModesFromInt in LoadSettings.
        /// </summary>
        public int ConditionsCode
        {
            get
            {
                List<string> modes = new List<string>();
                foreach (object item in clbModes.CheckedItems)
                    modes.Add(item.ToString());
                return ObjTypeSearchSetting.GetCodeFromModes(modes);
            }
        }

        public FormSearchAttribute(ObjectType objType, bool isQuery)
        {
            InitializeComponent();
            this.isQuery = isQuery;
            cmbAttribute.Items.AddRange(ServiceHelpUtil.LoadSchemaAttributes(objType).ToArray());
            clbModes.Items.AddRange(Enum.GetNames(typeof(SearchMode)));
            // The designer places the conditions pair and the column-name pair at the same spot,
            // so only one pair may be visible.
            clbModes.Visible = isQuery;
            lblModes.Visible = isQuery;
            tbDisplayName.Visible = !isQuery;
            lblDisplayName.Visible = !isQuery;
            Text = isQuery ? "Query Attribute" : "Display Attribute";
        }

        /// <summary>
        /// Checks every item whose name is in the decoded list and unchecks the rest, so nothing
        /// checked earlier survives.
        /// </summary>
        public void LoadSettings(string ldapAttribute, int conditionsCode)
        {
            cmbAttribute.Text = ldapAttribute;
            List<string> modes = ObjTypeSearchSetting.GetStringModesFromInt(conditionsCode);
            for (int i = 0; i < clbModes.Items.Count; i++)
                clbModes.SetItemChecked(i, modes.Contains(clbModes.Items[i].ToString()));
        }

        public void LoadSettings(string ldapAttribute, string displayName)
        {
            cmbAttribute.Text = ldapAttribute;
            tbDisplayName.Text = displayName;
        }

        /// <summary>
        /// Checks the attribute first, then the field for the current mode. On the first failure it
        /// marks that control and leaves DialogResult unset, so the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ep.Clear();
            if (LdapAttribute.Length == 0)
                ep.SetError(cmbAttribute, "Please choose an attribute.");
            else if (isQuery && clbModes.CheckedItems.Count == 0)
                ep.SetError(clbModes, "Please choose at least one condition.");
            else if (!isQuery && AttrDisplayName.Length == 0)
                ep.SetError(tbDisplayName, "Please enter the column name.");
            else
                DialogResult = DialogResult.OK;
        }
    }
}
