/*
 * Darkens whatever is already drawn beneath the panel with translucent black, then outlines it in
 * orange.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ADAccountManager
{
    public class ASNPanel : Panel
    {
        //new Semi-trans BackColor Panel 
        public ASNPanel()
        {
            // Opaque skips background painting, so the existing pixels stay and the alpha-90 fill
            // tints them.
            this.SetStyle(ControlStyles.Opaque, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rctTmp = new Rectangle(Point.Empty, this.Size);
            e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(90, Color.Black)), rctTmp);
            // Outlines span width+1 pixels, so these offsets keep the border inside the client
            // area.
            e.Graphics.DrawRectangle(Pens.Orange, 1, 0, rctTmp.Width - 2, rctTmp.Height - 1);
            base.OnPaint(e);
        }
    }
}
