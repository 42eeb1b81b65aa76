/*
 * Gathers a password and four account-flag checkboxes, which can be indeterminate, and reports
 * them as a CreateUserBasicOptions snapshot. The control can sit in a ToolStripDropDown or a modal
 * form. OK and Cancel hide the drop-down, and they set the dialog result only when the parent form
 * is modal. OK also invokes the okClicked callback.
 */
using System;
using System.Windows.Forms;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormCreateUserBasic : UserControl
    {
        public OKClicked okClicked;

        public FormCreateUserBasic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The confirm box is filled with the same password, so OK passes the match check unless
        /// the user edits one of the boxes. A null options leaves the defaults.
        /// </summary>
        public FormCreateUserBasic(CreateUserBasicOptions options)
            : this()
        {
            if (options == null)
                return;
            tbPassword.Text = options.Password;
            tbConfirm.Text = options.Password;
            cbPwdChgAtNextLogon.CheckState = options.PwdChgAtNextLogon;
            cbPwdCantChange.CheckState = options.PwdCantChange;
            cbPwdNeverExp.CheckState = options.PwdNeverExp;
            cbAccntDisabled.CheckState = options.AccntDisabled;
        }

        /// <summary>
        /// Each read builds a new object from the current control state, so later edits don't
        /// change copies already handed out.
        /// </summary>
        public CreateUserBasicOptions PasswordOptions
        {
            get
            {
                CreateUserBasicOptions options = new CreateUserBasicOptions();
                options.Password = tbPassword.Text;
                options.PwdChgAtNextLogon = cbPwdChgAtNextLogon.CheckState;
                options.PwdCantChange = cbPwdCantChange.CheckState;
                options.PwdNeverExp = cbPwdNeverExp.CheckState;
                options.AccntDisabled = cbAccntDisabled.CheckState;
                options.ChangePwdAtNextLogon = cbPwdChgAtNextLogon.Checked;
                // CheckBox.Checked is true for both Checked and Indeterminate. A single
                // indeterminate box therefore makes NoOptionSelected false.
                options.NoOptionSelected = !(cbPwdChgAtNextLogon.Checked || cbPwdCantChange.Checked || cbPwdNeverExp.Checked || cbAccntDisabled.Checked);
                return options;
            }
        }

        public bool OverwriteExisting
        {
            get { return cbOverWrite.Checked; }
        }

        /// <summary>
        /// If the passwords differ, an error icon appears on the confirm box and nothing else
        /// happens. Otherwise the drop-down is hidden first, and then the callback receives a fresh
        /// options snapshot.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ep.Clear();
            if (tbPassword.Text != tbConfirm.Text)
            {
                ep.SetError(tbConfirm, "The passwords do not match");
                return;
            }
            if (this.Parent is ToolStripDropDown)
                ((ToolStripDropDown)this.Parent).Hide();
            if (okClicked != null)
                okClicked(PasswordOptions);
            if (this.ParentForm != null && this.ParentForm.Modal)
                this.ParentForm.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.Parent is ToolStripDropDown)
                ((ToolStripDropDown)this.Parent).Hide();
            if (this.ParentForm != null && this.ParentForm.Modal)
                this.ParentForm.DialogResult = DialogResult.Cancel;
        }
    }
}
