/*
 * Links one subject entry to a numbered server node and tells the server when that entry's status
 * changes. The constructor stores the entry, node ID and access rights, then builds a validator,
 * subscribes to its update event and calls Enable. Enable records the entry's current status as a
 * baseline and registers the entry with the validator. The update handler compares the live status
 * against that baseline. Only connections created with zero access rights forward a change to the
 * server. Two static counters are shared by all instances: one counts every connection and one
 * counts those with zero rights.
 */
using System;
using TCSLIB;
using CommonDataStructures;
using SoftwarePatterns;

namespace HWServerConnection
{
    /// <summary>
    /// Connects a subject entry to a server node and reports changes of the entry to the server.
    /// </summary>
    internal class ServerNode_SubjectEntry_Connector: IDisposable
    {
        /// <summary>
        /// The watched entry; its Status is read both when Enable takes the baseline and on each
        /// validator update.
        /// </summary>
        private ISubjectEntry          m_Entry              = null;
        private IValidator             m_Validator          = null;
        private ServerInterface   m_Server  = null;
        private int             m_NodeID        = 0;
        /// <summary>
        /// Zero is the only value the code acts on. It is counted in s_NumberOfWriteAccess, and
        /// only with zero does a status change reach the server.
        /// </summary>
        private EServerNodeUIAccess     m_UIAccessRights = 0; 
        /// <summary>
        /// Baseline status taken by Enable. The update handler never changes it, so each update is
        /// compared against the status from the last Enable call.
        /// </summary>
        private UInt64          m_LastEntryStatus = 0;

        /// <summary>
        /// Shared by all instances and only incremented in this class; Dispose leaves both counters
        /// unchanged.
        /// </summary>
        private static UInt32 s_NumberOfConnections = 0;
        private static UInt32 s_NumberOfWriteAccess = 0;

        public ServerNode_SubjectEntry_Connector( ServerInterface Server, ISubjectEntry Entry, int NodeID, EServerNodeUIAccess UIAccessRights )
        {
            m_Entry              = Entry;

            m_NodeID             = NodeID;
            m_UIAccessRights     = UIAccessRights;

            s_NumberOfConnections++;
            
            if (m_UIAccessRights == 0)
            {
                s_NumberOfWriteAccess++;
            }

            m_Server     = Server;

            // The validator must exist before Enable runs at the end of the constructor, because
            // Enable registers the entry with it.
            m_Validator  = SubjectManager.CreateValidator("ServerChangeTester");
            m_Validator.Priority = 1;
            m_Validator.UpdateEvent += new ObserverUpdateHandler(OnUpdateValidator);
            
            Enable();
        }


        public int NodeID { get { return m_NodeID; } }
        public ISubjectEntry Entry { get { return m_Entry; } }

        public void Disable()
        {
            m_Validator.UnRegister(m_Entry);
        }

        /// <summary>
        /// Reads the status again before registering the entry. Any change made while the
        /// connection was disabled becomes the new baseline, so it is not reported on the next
        /// update.
        /// </summary>
        public void Enable()
        {
            m_LastEntryStatus = m_Entry.Status;
            m_Validator.Register(m_Entry);
        }

        private void OnUpdateValidator(object sender, System.EventArgs e)
        {
            // An unchanged status means nothing is forwarded, even when the validator fires.
            if (m_LastEntryStatus == Entry.Status)
                return;

            if (m_UIAccessRights == 0)
            {
                m_Server.OnRegisterServerNodeUpdate(m_NodeID);
            }
        }
        
        


        #region IDisposable Member

        public void Dispose()
        {
            m_Validator.Dispose();
        }

        #endregion
    }

}
