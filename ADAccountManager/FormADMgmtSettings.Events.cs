/*
 * Handles the settings form's events: saving, adding and removing attribute entries, and
 * cancelling. Both save paths first build an ADMgmtSettings with GetSettings and stop if it
 * returns null. The plain save writes to the current domain. The global save writes to every scope
 * domain and then to the local domain. The attribute handlers are shared by two sets of controls
 * and pick the Macro set or the Edit set by comparing the sender's Name. lblResult holds the
 * prompt about unsaved changes and is cleared after a save or cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormADMgmtSettings : FormBase
    {
        /// <summary>
        /// A null from GetSettings ends the save with no message. Otherwise the text returned by
        /// Save is shown and the dialog result becomes OK.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ADMgmtSettings adMgmtSettings = GetSettings();
            if (null == adMgmtSettings)
            {
                return;
            }
            string strMsg = string.Empty;
            adMgmtSettings.Save(CurrentSettings.CurrentDomainName , out strMsg);
            MessageBox.Show (strMsg, CommonVariables.ApplicationName);
            base.DialogResult = DialogResult.OK;
            lblResult.Text = string.Empty;
        }
        /// <summary>
        /// Returns each item's ToString text in list order, or an empty list for an empty box.
        /// </summary>
        private List<string> GetListBoxItems(ListBox lb)
        {
            List<string> list = new List<string>();
            foreach (object obj in lb.Items)
            {
                list.Add(obj.ToString());
            }
            return list;
        }
        private void cbUpdateMacDef_CheckedChanged(object sender, EventArgs e)
        {
            tbUpdateMacDef.Enabled = cbUpdateMacDef.Checked;
        }

        private void cbCreateMacDef_CheckedChanged(object sender, EventArgs e)
        {
            tbCreateMacDef.Enabled = cbCreateMacDef.Checked;
        }

        /// <summary>
        /// The prompt appears only while loaded is true, so changes made while it is false leave
        /// the label blank.
        /// </summary>
        private void ChangesOccured()
        {
            lblResult.Text = loaded ? "Click Update to execute these changes" : string.Empty;
        }



        /// <summary>
        /// Both combo boxes share this handler. Any sender other than cmbObjTypesMacro refills the
        /// Edit attribute list. SelectedItem must be an ObjectType, or the cast throws.
        /// </summary>
        private void cmbObjTypesEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((sender as ComboBox).Name == cmbObjTypesMacro.Name)
            {
                cmbAttrsMacro.Items.Clear();
                cmbAttrsMacro.Items.AddRange(HelperUtil.ServiceHelpUtil.LoadSchemaAttributes((CommonLibrary.ObjectType)(sender as ComboBox).SelectedItem).ToArray());
            }
            else
            {
                cmbAttrsEdit.Items.Clear();
                cmbAttrsEdit.Items.AddRange(HelperUtil.ServiceHelpUtil.LoadSchemaAttributes((CommonLibrary.ObjectType)(sender as ComboBox).SelectedItem).ToArray());
            }
            
        }

        private void btnAddTableAttrEdit_Click(object sender, EventArgs e)
        {
            ListBox lb = (((sender as Button).Name == btnAddAttrMacr.Name) ? lbAttrsMacro : lbTableAttrEdit);
            AddAttrToListBox((((sender as Button).Name == btnAddAttrMacr.Name) ? cmbAttrsMacro : cmbAttrsEdit), (((sender as Button).Name == btnAddAttrMacr.Name) ? lbAttrsMacro : lbTableAttrEdit));
        }

        /// <summary>
        /// A SelectedIndex of -1 (nothing selected) or 0 (the first entry) adds nothing. Text that
        /// is already in the list box is not added again, so there are no duplicates.
        /// </summary>
        private void AddAttrToListBox(ComboBox cmb, ListBox lb)
        {
            if (cmb.SelectedIndex <= 0)
            {
                return;
            }
            
            if (lb.Items.Contains(cmb.Text))
            {
                return;
            }
            lb.Items.Add(cmb.Text);
            lblResult.Text = "Click Update to execute these changes";
            return;
        }

        private void RemoveItemFromListBox(ListBox lb)
        {
            int index;

            // Walking from the end keeps the indexes still to be checked valid. For example, with
            // three items and 1 and 2 selected, item 2 is removed first and then item 1, leaving
            // item 0 in place.
            for (index = lb.Items.Count - 1; index >= 0; index--)
            {
                if (lb.GetSelected(index))
                {
                    lb.Items.RemoveAt(index);
                    lblResult.Text = "Click Update to execute these changes";
                }
            }
            return;
        }
        private void btnRemoveTableAttrEdit_Click(object sender, EventArgs e)
        {
            RemoveItemFromListBox((((sender as Button).Name == btnRemoveAttrMacro.Name) ? lbAttrsMacro : lbTableAttrEdit));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A form with a border closes with Cancel. A borderless form instead asks whether to
            // reload the saved settings through Initialize, and the prompt is cleared either way.
            if (FormBorderStyle != FormBorderStyle.None)
            {
                base.DialogResult = DialogResult.Cancel;
                return;
            }
            if (DialogResult.OK == MessageBox.Show("Are you sure you want to undo all changes and load the saved settings?", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                Initialize();
            }
            lblResult.Text = string.Empty;
        }

        private void btnGlobal_Click(object sender, EventArgs e)
        {
            ADMgmtSettings adMgmtSettings = GetSettings();

            String strErrMsg = string.Empty;

            if (null == adMgmtSettings)
            {
                return;
            }
            if (DialogResult.OK != MessageBox.Show("Are you sure you want to save settings to the global configuration?\r\nThese settings may be overwritten when using the Scope tools.", CommonVariables.ApplicationName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            lblResult.Text = string.Empty;

            string strMsg = string.Empty;
            // The same settings object is saved once per scope domain from DomainSettings. Each
            // save adds one line to the summary.
            foreach (ScopeManagement scopeManagement in DomainSettings.Load().Scopes)
            {
                adMgmtSettings.Save(scopeManagement.DomainName, out strErrMsg);
                strMsg = string.Concat(strMsg, string.Format("Saving ADMgmt settings to Scope {0}\r\n", scopeManagement.DomainName, strErrMsg, Environment.NewLine));
            }
            // The local domain is saved last, and only when its name is non-empty.
            if (!string.IsNullOrEmpty(CurrentSettings.LocalDomainName))
            {
                adMgmtSettings.Save(CurrentSettings.LocalDomainName , out strErrMsg);
                strMsg = string.Concat(strMsg, string.Format("Saving ADMgmt settings to the global configuration {0}\r\n", CurrentSettings.LocalDomainName, strErrMsg, Environment.NewLine));
            }
            MessageBox.Show (strMsg, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Drawing is delegated to PaintHeaderLabel with the same sender and paint arguments.
        /// </summary>
        private void label7_Paint(object sender, PaintEventArgs e)
        {
            PaintHeaderLabel(sender, e);
        }
    }
}
