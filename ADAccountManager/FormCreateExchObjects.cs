/*
 * Sets up the bulk-creation form for a given object type, shows a child control as a modal dialog
 * and reads back its password options, and checks that mailbox creation has what it needs. Mailbox
 * validation stores the chosen Exchange server in the static ExchangeActionUtil.ExchServerName, so
 * later calls skip the server prompt. When it adds the mailbox column, it fills that column on
 * every existing grid row. The Messages part adds user-facing strings, and LocRM maps a few lookup
 * keys onto Messages constants.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormCreateExchObjects
    {
        private const string STR_DELETEROWS_CONFIRM = "Do you want to remove this row?";
        /// <summary>
        /// The {0} placeholders in these strings are filled with string.Format before they are
        /// shown.
        /// </summary>
        private const string STR_ROWCOUNT_STATUS = "Total records: {0}";
        private const string STR_RESET_CONFIRM = "All rows, columns and the selected container will be cleared. Continue?";
        private const string STR_FRMPROP_CAPTION = "Properties - {0}";

        private EventHandler ck;

        /// <summary>
        /// InitializeComponent runs first so the designer-created controls exist before the column,
        /// macro and tooltip setup calls touch them. The management settings are loaded for the
        /// current domain name.
        /// </summary>
        public FormCreateExchObjects(ObjectType objType)
        {
            InitializeComponent();
            this.objType = objType;
            mgmtSettings = ADMgmtSettings.Load(CurrentSettings.CurrentDomainName);
            InitializeColumnOptions();
            InitializeMacrosMenu();
            InitializeToolTips();
        }

        private static bool IsEmpty(string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// A control that is not already a Form is hosted in a fixed-size FormBase with the same
        /// client size and docked to fill it. The result is the control's PasswordOptions only when
        /// the dialog returns OK and the control is a FormCreateUserBasic. Cancelling, or passing
        /// any other control, returns the existing basicOptions unchanged, so callers can assign
        /// the result back without losing earlier settings.
        /// </summary>
        private object OpenModelFormAndShowResult(Control control)
        {
            Form form = control as Form;
            if (form == null)
            {
                form = new FormBase();
                form.Text = CommonVariables.ApplicationName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.ClientSize = new Size(control.Width, control.Height);
                control.Dock = DockStyle.Fill;
                form.Controls.Add(control);
            }
            if (DialogResult.OK != ShowChildDialog(form) || !(control is FormCreateUserBasic))
                return basicOptions;
            return ((FormCreateUserBasic)control).PasswordOptions;
        }

        /// <summary>
        /// Runs its checks in this order: basic options, then Exchange server, then the mailbox
        /// column. It returns false with an error message if basic options were never set or the
        /// server dialog is cancelled.
        /// </summary>
        private bool ValidateMailboxOptions()
        {
            if (basicOptions == null)
            {
                MessageBox.Show(Messages.BULK_CREATE_BASIC_OPTIONS_REQ, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The prompt is skipped only when both a server is already known and the grid already
            // has the mailbox column. A known server with no column still reopens the server
            // dialog.
            if (!string.IsNullOrEmpty(ExchangeActionUtil.ExchServerName) && dgvData.Columns.Contains(Messages.MAILBOX_MANDATORY_COL))
                return true;
            FormExchServers formExchServers = new FormExchServers();
            if (DialogResult.OK != ShowChildDialog(formExchServers))
            {
                MessageBox.Show(Messages.EXCH_SERVER_NOT_SELECTED, CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            ExchangeActionUtil.ExchServerName = formExchServers.SelectedExchServer;
            // The column is added only once, and each existing row gets the database picked in the
            // server dialog. Rows added later are not filled here.
            if (!dgvData.Columns.Contains(Messages.MAILBOX_MANDATORY_COL))
            {
                AddColumnToGrid("homeMDB", "Mailbox Database");
                foreach (DataGridViewRow row in dgvData.Rows)
                    row.Cells[Messages.MAILBOX_MANDATORY_COL].Value = formExchServers.SelectedDatabase;
                RefreshColumnsInRespectiveDialogs();
            }
            return true;
        }
    }

    public partial class Messages
    {
        public const string COMPLETE = "CSV File";
        public const string ATEMPT_TO_IMPORT = "Records imported: ";
        public const string SureConfirmation = "Do you want to remove the selected rows?";
        public const string OnlyTwoRowsSupported = "Your trial version has reached its usage limit. You can manage only upto 2 entries. Please activate your License to manage all users.";
        public const string DoYouWantToResolveMacro = "The macros in the grid will be resolved now. Continue?";
        public const string DoYouWantToBypassMacroGenration = "Some values still hold macros. They will be resolved now. Continue?";
        public const string PUSH_BTN_TO_SET_MACRO = "Right-click the cell to insert a macro.";
    }

    internal static class LocRM
    {
        /// <summary>
        /// Keys not listed, including null, are returned as they came in.
        /// </summary>
        public static string GetString(string key)
        {
            switch (key)
            {
                case "AddScope": return Messages.OU_NAME_BLANK;
                case "AddUserBasics": return Messages.NO_RECORDS_TO_CREATE;
                case "AddUserAttrs": return Messages.MANDATORY_ATTRIBUTE_MSG;
                case "AddGroupAttrs": return Messages.REQ_SMTP_ADDRESS;
                case "AddScopeComplete": return Messages.CREATE_VIEW_DATA_STATUS;
                case "AddGroup": return Messages.COMPLETED;
            }
            return key;
        }
    }
}
