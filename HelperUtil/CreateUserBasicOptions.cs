using System.Windows.Forms;

namespace HelperUtil
{ // Namespace starts
  /// <summary>
  /// This class is used to define basic user options for the creation of a new
  /// AD user.
  /// </summary>
  public class  CreateUserBasicOptions
  { // Class starts
    private CheckState PasswordMode; // Not used
    public string Password; // User Password
    public bool NoOptionSelected; // No options selected
    public CheckState PwdChgAtNextLogon; // Change the password at next logon
    public CheckState PwdCantChange; // Don't allow the password to be changed by 
                                     // the user
    public CheckState AccntDisabled; // Account is disabled
    public CheckState PwdNeverExp; // Password never exires
    public GeneralLib.ADUtil.ADS_USER_FLAG_ENUM UserAccountControl; // Basic User 
                                                                    // account flags
    public bool ChangePwdAtNextLogon; // If true the password must be set at next
                                      // logon

    // Class constructor
    public CreateUserBasicOptions()
    { // Constructor starts
      // Initialize class variables
      PasswordMode = CheckState.Indeterminate;
      Password = string.Empty;
      // Starts true because none of the options below has been given a value yet.
      NoOptionSelected = true;
      // Each tri-state option starts Indeterminate, a third state apart from an explicit Checked
      // or Unchecked choice.
      PwdChgAtNextLogon = CheckState.Indeterminate;
      PwdCantChange = CheckState.Indeterminate;
      AccntDisabled = CheckState.Indeterminate;
      PwdNeverExp = CheckState.Indeterminate;
      // Only the normal-account flag is set at first; all other account flags start clear.
      UserAccountControl = GeneralLib.ADUtil.ADS_USER_FLAG_ENUM.ADS_UF_NORMAL_ACCOUNT;
      // This bool is separate from the PwdChgAtNextLogon check state and starts false while that
      // one starts Indeterminate.
      ChangePwdAtNextLogon = false;
    } // Constructor ends
  } // Class ends
} // Namespace ends
