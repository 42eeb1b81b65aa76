/*
 * A user control that gathers arguments for a deleted-object search: a list of OU distinguished
 * names and a date range, or no range when Any time is checked. OK passes the control itself to
 * okClicked, so the receiver reads the arguments through ToArgs, GetArgument or ReportArg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormArgDeletedObjs : UserControl
    {
        public OKClicked okClicked;

        public FormArgDeletedObjs()
        {
            InitializeComponent();
            dtpFrom.Value = DateTime.Today.AddDays(-30);
            dtpTo.Value = DateTime.Today.AddDays(1);
        }

        public object[] ToArgs()
        {
            // The text is split on semicolons and empty pieces are dropped before each piece is
            // trimmed, so "OU=A; OU=B;" yields ["OU=A", "OU=B"]. An empty box gives an empty list,
            // which the label describes as all OUs.
            List<string> ous = tbOUs.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(ou => ou.Trim()).ToList();
            return cbAnyTime.Checked ? new object[] { ous, DateTime.MinValue, DateTime.MinValue } : new object[] { ous, dtpFrom.Value, dtpTo.Value };
        }

        public object GetArgument()
        {
            return ToArgs();
        }

        public object ReportArg => ToArgs();

        public bool ValidateInputs(out string message)
        {
            bool retVal = cbAnyTime.Checked || dtpFrom.Value <= dtpTo.Value;
            message = retVal ? string.Empty : "The start date must not be later than the end date.";
            return retVal;
        }

        private void cbAnyTime_CheckedChanged(object sender, EventArgs e)
        {
            dtpFrom.Enabled = dtpTo.Enabled = !cbAnyTime.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (okClicked != null)
                okClicked(this);
        }
    }
}
