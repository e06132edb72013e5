/*
 * Models wheel-style hardware as one base node plus many thin subclasses.
 * ServerStateNode_FilterWheel takes its node name from the caller and creates six entries shared
 * by every wheel. It then sets up dynamic children, which its CreateDynamicChildNode override
 * builds as ServerStateNode_Filter instances. Most subclasses only pass their own StaticNodeName
 * to the base. A few add spectrum-position entries, and C# runs the base constructor first, so
 * those entries come after the wheel entries and the children setup.
 */
namespace HWServerConnection
{
    /// <summary>
    /// One child of a wheel: seven read-only entries describing a single filter, all starting empty
    /// or 0, and no children of its own.
    /// </summary>
    public class ServerStateNode_Filter : ServerStateNode
    {
        static public string StaticNodeName { get { return "Filter"; } }

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> FilterName;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> WaveLength1;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> WaveLength2;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> WaveLength3;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> WaveLength4;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> BandpassWidth;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> FilterType;

        public ServerStateNode_Filter() : base(StaticNodeName)
        {
            FilterName = CreateConnectedEntry<string>("FilterName", "");
            WaveLength1 = CreateConnectedEntry<double>("WaveLength1", 0);
            WaveLength2 = CreateConnectedEntry<double>("WaveLength2", 0);
            WaveLength3 = CreateConnectedEntry<double>("WaveLength3", 0);
            WaveLength4 = CreateConnectedEntry<double>("WaveLength4", 0);
            BandpassWidth = CreateConnectedEntry<double>("BandpassWidth", 0);
            FilterType = CreateConnectedEntry<int>("FilterType", 0);
        }

        /// <summary>
        /// Returns the FilterName entry's current Value, so anything that formats a filter node as
        /// text shows that value rather than the type name.
        /// </summary>
        public override string ToString()
        {
            return FilterName.Value;
        }

    }

    /// <summary>
    /// Has no StaticNodeName of its own, so it gets its name from a subclass or another caller.
    /// Every wheel uses the same six entry names, and the wheels that add nothing differ only by
    /// node name.
    /// </summary>
    public class ServerStateNode_FilterWheel : ServerStateNode
    {

        /// <summary>
        /// NodeName comes straight from the subclass constructor. The six entries are created
        /// before the dynamic-children call, so they already exist when
        /// CreateDynamicChildrenConnection runs.
        /// </summary>
        public ServerStateNode_FilterWheel(string NodeName) : base(NodeName)
        {
            CanDo = CreateConnectedEntry<bool>("CanDo", false);
            CanDoTurn = CreateConnectedEntry<bool>("CanDoTurn", false);
            SlotIndexMin = CreateConnectedEntry<int>("SlotIndexMin", 0);
            SlotIndexMax = CreateConnectedEntry<int>("SlotIndexMax", 0);
            CurrentSlotPosition = CreateConnectedEntry<int>("CurrentSlotPosition", 0);
            LightSourceQualifier = CreateConnectedEntry<int>("LightSourceQualifier", 0);

            // Passes the Filter node's StaticNodeName, which matches the type
            // CreateDynamicChildNode returns below.
            CreateDynamicChildrenConnection(ServerStateNode_Filter.StaticNodeName);
        }

        public override ServerStateNode CreateDynamicChildNode()
        {
            // Returns a new Filter node per call. A subclass that overrode this to return another
            // type would also need the name passed in the constructor to match.
            return new ServerStateNode_Filter();
        }


        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDo;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoTurn;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> SlotIndexMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> SlotIndexMax;

        /// <summary>
        /// CurrentSlotPosition is the only wheel entry typed as writable; the other five are
        /// read-only. Nothing in this class checks it against SlotIndexMin or SlotIndexMax.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<int> CurrentSlotPosition;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> LightSourceQualifier;
    }

    public class ServerStateNode_ExternalDetectionFW : ServerStateNode_FilterWheel
    {
        static public string StaticNodeName { get { return "ExternalDetectionFW"; } }


        public ServerStateNode_ExternalDetectionFW() : base(StaticNodeName)
        {
        }
    }

    public class ServerStateNode_FcsFW : ServerStateNode_FilterWheel
    {

        static public string StaticNodeName { get { return "FcsFW"; } }

