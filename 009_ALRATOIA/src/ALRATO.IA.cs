using System;
using System.Runtime.InteropServices;

namespace ALRATO.IA
{
    /// <summary>
    /// The C runtime copy and fill routines; counts are in bytes and no bounds are checked. The
    /// IntPtr copy, the one the library uses, runs on Buffer.MemoryCopy, so it works where there is
    /// no ntdll.dll (Mono).
    /// </summary>
    class Win32API
    {
        /// <summary>
	    /// memcopy | kopiert einen bereich von RAM mit der angegebenen Anzahl von Bytes von einer Adresse an eine andere
	    /// </summary>
	    public static unsafe IntPtr memcpy(IntPtr dst, IntPtr src, int count)
	    {
	        Buffer.MemoryCopy(src.ToPointer(), dst.ToPointer(), count, count);
	        return dst;
	    }

        /// <summary>
	    /// memcopy | kopiert einen bereich von RAM mit der angegebenen Anzahl von Bytes von einer Adresse an eine andere
	    /// </summary>
	    [DllImport("ntdll.dll", EntryPoint = "memcpy")]
        public static unsafe extern byte* memcpy(byte* dst, byte* src, int count);
 
        /// <summary>
        /// memset | setzt einen bereich von RAM mit der angegebenen Anzahl von Bytes an eine Adresse
        /// </summary>
        [DllImport("ntdll.dll", EntryPoint = "memset")]
        public static extern IntPtr memset(IntPtr dst, int filler, int count);
    }
}
