/*
 * Defines the byte offsets of blue, green, red and alpha inside a four-byte pixel. Also binds the
 * memcpy and memset functions exported by ntdll.dll, for raw memory copying and filling through
 * IntPtr or byte pointers.
 */
using System;
using System.Runtime.InteropServices;

namespace EvvaTra.ScanningTemplate.LUT
{
    public class RGBA
    {
        /// <summary>
        /// The B, G, R, A order matches how 32-bit ARGB bitmap data lies in memory.
        /// </summary>
        public const short B = 0;
        public const short G = 1;
        public const short R = 2;
        public const short A = 3;
    }

    internal class Win32API
    {
        #region DLL library import members section

        [DllImport("ntdll.dll", EntryPoint = "memcpy")]
        public extern static IntPtr memcpy(IntPtr dst, IntPtr src, Int32 count);

        [DllImport("ntdll.dll", EntryPoint = "memcpy")]
        public unsafe extern static byte* memcpy(byte* dst, byte* src, Int32 count);

        [DllImport("ntdll.dll", EntryPoint = "memset")]
        public extern static IntPtr memset(IntPtr dst, Int32 filler, Int32 count);

        #endregion

    }
}
