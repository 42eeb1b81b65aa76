/*
 * Shows the license status and message; the caller acts on Yes (purchase), No (evaluation) or
 * Cancel.
 */
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormTrialInfo : FormBase
    {
        public FormTrialInfo(LicStatus licStatus, string licMessage)
        {
            InitializeComponent();
            lblStatus.Text = "License status: " + licStatus;
            lblMessage.Text = licMessage;
        }
    }
}
