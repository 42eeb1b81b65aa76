/*
 * Holds process-wide static state and lookup tables for reporting: the current domain, scope and
 * mail server settings, display names for object types, and per-object-type catalogs of filters
 * and actions. Each filter catalog is a two-level dictionary (group name, then filter to text). It
 * is built on first access, cached in a private static field, and shared by every caller. Three
 * category methods pick a catalog by ObjectType and then return it as is, flatten it into a list
 * with Separator header rows, or merge it into one filter-to-text map. GetReportDescription starts
 * from the merged map and appends the report argument. The LDAP display-name map is read from an
 * XML file on first access, and MailServerSettings is loaded from CurrentDomainName on first read,
 * so that field must be set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace CommonLibrary
{
   /// <summary>
   /// Static-only holder. Every member is static, so all state here is shared by the whole process.
   /// The lazy getters have no locking, so two threads making the first access together may each
   /// build a catalog, and the last assignment wins.
   /// </summary>
   public class CurrentSettings
    {
       
       /// <summary>
       /// Cache behind MailServerSettings. While it stays null, the next read of the property loads
       /// the configuration again.
       /// </summary>
       private static MailServerConfiguration mailServerSettings;
       
       /// <summary>
       /// Loads the mail server configuration on first read and returns the same instance
       /// afterwards. Assigning a value through the setter replaces the cache. Assigning null makes
       /// the next read load again.
       /// </summary>
       public static MailServerConfiguration MailServerSettings
        {
           get
           {
               // The configuration is loaded only when the cache is empty. Changing
               // CurrentDomainName after the first read has no effect until the cache is cleared
               // through the setter.
               if (mailServerSettings == null)
               {
                   // Uses the domain name current at the moment of the first read. If
                   // CurrentDomainName is still empty here, Load receives the empty string.
                   mailServerSettings
                       = MailServerConfiguration.Load(CurrentDomainName);
               }
               return mailServerSettings;
           }
           set
           {
               // Accepts any value, including null. A null value resets the cache, so the next get
               // calls Load again with the then-current CurrentDomainName.
               mailServerSettings = value;
           }
        }

       

       /// <summary>
       /// Domain whose mail settings MailServerSettings loads. Starts as the empty string, not
       /// null, so string operations on it do not fail before it is assigned.
       /// </summary>
       public static string CurrentDomainName = string.Empty;

       /// <summary>
       /// Starts as the empty string. Within this class it is only stored and never read.
       /// </summary>
       public static string CurrentDomainController = string.Empty;

       /// <summary>
       /// Scope whose Username becomes CurrentLogonName. While this is null, the name of the
       /// process's own Windows user is used instead.
       /// </summary>
       public static ScopeManagement CurrentScope;

       /// <summary>
       /// Evaluated on every read and not cached, so assigning or clearing CurrentScope changes the
       /// result straight away. With no scope it returns Environment.UserName, the account running
       /// the process.
       /// </summary>
       public static string CurrentLogonName { get { return CurrentScope != null ? CurrentScope.Username : Environment.UserName; } }

       /// <summary>
       /// Starts as the empty string and is only stored by this class. It is separate from
       /// CurrentDomainName, which is what the mail settings load uses.
       /// </summary>
       public static string LocalDomainName = string.Empty;

       private static Dictionary<ObjectType, string> objectTypesDisplayNames;
       /// <summary>
       /// Maps each object type to a text key used for display. The map is built once on first read
       /// and then shared, so a caller that edits the returned dictionary changes it for everyone.
       /// </summary>
       public static Dictionary<ObjectType, string> ObjectTypesDisplayNames
       {
           get
           {
               // Built lazily. The field is assigned before it is filled, and the indexer is used,
               // so a repeated type would overwrite its earlier text rather than throw.
               if (objectTypesDisplayNames == null)
               {
                   objectTypesDisplayNames = new Dictionary<ObjectType, string>();
                   objectTypesDisplayNames[ObjectType.User] = "USERS";
                   objectTypesDisplayNames[ObjectType.Group] = "GROUPS";
                   objectTypesDisplayNames[ObjectType.Computer] = "COMPUTERS";
                   objectTypesDisplayNames[ObjectType.Contact] = "CONTACTS";
                   objectTypesDisplayNames[ObjectType.OrganizationalUnit] = "OUS";
                   objectTypesDisplayNames[ObjectType.GroupPolicyContainer] = "GPOS";
                   objectTypesDisplayNames[ObjectType.msDS_PasswordSettings] = "PASSWORD_SETTING_OBJECTS";
                   objectTypesDisplayNames[ObjectType.Security] = "SECURITY";
                   objectTypesDisplayNames[ObjectType.Ntfs] = "FOLDERS";
                   objectTypesDisplayNames[ObjectType.printQueue] = "PRINTERS";
                   objectTypesDisplayNames[ObjectType.Exch_MailBox] = "EXCH_MAIL_BOX";
                   objectTypesDisplayNames[ObjectType.Exch_DistGroup] = "EXCH_DIST_GROUP";
                   objectTypesDisplayNames[ObjectType.Exch_DistList] = "EXCH_DIST_LIST";
                   objectTypesDisplayNames[ObjectType.Exch_Contact] = "EXCH_CONTACT";
                   objectTypesDisplayNames[ObjectType.Exch_MailUser] = "EXCH_MAILUSER";
                   // InetOrgPerson gets a display name, but none of the three category switches
                   // below has a case for it. Its filter lookups therefore return empty results,
                   // and GetActionsByCategory returns no actions for it.
                   objectTypesDisplayNames[ObjectType.InetOrgPerson] = "INETORGPERSONS";
               }
               
               return objectTypesDisplayNames;
           }
       }

       /// <summary>
       /// One lazily built cache per catalog getter below. Each stays null until its property is
       /// first read and is never rebuilt afterwards, because no code here sets any of them back to
       /// null.
       /// </summary>
       private static Dictionary<string, Dictionary<AvailableFilters, string>> userFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> mailboxFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> mailUserFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> mailContactFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> distGroupFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> distListFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> groupFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> computerFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> contactFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> ouFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> gpoFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> psoFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> printerFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> securityFilter;
       private static Dictionary<string, Dictionary<AvailableFilters, string>> ntfsFilter;

       /// <summary>
       /// Builds a fresh SearchSetting with entries for four object types (User, Group, Computer,
       /// Contact), each with the same column mapping. A new object is returned on every call, so
       /// callers may change it freely.
       /// </summary>
       private static SearchSetting GetDefaultSearchSettings()
        {
            SearchSetting defaultSearchSetting = new SearchSetting();

            // Column slots "propertyData" to "propertyData4" map to the attribute names shown. All
            // four types use SamAccountName for the first slot.
            ObjTypeSearchSetting userSearch = new ObjTypeSearchSetting();
            userSearch.objType = ObjectType.User;
            userSearch.propColList["propertyData"] = "SamAccountName";
            userSearch.propColList["propertyData2"] = "Property2";
            userSearch.propColList["propertyData3"] = "Property3";
            userSearch.propColList["propertyData4"] = "Property4";
            // Only the first column gets an entry in propertyWidSearchMode, with the value 1. The
            // other three slots have no entry, so any lookup for them must cope with a missing
            // key.
            userSearch.propertyWidSearchMode["propertyData"] = 1;
            
            // The same isNeedAnd value, false, is set on all four per-type settings.
            userSearch.isNeedAnd = false;
            // The indexer is used, so setting the same ObjectType twice would keep the last
            // setting. searchPars, propColList and propertyWidSearchMode must already exist after
            // construction for these writes to succeed.
            defaultSearchSetting.searchPars[ObjectType.User] = userSearch;

            ObjTypeSearchSetting groupSearch = new ObjTypeSearchSetting();
            groupSearch.objType = ObjectType.Group;
            groupSearch.propColList["propertyData"] = "SamAccountName";
            groupSearch.propColList["propertyData2"] = "Property2";
            groupSearch.propColList["propertyData3"] = "Property3";
            groupSearch.propColList["propertyData4"] = "Property4";
            groupSearch.propertyWidSearchMode["propertyData"] = 1;
            groupSearch.isNeedAnd = false;
            defaultSearchSetting.searchPars[ObjectType.Group] = groupSearch;

            ObjTypeSearchSetting compSearch = new ObjTypeSearchSetting();
            compSearch.objType = ObjectType.Computer;
            compSearch.propColList["propertyData"] = "SamAccountName";
            compSearch.propColList["propertyData2"] = "Property2";
            compSearch.propColList["propertyData3"] = "Property3";
            compSearch.propColList["propertyData4"] = "Property4";
            compSearch.propertyWidSearchMode["propertyData"] = 1;
            compSearch.isNeedAnd = false;
            defaultSearchSetting.searchPars[ObjectType.Computer] = compSearch;
     
            // Contact uses the same column layout as the other three types, including
            // SamAccountName as its first column.
            ObjTypeSearchSetting contSearch = new ObjTypeSearchSetting();
            contSearch.objType = ObjectType.Contact;
            contSearch.propColList["propertyData"] = "SamAccountName";
            contSearch.propColList["propertyData2"] = "Property2";
            contSearch.propColList["propertyData3"] = "Property3";
            contSearch.propColList["propertyData4"] = "Property4";
	    contSearch.propertyWidSearchMode["propertyData"] = 1;
            contSearch.isNeedAnd = false;
            defaultSearchSetting.searchPars[ObjectType.Contact] = contSearch;
     
     	    return defaultSearchSetting;
        }

       /// <summary>
       /// User filter catalog. It maps a group key to an ordered set of filters, each paired with
       /// its display text. Built once on first read and shared afterwards.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> UserFiltersListHierarchial
       {
           get
           {

               // Built only while the cache is null. Later reads skip straight to the return and
               // hand back the same instance.
               if (userFilter == null)
               {
                   // The field is assigned before the groups are added, so if an Add threw
                   // partway, later reads would return the partly filled dictionary without trying
                   // to build it again.
                   userFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   // Dictionary.Add throws ArgumentException on a repeated key. Each filter must
                   // therefore appear only once within a group, or the first read of this property
                   // fails.
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.All, "ReportOptions_AllUsers");
                   options.Add(AvailableFilters.Enabled, "ReportOptions_Enabled_Users");
                   options.Add(AvailableFilters.EnabledExceptExpired, "USERS_ENABLEDEXCEPTEXPIRED");
                   options.Add(AvailableFilters.Disabled, "ReportOptions_Disabled_Users");
                   options.Add(AvailableFilters.Locked, "ReportOptions_Locked_Accounts");
                   options.Add(AvailableFilters.LockedOut, "ReportOptions_Lockout_Accounts");
                   options.Add(AvailableFilters.Unlocked, "ReportOptions_Unlocked_Accounts");
                   options.Add(AvailableFilters.WithLogonScript, "ReportOptions_WithLogonScript");
                   options.Add(AvailableFilters.WithoutLogonScript, "ReportOptions_WithoutLogonScript");
                   options.Add(AvailableFilters.SmartCardEnabled, "ReportOptions_SmartCardEnabled");
                   options.Add(AvailableFilters.DontReqKerberosPreauth, "ReportOptions_DontReqKerberosPreauth");
                   // The outer Add also throws on a repeated group name, so group keys must be
                   // unique within one catalog. The same key, such as USERS_ACCESS, may be reused
                   // across different catalogs.
                   userFilter.Add("USERS_ATTRIBUTE", options);

                   // A new inner dictionary is needed for every group because the outer dictionary
                   // keeps a reference to each one. Clearing and reusing the previous instance
                   // would change the group already stored.
                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.PasswordExpired, "ReportOptions_PasswordExpired_Users");
                   options.Add(AvailableFilters.PasswordGonnaExpire, "ReportOptions_UsersPasswordWillExpire");
                   options.Add(AvailableFilters.PasswordSetInLastXDays, "ReportOptions_PasswordSetInXDays");
                   options.Add(AvailableFilters.PasswordNotSetInLastXDays, "ReportOptions_PasswordNotSetForXDays");
                   options.Add(AvailableFilters.PasswordSetInDuration, "USERS_PASSWORD_SET_FOR_THE_LAST_X_DAY");
                   options.Add(AvailableFilters.PasswordNotSetInDuration, "USERS_PASSWORD_NOT_SET_FOR_THE_LAST_X_DAY");
                   options.Add(AvailableFilters.PasswordNeverExpireUsers, "ReportOptions_PasswordNeverExpire_Users");
                   options.Add(AvailableFilters.PasswordToChangeNextTime, "ReportOptions_PasswordToChangeNxtTime");
                   options.Add(AvailableFilters.UsersByBadPasswordDuration, "ReportOptions_UsersByBadPwdDuration");
                   options.Add(AvailableFilters.UsersByBadPasswordCount, "ReportOptions_UsersByBadPwdCount");
                   userFilter.Add("USERS_PASSWORD", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.LoggedOnInLastXDays, "ReportOptions_UsersLoggedInLastXDays");
                   options.Add(AvailableFilters.NotLoggedOnInXDays, "ReportOptions_UsersNotLoggedInLastXDays");
                   options.Add(AvailableFilters.LogonReportByTimestamp, "ReportOptions_UsersLoggedInDuration");
                   options.Add(AvailableFilters.NotLogonReportByTimestamp, "ReportOptions_UsersNotLoggedInDuration");
                   options.Add(AvailableFilters.NeverLoggedOn, "ReportOptions_NeverLoggedInUsers");
                   options.Add(AvailableFilters.NeverLoggedOnExceptExpired, "USERS_NEVERLOGGEDONEXCEPTEXPIRED");
                   options.Add(AvailableFilters.UsersByLogonCount, "ReportOptions_UsersByLogonCount");

                   userFilter.Add("USERS_LOGON", options);

                   options = new Dictionary<AvailableFilters, string>();

                   options.Add(AvailableFilters.Managers, "ReportOptions_Manager");
                   options.Add(AvailableFilters.ByManager, "ReportOptions_DirectReports");
                   options.Add(AvailableFilters.WithoutManager, "ReportOptions_WithoutManager");

                   userFilter.Add("USERS_MANAGER", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ByMember, "ReportOptions_MemberOf");
                   options.Add(AvailableFilters.WithoutMemberOf, "ReportOptions_WithoutMemberOf");
                   options.Add(AvailableFilters.UsersMoreThanOneGroup, "ReportOptions_MemberOfMoreThanOneGroup");

                   userFilter.Add("USERS_GROUPS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.DialinAllowed, "ReportOptions_DialInAllowed");
                   options.Add(AvailableFilters.DialinDenied, "ReportOptions_DialInDenied");

                   userFilter.Add("USERS_REMOTEACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   // This group is filled through the indexer instead of Add. Here a repeated
                   // filter would overwrite its earlier text silently rather than throw.
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";

                   userFilter.Add("USERS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.AccountExpired, "ReportOptions_AccountExpired_Users");
                   options.Add(AvailableFilters.AccountNeverExpires, "ReportOptions_AccountNeverExpire_Users");
                   options.Add(AvailableFilters.AccountGonnaExpire, "ReportOptions_AccountWillExpire_Users");

                   // Within a group the filters appear in GetRowDisplayFilterByCategory in the
                   // dictionary's enumeration order. The Duration and LastXDays variants here are
                   // therefore listed in the order they are added.
                   options.Add(AvailableFilters.CreatedInDuration, "USER_CREATEDINDURATION");
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_UsersCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_UsersNotCreatedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_UsersModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_UsersNotModifiedInLastXDays");
                   options.Add(AvailableFilters.DeletedFromContainerByDuration, "Options_DeletedfromContainerByDuration");
                   options.Add(AvailableFilters.DeletedInDuration, "ReportOptions_DeletedByDurations");
                   userFilter.Add("USERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   // The filter with the special description format: GetReportDescription expects
                   // an object array of three items for it, where the second item is a boxed int
                   // of SearchMode flags.
                   options.Add(AvailableFilters.ListBySpecificAttrWithSpecificValue, "ReportOptions_Specificvalues_Attribute");
                   userFilter.Add("USERS_ATTRIBUTES", options);
               }
               return userFilter;

           }
       }

       /// <summary>
       /// Exchange mailbox filter catalog. Built on first read, like the user catalog, and shared
       /// afterwards. It reuses several user groups (access, account, password, attributes) under
       /// the same group keys.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> ExMailBoxFiltersListHierarchial
       {
           get
           {

               if (mailboxFilter == null)
               {
                   mailboxFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.All, "ExReport_AllMailBox");
                   options.Add(AvailableFilters.ExHidedenFromAddressLists, "ExReport_HidedFromAddressList"); 
		   options.Add(AvailableFilters.Enabled, "ExReport_EnabledMailBox");
                   options.Add(AvailableFilters.Disabled, "ExReport_DisabledMailBox");
                   options.Add(AvailableFilters.Locked, "ReportOptions_Locked_Accounts"); 
		   options.Add(AvailableFilters.LockedOut, "ExReport_LockoutMailboxes"); 
		   options.Add(AvailableFilters.Unlocked, "Here");
                   options.Add(AvailableFilters.WithLogonScript, "ExReport_WithLogonScript"); 
		   options.Add(AvailableFilters.WithoutLogonScript, "ExReport_WithoutLogonScript"); 
		   // Group key for the general mailbox attribute filters. It is also used as a group name
		   // by the other Exchange catalogs, each in its own dictionary.
		   mailboxFilter.Add("ExAttribute_Attribute", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExUserMailbox, "ExReport_UserMailBox");
                   options.Add(AvailableFilters.ExRoomMailbox, "ExReport_RoomMailBox");
                   options.Add(AvailableFilters.ExEquipmentMailbox, "ExReport_EquipmentMailBox");
                   options.Add(AvailableFilters.ExLinkedMailbox, "ExReport_LinkedMailBox");
                   // Mailbox kind filters (user, room, equipment, linked). These four filters
                   // exist only in this catalog.
                   mailboxFilter.Add("ExMailBoxType", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExOWAEnabled, "ExReport_OWAEnabled");
                   options.Add(AvailableFilters.ExOWADisabled, "ExReport_OWADisabled");
                   options.Add(AvailableFilters.ExActiveSyncEnabled, "ExReport_ActiveSyncEnabled");
                   options.Add(AvailableFilters.ExActiveSyncDisabled, "ExReport_ActiveSyncDisabled");
                   options.Add(AvailableFilters.ExUnifiedEnabled, "ExReport_OneWayMessagingEnabled");
                   options.Add(AvailableFilters.ExUnifiedDisabled, "ExReport_OneWayMessagingDisabled");
                   options.Add(AvailableFilters.ExMAPIEnabled, "ExReport_MAPIEnabled"); 
		   options.Add(AvailableFilters.ExMAPIDisabled, "ExReport_MAPIDisabled"); 
		   options.Add(AvailableFilters.ExPOP3Enabled, "ExReport_POP3Enabled"); 
		   options.Add(AvailableFilters.ExPOP3Disabled, "ExReport_POP3Disabled"); 
		   options.Add(AvailableFilters.ExIMAP4Enabled, "ExReport_IMAP4Enabled"); 
		   options.Add(AvailableFilters.ExIMAP4Disabled, "ExReport_IMAP4Disabled"); 
		   // Protocol and client feature switches, listed as enabled and disabled pairs.
		   mailboxFilter.Add("ExReport_AttributeFeatures", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExEmptySendOnBehalf, "ExReport_EmptySendOnBehalf");
                   options.Add(AvailableFilters.ExHasSendOnBehalf, "ExMailBox_HasSendOnBehalf");
                   options.Add(AvailableFilters.ExForwardingEnalbed, "ExReport_ForwardingEnalbed"); 
		   options.Add(AvailableFilters.ExForwardingDisalbed, "ExReport_ForwardingDisalbed"); 
		   options.Add(AvailableFilters.ExForwardingParticular, "ExReport_ForwardingParticular"); 
		   options.Add(AvailableFilters.ExForwardingBothEnabled, "ExReport_ForwardingBothEnabled"); 
		   options.Add(AvailableFilters.ExForwardingBothDisabled, "ExReport_ForwardingBothDisabled");
                   options.Add(AvailableFilters.ExRecipientLimitEnabled, "ExReport_RecipientLimitsEnabled"); 
		   options.Add(AvailableFilters.ExRecipientLimitDisabled, "ExReport_RecipientLimitsDisabled");
                   // For ExRecipientLimit, GetReportDescription treats the argument of a mailbox
                   // or mail user report as a two-item array and shows both items separated by a
                   // space.
                   options.Add(AvailableFilters.ExRecipientLimit, "ExMailBox_RecipentLimit");
                   options.Add(AvailableFilters.ExSendMsgSizeEnabled, "ExReport_EnabledSendMsgSize");
                   options.Add(AvailableFilters.ExSendMsgSizeDisabled, "ExReport_DisabledSendMsgSize");
                   // ExSendMsgSize and ExRecipientLimit appear only in this catalog. They still
                   // share the two-item argument format in GetReportDescription.
                   options.Add(AvailableFilters.ExSendMsgSize, "ExMailBox_SendMsgSize");
                   options.Add(AvailableFilters.ExReceiveSizeEnabled, "ExReport_EnabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSizeDisabled, "ExReport_DisabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSize, "ExMailBox_ReceiveSize");
                   options.Add(AvailableFilters.ExAcceptAllSet, "ExReport_AcceptieveAllSet");
                   options.Add(AvailableFilters.ExAcceptAllNotSet, "ExReport_AcceptieveAllNotSet"); 
		   options.Add(AvailableFilters.ExAcceptParticular, "ExReport_AcceptiveParticular"); 
		   options.Add(AvailableFilters.ExRequireAllSenderAuth, "ExReport_RequireAllSenderAuth"); 
		   options.Add(AvailableFilters.ExRejectNoneSet, "ExReport_RejectNoneSet"); 
		   options.Add(AvailableFilters.ExRejectNoneNotSet, "ExReport_RejectNoneNotSet");
                   options.Add(AvailableFilters.ExRejectParticular, "ExReport_RejectParticular");
                   // Delivery restriction and size filters. This group key is shared with the mail
                   // user, mail contact and distribution catalogs.
                   mailboxFilter.Add("ExMailBoxAdvancedDetail", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExManagedFolderPolicyEnabled, "ExReport_ManagedFolderPolicyEnabled"); 
		   options.Add(AvailableFilters.ExManagedFolderPolicyDisabled, "ExReport_ManagedFolderPolicyDisabled"); 
		   options.Add(AvailableFilters.ExDefStorageQuotaEnabled, "ExReport_StorageQuotaEnabled"); 
		   options.Add(AvailableFilters.ExDefStorageQuotaDisabled, "ExReport_StorageQuotaDisabled");
                   options.Add(AvailableFilters.ExStoreIssueWarning, "ExReport_StoreIssueWarningQuota"); 
		   options.Add(AvailableFilters.ExStoreProhibitSend, "ExReport_ProhibitSendQuota"); 
		   options.Add(AvailableFilters.ExStoreProhibitSendReceive, "ExReport_ProhibitSndRecQuota"); 
		   options.Add(AvailableFilters.ExDefDeletedItemRetentionEnabled, "ExReport_RetentionPeriodEnabled"); 
		   options.Add(AvailableFilters.ExDefDeletedItemRetentionDisabled, "ExReport_RetentionPeriodDisabled"); 
		   options.Add(AvailableFilters.ExDontDeleteItemsUntilBackup, "ExReport_OnlyDelItemBackupEnabled");
		   // Storage quota and retention filters. They appear only in this catalog.
		   mailboxFilter.Add("ExReport_StorageLimits", options);

                   options = new Dictionary<AvailableFilters, string>();
                   // Uses the indexer, like every access group. The text pair is the same one the
                   // user catalog uses.
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   mailboxFilter.Add("USERS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.AccountExpired, "ReportOptions_AccountExpired_Users");
                   options.Add(AvailableFilters.AccountNeverExpires, "ReportOptions_AccountNeverExpire_Users");
                   options.Add(AvailableFilters.AccountGonnaExpire, "ReportOptions_AccountWillExpire_Users");
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_UsersCreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_UsersNotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_UsersModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_UsersNotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   // Same account filter set as the user catalog, without the deletion filters.
                   mailboxFilter.Add("USERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.PasswordExpired, "ReportOptions_PasswordExpired_Users");
                   options.Add(AvailableFilters.PasswordGonnaExpire, "ReportOptions_UsersPasswordWillExpire");
                   options.Add(AvailableFilters.PasswordSetInDuration, "USERS_PASSWORD_SET_FOR_THE_LAST_X_DAY");
                   options.Add(AvailableFilters.PasswordNotSetInDuration, "USERS_PASSWORD_NOT_SET_FOR_THE_LAST_X_DAY");
                   options.Add(AvailableFilters.PasswordSetInLastXDays, "ReportOptions_PasswordSetInXDays");
                   options.Add(AvailableFilters.PasswordNotSetInLastXDays, "ReportOptions_PasswordNotSetForXDays");
                   options.Add(AvailableFilters.PasswordNeverExpireUsers, "ReportOptions_PasswordNeverExpire_Users");
                   options.Add(AvailableFilters.PasswordCannotChangeUsers, "ReportOptions_PasswordCannotChange_Users");
                   options.Add(AvailableFilters.PasswordToChangeNextTime, "ReportOptions_PasswordToChangeNxtTime");
                   options.Add(AvailableFilters.UsersByBadPasswordDuration, "ReportOptions_UsersByBadPwdDuration");
                   options.Add(AvailableFilters.UsersByBadPasswordCount, "ReportOptions_UsersByBadPwdCount");
                   // Unlike the user catalog, this password group also includes
                   // PasswordCannotChangeUsers.
                   mailboxFilter.Add("USERS_PASSWORD", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ListBySpecificAttrWithSpecificValue, "ReportOptions_Specificvalues_Attribute");
                   mailboxFilter.Add("USERS_ATTRIBUTES", options);
               }
               return mailboxFilter;

           }
       }

       /// <summary>
       /// Exchange mail user filter catalog. Built once on first read and shared afterwards. Its
       /// attribute group adds the MapiRTF filter triple.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> ExMailUserFiltersListHierarchial
       {
           get
           {
               if (mailUserFilter == null)
               {
                   mailUserFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.All, "ExReport_AllMailUser");
                   options.Add(AvailableFilters.ExHidedenFromAddressLists, "ExReport_HidedFromAddressList"); 
		   options.Add(AvailableFilters.Enabled, "ExReport_EnabledMailBox");
                   options.Add(AvailableFilters.Disabled, "ExReport_DisabledMailBox");
                   options.Add(AvailableFilters.Locked, "ReportOptions_Locked_Accounts"); 
		   options.Add(AvailableFilters.LockedOut, "ExReport_LockoutMailboxes"); 
		   options.Add(AvailableFilters.Unlocked, "ReportOptions_Unlocked_Accounts"); 
		   // Three MapiRTF states (enabled, disabled, default) are offered as separate filters.
		   options.Add(AvailableFilters.ExMapiRTFEnabled, "ExReport_EnabledMapiRTF");
                   options.Add(AvailableFilters.ExMapiRTFDisabled, "ExReport_DisabledMapiRTF");
                   options.Add(AvailableFilters.ExMapiRTFDefault, "ExReport_DefaultMapiRTF");
                   mailUserFilter.Add("ExAttribute_Attribute", options);
                   
                   options = new Dictionary<AvailableFilters, string>();
                   // Receive size and sender acceptance filters. This catalog has no send size or
                   // recipient limit filters, although GetReportDescription also handles those for
                   // the mail user type.
                   options.Add(AvailableFilters.ExReceiveSizeEnabled, "ExReport_EnabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSizeDisabled, "ExReport_DisabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSize, "ExMailBox_ReceiveSize");
                   options.Add(AvailableFilters.ExAcceptAllSet, "ExReport_AcceptieveAllSet");
                   options.Add(AvailableFilters.ExAcceptAllNotSet, "ExReport_AcceptieveAllNotSet"); 
		   options.Add(AvailableFilters.ExAcceptParticular, "ExReport_AcceptiveParticular"); 
		   options.Add(AvailableFilters.ExRequireAllSenderAuth, "ExReport_RequireAllSenderAuth"); 
		   options.Add(AvailableFilters.ExRejectNoneSet, "ExReport_RejectNoneSet"); 
		   options.Add(AvailableFilters.ExRejectNoneNotSet, "ExReport_RejectNoneNotSet"); 
		   options.Add(AvailableFilters.ExRejectParticular, "ExReport_RejectParticular");
                   mailUserFilter.Add("ExMailBoxAdvancedDetail", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   mailUserFilter.Add("USERS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.AccountExpired, "ReportOptions_AccountExpired_Users");
                   options.Add(AvailableFilters.AccountNeverExpires, "ReportOptions_AccountNeverExpire_Users");
                   options.Add(AvailableFilters.AccountGonnaExpire, "ReportOptions_AccountWillExpire_Users");
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_UsersCreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_UsersNotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_UsersModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_UsersNotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   // Account expiry and creation or modification filters, added in the same order
                   // as in the mailbox catalog.
                   mailUserFilter.Add("USERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.PasswordExpired, "ReportOptions_PasswordExpired_Users");
                   options.Add(AvailableFilters.PasswordGonnaExpire, "ReportOptions_UsersPasswordWillExpire");
                   options.Add(AvailableFilters.PasswordSetInLastXDays, "ReportOptions_PasswordSetInXDays");
                   options.Add(AvailableFilters.PasswordNotSetInLastXDays, "ReportOptions_PasswordNotSetForXDays");
                   options.Add(AvailableFilters.PasswordSetInDuration, "USERS_PASSWORD_SET_FOR_THE_LAST_X_DAY");
                   options.Add(AvailableFilters.PasswordNotSetInDuration, "USERS_PASSWORD_NOT_SET_FOR_THE_LAST_X_DAY");
                   options.Add(AvailableFilters.PasswordNeverExpireUsers, "ReportOptions_PasswordNeverExpire_Users");
                   options.Add(AvailableFilters.PasswordCannotChangeUsers, "ReportOptions_PasswordCannotChange_Users");
                   options.Add(AvailableFilters.PasswordToChangeNextTime, "ReportOptions_PasswordToChangeNxtTime");
                   options.Add(AvailableFilters.UsersByBadPasswordDuration, "ReportOptions_UsersByBadPwdDuration");
                   options.Add(AvailableFilters.UsersByBadPasswordCount, "ReportOptions_UsersByBadPwdCount");
                   mailUserFilter.Add("USERS_PASSWORD", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ListBySpecificAttrWithSpecificValue, "ReportOptions_Specificvalues_Attribute");
                   mailUserFilter.Add("USERS_ATTRIBUTES", options);
               }
               return mailUserFilter;

           }
       }
       /// <summary>
       /// Exchange mail contact filter catalog. It has no password group, and its account group has
       /// no expiry filters.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> ExMailContactFiltersListHierarchial
       {
           get
           {
               if (mailContactFilter == null)
               {
                   mailContactFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.All, "ExReport_AllMailContact");
                   options.Add(AvailableFilters.ExHidedenFromAddressLists, "ExReport_HidedFromAddressList"); 
		   options.Add(AvailableFilters.ExMapiRTFEnabled, "ExReport_EnabledMapiRTF");
                   options.Add(AvailableFilters.ExMapiRTFDisabled, "ExReport_DisabledMapiRTF");
                   options.Add(AvailableFilters.ExMapiRTFDefault, "ExReport_DefaultMapiRTF");
                   mailContactFilter.Add("ExAttribute_Attribute", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExReceiveSizeEnabled, "ExReport_EnabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSizeDisabled, "ExReport_DisabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSize, "ExMailBox_ReceiveSize");
                   options.Add(AvailableFilters.ExAcceptAllSet, "ExReport_AcceptieveAllSet");
                   options.Add(AvailableFilters.ExAcceptAllNotSet, "ExReport_AcceptieveAllNotSet"); 
		   options.Add(AvailableFilters.ExAcceptParticular, "ExReport_AcceptiveParticular"); 
		   options.Add(AvailableFilters.ExRequireAllSenderAuth, "ExReport_RequireAllSenderAuth"); 
		   options.Add(AvailableFilters.ExRejectNoneSet, "ExReport_RejectNoneSet"); 
		   options.Add(AvailableFilters.ExRejectNoneNotSet, "ExReport_RejectNoneNotSet"); 
		   options.Add(AvailableFilters.ExRejectParticular, "ExReport_RejectParticular");
                   mailContactFilter.Add("ExMailBoxAdvancedDetail", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   mailContactFilter.Add("USERS_ACCESS", options);

                   // Only creation and modification filters are offered here. Each is in both a
                   // LastXDays form and a Duration form.
                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_UsersCreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_UsersNotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_UsersModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_UsersNotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   mailContactFilter.Add("USERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ListBySpecificAttrWithSpecificValue, "ReportOptions_Specificvalues_Attribute");
                   mailContactFilter.Add("USERS_ATTRIBUTES", options);
               }
               return mailContactFilter;

           }
       }
       /// <summary>
       /// Exchange distribution group filter catalog. Built once on first read and shared
       /// afterwards. It adds moderation filters and join or leave approval filters.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> ExDistGroupFiltersListHierarchial
       {
           get
           {

               if (distGroupFilter == null)
               {
                   distGroupFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.All, "ExReport_AllDistGroup");
                   options.Add(AvailableFilters.ExHidedenFromAddressLists, "ExReport_HidedFromAddressList"); 
		   options.Add(AvailableFilters.ExDistExpServerSet, "ExReport_DistGrpExpServerSet");
                   options.Add(AvailableFilters.ExDistExpServerNotSet, "ExReport_DistGrpExpServerNotSet");
                   options.Add(AvailableFilters.ExOOFToOrigEnabled, "ExReport_OOF_To_OrigEnabled"); 
		   options.Add(AvailableFilters.ExOOFToOrigDisabled, "ExReport_OOF_To_OrigDisabled"); 
		   options.Add(AvailableFilters.ExDistSendDelivManager, "ExReport_DistGrpSendDelivMan"); 
		   options.Add(AvailableFilters.ExDistSendDelivOriginator, "ExReport_DistGrpSendDelivOrg"); 
		   options.Add(AvailableFilters.ExDistDoNotSendDeliv, "ExReport_DistGrpSendDelivNone");
                   distGroupFilter.Add("ExAttribute_Attribute", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExReceiveSizeEnabled, "ExReport_EnabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSizeDisabled, "ExReport_DisabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSize, "ExMailBox_ReceiveSize");
                   options.Add(AvailableFilters.ExAcceptAllSet, "ExReport_AcceptieveAllSet");
                   options.Add(AvailableFilters.ExAcceptAllNotSet, "ExReport_AcceptieveAllNotSet"); 
		   options.Add(AvailableFilters.ExAcceptParticular, "ExReport_AcceptiveParticular"); 
		   options.Add(AvailableFilters.ExRequireAllSenderAuth, "ExReport_RequireAllSenderAuth"); 
		   options.Add(AvailableFilters.ExRejectNoneSet, "ExReport_RejectNoneSet"); 
		   options.Add(AvailableFilters.ExRejectNoneNotSet, "ExReport_RejectNoneNotSet"); 
		   options.Add(AvailableFilters.ExRejectParticular, "ExReport_RejectParticular"); 
		   // Moderation filters are added to the same delivery restrictions group rather than to a
		   // group of their own.
		   options.Add(AvailableFilters.ExModeratorApproveEnabled, "ExReport_ModrtorApproveEnabled");
                   options.Add(AvailableFilters.ExModeratorApproveDisabled, "ExReport_ModrtorApproveDisabled");
                   options.Add(AvailableFilters.ExOwnersAsModerator, "ExReport_OwngrsAsModrtorEnabled"); 
		   options.Add(AvailableFilters.ExModeratorSpecified, "ExReport_ModeratorSpecified"); 
		   options.Add(AvailableFilters.ExModeratorGiven, "ExReport_ModeratorGiven"); 
		   options.Add(AvailableFilters.ExNoNeedApproval, "ExReport_NoNeedApproval"); 
		   options.Add(AvailableFilters.ExNotifyAllWhenDisapproved, "ExReport_NotifyAllModrt");
                   options.Add(AvailableFilters.ExNotifyOrgOnlyWhenDisapproved, "ExReport_NotifyOrgOnlyModrt");
                   options.Add(AvailableFilters.ExDontNotifyWhenDisapproved, "ExReport_DontNotifyModrt");
                   distGroupFilter.Add("ExMailBoxAdvancedDetail", options);

                   // Join and leave rules, each a combination of who may join and who may leave.
                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExAnyJoinAnyDisJoin, "ExReport_AnyJoinAnyDisJoin");
                   options.Add(AvailableFilters.ExAnyJoinDisJoinByOwner, "ExReport_AnyJoinByOwner");
                   options.Add(AvailableFilters.ExJoinByOwnerAnyDisJoin, "ExReport_JoinByOwnerDisJoinAny"); 
		   options.Add(AvailableFilters.ExJoinByOwnerDisJoinByOwner, "ExReport_JoinByOwnerDisJoinByOw"); 
		   options.Add(AvailableFilters.ExJoinByApprAnyDisJoin, "ExReport_JoinByApprovalAny"); 
		   options.Add(AvailableFilters.ExJoinByApprDisJoinByOwner, "ExReport_JoinByApprovalDisJoin");
                   distGroupFilter.Add("ExReport_JoinApprove", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   distGroupFilter.Add("USERS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_UsersCreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_UsersNotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_UsersModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_UsersNotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   distGroupFilter.Add("USERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ListBySpecificAttrWithSpecificValue, "ReportOptions_Specificvalues_Attribute");
                   distGroupFilter.Add("USERS_ATTRIBUTES", options);
               }
               return distGroupFilter;

           }
       }
       /// <summary>
       /// Exchange distribution list filter catalog. Its groups match the distribution group
       /// catalog, except that it has a recipient type group instead of the moderation and join
       /// groups.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> ExDistListFiltersListHierarchial
       {
           get
           {

               if (distListFilter == null)
               {
                   distListFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.All, "ExReport_AllDistList");
                   options.Add(AvailableFilters.ExHidedenFromAddressLists, "ExReport_HidedFromAddressList"); 
		   options.Add(AvailableFilters.ExDistExpServerSet, "ExReport_DistGrpExpServerSet");
                   options.Add(AvailableFilters.ExDistExpServerNotSet, "ExReport_DistGrpExpServerNotSet");
                   options.Add(AvailableFilters.ExOOFToOrigEnabled, "ExReport_OOF_To_OrigEnabled"); 
		   options.Add(AvailableFilters.ExOOFToOrigDisabled, "ExReport_OOF_To_OrigDisabled"); 
		   options.Add(AvailableFilters.ExDistSendDelivManager, "ExReport_DistGrpSendDelivMan"); 
		   options.Add(AvailableFilters.ExDistSendDelivOriginator, "ExReport_DistGrpSendDelivOrg");
                   options.Add(AvailableFilters.ExDistDoNotSendDeliv, "ExReport_DistGrpSendDelivNone");
                   distListFilter.Add("ExAttribute_Attribute", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ExReceiveSizeEnabled, "ExReport_EnabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSizeDisabled, "ExReport_DisabledReceiveSize");
                   options.Add(AvailableFilters.ExReceiveSize, "ExMailBox_ReceiveSize");
                   options.Add(AvailableFilters.ExAcceptAllSet, "ExReport_AcceptieveAllSet");
                   options.Add(AvailableFilters.ExAcceptAllNotSet, "ExReport_AcceptieveAllNotSet"); 
		   options.Add(AvailableFilters.ExAcceptParticular, "ExReport_AcceptiveParticular"); 
		   options.Add(AvailableFilters.ExRequireAllSenderAuth, "ExReport_RequireAllSenderAuth"); 
		   options.Add(AvailableFilters.ExRejectNoneSet, "ExReport_RejectNoneSet"); 
		   options.Add(AvailableFilters.ExRejectNoneNotSet, "ExReport_RejectNoneNotSet"); 
		   options.Add(AvailableFilters.ExRejectParticular, "ExReport_RejectParticular");
                   distListFilter.Add("ExMailBoxAdvancedDetail", options);

                   options = new Dictionary<AvailableFilters, string>();
                   // Recipient type filter: everything, or a specific set. The format of its
                   // report argument is not handled in GetReportDescription, so its description is
                   // just the text stored here.
                   options.Add(AvailableFilters.ExFilterAll, "ExReport_FilterAll");
                   options.Add(AvailableFilters.ExFilterSpecific, "ExReport_FilterSpecific");
                   distListFilter.Add("ExReport_FilterByRecipientType", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   distListFilter.Add("USERS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_UsersCreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_UsersNotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_UsersModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_UsersNotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   distListFilter.Add("USERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.ListBySpecificAttrWithSpecificValue, "ReportOptions_Specificvalues_Attribute");
                   distListFilter.Add("USERS_ATTRIBUTES", options);
               }
               return distListFilter;
           }
       }
       /// <summary>
       /// Active Directory group filter catalog. Its groups are filled mostly through the indexer,
       /// so a repeated filter in them overwrites rather than throws.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> GroupFiltersListHierarchial
       {
           get
           {
               if (groupFilter == null)
               {
                   groupFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   // The "all" group holds a single entry. In the flattened list it shows as a
                   // header row followed by one filter row.
                   options[AvailableFilters.All] = "ReportOptions_AllGroups";
                   groupFilter.Add("GROUPS_ATTRIBUTE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.BuiltinGroups] = "ReportOptions_Builtin_Groups";
                   options[AvailableFilters.SecurityGroups] = "ReportOptions_Security_Groups";
                   options[AvailableFilters.DomainLocalGroups] = "ReportOptions_Domain_LocalGroups";
                   options[AvailableFilters.DistributionGroups] = "ReportOptions_DistributionGroups";
                   options[AvailableFilters.GlobalDistributionGroups] = "ReportOptions_GlobalDistribution_Groups";
                   options[AvailableFilters.GlobalSecurityGroups] = "ReportOptions_GlobalSecurity_Groups";
                   options[AvailableFilters.UniversalDistributionGroups] = "ReportOptions_UniversalDistribution_Groups";
                   options[AvailableFilters.UniversalSecurityGroups] = "ReportOptions_UniversalSecurity_Groups";
                   options[AvailableFilters.DomainLocalDistributionGroups] = "ReportOptions_DomainLocalDistribution_Groups";
                   options[AvailableFilters.DomainLocalSecurityGroups] = "ReportOptions_DomainLocalSecurity_Groups";
                   // Group scope and type filters, ten entries in all.
                   groupFilter.Add("GROUPS_TYPE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ByManager] = "ReportOptions_Manage_Users";
                   options[AvailableFilters.WithoutManager] = "ReportOptions_WithoutManager_Users";
                   groupFilter.Add("GROUPS_MANAGER", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.WithoutMember] = "ReportOptions_WithoutMember_Groups";
                   options[AvailableFilters.WithoutMemberOf] = "ReportOptions_WithoutMemberOf_Groups";
                   options[AvailableFilters.ByMember] = "ReportOptions_Members_Groups";
                   options[AvailableFilters.HaveMember] = "ReportOptions_HaveMembers_Groups";
                   // Both the ByMember and HaveMember filters make GetReportDescription append the
                   // report argument in brackets.
                   groupFilter.Add("GROUPS_MEMBERS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_CreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_NotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_ModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_NotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   // This block mixes Add and the indexer. Only the Add calls would throw on a
                   // repeated filter.
                   options[AvailableFilters.DeletedInDuration] = "ReportOptions_DeletedInDuration";
                   options[AvailableFilters.DeletedFromContainerByDuration] = "Options_DeletedfromContainerByDuration";
                   groupFilter.Add("GROUPS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   groupFilter.Add("GROUPS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ListBySpecificAttrWithSpecificValue] = "ReportOptions_Specificvalues_Attribute";
                   groupFilter.Add("USERS_ATTRIBUTES", options);


               }
               return groupFilter;
           }
       }

       /// <summary>
       /// Computer filter catalog. Built once on first read and shared afterwards.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> ComputerFiltersListHierarchial
       {
           get
           {
               if (computerFilter == null)
               {
                   computerFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.All] = "ReportOptions_AllComputers";
                   options[AvailableFilters.Enabled] = "ReportOptions_EnabledComputers";
                   options[AvailableFilters.Disabled] = "ReportOptions_DisablededComputers";

                   // Computer-only filters sit in the attribute group together with the enabled
                   // and disabled filters.
                   options[AvailableFilters.TrustedForDelegation] = "ReportOptions_Computers_TrustedForDelegation";

                   options[AvailableFilters.DomainControllers] = "ReportOptions_DomainControllers";
                   options[AvailableFilters.WorkStations] = "ReportOptions_WorkStations";
                   computerFilter.Add("COMPUTERS_ATTRIBUTE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ByManager] = "ReportOptions_Manage_Computers";
                   options[AvailableFilters.WithoutManager] = "ReportOptions_WithoutManager_Computers";
                   computerFilter.Add("COMPUTERS_MANAGER", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.WithoutMemberOf] = "ReportOptions_WithoutMemberOf_Computers";
                   options[AvailableFilters.ByMember] = "ReportOptions_ByMemberOf_Computers";
                   computerFilter.Add("COMPUTERS_MEMBERS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   // For both logon filters, GetReportDescription appends the report argument,
                   // usually a day count, in brackets.
                   options[AvailableFilters.NotLoggedOnInXDays] = "ReportOptions_ComputersNotLoggedInLastXDays";
                   options[AvailableFilters.LoggedOnInLastXDays] = "ReportOptions_ComputersLoggedInLastXDays";
                   computerFilter.Add("COMPUTERS_LOGON", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_CreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_NotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_ModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_NotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   options[AvailableFilters.DeletedInDuration] = "ReportOptions_DeletedInDuration";
                   options[AvailableFilters.DeletedFromContainerByDuration] = "Options_DeletedfromContainerByDuration";
                   computerFilter.Add("COMPUTERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   computerFilter.Add("COMPUTERS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ListBySpecificAttrWithSpecificValue] = "ReportOptions_Specificvalues_Attribute";
                   computerFilter.Add("USERS_ATTRIBUTES", options);


               }
               return computerFilter;
           }
       }

       /// <summary>
       /// Contact filter catalog. It has the same group layout as the computer catalog, minus the
       /// logon group.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> ContactFiltersListHierarchial
       {
           get
           {
               if (contactFilter == null)
               {
                   contactFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.All] = "ReportOptions_AllContacts";

                   contactFilter.Add("CONTACTS_ATTRIBUTE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ByManager] = "ReportOptions_Manage_Contacts";
                   options[AvailableFilters.WithoutManager] = "ReportOptions_WithoutManager_Contacts";
                   contactFilter.Add("CONTACTS_MANAGER", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.WithoutMemberOf] = "ReportOptions_WithoutMemberOf_Contacts";
                   options[AvailableFilters.ByMember] = "ReportOptions_ByMemberOf_Contacts";
                   contactFilter.Add("CONTACTS_MEMBERS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_CreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_NotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_ModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_NotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");

                   options[AvailableFilters.DeletedInDuration] = "ReportOptions_DeletedInDuration";
                   options[AvailableFilters.DeletedFromContainerByDuration] = "Options_DeletedfromContainerByDuration";
                   contactFilter.Add("CONTACTS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   contactFilter.Add("CONTACTS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ListBySpecificAttrWithSpecificValue] = "ReportOptions_Specificvalues_Attribute";
                   contactFilter.Add("USERS_ATTRIBUTES", options);

               }
               return contactFilter;
           }
       }

       /// <summary>
       /// Organizational unit filter catalog. Built once on first read and shared afterwards.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> OUFiltersListHierarchial
       {
           get
           {
               if (ouFilter == null)
               {
                   ouFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.All] = "ReportOptions_AllOUs";
                   ouFilter.Add("OUS_ATTRIBUTE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ByManager] = "ReportOptions_Manage_OUs";
                   options[AvailableFilters.WithoutManager] = "ReportOptions_WithoutManager_OUs";
                   ouFilter.Add("OUS_MANAGER", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.EmptyContainers] = "ReportOptions_OUs_EmptyOUs";
                   // For ContainersBySize, GetReportDescription expects an array of three items
                   // and shows each item in its own brackets.
                   options[AvailableFilters.ContainersBySize] = "ReportOptions_OUs_OUsBysize";
                   ouFilter.Add("OUS_SIZE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   // The access texts for this catalog differ from the user access pair. They are
                   // shared with the password settings catalog.
                   options[AvailableFilters.Protected] = "ReportOptions_OUs_ProtectedGroups";
                   options[AvailableFilters.NotProtected] = "ReportOptions_OUs_NotProtectedGroups";
                   ouFilter.Add("OUS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_CreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_NotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_ModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_NotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   options[AvailableFilters.DeletedInDuration] = "ReportOptions_DeletedInDuration";
                   options[AvailableFilters.DeletedFromContainerByDuration] = "Options_DeletedfromContainerByDuration";
                   ouFilter.Add("OUS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ListBySpecificAttrWithSpecificValue] = "ReportOptions_Specificvalues_Attribute";
                   ouFilter.Add("USERS_ATTRIBUTES", options);


               }
               return ouFilter;
           }
       }
       /// <summary>
       /// Group policy filter catalog. Its account group has DeletedInDuration but not
       /// DeletedFromContainerByDuration.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> GPOFiltersListHierarchial
       {
           get
           {
               if (gpoFilter == null)
               {
                   gpoFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.All] = "ReportOptions_GPOs_AllGpos";
                   options[AvailableFilters.DisalbedGroupPolicies] = "ReportOptions_DisabledLinksGpos";
                   gpoFilter.Add("GPOS_ATTRIBUTE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_CreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_NotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_ModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_NotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   // DeletedInDuration makes GetReportDescription expect a two-item array and show
                   // it as "[from]    >    [to]".
                   options[AvailableFilters.DeletedInDuration] = "ReportOptions_DeletedInDuration";
                   gpoFilter.Add("GPOS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ListBySpecificAttrWithSpecificValue] = "ReportOptions_Specificvalues_Attribute";
                   gpoFilter.Add("USERS_ATTRIBUTES", options);

               }
               return gpoFilter;
           }
       }
       /// <summary>
       /// Password settings object filter catalog. Built once on first read and shared afterwards.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> PSOFiltersListHierarchial
       {
           get
           {
               if (psoFilter == null)
               {
                   psoFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.All] = "ReportOptions_PSOs_AllPsos";
                   options[AvailableFilters.PasswordComplexityEnabled] = "ReportOptions_PasswordComplexityEnabled";
                   options[AvailableFilters.PasswordComplexityDisabled] = "ReportOptions_PasswordComplexityDisabled";
                   options[AvailableFilters.PasswordReversibleEncryptionEnabled] = "ReportOptions_PasswordReversibleEncryptionEnabled";
                   options[AvailableFilters.PasswordReversibleEncryptionDisabled] = "ReportOptions_PasswordReversibleEncryptionDisabled";
                   options[AvailableFilters.AccountLockoutEnabled] = "ReportOptions_AccountLockoutEnabled";
                   options[AvailableFilters.AccountLockoutDisabled] = "ReportOptions_AccountLockoutDisabled";
                   options[AvailableFilters.PSONotApplied] = "ReportOptions_PSONotApplied";
                   options[AvailableFilters.PSOParticularApplied] = "ReportOptions_PSOParticularApplied";
                   psoFilter.Add("PSO_ATTRIBUTE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_OUs_ProtectedGroups";
                   options[AvailableFilters.NotProtected] = "ReportOptions_OUs_NotProtectedGroups";
                   psoFilter.Add("OUS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   // Only LastXDays forms are offered here, and there is no NotCreatedInLastXDays.
                   // Each is added through the indexer.
                   options[AvailableFilters.CreatedInLastXDays] = "ReportOptions_CreatedInLastXDays";
                   options[AvailableFilters.ModifiedInLastXDays] = "ReportOptions_ModifiedInLastXDays";
                   options[AvailableFilters.NotModifiedInLastXDays] = "ReportOptions_NotModifiedInLastXDays";
                   options[AvailableFilters.DeletedInDuration] = "ReportOptions_DeletedInDuration";
                   psoFilter.Add("PSO_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ListBySpecificAttrWithSpecificValue] = "ReportOptions_Specificvalues_Attribute";
                   psoFilter.Add("USERS_ATTRIBUTES", options);

               }
               return psoFilter;
           }
       }
       /// <summary>
       /// Printer filter catalog. It has an attribute group, an account group, an access group and
       /// the specific-attribute group.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> PrinterFiltersListHierarchial
       {
           get
           {
               if (printerFilter == null)
               {
                   printerFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.All] = "ReportOptions_Printers_AllPrnters";
                   options[AvailableFilters.WithMemberOf] = "ReportOptions_Printers_WithMemberOf";
                   options[AvailableFilters.WithoutManager] = "ReportOptions_Printers_WithoutManager";
                   printerFilter.Add("PRINTERS_ATTRIBUTE", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options.Add(AvailableFilters.CreatedInLastXDays, "ReportOptions_CreatedInLastXDays");
                   options.Add(AvailableFilters.CreatedInDuration, "ReportOptions_CreatedInDuration");
                   options.Add(AvailableFilters.NotCreatedInLastXDays, "ReportOptions_NotCreatedInLastXDays");
                   options.Add(AvailableFilters.NotCreatedInDuration, "ReportOptions_NotCreatedInDuration");
                   options.Add(AvailableFilters.ModifiedInLastXDays, "ReportOptions_ModifiedInLastXDays");
                   options.Add(AvailableFilters.ModifiedInDuration, "ReportOptions_Modified_Duration");
                   options.Add(AvailableFilters.NotModifiedInLastXDays, "ReportOptions_NotModifiedInLastXDays");
                   options.Add(AvailableFilters.NotModifiedInDuration, "ReportOptions_NotModifiedInDuration");
                   options[AvailableFilters.DeletedInDuration] = "ReportOptions_DeletedInDuration";
                   options[AvailableFilters.DeletedFromContainerByDuration] = "Options_DeletedfromContainerByDuration";
                   printerFilter.Add("PRINTERS_ACCOUNT", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Protected] = "ReportOptions_Protected_Users";
                   options[AvailableFilters.NotProtected] = "ReportOptions_Not_Protected_Users";
                   printerFilter.Add("PRINTERS_ACCESS", options);

                   options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ListBySpecificAttrWithSpecificValue] = "ReportOptions_Specificvalues_Attribute";
                   printerFilter.Add("USERS_ATTRIBUTES", options);
               }
               return printerFilter;
           }
       }
       /// <summary>
       /// Security permission filter catalog. It holds a single group with two filters.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> SecurityFiltersListHierarchial
       {
           get
           {
               if (securityFilter == null)
               {
                   securityFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.ObjectsUsableByAccounts] = "ReportOptions_Security_UsableByAccounts";
                   // For NonInheritalbeObjects, GetReportDescription appends the report argument
                   // in brackets.
                   options[AvailableFilters.NonInheritalbeObjects] = "ReportOptions_Security_NonInheritalbeObjects";
                   securityFilter.Add("SECURITY_PERMISSIONS", options);
               }
               return securityFilter;
           }
       }

       /// <summary>
       /// NTFS folder permission filter catalog. It holds a single group with three filters.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> NTFSFiltersListHierarchial
       {
           get
           {
               if (ntfsFilter == null)
               {
                   ntfsFilter = new Dictionary<string, Dictionary<AvailableFilters, string>>();
                   Dictionary<AvailableFilters, string> options = new Dictionary<AvailableFilters, string>();
                   options[AvailableFilters.Share] = "ReportOptions_NTFS_SharesOnly";
                   // FolderUsableByAccounts uses the same three-item argument format in
                   // GetReportDescription as ContainersBySize.
                   options[AvailableFilters.FolderUsableByAccounts] = "ReportOptions_NTFS_FoldersUsableByAccounts";
                   options[AvailableFilters.NonInheritableFolders] = "ReportOptions_NTFS_NonInheritableFolders";
                   ntfsFilter.Add("NTFS_PERMISSIONS", options);
               }
               return ntfsFilter;
           }
       }

       /// <summary>
       /// Turns the chosen catalog into one flat ordered list for row-based display. Each group
       /// produces a header row whose key is AvailableFilters.Separator and whose value is the
       /// group name, followed by that group's filters. The result is a new list, so callers may
       /// change it without touching the cache.
       /// </summary>
       public static List<KeyValuePair<AvailableFilters, string>> GetRowDisplayFilterByCategory(ObjectType objType)
       {
           List<KeyValuePair<AvailableFilters, string>> listFilters = new List<KeyValuePair<AvailableFilters, string>>();
           // Starting value for object types with no case below, such as InetOrgPerson. It makes
           // the loop run zero times, so those types get an empty list rather than null or an
           // exception.
           Dictionary<string, Dictionary<AvailableFilters, string>> filters = new Dictionary<string, Dictionary<AvailableFilters, string>>();
           switch (objType)
           {
               case ObjectType.User:
                   filters = UserFiltersListHierarchial;
                   break;
               case ObjectType.Group:
                   filters = GroupFiltersListHierarchial;
                   break;
               case ObjectType.Contact:
                   filters = ContactFiltersListHierarchial;
                   break;
               case ObjectType.Computer:
                   filters = ComputerFiltersListHierarchial;
                   break;
               case ObjectType.OrganizationalUnit:
                   filters = OUFiltersListHierarchial;
                   break;
               case ObjectType.GroupPolicyContainer:
                   filters = GPOFiltersListHierarchial;
                   break;
               case ObjectType.msDS_PasswordSettings:
                   filters = PSOFiltersListHierarchial;
                   break;
               case ObjectType.printQueue:
                   filters = PrinterFiltersListHierarchial;
                   break;
               case ObjectType.Security:
                   filters = SecurityFiltersListHierarchial;
                   break;
               case ObjectType.Ntfs:
                   filters = NTFSFiltersListHierarchial;
                   break;
               case ObjectType.Exch_MailBox:
                   filters = ExMailBoxFiltersListHierarchial;
                   break;
               case ObjectType.Exch_Contact:
                   filters = ExMailContactFiltersListHierarchial;
                   break;
               case ObjectType.Exch_MailUser:
                   filters = ExMailUserFiltersListHierarchial;
                   break;
               case ObjectType.Exch_DistGroup:
                   filters = ExDistGroupFiltersListHierarchial;
                   break;
               case ObjectType.Exch_DistList:
                   filters = ExDistListFiltersListHierarchial;
                   break;
           }

           // Example for ObjectType.Security: the result is the header (Separator,
           // "SECURITY_PERMISSIONS"), then ObjectsUsableByAccounts and NonInheritalbeObjects with
           // their texts. That is three rows from a catalog of one group with two filters.
           foreach (KeyValuePair<string, Dictionary<AvailableFilters, string>> keyVal in filters)
           {
               // Header rows reuse the filter key type, so consumers must check for Separator to
               // tell a header from a selectable filter.
               listFilters.Add(new KeyValuePair<AvailableFilters, string>(AvailableFilters.Separator, keyVal.Key));
               foreach (KeyValuePair<AvailableFilters, string> keyVal2 in keyVal.Value)
               {
                   listFilters.Add(new KeyValuePair<AvailableFilters, string>(keyVal2.Key, keyVal2.Value));
               }

           }
           return listFilters;
       }

       /// <summary>
       /// Returns the cached catalog for the object type itself, not a copy. Changing the returned
       /// dictionary or its groups changes what every later lookup sees. Types without a case get a
       /// new empty dictionary.
       /// </summary>
       public static Dictionary<string, Dictionary<AvailableFilters, string>> GetHierarchialDisplayFilterByCategory(ObjectType objType)
       {
           Dictionary<string, Dictionary<AvailableFilters, string>> filters = new Dictionary<string, Dictionary<AvailableFilters, string>>();
           switch (objType)
           {
               case ObjectType.User:
                   filters = UserFiltersListHierarchial;
                   break;
               case ObjectType.Group:
                   filters = GroupFiltersListHierarchial;
                   break;
               case ObjectType.Contact:
                   filters = ContactFiltersListHierarchial;
                   break;
               case ObjectType.Computer:
                   filters = ComputerFiltersListHierarchial;
                   break;
               case ObjectType.OrganizationalUnit:
                   filters = OUFiltersListHierarchial;
                   break;
               case ObjectType.GroupPolicyContainer:
                   filters = GPOFiltersListHierarchial;
                   break;
               case ObjectType.msDS_PasswordSettings:
                   filters = PSOFiltersListHierarchial;
                   break;
               case ObjectType.printQueue:
                   filters = PrinterFiltersListHierarchial;
                   break;
               case ObjectType.Security:
                   filters = SecurityFiltersListHierarchial;
                   break;
               case ObjectType.Ntfs:
                   filters = NTFSFiltersListHierarchial;
                   break;
               case ObjectType.Exch_MailBox:
                   filters = ExMailBoxFiltersListHierarchial;
                   break;
               case ObjectType.Exch_Contact:
                   filters = ExMailContactFiltersListHierarchial;
                   break;
               case ObjectType.Exch_MailUser:
                   filters = ExMailUserFiltersListHierarchial;
                   break;
               case ObjectType.Exch_DistGroup:
                   filters = ExDistGroupFiltersListHierarchial;
                   break;
               case ObjectType.Exch_DistList:
                   filters = ExDistListFiltersListHierarchial;
                   break;
           }
           // This switch matches the ones in GetRowDisplayFilterByCategory and
           // GetFilterByCategory. A new object type must be added to all three to be handled the
           // same way.
           return filters;
       }

       /// <summary>
       /// Merges every group of the chosen catalog into one filter-to-text map and drops the group
       /// names. GetReportDescription uses this map to find the starting text of a report
       /// description.
       /// </summary>
       public static Dictionary<AvailableFilters, string> GetFilterByCategory(ObjectType  objType)
       {
           Dictionary<AvailableFilters, string> dict = new Dictionary<AvailableFilters, string>();
           // Object types without a case keep this empty dictionary, so the merged result is empty
           // and a lookup in it throws KeyNotFoundException.
           Dictionary<string, Dictionary<AvailableFilters, string>> filters = new Dictionary<string, Dictionary<AvailableFilters, string>>();

           switch (objType)
           {
               case ObjectType.User:
                   filters = UserFiltersListHierarchial;
                   break;
               case ObjectType.Group:
                   filters = GroupFiltersListHierarchial;
                   break;
               case ObjectType.Contact:
                   filters = ContactFiltersListHierarchial;
                   break;
               case ObjectType.Computer:
                   filters = ComputerFiltersListHierarchial;
                   break;
               case ObjectType.OrganizationalUnit:
                   filters = OUFiltersListHierarchial;
                   break;
               case ObjectType.GroupPolicyContainer:
                   filters = GPOFiltersListHierarchial;
                   break;
               case ObjectType.msDS_PasswordSettings:
                   filters = PSOFiltersListHierarchial;
                   break;
               case ObjectType.printQueue:
                   filters = PrinterFiltersListHierarchial;
                   break;
               case ObjectType.Security:
                   filters = SecurityFiltersListHierarchial;
                   break;
               case ObjectType.Ntfs:
                   filters = NTFSFiltersListHierarchial;
                   break;
               case ObjectType.Exch_MailBox:
                   filters = ExMailBoxFiltersListHierarchial;
                   break;
               case ObjectType.Exch_Contact:
                   filters = ExMailContactFiltersListHierarchial;
                   break;
               case ObjectType.Exch_MailUser:
                   filters = ExMailUserFiltersListHierarchial;
                   break;
               case ObjectType.Exch_DistGroup:
                   filters = ExDistGroupFiltersListHierarchial;
                   break;
               case ObjectType.Exch_DistList:
                   filters = ExDistListFiltersListHierarchial;
                   break;
           }

           foreach (KeyValuePair<string, Dictionary<AvailableFilters, string>> keyVal in filters)
           {

               foreach (KeyValuePair<AvailableFilters, string> keyVal2 in keyVal.Value)
               {
                   // The indexer means that a filter appearing in more than one group keeps the
                   // text from the last group enumerated. No exception is thrown in that case.
                   dict[keyVal2.Key] = keyVal2.Value;
               }
               
           }
           return dict;
       }

        public static Dictionary<string, string> GetAttributesByFilterType(AvailableFilters filterType)
        {
            return new Dictionary<string, string>();
        }

        /// <summary>
        /// Builds a new map on every read and does not cache it, so callers may change the result
        /// without affecting later reads. The keys are numbered slot names and the values are
        /// attribute names.
        /// </summary>
        public static Dictionary<string, string> UserAttributes
        {
            get
            {
                Dictionary<string, string> retOptionList = new Dictionary<string, string>();
                retOptionList["Attribute4"] = "msNPAllowDialin";
                retOptionList["Attribute6"] = "Staleresult";
                retOptionList["Attribute14"] = "samAccountName";
                retOptionList["Attribute16"] = "LogonCount";
                retOptionList["Attribute19"] = "memberOf";
                return retOptionList;
            }
        }

        /// <summary>
        /// Same pattern as UserAttributes: a fresh map of numbered slot names to attribute names on
        /// every read.
        /// </summary>
        public static Dictionary<string, string> GroupAttributes
        {
            get
            {
                Dictionary<string, string> retOptionList = new Dictionary<string, string>();
                retOptionList["Attribute1"] = "Proxyaddress";
                retOptionList["Attribute8"] = "Samaccountname";
                retOptionList["Attribute11"] = "Managedby";
                retOptionList["Attribute12"] = "membersList";
                return retOptionList;
            }
        }

        /// <summary>
        /// A fresh map on every read. The slot numbers are specific to computers and do not match
        /// those in UserAttributes.
        /// </summary>
        public static Dictionary<string, string> ComputerAttributes
        {
            get
            {
                Dictionary<string, string> retOptionList = new Dictionary<string, string>();
                retOptionList["Attribute1"] = "Admincount";
                retOptionList["Attribute11"] = "memberOf";
                retOptionList["Attribute14"] = "lastLogonDate";
                retOptionList["Attribute17"] = "userAccountControl";
                return retOptionList;
            }
        }

        /// <summary>
        /// A fresh map on every read, with four contact slots.
        /// </summary>
        public static Dictionary<string, string> ContactAttributes
        {
            get
            {
                Dictionary<string, string> retOptionList = new Dictionary<string, string>();
                retOptionList["Attribute1"] = "Givenname";
                retOptionList["Attribute2"] = "Adminscount";
                retOptionList["Attribute10"] = "Mail";
                retOptionList["Attribute14"] = "memberOf";
                return retOptionList;
            }
        }

        /// <summary>
        /// Cache behind DicLdapDisplayMapping. Once it is non-null the XML file is never read
        /// again, even if the file later appears or changes.
        /// </summary>
        private static SortedDictionary<string, string> dicAttributealias;
        /// <summary>
        /// Maps LDAP attribute names to display names, read from the XML file at
        /// CommonVariables.GetLdapMapFilePath on first access. Lookups ignore case, and the keys
        /// enumerate in sorted order.
        /// </summary>
        public static SortedDictionary<string, string> DicLdapDisplayMapping
        {
            get
            {
                if (dicAttributealias == null)
                {
                    // The case-insensitive comparer makes lookups such as "SamAccountName" and
                    // "samaccountname" find the same entry. The ToLower applied to keys below
                    // changes how they are stored, not how they match.
                    dicAttributealias = new SortedDictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
                    // If the file is missing, the empty dictionary stays cached, and the mapping
                    // stays empty for the rest of the process.
                    if (System.IO.File.Exists(CommonVariables.GetLdapMapFilePath))
                    {

                        try
                        {
                            // Prohibiting DTDs makes the reader throw XmlException when it meets a
                            // DOCTYPE. With no resolver set, external resources are not fetched.
                            // Either failure is caught below.
                            XmlReaderSettings readerSettings = new XmlReaderSettings();
                            readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                            readerSettings.XmlResolver = null;
                            using (XmlReader reader = XmlReader.Create(CommonVariables.GetLdapMapFilePath, readerSettings))
                            {
                                // Loads the whole document. Each direct child element of the root
                                // becomes one entry; deeper elements and the root's own attributes
                                // are ignored.
                                XElement nodeModules = XElement.Load(reader);
                                foreach (XElement node in nodeModules.Elements())
                                {
                                    // A missing Name or DisplayName attribute is replaced by the
                                    // empty string, so such elements map under the key "" or to
                                    // the value "". A repeated Name overwrites the earlier entry,
                                    // so the last element wins.
                                    dicAttributealias[(node.Attribute("Name") ?? new XAttribute("Name", string.Empty)).Value.ToLower()]
                                        = (node.Attribute("DisplayName") ?? new XAttribute("DisplayName", string.Empty)).Value;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any read or parse error is written to the console and not rethrown.
                            // Entries added before the failure stay in the cached map, and no
                            // retry happens.
                            Console.Write(ex.Message);
                        }
                    }
                }
                return dicAttributealias;
            }
        }

        /// <summary>
        /// Builds the text of a report description. It takes the filter's stored text from
        /// GetFilterByCategory for the object type and appends the report argument in a format
        /// chosen by the filter. Any exception is swallowed, and the text built so far is returned.
        /// </summary>
        public static string GetReportDescription(AvailableFilters filterType, ObjectType objType, object reportArg)
        {
            // If the lookup below fails, the result remains this empty string.
            string retText = string.Empty;
            try
            {
                // Throws KeyNotFoundException if the filter is not in the object type's catalog.
                // The empty catch then makes the method return "". Example: AvailableFilters.Share
                // with ObjectType.User gives "".
                retText = GetFilterByCategory(objType)[filterType];
                List<string> ous;
                DateTime fromDate, toDate;
                switch (filterType)
                {
                    // Duration filters expect reportArg to be an object array of at least two
                    // items, shown as from and to values.
                    case AvailableFilters.DeletedInDuration:
                    case AvailableFilters.ModifiedInDuration:
                    case AvailableFilters.NotModifiedInDuration:
                    case AvailableFilters.CreatedInDuration:
                    case AvailableFilters.PasswordSetInDuration:
                    case AvailableFilters.PasswordNotSetInDuration:
                    case AvailableFilters.NotCreatedInDuration:
                    case AvailableFilters.UsersByBadPasswordDuration:
                        if (reportArg != null)
                        {
                            // Example: for CreatedInDuration with reportArg {a, b}, the result is
                            // the stored text followed by " [a]    >    [b]". If reportArg is not
                            // an object array, the cast throws, and the stored text is returned
                            // without an argument.
                            retText = retText + string.Format(" [{0}]    >    [{1}]", ((object[])reportArg)[0], ((object[])reportArg)[1]);
                        }
                        break;
                    // Expects an object array of three items: a List<string> of containers, a from
                    // DateTime and a to DateTime.
                    case AvailableFilters.DeletedFromContainerByDuration:
                        if (reportArg != null)
                        {
                            // The as cast yields null for a value that is not a List<string>. The
                            // Count check below then throws, and only the stored text is returned.
                            ous = ((object[])reportArg)[0] as List<string>;
                            fromDate = (DateTime)((object[])reportArg)[1];
                            toDate = (DateTime)((object[])reportArg)[2];
                            // Example: containers {"A", "B"} with a date range give " [A, B],
                            // [from    >    to]". An empty list shows "All". If either date equals
                            // DateTime.MinValue, the range shows "Any".
                            retText = retText + " [" + string.Format("{0}], [{1}",
                                ous.Count > 0 ? string.Join(", ", ous.ToArray()) : "All",
                                fromDate == DateTime.MinValue || toDate == DateTime.MinValue ? "Any" : string.Format("{0}    >    {1}", fromDate, toDate)) + "]";
                        }
                        break;
                    // These filters take a single argument, usually a count of days, a name or a
                    // path, appended as it is.
                    case AvailableFilters.PasswordGonnaExpire:
                    case AvailableFilters.AccountGonnaExpire:
                    case AvailableFilters.ByManager:
                    case AvailableFilters.ByMember:
                    case AvailableFilters.HaveMember:
                    case AvailableFilters.PasswordSetInLastXDays:
                    case AvailableFilters.PasswordNotSetInLastXDays:
                    case AvailableFilters.UsersByBadPasswordInXDays:
                    case AvailableFilters.CreatedInLastXDays:
                    case AvailableFilters.NotCreatedInLastXDays:
                    case AvailableFilters.ModifiedInLastXDays:
                    case AvailableFilters.NotModifiedInLastXDays:
                    case AvailableFilters.NotLoggedOnInXDays:
                    case AvailableFilters.LoggedOnInLastXDays:
                    case AvailableFilters.UsersByLogonCount:
                    case AvailableFilters.NonInheritableFolders:
                    case AvailableFilters.NonInheritalbeObjects:
                        if (reportArg != null)
                        {
                            // Example: reportArg 30 gives the stored text followed by " [30]".
                            // String concatenation uses the argument's ToString, so an array
                            // argument would show its type name instead.
                            retText = retText + " [" + reportArg + "]";
                        }
                        break;
                    // For these filters the argument format depends on the object type. Mailboxes
                    // and mail users pass two items, and every other type passes a single value.
                    case AvailableFilters.UsersByBadPasswordCount:
                    case AvailableFilters.ExSendMsgSize:
                    case AvailableFilters.ExRecipientLimit:
                        if (reportArg != null)
                        {
                            // Example: reportArg {25, 3} for a mailbox gives " [25 3]". For
                            // ObjectType.User the same filter, UsersByBadPasswordCount, appends
                            // the single argument like the cases above.
                            if (objType == ObjectType.Exch_MailBox || objType == ObjectType.Exch_MailUser)
                            {
                                retText = retText + " [" + string.Format("{0} {1}", ((object[])reportArg)[0], ((object[])reportArg)[1]) + "]";
                            }
                            else
                            {
                                retText = retText + " [" + reportArg + "]";
                            }
                        }
                        break;
                    // Both filters expect an object array of three items.
                    case AvailableFilters.ContainersBySize:
                    case AvailableFilters.FolderUsableByAccounts:
                        if (reportArg != null)
                        {
                            // The format string's inner brackets combine with the outer ones.
                            // Example: items x, y and z give " [x], [y], [z]".
                            retText = retText + " [" + string.Format("{0}], [{1}], [{2}", ((object[])reportArg)[0], ((object[])reportArg)[1], ((object[])reportArg)[2]) + "]";
                        }
                        break;
                    // Expects an array of three items. The middle item is a boxed int of
                    // SearchMode flags, which is expanded into flag names.
                    case AvailableFilters.ListBySpecificAttrWithSpecificValue:
                        if (reportArg != null)
                        {
                            // The (int) cast only unboxes an int. Any other boxed type throws
                            // InvalidCastException, which is caught, and the stored text is
                            // returned without an argument.
                            retText = retText + " [" + string.Format("{0}], [{1}], [{2}", ((object[])reportArg)[0], string.Join(", ", GetSearchModeOptListFromEnum((int)((object[])reportArg)[1])), ((object[])reportArg)[2]) + "]";
                        }
                        break;
                }
            }
            catch
            {
            }
            // Reached both after success and after any caught exception. The value is "" if the
            // catalog lookup failed, otherwise the stored text plus whatever was appended before a
            // failure.
            return retText;
        }        

       /// <summary>
       /// Return a list of results corresponding (if any) to the pattern search mode
       /// </summary>
       /// <param name="code">The sum of numbers</param>
       public static List<string> GetSearchModeOptListFromEnum(int code)
        {
            // Collects the names of the SearchMode members whose bits are all set in code, in the
            // order Enum.GetValues returns them. An empty list means no member matched.
            List<string> retList = new List<string>();
            try
            {
                // Each boxed enum value is unboxed to int here, which requires SearchMode to have
                // int as its underlying type. Otherwise the first iteration throws, the catch
                // returns the list so far, and that list is empty.
                foreach (int type in Enum.GetValues(typeof(SearchMode)))
                {
                    // A member with value 0 always matches, and a combined member matches when all
                    // its bits are set. Example: if SearchMode had members 1, 2 and 4, code 5
                    // would yield the names of the members valued 1 and 4.
                    if ((code & type) == type)
                    {
                        retList.Add(((SearchMode)type).ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            return retList;
        }

        /// <summary>
        /// Returns a new map of the actions offered for an object type, each paired with its
        /// display text. The map is rebuilt on every call. Types with no case here, such as
        /// Security, Ntfs and InetOrgPerson, get an empty map.
        /// </summary>
        public static Dictionary<ADAction, string> GetActionsByCategory(ObjectType objType)
        {
            Dictionary<ADAction, string> dict = new Dictionary<ADAction, string>();
            switch (objType)
            {
                // Users get the widest set of actions, including enable, disable, unlock and
                // password reset. The indexer is used throughout, so repeating an action key only
                // overwrites its text.
                case ObjectType.User:
                    dict[ADAction.Disable] = "ReportDisableUser";
                    dict[ADAction.Enable] = "ReportEnableUser";
                    dict[ADAction.Join] = "ReportJoinGroupUser";
                    dict[ADAction.Unjoin] = "ReportRemoveGroupUser";
                    dict[ADAction.GroupsExistent] = "See Group";
                    dict[ADAction.Unlock] = "ReportUnlockUser";
                    dict[ADAction.Reset] = "ReportResetPasswordUser";
                    dict[ADAction.accidentalDeletion] = "ReportPreventDelete";
                    dict[ADAction.Move] = "ReportMove";
                    dict[ADAction.SendMail] = "ReportSendMail";
                    dict[ADAction.Modify] = "ReportModify";
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.SendMail] = "ReportSendMail";
                    dict[ADAction.Delete] = "ReportDelete";
                    dict[ADAction.Restore] = "ReportRestore";
                    dict[ADAction.Permissions] = "ReportPermissions_Users";
                    break;
                // Group actions include adding and removing members, and joining or leaving other
                // groups, but no enable or disable.
                case ObjectType.Group:
                    dict[ADAction.AddMembers] = "Report_AddMemToGr";
                    dict[ADAction.RemoveMembers] = "Report_RemoveMemToGr";
                    dict[ADAction.Join] = "ReportJoinToGroup";
                    dict[ADAction.Unjoin] = "ReportUnjoinGroup";
                    dict[ADAction.GroupsExistent] = "See Group";
                    dict[ADAction.Modify] = "ReportModify";
                    dict[ADAction.accidentalDeletion] = "ReportPreventDelete";
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.SendMail] = "ReportSendMail";
                    dict[ADAction.Delete] = "ReportDelete";
                    dict[ADAction.Restore] = "ReportRestore";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
                case ObjectType.Contact:
                    dict[ADAction.Join] = "ReportJoinGroupContact";
                    dict[ADAction.Unjoin] = "ReportRemoveGroupContact";
                    dict[ADAction.Move] = "ReportMove";
                    dict[ADAction.GroupsExistent] = "See Group";
                    dict[ADAction.Modify] = "ReportModify";
                    dict[ADAction.accidentalDeletion] = "ReportPreventDelete";
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.SendMail] = "ReportSendMail";
                    dict[ADAction.Delete] = "ReportDelete";
                    dict[ADAction.Restore] = "ReportRestore";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
                case ObjectType.Computer:
                    dict[ADAction.Disable] = "Report_DisableComputer";
                    dict[ADAction.Enable] = "Report_EnableComputer";
                    dict[ADAction.Join] = "ReportJoinGroupComputer";
                    dict[ADAction.Unjoin] = "ReportRemoveGroupComputer";
                    dict[ADAction.GroupsExistent] = "See Group";
                    dict[ADAction.Move] = "ReportMove";
                    dict[ADAction.Modify] = "ReportModify";
                    dict[ADAction.accidentalDeletion] = "ReportPreventDelete";
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.Delete] = "ReportDelete";
                    dict[ADAction.Restore] = "ReportRestore";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
                // Organizational units get move, modify, deletion protection, properties, delete,
                // restore and permissions, but no group membership actions.
                case ObjectType.OrganizationalUnit:
                    dict[ADAction.Move] = "ReportMove";
                    dict[ADAction.Modify] = "ReportModify";
                    dict[ADAction.accidentalDeletion] = "ReportPreventDelete";
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.Delete] = "ReportDelete";
                    dict[ADAction.Restore] = "ReportRestore";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
                case ObjectType.msDS_PasswordSettings:
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.Delete] = "ReportDelete";
                    dict[ADAction.accidentalDeletion] = "ReportPreventDelete";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
                case ObjectType.printQueue:
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.Delete] = "ReportDelete";
                    dict[ADAction.accidentalDeletion] = "ReportPreventDelete";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
                // These five types share one case, so they are offered only Properties and
                // Permissions.
                case ObjectType.GroupPolicyContainer:
                case ObjectType.Exch_DistGroup:
                case ObjectType.Exch_DistList:
                case ObjectType.Exch_Contact:
                case ObjectType.Exch_MailUser:
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
                // Mailboxes add a Disable action with its own text key on top of Properties and
                // Permissions.
                case ObjectType.Exch_MailBox:
                    dict[ADAction.Properties] = "ReportProperties";
                    dict[ADAction.Disable] = "ExpReport_DisableMail";
                    dict[ADAction.Permissions] = "REPORT_PERMISSIONS_OBJECT";
                    break;
            }
            // The returned map belongs to the caller alone, because a new one is created on every
            // call.
            return dict;
        }

    }
}
