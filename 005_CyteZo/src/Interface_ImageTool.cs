/*
 * Holds a native routed image-tool interface pointer and a process ID that starts at -1 and is
 * exposed read-only. Both Dispose paths run __Destroy: the explicit one through Destructor, the
 * other directly.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public partial class Interface_ImageTool : Interface, IDisposable
    {
        private unsafe RALVONORoutedInterfaces.CInterface_ImageTool* m_pInterface;
        /// <summary>
        /// ProcessID reports -1 until another part of the class assigns a value.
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
