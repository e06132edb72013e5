using System;
using System.Windows.Forms;

namespace TaldeVel
{
    /// <summary>
    /// A class to access the RALVONO C++ DC lib
    /// It is a thin wrapper around the CPPDC class.
    /// </summary>
    public partial class DataContainerClient : IDisposable
    {
        #region Private member variables

        private DMObjectFactory m_Factory;

        /// <summary>
        /// The single shared instance; CreateAndInitInstance assigns it, DestroyConnection clears it.
        /// </summary>
        private static DataContainerClient m_pStaticInstance = null;

        private static LoadSaveCallback m_LoadSaveCallbackProc = null;

        // m_UpdateCallbackHandler is used by the updatecallback in the DCLibClient
        private static ClientUpdateHandler m_UpdateCallbackHandler = null;

        // m_pLoadSaveCallback is a pointer to a C++ CDMLoadSaveCallback
        unsafe private static CDMLoadSaveCallback* m_pLoadSaveCallback = null;

        #endregion

        #region Public

        /// <summary>
        /// The finalizer runs the same DestroyConnection as an explicit Dispose.
        /// </summary>
        ~DataContainerClient()
        {
            Dispose(false);
        }

        public delegate void LoadSaveCallback(string CurrentElementName,
            int ElementNr,
            int NumberOfElements,
            double ProgressPercentage);

        public delegate void ClientUpdateCallback();

        /// <summary>
        /// CreateAndInitInstance creates a static C++ instance of CPPDC
        /// and calls CPPDC::InitSearchForDataContainer.
        /// </summary>
        /// <returns> Returns false if the C++ instance of CPPDC cannot be created </returns>
        public static bool CreateAndInitInstance()
        {
            // Only the first successful call creates the instance. A failed Init resets the field
            // so a later call tries again.
            if (m_pStaticInstance == null)
            {
                m_pStaticInstance = new DataContainerClient();
                if (m_pStaticInstance.Init() == false)
                    m_pStaticInstance = null;
            }
            // True also when an instance was created by an earlier call.
            return (m_pStaticInstance != null);
        }

        /// <summary>
        /// Returns an instance of a DataContainerClient
        /// </summary>
        /// <returns>null if CreateAndInitInstance() has not been called </returns>
        public static DataContainerClient Instance()
        {
            return m_pStaticInstance;
        }

        /// <summary>
        /// Wraps Callback in a handler and registers a native update handler built around it with
        /// the native client.
        /// </summary>
        unsafe public void SetClientUpdateCallback(ClientUpdateCallback Callback)
        {
            CDMClientUpdateHandler* pDCUpdateHandler = null;
            // The static field keeps the handler reachable after this call returns; each call
            // replaces the previous handler.
            m_UpdateCallbackHandler = new ClientUpdateHandler(Callback);
            CallbackDelegate pCallback = new CallbackDelegate(m_UpdateCallbackHandler.DoUpdate);
            // Raw native memory is allocated first and the handler is built in it, so the memory
            // can be released if construction throws.
            CDMClientUpdateHandler* pAllocated = (CDMClientUpdateHandler*)NativeMethods.@new(12);
            bool bConstructed = false;

            // If CreateHandler throws, bConstructed stays false and the finally block frees the
            // allocation. If the allocation is null, pDCUpdateHandler stays null.
            try
            {
                if (pAllocated != null)
                    pDCUpdateHandler = NativeMethods.CreateHandler(pAllocated, pCallback);
                bConstructed = true;
            }
            finally
            {
                // Only release the memory if the handler could not be constructed.
                if (!bConstructed)
                    NativeMethods.delete(pAllocated);
            }
            
            // Once construction succeeds the memory is not freed here; the handler is passed to
            // the native client.
            NativeMethods.SetClientUpdateCallBack(NativeMethods.DataContainerClient, pDCUpdateHandler);
        }

        /// <summary>
        /// Gets the DMObjectFactory 
        /// </summary>
        /// <returns> Null if Init() has not been called </returns>
        public DMObjectFactory GetFactory()
        {
            return m_Factory;
        }

        /// <summary>
        /// Looks for the datacontainer on host "localhost" at port number PortNr and calls
        /// CPPDC::InitSearchForDatacontainer
        /// </summary>
        /// <param name="PortNumber"> Specifies the port number </param>
        public bool SetSocketPort(int PortNumber)
        {
            return NativeMethods.SetSocketPort(PortNumber);
        }

        private static void ClientUpdateCallbackProc()
        {

        }

        #endregion

        #region Private

        // Constructor is private to force the use of CreateAndInitInstance.
        private DataContainerClient()
        {
        }

        // Dispose calls this if it was called by the program
        private void InternalDispose()
        {
            //Free unmanaged resources // 
            DestroyConnection();
        }

        // This Dispose method is called either directly (eg. by using pObject.Dispose();
        // or by the Garbage Collector on objects on which the programmer
        // forgot to call Dispose or use the "using" directive.
        protected virtual void Dispose(bool bDisposing)
        {
            // Both branches do the same thing, so the connection is destroyed whether Dispose is
            // called explicitly or by the finalizer.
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
                InternalDispose();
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

        #endregion

    }
}
