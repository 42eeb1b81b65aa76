/*
 * Imports CSV rows, adds advanced Active Directory attribute columns to the grid, and supplies a
 * macro menu for cell editing. ImportCSV checks that the file has the required key column, then
 * passes the table to bgwAddRecords and blocks on the progress dialog. InsertAdvancedAttributes
 * adds any missing attribute columns before writing values into the selected rows, so every cell
 * it writes exists. CheckMacroExistence finds cells in the selected rows that still hold macro
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using WelleTor;
using CommonLibrary;
using GeneralLib;

namespace ADAccountManager
{
  public partial class FormModifyAccounts : FormBase
  {
    #region Private Functions

    /// <summary>
    /// Returns true at the first cell, in any selected row, whose text contains both macro tags,
    /// leaving that cell selected and current; returns false when nothing matches or no rows are
    /// selected.
    /// </summary>
    private bool CheckMacroExistence()
    {
      bool returnValue = false;
      foreach (DataGridViewRow row in dgvData.SelectedRows)
      {
        foreach (DataGridViewCell cell in row.Cells)
        {
          // Columns 0 to 3 are never scanned for macros.
          if (cell.ColumnIndex <= 3)
          {
            continue;
          }
          // Appending "" turns a null value into an empty string, so Contains cannot fail on empty
          // cells.
          returnValue = (cell.Value + "").Contains(Messages.MACRO_START_TAG) && (cell.Value + "").Contains(Messages.MACRO_END_TAG);
          if (!returnValue)
          {
            continue;
          }
          cell.Selected = true;
          dgvData.CurrentCell = cell;
          break;
        }
        if (returnValue)
        {
          break;
        }
      }
      return returnValue;
    }

    private void ImportCSV()
    {
      OpenFileDialog objOpenFileDialog = new OpenFileDialog();

      objOpenFileDialog.Title = string.Format(Messages.IMPORT_CSV_TITLE, CommonVariables.ApplicationName);
      objOpenFileDialog.Filter = Messages.CSV_FILE_FILTER;

      if (objOpenFileDialog.ShowDialog() != DialogResult.OK)
      {
        return;
      }

      DataTable csv = CSVUtil.GetDatatableFromCSV(objOpenFileDialog.FileName);

      // User, computer and group imports need the key or alternate key column; every other object
      // type needs the name column.
      if (objType == ObjectType.User || objType == ObjectType.Computer || objType == ObjectType.Group)
      {
        if (!(csv.Columns.Contains(Messages.CSV_KEY_COLUMN) || csv.Columns.Contains(Messages.CSV_ALTERNATE_KEY_COLUMN)))
        {
          MessageBox.Show(Messages.CSV_ACCOUNT_VALIDATION_FAILED, CommonVariables.ApplicationName);

          return;
        }
      }
      else if (!csv.Columns.Contains(Messages.CSV_NAME_COLUMN))
      {
        MessageBox.Show(Messages.CSV_VALIDATION_FAILED, CommonVariables.ApplicationName);

        return;
      }

      // The worker receives the operation code and the table as one object array; the modal
      // progress dialog then holds this form until it closes.
      bgwAddRecords.RunWorkerAsync(new object[] { (int)Operations.Import, csv });

      formProgress.ShowDialog();
    }

    private void InsertAdvancedAttributes()
    {
      ADPropertiesTemplate adProperties;
      FormProperties frmProperties;

      adProperties = ADPropertiesTemplate.Load(objType, false, false, CurrentSettings.CurrentDomainName);

      frmProperties = new FormProperties(adProperties, PropertyWindowMode.Modify);

      frmProperties.Text = string.Format(Messages.ACCOUNT_SET_ADVANCED_PROPERTIES, adProperties.AccType);

      // callChildDialog decides whether the properties dialog is shown with this form as its
      // owner.
      if (DialogResult.OK != ((callChildDialog == true) ? frmProperties.ShowDialog(this) : frmProperties.ShowDialog()))
      {
        return;
      }

      List<ADPropertyParameters> adAttributes = frmProperties.GetAttributesAsTemplate(); 

      foreach (ADPropertyParameters adAttribute in adAttributes)
      {
        // An existing column is kept as is, so its read-only state and tooltip are not rebuilt.
        if (dgvData.Columns.Contains(adAttribute.LdapName))
        {
          continue;
        }

        int i = dgvData.Columns.Add(
          adAttribute.LdapName.ToLower(),
          string.Format(Messages.ATTRIBUTE_DISPLAY_TEXT, adAttribute.DisplayName, adAttribute.LdapName));
        dgvData.Columns[i].ToolTipText = adAttribute.DisplayName;
        // The column is read-only when settings list the attribute as not editable; the cell
        // colour and tooltip text follow from that flag.
        dgvData.Columns[i].ReadOnly = mgmtSettings.AttrEditSettings.AttrsNotAllowedToEdit.Contains(adAttribute.LdapName, new ExtendedStringComparer(false));
        dgvData.Columns[i].DefaultCellStyle.BackColor = dgvData.Columns[i].ReadOnly ? Color.FromName(Messages.READ_ONLY_CELL_COLOR) : dgvData.Columns[i].DefaultCellStyle.BackColor;
        dgvData.Columns[i].ToolTipText += dgvData.Columns[i].ReadOnly ? Messages.SETTINGS_DO_NOT_ALLOW_THIS : Messages.SETTINGS_ALLOW_THIS;
        dgvData.Columns[i].ToolTipText += mgmtSettings.AttrEditSettings.AttrsAllowedToSetMacro.Contains(adAttribute.LdapName, new ExtendedStringComparer(false)) ? Messages.SET_MACRO : string.Empty;
      }

      foreach (DataGridViewRow row in dgvData.SelectedRows)
      {
        foreach (ADPropertyParameters adAttribute in adAttributes)
        {
          object value = string.Empty;
          if (adAttribute != null)
          {
            value = adAttribute.Value;
          }

          // A cell is written only when it is null or empty, or when the user chose to overwrite
          // existing columns.
          if (row.Cells[adAttribute.LdapName].Value == null
            || string.IsNullOrEmpty(row.Cells[adAttribute.LdapName].Value.ToString())
            || frmProperties.OverWriteExistingColumns)
          {
            // With ResolveMacroFinally set, the raw value keeps its macros for later resolution;
            // otherwise the macros are resolved against this row now.
            row.Cells[adAttribute.LdapName].Value = mgmtSettings.UpdationSettings.ResolveMacroFinally ? value : ResolveMacrosForRow(row, adAttribute.LdapName, value.ToString());
          }
        }
      }
    }

    #endregion
    
    #region Event Cell Handlers

    private void dgvData_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      // Attaching the macro menu to the editing control lets a right-click inside a cell being
      // edited insert macros.
      e.Control.ContextMenuStrip = cmsMacros;
    }

    #endregion

    #region Event Menustrip Handlers

        private void cmsMacros_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Removes any selected text, then inserts the clicked item's text at the caret; for
            // example, "abc" with caret 1 and one selected character becomes "ac", then "aXc" for
            // item "X".
            TextBox txt = cmsMacros.SourceControl as TextBox;

            int caretPos = txt.SelectionStart;

            if (txt.SelectionLength > 0)
            {
                txt.Text = txt.Text.Remove(caretPos, txt.SelectionLength);
            }

            txt.Text = txt.Text.Insert(caretPos, e.ClickedItem.Text);
        }
        private void cmsRelatedConfigs_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

    #endregion
    
    #region Event Click Handlers

    /// <summary>
    /// Both buttons open their menu at the mouse pointer instead of at the button.
    /// </summary>
    private void btnRelatedConfig_Click(object sender, EventArgs e) { cmsRelatedConfigs.Show(Cursor.Position); }
    private void btnOptions_Click(object sender, EventArgs e) { cmsOptions.Show(Cursor.Position); }
    private void tsmSave_Click(object sender, EventArgs e) { }
    private void tsmReset_Click(object sender, EventArgs e) { }
    private void tsmTableCells_Click(object sender, EventArgs e)
        {
            // Toggling the check switches the grid between filling its width and sizing columns to
            // their contents.
            tsddbTabView.Checked = !tsddbTabView.Checked;
            dgvData.AutoSizeColumnsMode = tsddbTabView.Checked ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.AllCells;
        }

    #endregion
  }
}
