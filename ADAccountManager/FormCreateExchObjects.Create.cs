/*
 * Checks the scope and grid before creation, then creates one directory object per grid row on a
 * background worker and fills macro placeholders in cell text with other cells' values. The worker
 * reads settings once, builds an attribute dictionary from each row and passes it to
 * ADObjectCreationUtil.CreateObject. Grid, label and progress changes go back to the UI thread
 * through Invoke. The shared field processedCount records how many rows are done, so a cancelled
 * run can start again at the next unprocessed row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

// Local references
using CommonLibrary;
using HelperUtil;
using System.DirectoryServices;


namespace ADAccountManager
{  
    public partial class FormCreateExchObjects : FormBase
    {        
        /// <summary>
        /// Shows an error box and returns false at the first missing prerequisite: an empty scope,
        /// or an empty grid. Later checks depend on the object type, and a true result lets
        /// creation start.
        /// </summary>
        private bool ValidationBeforeCreate()
        {
            bool result = true;
           
            #region Validations

            //Do we have search scope.
            if (IsEmpty(tstbScope.Text))
            {
                MessageBox.Show(LocRM.GetString("AddScope"), CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //Do we have any rows.
            if (dgvData.Rows.Count == 0)
            {
                MessageBox.Show(LocRM.GetString("AddUserBasics"), CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Users, computers and domains need a sAMAccountName column, while groups and contacts
            // need a name column. Organizational units need no extra column. Mailbox checks are
            // handled by ValidateMailboxOptions.
            switch (objType)
            {
                case ObjectType.User:
                case ObjectType.Computer:
                case ObjectType.Domain:
                    if (!dgvData.Columns.Contains("sAMAccountName"))
                    {
                        result = false;
                        MessageBox.Show(string.Format(LocRM.GetString("AddUserAttrs"), objType), CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                case ObjectType.OrganizationalUnit:
                    break;
                case ObjectType.Exch_MailBox:
                    result = ValidateMailboxOptions();
                    break;
                case ObjectType.Group:
                case ObjectType.Contact:
                    if (!dgvData.Columns.Contains("name"))
                    {
                        result = false;
                        MessageBox.Show(string.Format(LocRM.GetString("AddGroupAttrs"), objType), CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
            }
            #endregion          
           
            return result;
        }

        private void bgwCreate_DoWork(object sender, DoWorkEventArgs e)
        {
            var settings = ADMgmtSettings.Load(CommonLibrary.CurrentSettings.CurrentDomainName);

            this.Invoke(new EventHandler(delegate
            {
                // Sets the progress maximum to all rows, even on a resumed run that starts past
                // zero.
                formProgress.SetProgressMax = dgvData.RowCount;
            }));

            #region Active Directory Operations - Attributes
            // Starting at processedCount is what lets a run resume after cancellation instead of
            // creating earlier rows again.
            for (int firstCount = processedCount; firstCount < dgvData.RowCount; firstCount++)
            {
                var row = dgvData.Rows[firstCount];

                //Trial version handles the first rows only.
                if (FormBase.IsTrialVersion && row.Index >= 2)
                {
                    this.Invoke(ck ?? (ck = new EventHandler(ShowInformationMessage)));
                    break;
                }

                if (bgwCreate.CancellationPending)
                    break;

                //Skip rows that are already processed.
                if (row.Index >= processedCount)
                {
                    var attrValues = new Dictionary<string, object>();

                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Cells in the first three columns (indexes 0 to 2) are not sent as
                        // attributes. Every later column name becomes an attribute key.
                        if (cell.ColumnIndex <= 2)
                            continue;

                        attrValues[cell.OwningColumn.Name] = cell.Value;
                    }

                    //Create object in directory...
                    var keepEnabled = ADObjectCreationUtil.CreateObject(attrValues, objType, tstbScope.Text, basicOptions, settings.CreationSettings.AttrCreationMode, CommonLibrary.CurrentSettings.CurrentScope, true);

                    // When CreateObject returns true, the row is locked read-only so it can't be
                    // edited after creation.
                    this.Invoke(new EventHandler(delegate
                    {
                        if (keepEnabled)
                        {
                            row.ReadOnly = true;
                        }
                    }));
                }

                this.Invoke(new EventHandler(delegate
                {
                    // Updated on the UI thread after every row, whether or not the row was
                    // created, so the status message and the next run see the resume point.
                    processedCount = row.Index + 1;
                }));
            }
            #endregion

            // A cancelled run keeps the progress form open and reports how many rows were
            // processed. A finished run closes the form and hides the delete and edit columns.
            if (bgwCreate.CancellationPending)
            {
                this.Invoke(new EventHandler(delegate
                {
                    lblStatus.Text = string.Format(LocRM.GetString("AddScopeComplete"), processedCount);
                }));
            }
            else
            {
                #region Column Visibilty Hacks
                this.Invoke(new EventHandler(delegate
                {
                    this.formProgress.Close();
                    lblStatus.Text = LocRM.GetString("AddGroup");
                    colDelete.Visible = false;
                    colEdit.Visible = false;
                }));
                #endregion
            }
        }      

        #region MacroCall

        private string ResolveMacrosForRow(DataGridViewRow row, string ldapColName, string macroVal)
        {
            var returnVal = macroVal;

            // Returns the value unchanged unless both "<macro[" and "<macro>" appear in it.
            if (!macroVal.Contains("<macro[") || !macroVal.Contains("<macro>"))
                return returnVal;

            //For <macro[0]>
            string pattern = @"<macro\[[0-9]{1,2}\]>";
            var startMatches = new List<int>();
            foreach (Match patternMatch in Regex.Matches(macroVal, pattern))
            {
                startMatches.Add(patternMatch.Index);
            }

            //For <macro>
            pattern = @"<macro>";
            var tempMatchesCount = new List<int>();
            foreach (Match patternMatch in Regex.Matches(macroVal, pattern))
            {
                tempMatchesCount.Add(patternMatch.Index);
            }

            // Start tokens such as <macro[0]> and closing <macro> tokens are paired by position,
            // so unequal counts leave the text unresolved.
            if (startMatches.Count <= 0 || startMatches.Count != tempMatchesCount.Count)
                return returnVal;

            //To maintain matchesCount
            var _index = 0;

            foreach (int startIndex in startMatches)
            {
                // If the current closing token lies before this start token, the index moves on
                // and this start token is left unresolved.
                if (tempMatchesCount[_index] < startIndex)
                {
                    _index++;
                    continue;
                }

                // For "<macro[1]>givenName<macro>", between is that whole span. Splitting it gives
                // the column name "givenName", and the span is replaced by that cell's text. An
                // unknown column gives an empty string.
                var between = macroVal.Substring(startIndex, tempMatchesCount[_index] + "<macro>".Length - startIndex);
                var val = string.Empty;
                var index = between.Split('>')[1].Split('<')[0];

                if (row.DataGridView.Columns.Contains(index))
                    val = Convert.ToString(row.Cells[index].Value);

                returnVal = returnVal.Replace(between, val);

                _index++;
            }

            // If substitution leaves only whitespace and the settings enable it, the configured
            // default macro value is used instead.
            if (string.IsNullOrWhiteSpace(returnVal) && mgmtSettings != null && mgmtSettings.CreationSettings.UseDefOnEmptyMacro)
            {
                returnVal = mgmtSettings.CreationSettings.DefMacroVal;
            }

            return returnVal;
        }
        #endregion          
    }
}
