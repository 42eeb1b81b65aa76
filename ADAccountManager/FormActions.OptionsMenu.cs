/*
 * Handles the option actions of the accounts form: clearing the grid and text boxes, exporting
 * grid data through a save dialog, inserting macro text into a text box, adding directory
 * attribute columns picked in a properties dialog, and enabling password options. GetDataFromGrid
 * copies the grid into a DataTable for the export, limited to two rows in trial mode. Columns
 * added by tsmiAdvCols keep their display name in Tag, which GetGridColumns reads for columns past
 * the sixth and hands to refreshAddRemoveDlg.
 */
#pragma warning disable IDE1006
#pragma warning disable IDE1006 // Naming Styles
using CommonLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormActions : FormBase
    {
        private void tsmiReset_Click(object sender, EventArgs e)
        {
            // Cancelling the confirmation leaves the grid and every text box untouched.
            if (DialogResult.OK != MessageBox.Show("此操作将会清除所有控件中的数据哦，不能撤消噢，可咋办呢(>_<)", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                return;

            this.dgvData.Rows.Clear();
            // Clearing the columns drops every attribute column added earlier, so only the
            // designer columns colResult and colDn come back, in that order.
            this.dgvData.Columns.Clear();
            this.dgvData.Columns.Add(this.colResult);
            this.dgvData.Columns.Add(this.colDn);

            this.tbSubject.Text = string.Empty;
            this.tbTarget.Text = string.Empty;
            this.tbContent.Text = string.Empty;
            this.tbPwd.Text = string.Empty;
            this.tbConfirmPwd.Text = string.Empty;
        }

        private DataTable GetDataFromGrid()
        {
            DataTable dt = new DataTable();

            foreach (DataGridViewColumn dgvc in this.dgvData.Columns)
            {
                dt.Columns.Add(dgvc.Name);
            }

            foreach (DataGridViewRow dgvRow in this.dgvData.Rows)
            {
                // Index is zero based, so rows 0 and 1 are copied and the notice appears at the
                // third row; a five-row grid yields a two-row table.
                if (IsTrialVersion && (dgvRow.Index >= 2))
                {
                    MessageBox.Show("因为您使用的是免费版本，最大程序支持2行数据噢 。", CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }

                List<string> col = new List<string>();

                foreach (DataGridViewCell dgvCell in dgvRow.Cells)
                {
                    // Empty cells become empty strings, so each DataRow gets one value per grid
                    // column in column order.
                    col.Add(null == dgvCell.Value ? string.Empty : dgvCell.Value.ToString());
                }

                dt.Rows.Add(col.ToArray());
            }

            return dt;
        }

        private void btnOptions_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "摇可化缘成可转换文件（*.xml)|*.xml|所有文件 (*.*)|*.*";

            if (DialogResult.OK != sfd.ShowDialog())
                return;

            WriteCsvFile(sfd.FileName, this.GetDataFromGrid());
        }

        private void cmsMacros_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            TextBox tb = cmsMacros.SourceControl as TextBox;

            bool noSelection;
            int pos;

            // The position is read before Text is reassigned, because assigning Text resets the
            // selection; with "abcdef", start 2 and length 2 selected, clicking "X" gives "abXef".
            pos = tb.SelectionStart;
            noSelection = (tb.SelectionLength <= 0);

            if (false == noSelection)
                tb.Text = tb.Text.Remove(pos, tb.SelectionLength);

            tb.Text = tb.Text.Insert(pos, e.ClickedItem.Text.ToString());

        }

        private void tsmiAdvCols_Click(object sender, EventArgs e)
        {
            ADPropertiesTemplate ADTemplate = ADPropertiesTemplate.Load(objectType, false, false, CurrentSettings.CurrentDomainName);
            FormProperties frmProperties = new FormProperties(ADTemplate, PropertyWindowMode.Modify);
            frmProperties.Text = string.Format("{0}", ADTemplate.AccType);

            object value = string.Empty;

            bool flag = false;

            if (DialogResult.OK != frmProperties.ShowDialog(this))
                return;

            // Get the new attributes from the user
            List<ADPropertyParameters> attrList = frmProperties.GetAttributesAsTemplate();

            int index;

            foreach (ADPropertyParameters attr in attrList)
            {
                // A column whose LDAP name already exists is not added again, but its cells are
                // still filled in the loop below.
                if (this.dgvData.Columns.Contains(attr.LdapName))
                    continue;

                index = this.dgvData.Columns.Add(attr.LdapName, attr.DisplayName);
                // Tag holds the display name that GetGridColumns later reads.
                this.dgvData.Columns[index].Tag = attr.DisplayName;
            }

            refreshAddRemoveDlg(GetGridColumns());

            foreach (DataGridViewRow dgvr in this.dgvData.Rows)
            {
                foreach (ADPropertyParameters attr in attrList)
                {
                    value = (null == attr) ? string.Empty : attr.Value;

                    // A cell counts as empty when its value is null or prints as an empty string;
                    // filled cells change only when OverWriteExistingColumns is set.
                    flag = (null == dgvr.Cells[attr.LdapName].Value) || string.IsNullOrEmpty(dgvr.Cells[attr.LdapName].Value.ToString());

                    if (flag || frmProperties.OverWriteExistingColumns)
                        dgvr.Cells[attr.LdapName].Value = value;
                }
            }
        }

        private Dictionary<string, string> GetGridColumns()
        {
            Dictionary<string, string> dictGridAttr = new Dictionary<string, string>();

            foreach (DataGridViewColumn dgvc in this.dgvData.Columns)
            {
                // Columns at index 0 to 5 are skipped; the rest map column name to the display
                // name stored in Tag.
                if (dgvc.Index > 5)
                    dictGridAttr[dgvc.Name] = dgvc.Tag.ToString();
            }

            return dictGridAttr;
        }

        private void cbPwdOptions_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons can be chosen only while the checkbox is checked.
            this.rbChangePwdAtNxtLogon.Enabled = this.cbPwdOptions.Checked;
            this.rbPwdNeverExpires.Enabled = this.cbPwdOptions.Checked;
        }

        private void lnkViewNotifyContent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FormMailContent frmMailContent = new FormMailContent(objectType, adAction);
            frmMailContent.ShowDialog();
        }

        /// <summary>
        /// Sets the drop-down background to the theme's selected-button color each time the menu
        /// opens.
        /// </summary>
        private void tsmiBasicOptions_DropDownOpening(object sender, EventArgs e)
        {
            (sender as ToolStripDropDownItem).DropDown.BackColor = FormBase.themeManager.MenuButtonSelectedBackColor;
        }
    }
}
#pragma warning restore IDE1006
