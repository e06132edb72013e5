/*
 * Holds the FRAP state node: fly mode, zoom-in, change format, IsSetBackGrd1ChnToZeroEnabled,
 * bleach mode and cell manipulation options, the current FRAP step and per-step capability flags,
 * plus a child list of definition steps. The constructor attaches the step list first with
 * CreateChildConnection and then creates each entry by key with a start value. Every CanDo entry
 * is read-only through its field, while the Is...Enabled options and UseBleachMode are writable.
 */
namespace HWServerConnection
{
    public class ServerStateNode_FRAP :ServerStateNode
    {
        public SoftwarePatterns.ITSubjectEntry<bool> IsFlyModeEnabled;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFlyMode;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoZoomIn;
        public SoftwarePatterns.ITSubjectEntry<bool> IsZoomInEnabled;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoChangeFormat;
        public SoftwarePatterns.ITSubjectEntry<bool> IsChangeFormatEnabled;
        public SoftwarePatterns.ITSubjectEntry<bool> IsSetBackGrd1ChnToZeroEnabled;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CurrentFRAPStep;

        public SoftwarePatterns.ITSubjectEntry<int> UseBleachMode;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoBleachPointInsteadOfROI;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoCellManipulation;
        public SoftwarePatterns.ITSubjectEntry<bool> IsCellManipulationEnabled;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsSmallVersion;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepPrePost;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepBleach;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepTime;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAPStepEvaluation;
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoFRAP;

        /// <summary>
        /// The steps come in as dynamic children of this list, each one a DefinitionStep node, so
        /// their number is not fixed here.
        /// </summary>
        public ServerStateNode_DefinitionStepList DefinitionStepList;

        public static string StaticNodeName { get { return "FRAP"; } }

        public ServerStateNode_FRAP()
            : base(StaticNodeName)
        {
            // The step list is created and attached before any entry of this node.
            DefinitionStepList = new ServerStateNode_DefinitionStepList();
            CreateChildConnection(DefinitionStepList);
            IsFlyModeEnabled = CreateConnectedEntry<bool>("IsFlyModeEnabled", false);
            CanDoFlyMode = CreateConnectedEntry<bool>("CanDoFlyMode", false);
            CanDoZoomIn = CreateConnectedEntry<bool>("CanDoZoomIn", false);
            IsZoomInEnabled = CreateConnectedEntry<bool>("IsZoomInEnabled", false);
            CanDoChangeFormat = CreateConnectedEntry<bool>("CanDoChangeFormat", false);
            IsChangeFormatEnabled = CreateConnectedEntry<bool>("IsChangeFormatEnabled", false);
            IsSetBackGrd1ChnToZeroEnabled = CreateConnectedEntry<bool>("IsSetBackGrd1ChnToZeroEnabled", false);
            
            // UseBleachMode is an int rather than a flag and starts at 0;
            // CanDoBleachPointInsteadOfROI is read-only through its field.
            UseBleachMode = CreateConnectedEntry<int>("UseBleachMode", 0);
            CanDoBleachPointInsteadOfROI = CreateConnectedEntry<bool>("CanDoBleachPointInsteadOfROI", false);
            CanDoCellManipulation = CreateConnectedEntry<bool>("CanDoCellManipulation", false);
            IsCellManipulationEnabled = CreateConnectedEntry<bool>("IsCellManipulationEnabled", false);
            
            // The current step is read-only through its field and starts at 0, and each step
            // kind's capability flag starts false.
            CurrentFRAPStep = CreateConnectedEntry<int>("CurrentFRAPStep", (int)0);
            CanDoFRAPStepPrePost = CreateConnectedEntry<bool>("CanDoFRAPStepPrePost", false);
            CanDoFRAPStepBleach = CreateConnectedEntry<bool>("CanDoFRAPStepBleach", false);
            CanDoFRAPStepTime = CreateConnectedEntry<bool>("CanDoFRAPStepTime", false);
            CanDoFRAPStepEvaluation = CreateConnectedEntry<bool>("CanDoFRAPStepEvaluation", false);
            CanDoFRAP = CreateConnectedEntry<bool>("CanDoFRAP", false);

            IsSmallVersion = CreateConnectedEntry<bool>("IsSmallVersion", false);

      
        }
    }
}
