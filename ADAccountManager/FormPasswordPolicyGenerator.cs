/*
 * Edits fine-grained password policies. The list on the left holds PasswordPolicyInfo objects read
 * through PasswordPolicyUtil. Selecting an entry copies it into the controls with SetToUI and
 * keeps it in policyInfo as the baseline. GetFromUI builds a fresh object from the controls,
 * keeping the baseline's ADSPath and turning the member list into separate added and removed sets.
 * StorePolicyInfo creates or updates based on that ADSPath and then reloads the list. Create
 * resets the form to a blank policy, and delete removes the selected policy before resetting and
 * reloading.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormPasswordPolicyGenerator
    {
        private ListBox lbListPolicies;
        private Label lbl_PolicyName;
        private TextBox txt_PolicyName;
        private Button btn_CreatePolicy;
        private Button btn_SavePolicy;
        private Button btn_DeletePasswordPolicy;
        private NumericUpDown nud_Precedence;
        private NumericUpDown nud_PasswordHistory;
        private NumericUpDown nud_MinPWDLength;
        private NumericUpDown nud_MinPasswordAge;
        private NumericUpDown nud_MaxPasswordAge;
        private NumericUpDown nud_LockoutThreshold;
        private NumericUpDown nud_LockoutDuration;
        private NumericUpDown nud_LockoutResetCounter;
        private CheckBox cb_ReversibleEncryption;
        private CheckBox cb_CPPEnabled;
        private TextBox txt_PolicyDescription;
        private PictureBox pbHeaderImage;
        private Label label4;
        private ErrorProvider errorProvider1;
        private ToolTip ttMain;
        private BackgroundWorker backgroundWorker1;

        private Label lblPolicyName;
        private Label lblPrecedence;
        private Label lblMinPasswordLength;
        private Label lblPasswordHistoryLength;
        private Label lblPasswordComplexity;
        private Label lblReversibleEncryption;
        private Label lblMinPasswordAge;
        private Label lblMaxPasswordAge;
        private Label lblLogonAttempt;
        private Label lblLockoutDuration;
        private Label lblLockoutObservationDuration;
        private ListBox lstbxUsers;
        private Button btnAdd;
        private Button btnRemove;
        private FormProgress formProgress;

        /// <summary>
        /// Baseline for the policy shown. Its ADSPath decides create versus update, and its
        /// AppliedObjs is compared with the list box to find membership changes.
        /// </summary>
        private PasswordPolicyInfo policyInfo = new PasswordPolicyInfo();

        public FormPasswordPolicyGenerator()
        {
            InitializeComponent();
            // Attached here so list entries show the policy name rather than the object's ToString
            // text.
            lbListPolicies.Format += lbListPolicies_Format;
        }

        public string NewTitle
        {
            set { Text = value; }
        }

        public void LoadPolicy()
        {
            // Rebuilds the list from scratch, so any selection is lost and the controls keep
            // whatever was last shown.
            lbListPolicies.Items.Clear();
            foreach (PasswordPolicyInfo info in PasswordPolicyUtil.GetPolicies(CurrentSettings.CurrentScope))
                lbListPolicies.Items.Add(info);
        }

        public void SetToUI(PasswordPolicyInfo info)
        {
            // Stored before the controls are filled, so a later GetFromUI diffs member changes
            // against this policy.
            policyInfo = info;
            lblPolicyName.Text = string.IsNullOrEmpty(info.PolicyName) ? "New password policy" : info.PolicyName;
            txt_PolicyName.Text = info.PolicyName;
            // A non-empty ADSPath means the policy already exists in the directory, so its name is
            // locked. New policies stay editable.
            txt_PolicyName.ReadOnly = !string.IsNullOrEmpty(info.ADSPath);
            txt_PolicyDescription.Text = info.Description;
            // Each NumericUpDown assignment throws if the value lies outside that control's
            // Minimum/Maximum range.
            nud_Precedence.Value = info.Precedence;
            nud_PasswordHistory.Value = info.PasswordHistoryLength;
            nud_MinPWDLength.Value = info.MinPasswordLength;
            nud_MinPasswordAge.Value = info.MinPasswordAge;
            nud_MaxPasswordAge.Value = info.MaxPasswordAge;
            nud_LockoutThreshold.Value = info.LockoutThreshold;
            nud_LockoutDuration.Value = info.LockoutDuration;
            nud_LockoutResetCounter.Value = info.LockoutObservation;
            cb_CPPEnabled.Checked = info.PasswordComplexity;
            cb_ReversibleEncryption.Checked = info.ReversibleEncryption;
            lstbxUsers.Items.Clear();
            // Shows the policy's current members. GetFromUI later compares the list box against
            // info.AppliedObjs.
            lstbxUsers.Items.AddRange(info.AppliedObjs.ToArray());
            RemovebtnStatus();
            errorProvider1.Clear();
        }

        public PasswordPolicyInfo GetFromUI()
        {
            PasswordPolicyInfo info = new PasswordPolicyInfo();
            // Carries over only the path, which identifies an existing policy. Every other field
            // comes from the controls.
            info.ADSPath = policyInfo.ADSPath;
            info.PolicyName = txt_PolicyName.Text.Trim();
            info.Description = txt_PolicyDescription.Text;
            info.Precedence = (int)nud_Precedence.Value;
            info.PasswordHistoryLength = (int)nud_PasswordHistory.Value;
            info.MinPasswordLength = (int)nud_MinPWDLength.Value;
            info.MinPasswordAge = (int)nud_MinPasswordAge.Value;
            info.MaxPasswordAge = (int)nud_MaxPasswordAge.Value;
            info.LockoutThreshold = (int)nud_LockoutThreshold.Value;
            info.LockoutDuration = (int)nud_LockoutDuration.Value;
            info.LockoutObservation = (int)nud_LockoutResetCounter.Value;
            info.PasswordComplexity = cb_CPPEnabled.Checked;
            info.ReversibleEncryption = cb_ReversibleEncryption.Checked;
            // Holds only the additions. For example, with baseline {A,B} and list {B,C},
            // AppliedObjs becomes {C} and RemovedObjs becomes {A}. Members present in both are
            // left out of both sets.
            info.AppliedObjs = lstbxUsers.Items.Cast<string>().Except(policyInfo.AppliedObjs).ToList();
            info.RemovedObjs = policyInfo.AppliedObjs.Except(lstbxUsers.Items.Cast<string>()).ToList();
            return info;
        }

        public void ShowEditableControls()
        {
            txt_PolicyName.ReadOnly = false;
        }

        private bool UIValidation()
        {
            // Checks run in order and only the first failing rule is flagged. For example, a blank
            // name hides a bad precedence until the name is fixed.
            errorProvider1.Clear();
            if (string.IsNullOrEmpty(txt_PolicyName.Text.Trim()))
                errorProvider1.SetError(txt_PolicyName, "Enter a name for the password policy.");
            else if (nud_Precedence.Value < 1)
                errorProvider1.SetError(nud_Precedence, "Precedence must be greater than 0.");
            else if (nud_MinPWDLength.Value > 255)
                errorProvider1.SetError(nud_MinPWDLength, "Minimum password length cannot be more than 255.");
            else if (nud_PasswordHistory.Value > 1024)
                errorProvider1.SetError(nud_PasswordHistory, "Password history cannot be more than 1024.");
            else if (nud_MaxPasswordAge.Value != 0 && nud_MinPasswordAge.Value >= nud_MaxPasswordAge.Value)
                errorProvider1.SetError(nud_MinPasswordAge, "Minimum password age must be less than the maximum password age.");
            else
                return true;
            // Resets any DialogResult set by a clicked button, so a failed check keeps the form
            // open.
            DialogResult = DialogResult.None;
            return false;
        }

        private void StorePolicyInfo(PasswordPolicyInfo info)
        {
            // An empty ADSPath marks a policy not yet stored in the directory, so it is created.
            // Otherwise the existing policy is updated.
            if (string.IsNullOrEmpty(info.ADSPath))
                PasswordPolicyUtil.CreatePolicy(info);
            else
                PasswordPolicyUtil.UpdatePolicy(info);
            // Reloads the list so it shows what the directory now holds, including a newly created
            // policy.
            LoadPolicy();
        }

        private void LoadPolicyHandler(object sender, EventArgs e)
        {
            LoadPolicy();
        }

        private void FormPasswordPolicyGenerator_Load(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        private void lbListPolicies_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = ((PasswordPolicyInfo)e.ListItem).PolicyName;
        }

        private void lbListPolicies_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the selection raises this with no selected item, and the guard leaves the
            // controls unchanged in that case.
            if (lbListPolicies.SelectedItem != null)
                SetToUI((PasswordPolicyInfo)lbListPolicies.SelectedItem);
        }

        private void btn_CreatePolicy_Click(object sender, EventArgs e)
        {
            // Clears the selection first so the blank form isn't linked to the previously selected
            // list entry.
            lbListPolicies.ClearSelected();
            SetToUI(new PasswordPolicyInfo());
            ShowEditableControls();
        }

        private void btn_ResetPasswordPolicy_Click(object sender, EventArgs e)
        {
            if (lbListPolicies.SelectedItem == null)
                return;
            // After the delete, the form is reset to a blank new policy and the list is reloaded,
            // so the deleted entry can't be edited again.
            PasswordPolicyUtil.DeletePolicy((PasswordPolicyInfo)lbListPolicies.SelectedItem);
            btn_CreatePolicy_Click(sender, e);
            LoadPolicy();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormObjectPicker picker = new FormObjectPicker(new ObjectType[] { ObjectType.User, ObjectType.Group }, true);
            // The picker allows multiple selection across users and groups and returns their
            // identifiers.
            if (DialogResult.OK != ShowChildDialog(picker))
                return;
            foreach (string dn in picker.SelectedObjects)
                if (!lstbxUsers.Items.Contains(dn))
                    lstbxUsers.Items.Add(dn);
            RemovebtnStatus();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Always removes the first selected item. Removing items changes SelectedItems, so a
            // foreach over that collection would not work.
            while (lstbxUsers.SelectedItems.Count > 0)
                lstbxUsers.Items.Remove(lstbxUsers.SelectedItems[0]);
            RemovebtnStatus();
        }

        private void nud_LockoutThreshold_ValueChanged(object sender, EventArgs e)
        {
            // A threshold of 0 disables lockout, so the duration and reset-counter fields are
            // disabled while it stays at 0.
            nud_LockoutDuration.Enabled = nud_LockoutResetCounter.Enabled = nud_LockoutThreshold.Value > 0;
        }
    }
}
