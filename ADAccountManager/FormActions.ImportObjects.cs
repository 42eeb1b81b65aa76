/*
 * Fills the dgvData grid of the actions form with target objects, either from a CSV file or from
 * the members of a chosen group or container, and switches the password controls. Before adding a
 * row, each source checks the shared data dictionary and then records the identifier in it, so
 * data and the grid together keep entries from repeating. CSV import checks the required columns
 * for the current objectType and adAction before reading any row. The column it reads decides
 * whether each value only loses a GUID prefix or is turned into a distinguished name. The progress
 * handlers size formProgress from the grid's row count and hide it.
 */
#region Namespace

using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using HelperUtil;
using IADMScheduler;
using WelleTor;
using CommonLibrary;

#endregion Namespace

namespace ADAccountManager
{
  public partial class FormActions : FormBase
  {
    #region Import CSV file
    private void ImportCSV()
    {
      OpenFileDialog ofd = new OpenFileDialog();

      ofd.Title = string.Format(Messages.ImportCSVTitleStr, CommonVariables.ApplicationName);
      ofd.Filter = Messages.FilterCSVFileStr;

      if (System.Windows.Forms.DialogResult.OK == ofd.ShowDialog())
      {
        // Only the header columns of this table matter for the checks below; every row is read
        // later with the same chosen column.
        DataTable dt = (DataTable)ReadCsvTable(ofd.FileName);

        //by default querying is happening on canonicalName attribute
        //if imported CSV consists of samaccountname, we need to change the
        //attribute used for querying
        bool useCanonicalName = (false == dt.Columns.Contains(CommonVariables.SAMAccountNameAttribute));

        // For example, a CSV whose header has no sAMAccountName column is read by canonical name,
        // and its values only lose a GUID prefix later.
        string defaultAttrib = useCanonicalName
                                 ? CommonVariables.CanonicalNameAttribute
                                 : CommonVariables.SAMAccountNameAttribute;

        // Users, contacts and groups accept either a DN or a canonical name for delete, and a
        // sAMAccountName or a canonical name otherwise; every other type needs a DN for delete and
        // a sAMAccountName otherwise.
        if ((ObjectType.User == objectType)
            || (ObjectType.Contact == objectType)
            || (ObjectType.Group == objectType))
        {
          if (ADAction.Delete == adAction)
          {
            if ((false == dt.Columns.Contains(CommonVariables.DNAttribute))
                && (false == dt.Columns.Contains(CommonVariables.CanonicalNameAttribute)))
            {
              ShowMessage(Messages.ErrorIncorrectCSV, CommonVariables.ApplicationName);
              return;
            }

            // When both columns exist, the DN is preferred, and it replaces a sAMAccountName
            // choice made above.
            defaultAttrib = dt.Columns.Contains(CommonVariables.DNAttribute)
                              ? CommonVariables.DNAttribute
                              : CommonVariables.CanonicalNameAttribute;
          }
          else
          {
            if ((false == dt.Columns.Contains(CommonVariables.SAMAccountNameAttribute))
                && (false == dt.Columns.Contains(CommonVariables.CanonicalNameAttribute)))
            {
              ShowMessage(Messages.ErrorIncorrectCSV, CommonVariables.ApplicationName);
              return;
            }
          }
        }
        else
        {
          if (ADAction.Delete == adAction)
          {
            if (false == dt.Columns.Contains(CommonVariables.DNAttribute))
            {
              ShowMessage(Messages.ErrorIncorrectCSV, CommonVariables.ApplicationName);
              return;
            }

            // For other actions, the check below guarantees a sAMAccountName column, so
            // defaultAttrib and useCanonicalName already point to it.
            defaultAttrib = CommonVariables.DNAttribute;
          }
          else
          {
            if (false == dt.Columns.Contains(CommonVariables.SAMAccountNameAttribute))
            {
              ShowMessage(Messages.ErrorIncorrectCSV, CommonVariables.ApplicationName);
              return;
            }
          }
        }

        foreach (DataRow dr in dt.Rows)
        {
          string id = dr[defaultAttrib].ToString();

          // The check uses the raw CSV value, before any prefix removal or DN lookup.
          if (false == data.ContainsKey(id))
          {
            if (ADAction.Delete == adAction)
            {
              // Only the first returned property fills the grid row. An empty result adds no row,
              // but the id is still recorded in data below.
              List<string> properties = ADUtil.GetDeleteObjectProperties((string)Util.RemoveGUIDPrefix(id), objectType, CommonVariables.DNAttribute);

              if (0 < properties.Count)
              {
                dgvData.Rows.Add(properties[0], string.Empty);
              }
            }
            else if (ADAction.Reset == adAction)
            {
              // Canonical names keep their form minus the GUID prefix, while sAMAccountNames are
              // replaced by the DN lookup result.
              if (true == useCanonicalName)
              {
                id = (string)Util.RemoveGUIDPrefix(id);
              }
              else
              {
                id = (string)GetDnFromSamAccountName(id);
              }

              //password column is optional in the CSV file
              string password = string.Empty;

              // Reading a column the table does not have throws, so the empty catch leaves the
              // password empty for CSVs without that column.
              try
              {
                password = dr[CommonVariables.PasswordAttribute].ToString();
              }
              catch
              {
              }

              // The third cell is the password column that rbIndivualPwd makes visible.
              dgvData.Rows.Add(id, string.Empty, password);
            }
            else
            {
              if (true == useCanonicalName)
              {
                id = (string)Util.RemoveGUIDPrefix(id);
              }
              else
              {
                id = (string)GetDnFromSamAccountName(id);
              }
              dgvData.Rows.Add(id, string.Empty);
            }

            // For non-delete actions, the key stored is the converted id, not the raw CSV value.
            data[id] = string.Empty;
          }
        }
      }
    }

