using System;
using TCSLIB;

namespace HWServerConnection
{
    /// <summary>
    /// One node of the server's node tree, as ServerNodes.GetNode describes it. The fields are
    /// filled through out parameters, so they stay fields.
    /// </summary>
    public class ServerNode
    {
        public int NodeID;
        public int TypeID;
        /// <summary>
        /// Stays null when GetNode failed for this ID.
        /// </summary>
        public string Name;
        public EServerNodeUIAccess UIAccessRights;
        public int ParentID;
        public int[] ChildIDs = new int[0];
    }
}
