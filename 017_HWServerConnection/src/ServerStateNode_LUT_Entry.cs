/*
 * Holds one LUT entry: a read-only channel number, LUT and background LUT names, and white, black
 * and gamma values, each created with a start value.
 */
namespace HWServerConnection
{
    public class ServerStateNode_LUT_Entry :ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> Channel;
        public SoftwarePatterns.ITSubjectEntry<string> LUTName;
        public SoftwarePatterns.ITSubjectEntry<string> BackgroundLUTName;
        public SoftwarePatterns.ITSubjectEntry<double> WhiteValue;
        public SoftwarePatterns.ITSubjectEntry<double> BlackValue;
        public SoftwarePatterns.ITSubjectEntry<double> GammaValue;

        public static string StaticNodeName { get { return "LUT_Entry"; } }

        public ServerStateNode_LUT_Entry()
            : base(StaticNodeName)
        {
            Channel = CreateConnectedEntry<int>("Channel", 0);
            LUTName = CreateConnectedEntry<string>("LUTName", "");
            BackgroundLUTName = CreateConnectedEntry<string>("BackgroundLUTName", "");
            // Because T is double, the literals 0 and 1 here become 0.0 and 1.0.
            WhiteValue = CreateConnectedEntry<double>("WhiteValue", 0);
            BlackValue = CreateConnectedEntry<double>("BlackValue", 1);
            GammaValue = CreateConnectedEntry<double>("GammaValue", 1);
            // The entry registers its own node name for dynamic children, so it can hold further
            // LUT_Entry nodes, each one made by the override below.
            CreateDynamicChildrenConnection(StaticNodeName);

        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            return new ServerStateNode_LUT_Entry();
        }
    }
}
