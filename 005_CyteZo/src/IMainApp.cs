/*
 * One help request call whose bool result is marshalled as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public interface IMainApp
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool ShowHelp(String Nav, int HNav);
    }
}
