/*
 * Builds LDAP filter strings for Exchange-related directory reports and runs them through
 * ADReportUtil. GetObjectTypeQuery supplies a per-type filter template with a {0} slot. Each
 * ExecuteReport overload fills that slot with a condition for the chosen filter and passes the
 * result to ADReportUtil.ExecuteQuery; filters not handled here go to ADReportUtil.ExecuteReport
 * instead. The overload that takes an argument escapes user values with EscapeLdapFilterValue
 * before inserting them, and takes the compared attribute from GetConditionalAttribute.
 * ConvertExchReportTypeToADType maps the Exchange object types to the plain directory types they
 * are stored as.
 */
using System;
using CommonLibrary;

namespace HelperUtil
{
    public class ExchangeReportUtil
    {
        /// <summary>
        /// Retrieves the query format that pulls objects of the given object type.
        /// The returned format holds a {0} placeholder for the filter condition.
        /// </summary>
        public static string GetObjectTypeQuery(ObjectType objType)
        {
            string query = string.Empty;
            // Object types not listed fall through to default and return an empty string;
            // string.Format on an empty template still gives an empty string, so no filter text is
            // built.
            switch (objType)
            {
                case ObjectType.Exch_MailBox:
                    // The {0} slot sits inside the outer AND, so any condition added later narrows
                    // the mailbox match instead of replacing it.
                    query = @"(&(msExchRecipientDisplayType=1073741824)(!(Name=SystemMailbox*))(!(msExchRecipientTypeDetails=17179869184))(!(msExchRecipientDisplayType=536870912))(!(sAMAccountName=SM_*)){0})";
                    break;
                case ObjectType.Exch_Contact:
                    query = @"(&(objectCategory=Person)(objectClass=contact){0})";
                    break;
                case ObjectType.Exch_DistList:
                    query = @"(&(objectCategory=Group)(objectClass=group){0})";
                    break;
                case ObjectType.Exch_DistGroup:
                    query = @"(&(objectCategory=Group)(objectClass=group)(msExchRecipientDisplayType=-2147483647){0})";
                    break;
                case ObjectType.PUBLIC_FOLDER_MBX:
                    query = @"(&(msExchRecipientDisplayType=-2147481850){0})";
                    break;
                case ObjectType.User:
                case ObjectType.Group:
                case ObjectType.Computer:
                case ObjectType.Contact:
                case ObjectType.OrganizationalUnit:
                case ObjectType.Container:
                case ObjectType.printQueue:
                    // The doubled braces survive this Format as a literal slot, so User becomes
                    // "(&(objectClass=User){0})", ready for the second Format in ExecuteReport.
                    query = string.Format("(&(objectClass={0}){{0}})", objType.ToString());
                    break;
                case ObjectType.GroupPolicyContainer:
                case ObjectType.FOREIGN_SECURITY_PRINCIPAL:
                    // Underscores in the enum name become hyphens, so FOREIGN_SECURITY_PRINCIPAL
                    // yields "(&(objectCategory=FOREIGN-SECURITY-PRINCIPAL){0})".
                    query = string.Format("(&(objectCategory={0}){{0}})", objType.ToString().Replace('_', '-'));
                    break;
                default:
                    break;
            }
            return query;
        }

