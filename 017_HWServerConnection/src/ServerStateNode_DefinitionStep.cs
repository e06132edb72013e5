/*
 * Holds one step of a definition step list: its read-only type, time, frame count and minimized
 * flag, each created with a start value.
 */
namespace HWServerConnection
{
    public class ServerStateNode_DefinitionStep : ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> StepType;
        public SoftwarePatterns.ITSubjectEntry<double> Time;
        public SoftwarePatterns.ITSubjectEntry<int> FrameCount;
        public SoftwarePatterns.ITSubjectEntry<bool> IsMinimized;

        public static string StaticNodeName { get { return "DefinitionStep"; } }

        public ServerStateNode_DefinitionStep()
            : base(StaticNodeName)
        {
            StepType = CreateConnectedEntry<int>("StepType", 0);
            // T is given as double, so the int literal 0 converts to 0.0.
            Time = CreateConnectedEntry<double>("Time", 0);
            FrameCount = CreateConnectedEntry<int>("FrameCount", 0);
            IsMinimized = CreateConnectedEntry<bool>("IsMinimized", false);
        }
    }
}
