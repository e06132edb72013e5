using System;
using System.IO;

namespace RenvaVel.Common
{
    /// <summary>
    /// Size and free space of a drive, for the free-space display of the status monitor.
    /// </summary>
    public class FSDriveSpace
    {
        /// <summary>
        /// Fills the size of the drive, its free bytes and the free bytes the current user may
        /// use. False (and all 0) when the drive cannot be read.
        /// </summary>
        public bool GetDriveSpace(string driveName, ref ulong totalBytes, ref ulong freeBytes, ref ulong freeBytesForUser)
        {
            try
            {
                DriveInfo drive = new DriveInfo(driveName);
                totalBytes = (ulong)drive.TotalSize;
                freeBytes = (ulong)drive.TotalFreeSpace;
                freeBytesForUser = (ulong)drive.AvailableFreeSpace;
                return true;
            }
            catch (Exception)
            {
                totalBytes = 0;
                freeBytes = 0;
                freeBytesForUser = 0;
                return false;
            }
        }
    }
}
