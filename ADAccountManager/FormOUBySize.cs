/*
 * Gathers a comparison choice, a whole-number size and a subtree flag for a scheduled OU-size
 * report, and validation accepts any input.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormOUBySize : FormBase
    {
        public FormOUBySize(AvailableFilters filter, ObjectType objType)
        {
            InitializeComponent();
            // Selects the first comparison entry up front so the packed comparison text has a
            // value even if the user never touches the list.
            cmbCompare.SelectedIndex = 0;
        }

        public bool ValidateInputs(out string message)
        {
            message = string.Empty;
            return true;
        }

        public object GetScheduleOutputArgument()
        {
            // The order is fixed: comparison text, then size as an int, then the subtree flag.
            // decimal.ToInt32 truncates toward zero.
            return new object[] { cmbCompare.Text, decimal.ToInt32(nudSize.Value), cbSubtree.Checked };
        }
    }
}
