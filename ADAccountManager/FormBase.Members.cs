/*
 * Adds FormBase helpers for showing, closing and enabling forms and controls, plus a paint handler
 * that draws a themed gradient header behind a label's centred text.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ADAccountManager
{
    public partial class FormBase
    {
        public DialogResult ShowChildDialog(Form childForm)
        {
            return ShowChildDialog(this, childForm);
        }

        protected static void FormMakeVisible(Form form, bool visible)
        {
            form.Visible = visible;
            if (visible)
                form.BringToFront();
        }

        protected static void FormRemove(Form form)
        {
            if (form != null)
                form.Close();
        }

        protected static void EnableControls(Control ctrl, bool enable)
        {
            ctrl.Enabled = enable;
        }

        protected static void Format(Control ctrl, bool invalidateChildren)
        {
            ctrl.Invalidate(invalidateChildren);
        }

        public static void PaintHeaderLabel(object sender, PaintEventArgs e)
        {
            Label lbl = sender as Label;
            // Returns early for non-labels and empty client areas, because a LinearGradientBrush
            // cannot be built on a rectangle with zero width or height.
            if (lbl == null || lbl.ClientRectangle.Width == 0 || lbl.ClientRectangle.Height == 0)
                return;

            using (SolidBrush b = new SolidBrush(lbl.BackColor))
                e.Graphics.FillRectangle(b, lbl.ClientRectangle);
            using (LinearGradientBrush backgroundBrush = new LinearGradientBrush(lbl.ClientRectangle, Color.Red, Color.White, LinearGradientMode.Horizontal))
            {
                ColorBlend myblend = new ColorBlend();
                // This blend replaces the constructor's Red and White. The start colour sits at
                // the left edge and the centre colour at 75% of the width, fading into the label's
                // back colour at the right. For a 200-pixel label, the centre colour is at x =
                // 150.
                myblend.Positions = new float[3] { 0, 0.75F, 1F };
                myblend.Colors = new Color[3] { themeManager.MainHeaderStartBackColor, themeManager.MainHeaderCenterBackColor, lbl.BackColor };
                backgroundBrush.InterpolationColors = myblend;
                e.Graphics.FillRectangle(backgroundBrush, lbl.ClientRectangle);
            }
            // The text is white whenever a theme start colour is set. With an empty start colour,
            // the label's ForeColor is kept.
            TextRenderer.DrawText(e.Graphics, lbl.Text, lbl.Font, lbl.ClientRectangle,
                themeManager.MainHeaderStartBackColor.IsEmpty ? lbl.ForeColor : Color.White,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
