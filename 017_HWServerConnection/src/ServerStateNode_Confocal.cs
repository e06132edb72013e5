/*
 * Declares two state nodes: Confocal, and the scanning parameters that hang beneath it. Each class
 * passes its static node name to the base class and creates its entries through
 * CreateConnectedEntry, using a key string equal to the field name and a starting value. Confocal
 * mostly builds a tree, creating a long series of child nodes and attaching each with
 * CreateChildConnection. ScanningParameter holds only entries. Entries the user may change are
 * typed ITSubjectEntry, and entries that are only observed are typed ITSubjectEntryReadOnly.
 * Several list entries are typed as Array, and their element types differ from entry to entry.
 */
using CommonDataStructures;
using System;
using ResLibrary;
using SoftwarePatterns;

namespace HWServerConnection
{
    #region Server Tree View
    /// <summary>
    /// The Confocal node has two entries of its own; everything else sits in the child nodes
    /// attached in its constructor.
    /// </summary>
    public class ServerStateNode_Confocal : ServerStateNode
    {
        public static string StaticNodeName
        {
            get { return "Confocal"; }
        }

        public ServerStateNode_Confocal()
            : base(StaticNodeName)
        {
            // CanDoConfocal starts true, unlike most capability flags in these nodes, which start
            // false.
            this.CanDoConfocal = this.CreateConnectedEntry<bool>( "CanDoConfocal", true );
            this.IsResonantConfocalScanner = this.CreateConnectedEntry<bool>("IsResonantConfocalScanner", false);

            // The child order here sets the order of the CreateChildConnection calls. It differs
            // from the order in which the fields are declared further down.
            AOTFList = new ServerStateNode_AOTFList();
            CreateChildConnection(AOTFList);

            AOBSList = new ServerStateNode_AOBSList();
            CreateChildConnection(AOBSList);

            DetectorList = new ServerStateNode_DetectorList();
            CreateChildConnection(DetectorList);

            ScanningParameter = new ServerStateNode_ScanningParameter();
            CreateChildConnection(ScanningParameter);

            HWParameter = new ServerStateNode_HWParameter();
            CreateChildConnection(HWParameter);

            ShutterList = new ServerStateNode_ShutterList();
            CreateChildConnection(ShutterList);

            PanelBox = new ServerStateNode_PanelBoxList();
            CreateChildConnection(PanelBox);

            SpectrumAnalyser = new ServerStateNode_EMSpectrumAnalyser();
            CreateChildConnection(SpectrumAnalyser);

            ROIScan = new ServerStateNode_ROIScan();
            CreateChildConnection(ROIScan);

            ZoomIn = new ServerStateNode_ZoomIn();
            CreateChildConnection(ZoomIn);

            LaserList = new ServerStateNode_LaserList();
            CreateChildConnection(LaserList);

            Lambda = new ServerStateNode_LambdaDefinition();
            CreateChildConnection(Lambda);

            LambdaExcitation = new ServerStateNode_LambdaExcitationDefinition();
            CreateChildConnection(LambdaExcitation);

            StackIntensityCompensation = new ServerStateNode_StackIntensityCompensation();
            CreateChildConnection(StackIntensityCompensation);

            YLineSelection = new ServerStateNode_YLineSelection();
            CreateChildConnection(YLineSelection);

            STEDDefinition = new ServerStateNode_STEDDefinition();
            CreateChildConnection(STEDDefinition);

            TriggerConfiguration = new ServerStateNode_TriggerConf();
            CreateChildConnection(TriggerConfiguration);

            BeamAlignmentUnitList = new ServerStateNode_BeamAlignmentUnitList();
            CreateChildConnection(BeamAlignmentUnitList);

            // ServiceOnlyParameter is the last child created and connected.
            this.ServiceOnlyParameter = new ServerStateNode_ServiceOnlyParameter();
            CreateChildConnection(ServiceOnlyParameter);
        }