        public ServerStateNode_FcsFW() : base(StaticNodeName)
        {
        }
    }

    /// <summary>
    /// Adds five spectrum-position entries to the base wheel's six. When these are created, the
    /// base constructor has already made the wheel entries and set up the filter children.
    /// </summary>
    public class ServerStateNode_PolarizationFW : ServerStateNode_FilterWheel
    {
        static public string StaticNodeName { get { return "PolarizationFW"; } }



        /// <summary>
        /// FilterSpectrumPos and IsSpectrumTurnMode are writable; the Min, Max and Unit entries
        /// beside them are read-only.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<double> FilterSpectrumPos;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> FilterSpectrumPosMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> FilterSpectrumPosMax;

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> FilterSpectrumPosUnit;

        public SoftwarePatterns.ITSubjectEntry<bool> IsSpectrumTurnMode;

        public ServerStateNode_PolarizationFW() : base(StaticNodeName)
        {
            FilterSpectrumPos = CreateConnectedEntry<double>("FilterSpectrumPos", 0);
            FilterSpectrumPosMin = CreateConnectedEntry<double>("FilterSpectrumPosMin", 0);
            FilterSpectrumPosMax = CreateConnectedEntry<double>("FilterSpectrumPosMax", 0);
            FilterSpectrumPosUnit = CreateConnectedEntry<string>("FilterSpectrumPosUnit", "");
            IsSpectrumTurnMode = CreateConnectedEntry<bool>("IsSpectrumTurnMode", false);
        }
    }

    /// Traditional motormotor beam splitter items

    public class ServerStateNode_ExcitationBeamSplitterFW : ServerStateNode_FilterWheel
    {
        static public string StaticNodeName { get { return "ExcitationBeamSplitterFW"; } }

        public ServerStateNode_ExcitationBeamSplitterFW() : base(StaticNodeName)
        {

        }
    }  

    public class ServerStateNode_ExcitationBeamSplitterMP : ServerStateNode_FilterWheel
    {
        static public string StaticNodeName { get { return "ExcitationBeamSplitterMP"; } }

        public ServerStateNode_ExcitationBeamSplitterMP() : base(StaticNodeName)
        {

        }
    }

    public class ServerStateNode_ExcitationBeamSplitterMP2 : ServerStateNode_FilterWheel
    {
        static public string StaticNodeName { get { return "ExcitationBeamSplitterMP2"; } }

        public ServerStateNode_ExcitationBeamSplitterMP2() : base(StaticNodeName)
        {

        }
    }  
    
    /// <summary>
    /// Declares the same five spectrum entries as the polarization wheel without sharing a base
    /// with it. A second constructor lets a subclass pass its own node name and still get these
    /// entries.
    /// </summary>
    public class ServerStateNode_AttenuationMP : ServerStateNode_FilterWheel
    {

        static public string StaticNodeName { get { return "AttenuationMP"; } }

        public SoftwarePatterns.ITSubjectEntry<double> FilterSpectrumPos;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> FilterSpectrumPosMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> FilterSpectrumPosMax;

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> FilterSpectrumPosUnit;

        public SoftwarePatterns.ITSubjectEntry<bool> IsSpectrumTurnMode;

        /// <summary>
        /// With no argument the node is named AttenuationMP. Both constructors call the same
        /// helper, so neither path skips the spectrum entries.
        /// </summary>
        public ServerStateNode_AttenuationMP() : base(StaticNodeName)
        {           
            CreateConnectedEntries();
        }

        public ServerStateNode_AttenuationMP(string NodeName)
            : base(NodeName)
        {           
            CreateConnectedEntries();
        }

        /// <summary>
        /// Runs after the base wheel constructor, so these five entries follow the six wheel
        /// entries in creation order.
        /// </summary>
        void CreateConnectedEntries()
        {
            FilterSpectrumPos = CreateConnectedEntry<double>("FilterSpectrumPos", 0);
            FilterSpectrumPosMin = CreateConnectedEntry<double>("FilterSpectrumPosMin", 0);
            FilterSpectrumPosMax = CreateConnectedEntry<double>("FilterSpectrumPosMax", 0);
            FilterSpectrumPosUnit = CreateConnectedEntry<string>("FilterSpectrumPosUnit", "");
            IsSpectrumTurnMode = CreateConnectedEntry<bool>("IsSpectrumTurnMode", false);
        }
    }

