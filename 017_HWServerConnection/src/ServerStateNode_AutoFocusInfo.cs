/*
 * Holds the AutoFocusInfo state node: typed connected entries for autofocus capabilities and
 * settings, sweep distance, precision bounds, workflow values, subsystems and an offset, plus one
 * child node for the analyse-type list. The constructor creates each entry from a key and a start
 * value with CreateConnectedEntry, and it attaches the child with CreateChildConnection. Every
 * CanDo entry and every array list is read-only through its field. Settings such as the channel,
 * sequence, precision, focus range and slice count are writable.
 */
using System;

namespace HWServerConnection
{
    public class ServerStateNode_AutoFocusInfo :ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoSeriesScanAutofocus;
        public SoftwarePatterns.ITSubjectEntry<bool> IsSeriesScanAutofocusActive;
        public SoftwarePatterns.ITSubjectEntry<int> AutofocusChannel;
        /// <summary>
        /// The field holds a plain System.Array, so the element type is fixed only by the array
        /// made in the constructor, which is a string array here.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> AutofocusChannelList;
        public SoftwarePatterns.ITSubjectEntry<int> AutofocusSequence;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoAutoFocusSequence;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoAutoChannelByUseOfChannelSelectionInViewer;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsAutoChannelByUseOfChannelSelectionInViewer;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoSweepDistance;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> UseSweepDistance;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> SweepDistance;
        public SoftwarePatterns.ITSubjectEntryReadOnly<string> SweepDistanceUnit;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoRedoEveryNTimePoints;
        public SoftwarePatterns.ITSubjectEntry<int> RedoEveryNTimePoints;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFirstPositionOnly;
        public SoftwarePatterns.ITSubjectEntry<bool> IsFirstPositionOnly;
        public SoftwarePatterns.ITSubjectEntry<int> CurrentAutoFocusMode;
        public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> AutoFocusModeList;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> PrecisionMin;
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> PrecisionMax;
        public SoftwarePatterns.ITSubjectEntry<int> Precision;
        public SoftwarePatterns.ITSubjectEntry<int> FocusRange;
        public SoftwarePatterns.ITSubjectEntry<int> ZUseMode;
        public SoftwarePatterns.ITSubjectEntry<int> AFAnalyseType;
        public SoftwarePatterns.ITSubjectEntry<bool> UseFixSliceCount;
        public SoftwarePatterns.ITSubjectEntry<int> FixSliceCount;
        public SoftwarePatterns.ITSubjectEntry<int> WorkflowTimelapse;
        public SoftwarePatterns.ITSubjectEntry<int> WorkflowTimelapseIterator;
        public SoftwarePatterns.ITSubjectEntry<int> WorkflowXY;
        public SoftwarePatterns.ITSubjectEntry<int> WorkflowXYIterator;
        
        /// <summary>
        /// This is a child node rather than an entry; it is created and connected in the
        /// constructor.
        /// </summary>
        public ServerStateNode_AutoFocusAnalyseTypeList AFAnalyseTypeList;
        


        public SoftwarePatterns.ITSubjectEntry<int> Subsystem;

        public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> SubsystemsArray;

        public SoftwarePatterns.ITSubjectEntry<double> AFCOffset;

        

        public static string StaticNodeName { get { return "AutoFocusInfo"; } }

