/*
 * Reads a single attribute from a directory SearchResult and turns the raw value into a
 * displayable object. A switch on the attribute name picks the conversion: the newest logon value,
 * pipe-joined values, hex text, GUID or SID strings, day or minute spans, or a UTC date that shows
 * "Never" for its 1601-01-01 default. Anything else returns the first stored value unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.DirectoryServices;
using System.Security.Principal;
using System.Runtime.CompilerServices;

#pragma warning disable 1591

namespace HelperUtil {
  /// <summary>
  /// Provides utility methods for AD report
  /// </summary>
  public partial class ADReportUtil {
    
    /// <summary>
    /// Get property value
    /// </summary>
    /// <param name="searchResult">Search result</param>
    /// <param name="attribute">Attribute</param>
    /// <returns>Property value</returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static object GetPropertyValue(SearchResult searchResult, string attribute) {
      // Returned as is when the attribute is absent or when any step below throws, because the
      // outer catch swallows the error.
      object value = string.Empty;
      
      try {
        if(searchResult.Properties.Contains(attribute)) {
          // The case labels are lowercase and the switch is case-sensitive, so a name in any other
          // casing falls through to the default branch.
          switch(attribute) {
            case "lastlogon":
              value = (long)searchResult.Properties[attribute][0];
              // Keeps the larger of the two raw tick counts, so the result is the later of the two
              // logon values, still as a long.
              if(searchResult.Properties.Contains("msDS-LastSuccessfulInteractiveLogonTime")) {
                value = (long)value > (long)searchResult.Properties["msDS-LastSuccessfulInteractiveLogonTime"][0] ? value : (long)searchResult.Properties["msDS-LastSuccessfulInteractiveLogonTime"][0];
              }
              break;
            case "useraccountcontrol":
            case "pwdlastset":
            case "accountexpires":
              // Every value of these attributes is kept, not just the first, joined as "a|b|c".
              List<string> values = new List<string>();
              for(int index = 0; index < searchResult.Properties[attribute].Count; index++) {
                values.Add(searchResult.Properties[attribute][index].ToString());
              }
              value = string.Join("|", values);
              break;
            // Emits all 21 bytes as two-digit uppercase hex in their stored order: sections 0 to 5
            // take bytes 1 to 18, section 6 takes bytes 19, 20 and 0, and byte 0 is inserted at
            // the front of the list before section 6 is added.
            case "logonhours":
              byte[] guids = searchResult.Properties[attribute][0] as byte[];
              string[] sections = new string[7];
              List<string> values2 = new List<string>();
              for(int index = 0; index < sections.Length; index++) {
                byte[] sectionGUIDBytes;
                if(index == 6) {
                  sectionGUIDBytes = new byte[] { guids[19], guids[20], guids[0] };
                }
                else {
                  sectionGUIDBytes = new byte[] { guids[(index * 3) + 1], guids[(index * 3) + 2], guids[(index * 3) + 3] };
                }
                StringBuilder tempStringBuilder = new StringBuilder();
                for(int stringIndex = 0; stringIndex < 3; stringIndex++) {
                  if(index == 6 && stringIndex == 2) {
                    values2.Insert(0, sectionGUIDBytes[stringIndex].ToString("X2"));
                  }
                  else {
                    // Pads single-digit bytes with a leading zero, so each byte yields two
                    // characters, the same as "X2".
                    tempStringBuilder.Append(sectionGUIDBytes[stringIndex] < 0x10 ? "0" : string.Empty);
                    tempStringBuilder.Append(sectionGUIDBytes[stringIndex].ToString("X"));
                  }
                }
                values2.Add(tempStringBuilder.ToString());
              }
              value = string.Join("", values2);
              break;
            case "objectguid":
              value = new Guid(searchResult.Properties[attribute][0] as byte[]).ToString();
              break;
            case "objectsid":
            case "sidhistory":
              byte[] memberSIDBytes = searchResult.Properties[attribute][0] as byte[];
              value = new SecurityIdentifier(memberSIDBytes, 0).ToString();
              break;
            case "msdfsr-lastsyncsuccesstime":
            case "msdfsr-lastsyncstarttime":
            case "msdfsr-lastsyncendtime":
            case "msdfsr-oldestfiletombstone":
              TimeSpan tsDFSR = ADReportUtil.DomainLongToSpan((long)searchResult.Properties[attribute][0]);
              // Equals -2^63, the smallest long, compared against the tick count to detect the
              // "Never" value.
              double never = Math.Pow(-2d, 63d);
              if(tsDFSR.Ticks == never) {
                value = "Never";
              }
              else {
                if(string.Equals(attribute, "msdfsr-lastsyncendtime", StringComparison.InvariantCultureIgnoreCase) || string.Equals(attribute, "msdfsr-lastsyncsuccesstime", StringComparison.InvariantCultureIgnoreCase)) {
                  // The sign is flipped only when the whole-day part is negative, giving a
                  // positive count of days.
                  double ts = tsDFSR.Days < 0 ? -tsDFSR.TotalDays : tsDFSR.TotalDays;  
                  value = ts.ToString();
                }
                else {
                  // The other two DFSR attributes are reported as a positive count of minutes
                  // instead of days.
                  double ts = tsDFSR.TotalMinutes < 0 ? -tsDFSR.TotalMinutes : tsDFSR.TotalMinutes;
                  value = ts.ToString();
                }
              }
              break;
            case "badpasswordtime":
            case "lastlogontime":
            case "lastchanged":
            case "lastlogoftime":
            case "lastlogontimestamp":
            case "msexchangelastmailboxlogontime":
              DateTime dtTime = new DateTime(1601, 1, 1);
              try {
                DateTime ts = ADReportUtil.DomainLongToDateTime((long)searchResult.Properties[attribute][0]);
                dtTime = ts.ToUniversalTime();
              }
              catch {
              }
              // Any time on 1601-01-01 counts as "Never"; other values use the current culture's
              // format.
              value = dtTime.Date == new DateTime(1601, 1, 1) ? "Never" : dtTime.ToString(System.Globalization.CultureInfo.CurrentCulture);
              break;
            default:
              // Returns the first stored value as its own type, not a string.
              value = searchResult.Properties[attribute][0];
              break;
          }
        }
      }
      catch { }
      return value;
    }
  }
}
