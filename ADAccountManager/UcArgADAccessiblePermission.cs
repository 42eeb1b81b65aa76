/*
 * Collects arguments for a permissions query: an account name, one object type from a fixed list
 * of five, and a hide-inherited flag. The OK button checks that the trimmed account is non-empty
 * and then, if a handler is attached to okClicked, passes that handler the arguments built by
 * GetArgument.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class UcArgADAccessiblePermission : UserControl
    {
        public OKClicked okClicked;

        public UcArgADAccessiblePermission()
        {
            InitializeComponent();
            cmbObjType.Items.AddRange(new object[] { ObjectType.User, ObjectType.Group, ObjectType.Computer, ObjectType.Contact, ObjectType.OrganizationalUnit });
            cmbObjType.SelectedIndex = 0;
        }

        public object GetArgument()
        {
            // The array order is trimmed account, selected ObjectType, then hide-inherited bool,
            // and receivers read the values by this position.
            return new object[] { tbAccount.Text.Trim(), cmbObjType.SelectedItem, cbHideInherited.Checked };
        }

        public bool ValidateInputs(out string message)
        {
            bool retVal = tbAccount.Text.Trim().Length > 0;
            message = retVal ? string.Empty : "Enter an account.";
            return retVal;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message;
            // When validation fails nothing happens and the message is discarded; with no handler
            // attached, the click also does nothing.
            if (ValidateInputs(out message) && okClicked != null)
                okClicked(GetArgument());
        }
    }
}
