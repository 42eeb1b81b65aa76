/*
 * Field-only records, each describing one access rule for a directory object, a file system entry
 * or a share, with every value kept as a string.
 */
using System.Collections.Generic;

namespace HelperUtil
{
    public class Permission
    {
        public string Name;
        public string AccessCtrlType;
        public string ActiveDirectoryRights;
        public string ObjectTypeName;
        public string ApplyTo;
        public string Inherited;
    }

    public class FilePermission
    {
        public string Name;
        public string AccessCtrlType;
        public string FileRights;
        public string ApplyTo;
        public string Inherited;
    }

    public class SharePermission
    {
        public string Name;
        public string AccessCtrlType;
        public string FileRights;
        public string ApplyTo;
    }

    public class FileEntry
    {
        /// <summary>
        /// Static, so one list is shared by every caller in the process; it starts empty and
        /// nothing in this class fills it.
        /// </summary>
        public static List<string> ExcludeFilesystemPermissions = new List<string>();
    }
}
