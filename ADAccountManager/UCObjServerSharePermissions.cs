/*
 * Collects a computer name, an account DN and a sub-folder flag. On OK, it passes them to the
 * okClicked delegate once both text boxes hold non-blank text.
 */
using System;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class UCObjServerSharePermissions : UserControl
    {
        public OKClicked okClicked;

        public UCObjServerSharePermissions()
        {
            InitializeComponent();
        }

        public object GetArgument()
        {
            // Returns an object[] in which element 0 is the trimmed computer name, element 1 is
            // the trimmed account, and element 2 is the sub-folder flag as a bool.
            return new object[] { tbServer.Text.Trim(), tbAccount.Text.Trim(), cbRecursive.Checked };
        }

        public bool ValidateInputs(out string message)
        {
            bool retVal = tbServer.Text.Trim().Length > 0 && tbAccount.Text.Trim().Length > 0;
            message = retVal ? string.Empty : "Enter a computer and an account.";
            return retVal;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string message;
            // Nothing happens when validation fails or no delegate is attached.
            if (ValidateInputs(out message) && okClicked != null)
                okClicked(GetArgument());
        }
    }
}
