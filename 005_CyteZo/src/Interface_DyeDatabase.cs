/*
 * Holds a native routed dye-database interface pointer and a process ID that starts at -1 and is
 * exposed read-only. Both Dispose paths run __Destroy: the explicit one through Destructor, the
 * other directly.
 */
using System;
using System.Runtime.InteropServices;
using TaldeVel;

namespace CyteZo
{
    public partial class Interface_DyeDatabase : Interface, IDisposable
    {
        private unsafe RALVONORoutedInterfaces.CInterface_DyeDatabase* m_pInterface;
        /// <summary>
        /// -1 is what ProcessID reports until another part of the class assigns a value.
        /// </summary>
        private int m_ProcessID = -1;

        private void Destructor()
        {
            __Destroy();
        }

        public int ProcessID { get { return m_ProcessID; } }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool bDispose)
        {
            if (bDispose == true)
            {
                Destructor();
            }
            else
            {
                __Destroy();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
