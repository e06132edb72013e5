/*
 * Stores one DataContainerClient.ClientUpdateCallback given at construction and calls it on each
 * DoUpdate, skipping the call when the stored callback is null; subclasses may override DoUpdate.
 */
namespace TaldeVel
{
    internal class ClientUpdateHandler
    {
        public ClientUpdateHandler(DataContainerClient.ClientUpdateCallback Callback)
        {
            m_UpdateCallbackProc = Callback;
        }

        public virtual void DoUpdate()
        {
            if (m_UpdateCallbackProc != null)
            {
                m_UpdateCallbackProc();
            }
        }

        private DataContainerClient.ClientUpdateCallback m_UpdateCallbackProc;
    }
}
