namespace ADAccountManager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public partial class FormCreateBulkUsers : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ValidationBeforeCreate()
        {
            // Scope and at least one row are always required. After that, only the object types
            // listed below need a specific column; other types pass.
            bool result = true;
            if (string.IsNullOrEmpty(this.tstbScope.Text))
            {
                MessageBox.Show(Messages.OU_NAME_BLANK, CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (this.dgvData.Rows.Count == 0)
            {
                MessageBox.Show(Messages.NO_RECORDS_TO_CREATE, CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            switch (objType)
            {
                case CommonLibrary.ObjectType.User:
                case CommonLibrary.ObjectType.Group:
                case CommonLibrary.ObjectType.Computer:
                    {
                        bool isValid = this.dgvData.Columns.Contains("samaccountname");
                        if (!isValid)
                        {
                            MessageBox.Show(string.Format(Messages.MANDATORY_ATTRIBUTE_MSG, this.objType), CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                        }
                        break;
                    }
                case CommonLibrary.ObjectType.Contact:
                // Contacts and distribution lists require a "name" column.
                case CommonLibrary.ObjectType.Exch_DistList:
                    {
                        bool isValid = this.dgvData.Columns.Contains("name");
                        if (!isValid)
                        {
                            MessageBox.Show(string.Format(Messages.REQ_SMTP_ADDRESS, this.objType), CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            result = false;
                        }
                        break;
                    }
                case CommonLibrary.ObjectType.Exch_MailBox:
                    {
                        bool isValid = this.dgvData.Columns.Contains(Messages.MAILBOX_MANDATORY_COL);
                        if (!isValid)
                        {
                            MessageBox.Show(string.Format(Messages.REQ_MAILBOX_ATTRIBUTE, this.objType), CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        isValid = this.basicOptions != null;
                        if (!isValid)
                        {
                            MessageBox.Show(Messages.BULK_CREATE_BASIC_OPTIONS_REQ, CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                        // The chosen Exchange server is stored in
                        // ExchangeActionUtil.ExchServerName, so later creations skip this prompt.
                        if (string.IsNullOrEmpty(HelperUtil.ExchangeActionUtil.ExchServerName))
                        {
                            FormExchServers formExchServers = new FormExchServers();
                            if (System.Windows.Forms.DialogResult.OK != formExchServers.ShowDialog())
                            {
                                MessageBox.Show(Messages.EXCH_SERVER_NOT_SELECTED, CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                            HelperUtil.ExchangeActionUtil.ExchServerName = formExchServers.SelectedExchServer;
                        }
                        break;
                    }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bgwCreate_DoWork(object sender, DoWorkEventArgs e)
        {
            CommonLibrary.ADMgmtSettings adSetting = CommonLibrary.ADMgmtSettings.Load(CommonLibrary.CurrentSettings.CurrentDomainName);
            this.Invoke(new EventHandler(delegate
            {
                // The progress maximum is the total row count, not the number of rows remaining.
                this.formProgress.SetProgressMax = this.dgvData.RowCount;
            }));
            if (this.basicOptions == null)
            {
                this.basicOptions = new HelperUtil.CreateUserBasicOptions();
            }
            // Only cells in columns with index above 2 are sent as attributes.
            int lastFixedColumn = 2;
            for (int i = this.processedCount; i < this.dgvData.RowCount; i++)
            {
                DataGridViewRow row = this.dgvData.Rows[i];
                if (this.objType == CommonLibrary.ObjectType.User)
                {
                    // For users the shared basicOptions takes each row's password before that row
                    // is created.
                    this.basicOptions.Password = Convert.ToString(row.Cells[Messages.ACCOUNTPASSWORD].Value);
                }
                // In trial mode the loop stops at the third row (index 2) before creating it.
                if (FormBase.IsTrialVersion && row.Index >= 2)
                {
                    if (sharedHandler == null)
                    {
                        sharedHandler = new EventHandler(hm);
                    }
                    this.Invoke(sharedHandler);
                    break;
                }
                // Cancellation is checked between rows, so a row already being created finishes.
                if (this.bgwCreate.CancellationPending)
                {
                    break;
                }
                if (row.Index >= this.processedCount)
                {
                    var binaryAttributes = new Dictionary<string, object>();
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex > lastFixedColumn)
                        {
                            binaryAttributes[cell.OwningColumn.Name] = cell.Value;
                        }
                    }
                    try
                    {
                        // The availability column is not sent as an attribute.
                        binaryAttributes.Remove(Messages.COL_IS_AVAILABLE);
                    }
                    catch
                    {
                    }
                    var result = HelperUtil.ADObjectCreationUtil.CreateObject(binaryAttributes, this.objType, this.tstbScope.Text, this.basicOptions, adSetting.CreationSettings.AttrCreationMode, CommonLibrary.CurrentSettings.CurrentScope, this.objType == CommonLibrary.ObjectType.Exch_MailBox);
                    this.Invoke(new EventHandler(delegate
                    {
                        row.Cells[Messages.RESULT_COL].Value = result;
                    }));
                }
                this.Invoke(new EventHandler(delegate
                {
                    // processedCount advances after each row, even when that row's creation
                    // returned a failure result.
                    this.processedCount = row.Index + 1;
                    this.lblStatus.Text = string.Format(Messages.CREATE_STATUS, this.processedCount);
                }));
            }
            // On cancel the rows stay editable for a later continue. On completion the Delete and
            // Edit columns are hidden and Continue is disabled.
            if (this.bgwCreate.CancellationPending)
            {
                this.Invoke(new EventHandler(delegate
                {
                    this.lblStatus.Text = string.Format(Messages.CREATE_VIEW_DATA_STATUS, this.processedCount);
                }));
            }
            else
            {
                this.Invoke(new EventHandler(delegate
                {
                    this.formProgress.Close();
                    this.lblStatus.Text = Messages.COMPLETED;
                    this.colDelete.Visible = false;
                    this.colEdit.Visible = false;
                    this.tsbContinue.Enabled = false;
                }));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void bgwCreate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here; the progress form is closed before the
            // error is shown.
            if (e.Error != null)
            {
                this.formProgress.Close();
                MessageBox.Show(e.Error.Message, CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
