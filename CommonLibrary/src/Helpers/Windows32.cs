using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CommonLibrary
{
    /// <summary>
    /// The shell32 and kernel32 calls of the explorers.
    /// </summary>
    public static class Windows32
    {
        /// <summary>
        /// The same flag values come as constants and two enums, to suit both SHGetFileInfo
        /// overloads.
        /// </summary>
        public const uint SHGFI_ICON = 0x100;
        public const uint SHGFI_SMALLICON = 0x1;

        [Flags]
        public enum FileInfoFlags : uint
        {
            SHGFI_SMALLICON = 0x1,
            SHGFI_ICON = 0x100
        }

        public enum SHGFI : uint
        {
            SHGFI_SMALLICON = 0x1,
            SHGFI_ICON = 0x100
        }

        public enum DriveType : uint
        {
            /// <summary>
            /// Values are implicit 0 to 6, matching the Win32 drive types, so the order must not
            /// change.
            /// </summary>
            DRIVE_UNKNOWN,
            DRIVE_NO_ROOT_DIR,
            DRIVE_REMOVABLE,
            DRIVE_FIXED,
            DRIVE_REMOTE,
            DRIVE_CDROM,
            DRIVE_RAMDISK
        }

        /// <summary>
        /// CharSet.Unicode must match the imports, or the strings are marshalled wrongly.
        /// cbFileInfo must be the marshalled size of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        }

        [DllImport("shell32", CharSet = CharSet.Unicode)]
        public static extern uint SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, FileInfoFlags uFlags);

        [DllImport("shell32", CharSet = CharSet.Unicode)]
        public static extern uint SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        /// <summary>
        /// Icons returned with SHGFI_ICON must be freed here, or the handles are leaked.
        /// </summary>
        [DllImport("user32")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error give the reason when this returns false.
        /// Buffer sizes are in characters.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, uint volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags,
            StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);

        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        public static extern DriveType GetDriveType(string rootPathName);
    }
}