        /// <summary>
        /// Public fields with no initializers. Each one attached below is assigned once in the
        /// constructor.
        /// </summary>
        public ServerStateNode_AOBSList      AOBSList;
        public ServerStateNode_AOTFList      AOTFList;
        public ServerStateNode_DetectorList  DetectorList;
        public ServerStateNode_ScanningParameter ScanningParameter;
        public ServerStateNode_HWParameter   HWParameter;
        public ServerStateNode_ShutterList   ShutterList;
        public ServerStateNode_PanelBoxList PanelBox;
        public ServerStateNode_EMSpectrumAnalyser SpectrumAnalyser;
        public ServerStateNode_ROIScan       ROIScan;
        public ServerStateNode_ZoomIn        ZoomIn;
        public ServerStateNode_LaserList     LaserList;
        public ServerStateNode_LambdaDefinition       Lambda;
        public ServerStateNode_LambdaExcitationDefinition    LambdaExcitation;
        public ServerStateNode_StackIntensityCompensation    StackIntensityCompensation;
        public ServerStateNode_YLineSelection YLineSelection;
        public ServerStateNode_STEDDefinition STEDDefinition;
        public ServerStateNode_TriggerConf    TriggerConfiguration;
        public ServerStateNode_Trigger        TriggerValue;
        public ITSubjectEntryReadOnly<bool>   CanDoConfocal;
        public ITSubjectEntryReadOnly<bool>   IsResonantConfocalScanner;
        public ServerStateNode_BeamAlignmentUnitList BeamAlignmentUnitList;


        public ServerStateNode_ServiceOnlyParameter ServiceOnlyParameter;
    }

    /// <summary>
    /// Holds the scan settings. Each writable value is grouped with its read-only limits, option
    /// list and capability flag, for example Speed with SpeedMin, SpeedMax, SpeedList and
    /// CanDoFreeSpeeds.
    /// </summary>
    public class ServerStateNode_ScanningParameter : ServerStateNode
    {
        public static string StaticNodeName
        {
            get { return "ScanningParameter"; }
        }

