/*
 * A user control that reads a whole-number count from the nudCount spinner and, when OK is
 * clicked, passes it to the okClicked callback as the filter value. Its validation always passes.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormAdvancedLogon : UserControl
    {
        public OKClicked okClicked;

        public FormAdvancedLogon(AvailableFilters filter, ObjectType objType)
        {
            InitializeComponent();
        }

        public bool ValidateInputs(out string message)
        {
            message = string.Empty;
            return true;
        }

        public object GetAdvancedLogonFilter()
        {
            return decimal.ToInt32(nudCount.Value);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (okClicked != null)
                okClicked(GetAdvancedLogonFilter());
        }
    }
}
