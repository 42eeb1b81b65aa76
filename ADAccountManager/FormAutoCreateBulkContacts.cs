/*
 * Collects the settings for generating a numbered batch of contacts from one base name and hands
 * them to whoever set okClicked. OK validates every field, hides the hosting drop-down if there is
 * one, passes a new CreateAutoBulkRecordPars to the callback and clears the text boxes. Cancel
 * only hides and clears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormAutoCreateBulkContacts : UserControl
    {
        /// <summary>
        /// Set by the host. When it is null, OK still validates, hides and resets, but the values
        /// go nowhere.
        /// </summary>
        public OKClicked okClicked = null;

        public FormAutoCreateBulkContacts()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool bFlag = true;
            int index;
            ep.Clear();
            // Every check runs without returning early, so one click flags all bad fields at once.
            // The start index may be zero or negative, but the count and step must be at least 1.
            if (!int.TryParse(tbNoOfRecords.Text, out index) || index <= 0) { ep.SetError(tbNoOfRecords, "Number of Record must be a number"); bFlag = false; }
            if (!int.TryParse(tbStartIndex.Text, out index)) { ep.SetError(tbStartIndex, "Starting Index must be an integer"); bFlag = false; }
            if (!int.TryParse(tbStep.Text, out index) || index <= 0) { ep.SetError(tbStep, "Step number must be an integer"); bFlag = false; }
            if (string.IsNullOrEmpty(tbName.Text)) { ep.SetError(tbName, "Name can not be empty"); bFlag = false; }
            if (!cbNamePrefix.Checked && !cbNameSuffix.Checked) { ep.SetError(cbNameSuffix, "One Checkbox must be checked!"); bFlag = false; }
            if (!bFlag) return;
            if (this.Parent is ToolStripDropDown) ((ToolStripDropDown)this.Parent).Hide();
            // AutoPars has to be read before ResetControl, because ResetControl empties the text
            // boxes and the getter's int.Parse calls would then throw.
            if (this.okClicked != null) this.okClicked(AutoPars);
            ResetControl();
        }

        /// <summary>
        /// Parses the text boxes with int.Parse, so it throws unless btnOK_Click's checks have
        /// passed. Each read builds a new object.
        /// </summary>
        public CreateAutoBulkRecordPars AutoPars
        {
            get
            {
                CreateAutoBulkRecordPars pars = new CreateAutoBulkRecordPars();
                pars.NoOfRecords = int.Parse(tbNoOfRecords.Text);
                pars.StartIndex = int.Parse(tbStartIndex.Text);
                pars.Step = int.Parse(tbStep.Text);
                pars.Name = tbName.Text;
                pars.NamePrefix = cbNamePrefix.Checked;
                pars.NameSuffix = cbNameSuffix.Checked;
                return pars;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.Parent is ToolStripDropDown) ((ToolStripDropDown)this.Parent).Hide();
            ResetControl();
        }

        private void ResetControl()
        {
            List<Control> list = new List<Control>();
            FormBase.GetAllControl(this, list);
            ep.Clear();
            foreach (Control c in list)
            {
                if (c is TextBox)
                    ((TextBox)c).Text = string.Empty;
            }
        }

        private void FormAutoCreateBulkContacts_Load(object sender, EventArgs e)
        {
            new FormBase().SetControlStyles(this);
        }
    }
}
