/*
 * A tab control that can paint its own tab headers with a vertical gradient, a border and a
 * centred caption. Setting DisplayStyle to anything other than Default switches to owner drawing,
 * so Windows Forms calls OnDrawItem once for each tab; with Default the system draws the tabs and
 * the style settings are not used. Colours come from the TabStyleProvider made in the constructor,
 * whose public fields can be changed at any time. Painting reads only its back, border and text
 * colours.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GeneralLib.FormUtil
{
    public enum TabStyle
    {
        Default,
        VisualStudio
    }

    /// <summary>
    /// Plain holder of style settings, with defaults taken from system colours; this file reads
    /// only some of its fields.
    /// </summary>
    public class TabStyleProvider
    {
        public Color TabDarkBackColor = SystemColors.ControlDark;
        public Color TabLightBackColor = SystemColors.ControlLight;
        public Color TextColor = SystemColors.ControlText;
        public Color TextColorSelected = SystemColors.ControlText;
        public Color TextColorDisabled = SystemColors.GrayText;
        public Color BorderColor = SystemColors.ControlDark;
        public Color BorderColorHot = SystemColors.ControlDark;
        public Color BorderColorSelected = SystemColors.ControlDark;
        public Color CloserColor = Color.DarkGray;
        public bool FocusTrack;
        public bool HotTrack;
        public bool ShowTabCloser;
        public ContentAlignment ImageAlign = ContentAlignment.MiddleLeft;
        public float Opacity = 1F;
        public int Overlap;
        public Point Padding = new Point(6, 3);
    }

    public class ASNTabControl : TabControl
    {
        private TabStyle displayStyle;

        public ASNTabControl()
        {
            DisplayStyleProvider = new TabStyleProvider();
        }

        public TabStyleProvider DisplayStyleProvider { get; private set; }

        public TabStyle DisplayStyle
        {
            get { return displayStyle; }
            set
            {
                displayStyle = value;
                // In OwnerDrawFixed mode the tabs are also all of equal size, whatever the length
                // of their captions.
                DrawMode = value == TabStyle.Default ? TabDrawMode.Normal : TabDrawMode.OwnerDrawFixed;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The base call raises DrawItem first, so anything a handler draws is painted over
            // below.
            base.OnDrawItem(e);
            TabStyleProvider p = DisplayStyleProvider;
            // The selected tab runs from white to light, and the others from light to dark, so the
            // selected one stands out.
            bool selected = e.Index == SelectedIndex;
            using (LinearGradientBrush back = new LinearGradientBrush(e.Bounds, selected ? Color.White : p.TabLightBackColor, selected ? p.TabLightBackColor : p.TabDarkBackColor, LinearGradientMode.Vertical))
            using (Pen border = new Pen(selected ? p.BorderColorSelected : p.BorderColor))
            {
                e.Graphics.FillRectangle(back, e.Bounds);
                // Width and height are reduced by one because DrawRectangle draws one pixel past
                // the given size, which keeps the right and bottom edges inside e.Bounds.
                e.Graphics.DrawRectangle(border, e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
            }
            // When the control is disabled, every caption is greyed, including the selected one.
            Color fore = !Enabled ? p.TextColorDisabled : selected ? p.TextColorSelected : p.TextColor;
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
