/*
 * An abstract base whose subclasses supply Test and Error, with a native object held through
 * m_pUnmgd. The explicit Dispose path calls Destructor, the other path calls __Destroy directly,
 * and both run the same teardown call.
 */
using System;
using System.Runtime.InteropServices;

namespace CyteZo
{
    public abstract partial class Impl_RouterTest : IDisposable
    {
        private unsafe CImpl_RouterTest* m_pUnmgd;

        /// <summary>
        /// Subclasses return the result as a one-byte bool, per the marshalling attribute.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Test(String Story);
        [return: MarshalAs(UnmanagedType.U1)]
        public abstract bool Error(UInt32 Error);

        private void Destructor()
        {
            __Destroy();
        }

        //The Destructor of this class calls __Destroy()
        #region Destructor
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
        #endregion
    }
}
