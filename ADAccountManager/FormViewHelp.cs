/*
 * Read-only help window; all its text is set in InitializeComponent.
 */
namespace ADAccountManager
{
    public partial class FormViewHelp : FormBase
    {
        public FormViewHelp()
        {
            InitializeComponent();
        }
    }
}
