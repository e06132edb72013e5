/*
 * Keeps one registry of DCNode objects keyed by element ID. Nodes add themselves when built and
 * remove themselves when disposed, reaching the registry through Instance, so Init must run before
 * the first node is created; Exit disposes every registered node.
 */
using System.Collections.Generic;

namespace CommonDataStructures
{
    class DCNodeManager
    {
        #region Static stuff

        static DCNodeManager m_Instance = null;

        /// <summary>
        /// Set first in Dispose so that UnRegister calls made by nodes being disposed return early
        /// and do not change m_AllNodes while it is being enumerated.
        /// </summary>
        bool m_bDisposing = false;

        public static void Init()
        {
            if (m_Instance == null)
            {
                m_Instance = new DCNodeManager();
            }
        }

        public static void Exit()
        {
            if (m_Instance != null)
            {
                m_Instance.Dispose();
            }
            m_Instance = null;
        }

        public static DCNodeManager Instance
        {
            get
            {
                return m_Instance;
            }
        }

        #endregion

        private Dictionary<int, DCNode> m_AllNodes = new Dictionary<int, DCNode>();

        Dictionary<int, DCNode> m_NodesForUpdate = new Dictionary<int, DCNode>();

        private DCNodeManager()
        {
        }

        private void Dispose()
        {
            m_bDisposing = true;

            foreach (DCNode Node in m_AllNodes.Values)
            {
                Node.Dispose();
            }
            m_AllNodes.Clear();
        }


        public Dictionary<int, DCNode> AllNodes
        {
            get
            {
                return m_AllNodes;
            }
        }

        /// <summary>
        /// Dictionary.Add throws if a node with the same ElementID is already registered.
        /// </summary>
        public void Register(DCNode Node)
        {
            if (m_bDisposing)
            {
                return;
            }
            lock (this)
            {
                m_AllNodes.Add(Node.ElementID, Node);
            }
        }

        public void UnRegister(DCNode Node)
        {
            if (m_bDisposing)
            {
                return;
            }
            lock (this)
            {
                m_AllNodes.Remove(Node.ElementID);
            }
        }

        /// <summary>
        /// Runs the node's full Update at once, under the lock. The lock is re-entrant on the same
        /// thread, so nodes created during the update can still Register.
        /// </summary>
        public void RegisterUpateNode(DCNode Node)
        {
            lock (this)
            {
                Node.Update();
            }
        }
    }
}
