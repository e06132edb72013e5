using System;

namespace TaldeVel
{
    public partial class MemoryLock : IDisposable
    {
        /// <summary>
        /// The native lock reference; Dispose releases it by calling Unlock.
        /// </summary>
        private CPPDCMemoryLockRef m_pMemoryLockRef;

        private bool m_bDisposed = false;

        /// <summary>
        /// The reference is stored without checks, and from here on this object releases the lock
        /// when it is disposed.
        /// </summary>
        public MemoryLock(CPPDCMemoryLockRef pMemoryLockRef)
        {
            m_pMemoryLockRef = pMemoryLockRef;
        }

        // Dispose calls this if it was called by the program
        private void InternalDispose()
        {
            // Only DMException is caught, so an explicit Dispose does not fail when Unlock reports
            // a data store error; any other exception still propagates.
            try
            {
                //Free unmanaged resources //
                Unlock();
            }
            catch (DMException)
            {
            }
        }

        // This Dispose method is called either directly (eg. by using pMemManager;)
        // or by the Garbage Collector on objects on which the programmer
        // forgot to call Dispose or use the "using" directive.
        protected virtual void Dispose(bool bDisposing)
        {
            // Only the explicit path goes through the DMException catch; the other path calls
            // Unlock directly.
            if (bDisposing)
            {
                // This means that Dispose was called by the program.
                InternalDispose();
            }
            else
            {
                // This means that Dispose was called by the GC, not by the program.
                // In other words, the program forgot to call Dispose on this object,
                // so make sure that the unmanaged resources are freed now.
                Unlock();
            }
        }

        // This Dispose method is called by the programmer. For example, by saying "pObject.Dispose();"
        public void Dispose()
        {
            // Call the Dispose method which will do the actual deallocations
            // of the unmanaged resources. bDisposing is set to true here
            // in order to let the Dispose method know that it has been called
            // by the program, and not by the GC.
            Dispose(true);

            // Call a method in the GC class that tells the GC not to call 
            // this class's destructor because the object has been explicitly
            // disposed.
            GC.SuppressFinalize(this);
        }
    }
}
