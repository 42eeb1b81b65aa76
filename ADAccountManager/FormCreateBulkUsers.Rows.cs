/*
 * Event handlers for the bulk-creation grid: they add attribute columns chosen in property
 * dialogs, add one pre-filled row, copy attributes from existing objects, add a password column,
 * and report processing progress. Most column paths end in AddAdvancedPropColumns, which takes the
 * chosen attributes, an overwrite flag and whether to apply only to selected rows. The progress
 * handlers share formProgress, lblStatus and processedCount with the rest of the class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;
using IADMScheduler;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers : FormBase
    {
        private void tsddColProp_Click(object sender, EventArgs e)
        {
            ADPropertiesTemplate template = ADPropertiesTemplate.Load(objType, false, false, CurrentSettings.CurrentDomainName);
            FormProperties fp = new FormProperties(template, PropertyWindowMode.Create);
            fp.Text = string.Format("{0}", template.AccType);
            if (DialogResult.OK == fp.ShowDialog())
                AddAdvancedPropColumns(fp.GetAttributesAsTemplate(), fp.OverWriteExistingColumns, false);
        }

        private void tsmIndividual_Click(object sender, EventArgs e)
        {
            var template1 = ADPropertiesTemplate.Load(objType, true, false, CurrentSettings.CurrentDomainName);
            FormProperties fp1 = new FormProperties(template1, PropertyWindowMode.Create);
            fp1.Text = string.Format("{0}", template1.AccType);
            if (DialogResult.OK != fp1.ShowDialog())
                return;
            var propList1 = fp1.GetAttributesAsTemplate();
            bool any = false;
            foreach (ADPropertyParameters prop in propList1)
            {
                // The existence check uses the lowercased LDAP name, so an attribute already shown
                // as a column is not added a second time.
                if (dgvData.Columns.Contains(prop.LdapName.ToLower()))
                {
                    continue;
                }
                AddColumnToGrid(prop.LdapName, prop.DisplayName);
                any = true;
            }
            // Dependent dialogs are refreshed once, and only when at least one new column was
            // added.
            if (any)
                RefreshColumnsInRespectiveDialogs();

            // The row is added after the new columns exist, so it already has a cell for each of
            // them.
            int rowIndex = dgvData.Rows.Add();
            DataGridViewRow row = dgvData.Rows[rowIndex];
            ADPropertyParameters attribute;
            // The result cell is cleared and the delete and edit cells get their icons. Every
            // other column takes the value of the chosen attribute whose LDAP name matches it,
            // ignoring case. Columns with no matching attribute stay empty.
            foreach (DataGridViewColumn column in dgvData.Columns)
            {
                if (column.Name == colResult.Name)
                {
                    row.Cells[column.Name].Value = "";
                    continue;
                }
                if (column.Name == colDelete.Name)
                {
                    row.Cells[column.Name].Value = Properties.Resources.Delete;
                    continue;
                }
                if (column.Name == colEdit.Name)
                {
                    row.Cells[column.Name].Value = Properties.Resources.Edit;
                    continue;
                }
                attribute = propList1.Find(x => x.LdapName.Equals(column.Name, StringComparison.InvariantCultureIgnoreCase));
                if (null == attribute)
                    continue;
                // With ResolveMacroFinally set, the raw value is stored and macros are left for a
                // later step; otherwise they are resolved now against this row.
                row.Cells[attribute.LdapName].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? attribute.Value :
                    ResolveMacrosForRow(row, attribute.LdapName, attribute.Value.ToString());
            }
        }

        private void tsdCopyObj_Click(object sender, EventArgs e)
        {
            CloneExistingObjects(false);
        }

        private void CloneExistingObjects(bool applyOnSelected)
        {
            // The copy dialog is created once and reused, so its selections carry over between
            // openings.
            if (null == formCopy)
                formCopy = new FormCopyObjAttributes(objType);
            if (DialogResult.OK != formCopy.ShowDialog())
                return;
            AddAdvancedPropColumns(formCopy.AttributesToBeCopied, formCopy.OverwriteExisting, applyOnSelected);
        }

        private void cmsCopySelectedObjs_Click(object sender, EventArgs e)
        {
            CloneExistingObjects(true);
        }

        private void dgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on the header row (index -1) and on the new-row placeholder are ignored.
            if (e.RowIndex < 0 || dgvData.Rows[e.RowIndex].IsNewRow)
                return;
            if (e.Button != MouseButtons.Right)
                return;
            // The menu opens only when the right-clicked row is already selected, so the
            // copy-to-selected action works on the rows the user sees highlighted.
            if (!dgvData.SelectedRows.Contains(dgvData.Rows[e.RowIndex]))
                return;
            cmsOptions.Show(Control.MousePosition);
        }


        private void tsbPwdOptions_Click(object sender, EventArgs e)
        {
            ObjectType objType1 = objType;
            // Password options apply only to user and computer objects; for other types the button
            // does nothing.
            if (objType1 != ObjectType.User && objType1 != ObjectType.Computer)
                return;
            FormCreateUserBasic options = new FormCreateUserBasic(basicOptions);
            if (DialogResult.OK != ShowUserControlDialog(options))
                return;
            // The chosen options are kept so the next opening of the dialog starts from them.
            basicOptions = options.PasswordOptions;
            // The password becomes a single unicodePwd attribute and goes through the same
            // column-adding path as other attributes.
            ADPropertyParameters temp = new ADPropertyParameters();
            temp.DisplayName = "Password";
            temp.LdapName = "unicodePwd";
            temp.Editable = true;
            temp.Value = basicOptions.Password;
            List<ADPropertyParameters> createParams = new List<ADPropertyParameters>();
            createParams.Add(temp);
            AddAdvancedPropColumns(createParams, options.OverwriteExisting, false);
        }

        private void SetProgressMaximum(object sender, EventArgs e)
        {
            formProgress.SetProgressMax = dgvData.RowCount;
        }

        private static void ShowCompletedMessage(object sender, object e)
        {
            MessageBox.Show("This Operation is Complete", CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void OnProcessingCompleted(object sender, EventArgs e)
        {
            // When processing ends, the progress form closes and the edit and delete columns are
            // hidden. Continue is disabled, so finished rows cannot be changed or run again.
            formProgress.Close();
            lblStatus.Text = "Completed";
            colDelete.Visible = false;
            colEdit.Visible = false;
            tsbContinue.Enabled = false;
        }

        private void UpdateProcessedStatus(object sender, EventArgs e)
        {
            // The label shows processedCount as it stands when the event is raised.
            lblStatus.Text = string.Format("Processing {0}", processedCount);
        }


    }
}
