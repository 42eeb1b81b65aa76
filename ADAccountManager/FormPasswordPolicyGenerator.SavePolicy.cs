/*
 * Saves the policy edited in the form once UI validation passes, building it from the controls and
 * then setting the dialog result to OK.
 */
using System;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    public partial class FormPasswordPolicyGenerator : FormBase
    {
        private void btn_SavePolicy_Click(object sender, EventArgs e)
        {
            bool ShouldStayOpen = false;
            // Border style alone picks the path: a borderless form passes the info to
            // StorePolicyInfo, and any other style calls PasswordPolicyUtil.CreatePolicy.
            if (FormBorderStyle == FormBorderStyle.None) ShouldStayOpen = true;

            if (UIValidation())
            {
                PasswordPolicyInfo PolicyInfo = GetFromUI();

                if (ShouldStayOpen)
                    StorePolicyInfo(PolicyInfo);
                else
                    PasswordPolicyUtil.CreatePolicy(PolicyInfo);

                DialogResult = DialogResult.OK;
            }
        }
    }
}
