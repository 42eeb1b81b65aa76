/*
 * Keeps the policy editor's controls in step with its state: it hides or shows a fixed set of
 * read-only labels, enables the Remove button only while the user list has entries, and loads
 * policy data through a background worker. The worker hands LoadPolicyHandler to the UI thread and
 * closes the progress form when the work finishes. Header painting is delegated to FormBase.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonLibrary;
using System.DirectoryServices.ActiveDirectory;
using GeneralLib;
using System.DirectoryServices;
using System.Security.Principal;
using System.Security.Cryptography;

namespace ADAccountManager
{
    public partial class FormPasswordPolicyGenerator : FormBase
    {
        #region Display Controls
        /// <summary>
        /// Hides the controls that can't be edited.
        /// </summary>
        public void HideNonEditableControls()
        {
            // The same eleven labels are set visible again in ShowNonEditableControls, so a label
            // added here should also be added there to keep the two methods symmetric.
            lblPolicyName.Visible = false;
            lblPrecedence.Visible = false;
            lblMinPasswordLength.Visible = false;
            lblPasswordHistoryLength.Visible = false;
            lblPasswordComplexity.Visible = false;
            lblReversibleEncryption.Visible = false;
            lblMinPasswordAge.Visible = false;
            lblMaxPasswordAge.Visible = false;
            lblLogonAttempt.Visible = false;
            lblLockoutDuration.Visible = false;
            lblLockoutObservationDuration.Visible = false;
        }

        /// <summary>
        /// Shows the controls that can't be edited, visible again.
        /// </summary>
        private void ShowNonEditableControls()
        {
            lblPolicyName.Visible = true;
            lblPrecedence.Visible = true;
            lblMinPasswordLength.Visible = true;
            lblPasswordHistoryLength.Visible = true;
            lblPasswordComplexity.Visible = true;
            lblReversibleEncryption.Visible = true;
            lblMinPasswordAge.Visible = true;
            lblMaxPasswordAge.Visible = true;
            lblLogonAttempt.Visible = true;
            lblLockoutDuration.Visible = true;
            lblLockoutObservationDuration.Visible = true;
        }
        #endregion

        #region Access Control
        /// <summary>
        /// Remove button is disabled when there are no users added to the list
        /// </summary>
        private void RemovebtnStatus()
        {
            //The Remove button will be enabled only if there are any users in the list box 
            if (lstbxUsers.Items.Count <= 0)
            {
                // Count is never negative, so this branch means the list is empty. For example,
                // removing the last user leaves Count at 0 and disables the button.
                btnRemove.Enabled = false;
            }
            else
            {
                btnRemove.Enabled = true;
            }
        }
        #endregion

        #region Password Fields
        private void label19_Click(object sender, EventArgs e)
        {

        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void label16_Click(object sender, EventArgs e)
        {

        }

        private void label18_Click(object sender, EventArgs e)
        {

        }

        private void label15_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Event Handlers

        #region Background Worker
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Invoke runs LoadPolicyHandler synchronously on the UI thread, so DoWork waits until
            // loading returns. The worker therefore only orders the load before RunWorkerCompleted
            // and does not move the loading work off the UI thread.
            Invoke(new EventHandler(LoadPolicyHandler));
        }

        /// <summary>
        /// This handler is raised on completion after DoWork returns, so the form held in
        /// formProgress closes once loading has finished.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender,
            RunWorkerCompletedEventArgs e)
        {
            // Close the progress form.
            formProgress.Close();
        }
        #endregion

        private void lblTitle_Paint(object sender, PaintEventArgs e)
        {
            // Hands the sender and paint arguments unchanged to the shared FormBase routine that
            // draws the header label.
            FormBase.PaintHeaderLabel(sender, e);
        }

        #endregion
    }
}
