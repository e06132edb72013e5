/*
 * Holds one ASI filter wheel position as a state node named "ASIFilterPos". It has a writable Name
 * and X/Y pixel shifts, plus a Position that users of this class can only read. The constructor
 * creates each entry with a key string and a starting value.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
    public class ServerStateNode_ASIFilterPos : ServerStateNode
    {
        #region static member

        public static new string StaticNodeName
        {
            get
            {
                return "ASIFilterPos";
            }
        }

        #endregion

        #region member

        public ITSubjectEntry<string> Name;
        public ITSubjectEntry<int> PixelShiftX;
        public ITSubjectEntry<int> PixelShiftY;
        public ITSubjectEntryReadOnly<int> Position;

        #endregion

        #region constructor

        public ServerStateNode_ASIFilterPos()
            : base(ServerStateNode_ASIFilterPos.StaticNodeName)
        {
            Name = base.CreateConnectedEntry<string>("Name", "");
            PixelShiftX = base.CreateConnectedEntry<int>("PixelShiftX", 0);
            PixelShiftY = base.CreateConnectedEntry<int>("PixelShiftY", 0);
            Position = base.CreateConnectedEntry<int>("Position", 0);
        }
        #endregion
    }
}
