using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonLibrary;
using System.IO;

namespace ADAccountManager
{
    /// <summary>
    /// The form for bulk creation of objects from a csv
    /// </summary>
    public partial class FormCreateExchObjects : FormBase
    {
        /// <summary>
        /// Event handler that is raised when the continue button is clicked
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Parameters</param>
        private void tsbContinue_Click(object sender, EventArgs e)
        {
            // Continue stays disabled while the worker runs and is re-enabled only after the
            // progress dialog returns OK.
            tsbContinue.Enabled = false;
            //Start the creation
            bgwCreate.RunWorkerAsync();
            if (DialogResult.OK != formProgress.ShowDialog(this))
                return;
            bgwCreate.Dispose();
            formProgress.Close();
            ShowHideControls(true);
            tsbCreate.Visible = false;
            tsbContinue.Enabled = true;
        }
        /// <summary>
        /// Event handler that is raised when the import csv is clicked.
        /// This event applies the theme renderer to the menu
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Parameters</param>
        private void tsmImportCSV_DropDownOpening(object sender, EventArgs e)
        {
            (sender as ToolStripDropDownItem).DropDown.Renderer = new ASNRenderer();
        }
        /// <summary>
        /// Event handler that is raised when the menu items are active
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Parameters</param>
        private void tsddbColumns_DropDownOpening(object sender, EventArgs e)
        {
            // Built only if not loaded yet, so opening the menu again keeps the existing items.
            if (!colOptionsLoaded)
                InitializeColumnOptions();
        }
        /// <summary>
        /// Event handler that is raised when the menu items are active
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Parameters</param>
        private void tsddbModes_DropDownOpening(Object sender, EventArgs e)
        {
            if (!modeOptionsLoaded)
                InitializeModes();
        }
        #region Functions
        /// <summary>
        /// Loads the specified template with data from the specified row
        /// </summary>
        /// <param name="temp">Template object</param>
        /// <param name="rowIndex">The row whose data is to be used</param>
        private void LoadTemplateWithRowValues(ADPropertiesTemplate temp, int rowIndex)
        {
            //Create a row value dictionary
            Dictionary<string, string> rowValues = new Dictionary<string, string>();
            //Go through each cell
            foreach (DataGridViewCell cell in dgvData.Rows[rowIndex].Cells)
            {
                //Add the values
                rowValues[cell.OwningColumn.Name.ToLower()] = cell.Value == null ? string.Empty : cell.Value.ToString();
            }
            //Parse through each tab
            foreach (ADPropertiesTabConfig tab in temp.AdPropertyTabs)
            {
                //Parse through each property
                foreach (ADPropertyParameters param in tab.AdPropertyParams)
                {
                    // Keys are lowercased on both sides, so matching ignores case; if two columns
                    // differ only by case the later cell wins. A property with no matching column
                    // is set to empty, replacing whatever the loaded template held.
                    param.Value = rowValues.ContainsKey(param.LdapName.ToLower()) ? rowValues[param.LdapName.ToLower()] : string.Empty;
                } 
            }
        }
        #endregion
        /// <summary>
        /// Event handler that is raised when the user clicks on a cell
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Parameters</param>
        private void dgvData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //Create a ad property template
            ADPropertiesTemplate adTemp;
            FormProperties fProp;
            //Ignore the header and the new row
            if (e.RowIndex < 0 || dgvData.Rows[e.RowIndex].IsNewRow)
                return;
            //Check which is the action
            if (e.ColumnIndex == 0)
            {
                //Confirm from user
                if (DialogResult.Yes != MessageBox.Show(STR_DELETEROWS_CONFIRM, CommonVariables.ApplicationName,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;

                // The row is removed only after the user confirms, and the status then shows the
                // new RowCount.
                dgvData.Rows.RemoveAt(e.RowIndex);
                //Update the status
                lblStatus.Text = string.Format(STR_ROWCOUNT_STATUS, dgvData.RowCount);
            }
            //Check if edit column was clicked
            else if (e.ColumnIndex == 1)
            {
                // The edit column loads a fresh template on every click and fills it from this
                // row; the dialog's result is not used here.
                adTemp = ADPropertiesTemplate.Load(objType, false, false, CurrentSettings.CurrentDomainName);
                //Load the template with the row values
                LoadTemplateWithRowValues(adTemp, e.RowIndex);
                //Create a new properties form
                fProp = new FormProperties(adTemp, PropertyWindowMode.SingleObjectView);
                fProp.ShowDialog(this);
            }
        }

        /// <summary>
        /// Event handler that is raised when the reset button is clicked
        /// </summary>
        /// <param name="sender">Sending object</param>
        /// <param name="e">Parameters</param>
        private void tsbReset_Click(object sender, EventArgs e)
        {
            int lastCol;
            //Confirm from the user
            if (DialogResult.OK == MessageBox.Show(STR_RESET_CONFIRM, CommonVariables.ApplicationName,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation))
            {
                //Remove all rows
                dgvData.Rows.Clear();
                //Remove the added columns
                lastCol = dgvData.ColumnCount - 1;
                // Columns 0 to 2 are fixed and kept; every column from index 3 upward is removed,
                // working back from the end.
                while (lastCol > 2)
                {
                    dgvData.Columns.RemoveAt(lastCol);
                    lastCol--;
                }
                //clear columns
                RefreshColumnsInRespectiveDialogs();
                // The scope box is cleared along with the rows and columns, as the confirmation
                // text announces.
                tstbScope.Text = string.Empty;
                //Show hide the controls
                ShowHideControls(true);
                //Clear the label
                lblStatus.Text = string.Empty;
                // Restores the row action columns that FinishProcessing hides, and hides the
                // result column again.
                colDelete.Visible = true;
                colEdit.Visible = true;
                colResult.Visible = false;
            }
        }
        /// <summary>
        /// Adds a column to ad properties grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsddColProp_Click(object sender, EventArgs e)
        {
            //Create a ad property template
            ADPropertiesTemplate adTemp;
            FormProperties fProp;
            //Create a new properties form
            adTemp = ADPropertiesTemplate.Load(objType, false, false, CurrentSettings.CurrentDomainName);
            // Only the attribute list and the overwrite flag are passed on; no row is added here,
            // unlike tsmIndividual_Click.
            fProp = new FormProperties(adTemp, PropertyWindowMode.Create);
            fProp.Text = string.Format(STR_FRMPROP_CAPTION, adTemp.AccType);
            //show it
            if (DialogResult.OK != fProp.ShowDialog())
                return;
            //Add the columns in the advanced search
            AddAdvancedPropColumns(fProp.GetAttributesAsTemplate(), fProp.OverWriteExistingColumns, false);
        }
        /// <summary>
        /// Event handler that is raised when a single object is clicked
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameters</param>
        private void tsmIndividual_Click(object sender, EventArgs e)
        {
            //Create a ad property template
            ADPropertiesTemplate adTemp;
            FormProperties fProp;
            List<ADPropertyParameters> lstParams;
            bool cancelTag;
            ADPropertyParameters prm;
            int selRow;

            //Create a new ad template
            adTemp = ADPropertiesTemplate.Load(objType, true, false, CurrentSettings.CurrentDomainName);       
            fProp = new FormProperties(adTemp, PropertyWindowMode.Create);
            fProp.Text = string.Format(STR_FRMPROP_CAPTION, adTemp.AccType);
            if (DialogResult.OK != fProp.ShowDialog())
                return;
            //Get the template
            lstParams = fProp.GetAttributesAsTemplate();
            // cancelTag only records whether any column was added, so the dialogs are refreshed
            // once rather than once per column.
            cancelTag = false;
            //Parse through each parameter to get missing columns
            foreach (ADPropertyParameters param1 in lstParams)
            {
                //Check if the grid does not contain the param
                if (dgvData.Columns.Contains(param1.LdapName))
                    continue;
                //set the flag
                cancelTag = true;
                //Add this colum
                AddColumnToGrid(param1.LdapName.ToLower(), param1.DisplayName);
            }
            //Refresh the columns if any were added
            if (cancelTag)
                RefreshColumnsInRespectiveDialogs();
            //Add a new row
            selRow = dgvData.Rows.Add();
            //parse through each column
            foreach (DataGridViewColumn col in dgvData.Columns)
            {
                // Every column of the new row is filled: the result is cleared, the two action
                // columns get their images, and attribute columns take the matching template
                // value.
                if (col.Name == colResult.Name)
                    //Reset the result
                    dgvData.Rows[selRow].Cells[col.Name].Value = string.Empty;
                else if (col.Name == colDelete.Name)
                    dgvData.Rows[selRow].Cells[col.Name].Value = Properties.Resources.Delete;
                else if (col.Name == colEdit.Name)
                    dgvData.Rows[selRow].Cells[col.Name].Value = Properties.Resources.Edit;
                else
                {
                    //Find the parameter for this column
                    prm = lstParams.Find(delegate(ADPropertyParameters p)
                    {
                        // Columns may have been added with a lowercased name, so the lookup
                        // ignores case.
                        return string.Equals(p.LdapName, col.Name, StringComparison.OrdinalIgnoreCase);
                    });
                    // Columns with no template parameter, such as ones from an earlier import,
                    // stay empty in this row. When ResolveMacroFinally is off, the value is
                    // resolved against the row while it is still being filled, so columns later in
                    // grid order are empty at that moment.
                    if (prm == null)
                        continue;
                    //place the value
                    dgvData.Rows[selRow].Cells[prm.LdapName].Value = 
                        mgmtSettings.CreationSettings.ResolveMacroFinally ? prm.Value : ResolveMacrosForRow(dgvData.Rows[selRow],
                        prm.LdapName, prm.Value.ToString());
                }
            }
        }
        /// <summary>
        /// Event handler that is raised when a cell has been clicked
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Parameters</param>
        private void dgvData_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //Check if the mouse button was right
            if (e.Button == MouseButtons.Right)
            {
                //Check if there are any items selected
                if (dgvData.SelectedRows.Count > 0)

                    cmsOptions.Show(Cursor.Position);
            }
        }
    }
}
