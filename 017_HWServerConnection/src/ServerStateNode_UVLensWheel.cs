/*
 * Declares a lens wheel node and its lens child. The wheel creates four entries, sets up dynamic
 * children under the lens node's name, and its CreateDynamicChildNode override returns a new lens
 * node on each call. It follows the filter wheel's shape without deriving from it. So it has
 * CanDoUVLensWheel in place of CanDo, and no CanDoTurn or LightSourceQualifier.
 */
namespace HWServerConnection
{
    public class ServerStateNode_UVLens : ServerStateNode
    {
        static public string StaticNodeName { get { return "UVLens"; } }

        public ServerStateNode_UVLens() : base(StaticNodeName)
        {
            LensName = CreateConnectedEntry<string>("LensName", "");
        }

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> LensName;

        public override string ToString()
        {
            // Returns LensName's current Value, so a lens is shown by that value when formatted as
            // text.
            return LensName.Value;
        }
    }

    public class ServerStateNode_UVLensWheel : ServerStateNode
    {
        static public string StaticNodeName { get { return "UVLensWheel"; } }

        public ServerStateNode_UVLensWheel() : base(StaticNodeName)
        {
            CanDoUVLensWheel = CreateConnectedEntry<bool>("CanDoUVLensWheel", false);
            SlotIndexMin = CreateConnectedEntry<int>("SlotIndexMin", 0);
            SlotIndexMax = CreateConnectedEntry<int>("SlotIndexMax", 0);
            CurrentSlotPosition = CreateConnectedEntry<int>("CurrentSlotPosition", 0);

            CreateDynamicChildrenConnection(ServerStateNode_UVLens.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_UVLens();
        }


        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoUVLensWheel;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> SlotIndexMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> SlotIndexMax;

        public SoftwarePatterns.ITSubjectEntry<int> CurrentSlotPosition;
    }
}
