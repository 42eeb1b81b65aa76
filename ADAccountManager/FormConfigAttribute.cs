/*
 * A dialog that creates or edits one attribute definition: its LDAP attribute, display name, type,
 * options, help text and position. The caller reads GetAttribute and GetPosition after the dialog
 * returns OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormConfigAttribute : FormBase
    {
        private ADPropertyParameters attribute = new ADPropertyParameters();

        public object GetAttribute { get { return attribute; } }

        public int GetPosition { get { return (int)nudPosition.Value; } }

        /// <summary>
        /// For a new entry the position runs from 0 to count and defaults to count, which places it
        /// after the existing ones. For example, count 5 allows 0 to 5 and presets 5.
        /// </summary>
        public FormConfigAttribute(ObjectType objType, int count)
        {
            InitializeComponent();
            cmbLdap.Items.AddRange(ServiceHelpUtil.LoadSchemaAttributes(objType).ToArray());
            cmbType.Items.AddRange(Enum.GetNames(typeof(ADPropertyType)));
            cmbType.SelectedItem = ADPropertyType.Text.ToString();
            cbEditable.Checked = true;
            nudPosition.Maximum = count;
            nudPosition.Value = count;
        }

        /// <summary>
        /// Chaining with count - 1 caps the position at the last existing slot, since the edited
        /// item is already counted. Only Value is copied into the fresh attribute object; the other
        /// fields are rebuilt from the controls on OK.
        /// </summary>
        public FormConfigAttribute(ADPropertyParameters adp, ObjectType objType, int count, int position)
            : this(objType, count - 1)
        {
            attribute.Value = adp.Value;
            cmbLdap.Text = adp.LdapName;
            tbDisplay.Text = adp.DisplayName;
            cbEditable.Checked = adp.Editable;
            cmbType.SelectedItem = adp.PropertyType.ToString();
            tbOptions.Text = string.Join(";", adp.Options.ToArray());
            tbHelp.Text = adp.HelpInfo;
            nudPosition.Value = position;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ep.Clear();
            // Checking stops at the first missing field, so only one error shows at a time.
            if (cmbLdap.Text.Trim().Length == 0)
            {
                ep.SetError(cmbLdap, "Please choose the LDAP attribute.");
                return;
            }
            if (tbDisplay.Text.Trim().Length == 0)
            {
                ep.SetError(tbDisplay, "Please enter the display name.");
                return;
            }
            attribute.LdapName = cmbLdap.Text.Trim();
            attribute.DisplayName = tbDisplay.Text.Trim();
            attribute.Editable = cbEditable.Checked;
            attribute.PropertyType = (ADPropertyType)Enum.Parse(typeof(ADPropertyType), cmbType.Text);
            // Empty pieces are dropped before trimming. So "a; b;;c" gives a, b and c, while " ;x"
            // keeps an empty first option.
            attribute.Options = tbOptions.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToList();
            attribute.HelpInfo = tbHelp.Text;
            attribute.Value = attribute.Value ?? string.Empty;
            // Setting DialogResult closes the modal dialog. Failed checks return first and leave
            // it open.
            DialogResult = DialogResult.OK;
        }
    }
}
