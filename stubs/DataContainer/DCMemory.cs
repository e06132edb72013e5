// Part of the data-container stand-in: image memory as a file-backed shared mapping in the
// store folder, so that every client process on this machine reaches the same pixels.
using System;
using System.IO;
using System.IO.MemoryMappedFiles;

namespace MileRo
{
    /// <summary>
    /// One mapped memory block; the process that creates it removes its file on Dispose.
    /// </summary>
    public unsafe class DCMemory : IDisposable
    {
        private MemoryMappedFile m_File;
        private MemoryMappedViewAccessor m_View;
        private byte* m_pData;
        private string m_Path;
        private bool m_bOwner;

        private DCMemory(string Path, ulong Size, bool bCreate)
        {
            m_Path = Path;
            m_bOwner = bCreate;
            long Capacity = (long)Math.Max(Size, 1UL);
            if (bCreate)
            {
                using (FileStream Stream = new FileStream(Path, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
                    Stream.SetLength(Capacity);
            }
            m_File = MemoryMappedFile.CreateFromFile(Path, FileMode.Open, null, Capacity, MemoryMappedFileAccess.ReadWrite);
            m_View = m_File.CreateViewAccessor(0, Capacity, MemoryMappedFileAccess.ReadWrite);
            byte* p = null;
            m_View.SafeMemoryMappedViewHandle.AcquirePointer(ref p);
            m_pData = p + m_View.PointerOffset;
        }

        /// <summary>
        /// A new zeroed block of Size bytes in the given file.
        /// </summary>
        public static DCMemory Create(string Path, ulong Size)
        {
            return new DCMemory(Path, Size, true);
        }

        /// <summary>
        /// The block another process created in the given file.
        /// </summary>
        public static DCMemory Open(string Path, ulong Size)
        {
            return new DCMemory(Path, Size, false);
        }

        public IntPtr Pointer
        {
            get { return (IntPtr)m_pData; }
        }

        public string Path
        {
            get { return m_Path; }
        }

        public void Dispose()
        {
            if (m_View == null)
                return;
            m_View.SafeMemoryMappedViewHandle.ReleasePointer();
            m_View.Dispose();
            m_File.Dispose();
            m_View = null;
            m_pData = null;
            if (m_bOwner)
            {
                try
                {
                    File.Delete(m_Path);
                }
                catch (IOException)
                {
                }
            }
        }
    }
}
