/*
 * Display options for filter layout, logo toolbar and theme; new instances default to row filters
 * with the toolbar shown.
 */
namespace CommonLibrary
{
    public class DisplaySettings
    {
        public FiltersDisplayView FilterView;
        public bool ShowLogoToolbar;
        public ASNThemes Theme;
        public static System.Drawing.Color PanelBackColor = System.Drawing.Color.White;
        
        public DisplaySettings()
        {
            FilterView = FiltersDisplayView.Row;
            ShowLogoToolbar = true;
        }
    }
}
