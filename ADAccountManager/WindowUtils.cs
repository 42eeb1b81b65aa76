/*
 * Attaches a shared context menu to text boxes only, storing the box in the menu's Tag so menu
 * handlers know their target; the last box assigned wins.
 */
using System.Windows.Forms;

namespace ADAccountManager
{
    public static class WindowUtils
    {
        public static void SetMacroMenu(Control control, ContextMenuStrip macroMenu)
        {
            if (control is TextBox)
            {
                control.ContextMenuStrip = macroMenu;
                macroMenu.Tag = control;
            }
        }
    }
}