        public ServerStateNode_ScanningParameter()
            : base(StaticNodeName)
        {
            // Speed, SpeedMin and SpeedMax all start at 400, so the starting range is a single
            // value until the entries are updated.
            Speed              = CreateConnectedEntry<int>("Speed", 400);
            SpeedMin           = CreateConnectedEntry<int>("SpeedMin", 400);
            SpeedMax           = CreateConnectedEntry<int>("SpeedMax", 400);

            // SpeedList starts as a one-element UInt32 array holding 0, while Speed itself is an
            // Int32 entry. Readers must cast the array elements to UInt32, not to int.
            SpeedList          = CreateConnectedEntry<Array>("SpeedList", Array.CreateInstance(typeof(UInt32), 1));
            CanDoFreeSpeeds    = CreateConnectedEntry<bool>( "CanDoFreeSpeeds", false);
            SpeedUnit          = this.CreateConnectedEntry<string>("SpeedUnit", "Hz");
            

            // Both format dimensions start at 512 and are UInt32. FormatList, by contrast, holds
            // strings.
            FormatX            = CreateConnectedEntry<UInt32>("FormatX", 512);
            FormatY            = CreateConnectedEntry<UInt32>("FormatY", 512);
            
            // FormatList starts as a one-element String array holding a placeholder string. The
            // array is built and filled before the entry is created because CreateConnectedEntry
            // takes the finished starting value.
            var tmp = System.Array.CreateInstance(typeof(String), 1);
            tmp.SetValue("Dummy",0);
            FormatList         = CreateConnectedEntry<Array>("FormatList", tmp);

            CanDoFreeFormats   = CreateConnectedEntry<bool>("CanDoFreeFormats", false);
            CanDoVerticalFormats = CreateConnectedEntry<bool>("CanDoVerticalFormats", false);
            CanDoFreeLines     = CreateConnectedEntry<bool>("CanDoFreeLines", false);
            CanDoFreeColumns   = CreateConnectedEntry<bool>("CanDoFreeColumns", false);
            // ColumnAlignment starts at 1, not 0.
            ColumnAlignment    = CreateConnectedEntry<int>("ColumnAlignment", 1);

            // Zoom, ZoomMin and ZoomMax all start at 1.0, the same collapsed-range pattern used
            // for Speed.
            Zoom               = CreateConnectedEntry<double>("Zoom", 1.0);
            ZoomMin            = CreateConnectedEntry<double>("ZoomMin", 1.0);
            ZoomMax            = CreateConnectedEntry<double>("ZoomMax", 1.0);
            ZoomStabilizationInProgress = CreateConnectedEntry<bool>("ZoomStabilizationInProgress", false);
            CanDoContZoom      = CreateConnectedEntry<bool>("CanDoContZoom", false);

            PanePercentage     = CreateConnectedEntry<int>("PanePercentage", 30);

            HyDVoltageStabilizationInProgress = CreateConnectedEntry<bool>("HyDVoltageStabilizationInProgress", false);

            // Resolution starts at 8 as an Int32. ResolutionList, like SpeedList, starts as a
            // one-element UInt32 array holding 0.
            Resolution         = this.CreateConnectedEntry<Int32>("Resolution", 8);
            ResolutionList     = CreateConnectedEntry<Array>("ResolutionList", Array.CreateInstance(typeof(UInt32), 1));

            ScanDirectionX     = CreateConnectedEntry<int>("ScanDirectionX", 0);
            CanDoScanDirectionX = CreateConnectedEntry<bool>("CanDoScanDirectionX", false);

            AverageLine        = CreateConnectedEntry<int>("AverageLine", 0);
            // The averaging and accumulation lists start as empty Int32 arrays, so code that reads
            // them must handle zero elements. The speed and resolution lists instead start with
            // one element.
            AverageLineList    = CreateConnectedEntry<Array>("AverageLineList", Array.CreateInstance(typeof(Int32), 0));
            CanDoAverageLine   = CreateConnectedEntry<bool>("CanDoAverageLine", false);
            LiveLineAveraging  = CreateConnectedEntry<bool>("LiveLineAveraging", false);
            
            AverageFrame       = CreateConnectedEntry<int>("AverageFrame", 0);
            AverageFrameList   = CreateConnectedEntry<Array>("AverageFrameList", Array.CreateInstance(typeof(Int32), 0));
            CanDoAverageFrame  = CreateConnectedEntry<bool>("CanDoAverageFrame", false);

            CanDoFrameAccu     = CreateConnectedEntry<bool>("CanDoFrameAccu", false);
            Accumulation       = CreateConnectedEntry<int>("Accumulation", 0);
            AccumulationList   = CreateConnectedEntry<Array>("AccumulationList", Array.CreateInstance(typeof(Int32), 0));
            CanDoLineAccu      = CreateConnectedEntry<bool>("CanDoLineAccu", false);
            LineAccu           = CreateConnectedEntry<int>("LineAccu", 0);
            MinLineAccu        = CreateConnectedEntry<int>("MinLineAccu", 0);
            MaxLineAccu        = CreateConnectedEntry<int>("MaxLineAccu", 0);
            
            // SequenceLineByLineCountLimit starts at 1 and is the only entry here created through
            // this.CreateConnectedEntry with Int32 written as int. Its field type is read-only.
            SequenceLineByLineCountLimit = this.CreateConnectedEntry<int>("SequenceLineByLineCountLimit", 1);
            
            SequentialMode     = CreateConnectedEntry<int>("SequentialMode", 0);
            CanDoSequential    = CreateConnectedEntry<bool>("CanDoSequential", false);
            IsSequentialEnabled   = CreateConnectedEntry<bool>("IsSequentialEnabled", false);
            CanDoSeqLineByLine    = CreateConnectedEntry<bool>("CanDoSeqLineByLine", false);
            CanDoSeqFrameByFrame  = CreateConnectedEntry<bool>("CanDoSeqFrameByFrame", false);
            CanDoSeqStackByStack  = CreateConnectedEntry<bool>("CanDoSeqStackByStack", false);

            CanDoAutoGain          = this.CreateConnectedEntry<bool>("CanDoAutoGain", false);

            // These two flags start true and are writable, unlike the other bool capability flags
            // in this node, which start false and are read-only.
            IsXZFreeWorkingDistanceLimitation = CreateConnectedEntry<bool >("IsXZFreeWorkingDistanceLimitation", true);
            IsConstantIntegrationTimeActive   = CreateConnectedEntry<bool>("IsConstantIntegrationTimeActive", true);
        }


