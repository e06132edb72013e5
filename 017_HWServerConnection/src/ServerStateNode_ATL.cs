/*
 * Declares the ATL state node. It is registered under the node name "ATL" and holds a set of
 * typed, read-only entries and four child nodes. The constructor passes the static name to the
 * base class, creates each entry through CreateConnectedEntry with a string key and a starting
 * value, and turns on change tracing in the log file for selected entries. It then creates each
 * child node and attaches it with CreateChildConnection. Callers reach the entries and children
 * through the public fields, which are set only in the constructor.
 */
using SoftwarePatterns;

namespace HWServerConnection
{
    public class ServerStateNode_ATL : ServerStateNode
    {
        /// <summary>
        /// A static property, so the constructor can pass it to the base class before the instance
        /// exists. It also lets other code look up this node's name without creating one.
        /// </summary>
        public static string StaticNodeName
        {
            get { return "ATL"; }
        }

        public ServerStateNode_ATL()
            : base(StaticNodeName)
        {
            // Each key string matches its field name, and the second argument sets the entry's
            // starting value. All the capability flags start false.
            this.CanDoDALNELIO = this.CreateConnectedEntry<bool>("CanDoDALNELIO", false);
            this.CanDoEP  = this.CreateConnectedEntry<bool>("CanDoEP", false);

            this.ATLMode  = this.CreateConnectedEntry<int>("ATLMode", 0);
            // Tracing is turned on only for mode, block and setting IDs, pause and prepare. The
            // other entries, including the live clock values, change without log entries.
            this.ATLMode.TraceChangesInLogFile = true;

            this.DefaultBlockID = this.CreateConnectedEntry<uint>("DefaultBlockID", 0);
            this.DefaultBlockID.TraceChangesInLogFile = true;

            this.CurrentRunningBlockID = this.CreateConnectedEntry<uint>("CurrentRunningBlockID", 0);
            this.CurrentRunningBlockID.TraceChangesInLogFile = true;

            this.CurrentRunningSettingID = this.CreateConnectedEntry<uint>("CurrentRunningSettingID", 0);
            this.CurrentRunningSettingID.TraceChangesInLogFile = true;

            this.IsPause = this.CreateConnectedEntry<bool>("IsPause", false);
            this.IsPause.TraceChangesInLogFile = true;

            this.PauseState = this.CreateConnectedEntry<int>("PauseState", 0);
            this.CanDoPrepare = this.CreateConnectedEntry<bool>("CanDoPrepare", false);
            this.CanDoApply = this.CreateConnectedEntry<bool>("CanDoApply", false);

            this.IsPrepare = this.CreateConnectedEntry<bool>("IsPrepare", false);
            this.IsPrepare.TraceChangesInLogFile = true;

            // These live clock entries mix types: a long start counter, a double frame position,
            // int frame counts and a double remaining time. Readers must use the matching generic
            // type.
            this.LiveClockStartCounter = CreateConnectedEntry<long>("LiveClockStartCounter", 0);
            this.IsLiveClockRunning = CreateConnectedEntry<bool>("IsLiveClockRunning", false);
            this.LiveClockCurrentFrame = CreateConnectedEntry<double>("LiveClockCurrentFrame", 0);
            this.FrameCount = CreateConnectedEntry<int>("FrameCount", 0);
            this.RemainingFrames = CreateConnectedEntry<int>("RemainingFrames", 0);
            this.RemainingTime = CreateConnectedEntry<double>("RemainingTime", 0);


            // All the ID entries start at 0, so a reader sees 0 until the value is updated.
            this.CurrentDCParentID  = this.CreateConnectedEntry<uint>( "CurrentDCParentID", 0 );
            this.EPMainRecordPatternID  = this.CreateConnectedEntry<uint>( "EPMainRecordPatternID", 0 );
            this.EPCameraBlockID  = this.CreateConnectedEntry<uint>( "EPCameraBlockID", 0 );
            this.DALNELIODefaultPatternID  = this.CreateConnectedEntry<uint>( "DALNELIODefaultPatternID", 0 );

            // Each child is created first and then attached with CreateChildConnection. A child
            // field that is declared but never passed to CreateChildConnection would not become
            // part of this node's connection.
            CurrentSetting = new ServerStateNode_ATL_CurrentSetting();
            CreateChildConnection(CurrentSetting);

            BlockList = new ServerStateNode_ATL_BlockList();
            CreateChildConnection(BlockList);

            CurrentBlock = new ServerStateNode_ATL_CurrentBlock();
            CreateChildConnection(CurrentBlock);

            CurrentSequenceList = new ServerStateNode_ATL_SequenceList();
            CreateChildConnection(CurrentSequenceList);

        }


        /// <summary>
        /// These fields are public and have no initializers. They stay null until the constructor
        /// assigns them, and other code can reassign them.
        /// </summary>
        public ServerStateNode_ATL_CurrentSetting CurrentSetting;
        public ServerStateNode_ATL_BlockList BlockList;
        public ServerStateNode_ATL_CurrentBlock CurrentBlock;
        public ServerStateNode_ATL_SequenceList CurrentSequenceList;
        /// <summary>
        /// Every entry on this node is typed read-only, so consumers of ATL can only observe values
        /// and never write them through these fields.
        /// </summary>
        public ITSubjectEntryReadOnly<bool> CanDoDALNELIO;
        public ITSubjectEntryReadOnly<bool> CanDoEP;
        public ITSubjectEntryReadOnly<int> ATLMode;

        public ITSubjectEntryReadOnly<uint> DefaultBlockID;
        public ITSubjectEntryReadOnly<uint> CurrentRunningBlockID;
        public ITSubjectEntryReadOnly<uint> CurrentRunningSettingID;
        public ITSubjectEntryReadOnly<bool> IsPause;
        public ITSubjectEntryReadOnly<int> PauseState;
        public ITSubjectEntryReadOnly<bool> CanDoPrepare;
        public ITSubjectEntryReadOnly<bool> CanDoApply;
        public ITSubjectEntryReadOnly<bool> IsPrepare;

        public ITSubjectEntryReadOnly<long> LiveClockStartCounter;
        public ITSubjectEntryReadOnly<bool> IsLiveClockRunning;
        public ITSubjectEntryReadOnly<double> LiveClockCurrentFrame;
        public ITSubjectEntryReadOnly<int> FrameCount;
        public ITSubjectEntryReadOnly<int> RemainingFrames;
        public ITSubjectEntryReadOnly<double> RemainingTime;


        public ITSubjectEntryReadOnly<uint> CurrentDCParentID;
        // EP
        public ITSubjectEntryReadOnly<uint> EPMainRecordPatternID;
        public ITSubjectEntryReadOnly<uint> EPCameraBlockID;
        // DALNELIO
        public ITSubjectEntryReadOnly<uint> DALNELIODefaultPatternID;
    }
}
