/*
 * Builds the drop-down panels of the bulk creation form's tool strip and handles CSV import into
 * the data grid. InitializeModes hosts a CSV import panel and an auto-indexing wizard picked by
 * objType. InitializeColumnOptions hosts four column dialogs and keeps a refresh delegate for
 * each. After an import adds columns and rows, RefreshColumnsInRespectiveDialogs pushes the grid's
 * column set to the dialogs through those delegates, so InitializeColumnOptions has to run before
 * the first import. InitializeMacrosMenu fills the macro context menu from the saved macro
 * settings of the current domain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;
using GeneralLib;
using HelperUtil;
using ADAccountManager.Properties;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers : FormBase
    {
        private void InitializeModes()
        {
            Panel pnlModes = new Panel();

            Label lblHeader = new Label();
            lblHeader.Location = new Point(2, 6);
            lblHeader.Text = "Selected Settings";
            pnlModes.Controls.Add(lblHeader);

            TextBox txtImportCsvFile = new TextBox();
            txtImportCsvFile.ReadOnly = true;
            // Width is fixed at 200 pixels while the box keeps its default height.
            txtImportCsvFile.Size = new System.Drawing.Size(200, txtImportCsvFile.Height);
            // The box starts 10 pixels past the header label's width, so it sits to the right of
            // the label.
            txtImportCsvFile.Location = new Point(lblHeader.Width + 10, 2);
            pnlModes.Controls.Add(txtImportCsvFile);

            Button btnImportCsv = new Button();
            btnImportCsv.Text = "Import CSV";
            // The click handler reads the text box from the button's Tag and writes the chosen
            // file path into it.
            btnImportCsv.Tag = txtImportCsvFile;
            btnImportCsv.Click += new EventHandler(btnImportCsv_Click);
            btnImportCsv.Location = new Point(txtImportCsvFile.Right + 10, 0);
            pnlModes.Controls.Add(btnImportCsv);

            // The panel ends 10 pixels past the button and is 30 pixels high, just enough for one
            // row of controls.
            pnlModes.Size = new System.Drawing.Size(btnImportCsv.Right + 10, 30);
            pnlModes.BackColor = Color.Transparent;
            // A tool strip drop-down only holds tool strip items, so the panel is wrapped in a
            // control host.
            ToolStripControlHost pnlHost = new ToolStripControlHost(pnlModes);
            SetControlStyles(pnlModes);
            tsmImportCSV.DropDownItems.Add(pnlHost);

            UserControl wzrd;
            // Contact, Exch_Contact and OrganizationalUnit share the contacts wizard, and User and
            // InetOrgPerson share the user wizard. Every wizard reports its OK click to
            // AutoIndexOKClicked.
            switch (objType)
            {
                case ObjectType.User:
                case ObjectType.InetOrgPerson:
                    wzrd = new FormAutoCreateBulkUser();
                    ((FormAutoCreateBulkUser)wzrd).okClicked = new OKClicked(AutoIndexOKClicked);
                    break;
                case ObjectType.Group:
                    wzrd = new FormAutoCreateBulkGroups();
                    ((FormAutoCreateBulkGroups)wzrd).okClicked = new OKClicked(AutoIndexOKClicked);
                    break;
                case ObjectType.Contact:
                case ObjectType.Exch_Contact:
                case ObjectType.OrganizationalUnit:
                    wzrd = new FormAutoCreateBulkContacts();
                    ((FormAutoCreateBulkContacts)wzrd).okClicked = new OKClicked(AutoIndexOKClicked);
                    break;
                case ObjectType.Computer:
                    wzrd = new FormAutoCreateBulkComputers();
                    ((FormAutoCreateBulkComputers)wzrd).okClicked = new OKClicked(AutoIndexOKClicked);
                    break;
                default:
                    wzrd = null;
                    break;
            }
            wzrd.BackColor = Color.Transparent;
            ToolStripControlHost toolHost = new ToolStripControlHost(wzrd);
            SetControlStyles(wzrd);
            tsmAutoIndexing.DropDownItems.Add(toolHost);
            modeOptionsLoaded = true;
        }

        private void InitializeColumnOptions()
        {
            // Add Remove Columns Functionality
            FormAddRemoveColADObjUpdate frmAddColumn = new FormAddRemoveColADObjUpdate(new Dictionary<string, string>(), objType, true);
            // Each dialog starts with an empty column dictionary and gets the real columns later
            // through its refresh delegate.
            ToolStripControlHost tsmAddColumn = new ToolStripControlHost(frmAddColumn);
            frmAddColumn.okClicked = new OKClicked(OKClickedAddRemoveCols);
            // Keeps the dialog's RefreshColumns method so that grid changes can update its column
            // list without holding the dialog itself.
            refreshAddRemoveDlg = new RefreshTableColumns(frmAddColumn.RefreshColumns);
            tsddColAddRemove.DropDownItems.Add(tsmAddColumn);

            // Swap Columns Functionality
            FormSwapColumns frdSwap = new FormSwapColumns(new Dictionary<string, string>());
            ToolStripControlHost tsmSwapCols = new ToolStripControlHost(frdSwap);
            frdSwap.okClicked = new OKClicked(OKClickedSwapColumns);
            refreshSwapDlg = new RefreshTableColumns(frdSwap.RefreshColumns);
            tsddColSwap.DropDownItems.Add(tsmSwapCols);

            // Clone Column Functionality
            FormCloneColumns frmClone = new FormCloneColumns(new Dictionary<string, string>(), objType, true);
            ToolStripControlHost tsmClone = new ToolStripControlHost(frmClone);
            frmClone.okClicked = new OKClicked(OKClickedCloneColumn);
            refreshCloneDlg = new RefreshTableColumns(frmClone.RefreshColumns);
            tsddColClone.DropDownItems.Add(tsmClone);

            // Change Column Functionality
            FormCloneColumns frmChange = new FormCloneColumns(new Dictionary<string, string>(), objType, false);
            ToolStripControlHost tsmChange = new ToolStripControlHost(frmChange);
            frmChange.okClicked = new OKClicked(OKClickedChangeColumn);
            refreshChangeDlg = new RefreshTableColumns(frmChange.RefreshColumns);
            tsddColChange.DropDownItems.Add(tsmChange);
            colOptionsLoaded = true;
        }

        private void btnImportCsv_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofiImportCsvFile = new OpenFileDialog();
            // The title joins the application name with a fixed wizard caption, for example
            // "AppName - Create Bulk Users Wizard".
            ofiImportCsvFile.Title = String.Format("{0} - Create Bulk Users Wizard", CommonLibrary.CommonVariables.ApplicationName);
            ofiImportCsvFile.Filter = "CSV files (*.csv)|*.csv";
            // On cancel the method returns before anything changes, so the grid and the path box
            // keep their state.
            if (DialogResult.OK != ofiImportCsvFile.ShowDialog())
                return;

            ((sender as Button).Tag as TextBox).Text = ofiImportCsvFile.FileName;
            DataTable tblData = WelleTor.CSVUtil.GetDatatableFromCSV(ofiImportCsvFile.FileName);

            // Add new columns...
            foreach (DataColumn clmn in tblData.Columns)
            {
                string unresolvedClmnName = clmn.ColumnName;

                // Columns whose lowercased CSV header already exists in the grid are skipped, so a
                // second import of the same file adds rows but no duplicate columns.
                if (dgvData.Columns.Contains(unresolvedClmnName.ToLower()))
                    continue;

                // The header passed through ResolveDataMacros and the raw header are both handed
                // to AddColumnToGrid.
                AddColumnToGrid(ResolveDataMacros(unresolvedClmnName), clmn.ColumnName);
            }

            // Populate the grid's rows
            foreach (DataRow dataRow in tblData.Rows)
            {
                int rowIndex = dgvData.Rows.Add();
                // Every grid column gets a value, including columns from earlier imports that this
                // file lacks.
                foreach (DataGridViewColumn col in dgvData.Columns)
                {
                    // The result, delete and edit columns get fixed content (an empty result and
                    // the cross and edit images) instead of CSV data.
                    if (col.Name == colResult.Name)
                    {
                        dgvData.Rows[rowIndex].Cells[col.Name].Value = "";
                        continue;
                    }
                    if (col.Name == colDelete.Name)
                    {
                        dgvData.Rows[rowIndex].Cells[col.Name].Value = Resources.BulletCross;
                        continue;
                    }
                    if (col.Name == colEdit.Name)
                    {
                        dgvData.Rows[rowIndex].Cells[col.Name].Value = Resources.Edit;
                        continue;
                    }

                    // A grid column with no matching CSV column gets an empty string. If a CSV has
                    // "cn" and "sn" and the grid also has "mail", each new row's mail cell is "".
                    string result = dataRow.Table.Columns.Contains(col.Name) ? dataRow[col.Name].ToString() : string.Empty;
                    // With ResolveMacroFinally set, the raw value is stored so that macros are
                    // resolved later; otherwise they are resolved now against this row.
                    dgvData.Rows[rowIndex].Cells[col.Name].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? result : ResolveMacrosForRow(dgvData.Rows[rowIndex], col.Name, result);
                }
            }
            RefreshColumnsInRespectiveDialogs();
            // The count covers all rows in the grid, not just those from this file.
            lblStatus.Text = String.Format("{0} Entries in Grid", dgvData.Rows.Count);
        }

        private void RefreshColumnsInRespectiveDialogs()
        {
            // One dictionary instance is built and handed to all four dialogs.
            Dictionary<string, string> dictColumns = GetGridColumns();
            refreshAddRemoveDlg(dictColumns);
            refreshChangeDlg(dictColumns);
            refreshCloneDlg(dictColumns);
            refreshSwapDlg(dictColumns);
        }

        private void InitializeMacrosMenu()
        {
            // Clearing first means a repeated call rebuilds the menu instead of appending
            // duplicate entries.
            cmsMacros.Items.Clear();

            // Each macro's value becomes the menu text and its key goes into Tag, so handlers can
            // look up the macro by key.
            foreach (KeyValuePair<string, string> handler in CommonLibrary.MacroSettings.Load(false, CommonLibrary.CurrentSettings.CurrentDomainName).Macros)
            {
                ToolStripMenuItem tsmMacro = new ToolStripMenuItem(handler.Value);
                tsmMacro.Tag = handler.Key;
                cmsMacros.Items.Add(tsmMacro);
            }
        }
    }
    #region Screentips Handler

    public partial class FormCreateBulkUsers : FormBase
    {
        /// <summary>
        /// The body is empty, so calling this changes nothing.
        /// </summary>
        private void InitializeToolTips()
        {
        }
    }
    #endregion
}
