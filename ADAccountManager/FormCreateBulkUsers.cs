/*
 * Constructor and small helpers of the bulk-creation form. The constructor builds the controls and
 * stores the object type. It loads the current domain's management settings before setting up
 * column options, the macros menu and tooltips. ShowUserControlDialog hosts any user control in a
 * fixed-border dialog sized to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary;

namespace ADAccountManager
{
    public partial class FormCreateBulkUsers
    {
        public FormCreateBulkUsers(ObjectType objType)
        {
            InitializeComponent();
            this.objType = objType;
            // Loaded before the three initializers below run.
            mgmtSettings = ADMgmtSettings.Load(CurrentSettings.CurrentDomainName);
            InitializeColumnOptions();
            InitializeMacrosMenu();
            InitializeToolTips();
        }

        private void hm(object sender, EventArgs e)
        {
            MessageBox.Show(@"Your trial version has reached its usage limit. You can manage only upto 2 entries. Please activate your License to manage all users.",
                            CommonVariables.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private string GetUniqueMacroValue()
        {
            return HelperUtil.ADObjectCreationUtil.GetUniqueMacroValue();
        }

        private string ResolveDataMacros(string columnName)
        {
            return columnName.Trim();
        }

        private DialogResult ShowUserControlDialog(UserControl control)
        {
            FormBase dlg = new FormBase();
            dlg.Text = CommonVariables.ApplicationName;
            dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
            // The client area matches the control's size, and Fill docking keeps it covering the
            // dialog.
            dlg.ClientSize = new Size(control.Width, control.Height);
            control.Dock = DockStyle.Fill;
            dlg.Controls.Add(control);
            return ShowChildDialog(dlg);
        }
    }
}
