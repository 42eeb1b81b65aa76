/*
 * Two jobs live here. A context-menu choice opens an attribute-copy dialog and adds grid columns
 * for the attributes picked in it. A set of handlers drives the progress window and status label
 * as grid rows are processed. The progress maximum comes from the grid's row count, and finishing
 * closes that window and hides the delete and edit columns.
 */
namespace ADAccountManager
{
    using System;
    using System.Windows.Forms;
    using CommonLibrary;
    using System.Runtime.CompilerServices;

    public partial class FormCreateExchObjects : FormBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmsOptions_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            int index = this.cmsOptions.Items.IndexOf(e.ClickedItem);
            // Clicking the first menu item does nothing in this handler.
            if (index == 0)
            {
                return;
            }
            // The dialog is created on the first use only, and the same instance is shown again on
            // later clicks.
            if (this.formCopy == null)
            {
                this.formCopy = new FormCopyObjAttributes(this.objType);
            }
            // If the dialog is closed without OK, the grid's columns stay as they are.
            if (DialogResult.OK != this.formCopy.ShowDialog())
            {
                return;
            }
            this.AddAdvancedPropColumns(this.formCopy.AttributesToBeCopied, this.formCopy.OverwriteExisting, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateProgressTotal(object sender, EventArgs e)
        {
            this.formProgress.SetProgressMax = this.dgvData.RowCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowInformationMessage(object sender, object e)
        {
            MessageBox.Show(StringLookup.GetString(30222), CommonLibrary.CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FinishProcessing(object sender, EventArgs e)
        {
            this.formProgress.Close();
            this.lblStatus.Text = StringLookup.GetString(30426);
            // Once processing ends, the delete and edit columns are hidden.
            this.colDelete.Visible = false;
            this.colEdit.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateProcessedCount(object sender, EventArgs e)
        {
            // The processedCount field is only read here and is placed into the looked-up format
            // string.
            this.lblStatus.Text = string.Format(StringLookup.GetString(30538), this.processedCount);
        }
    }
}
