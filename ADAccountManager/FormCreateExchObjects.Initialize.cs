/*
 * Builds the toolbar drop-downs of the bulk-creation form and handles CSV import into its grid.
 * InitializeModes hosts a CSV picker panel and an auto-indexing control, chosen by objType, inside
 * tool strip drop-downs. InitializeColumnOptions hosts four column dialogs and keeps each one's
 * RefreshColumns delegate in a field. A CSV import adds missing columns and new rows to dgvData,
 * then RefreshColumnsInRespectiveDialogs pushes the new column set through those four delegates,
 * so InitializeColumnOptions must run before any import. InitializeMacrosMenu fills the macros
 * context menu from the saved macro settings for the current domain.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormCreateExchObjects : FormBase
    {
        //initialize the mode buttons panel
        void InitializeModes()
        {
            // pMode groups the label, the read-only path box and the browse button so all three
            // can sit in one ToolStripControlHost item of the import drop-down.
            Panel pMode = new Panel();
            Label lblMode = new Label();
            TextBox tbMode = new TextBox();
            Button btnImportCsv = new Button();
            UserControl autoIndexControl = null;

            //initialize the main panel for mode options controls
            lblMode.Location = new Point(2, 6);
            lblMode.Text = Messages.COMPLETE + ":";
            pMode.Controls.Add(lblMode);
            tbMode.ReadOnly = true;
            tbMode.Width = 200;
            // Each control is placed to the right of the previous one with a 10-pixel gap, and the
            // panel is later sized to end 10 pixels after the button.
            tbMode.Location = new Point(lblMode.Width + 10, 2);
            pMode.Controls.Add(tbMode);
            btnImportCsv.Text = "...";
            // The click handler reads the text box back from Tag to show the chosen file path, so
            // the button needs no field of its own.
            btnImportCsv.Tag = tbMode;
            btnImportCsv.Click += btnImportCsv_Click;
            btnImportCsv.Location = new Point(tbMode.Location.X + tbMode.Width + 10, 0);
            pMode.Controls.Add(btnImportCsv);
            pMode.Size = new Size(btnImportCsv.Location.X + btnImportCsv.Width + 10, 30);
            pMode.BackColor = Color.Transparent;
            ToolStripControlHost tschImport = new ToolStripControlHost(pMode);
            SetControlStyles(pMode);
            tsmImportCSV.DropDown.Items.Add(tschImport);

            // Only these object types get an auto-indexing control. Users and mailboxes share one
            // control, as do both kinds of contact, and every control reports back through
            // AutoIndexOKClicked.
            switch (objType)
            {
                case ObjectType.User:
                case ObjectType.Exch_MailBox:
                    FormAutoCreateBulkUser tuser = new FormAutoCreateBulkUser();
                    tuser.okClicked = AutoIndexOKClicked;
                    autoIndexControl = tuser;
                    break;

                case ObjectType.Exch_DistGroup:
                    FormAutoCreateBulkGroups fbg = new FormAutoCreateBulkGroups();
                    fbg.okClicked = AutoIndexOKClicked;
                    autoIndexControl = fbg;
                    break;

                case ObjectType.Contact:
                case ObjectType.Exch_Contact:
                    FormAutoCreateBulkContacts fca = new FormAutoCreateBulkContacts();
                    fca.okClicked = AutoIndexOKClicked;
                    autoIndexControl = fca;
                    break;

                case ObjectType.Computer:
                    FormAutoCreateBulkComputers fcomp = new FormAutoCreateBulkComputers();
                    fcomp.okClicked = AutoIndexOKClicked;
                    autoIndexControl = fcomp;
                    break;
            }
            autoIndexControl.BackColor = Color.Transparent;
            ToolStripControlHost tscho = new ToolStripControlHost(autoIndexControl);
            SetControlStyles(autoIndexControl);
            tsmAutoIndexing.DropDown.Items.Add(tscho);
            modeOptionsLoaded = true;
        }

        //initialize the main Column settings
        void InitializeColumnOptions()
        {
            // Each dialog starts with an empty column map, and the grid's columns reach it later
            // through the stored RefreshColumns delegate. The add/remove and clone dialogs are
            // passed true, while the change dialog reuses FormCloneColumns with false.
            FormAddRemoveColADObjUpdate fAddColumn = new FormAddRemoveColADObjUpdate(
                new Dictionary<string, string>(), objType, true);
            fAddColumn.okClicked = OKClickedAddRemoveCols;
            ToolStripControlHost tschAdd = new ToolStripControlHost(fAddColumn);
            tsddColAddRemove.DropDown.Items.Add(tschAdd);
            refreshAddRemoveDlg = fAddColumn.RefreshColumns;

            FormCloneColumns fCloneColumn = new FormCloneColumns(new Dictionary<string, string>(), objType, true);
            fCloneColumn.okClicked = OKClickedCloneColumn;
            ToolStripControlHost tschClone = new ToolStripControlHost(fCloneColumn);
            tsddColClone.DropDown.Items.Add(tschClone);
            refreshCloneDlg = fCloneColumn.RefreshColumns;

            FormSwapColumns fSwapColumn = new FormSwapColumns(new Dictionary<string, string>());
            fSwapColumn.okClicked = OKClickedSwapColumns;
            ToolStripControlHost tschSwap = new ToolStripControlHost(fSwapColumn);
            tsddColSwap.DropDown.Items.Add(tschSwap);
            refreshSwapDlg = fSwapColumn.RefreshColumns;


            FormCloneColumns fChangeColumn = new FormCloneColumns(new Dictionary<string, string>(), objType, false);
            fChangeColumn.okClicked = OKClickedChangeColumn;
            ToolStripControlHost tschChange = new ToolStripControlHost(fChangeColumn);
            tsddColChange.DropDown.Items.Add(tschChange);
            refreshChangeDlg = fChangeColumn.RefreshColumns;

            colOptionsLoaded = true;
        }

        private void btnImportCsv_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Import CSV - " + CommonVariables.ApplicationName;
            ofd.DefaultExt = "csv";
            // Cancelling the dialog leaves both the grid and the path box unchanged.
            if (DialogResult.OK != ofd.ShowDialog())
                return;
            ((sender as Button).Tag as TextBox).Text = ofd.FileName;
            DataTable importedTable = WelleTor.CSVUtil.GetDatatableFromCSV(ofd.FileName);

            // CSV columns the grid lacks are added first, with spaces in the first argument
            // replaced by the character 0x18, so that the row loop below can fill cells by grid
            // column name.
            foreach (DataColumn dc in importedTable.Columns)
                if (!dgvData.Columns.Contains(dc.ColumnName))
                {
                    AddColumnToGrid(dc.ColumnName.Replace(' ', (char)0x18), dc.ColumnName);
                }

            foreach (DataRow dr in importedTable.Rows)
            {
                // Rows.Add() returns the index of the new row, which is used to address its cells.
                // Columns are filled in grid order, so when a cell is resolved, the cells of
                // earlier grid columns already hold this row's values and later ones are still
                // empty.
                int count = dgvData.Rows.Add();
                foreach (DataGridViewColumn dgc in dgvData.Columns)
                {
                    // The result cell starts blank, and the Delete and Edit columns get their icon
                    // images instead of CSV data.
                    if (dgc.Name == colResult.Name)
                        dgvData.Rows[count].Cells[dgc.Name].Value = "";
                    else if (dgc.Name == colDelete.Name)
                        dgvData.Rows[count].Cells[dgc.Name].Value = Properties.Resources.Delete;
                    else if (dgc.Name == colEdit.Name)
                        dgvData.Rows[count].Cells[dgc.Name].Value = Properties.Resources.Edit;
                    else
                    {
                        string val = string.Empty;
                        // A grid column with no matching CSV column gets an empty string.
                        if (importedTable.Columns.Contains(dgc.Name))
                            val = dr[dgc.Name].ToString();
                        //resolve macros here
                        dgvData.Rows[count].Cells[dgc.Name].Value = mgmtSettings.CreationSettings.ResolveMacroFinally ? val : ResolveMacrosForRow(
                                    dgvData.Rows[count], dgc.Name, val);
                    }
                }
            }
            RefreshColumnsInRespectiveDialogs();
            // RowCount counts every row in the grid, so after a second import the figure also
            // includes the rows from earlier imports.
            lblStatus.Text = Messages.ATEMPT_TO_IMPORT + dgvData.RowCount;
        }
        private void RefreshColumnsInRespectiveDialogs()
        {
            // All four dialogs receive the same column map from a single GetGridColumns call.
            Dictionary<string, string> gridCols = GetGridColumns();
            refreshAddRemoveDlg(gridCols);
            refreshCloneDlg(gridCols);
            refreshSwapDlg(gridCols);
            refreshChangeDlg(gridCols);
        }

        //initialize macros tools
        void InitializeMacrosMenu()
        {
            // Clearing first means repeated calls do not duplicate entries. Each item shows the
            // macro's value as its text and keeps the macro's key in Name.
            cmsMacros.Items.Clear();
            foreach (KeyValuePair<string, string> kvp in
                MacroSettings.Load(false, CurrentSettings.CurrentDomainName).Macros)
            {
                ToolStripMenuItem ts = new ToolStripMenuItem(kvp.Value);
                ts.Name = kvp.Key;
                cmsMacros.Items.Add(ts);
            }
        }

        //initialize the tool tips for Controls
        void InitializeToolTips()
        {
        }
    }
}
