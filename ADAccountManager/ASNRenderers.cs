/*
 * Paints tool strip buttons, drop-down buttons and menu items using colors read from the shared
 * FormBase.themeManager at each paint. Selected items get a filled highlight with a one-pixel
 * border, and other items fall back to base painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ADAccountManager
{
    public class ASNRenderer : ToolStripRenderer
    {
        public ASNRenderer()
        {
        }

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected) 
            {
                // The rectangle is in item coordinates, so it starts at the origin rather than at
                // the item's bounds.
                Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                e.Graphics.FillRectangle(new SolidBrush(FormBase.themeManager.MenuButtonSelectedBackColor), r);
                // DrawRectangle covers width+1 by height+1 pixels, so for a 24x22 item the border
                // spans x 1..23 and y 0..21 and stays inside the item.
                e.Graphics.DrawRectangle(new Pen(FormBase.themeManager.MenuButtonSelectedBorderColor), 1, 0, r.Width - 2, r.Height - 1);
            }
            else
            {
                // This calls the base class method, not the override below.
                base.OnRenderMenuItemBackground(e);
            }
        }

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected)
            {
                Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                e.Graphics.FillRectangle(new SolidBrush(FormBase.themeManager.MenuButtonSelectedBackColor), r);
                e.Graphics.DrawRectangle(new Pen(FormBase.themeManager.MenuButtonSelectedBorderColor), 1, 0, r.Width - 2, r.Height - 1);
            }
            else
            {
                base.OnRenderMenuItemBackground(e);

                // This check runs after base painting, so an open drop-down keeps the highlight
                // even when the pointer has left it.
                if ((e.Item as ToolStripDropDownButton).Pressed)
                {
                    Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
                    e.Graphics.FillRectangle(new SolidBrush(FormBase.themeManager.MenuButtonSelectedBackColor), r);
                    e.Graphics.DrawRectangle(new Pen(FormBase.themeManager.MenuButtonSelectedBorderColor), 1, 0, r.Width - 2, r.Height - 1);
                }
            }
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            bool b = e.Item.Selected;
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);

            if (b)
            {
                e.Graphics.FillRectangle(new SolidBrush(FormBase.themeManager.MenuItemSelectedBackColor), r);
            }
            else
            {
                // Unselected menu items are also filled, using the button highlight color.
                e.Graphics.FillRectangle(new SolidBrush(FormBase.themeManager.MenuButtonSelectedBackColor), r);
            }
        }
    }
}
