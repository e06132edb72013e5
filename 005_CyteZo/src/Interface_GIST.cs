/*
 * Holds a native routed GIST interface pointer. As an Interface, the class provides Connect.
 * Dispose(true) reaches __Destroy through Destructor, Dispose(false) calls it directly, and
 * Dispose() then suppresses finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public partial class Interface_GIST : Interface, IDisposable
    {
        private unsafe RALVONORoutedInterfaces.CInterface_GIST* m_pInterfaceGIST;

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
