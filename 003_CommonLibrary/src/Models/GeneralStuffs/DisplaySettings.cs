namespace CommonLibrary
{
    public class DisplaySettings
    {
        public FiltersDisplayView FilterView;
        public bool ShowLogoToolbar;
        public ASNThemes Theme;
        
        public DisplaySettings()
        {
            FilterView = FiltersDisplayView.Row;
            ShowLogoToolbar = true;
        }
    }
}
