/*
 * Gives a context menu strip a new ASNRenderer, so its items are drawn by that renderer.
 */
using System.Windows.Forms;

namespace ADAccountManager
{
    public static class ThemeUtil
    {
        public static void InitThemeItemRenderer(ContextMenuStrip cms, ASNThemeManager themeManager)
        {
            cms.Renderer = new ASNRenderer();
        }
    }
}
