/*
 * Static helpers shared by forms for list visibility and header painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    public static class FormsUtil
    {
        /// <summary>
        /// When the list is hosted in a ToolStripDropDown, closing the drop-down hides it;
        /// otherwise the given visibility is applied directly.
        /// </summary>
        public static void chklstbx_MouseLeave(CheckedListBox chklstbx, bool visible)
        {
            if (chklstbx.Parent is ToolStripDropDown)
                (chklstbx.Parent as ToolStripDropDown).Close();
            else
                chklstbx.Visible = visible;
        }

        /// <summary>
        /// Draws a 2-pixel line along the label's bottom edge in the theme's header color; the
        /// sender must be a Label.
        /// </summary>
        public static void lblHeader_Paint(object sender, PaintEventArgs e)
        {
            Label lbl = sender as Label;
            using (Pen pen = new Pen(FormBase.themeManager.LabelHeaderForeColor, 2))
                e.Graphics.DrawLine(pen, 0, lbl.Height - 1, lbl.Width, lbl.Height - 1);
        }
    }
}