        /// <summary>
        ///  Execute given Exchange query and call update delegate on each record.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExecuteReport(ObjectType objType, AvailableFilters filterType, string scope, ScopeManagement scopeMgmt,
            ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            // Every branch below except the ones that blank the query depends on this template
            // containing exactly one {0} slot.
            string query = GetObjectTypeQuery(objType);
            switch (filterType)
            {
                case AvailableFilters.CustomSearch:
                    // Custom search ignores the object-type template and passes an empty query on
                    // to ExecuteQuery.
                    query = string.Empty;
                    break;
                case AvailableFilters.UsersModifiedInDays:
                    // DateTime.Today is local midnight; after conversion to UTC it is written as
                    // yyyyMMddHHmmss plus ".0Z", which is the form the whenChanged comparison is
                    // written in. The three cases that follow build the same condition.
                    query = string.Format(query, string.Format("(&(whenChanged>={0:yyyyMMddHHmmss}.0Z))", DateTime.Today.ToUniversalTime()));
                    break;
                case AvailableFilters.UsersModifiedInDaysGTE:
                    query = string.Format(query, string.Format("(&(whenChanged>={0:yyyyMMddHHmmss}.0Z))", DateTime.Today.ToUniversalTime()));
                    break;
                case AvailableFilters.ModifiedinLastXDays:
                    query = string.Format(query, string.Format("(&(whenChanged>={0:yyyyMMddHHmmss}.0Z))", DateTime.Today.ToUniversalTime()));
                    break;
                case AvailableFilters.ModifiedinLastXDaysGTE:
                    query = string.Format(query, string.Format("(&(whenChanged>={0:yyyyMMddHHmmss}.0Z))", DateTime.Today.ToUniversalTime()));
                    break;
                case AvailableFilters.UsersWithoutMessageTraffic:
                    query = string.Format(query, string.Format("(&(sAMAccountName=*))"));
                    break;
                case AvailableFilters.UsersWithNoActiveADSyncEnabled:
                    query = string.Empty;
                    break;
                case AvailableFilters.UsersWithIMAPnabled:
                    query = string.Format(query, string.Format("(&(!(msExchIMAPEnabled=TRUE))(!(msExchIMAPEnabled=*)))"));
                    break;
                case AvailableFilters.UsersWithMAPIenabled:
                    query = string.Format(query, string.Format("(&(!(msExchMailboxEnableMAPI=TRUE))(!(msExchMailboxEnableMAPI=*)))"));
                    break;
                case AvailableFilters.UsersWithOWAenabled:
                    query = string.Format(query, string.Format("(&(!(msExchMailboxEnableOWAFeature=TRUE))(!(msExchMailboxEnableOWAFeature=*)))"));
                    break;
                case AvailableFilters.UsersWithPOPenabled:
                    query = string.Format(query, string.Format("(&(!(msExchPOPEnabled=TRUE))(!(msExchPOPEnabled=*)))"));
                    break;
                case AvailableFilters.UsersWithNoSMTPEnabled:
                    query = string.Format(query, string.Format("(&(!(msExchSMTPEnabled=TRUE))(!(msExchSMTPEnabled=*)))"));
                    break;
                case AvailableFilters.UsersWithUnknownEASType:
                    query = string.Format(query, string.Format("(&(!(targetDeviceType=wp*))(!(targetDeviceType=IOS))(!(targetDeviceType=PPCWM))(!(targetDeviceType=smtc))(!(targetDeviceType=webos))(!(targetDeviceType=And))(!(targetDeviceType=BLKB))(!(targetDeviceType=MAC))(!(targetDeviceType=WA*)))"));
                    break;
                case AvailableFilters.RecipentsWithCustomSearch:
                    query = string.Empty;
                    break;
                case AvailableFilters.CalendarEventsFromLastXDays:
                    // Formatting an empty string fills the slot with nothing, so only the
                    // object-type conditions remain in the filter.
                    query = string.Format(query, string.Format(""));
                    break;
                case AvailableFilters.CalendarEventsFromLastXDaysGTE:
                    query = string.Format(query, string.Format(""));
                    break;
                case AvailableFilters.CalendarEventsFromLastXDaysDateRange:
                    query = string.Empty;
                    break;
                case AvailableFilters.CalendarEventsOrganizedByUser:
                    query = string.Format(query, string.Format("(&(objectClass=User)(objectCategory=Person)(!(cn=SystemMailbox*)))"));
                    break;
                case AvailableFilters.GroupsNoUser:
                    query = string.Format(query, string.Format("(cn=*all admin*)"));
                    break;
                case AvailableFilters.ContaineridentyPath:
                    query = string.Format(query, string.Format("(&(distinguishedname=*))"));
                    break;
                case AvailableFilters.GroupAdministrators:
                    query = string.Format(query, string.Format("(cn=*admin*)"));
                    break;
                case AvailableFilters.SecurityGroupsWithUsers:
                    query = string.Format(query, string.Format("(&(member=*))"));
                    break;
                case AvailableFilters.FilterSales:
                    query = string.Format(query, string.Format("(&(department=*Sales*))"));
                    break;
                case AvailableFilters.FilterMarketing:
                    query = string.Format(query, string.Format("(&(department=*Market*))"));
                    break;
                case AvailableFilters.FolderLocalDevelopment:
                    query = string.Format(query, string.Format("(&(department=*DEV*))"));
                    break;
                case AvailableFilters.FilterHR:
                    query = string.Format(query, string.Format("(&(department=*HR*))"));
                    break;
                case AvailableFilters.FilterCarribean:
                    // Both company patterns sit under one AND, so a record must match both of
                    // them.
                    query = string.Format(query, string.Format("(&(company=*USVI*)(company=*PR*))"));
                    break;
                case AvailableFilters.DistDontAllowForwarding:
                    query = string.Format(query, string.Format("(&(msExchBlockedSendersHash=*))"));
                    break;
                case AvailableFilters.DistReportToRequired:
                    query = string.Format(query, string.Format("(&(msExchRequireAuthToSendTo=TRUE))"));
                    break;
                case AvailableFilters.DistWithAnyDomain:
                    query = string.Format(query, string.Format("(&(mEXistmemberof=*))"));
                    break;
                case AvailableFilters.FilterDistributionForwarding:
                    query = string.Format(query, string.Format("(&(msExchAcceptMessagesOnlyFrom=*))"));
                    break;
                case AvailableFilters.FilterDistributionGreaterMinDtrMbr:
                    query = string.Format(query, string.Format("(&(msExchGroupDepartRestriction=2))"));
                    break;
                case AvailableFilters.FilterDistributionGreaterMinJoinReqsMbr:
                    query = string.Format(query, string.Format("(&(msExchGroupJoinRestriction=2))"));
                    break;
                case AvailableFilters.PublicFolderPathContains:
                    query = string.Format(query, string.Format("(&(distinguishedname=*))"));
                    break;
                case AvailableFilters.FildeterUserswithOWASPA:
                    query = string.Format(query, string.Format("(&(msExchMailboxEnableOWAForSMimeFeature=TRUE))"));
                    break;
                default:
                    // Filters not handled here are delegated whole, and the return stops
                    // ExecuteQuery below from also running.
                    ADReportUtil.ExecuteReport(objType, filterType, scope, scopeMgmt, ref progress, update, ref state);
                    return;
            }

