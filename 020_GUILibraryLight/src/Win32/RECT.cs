/*
 * Win32 RECT mirror; sequential layout keeps field order for native interop calls.
 */
using System.Runtime.InteropServices;

namespace VelmeTro.Win32
{
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}
