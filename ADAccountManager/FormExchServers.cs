/*
 * Modal picker that fills two drop-downs with Exchange server and mailbox database names on load,
 * and exposes their text when closed with OK.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormExchServers : FormBase
    {
        public FormExchServers()
        {
            InitializeComponent();
        }

        public string SelectedExchServer
        {
            get { return cmbServers.Text; }
        }

        public string SelectedDatabase
        {
            get { return cmbDatabases.Text; }
        }

        private void FormExchServers_Load(object sender, EventArgs e)
        {
            // Servers come for the current scope; preselecting the first entry lets OK pass
            // without the user making a choice.
            cmbServers.Items.AddRange(ServiceHelpUtil.GetExchangeServers(CurrentSettings.CurrentScope).ToArray());
            if (cmbServers.Items.Count > 0)
                cmbServers.SelectedIndex = 0;
            cmbDatabases.Items.AddRange(ServiceHelpUtil.GetMailboxDatabases().ToArray());
            if (cmbDatabases.Items.Count > 0)
                cmbDatabases.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A blank server keeps the dialog open; the database text is not checked here.
            if (string.IsNullOrEmpty(cmbServers.Text))
                return;
            DialogResult = DialogResult.OK;
        }
    }
}