            // Every case that breaks out of the switch reaches this single call with the query it
            // built, empty or not.
            ADReportUtil.ExecuteQuery(scope, query, scopeMgmt, objType, filterType, ref progress, update, ref state);
        }

        /// <summary>
        ///  Execute given Exchange query built with the filter argument and call update delegate on each record.
        ///  Filters that are not Exchange specific are handed to the directory report.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ExecuteReport(ObjectType objType, AvailableFilters filterType, object arg, string scope, ScopeManagement scopeMgmt,
            ref ProgressDelegate progress, AddRecordDelegate update, ref bool state)
        {
            // Unlike the first overload, this one takes its values from arg, and every text value
            // inserted below is escaped first.
            string query = GetObjectTypeQuery(objType);
            switch (filterType)
            {
                case AvailableFilters.UsersModifiedInDays:
                    {
                        DateTime curDateTime = DateTime.Now;
                        // Convert.ToInt32 throws if arg cannot be read as a number; the value is
                        // added as days, so a negative count moves date into the past.
                        int daysBackID = Convert.ToInt32(arg);
                        DateTime date = curDateTime.AddDays(daysBackID);

                        // The first placeholder is the current time and the second is the shifted
                        // time, both converted to UTC; for arg -7 the filter keeps whenChanged
                        // between seven days ago and now.
                        query = string.Format(query, string.Format("(&(whenChanged<={0:yyyyMMddHHmmss}.0Z)(whenChanged>={1:yyyyMMddHHmmss}.0Z))", curDateTime.ToUniversalTime(), date.ToUniversalTime()));
                    }
                    break;
                case AvailableFilters.UsersModifiedInDaysGTE:
                case AvailableFilters.ModifiedinLastXDays:
                case AvailableFilters.ModifiedinLastXDaysGTE:
                    {
                        // arg must be an object array holding a comparison word and a value; if it
                        // is not, values is null and indexing it throws.
                        object[] values = arg as object[];
                        string comparison = values[0].ToString().ToLower();
                        // The comparison word is lowercased, so "Greater" gives ">=", "Less" gives
                        // "<=", and any other word gives "="; the attribute (third argument) is
                        // placed first, giving e.g. "(whenChanged>=X)".
                        string condition = string.Format("({2}{0}{1})",
                            comparison.Equals("greater") ? ">=" : comparison.Equals("less") ? "<=" : "=",
                            EscapeLdapFilterValue(values[1], false), GetConditionalAttribute(objType, filterType));

                        query = string.Format(query, condition);
                    }
                    break;
                case AvailableFilters.UsersWithoutMessageTraffic:
                    // Wildcards are escaped here, so an asterisk in arg matches only a literal
                    // asterisk in sAMAccountName.
                    query = string.Format(query, string.Format("(&(sAMAccountName={0}))", EscapeLdapFilterValue(arg, false)));
                    break;
                case AvailableFilters.UsersWithUnknownEASType:
                    // keepWildcards is true, so an asterisk supplied by the caller still acts as a
                    // pattern for targetDeviceType.
                    query = string.Format(query, string.Format("(&(!(targetDeviceType={0}))(!(targetDeviceType=*)))", EscapeLdapFilterValue(arg, true)));
                    break;
                case AvailableFilters.ContaineridentyPath:
                    query = string.Format(query, string.Format("(distinguishedname={0})", EscapeLdapFilterValue(arg, false)));
                    break;
                case AvailableFilters.DistWithAnyDomain:
                    // Only the domain part is escaped; the leading "*@" is added here, so the
                    // filter matches any targetAddress ending with @ and the given domain.
                    query = string.Format(query, string.Format("(targetAddress=*@{0})", EscapeLdapFilterValue(arg, false)));
                    break;
                case AvailableFilters.PublicFolderPathContains:
                    // Wildcards are kept, so the caller can pass a pattern such as a prefix with a
                    // trailing asterisk to match public folder names.
                    query = string.Format(query, string.Format("(cn={0})", EscapeLdapFilterValue(arg, true)));
                    break;
                default:
                    // The delegated call places arg after scopeMgmt, a different argument order
                    // from the ExecuteReport overloads in this class.
                    ADReportUtil.ExecuteReport(objType, filterType, scope, scopeMgmt, arg, ref progress, update, ref state);
                    return;
            }

            ADReportUtil.ExecuteQuery(scope, query, scopeMgmt, objType, filterType, ref progress, update, ref state);
        }

        /// <summary>
        /// Replaces the characters that have special meaning in an LDAP filter with a backslash and
        /// two hex digits, so inserted text cannot change the filter's structure.
        /// </summary>
        private static string EscapeLdapFilterValue(object value, bool keepWildcards)
        {
            // Convert.ToString returns an empty string for a null object, so null input produces
            // an empty value rather than an exception.
            string text = Convert.ToString(value);
            System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\5c"); break;
                    // With keepWildcards false, "a*(b)" becomes "a\2a\28b\29"; with it true the
                    // result is "a*\28b\29".
                    case '*': sb.Append(keepWildcards ? "*" : @"\2a"); break;
                    case '(': sb.Append(@"\28"); break;
                    case ')': sb.Append(@"\29"); break;
                    // NUL characters are escaped as well, so a value containing one still fits in
                    // the filter text.
                    case '\0': sb.Append(@"\00"); break;
                    default: sb.Append(c); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Picks the attribute name for the comparison branch of the argument overload; the result
        /// depends only on the filter, not on objType.
        /// </summary>
        private static string GetConditionalAttribute(ObjectType objType, AvailableFilters filter)
        {
            string query;
            switch (filter)
            {
                // All three filters routed to this method by ExecuteReport map to whenChanged.
                case AvailableFilters.UsersModifiedInDaysGTE:
                    query = "whenChanged";
                    break;
                case AvailableFilters.ModifiedinLastXDays:
                    query = "whenChanged";
                    break;
                case AvailableFilters.ModifiedinLastXDaysGTE:
                    query = "whenChanged";
                    break;
                // Any other filter gets an empty name, which would leave the condition with no
                // attribute before the operator.
                default:
                    query = string.Empty;
                    break;
            }

            return query;
        }

        /// <summary>
        /// Converts Exchange Reporting objects to downward facing System.DirectoryServices object types
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ObjectType ConvertExchReportTypeToADType(ObjectType objType)
        {
            // Types without a case below, including Exch_DistGroup, are returned unchanged.
            ObjectType type = objType;

            switch (type)
            {
                case ObjectType.Exch_MailBox:
                    type = ObjectType.User;
                    break;

                case ObjectType.Exch_Contact:
                    type = ObjectType.Contact;
                    break;

                case ObjectType.Exch_DistList:
                    type = ObjectType.Group;
                    break;

                case ObjectType.PUBLIC_FOLDER_MBX:
                    // Public folder mailboxes map to User, the same as regular mailboxes.
                    type = ObjectType.User;
                    break;
            }

            return type;
        }
    }
}
