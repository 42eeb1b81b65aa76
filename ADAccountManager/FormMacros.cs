/*
 * Editor and picker for the current domain's macro list, either the notification set or the
 * create/update set as chosen by isNotify. The constructor switches the grid between editable mode
 * and read-only select mode. Initialize loads the stored pairs into the grid and is reused to
 * discard edits. Save rebuilds a dictionary from the grid and writes it back, while select mode
 * returns the first cell of the current row in SelectedMacro.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormMacros : FormBase
    {
        private bool isNotify;
        private bool isSelect;
        private MacroSettings settings;

        /// <summary>
        /// Stays empty until select mode confirms a row; read it after the dialog returns OK.
        /// </summary>
        public string SelectedMacro = string.Empty;

        public FormMacros(bool isNotify, bool isSelect)
        {
            InitializeComponent();
            this.isNotify = isNotify;
            this.isSelect = isSelect;
            lblTitle.Text = isNotify ? "Notification Macros" : "Create/Update Macros";
            dgvMacros.ReadOnly = isSelect;
            dgvMacros.AllowUserToAddRows = !isSelect;
            btnRemove.Visible = !isSelect;
            btnSave.Text = isSelect ? "Select" : "Save";
        }

        private void FormMacros_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        private void Initialize()
        {
            settings = MacroSettings.Load(isNotify, CurrentSettings.CurrentDomainName);
            // Clearing first keeps a repeated call, as from Cancel, from duplicating rows.
            dgvMacros.Rows.Clear();
            foreach (KeyValuePair<string, string> macro in settings.Macros)
                dgvMacros.Rows.Add(macro.Key, macro.Value);
            lblResult.Text = string.Empty;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvMacros.SelectedRows)
            {
                // The placeholder row for new entries cannot be removed, so it is skipped.
                if (!row.IsNewRow)
                    dgvMacros.Rows.Remove(row);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (isSelect)
            {
                if (dgvMacros.CurrentRow == null)
                    return;
                SelectedMacro = Convert.ToString(dgvMacros.CurrentRow.Cells[0].Value);
                DialogResult = DialogResult.OK;
                return;
            }

            // Rows are checked in grid order, and the first blank or repeated name after trimming
            // stops the save with nothing written; for example " A " and "A" collide.
            Dictionary<string, string> macros = new Dictionary<string, string>();
            foreach (DataGridViewRow row in dgvMacros.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string command = Convert.ToString(row.Cells[0].Value).Trim();
                if (command.Length == 0 || macros.ContainsKey(command))
                {
                    lblResult.Text = command.Length == 0 ? "Please enter a name for every macro." : string.Format("The macro {0} is defined twice.", command);
                    return;
                }
                macros[command] = Convert.ToString(row.Cells[1].Value);
            }

            string message;
            settings.Macros = macros;
            if (!settings.Save(isNotify, CurrentSettings.CurrentDomainName, out message))
            {
                MessageBox.Show(message, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lblResult.Text = "Macros saved.";
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Without a border the form stays open and reverts the grid to the stored macros
            // instead of closing.
            if (FormBorderStyle != FormBorderStyle.None)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }
            Initialize();
        }

        private void dgvMacros_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks have RowIndex -1 and are ignored.
            if (isSelect && e.RowIndex >= 0)
                btnSave_Click(sender, e);
        }
    }
}
