/*
 * Holds one Z drive: a read-only use mode, a position range and unit, the current position, which
 * is writable, and the hardware position, which is read-only.
 */
namespace HWServerConnection
{
    public class ServerStateNode_ZDrive :ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> ZUseMode;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> MinPos;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> MaxPos;
        public SoftwarePatterns.ITSubjectEntryReadOnly<string> PositionUnit;
        public SoftwarePatterns.ITSubjectEntry<double> CurrentPosition;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> CurrentHardwarePosition;



        public static string StaticNodeName { get { return "ZDrive"; } }

        public ServerStateNode_ZDrive()
            : base(StaticNodeName)
        {
            ZUseMode = CreateConnectedEntry<int>("ZUseMode", 0);
            // The keys differ from the field names here: MinPos uses "Min", MaxPos uses "Max" and
            // PositionUnit uses "UnitString", so renaming a field leaves its key unchanged.
            MinPos = CreateConnectedEntry<double>("Min", 0.0);
            MaxPos = CreateConnectedEntry<double>("Max", 0.0);
            PositionUnit = CreateConnectedEntry<string>("UnitString", "");
            CurrentPosition = CreateConnectedEntry<double>("CurrentPosition", 0.0);
            CurrentHardwarePosition = CreateConnectedEntry<double>("CurrentHardwarePosition", 0.0);
        }
    }
}
