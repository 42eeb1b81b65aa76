/*
 * A borderless form, titled with the filter name, that collects a from/to timestamp range
 * defaulting to thirty days ago through tomorrow. Validation rejects a start later than the end,
 * and GetFormatedValue returns both picker values as a two-element array.
 */
using System;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormArgDuration : FormBase
    {
        public FormArgDuration(string filter)
        {
            InitializeComponent();
            this.Text = filter;
            dtpFrom.Value = DateTime.Today.AddDays(-30);
            dtpTo.Value = DateTime.Today.AddDays(1);
        }

        public bool ValidateInputs(out string message)
        {
            bool retVal = dtpFrom.Value <= dtpTo.Value;
            message = retVal ? string.Empty : "The start date must not be later than the end date.";
            return retVal;
        }

        public object GetFormatedValue()
        {
            return new object[] { dtpFrom.Value, dtpTo.Value };
        }
    }
}
