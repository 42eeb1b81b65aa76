/*
 * Shows a standard Windows Forms message box with all four arguments passed on unchanged and
 * returns the button the user chose.
 */
using System.Windows.Forms;

namespace GeneralLib.FormUtil
{
    public static class ADAMMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}