        /// <summary>
        /// The field type decides who may write: Speed is writable, while its limits, list, unit
        /// and free-speed flag are read-only. A single CreateConnectedEntry call fills both kinds
        /// of field.
        /// </summary>
        public ITSubjectEntry<Int32> Speed;
        public ITSubjectEntryReadOnly<Int32> SpeedMin;
        public ITSubjectEntryReadOnly<Int32> SpeedMax;
        public ITSubjectEntryReadOnly<Array> SpeedList;
        public ITSubjectEntryReadOnly<bool>  CanDoFreeSpeeds;
        public ITSubjectEntryReadOnly<String> SpeedUnit;
       
        public ITSubjectEntry<UInt32> FormatX;
        public ITSubjectEntry<UInt32> FormatY;
        public ITSubjectEntryReadOnly<Array> FormatList;
        public ITSubjectEntryReadOnly<bool>  CanDoFreeFormats;
        public ITSubjectEntryReadOnly<bool>  CanDoVerticalFormats;
        public ITSubjectEntryReadOnly<bool>  CanDoFreeLines;
        public ITSubjectEntryReadOnly<bool>  CanDoFreeColumns;
        public ITSubjectEntryReadOnly<int> ColumnAlignment;

        public ITSubjectEntry<double> Zoom;
        public ITSubjectEntryReadOnly<double> ZoomMin;
        public ITSubjectEntryReadOnly<double> ZoomMax;
        public ITSubjectEntryReadOnly<bool>  ZoomStabilizationInProgress;
        public ITSubjectEntryReadOnly<bool>  HyDVoltageStabilizationInProgress;
        public ITSubjectEntryReadOnly<bool> CanDoContZoom;

        public ITSubjectEntry<Int32> PanePercentage;

        public ITSubjectEntry<Int32> Resolution;
        public ITSubjectEntryReadOnly<Array> ResolutionList;
        
        public ITSubjectEntry<Int32> ScanDirectionX;
        public ITSubjectEntryReadOnly<bool> CanDoScanDirectionX;

        public ITSubjectEntry<Int32> AverageLine;
        public ITSubjectEntryReadOnly<Array> AverageLineList;
        public ITSubjectEntryReadOnly<bool>  CanDoAverageLine;
        /// <summary>
        /// LiveLineAveraging is a writable bool, while the other averaging flags here are
        /// read-only.
        /// </summary>
        public ITSubjectEntry<bool>  LiveLineAveraging;

        public ITSubjectEntry<Int32> AverageFrame;
        public ITSubjectEntryReadOnly<Array> AverageFrameList;
        public ITSubjectEntryReadOnly<bool>  CanDoAverageFrame;

        public ITSubjectEntryReadOnly<bool>  CanDoFrameAccu;
        public ITSubjectEntry<Int32> Accumulation;
        public ITSubjectEntryReadOnly<Array> AccumulationList;

        public ITSubjectEntryReadOnly<bool>  CanDoLineAccu;
        public ITSubjectEntry<Int32> LineAccu;

        public ITSubjectEntryReadOnly<Int32> MinLineAccu;
        public ITSubjectEntryReadOnly<Int32> MaxLineAccu;
        public ITSubjectEntryReadOnly<Int32> SequenceLineByLineCountLimit;
        public ITSubjectEntry<Int32> SequentialMode;
        public ITSubjectEntryReadOnly<bool>  CanDoSequential;
        public ITSubjectEntryReadOnly<bool>  IsSequentialEnabled;
        public ITSubjectEntryReadOnly<bool>  CanDoSeqLineByLine;
        public ITSubjectEntryReadOnly<bool>  CanDoSeqFrameByFrame;
        public ITSubjectEntryReadOnly<bool>  CanDoSeqStackByStack;
        public ITSubjectEntryReadOnly<bool>  CanDoAutoGain;

        public ITSubjectEntry<bool>  IsXZFreeWorkingDistanceLimitation;
        public ITSubjectEntry<bool>  IsConstantIntegrationTimeActive;
    }


    #endregion
}
