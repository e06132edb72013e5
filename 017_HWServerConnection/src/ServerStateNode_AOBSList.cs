/*
 * Declares two state nodes for a list of lines and the per-line node it holds. The list node
 * creates its fixed entries, then calls CreateDynamicChildrenConnection with the per-line node's
 * StaticNodeName. Its CreateDynamicChildNode override returns a new per-line node, so the name
 * passed and the type built stay in step. Each per-line node only creates its own five entries and
 * has no children.
 */
namespace HWServerConnection
{
    public class ServerStateNode_AOBSChannel : ServerStateNode
    {
        static public string StaticNodeName { get { return "AOBSLine"; } }

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsUsed;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> LaserLine;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> Intensity;

        /// <summary>
        /// IsDoubleModeEnabled and IsReflection are typed as writable entries. IsUsed, LaserLine
        /// and Intensity above are exposed only through the read-only interface.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<bool> IsDoubleModeEnabled;

        public SoftwarePatterns.ITSubjectEntry<bool> IsReflection;

        public ServerStateNode_AOBSChannel() : base(StaticNodeName)
        {
            IsUsed = CreateConnectedEntry<bool>("IsUsed", false);
            LaserLine = CreateConnectedEntry<int>("LaserLine", 0);
            Intensity = CreateConnectedEntry<double>("Intensity", 0);
            IsDoubleModeEnabled = CreateConnectedEntry<bool>("IsDoubleModeEnabled", false);
            IsReflection = CreateConnectedEntry<bool>("IsReflection", false);
        }
    }

    public class ServerStateNode_AOBSList : ServerStateNode
    {
        static public string StaticNodeName { get { return "AOBSLineList"; } }

        
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> MaxNumLines;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> IntensityMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> IntensityMax;

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> LaserLineUnit;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoAOBS;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CandoEnhancedDynamics;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> Is2ndCrystalEnabled;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsDoublingPossible;

        public ServerStateNode_AOBSList() : base(StaticNodeName)
        {
            MaxNumLines = CreateConnectedEntry<int>("MaxNumLines", 0);
            IntensityMin = CreateConnectedEntry<double>("IntensityMin", 0);
            IntensityMax = CreateConnectedEntry<double>("IntensityMax", 0);
            LaserLineUnit = CreateConnectedEntry<string>("LaserLineUnit", "");
            CanDoAOBS = CreateConnectedEntry<bool>("CanDoAOBS", false);
            CandoEnhancedDynamics = CreateConnectedEntry<bool>("CandoEnhancedDynamics", false);
            Is2ndCrystalEnabled = CreateConnectedEntry<bool>("Is2ndCrystalEnabled", false);
            IsDoublingPossible = CreateConnectedEntry<bool>("IsDoublingPossible", false);

            // Called after all eight entries exist. It takes the per-line node's StaticNodeName
            // rather than a literal, so renaming that node changes both this call and the type
            // built below.
            CreateDynamicChildrenConnection(ServerStateNode_AOBSChannel.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            // Builds a fresh node on every call, so no two returned children share an instance.
            return new ServerStateNode_AOBSChannel();
        }
    }
}