    /// <summary>
    /// Gets all of AttenuationMP's entries through its name-taking constructor. Inside this class
    /// StaticNodeName hides the base member, so base(StaticNodeName) passes AttenuationMP2, not
    /// AttenuationMP.
    /// </summary>
    public class ServerStateNode_AttenuationMP2 : ServerStateNode_AttenuationMP
    {
        static public string StaticNodeName { get { return "AttenuationMP2"; } }

        public ServerStateNode_AttenuationMP2()


            : base(StaticNodeName)
        {
        }
    }

    /// <summary>
    /// Carries the same five spectrum entries as AttenuationMP through its own private helper, plus
    /// a read-only IsSpectrumBlocked flag. It does not derive from AttenuationMP, so the two entry
    /// lists are kept separately.
    /// </summary>
    public class ServerStateNode_STEDBeamSelection : ServerStateNode_FilterWheel
    {

        static public string StaticNodeName { get { return "STEDBeamSelection"; } }

        public ServerStateNode_STEDBeamSelection() : base(StaticNodeName)
        {
            CreateConnectedEntries();
        }

        void CreateConnectedEntries()
        {

            FilterSpectrumPos = CreateConnectedEntry<double>("FilterSpectrumPos", 0);
            FilterSpectrumPosMin = CreateConnectedEntry<double>("FilterSpectrumPosMin", 0);
            FilterSpectrumPosMax = CreateConnectedEntry<double>("FilterSpectrumPosMax", 0);
            FilterSpectrumPosUnit = CreateConnectedEntry<string>("FilterSpectrumPosUnit", "");
            IsSpectrumTurnMode = CreateConnectedEntry<bool>("IsSpectrumTurnMode", false);
            // IsSpectrumBlocked is the one entry this node adds beyond the shared spectrum set,
            // and it starts false.
            IsSpectrumBlocked = CreateConnectedEntry<bool>("IsSpectrumBlocked", false);
        }

        public SoftwarePatterns.ITSubjectEntry<double> FilterSpectrumPos;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> FilterSpectrumPosMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> FilterSpectrumPosMax;

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> FilterSpectrumPosUnit;

        public SoftwarePatterns.ITSubjectEntry<bool> IsSpectrumTurnMode;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsSpectrumBlocked;


    }

    public class ServerStateNode_ExcitationFilterUV : ServerStateNode_FilterWheel
    {
        static public string StaticNodeName { get { return "ExcitationFilterUV"; } }

        public ServerStateNode_ExcitationFilterUV() : base(StaticNodeName)
        {

        }
    }

    public class ServerStateNode_ExcitationFilter405 : ServerStateNode_FilterWheel
    {
        static public string StaticNodeName { get { return "ExcitationFilter405"; } }

        public ServerStateNode_ExcitationFilter405() : base(StaticNodeName)
        {

        }
    } 
   

    public class ServerStateNode_STEDIncoupling : ServerStateNode_FilterWheel
    {

        static public string StaticNodeName { get { return "STEDIncoupling"; } }


        public ServerStateNode_STEDIncoupling() : base(StaticNodeName)
        {
        }
    }

    public class ServerStateNode_SimpleBeamExpander : ServerStateNode_FilterWheel
    {

        static public string StaticNodeName { get { return "SimpleBeamExpander"; } }


        public ServerStateNode_SimpleBeamExpander()
            : base(StaticNodeName)
        {
        }
    }

    public class ServerStateNode_NotchFilterWheel2 : ServerStateNode_FilterWheel
    {

        static public string StaticNodeName { get { return "NotchFilterWheel2"; } }


        public ServerStateNode_NotchFilterWheel2() : base(StaticNodeName)
        {
        }
    }


    /// <summary>
    /// Like the other name-only wheels, it gets the six wheel entries and filter children from the
    /// base and nothing more.
    /// </summary>
    public class ServerStateNode_STEDBeamSlider : ServerStateNode_FilterWheel
    {

        static public string StaticNodeName { get { return "STEDBeamSlider"; } }


        public ServerStateNode_STEDBeamSlider()
            : base(StaticNodeName)
        {
        }       
    }  
}
