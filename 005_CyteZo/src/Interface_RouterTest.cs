/*
 * An internal wrapper around a native routed router-test pointer. Unlike the other interface
 * classes, it doesn't derive from Interface, so it has no Connect member from that base. Both
 * Dispose paths end in __Destroy.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    internal partial class Interface_RouterTest : IDisposable
    {
        private unsafe RALVONORoutedInterfaces.CInterface_RouterTest* m_pRouter;

        private void Destructor()
        {
            __Destroy();
        }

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
