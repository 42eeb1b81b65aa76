/*
 * Handles input checks for a form that runs actions on directory objects listed in the dgvData
 * grid. It sets up the password fields and the macros menu, and fills the target box from picker
 * dialogs. ValidateInputs gates an action by the adAction value, checking only the fields that
 * action uses. Macro placeholders in grid cells can be found with CheckMacroExistence or replaced
 * in place with ResolveMacroForAllRows, which also sets the shared macroResolved flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormActions : FormBase
    {
        private void cbShow_CheckedChanged(object sender, EventArgs e)
        {
            // A PasswordChar of '\0' turns masking off, so checking the box shows the typed text.
            tbPwd.PasswordChar = (cbShow.Checked ? '\0' : '*');
        }

        private void cbShowCnfrm_CheckedChanged(object sender, EventArgs e)
        {
            tbConfirmPwd.PasswordChar = (cbShowCnfrm.Checked ? '\0' : '*');
        }

        private void InitializeMacrosMenu()
        {
            // Each saved macro becomes a menu item showing its value, with its key kept in both
            // Name and Tag. Items are appended to whatever cmsMacros already holds.
            foreach (KeyValuePair<string, string> entry in MacroSettings.Load(false, CurrentSettings.CurrentDomainName).Macros)
            {
                var tsmi = new ToolStripMenuItem(entry.Value);
                tsmi.Name = entry.Key;
                tsmi.Tag = entry.Key;

                cmsMacros.Items.Add(tsmi);
            }
        }

        private void btnScope_Click(object sender, EventArgs e)
        {
            FormObjectPicker op;
            string[] targets;
            bool goOn;
            string target;
            int i = 0;
            FormScopePicker fsp;

            switch (adAction)
            {
                case ADAction.Join:
                case ADAction.Unjoin:
                case ADAction.AddMembers:
                case ADAction.RemoveMembers:
                    op = new FormObjectPicker(new[] { ObjectType.Group }, true);
                    if (DialogResult.OK == op.ShowDialog(this))
                    {
                        // Union keeps the existing targets and drops duplicates, so "A;B" plus
                        // picked B and C gives "A;B;C". An empty box splits to one empty string,
                        // so the first pick yields ";X".
                        tbTarget.Text = string.Join(";", tbTarget.Text.Split(';').Union(op.SelectedObjects));
                        // The remove menu is cleared and rebuilt from the box text so it always
                        // mirrors the current target list.
                        tsmRemoveTarget.DropDownItems.Clear();

                        targets = tbTarget.Text.Split(';');
                        goOn = i < targets.Length;
                        while (goOn)
                        {
                            target = targets[i];
                            // Skips the empty segments left by a leading or doubled separator,
                            // such as the one in ";X".
                            if (!string.IsNullOrEmpty(target))
                                tsmRemoveTarget.DropDownItems.Add(target);
                            i++;
                            goOn = i < targets.Length;
                        }
                    }
                    break;

                case ADAction.Move:
                case ADAction.Restore:
                    fsp = new FormScopePicker();
                    if (DialogResult.OK == fsp.ShowDialog(this))
                        tbTarget.Text = fsp.SelectedScope;
                    break;
            }
        }

        private bool ValidateInputs()
        {
            bool pass = false;
            bool temp;

            temp = dgvData.Rows.Count != 0;
            // An empty grid fails at once, before any per-action check.
            if (!temp)
            {
                MessageBox.Show("There is no data to process.", CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return pass;
            }

            switch (adAction)
            {
                case ADAction.Enable:
                case ADAction.Disable:
                    temp = !(objectType == ObjectType.Exch_MailBox);
                    // Only mailbox objects need an Exchange server name. Once a non-empty name is
                    // stored on ExchangeActionUtil, later checks skip the dialog.
                    if (temp || !string.IsNullOrEmpty(HelperUtil.ExchangeActionUtil.ExchServerName))
                    {
                        pass = true;
                    }
                    else
                    {
                        var fes = new FormExchServers();
                        if (DialogResult.OK == fes.ShowDialog())
                        {
                            pass = true;
                            // The chosen server is stored so later actions reuse it.
                            HelperUtil.ExchangeActionUtil.ExchServerName = fes.SelectedExchServer;
                        }
                        else
                        {
                            pass = false;
                            MessageBox.Show("Please enter your Exchange server name. Leave FQDN blank to add your domain suffix automatically.", CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    break;

                case ADAction.Move:
                    temp = !string.IsNullOrEmpty(tbTarget.Text);
                    if (!temp)
                    {
                        MessageBox.Show(adAction == ADAction.Move ? "Please select the target OU." : "Please select a target.",
                            CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // The result depends only on whether a target is present; the message above is
                    // just feedback.
                    pass = !string.IsNullOrEmpty(tbTarget.Text);
                    break;

                case ADAction.Reset:
                    // Password fields matter only when a common password is chosen. Other reset
                    // modes pass without reading them.
                    if (!rbCommonPwd.Checked)
                    {
                        pass = true;
                        break;
                    }

                    temp = !string.IsNullOrEmpty(tbPwd.Text) && HelperUtil.ExchangeActionUtil.MatchPasswords(tbPwd.Text, tbConfirmPwd.Text);
                    if (!temp)
                    {
                        // An empty password is reported before a mismatch, so only one problem
                        // shows at a time.
                        MessageBox.Show(string.IsNullOrEmpty(tbPwd.Text) ? "Please enter your password." : "The passwords do not match.",
                            CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    pass = temp;
                    break;

                case ADAction.SendMail:
                    temp = !string.IsNullOrEmpty(tbSubject.Text) && !string.IsNullOrEmpty(tbContent.Text);
                    if (!temp)
                    {
                        MessageBox.Show(string.IsNullOrEmpty(tbSubject.Text) ? "Please enter a subject." : "Please enter the message content.",
                            CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    pass = temp;
                    break;

                default:
                    // Actions with no case here, Restore among them, pass with no field checks.
                    pass = true;
                    break;
            }

            return pass;
        }

        private bool CheckMacroExistence()
        {
            // Stays false when the grid has no rows, so an empty grid reports no macro.
            bool hasMacro = default;

            foreach (DataGridViewRow row in dgvData.Rows)
            {
                foreach (DataGridViewCell c in row.Cells)
                {
                    // A cell counts as holding a macro if its text contains both braces anywhere.
                    // For example, "{name}" and "}x{" both match.
                    hasMacro = c.Value.ToString().Contains("{") && c.Value.ToString().Contains("}");

                    if (hasMacro)
                    {
                        c.Selected = true;
                        // Selecting the first match and making it current shows the user where the
                        // macro is. The outer break below stops the search there.
                        dgvData.CurrentCell = c;
                        break;
                    }
                }

                if (hasMacro)
                    break;
            }

            return hasMacro;
        }

        private void ResolveMacroForAllRows()
        {
            foreach (DataGridViewRow row in dgvData.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Every cell is overwritten with ResolveMacrosForRow's result, given its row,
                    // its column header and its current text.
                    cell.Value = ResolveMacrosForRow(row, cell.OwningColumn.HeaderText, cell.Value.ToString());
                }
            }

            // Set only after every cell has been processed, so the flag means the whole grid is
            // resolved.
            macroResolved = true;
        }
    }
}
