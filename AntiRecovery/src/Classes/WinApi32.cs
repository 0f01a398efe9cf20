using System;
using System.IO;
using System.Runtime.InteropServices;

namespace AntiRecovery.Classes
{
    /// <summary>
    /// The kernel32 file calls of the wipe. A failed write, delete, remove or rename throws, so the
    /// item is marked failed.
    /// </summary>
    public static class WinApi32
    {
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint OPEN_EXISTING = 3;
        private const uint FILE_FLAG_WRITE_THROUGH = 0x80000000;
        private const uint FILE_BEGIN = 0;

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr CreateFile(string fileName, uint desiredAccess, uint shareMode, IntPtr securityAttributes,
            uint creationDisposition, uint flagsAndAttributes, IntPtr templateFile);

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool WriteFile(IntPtr file, byte[] buffer, uint numberOfBytesToWrite, out uint numberOfBytesWritten, IntPtr overlapped);

        [DllImport("kernel32", SetLastError = true)]
        private static extern uint SetFilePointer(IntPtr file, int distanceToMove, IntPtr distanceToMoveHigh, uint moveMethod);

        [DllImport("kernel32", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr file);

        [DllImport("kernel32", EntryPoint = "DeleteFileW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool DeleteFileApi(string fileName);

        [DllImport("kernel32", EntryPoint = "RemoveDirectoryW", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool RemoveDirectoryApi(string pathName);

        [DllImport("kernel32", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool MoveFile(string existingFileName, string newFileName);

        /// <summary>
        /// Opens an existing file for writing straight to the disk; IntPtr.Zero when it cannot.
        /// </summary>
        public static IntPtr OpenForWriting(string path)
        {
            // Share mode 0 keeps other handles off the file while it is overwritten. OPEN_EXISTING
            // fails instead of creating a missing file. Write-through sends each write on to the
            // disk instead of leaving it in the cache.
            IntPtr handle = CreateFile(path, GENERIC_WRITE, 0, IntPtr.Zero, OPEN_EXISTING, FILE_FLAG_WRITE_THROUGH, IntPtr.Zero);
            // CreateFile signals failure with INVALID_HANDLE_VALUE (-1); mapping it to zero gives
            // callers a single failure value to test.
            return handle == new IntPtr(-1) ? IntPtr.Zero : handle;
        }

        public static void Write(IntPtr handle, byte[] bytes, uint count)
        {
            uint written;
            // A write that reports fewer bytes than requested also counts as a failure.
            Check(WriteFile(handle, bytes, count, out written, IntPtr.Zero) && written == count, "write to the file");
        }

        public static void MoveToStartPosition(IntPtr handle)
        {
            // The result is not checked, so a failed seek raises nothing.
            SetFilePointer(handle, 0, IntPtr.Zero, FILE_BEGIN);
        }

        public static void Close(IntPtr handle)
        {
            CloseHandle(handle);
        }

        public static void DeleteFile(string path)
        {
            Check(DeleteFileApi(path), "delete " + path);
        }

        public static void RemoveDirectory(string path)
        {
            Check(RemoveDirectoryApi(path), "remove " + path);
        }

        /// <summary>
        /// Gives the file or folder a new name in the same folder.
        /// </summary>
        public static void RenameFile(string fullName, string newFileName)
        {
            // If newFileName is rooted, Path.Combine returns it unchanged and the item moves
            // there.
            Check(MoveFile(fullName, Path.Combine(Path.GetDirectoryName(fullName), newFileName)), "rename " + fullName);
        }

        private static void Check(bool success, string action)
        {
            if (!success)
            {
                // GetLastWin32Error is meaningful only because every import sets SetLastError =
                // true, and only when it is read before any other native call.
                throw new IOException(string.Format("Could not {0} (error {1}).", action, Marshal.GetLastWin32Error()));
            }
        }
    }
}
