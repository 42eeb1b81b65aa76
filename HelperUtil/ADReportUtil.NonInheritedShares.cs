/*
 * Lists shared folders on a computer, and folders beneath them, whose access rules include at
 * least one explicit, non-inherited entry, and passes one record per match to update. The
 * computer's LDAP distinguished name is first resolved to its DNS host name. Its shares are then
 * read from the WinNT LanmanServer container, and their ACLs through Directory.GetAccessControl.
 * When scopeMgmt is given, each bind uses its credentials and local share paths become
 * administrative UNC paths. The caller sets state to true to stop, and each loop checks it and
 * reports progress before returning.
 */
using System;
using System.DirectoryServices;
using System.Linq;
using CommonLibrary;
using ActiveDs;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Security.Principal;
using System.IO;

namespace HelperUtil {
	public partial class ADReportUtil {
		public static void GetNonInheritedComputerShares(object arg, ObjectType objType, ScopeManagement scopeMgmt, ref ProgressDelegate progress, AddRecordDelegate update, ref bool state) {
			string sDN = arg.ToString();
			// Any failure here, such as a missing dnshostname value, is swallowed, and sDN keeps
			// the argument text.
			try {
				string reportPath = scopeMgmt == null ? "LDAP://" + arg.ToString() : "LDAP://" + scopeMgmt.ConnectedDC + "/" + arg.ToString();
				DirectoryEntry entry = scopeMgmt == null ? new DirectoryEntry(reportPath) : new DirectoryEntry(reportPath, scopeMgmt.Username, scopeMgmt.Password);
				sDN = entry.Properties["dnshostname"][0].ToString();
				entry.Dispose();
			} catch { }

			string rootPath = "WinNT://" + sDN + "/LanmanServer";
			GetDefaultReportColumns(objType).Keys.ToList();
			DirectoryEntry fEntry = scopeMgmt == null ? new DirectoryEntry(rootPath) : new DirectoryEntry(rootPath, scopeMgmt.Username, scopeMgmt.Password);
			try {
				foreach (IADsFileShare share in fEntry.NativeObject as IADsContainer) {
					// Example: with scopeMgmt set and host srv1, share path C:\Data becomes
					// \\srv1\C$\Data.
					string target = scopeMgmt == null ? share.Path : @"\\" + sDN + @"\" + share.Path.Replace(":", "$");
					DirectorySecurity security = Directory.GetAccessControl(target);
					AuthorizationRuleCollection rules = security.GetAccessRules(true, true, typeof(NTAccount));
					// nCount restarts at 1 for every share, so the progress text counts the
					// records emitted for the current share and its subfolders.
					int nCount = 1;
					if (state) {
						if (progress != null)
							progress("done." + nCount);
						return;
					}
					foreach (FileSystemAccessRule rule in rules) {
						if (state) {
							if (progress != null)
								progress("done." + nCount);
							return;
						}
						if (rule.IsInherited)
							continue;

						List<string> record = new List<string>();
						record.Add(share.Name);
						record.Add(share.Path);
						record.Add(sDN);
						record.Add(share.MaxUserCount.ToString());
						record.Add(share.CurrentUserCount.ToString());
						record.Add(share.Description);
						record.Add(share.GUID);
						update(record, -1);
						nCount++;
						// The break stops at the first explicit rule, so a share yields at most
						// one record however many explicit rules it has.
						break;
					}

					foreach (string folder in Directory.GetDirectories(target, "*", SearchOption.AllDirectories)) {
						if (state) {
							if (progress != null)
								progress("done." + nCount);
							return;
						}
						DirectorySecurity fSecurity = Directory.GetAccessControl(folder);
						AuthorizationRuleCollection fRules = fSecurity.GetAccessRules(true, true, typeof(NTAccount));

						string qFolder = folder;
						List<string> account1 = new List<string>();
						foreach (FileSystemAccessRule rule in fRules) {
							if (state) {
								if (progress != null)
									progress("done." + nCount);
								return;
							}
							if (rule.IsInherited)
								continue;

							account1 = new List<string>();
							qFolder = folder;
							if (scopeMgmt != null) {
								// Reverses the UNC mapping for display by splitting at the first
								// dollar sign: \\srv1\C$\Data\Sub becomes C$\Data\Sub, then
								// C:\Data\Sub.
								qFolder = folder.Replace(@"\\" + sDN + @"\", string.Empty);
								int index = qFolder.IndexOf('$');
								string drive = qFolder.Remove(index);
								string rest = qFolder.Substring(index + 1, qFolder.Length - index - 1);
								qFolder = string.Join(":", new string[] { drive, rest });
							}
							account1.Add(Path.GetFileName(folder));
							account1.Add(qFolder);
							account1.Add(sDN);
							// The four share-only columns (max users, current users, description
							// and GUID) are left empty for subfolders.
							account1.Add(string.Empty);
							account1.Add(string.Empty);
							account1.Add(string.Empty);
							account1.Add(string.Empty);
							update(account1, -1);
							nCount++;
							break;
						}
					}
				}
			} finally {
				if (fEntry != null)
					fEntry.Dispose();
			}
			return;
		}
	}
}
