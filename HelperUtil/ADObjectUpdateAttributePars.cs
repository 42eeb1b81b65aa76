using System;

namespace HelperUtil
{ // Namespace starts
  /// <summary>
  /// A C# object that is used to indicate the type of update that has to be
  /// performed on an AD object attribute and any additional parameters for
  /// complete execution of the indicated update.
  /// </summary>
  public class ADObjectUpdateAttributePars
  { // Class starts
    public string LdapName; // Attribute ldapname
    public string DisplayName; // Attribute ldap display name
    public string Value; // Value if this user field is being updated.
    /// <summary>
    /// Both indexing flags are left false by the constructor, so indexing is off by default.
    /// </summary>
    public bool PrefixIndexing; // Do prefix indexing?
    public bool SuffixIndexing; // Do suffix indexing?
    public int StartingIndex; // Numbering begins with this number if PrefixIndexing or SuffixIndexing is true.
    public int Step; // Number is incremented by the step value
                     // Class constructor
    public ADObjectUpdateAttributePars()
    { // Constructor starts
      // Initialize class variables
      LdapName = String.Empty;
      DisplayName = String.Empty;
      Value = String.Empty;
      // With these defaults numbering runs 1, 2, 3; a StartingIndex of 10 and Step of 5 would give
      // 10, 15, 20.
      StartingIndex = 1;
      Step = 1;
    } // Constructor ends
  } // Class ends
} // Namespace ends
