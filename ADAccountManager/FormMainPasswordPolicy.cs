/*
 * Fills a read-only grid with the password policies of the current scope, storing each policy
 * object in its row's Tag. Modify, delete and double-click act on the current row's policy, then
 * reload the whole grid so it matches the directory.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormMainPasswordPolicy : FormBase
    {
        public FormMainPasswordPolicy()
        {
            InitializeComponent();
        }

        private void LoadPolicies()
        {
            dgvPolicies.Rows.Clear();
            foreach (PasswordPolicyInfo info in PasswordPolicyUtil.GetPolicies(CurrentSettings.CurrentScope))
            {
                // Rows.Add returns the new row's index, which is used to attach the policy object.
                // Applied objects are joined with "; " into one cell.
                int i = dgvPolicies.Rows.Add(info.PolicyName, info.Precedence, info.MinPasswordLength, info.MaxPasswordAge, info.LockoutThreshold, string.Join("; ", info.AppliedObjs));
                dgvPolicies.Rows[i].Tag = info;
            }
        }

        private void FormMainPasswordPolicy_Load(object sender, EventArgs e)
        {
            LoadPolicies();
        }

        private void tsbModify_Click(object sender, EventArgs e)
        {
            if (dgvPolicies.CurrentRow == null)
                return;
            PasswordPolicyInfo info = (PasswordPolicyInfo)dgvPolicies.CurrentRow.Tag;
            FormPasswordPolicyGenerator ppForm = new FormPasswordPolicyGenerator();
            ppForm.NewTitle = info.PolicyName;
            ppForm.SetToUI(info);
            // The policy is updated only when the edit dialog returns OK; cancelling leaves it
            // unchanged.
            if (DialogResult.OK != ShowChildDialog(ppForm))
                return;
            PasswordPolicyUtil.UpdatePolicy(ppForm.GetFromUI());
            LoadPolicies();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (dgvPolicies.CurrentRow == null)
                return;
            // Anything but Yes cancels the delete.
            if (DialogResult.Yes != MessageBox.Show("Delete the selected password policy?", CommonVariables.ApplicationName, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            PasswordPolicyUtil.DeletePolicy((PasswordPolicyInfo)dgvPolicies.CurrentRow.Tag);
            LoadPolicies();
        }

        private void tsbRefresh_Click(object sender, EventArgs e)
        {
            LoadPolicies();
        }

        private void dgvPolicies_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a header gives RowIndex -1, which is ignored.
            if (e.RowIndex >= 0)
                tsbModify_Click(sender, e);
        }
    }
}
