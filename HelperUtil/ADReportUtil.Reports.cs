/*
 * Builds and runs Active Directory reports. ExecuteReport hands five share and permission reports
 * to their own methods. For the rest it ANDs an object-type filter from GetObjectTypeFilter with a
 * report filter from GetLdapFilter and pages through a DirectorySearcher. It drops results failing
 * the client-side checks in IsReportMatch and pushes each row, formatted by GetReportValue, to the
 * caller's delegate while reporting progress and honoring a cancel flag. Report arguments are
 * parsed by GetArgValue and its helpers, which turn bad input into ArgumentException.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using CommonLibrary;

namespace HelperUtil
{
    public partial class ADReportUtil
    {
        /// <summary>
        /// LDAP bitwise-AND matching rule: "(attr" + BitAnd + "n)" matches when every bit of n is
        /// set in attr.
        /// </summary>
        private const string BitAnd = ":1.2.840.113556.1.4.803:=";
        /// <summary>
        /// Attributes holding FILETIME integers, which GetReportValue shows as dates.
        /// </summary>
        private static readonly string[] FileTimeAttrs = { "lastLogon", "lastLogonTimestamp", "pwdLastSet", "accountExpires", "badPasswordTime", "lockoutTime" };

        /// <summary>
        /// Runs a report that takes no argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExecuteReport(ObjectType objType, AvailableFilters filterType, string scope, ScopeManagement scopeMgmt, ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            ExecuteReport(objType, filterType, scope, scopeMgmt, null, ref progress, update, ref state);
        }

        /// <summary>
        /// arg is the report-specific argument. state is a cancel flag reread before each record.
        /// update receives one row of strings per object together with the total count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExecuteReport(ObjectType objType, AvailableFilters filterType, string scope, ScopeManagement scopeMgmt, object arg, ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            // These reports skip the LDAP query below; each handler gets arg and the method
            // returns straight away.
            switch (filterType)
            {
                case AvailableFilters.ObjectsUsableByAccounts:
                    GetObjectsPermission(arg, objType, scopeMgmt, ref progress, update, ref state);
                    return;
                case AvailableFilters.NonInheritalbeObjects:
                    GetNonInheritableObjects(scope, objType, filterType, scopeMgmt, ref progress, update, ref state);
                    return;
                case AvailableFilters.Share:
                    GetComputerShares(arg, scopeMgmt, objType, ref progress, update, ref state);
                    return;
                case AvailableFilters.FolderUsableByAccounts:
                    GetComputerSharesPermissions(arg, objType, scopeMgmt, ref progress, update, ref state);
                    return;
                case AvailableFilters.NonInheritableFolders:
                    GetNonInheritedComputerShares(arg, objType, scopeMgmt, ref progress, update, ref state);
                    return;
            }

            string query;
            try
            {
                // Example: User with Disabled gives
                // "(&(objectCategory=person)(objectClass=user)(userAccountControl:1.2.840.113556.1.4.803:=2))".
                // A report without a case in GetLdapFilter adds nothing, so the object-type filter
                // alone decides.
                query = string.Format("(&{0}{1})", GetObjectTypeFilter(objType), GetLdapFilter(filterType, objType, arg));
            }
            catch (ArgumentException ex)
            {
                // Bad arguments are shown through progress and still thrown to the caller.
                progress?.Invoke(ex.Message);
                throw;
            }

            // An empty scope falls back to the ScopeManagement's own scope.
            if (string.IsNullOrEmpty(scope) && scopeMgmt != null)
                scope = scopeMgmt.Scope;

            // Report columns; their order is the order of the values in each row passed to update.
            List<string> attrs = GetColumnLoadedDataTableForFilter(objType, filterType).Keys.ToList();
            DirectoryEntry root = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", scope)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, scope), scopeMgmt.Username, scopeMgmt.Password);

            // memberOf and distinguishedName are always loaded because IsReportMatch and
            // CountChildren read them, even when they are not columns.
            using (DirectorySearcher searcher = new DirectorySearcher(root, query, attrs.Union(new[] { "memberOf", "distinguishedName" }).ToArray()))
            {
                // A nonzero page size makes the search paged, so results beyond the server's
                // per-query limit are returned.
                searcher.PageSize = 1000;
                // Deleted-object reports need tombstones in the results.
                if (filterType == AvailableFilters.DeletedInDuration || filterType == AvailableFilters.DeletedFromContainerByDuration)
                    ShowDeleted(searcher);
                // The result set is filtered and materialized first, so the totals in progress
                // messages and in update count only matching objects.
                List<SearchResult> results = searcher.FindAll().Cast<SearchResult>().Where(sr => IsReportMatch(sr, filterType, arg, scopeMgmt)).ToList();

                int index = 1;
                foreach (SearchResult searchresult in results)
                {
                    // Checked before each record; rows already sent stay sent, and the message
                    // says how many were loaded.
                    if (state)
                    {
                        progress?.Invoke(string.Format("Request cancelled. {0} of {1} records loaded.", index - 1, results.Count));
                        break;
                    }

                    progress?.Invoke(string.Format("Loading record {0} of {1}", index, results.Count));
                    update(attrs.Select(attr => GetReportValue(searchresult, attr)).ToList(), results.Count);
                    index++;
                }
            }
        }

        /// <summary>
        /// Returns an LDAP fragment per object type, to be ANDed with a report filter. Unlisted
        /// types match any class.
        /// </summary>
        private static string GetObjectTypeFilter(ObjectType objType)
        {
            switch (objType)
            {
                // objectCategory=person keeps computers, which are also of class user, out of user
                // reports.
                case ObjectType.User: return "(objectCategory=person)(objectClass=user)";
                case ObjectType.Group: return "(objectClass=group)";
                case ObjectType.Computer: return "(objectClass=computer)";
                case ObjectType.Contact: return "(objectClass=contact)";
                case ObjectType.OrganizationalUnit: return "(objectClass=organizationalUnit)";
                case ObjectType.GroupPolicyContainer: return "(objectClass=groupPolicyContainer)";
                case ObjectType.msDS_PasswordSettings: return "(objectClass=msDS-PasswordSettings)";
                case ObjectType.printQueue: return "(objectClass=printQueue)";
                case ObjectType.Exch_MailBox: return "(objectCategory=person)(objectClass=user)(homeMDB=*)";
                // Mail users: a mail nickname but no homeMDB, the opposite of Exch_MailBox.
                case ObjectType.Exch_MailUser: return "(objectCategory=person)(objectClass=user)(mailNickname=*)(!(homeMDB=*))";
                case ObjectType.Exch_Contact: return "(objectClass=contact)(mailNickname=*)";
                case ObjectType.Exch_DistGroup: return "(objectClass=group)(mailNickname=*)";
                case ObjectType.Exch_DistList: return "(objectClass=msExchDynamicDistributionList)";
                default: return "(objectClass=*)";
            }
        }

        /// <summary>
        /// Returns one or more ANDable LDAP fragments for a report, or an empty string for reports
        /// without one. arg depends on the report: a day count, a DN, or an object[] of range or
        /// option values. Bad or missing arguments throw ArgumentException through the helpers.
        /// Time-based filters read the clock on each call, so they are relative to the moment they
        /// are built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetLdapFilter(AvailableFilters filterType, ObjectType objType = ObjectType.User, object arg = null)
        {
            // Current time as a FILETIME integer, the form accountExpires is compared in.
            string now = DateTime.UtcNow.ToFileTimeUtc().ToString();
            // Users and contacts are linked by manager; other types by managedBy.
            string manager = objType == ObjectType.User || objType == ObjectType.Contact ? "manager" : "managedBy";

            switch (filterType)
            {
                // Bit 2 of userAccountControl is clear; SetAccountOptions sets it for disabled
                // accounts.
                case AvailableFilters.Enabled: return "(!(userAccountControl" + BitAnd + "2))";
                // Reuses the argument-free AccountNeverExpires fragment; both simply concatenate
                // inside the outer AND.
                case AvailableFilters.EnabledExceptExpired: return "(!(userAccountControl" + BitAnd + "2))" + GetLdapFilter(AvailableFilters.AccountNeverExpires);
                case AvailableFilters.Disabled: return "(userAccountControl" + BitAnd + "2)";
                case AvailableFilters.Locked: return "(lockoutTime>=1)";
                // Matches either a recorded lockout time or bit 16 of userAccountControl.
                case AvailableFilters.LockedOut: return "(|(lockoutTime>=1)(userAccountControl" + BitAnd + "16))";
                // A missing or zero lockoutTime counts as unlocked.
                case AvailableFilters.Unlocked: return "(|(!(lockoutTime=*))(lockoutTime=0))";
                case AvailableFilters.WithLogonScript: return "(scriptPath=*)";
                case AvailableFilters.WithoutLogonScript: return "(!(scriptPath=*))";
                case AvailableFilters.SmartCardEnabled: return "(userAccountControl" + BitAnd + "262144)";
                case AvailableFilters.DontReqKerberosPreauth: return "(userAccountControl" + BitAnd + "4194304)";
                case AvailableFilters.TrustedForDelegation: return "(userAccountControl" + BitAnd + "524288)";
                case AvailableFilters.DomainControllers: return "(userAccountControl" + BitAnd + "8192)";
                // Bit 4096 set, and no operating system name containing Server.
                case AvailableFilters.WorkStations: return "(userAccountControl" + BitAnd + "4096)(!(operatingSystem=*Server*))";
                case AvailableFilters.PasswordNeverExpireUsers: return "(userAccountControl" + BitAnd + "65536)";
                case AvailableFilters.PasswordCannotChangeUsers: return "(userAccountControl" + BitAnd + "64)";
                // pwdLastSet 0 is what SetAccountOptions writes when a change at next logon is
                // required.
                case AvailableFilters.PasswordToChangeNextTime: return "(pwdLastSet=0)";
                // The cutoff is now minus the maximum password age. With the 42-day fallback, a
                // password set 50 days ago matches and one set 10 days ago does not. Accounts
                // whose password never expires are excluded.
                case AvailableFilters.PasswordExpired: return string.Format("(!(userAccountControl{0}65536))(pwdLastSet<={1})", BitAnd, DateTime.UtcNow.AddTicks(-GetMaxPasswordAge()).ToFileTimeUtc());
                // The window runs from now−maxAge to now−maxAge+arg days. With maxAge 42 and arg
                // 7, passwords set between 42 and 35 days ago match, meaning they expire within
                // the next week.
                case AvailableFilters.PasswordGonnaExpire: return string.Format("(!(userAccountControl{0}65536))(pwdLastSet>={1})(pwdLastSet<={2})", BitAnd, DateTime.UtcNow.AddTicks(-GetMaxPasswordAge()).ToFileTimeUtc(), DateTime.UtcNow.AddTicks(-GetMaxPasswordAge()).AddDays(GetDays(filterType, arg)).ToFileTimeUtc());
                // DaysBack gives now minus arg days as FILETIME, so arg 30 matches passwords set
                // in the last 30 days.
                case AvailableFilters.PasswordSetInLastXDays: return string.Format("(pwdLastSet>={0})", DaysBack(filterType, arg));
                case AvailableFilters.PasswordNotSetInLastXDays: return string.Format("(pwdLastSet<={0})", DaysBack(filterType, arg));
                // arg is {from, to}. negate wraps the range in (!...), and the FILETIME form is
                // used for pwdLastSet.
                case AvailableFilters.PasswordSetInDuration: return InRange("pwdLastSet", filterType, arg, false, true);
                case AvailableFilters.PasswordNotSetInDuration: return InRange("pwdLastSet", filterType, arg, true, true);
                // GetDays here only parses a non-negative integer, used as a minimum count.
                case AvailableFilters.UsersByBadPasswordCount: return string.Format("(badPwdCount>={0})", GetDays(filterType, arg));
                case AvailableFilters.UsersByBadPasswordInXDays: return string.Format("(badPasswordTime>={0})", DaysBack(filterType, arg));
                case AvailableFilters.UsersByBadPasswordDuration: return InRange("badPasswordTime", filterType, arg, false, true);
                case AvailableFilters.LoggedOnInLastXDays: return string.Format("(lastLogonTimestamp>={0})", DaysBack(filterType, arg));
                // Also includes accounts that never logged on, which have no lastLogonTimestamp.
                case AvailableFilters.NotLoggedOnInXDays: return string.Format("(|(!(lastLogonTimestamp=*))(lastLogonTimestamp<={0}))", DaysBack(filterType, arg));
                case AvailableFilters.LogonReportByTimestamp: return InRange("lastLogonTimestamp", filterType, arg, false, true);
                case AvailableFilters.NotLogonReportByTimestamp: return InRange("lastLogonTimestamp", filterType, arg, true, true);
                case AvailableFilters.NeverLoggedOn: return "(|(!(lastLogonTimestamp=*))(lastLogonTimestamp=0))";
                // Two argument-free fragments concatenated inside the outer AND.
                case AvailableFilters.NeverLoggedOnExceptExpired: return GetLdapFilter(AvailableFilters.NeverLoggedOn) + GetLdapFilter(AvailableFilters.AccountNeverExpires);
                case AvailableFilters.UsersByLogonCount: return string.Format("(logonCount>={0})", GetDays(filterType, arg));
                // The expiry is set (nonzero) and has already been reached.
                case AvailableFilters.AccountExpired: return string.Format("(accountExpires>=1)(accountExpires<={0})", now);
                // No value, zero, or a future time (including the largest FILETIME value) all
                // count as not expired.
                case AvailableFilters.AccountNeverExpires: return string.Format("(|(!(accountExpires=*))(accountExpires=0)(accountExpires>={0}))", now);
                // Expiry falls between now and arg days ahead.
                case AvailableFilters.AccountGonnaExpire: return string.Format("(accountExpires>={0})(accountExpires<={1})", now, DateTime.UtcNow.AddDays(GetDays(filterType, arg)).ToFileTimeUtc());
                // whenCreated and whenChanged are compared as generalized time strings, so these
                // use ToGeneralizedTime instead of FILETIME numbers.
                case AvailableFilters.CreatedInLastXDays: return string.Format("(whenCreated>={0})", ToGeneralizedTime(DateTime.UtcNow.AddDays(-GetDays(filterType, arg))));
                case AvailableFilters.NotCreatedInLastXDays: return string.Format("(whenCreated<={0})", ToGeneralizedTime(DateTime.UtcNow.AddDays(-GetDays(filterType, arg))));
                case AvailableFilters.ModifiedInLastXDays: return string.Format("(whenChanged>={0})", ToGeneralizedTime(DateTime.UtcNow.AddDays(-GetDays(filterType, arg))));
                case AvailableFilters.NotModifiedInLastXDays: return string.Format("(whenChanged<={0})", ToGeneralizedTime(DateTime.UtcNow.AddDays(-GetDays(filterType, arg))));
                case AvailableFilters.CreatedInDuration: return InRange("whenCreated", filterType, arg, false, false);
                case AvailableFilters.NotCreatedInDuration: return InRange("whenCreated", filterType, arg, true, false);
                case AvailableFilters.ModifiedInDuration: return InRange("whenChanged", filterType, arg, false, false);
                case AvailableFilters.NotModifiedInDuration: return InRange("whenChanged", filterType, arg, true, false);
                // The whenChanged range is taken as the deletion time. ExecuteReport turns on
                // tombstone search for this report.
                case AvailableFilters.DeletedInDuration: return "(isDeleted=TRUE)" + InRange("whenChanged", filterType, arg, false, false);
                case AvailableFilters.DeletedFromContainerByDuration:
                    {
                        // arg is {List<string> of parent DNs, from, to}. Parents are ORed on
                        // lastKnownParent. If either date is DateTime.MinValue the time condition
                        // is left out, so {["OU=A,DC=x"], MinValue, to} finds everything deleted
                        // from OU=A.
                        object[] values = GetArgs(filterType, arg, 3);
                        List<string> ous = values[0] as List<string> ?? new List<string>();
                        bool anyTime = Convert.ToDateTime(values[1]) == DateTime.MinValue || Convert.ToDateTime(values[2]) == DateTime.MinValue;
                        return "(isDeleted=TRUE)" + (ous.Count > 0 ? "(|" + string.Concat(ous.Select(ou => "(lastKnownParent=" + EscapeFilterValue(ou) + ")")) + ")" : string.Empty)
                            + (anyTime ? string.Empty : InRange("whenChanged", filterType, new object[] { values[1], values[2] }, false, false));
                    }
                case AvailableFilters.Managers: return "(directReports=*)";
                // GetDn escapes the DN and rejects blank input.
                case AvailableFilters.ByManager: return string.Format("({0}={1})", manager, GetDn(filterType, arg));
                case AvailableFilters.WithoutManager: return string.Format("(!({0}=*))", manager);
                case AvailableFilters.ByMember: return string.Format("(memberOf={0})", GetDn(filterType, arg));
                case AvailableFilters.HaveMember: return string.Format("(member={0})", GetDn(filterType, arg));
                case AvailableFilters.WithMemberOf: return "(memberOf=*)";
                case AvailableFilters.WithoutMemberOf: return "(!(memberOf=*))";
                case AvailableFilters.WithoutMember: return "(!(member=*))";
                case AvailableFilters.DialinAllowed: return "(msNPAllowDialin=TRUE)";
                case AvailableFilters.DialinDenied: return "(msNPAllowDialin=FALSE)";
                // groupType bits, as the case names show: 1 builtin, 4 domain local, 2 global, 8
                // universal, 2147483648 security.
                case AvailableFilters.BuiltinGroups: return "(groupType" + BitAnd + "1)";
                case AvailableFilters.SecurityGroups: return "(groupType" + BitAnd + "2147483648)";
                case AvailableFilters.DistributionGroups: return "(!(groupType" + BitAnd + "2147483648))";
                case AvailableFilters.DomainLocalGroups: return "(groupType" + BitAnd + "4)";
                // Combined masks need every bit: 2147483652 = 2147483648 + 4, security and domain
                // local at once. 2147483650 and 2147483656 add 2 and 8 likewise.
                case AvailableFilters.DomainLocalSecurityGroups: return "(groupType" + BitAnd + "2147483652)";
                // Distribution variants test the scope bit and require the security bit to be
                // clear.
                case AvailableFilters.DomainLocalDistributionGroups: return "(groupType" + BitAnd + "4)(!(groupType" + BitAnd + "2147483648))";
                case AvailableFilters.GlobalSecurityGroups: return "(groupType" + BitAnd + "2147483650)";
                case AvailableFilters.GlobalDistributionGroups: return "(groupType" + BitAnd + "2)(!(groupType" + BitAnd + "2147483648))";
                case AvailableFilters.UniversalSecurityGroups: return "(groupType" + BitAnd + "2147483656)";
                case AvailableFilters.UniversalDistributionGroups: return "(groupType" + BitAnd + "8)(!(groupType" + BitAnd + "2147483648))";
                // Any nonzero flags value counts as disabled.
                case AvailableFilters.DisalbedGroupPolicies: return "(flags>=1)";
                case AvailableFilters.PasswordComplexityEnabled: return "(msDS-PasswordComplexityEnabled=TRUE)";
                case AvailableFilters.PasswordComplexityDisabled: return "(msDS-PasswordComplexityEnabled=FALSE)";
                case AvailableFilters.PasswordReversibleEncryptionEnabled: return "(msDS-PasswordReversibleEncryptionEnabled=TRUE)";
                case AvailableFilters.PasswordReversibleEncryptionDisabled: return "(msDS-PasswordReversibleEncryptionEnabled=FALSE)";
                case AvailableFilters.AccountLockoutEnabled: return "(msDS-LockoutThreshold>=1)";
                case AvailableFilters.AccountLockoutDisabled: return "(msDS-LockoutThreshold=0)";
                case AvailableFilters.PSONotApplied: return "(!(msDS-PSOAppliesTo=*))";
                case AvailableFilters.PSOParticularApplied: return string.Format("(msDS-PSOAppliesTo={0})", GetDn(filterType, arg));
                // arg is {attribute, SearchMode bit set, value}. Each set bit adds one clause, and
                // the clauses are ORed. StartsWith|EndsWith with value "ab" on cn gives
                // "(|(cn=ab*)(cn=*ab))". The value is filter-escaped.
                case AvailableFilters.ListBySpecificAttrWithSpecificValue:
                    {
                        object[] values = GetArgs(filterType, arg, 3);
                        string attr = Convert.ToString(values[0]), value = EscapeFilterValue(values[2]);
                        int modes = Convert.ToInt32(values[1]);
                        // A blank attribute or an empty mode set is rejected instead of producing
                        // an empty OR.
                        if (string.IsNullOrWhiteSpace(attr) || modes <= 0)
                            throw new ArgumentException(string.Format("The report {0} needs an attribute, a search mode and a value.", filterType));
                        List<string> parts = new List<string>();
                        if ((modes & (int)SearchMode.StartsWith) != 0) parts.Add(string.Format("({0}={1}*)", attr, value));
                        if ((modes & (int)SearchMode.Contains) != 0) parts.Add(string.Format("({0}=*{1}*)", attr, value));
                        if ((modes & (int)SearchMode.EndsWith) != 0) parts.Add(string.Format("({0}=*{1})", attr, value));
                        if ((modes & (int)SearchMode.Equals) != 0) parts.Add(string.Format("({0}={1})", attr, value));
                        if ((modes & (int)SearchMode.NotContains) != 0) parts.Add(string.Format("(!({0}=*{1}*))", attr, value));
                        return "(|" + string.Concat(parts) + ")";
                    }
                case AvailableFilters.ExHidedenFromAddressLists: return "(msExchHideFromAddressLists=TRUE)";
                case AvailableFilters.ExUserMailbox: return "(msExchRecipientTypeDetails=1)";
                case AvailableFilters.ExLinkedMailbox: return "(msExchRecipientTypeDetails=2)";
                case AvailableFilters.ExRoomMailbox: return "(msExchRecipientTypeDetails=16)";
                case AvailableFilters.ExEquipmentMailbox: return "(msExchRecipientTypeDetails=32)";
                // Negating FALSE means an absent attribute also counts as enabled; the same
                // pattern recurs below.
                case AvailableFilters.ExOWAEnabled: return "(!(msExchMailboxEnableOWAFeature=FALSE))";
                case AvailableFilters.ExOWADisabled: return "(msExchMailboxEnableOWAFeature=FALSE)";
                case AvailableFilters.ExMAPIEnabled: return "(!(msExchMailboxEnableMAPI=FALSE))";
                case AvailableFilters.ExMAPIDisabled: return "(msExchMailboxEnableMAPI=FALSE)";
                case AvailableFilters.ExPOP3Enabled: return "(!(msExchPOPEnabled=FALSE))";
                case AvailableFilters.ExPOP3Disabled: return "(msExchPOPEnabled=FALSE)";
                case AvailableFilters.ExIMAP4Enabled: return "(!(msExchIMAPEnabled=FALSE))";
                case AvailableFilters.ExIMAP4Disabled: return "(msExchIMAPEnabled=FALSE)";
                // Bit 4 of msExchOmaAdminWirelessEnable set means ActiveSync is off.
                case AvailableFilters.ExActiveSyncEnabled: return "(!(msExchOmaAdminWirelessEnable" + BitAnd + "4))";
                case AvailableFilters.ExActiveSyncDisabled: return "(msExchOmaAdminWirelessEnable" + BitAnd + "4)";
                case AvailableFilters.ExUnifiedEnabled: return "(msExchUMRecipientDialPlanLink=*)";
                case AvailableFilters.ExUnifiedDisabled: return "(!(msExchUMRecipientDialPlanLink=*))";
                case AvailableFilters.ExEmptySendOnBehalf: return "(!(publicDelegates=*))";
                case AvailableFilters.ExHasSendOnBehalf: return "(publicDelegates=*)";
                case AvailableFilters.ExParticularSendOnBehalf: return string.Format("(publicDelegates={0})", GetDn(filterType, arg));
                case AvailableFilters.ExForwardingEnalbed: return "(altRecipient=*)";
                case AvailableFilters.ExForwardingDisalbed: return "(!(altRecipient=*))";
                case AvailableFilters.ExForwardingParticular: return string.Format("(altRecipient={0})", GetDn(filterType, arg));
                case AvailableFilters.ExForwardingBothEnabled: return "(altRecipient=*)(deliverAndRedirect=TRUE)";
                case AvailableFilters.ExForwardingBothDisabled: return "(altRecipient=*)(!(deliverAndRedirect=TRUE))";
                case AvailableFilters.ExRecipientLimitEnabled: return "(msExchRecipLimit=*)";
                case AvailableFilters.ExRecipientLimitDisabled: return "(!(msExchRecipLimit=*))";
                // Compare builds attr >=, <= or = a non-negative number from arg.
                case AvailableFilters.ExRecipientLimit: return Compare("msExchRecipLimit", filterType, arg);
                case AvailableFilters.ExSendMsgSizeEnabled: return "(submissionContLength=*)";
                case AvailableFilters.ExSendMsgSizeDisabled: return "(!(submissionContLength=*))";
                case AvailableFilters.ExSendMsgSize: return Compare("submissionContLength", filterType, arg);
                case AvailableFilters.ExReceiveSizeEnabled: return "(delivContLength=*)";
                case AvailableFilters.ExReceiveSizeDisabled: return "(!(delivContLength=*))";
                case AvailableFilters.ExReceiveSize: return Compare("delivContLength", filterType, arg);
                case AvailableFilters.ExAcceptAllSet: return "(!(msExchAcceptMessagesOnlyFrom=*))";
                case AvailableFilters.ExAcceptAllNotSet: return "(msExchAcceptMessagesOnlyFrom=*)";
                case AvailableFilters.ExAcceptParticular: return string.Format("(msExchAcceptMessagesOnlyFrom={0})", GetDn(filterType, arg));
                case AvailableFilters.ExRequireAllSenderAuth: return "(msExchRequireAuthToSendTo=TRUE)";
                case AvailableFilters.ExRejectNoneSet: return "(!(unauthOrig=*))(!(dLMemRejectPerms=*))";
                case AvailableFilters.ExRejectNoneNotSet: return "(|(unauthOrig=*)(dLMemRejectPerms=*))";
                // The same escaped DN is tested on both attributes.
                case AvailableFilters.ExRejectParticular: return string.Format("(|(unauthOrig={0})(dLMemRejectPerms={0}))", GetDn(filterType, arg));
                case AvailableFilters.ExManagedFolderPolicyEnabled: return "(msExchMailboxTemplateLink=*)";
                case AvailableFilters.ExManagedFolderPolicyDisabled: return "(!(msExchMailboxTemplateLink=*))";
                case AvailableFilters.ExRetentionEnabled: return "(msExchElcMailboxFlags" + BitAnd + "1)";
                case AvailableFilters.ExRetentionDisabled: return "(!(msExchElcMailboxFlags" + BitAnd + "1))";
                case AvailableFilters.ExDefStorageQuotaEnabled: return "(mDBUseDefaults=TRUE)";
                case AvailableFilters.ExDefStorageQuotaDisabled: return "(mDBUseDefaults=FALSE)";
                case AvailableFilters.ExStoreIssueWarning: return "(mDBStorageQuota=*)";
                case AvailableFilters.ExStoreProhibitSend: return "(mDBOverQuotaLimit=*)";
                case AvailableFilters.ExStoreProhibitSendReceive: return "(mDBOverHardQuotaLimit=*)";
                // An absent value or exactly 5 counts as using the defaults.
                case AvailableFilters.ExDefDeletedItemRetentionEnabled: return "(|(!(deletedItemFlags=*))(deletedItemFlags=5))";
                case AvailableFilters.ExDefDeletedItemRetentionDisabled: return "(deletedItemFlags=*)(!(deletedItemFlags=5))";
                case AvailableFilters.ExDontDeleteItemsUntilBackup: return "(deletedItemFlags=3)";
                case AvailableFilters.ExMapiRTFEnabled: return "(mAPIRecipient=TRUE)";
                case AvailableFilters.ExMapiRTFDisabled: return "(mAPIRecipient=FALSE)";
                case AvailableFilters.ExMapiRTFDefault: return "(!(mAPIRecipient=*))";
                case AvailableFilters.ExDistExpServerSet: return "(msExchExpansionServerName=*)";
                case AvailableFilters.ExDistExpServerNotSet: return "(!(msExchExpansionServerName=*))";
                case AvailableFilters.ExOOFToOrigEnabled: return "(oOFReplyToOriginator=TRUE)";
                case AvailableFilters.ExOOFToOrigDisabled: return "(!(oOFReplyToOriginator=TRUE))";
                case AvailableFilters.ExDistSendDelivManager: return "(reportToOwner=TRUE)";
                case AvailableFilters.ExDistSendDelivOriginator: return "(reportToOriginator=TRUE)";
                case AvailableFilters.ExDistDoNotSendDeliv: return "(!(reportToOwner=TRUE))(!(reportToOriginator=TRUE))";
                case AvailableFilters.ExModeratorApproveEnabled: return "(msExchEnableModeration=TRUE)";
                case AvailableFilters.ExModeratorApproveDisabled: return "(!(msExchEnableModeration=TRUE))";
                case AvailableFilters.ExOwnersAsModerator: return "(msExchEnableModeration=TRUE)(!(msExchModeratedByLink=*))";
                case AvailableFilters.ExModeratorSpecified: return "(msExchModeratedByLink=*)";
                case AvailableFilters.ExModeratorGiven: return string.Format("(msExchModeratedByLink={0})", GetDn(filterType, arg));
                case AvailableFilters.ExNoNeedApproval: return "(msExchBypassModerationLink=*)";
                case AvailableFilters.ExNotifyAllWhenDisapproved: return "(msExchModerationFlags=6)";
                case AvailableFilters.ExNotifyOrgOnlyWhenDisapproved: return "(msExchModerationFlags=2)";
                case AvailableFilters.ExDontNotifyWhenDisapproved: return "(msExchModerationFlags=0)";
                case AvailableFilters.ExAnyJoinAnyDisJoin: return "(msExchGroupJoinRestriction=0)(msExchGroupDepartRestriction=0)";
                case AvailableFilters.ExAnyJoinDisJoinByOwner: return "(msExchGroupJoinRestriction=0)(msExchGroupDepartRestriction=1)";
                case AvailableFilters.ExJoinByOwnerAnyDisJoin: return "(msExchGroupJoinRestriction=1)(msExchGroupDepartRestriction=0)";
                case AvailableFilters.ExJoinByOwnerDisJoinByOwner: return "(msExchGroupJoinRestriction=1)(msExchGroupDepartRestriction=1)";
                case AvailableFilters.ExJoinByApprAnyDisJoin: return "(msExchGroupJoinRestriction=2)(msExchGroupDepartRestriction=0)";
                case AvailableFilters.ExJoinByApprDisJoinByOwner: return "(msExchGroupJoinRestriction=2)(msExchGroupDepartRestriction=1)";
                case AvailableFilters.ExFilterAll: return "(!(msExchRecipientFilter=*))";
                case AvailableFilters.ExFilterSpecific: return "(msExchRecipientFilter=*)";
                case AvailableFilters.ExFilterContainer: return string.Format("(msExchDynamicDLBaseDN={0})", GetDn(filterType, arg));
                case AvailableFilters.ExFilterGiven: return string.Format("(msExchRecipientFilter=*{0}*)", GetDn(filterType, arg));
                // Reports without an LDAP condition, including those decided in IsReportMatch, add
                // nothing.
                default: return string.Empty;
            }
        }

        // Tombstone stands alone here: Mono's DirectorySearcher lacks it, and there a method that names it fails whole.
        internal static void ShowDeleted(DirectorySearcher searcher)
        {
            searcher.Tombstone = true;
        }

        /// <summary>
        /// Client-side checks for reports that LDAP cannot express. Every other report accepts each
        /// result.
        /// </summary>
        private static bool IsReportMatch(SearchResult sr, AvailableFilters filterType, object arg, ScopeManagement scopeMgmt)
        {
            switch (filterType)
            {
                case AvailableFilters.UsersMoreThanOneGroup:
                    // More than one memberOf value. The primary group is not listed in memberOf,
                    // so it is not counted.
                    return sr.Properties.Contains("memberOf") && sr.Properties["memberOf"].Count > 1;
                case AvailableFilters.EmptyContainers:
                    // Counts direct children with a second query per container, so each result
                    // costs one extra search.
                    return CountChildren(sr, scopeMgmt, SearchScope.OneLevel) == 0;
                case AvailableFilters.ContainersBySize:
                    {
                        // arg is {comparison, size, includeSubtree}. "greater" and "less" are
                        // inclusive: with "greater" and 10, a container with exactly 10 children
                        // matches. Any other word means equal.
                        object[] values = GetArgs(filterType, arg, 3);
                        int count = CountChildren(sr, scopeMgmt, Convert.ToBoolean(values[2]) ? SearchScope.Subtree : SearchScope.OneLevel), size = GetDays(filterType, values[1]);
                        string comparison = Convert.ToString(values[0]).ToLower();
                        return comparison.Equals("greater") ? count >= size : comparison.Equals("less") ? count <= size : count == size;
                    }
                case AvailableFilters.Protected:
                case AvailableFilters.NotProtected:
                    // The result of IsaccidentalDeletionEnabled is compared with which of the two
                    // reports was requested.
                    return IsaccidentalDeletionEnabled(sr.GetDirectoryEntry()) == (filterType == AvailableFilters.Protected);
                default:
                    return true;
            }
        }

        /// <summary>
        /// Binds to the result's DN with the report's credentials and counts objects below it at
        /// the given depth.
        /// </summary>
        private static int CountChildren(SearchResult sr, ScopeManagement scopeMgmt, SearchScope searchScope)
        {
            string dn = GetReportValue(sr, "distinguishedName");
            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", dn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, dn), scopeMgmt.Username, scopeMgmt.Password);
            // A subtree search returns the base object itself, so entries with the same DN are
            // left out of the count.
            using (DirectorySearcher searcher = new DirectorySearcher(entry, "(objectClass=*)", new[] { "distinguishedName" }, searchScope))
                return searcher.FindAll().Cast<SearchResult>().Count(child => !string.Equals(GetReportValue(child, "distinguishedName"), dn, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Formats every value of one attribute into a single string joined by "; ". A missing
        /// attribute gives an empty string.
        /// </summary>
        private static string GetReportValue(SearchResult sr, string attr)
        {
            List<string> values = new List<string>();
            if (sr.Properties.Contains(attr))
            {
                foreach (object value in sr.Properties[attr])
                {
                    long fileTime;
                    // 16-byte binary values are shown as GUIDs; other binary values as hyphenated
                    // hex such as 01-0A-FF. FILETIME attributes become local dates, with zero,
                    // negative or Int64.MaxValue shown as Never.
                    if (value is byte[])
                        values.Add(((byte[])value).Length == 16 ? new Guid((byte[])value).ToString() : BitConverter.ToString((byte[])value));
                    else if (FileTimeAttrs.Contains(attr, StringComparer.OrdinalIgnoreCase) && long.TryParse(value.ToString(), out fileTime))
                        values.Add(fileTime <= 0 || fileTime == long.MaxValue ? "Never" : DomainLongToDateTime(fileTime).ToString());
                    else
                        values.Add(value.ToString());
                }
            }
            return string.Join("; ", values);
        }

        /// <summary>
        /// Runs parse and wraps its failures, and a null arg, in an ArgumentException naming the
        /// argument and report. A plain ArgumentException, such as the one InRange throws, passes
        /// through unwrapped. The null and out-of-range exceptions the helpers throw are wrapped
        /// too.
        /// </summary>
        private static T GetArgValue<T>(AvailableFilters filterType, object arg, Func<T> parse)
        {
            try
            {
                if (arg == null)
                    throw new ArgumentNullException();
                return parse();
            }
            catch (Exception ex) when (!(ex is ArgumentException) || ex is ArgumentNullException || ex is ArgumentOutOfRangeException)
            {
                throw new ArgumentException(string.Format("The argument '{0}' is not valid for the report {1}.", arg, filterType), ex);
            }
        }

        /// <summary>
        /// Parses a non-negative integer from arg; -1 or text such as "abc" both become
        /// ArgumentException. Zero is allowed.
        /// </summary>
        private static int GetDays(AvailableFilters filterType, object arg)
        {
            return GetArgValue(filterType, arg, () => { int days = Convert.ToInt32(arg); return days >= 0 ? days : throw new ArgumentOutOfRangeException(); });
        }

        /// <summary>
        /// Now minus arg days as FILETIME text; arg 0 gives the current time.
        /// </summary>
        private static string DaysBack(AvailableFilters filterType, object arg)
        {
            return DateTime.UtcNow.AddDays(-GetDays(filterType, arg)).ToFileTimeUtc().ToString();
        }

        /// <summary>
        /// Blank strings are rejected. The value is filter-escaped, so parentheses or * inside a DN
        /// are matched literally.
        /// </summary>
        private static string GetDn(AvailableFilters filterType, object arg)
        {
            return GetArgValue(filterType, arg, () => string.IsNullOrWhiteSpace(arg.ToString()) ? throw new ArgumentNullException() : EscapeFilterValue(arg));
        }

        /// <summary>
        /// arg must be an object[] of at least count items. A shorter array or any other type
        /// becomes ArgumentException; extra items are ignored.
        /// </summary>
        private static object[] GetArgs(AvailableFilters filterType, object arg, int count)
        {
            return GetArgValue(filterType, arg, () => ((object[])arg).Length >= count ? (object[])arg : throw new ArgumentOutOfRangeException());
        }

        /// <summary>
        /// arg is {from, to}, with both bounds inclusive. fileTime picks FILETIME numbers for
        /// pwdLastSet, badPasswordTime and lastLogonTimestamp, or generalized time for whenCreated
        /// and whenChanged. The result has the form "(&amp;(attr&gt;=from)(attr&lt;=to))", and
        /// negate wraps it in "(!...)".
        /// </summary>
        private static string InRange(string attr, AvailableFilters filterType, object arg, bool negate, bool fileTime)
        {
            object[] values = GetArgs(filterType, arg, 2);
            DateTime from = GetArgValue(filterType, arg, () => Convert.ToDateTime(values[0])), to = GetArgValue(filterType, arg, () => Convert.ToDateTime(values[1]));
            // Reversed bounds throw a plain ArgumentException, which GetArgValue lets through
            // unwrapped.
            if (from > to)
                throw new ArgumentException(string.Format("The argument '{0}' is not valid for the report {1}.", string.Format("{0} > {1}", from, to), filterType));
            string range = fileTime ? string.Format("(&({0}>={1})({0}<={2}))", attr, from.ToFileTime(), to.ToFileTime()) : string.Format("(&({0}>={1})({0}<={2}))", attr, ToGeneralizedTime(from), ToGeneralizedTime(to));
            return negate ? "(!" + range + ")" : range;
        }

        private static string Compare(string attr, AvailableFilters filterType, object arg)
        {
            // arg is either {comparison, number} or a bare number, which means at least that
            // number. "less" gives <=, "equal" gives =, and anything else >=. {"less", 10} on
            // msExchRecipLimit gives "(msExchRecipLimit<=10)".
            object[] values = arg as object[] ?? new object[] { "greater", arg };
            string comparison = Convert.ToString(values[0]).ToLower();
            // A one-item array has no number, so GetDays sees null and throws.
            return string.Format("({0}{1}{2})", attr, comparison.Equals("less") ? "<=" : comparison.Equals("equal") ? "=" : ">=", GetDays(filterType, values.Length > 1 ? values[1] : null));
        }

        /// <summary>
        /// yyyyMMddHHmmss.0Z in UTC, the string form whenCreated and whenChanged are compared in.
        /// </summary>
        private static string ToGeneralizedTime(DateTime date)
        {
            return date.ToUniversalTime().ToString("yyyyMMddHHmmss.0Z");
        }

        /// <summary>
        /// The backslash is escaped first so the backslashes added by later replacements are not
        /// escaped again: "a*(b)" becomes "a\2a\28b\29".
        /// </summary>
        internal static string EscapeFilterValue(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\5c").Replace("*", "\\2a").Replace("(", "\\28").Replace(")", "\\29").Replace("\0", "\\00");
        }

        /// <summary>
        /// Reads maxPwdAge from the domain object of the current scope and returns it as positive
        /// ticks.
        /// </summary>
        private static long GetMaxPasswordAge()
        {
            try
            {
                string dn = CurrentSettings.CurrentScope.Scope;
                // The domain DN is the scope from its first DC= onward. maxPwdAge is stored as a
                // negative interval, so it is negated.
                return -long.Parse(GetSearchResultFromDn(dn.Substring(dn.IndexOf("DC=", StringComparison.OrdinalIgnoreCase))).Properties["maxPwdAge"][0].ToString());
            }
            catch
            {
                // Any lookup or parse failure falls back to 42 days.
                return TimeSpan.FromDays(42).Ticks;
            }
        }

        /// <summary>
        /// Returns the parent of a DN, honoring escaped commas: "CN=a\,b,OU=Staff,DC=corp" gives
        /// "OU=Staff,DC=corp". Strings without '=' are treated as paths and cut at the last slash
        /// or backslash. A path with no separator, or a DN without an unescaped comma, gives an
        /// empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetContainerByDn(string dn)
        {
            if (!dn.Contains("="))
                return dn.Substring(0, Math.Max(0, dn.LastIndexOfAny(new[] { '\\', '/' })));
            int index = dn.IndexOf(',');
            // Skips commas preceded by a backslash.
            while (index > 0 && dn[index - 1] == '\\')
                index = dn.IndexOf(',', index + 1);
            return index < 0 ? string.Empty : dn.Substring(index + 1);
        }

        /// <summary>
        /// Converts a FILETIME to a local DateTime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DateTime DomainLongToDateTime(long value)
        {
            return DateTime.FromFileTime(value);
        }

        /// <summary>
        /// Directory intervals use 100-ns units, the same as TimeSpan ticks, so the value is used
        /// as is and negative intervals stay negative.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static TimeSpan DomainLongToSpan(long value)
        {
            return TimeSpan.FromTicks(value);
        }

        /// <summary>
        /// Loads one object by DN with a base-scope search, using the current scope's DC and
        /// credentials. Returns null when nothing is found.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static SearchResult GetSearchResultFromDn(string dn)
        {
            ScopeManagement scopeMgmt = CurrentSettings.CurrentScope;
            DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(string.Format("LDAP://{0}", dn)) : new DirectoryEntry(string.Format("LDAP://{0}/{1}", scopeMgmt.ConnectedDC, dn), scopeMgmt.Username, scopeMgmt.Password);
            // An empty property list makes the search return all attributes.
            using (DirectorySearcher searcher = new DirectorySearcher(entry, "(objectClass=*)", new string[0], SearchScope.Base))
                return searcher.FindOne();
        }
    }
}
