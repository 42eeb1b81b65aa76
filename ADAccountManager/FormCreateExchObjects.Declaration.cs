using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using System.Management.Automation;
using System.Security.Principal;

namespace ADAccountManager
{
    using CommonLibrary;
    
    public partial class FormCreateExchObjects : FormBase
    {

    }
}
