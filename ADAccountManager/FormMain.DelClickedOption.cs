namespace ADAccountManager
{
    /// <summary>
    /// Represents main window
    /// </summary>
    public partial class FormMain : FormBase
    {
        /// <summary>
        /// Delegate del clicked option.
        /// </summary>
        private delegate void DelClickedOption();
    }
}