        public ServerStateNode_AutoFocusInfo()
            : base(StaticNodeName)
        {
            CanDoSeriesScanAutofocus = CreateConnectedEntry<bool>("CanDoSeriesScanAutofocus", false);
            IsSeriesScanAutofocusActive = CreateConnectedEntry<bool>("IsSeriesScanAutofocusActive", false);
            AutofocusChannel = CreateConnectedEntry<int>("AutofocusChannel", (int)0);
            AutofocusSequence = CreateConnectedEntry<int>("AutofocusSequence", (int)0);
            // No type argument is given from here on for several entries, so T comes from the
            // start value: false gives bool and 0.0 gives double, and each must match its field.
            CanDoAutoFocusSequence = CreateConnectedEntry("CanDoAutoFocusSequence", false);
            CanDoAutoChannelByUseOfChannelSelectionInViewer = CreateConnectedEntry("CanDoAutoChannelByUseOfChannelSelectionInViewer", false);
            IsAutoChannelByUseOfChannelSelectionInViewer = CreateConnectedEntry("IsAutoChannelByUseOfChannelSelectionInViewer", false);

            CanDoSweepDistance = CreateConnectedEntry("CanDoSweepDistance", false);
            UseSweepDistance = CreateConnectedEntry("UseSweepDistance", false);

            SweepDistance = CreateConnectedEntry("SweepDistance", 0.0);
            // The unit text starts as "µm" rather than as an empty string.
            SweepDistanceUnit = CreateConnectedEntry<string>("SweepDistanceUnit", "µm");

            CanDoRedoEveryNTimePoints = CreateConnectedEntry<bool>("CanDoRedoEveryNTimePoints", false);
            RedoEveryNTimePoints = CreateConnectedEntry<int>("RedoEveryNTimePoints", (int)0);

            CanDoFirstPositionOnly = CreateConnectedEntry("CanDoFirstPositionOnly", false);
            // IsFirstPositionOnly starts true, while every other flag in this node starts false.
            IsFirstPositionOnly = CreateConnectedEntry("IsFirstPositionOnly", true);

            CurrentAutoFocusMode = CreateConnectedEntry<int>("CurrentAutoFocusMode", (int)0);
            // Precision and both of its bounds start at 0, so the range starts out as the single
            // value 0.
            Precision = CreateConnectedEntry<int>("Precision", (int)0);
            PrecisionMin = CreateConnectedEntry<int>("PrecisionMin", (int)0);
            PrecisionMax = CreateConnectedEntry<int>("PrecisionMax", (int)0);
            FocusRange = CreateConnectedEntry<int>("FocusRange", (int)0);
            ZUseMode = CreateConnectedEntry<int>("ZUseMode", (int)0);
            AFAnalyseType = CreateConnectedEntry<int>("AFAnalyseType", (int)0);
            UseFixSliceCount = CreateConnectedEntry("UseFixSliceCount", false);
            FixSliceCount = CreateConnectedEntry<int>("FixSliceCount", (int)0);
            WorkflowTimelapse = CreateConnectedEntry<int>("WorkflowTimelapse", (int)0);
            WorkflowTimelapseIterator = CreateConnectedEntry<int>("WorkflowTimelapseIterator", (int)0);
            WorkflowXY = CreateConnectedEntry<int>("WorkflowXY", (int)0);
            WorkflowXYIterator = CreateConnectedEntry<int>("WorkflowXYIterator", (int)0);

            // Array.CreateInstance(typeof(int), 1) gives a one-element array holding 0, so the
            // mode list starts with a single mode, 0, while the channel and subsystem lists start
            // empty.
            System.Array tempArray = Array.CreateInstance(typeof(int), 1);
            AutoFocusModeList = CreateConnectedEntry<System.Array>("AutoFocusModeList", tempArray);
            // The channel list is a zero-length string array, so it starts empty but its elements
            // are already typed as strings.
            System.Array ACL = Array.CreateInstance(typeof(string), (int)0);
            AutofocusChannelList = CreateConnectedEntry<System.Array>("AutofocusChannelList", ACL);

            // The analyse-type list is created and attached after the mode and channel lists and
            // before SubsystemsArray, Subsystem and AFCOffset are created.
            AFAnalyseTypeList = new ServerStateNode_AutoFocusAnalyseTypeList();
            CreateChildConnection(AFAnalyseTypeList);

            System.Array tempArr = Array.CreateInstance(typeof(int), (int)0);
            SubsystemsArray = CreateConnectedEntry<System.Array>("SubsystemsArray", tempArr);

            // Subsystem starts at 0 while SubsystemsArray starts empty, so the start selection
            // matches no listed subsystem.
            Subsystem = CreateConnectedEntry<int>("Subsystem", (int)0);

            
            AFCOffset = CreateConnectedEntry<double>("AFCOffset", 0.0);
        }
    }
}
