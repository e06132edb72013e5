/*
 * Holds the AcquireTStackInfo state node as a set of typed connected entries. The constructor
 * creates each entry with CreateConnectedEntry, pairing a key string with the value the entry
 * starts with. One factory call serves both field kinds. Fields typed ITSubjectEntryReadOnly let
 * code that uses this node only read, while ITSubjectEntry fields also allow writing, so the
 * declared field type alone sets what callers may do.
 */
namespace HWServerConnection
{
    public class ServerStateNode_AcquireTStackInfo : ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntry<double> CompleteTime;
        public SoftwarePatterns.ITSubjectEntry<double> DelayTime;
        public SoftwarePatterns.ITSubjectEntry<uint> RepeatCount;
        public SoftwarePatterns.ITSubjectEntry<uint> Lines;
        public SoftwarePatterns.ITSubjectEntry<uint> LinesPerPage;
        public SoftwarePatterns.ITSubjectEntryReadOnly<uint> Pages;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> LineTime;
        public SoftwarePatterns.ITSubjectEntry<bool> IsMaxLinesActive;
        public SoftwarePatterns.ITSubjectEntryReadOnly<string> TimeUnit;
        public SoftwarePatterns.ITSubjectEntry<bool> IsMinimized;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsAsyncScanPossible;
        public SoftwarePatterns.ITSubjectEntry<uint> CalculationMode;
        public SoftwarePatterns.ITSubjectEntry<bool> RecalculateTime;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> ExperimentTime;
        public SoftwarePatterns.ITSubjectEntryReadOnly<double> AutofocusTime;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoAutomaticTSectionsCalculation;
        public SoftwarePatterns.ITSubjectEntry<bool> IsEnableAutomaticTSectionsCalculation;

        public static string StaticNodeName { get { return "AcquireTStackInfo"; } }

        public ServerStateNode_AcquireTStackInfo()
            : base(StaticNodeName)
        {
            // The explicit type argument fixes T, so the start value converts to it and the result
            // must fit the field's generic type.
            CompleteTime = CreateConnectedEntry<double>("CompleteTime", 0.0);
            DelayTime = CreateConnectedEntry<double>("DelayTime", 0.0);
            RepeatCount = CreateConnectedEntry<uint>("RepeatCount", (uint)1);
            // The start values agree with one another: 512 lines at 512 lines per page gives the
            // Pages start value of 1.
            Lines = CreateConnectedEntry<uint>("Lines", (uint)512);
            LinesPerPage = CreateConnectedEntry<uint>("LinesPerPage", (uint)512);
            Pages = CreateConnectedEntry<uint>("Pages", (uint)1);
            LineTime = CreateConnectedEntry<double>("LineTime", 0.0);
            IsMaxLinesActive = CreateConnectedEntry<bool>("IsMaxLinesActive", true);
            TimeUnit = CreateConnectedEntry<string>("TimeUnit", "");
            IsMinimized = CreateConnectedEntry<bool>("IsMinimized", false);
            IsAsyncScanPossible = CreateConnectedEntry<bool>("IsAsyncScanPossible", false);
            CalculationMode = CreateConnectedEntry<uint>("CalculationMode", (uint)3);
            // No type argument is given here, so T is inferred as bool from the start value false.
            RecalculateTime = CreateConnectedEntry("RecalculateTime", false);
            ExperimentTime = CreateConnectedEntry<double>("ExperimentTime", 0.0);
            AutofocusTime = CreateConnectedEntry<double>("AutofocusTime", 0.0);
            CanDoAutomaticTSectionsCalculation = CreateConnectedEntry<bool>("CanDoAutomaticTSectionsCalculation", false);
            IsEnableAutomaticTSectionsCalculation = CreateConnectedEntry<bool>("IsEnableAutomaticTSectionsCalculation", false);
        }
    }
}
