/*
 * Describes the ASI filter wheel. It holds read-only minimum and maximum positions, a capability
 * flag, and a fixed child list node holding the individual positions. The constructor builds and
 * connects the child list before it creates the three entries.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
    public class ServerStateNode_ASIFilterWheel : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "ASIFilterWheel";
            }
        }

        #endregion

        #region member

        public ITSubjectEntryReadOnly<int> ASIFilterWheelMinPos;
        public ITSubjectEntryReadOnly<int> ASIFilterWheelMaxPos;
        public ITSubjectEntryReadOnly<bool> CanDoASIFilterWheel;

        public ServerStateNode_ASIFilterPosList ASIFilterPosList;

        #endregion

        #region constructor

        public ServerStateNode_ASIFilterWheel()
            : base(ServerStateNode_ASIFilterWheel.StaticNodeName)
        {
            // Keeping the list node in a public field gives callers direct access to the positions
            // without going through the children.
            ASIFilterPosList = new ServerStateNode_ASIFilterPosList();
            CreateChildConnection(ASIFilterPosList);

            ASIFilterWheelMinPos = CreateConnectedEntry<int>("ASIFilterWheelMinPos", 0);
            ASIFilterWheelMaxPos = CreateConnectedEntry<int>("ASIFilterWheelMaxPos", 0);
            CanDoASIFilterWheel = CreateConnectedEntry<bool>("CanDoASIFilterWheel", false);
        }
        #endregion
    }
}