    private void btnImport_Click(object sender, EventArgs e)
    {
      ImportCSV();
    }
    #endregion Import CSV file

    #region Password Options
    private void rbDynamic_CheckedChanged(object sender, EventArgs e)
    {
      // Dynamic passwords hide the per-row password column and disable the character options
      // panel.
      CommonUI.ToggleVisibility(dgvData.Columns[CommonVariables.PasswordAttributeColumn], false);
      EnableDisableControls(pnlPwdCharsBox, false);
    }

    private void rbIndivualPwd_CheckedChanged(object sender, EventArgs e)
    {
      CommonUI.ToggleVisibility(dgvData.Columns[CommonVariables.PasswordAttributeColumn], true);
      EnableDisableControls(pnlPwdCharsBox, false);
    }

    private void rbCommonPwd_CheckedChanged(object sender, EventArgs e)
    {
      // A common password hides the per-row column and enables the character options panel.
      CommonUI.ToggleVisibility(dgvData.Columns[CommonVariables.PasswordAttributeColumn], false);
      EnableDisableControls(pnlPwdCharsBox, true);
    }

    private void lnkRandom_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      FormRandomPassword f = new FormRandomPassword();
      f.ShowDialog();
    }
    #endregion Password Options

    #region Add Objects
    private void tsmiAddObjs_Click(object sender, EventArgs e)
    {
      // The menu item reuses the button's handler with a fresh EventArgs.
      btnAddObjs_Click(btnAddObjs, new EventArgs());
    }

    private void tsmiAddGroupObjs_Click(object sender, EventArgs e)
    {
      FormObjectPicker f;

      ObjectType[] objects = new ObjectType[1];
      objects[0] = ObjectType.Group;

      f = new FormObjectPicker(objects, true);

      if (System.Windows.Forms.DialogResult.OK == f.ShowDialog(this))
      {
        string name;

        // Only the first selected group is expanded; the nested setting and objectType decide
        // which members come back.
        foreach (string id in HelperUtil.ADUtil.GetGroupMembers(f.SelectedObjects[0]
                    , mgmtSettings.UpdationSettings.LoadNestedContainerMembers
                    , objectType))
        {
          name = id;

          if (true == data.ContainsKey(name))
          { continue; }

          dgvData.Rows.Add(name, string.Empty);

          data[name] = string.Empty;
        }
      }
    }

    private void tsmiAddOuObjs_Click(object sender, EventArgs e)
    {
      FormScopePicker f = new FormScopePicker();

      if (System.Windows.Forms.DialogResult.OK == f.ShowDialog(this))
      {
        string name;

        // Members of the chosen scope are added the same way as group members, skipping ids
        // already in data.
        foreach (string id in HelperUtil.ADUtil.GetContainerMembers(f.SelectedScope, mgmtSettings.UpdationSettings.LoadNestedContainerMembers, objectType))
        {
          name = id;

          if (true == data.ContainsKey(name))
          { continue; }

          dgvData.Rows.Add(name, string.Empty);

          data[name] = string.Empty;
        }
      }
    }
    #endregion Add Objects

    #region Progress Indicator
    /// <summary>
    /// Matches mail content entries whose AdAction equals the form's current action;
    /// IsCurrentActionMail below does the same test.
    /// </summary>
    private bool IsCurrentActionMailContent(MailContentPars x)
    { return x.AdAction == adAction; }

    private void ShowProgressIndicator(object sender, EventArgs e)
    {
      // The progress maximum is the grid's row count at the time the handler runs.
      SetProgressMaximum(formProgress, dgvData.RowCount);
    }

    private void HideProgressIndicator(object sender, EventArgs e)
    {
      HideControl(formProgress);
    }

    private bool IsCurrentActionMail(MailContentPars x)
    { return x.AdAction == adAction; }
    #endregion Progress Indicator
  }
}
