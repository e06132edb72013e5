using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public partial class Impl_MainApp
    {
        /// <summary>
        /// Nothing in the programs creates this wrapper, so it never holds a native peer; the
        /// teardown frees one only if it is there.
        /// </summary>
        private unsafe void __Destroy()
        {
            if (m_pUnmgd != null)
            {
                Marshal.FreeHGlobal((IntPtr)m_pUnmgd);
                m_pUnmgd = null;
            }
        }
    }
}
