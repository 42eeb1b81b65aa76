using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.IO;
using System.Management.Automation;
using System.Security.Principal;
using System.Windows.Forms;
using CommonLibrary;
using HelperUtil;

namespace ADAccountManager
{
    /// <summary>
    /// This is the main form for the Active Directory Manager.
    /// </summary>
    public partial class FormMain : FormBase
    {
    }
}
