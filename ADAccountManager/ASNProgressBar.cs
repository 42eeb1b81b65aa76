/*
 * Draws a progress bar's track and a top-to-bottom gradient fill into an offscreen bitmap, then
 * copies that bitmap onto the control. The fill's width follows Value / Maximum, and its colors
 * come from the shared theme manager. Marquee style returns before drawing anything.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ADAccountManager
{
    class ASNProgressBar : System.Windows.Forms.ProgressBar
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ASNProgressBar()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Background painting is skipped, leaving OnPaint as the only drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnPaint(PaintEventArgs e)
        {
            bool isMarquee = this.Style == ProgressBarStyle.Marquee;
            if (isMarquee)
                return;

            using (Image bitmap = new Bitmap(this.Width, this.Height))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
                    if (ProgressBarRenderer.IsSupported)
                        ProgressBarRenderer.DrawHorizontalBar(graphics, rect);

                    rect.Inflate(new Size(0, 0));
                    // Fill width is scaled by the fraction complete, e.g. Width 200, Value 30,
                    // Maximum 100 gives 60.
                    rect.Width = (int)(rect.Width * ((double)this.Value / (double)this.Maximum));
                    // Value 0 yields width 0, which LinearGradientBrush rejects, so the width is
                    // raised to 1.
                    if (rect.Width == 0)
                        rect.Width = 1;

                    // The gradient runs vertically across the fill rectangle, between two theme
                    // colors.
                    LinearGradientBrush brush = new LinearGradientBrush(rect,
                        FormBase.themeManager.DataGridViewSelectedCellBackColor,
                        FormBase.themeManager.DataGridViewHeaderMainBackColor,
                        LinearGradientMode.Vertical);
                    graphics.FillRectangle(brush, 0, 0, rect.Width, rect.Height);

                    e.Graphics.DrawImage(bitmap, 0, 0);
                    bitmap.Dispose();
                }
            }
        }
    }
}
