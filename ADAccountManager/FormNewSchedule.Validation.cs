/*
 * Checks that the new-schedule form's required inputs are filled and returns true only when every
 * check passes, marking failing controls through errorProvider1. A first pass marks every empty
 * required control at once. Sequential checks then stop at the first empty field, and each Clear
 * removes all marks set so far, including the first pass's. Fields tied to the chosen trigger type
 * come next, and run-as credentials are demanded only when no current scope is set.
 */
using System.Windows.Forms;
using CommonLibrary.Locale;
using GeneralLib.SchedulerUtil;
namespace ADAccountManager
{
    public partial class FormNewSchedule : FormBase
    {
        /// <summary>
        /// Returns false at the first failing check, leaving the error mark on that control; only
        /// the two return true statements at the end give a pass.
        /// </summary>
        bool UIValidation()
        {
            bool unvalid = false;
            // This array's order only sets the order of the first marking pass; the sequential
            // checks below use their own order, testing lbMails before dgvReports.
            Control[] controls = new Control[]{
                tbScheduleName, 
                tbSubject, 
                tbBody,
                dgvReports, 
				lbMails
            };
            //Marcar os campos obrigatorios sem valor.
            foreach (Control ctr in controls)
            {
                //VErificando se ei dados no TEXTBOX. EAE 
                unvalid = ctr is TextBox && (ctr as TextBox).Text == "";
                // unvalid is reassigned by each type test, so each if sees only its own result; a
                // RichTextBox doesn't derive from TextBox, so each control matches at most one
                // test.
                if (unvalid)
                    this.errorProvider1.SetError(ctr, "No Value Defined");

                //VErificando se ei dados na RICHBOX. EAE 
                unvalid = ctr is RichTextBox && (ctr as RichTextBox).Text == "";
                if (unvalid)
                    this.errorProvider1.SetError(ctr, "No Value Defined");

                //VErificando se ei dados no DATAGRID. EAE 
                unvalid = ctr is DataGridView && (ctr as DataGridView).Rows.Count == 0;
                // An empty grid marks btnAddComputerToManage rather than the grid itself.
                if (unvalid)
                    this.errorProvider1.SetError(btnAddComputerToManage, "No Value Defined");

                //VErificando se ei dados na LISTBOX. EAE 
                unvalid = ctr is ListBox && (ctr as ListBox).Items.Count == 0;
                if (unvalid)
                    this.errorProvider1.SetError(ctr, "No Value Defined");
            }

            if (tbScheduleName.Text == "")
            {
                this.errorProvider1.SetError(tbScheduleName, "No Value Defined");
                return false;
            }
            // Clear drops every mark on the form, so a filled name here also removes marks the
            // loop set on other controls.
            this.errorProvider1.Clear();

            if (tbSubject.Text == "")
            {
                this.errorProvider1.SetError(tbSubject, "No Value Defined");
                return false;
            }
            this.errorProvider1.Clear();

            if (tbBody.Text == "")
            {
                this.errorProvider1.SetError(tbBody, "No Value Defined");
                return false;
            }
            this.errorProvider1.Clear();

            if (lbMails.Items.Count == 0)
            {
                this.errorProvider1.SetError(lbMails, "No Value Defined");
                return false;
            }
            this.errorProvider1.Clear();

            if (dgvReports.Rows.Count == 0)
            {
                this.errorProvider1.SetError(btnAddComputerToManage, "No Value Defined");
                return false;
            }
            this.errorProvider1.Clear();

            //Devido à combinação de RadioButtons e TextBox precisamos validar manualmente a entrada.
            switch (GetTriggerType())
            {
                // Monthly always needs tbMonthMonthly; tbDayMonthly is required only with rdobDay
                // checked, and both "on" boxes only with rdobtnOn checked, each reporting
                // Message041. Other trigger types add no checks besides Weekly's.
                case ScheduleType.Monthly:
                    if (tbMonthMonthly.Text == "")
                    {
                        this.errorProvider1.SetError(tbMonthMonthly, WL.ResMsg("Message040"));
                        return false;
                    }
                    this.errorProvider1.Clear();

                    if (rdobDay.Checked)
                    {
                        if (tbDayMonthly.Text == "")
                        {
                        	this.errorProvider1.SetError(tbDayMonthly, WL.ResMsg("Message044"));
                            return false;
                        }
                        this.errorProvider1.Clear();
                    }

                    //Se o Monthly estiver com o RadioButtonOn marcado precisamos verificar as To:Boxes.
                    if (rdobtnOn.Checked)
                    {
                        if (tbOnWeekDaysMonthly.Text == "")
                        {
                            this.errorProvider1.SetError(tbOnWeekDaysMonthly, WL.ResMsg("Message041"));
                            return false;
                        }
                        this.errorProvider1.Clear();

                        if (tbOnEnumMonthly.Text == "")
                        {
                            this.errorProvider1.SetError(tbOnEnumMonthly, WL.ResMsg("Message041"));
                            return false;
                        }
                        this.errorProvider1.Clear();
                    }
                    break;

                // Weekly needs at least one day ticked in chklstbxWeekly.
                case ScheduleType.Weekly:
                    //Verificar se possui dias da semana selecionados.
                    if (chklstbxWeekly.CheckedItems.Count == 0)
                    {
                        errorProvider1.SetError(chklstbxWeekly, WL.ResMsg("Message043"));
                        return false;
                    }
                    errorProvider1.Clear();
                    break;
            }

            if (dgvReports.Rows.Count == 0)
            {
                this.errorProvider1.SetError(btnAddComputerToManage, "No Value Defined");
                return false;
            }

            // Any current scope ends validation with a pass, whatever the run-as fields hold.
            if (CommonLibrary.CurrentSettings.CurrentScope != null)
                return true;

            //Sem escopo atual, o RunAs precisa de usuario e senha.
            if (cbRunAs.Checked && !string.IsNullOrEmpty(tbRunAs.Text) && !string.IsNullOrEmpty(tbPassword.Text))
                return true;

            // Reached with no scope when cbRunAs is unchecked or either text is empty; e.g.
            // cbRunAs checked, tbRunAs filled and tbPassword empty returns false here.
            errorProvider1.SetError(cbRunAs, WL.ResMsg("Message018"));
            return false;
        }
    }
}
