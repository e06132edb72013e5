using System;
using System.Runtime.InteropServices;

namespace ALRATO.IA
{
    /// <summary>
    /// Direct P/Invoke to the C runtime copy and fill routines; counts are in bytes and no bounds
    /// are checked.
    /// </summary>
    class Win32API
    {
        /// <summary>
	    /// memcopy | kopiert einen bereich von RAM mit der angegebenen Anzahl von Bytes von einer Adresse an eine andere
	    /// </summary>
	    [DllImport("ntdll.dll", EntryPoint = "memcpy")]
	    public static extern IntPtr memcpy(IntPtr dst, IntPtr src, int count);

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
