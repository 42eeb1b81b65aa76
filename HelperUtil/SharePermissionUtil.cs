/*
 * Declares native Windows interop for reading a share's security descriptor and walking its access
 * control list, and a disposable helper that opens an authenticated IPC$ session to a remote
 * computer. SharePermissionUtil holds only struct layouts and imports; callers query the share
 * with NetShareGetInfo at level 502, take the DACL from the returned descriptor, size it with
 * GetAclInformation, fetch each ACE by index, and release the buffer with NetApiBufferFree.
 * ASNNetShareAccess connects in its constructor and disconnects in Dispose, so a using block keeps
 * the session open only for the calls made inside it.
 */
using System;
using System.Runtime.InteropServices;

namespace HelperUtil
{
    public static class SharePermissionUtil
    {
        /// <summary>
        /// Field order and Unicode string marshalling mirror the native level-502 share record;
        /// reordering fields would misread the buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHARE_INFO_502
        {
            public string shi502_netname;
            public uint shi502_type;
            public string shi502_remark;
            public int shi502_permissions;
            public int shi502_max_uses;
            public int shi502_current_uses;
            public string shi502_path;
            public string shi502_passwd;
            public int shi502_reserved;
            /// <summary>
            /// Points into the buffer returned by NetShareGetInfo, so it stays valid only until
            /// that buffer is freed.
            /// </summary>
            public IntPtr shi502_security_descriptor;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ACL_SIZE_INFORMATION
        {
            public uint AceCount;
            public uint AclBytesInUse;
            public uint AclBytesFree;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ACE_HEADER
        {
            public byte AceType;
            public byte AceFlags;
            public short AceSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ACCESS_ALLOWED_ACE
        {
            public ACE_HEADER Header;
            public int Mask;
            /// <summary>
            /// Holds only the first four bytes of the SID; the full SID starts at this field's
            /// offset and its length comes from GetLengthSid.
            /// </summary>
            public int SidStart;
        }

        public enum ACL_INFORMATION_CLASS
        {
            AclRevisionInformation = 1,
            /// <summary>
            /// Takes the value 2 by following the previous member.
            /// </summary>
            AclSizeInformation
        }

        [DllImport("Netapi32.dll", CharSet = CharSet.Unicode)]
        public static extern int NetShareGetInfo(string serverName, string netName, int level, out IntPtr bufPtr);

        [DllImport("Netapi32.dll")]
        public static extern int NetApiBufferFree(IntPtr buffer);

        [DllImport("advapi32.dll", SetLastError = true)]
        public static extern bool GetSecurityDescriptorDacl(IntPtr pSecurityDescriptor, [MarshalAs(UnmanagedType.Bool)] out bool bDaclPresent, ref IntPtr pDacl, [MarshalAs(UnmanagedType.Bool)] out bool bDaclDefaulted);

        [DllImport("advapi32.dll")]
        public static extern bool GetAclInformation(IntPtr pAcl, ref ACL_SIZE_INFORMATION pAclInformation, uint nAclInformationLength, ACL_INFORMATION_CLASS dwAclInformationClass);

        [DllImport("advapi32.dll")]
        public static extern int GetAce(IntPtr aclPtr, int aceIndex, out IntPtr acePtr);

        [DllImport("advapi32.dll")]
        public static extern int GetLengthSid(IntPtr pSid);

        [DllImport("advapi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool ConvertSidToStringSid([MarshalAs(UnmanagedType.LPArray)] byte[] pSid, out IntPtr ptrSid);
    }

    public class ASNNetShareAccess : IDisposable
    {
        private string remoteName;

        public ASNNetShareAccess(string computerName, string userName, string password)
        {
            // Connecting to the IPC$ share authenticates a session with the remote computer
            // without mapping a drive.
            remoteName = string.Format(@"\\{0}\IPC$", computerName);
            NETRESOURCE nr = new NETRESOURCE();
            nr.dwType = 0;
            nr.lpRemoteName = remoteName;
            // A dwType of 0 requests any resource type, and with no local name set no drive letter
            // is assigned.
            WNetAddConnection2(ref nr, password, userName, 0);
        }

        public void Dispose()
        {
            // Passing true forces the connection closed even if files or handles are still open on
            // it.
            WNetCancelConnection2(remoteName, 0, true);
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NETRESOURCE
        {
            public int dwScope;
            public int dwType;
            public int dwDisplayType;
            public int dwUsage;
            public string lpLocalName;
            public string lpRemoteName;
            public string lpComment;
            public string lpProvider;
        }

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetAddConnection2(ref NETRESOURCE netResource, string password, string userName, int flags);

        [DllImport("mpr.dll", CharSet = CharSet.Unicode)]
        private static extern int WNetCancelConnection2(string name, int flags, bool force);
    }
}
