using System;
using System.Collections;
using System.Drawing;

using HWServerConnection;
using CommonDataStructures;
using SoftwarePatterns;

namespace GUISubject
{
    /// <summary>
    /// This is the only GUI subjectnode.
    /// It controls all GUI functions.
    /// </summary>
    public sealed class GUISubjectNode : SubjectNode
    {
        /// <summary>
        /// Created eagerly by the static initializer, so every entry exists before any code reaches
        /// Instance; the private constructor keeps this the only node.
        /// </summary>
        private static readonly GUISubjectNode m_Instance = new GUISubjectNode();

        // SubjectNode GUI Data
        public ITSubjectEntry<EWorkflowBar> WorkflowBar    = null;              //Module which is selected in MainSelectionModules panel
        /// <summary>
        /// Keys are visible button indices and values are module titles; starts as an empty table,
        /// not null.
        /// </summary>
        public ITSubjectEntry<Hashtable>    WorkflowBarItems = null;            //List of visible Workflows in MainSelectionModules panel (<visible button index, module title>)
        public ITSubjectEntry<int>       AppDropDownIndex  = null;              //Index in list of programs in the Application dropdown box

        /// <summary>
        /// Starts as an empty list, so readers can iterate without a null check.
        /// </summary>
        public ITSubjectEntry<ArrayList> AquisitionMode    = null;              //List of all scanning and imaging modes (sequential imaging, Z-Stack, AOTF Study mode ...)
        public ITSubjectEntry<ArrayList> AquisitionModeWF = null;              //List of the same as above but only in Widefield mode
        /// <summary>
        /// Starts at 1, so at least one sequence tab is shown; ActiveSequenceIndex starts at 0 to
        /// match.
        /// </summary>
        public ITSubjectEntry<int>       Sequences = null;                     //Number of displayed Sequences
        public ITSubjectEntry<int>       ActiveSequenceIndex = null;           //Active sequence tab
        /// <summary>
        /// Starts at 1 with ActiveWFChannelIndex at 0, so the active index begins inside the range
        /// of displayed channels.
        /// </summary>
        public ITSubjectEntry<int>       WFChannels = null;                    //Number of displayed channels (for example dyes or z-section slider)
        public ITSubjectEntry<int>       ActiveWFChannelIndex = null;          //Activ wf channel slectet by the user
        /// <summary>
        /// Starts at 1.0 rather than 0.
        /// </summary>
        public ITSubjectEntry<double>    Progress = null;                      //Quantifications
        public ITSubjectEntry<string>    ProgressStatusAppendMsg = null;       //Special message to be appended to the progress bar text (e.g. Rendering, Quantifications)
        public ITSubjectEntry<double>    RemainingTime = null;                 //Remaining time for line or frame curtain setup [s]
        public ITSubjectEntry<string>    RemainingTimeString = null;           //String indicating remaining optimization time in MDI child windows
        public ITSubjectEntry<bool>      SecondMonitorSystem = null;
        public ITSubjectEntry<bool>      IsOneMonitorSolution = null;          //IsOneMonitorSolution is true if the system runs in one monitor mode.
        public ITSubjectEntry<Point>     WorkflowConnectionPoint = null;         //Point where the workflow window and the menu window are connected to display as the same workflow window.
        public ITSubjectEntry<Hashtable> ConfigModuleDataList = null;         //List of all config modules and matching bitmaps (relevant only for config window)
        public ITSubjectEntry<Hashtable> AvailableConfigIcons = null;
        public ITSubjectEntry<string>    ConfigID = null;                      //Identification string from startup file describing the systems hardware part (laser, sca, headstage etc.)
        public ITSubjectEntry<bool> DisableAllFrames = null;                   //Disables all MainFrame and ImageWindow
        public ITSubjectEntry<bool>      DisableMainFrame = null;
        public ITSubjectEntry<bool>      DisableImageWindow = null;
        public ITSubjectEntry<bool>      DisableFormCreated = null;
        public ITSubjectEntry<int>       EnableAOTFline = null;                //Enables the defined AOTF laser line
        public ITSubjectEntry<int>       DisableAOTFline = null;               //Disables the defined AOTF laser line

        public ITSubjectEntry<string>    HelpID = null;                        //Id for context sensitive help
        public ITSubjectEntry<int>       HelpLanguageID = null;                //Current selected help language
        /// <summary>
        /// Starts as an empty string array, so Length is 0 rather than the entry being null.
        /// </summary>
        public ITSubjectEntry<Array>     HelpLanguageList = null;              //List of all available help file languages


        public ITSubjectEntry<int>       CurrSelObjectiveID = null;            //Unique objective ID
        public ITSubjectEntry<int>       ConfigObjectiveIndex = null;          //Index of selected objective in config
        public ITSubjectEntry<bool>      NeedSplitterControl = null;           //Update is pending

        public ITSubjectEntry<int>       SplitterState = null;                 //Indicator for swispane buttons
        public ITSubjectEntry<int>       SplitterSize = null;                  //Splitter position width
        public ITSubjectEntry<bool>      MarkAndFindState = null;              //Mark and Find state ON|OFF
        public ITSubjectEntry<bool>      BioMappingState = null;               //BioMapping state ON|OFF
        public ITSubjectEntry<bool>      TileScanMappingState = null;               //TileScanMapping state ON|OFF
        public ITSubjectEntry<bool>      SequentialState = null;               //Sequential state ON|OFF
        public ITSubjectEntry<bool>      ATLMinusButtonState = null;               //ATLMinusButton state ON|OFF
        public ITSubjectEntry<bool>      ConfocalShowBackgroundAOTFValues = null;          //Used to show the constant background values of AOTF
        public ITSubjectEntry<ETabControlQuantify> QuantifyTabControlType = null; //Only GUI related. For SubjGrap use ServerStateNode_Quantify
        public ITSubjectEntry<bool>      QuantifyActive = null;             //Inform the GUI whether the server is quantifying at the moment

        public ITSubjectEntry<bool>      IsLambdaMode = null;
        public ITSubjectEntry<bool>      IsLambdaModeLarge = null;
        public ITSubjectEntry<bool>      IsLambdaModeSquare = null;

        public ITSubjectEntry<ArrayList> NotAvailableModules = null;          //Temporary workaround for not available modules
        public ITSubjectEntry<ArrayList> DyeDisplayList                  = null;  //Names of Dyes of Filter wheel positions
        /// <summary>
        /// Starts as an empty object array, not null.
        /// </summary>
        public ITSubjectEntry<Array>     NiceDyeNameDisplayList = null;          //List of "nice dye names" e.g. UG5 = TL, for filter wheel sliders
        public ITSubjectEntry<ArrayList> FilterWheelLaserLines           = null;  //For each filterwheel position the color of the laser line is defined.

        public ITSubjectEntry<bool>      IsQuasar = null;

        public ITSubjectEntry<ELoadSaveMode> LoadSaveMode = null; //Mode used by Load/Save dialog
        public ITSubjectEntry<bool>      IsFCSwizard = null;                //Inform workflow ...
        public ITSubjectEntry<bool>      IsFFLIMwizard = null;              //Inform workflow ...
        public ITSubjectEntry<bool>      IsFRAPwizard = null;               //Inform workflow ...
        public ITSubjectEntry<bool>      IsFRAPXTwizard = null;             //Inform workflow ...
        public ITSubjectEntry<bool>      IsFRETSEwizard = null;             //Inform workflow ...
        public ITSubjectEntry<bool>      IsFRETABwizard = null;             //Inform workflow ...

        public ITSubjectEntry<bool>      IsFRAPtargetEnabled = null;        //We have to know if FRAPWizardForm...

        public ITSubjectEntry<bool>      IsGISTRegionEnabled = null;
        public ITSubjectEntry<ECanDoModeEP> ElectroPhysiologyCanDoMode = null;   //It is assumed that the LAS 'EP can do' mode is always active, so there exist
        //only one switch that enables 'Patch clamp mode' and 'EP can do' at once. This information
        //is relayed to PC complex module via GUI subject only

        public ITSubjectEntry<bool>      UnidirectionalState = null;        //BiDi scanning blocked
        public ITSubjectEntry<bool>      XaxesFlipState = null;
        public ITSubjectEntry<bool>      YaxesFlipState = null;
        public ITSubjectEntry<bool>      IsUserDataStage = null;            //if true, cancel showing stage controls when Data Stage is attached

        public ITSubjectEntry<bool>     EnableDetectorMethods = null;       // if true then enable detector method button for all detectors, as some detectors need this for correct analysis
        public ITSubjectEntry<bool>     EnableFcsFW = null;

        public ITSubjectEntry<string>   SelectedRoiName = null;
        public ITSubjectEntry<bool>     ManualMicOptionShowMessageBox = null;
        public ITSubjectEntry<bool>     IsProductCodeELF = null;
        public ITSubjectEntry<bool>     IsAF6000EWithoutLicense = null;

        /// <summary>
        /// Registered under the name "IsSingleImageCapture", which differs from the field name.
        /// </summary>
        public ITSubjectEntry<bool>     SingleImageCapture = null;          // Use this to indicate to image viewer that a single image is saved.
        public ITSubjectEntry<bool>     IsFlimDetActive = null;
        public ITSubjectEntry<bool>     IsWhiteLaserActive = null;
        public ITSubjectEntry<bool>     IsSTEDActive = null;

        public ITSubjectEntry<int>   UniformRandomIntervalRows = null;
        public ITSubjectEntry<int>   UniformRandomIntervalColumns = null;

        public ITSubjectEntry<ServerStateNode_SetOfInstrumentSettingMasks.EIPSType> CurrentIPSMaskType = null;

        public ITSubjectEntry<bool>   MergeSettingsXaxes = null;
        public ITSubjectEntry<bool>   MergeSettingsYaxes = null;
        public ITSubjectEntry<bool>   MergeSettingsSwapXYaxes = null;

        public ITSubjectEntry<bool>   SmoothComposing = null;
        public ITSubjectEntry<bool>   AutoStiching = null;
        public ITSubjectEntry<bool>   MultiFrameSearch = null;
        public ITSubjectEntry<bool>   RememberWarnAnswer = null;
        /// <summary>
        /// Starts at twice the processor count, e.g. 8 on a 4-core machine.
        /// </summary>
        public ITSubjectEntry<int>    NumThreads = null;
        public ITSubjectEntry<ArrayList>   SearchChannels = null;
        public ITSubjectEntry<bool>   FindMatching = null;

        /// <summary>
        /// Starts at -1; the field comment treats a value above 0 as a running merge, so 0 and -1
        /// both mean none is running.
        /// </summary>
        public ITSubjectEntry<int>        IsMergeImagesRunning  = null;         // to be able to serialize the state of the tile scan Controller, > 0 if operation is running
        public ITSubjectEntry<bool>         IsMergeImagesCanceled = null;         // user may cancel the tilescan merging by the progress control, does not affect currently runnin background threads, but it destroys resulting image bufferr
        public ITSubjectEntry<double>    OverlapAbsX = null;                   // in relative length units
        public ITSubjectEntry<double>    OverlapAbsY = null;                   // in relative length units
        /// <summary>
        /// Starts at 5.0 for both axes, with OverlapPercMax at 50.0.
        /// </summary>
        public ITSubjectEntry<double>    OverlapPercX = null;                  // in percent, 0-100
        public ITSubjectEntry<double>    OverlapPercY = null;                  // in percent, 0-100
        public ITSubjectEntry<double>    OverlapPercMax = null;                // in percent, 0-100

        public ITSubjectEntry<bool>      MPLaserDlg = null;
        public ITSubjectEntry<bool>      GraphicalDefinitionActive = null;
        public ITSubjectEntry<bool>      FormLicencesActive = null;
        public ITSubjectEntry<bool>      DebugFlagUseDebugLightOptions = null;
        public ITSubjectEntry<bool>      DebugFlagShowTIRF = null;
        public ITSubjectEntry<bool>      DebugFlagShowCARV = null;
        public ITSubjectEntry<bool>      DebugFlagShowMono = null;
        public ITSubjectEntry<bool>      DebugFlagShowASI = null;
        public ITSubjectEntry<bool>      DebugFlagShowFilterWheels = null;
        /// <summary>
        /// Starts at 0.0, below the 0.0035 lower end given in this comment;
        /// SectionThicknessLambdaEM starts at 0.5 and SectionThicknessDefraction at 1.0.
        /// </summary>
        public ITSubjectEntry<double>    SectionThickness = null;              //0.0035 .. 300 Um optical section thickness with 12-Bit reses
        public ITSubjectEntry<double>    SectionThicknessLambdaEM = null;
        public ITSubjectEntry<double>    SectionThicknessDefraction = null;
        public ITSubjectEntry<bool>      RefreshCanDoChangeOnLive = null;      //Assures a correct establishment of the PC complex features for CanDoMode live, ON or OFF. For example
        //for the RCM live flag, which was not up to date when used by several GUI forms.

        public ITSubjectEntry<bool>      ZCompensationDialogVisible = null;    //ZCompensation Dialog visibility (Cameo & AF6000)
        public ITSubjectEntry<int>       CARSLaserCalculationMethod = null;    //Method to calculate excited dyes from excitation wavelength(s) for fast and point CARS
        public ITSubjectEntry<bool>      MPDedicated = null;
        /// <summary>
        /// Starts as "512 x 512", with spaces around the x unlike the example in this comment.
        /// </summary>
        public ITSubjectEntry<string>    FormatXY = null;                      //512x512
        public ITSubjectEntry<bool>      DebugUpdate = null;                   //Trigger screen update (ProtocolControlLSM)
        public ITSubjectEntry<System.Drawing.Rectangle> MatrixRoi = null;
        /// <summary>
        /// Registered in the subject under the name "VisibleAOTFPanels", not under the field name,
        /// so lookups by name must use that string.
        /// </summary>
        public ITSubjectEntry<bool>      AOTFHasChildren = null;               //This information is present only for BioMapping.cs, object m_AOTFAdjust2 originates from VirtualAOTFPanelControl, and comes to here via SubjGrap.AOTFSelectHasChildren, as otherwise it is recalculated in several places (this caused trouble before)
        public ITSubjectEntry<bool>      ShowOnlineShadingCorrectionReferenceWizard = null;
        public ITSubjectEntry<string>   ProgressInfo = null;                  //User information when progress strip is displayed

        public ITSubjectEntry<bool> GUITestEntryZoomStabilizationInProgress = null;

        public ITSubjectEntry<bool> TIRFAutoAlignmentStarted = null;

        /// <summary>
        /// initializes the ITSubjectEntries with their startup values. 
        /// </summary>
        private void InitializeEntries()
        {
            // GUI Data
            WorkflowBar = m_Subject.CreateEntry<EWorkflowBar>("WorkflowBar", EWorkflowBar.UNDEFINED);
            // Changes to WorkflowBar and ConfigID are written to the log file; the same flags are
            // set again further down with the same values.
            WorkflowBar.TraceChangesInLogFile = true;
            WorkflowBarItems = m_Subject.CreateEntry<Hashtable>("WorkflowBarItems", new Hashtable());
            AppDropDownIndex = m_Subject.CreateEntry<int>("AppDropDownIndex", 0);
            AquisitionMode = m_Subject.CreateEntry<ArrayList>("AquisitionMode", new ArrayList());
            AquisitionModeWF = m_Subject.CreateEntry<ArrayList>("AquisitionModeWF", new ArrayList());
            Sequences = m_Subject.CreateEntry<int>("Sequences", 1);
            ActiveSequenceIndex = m_Subject.CreateEntry<int>("ActiveSequenceIndex", 0);
            WFChannels = m_Subject.CreateEntry<int>("WFChannels", 1);
            ActiveWFChannelIndex = m_Subject.CreateEntry<int>("ActiveWFChannelIndex", 0);
            SecondMonitorSystem = m_Subject.CreateEntry<bool>("SecondMonitorSystem", true);
            IsOneMonitorSolution = m_Subject.CreateEntry<bool>("IsOneMonitorSolution", true);
            WorkflowConnectionPoint = m_Subject.CreateEntry<Point>("WorkflowConnectionPoint", new Point(0, 0));
            ConfigModuleDataList = m_Subject.CreateEntry<Hashtable>("ConfigModuleDataList", new Hashtable());
            AvailableConfigIcons = m_Subject.CreateEntry<Hashtable>("AvailableConfigIcons", new Hashtable());
            ConfigID = m_Subject.CreateEntry<string>("ConfigID", "");
            ConfigID.TraceChangesInLogFile = true;
            DisableAllFrames = m_Subject.CreateEntry<bool>("DisableAllFrames", false);
            DisableMainFrame = m_Subject.CreateEntry<bool>("DisableMainFrame", false);
            DisableImageWindow = m_Subject.CreateEntry<bool>("DisableImageWindow", false);
            DisableFormCreated = m_Subject.CreateEntry<bool>("DisableFormCreated", false);
            // Starts as "don't care" rather than empty, so a help lookup always has a non-empty
            // ID.
            HelpID = m_Subject.CreateEntry<string>("HelpID", "don't care");
            CurrSelObjectiveID = m_Subject.CreateEntry<int>("CurrSelObjectiveID", 0);
            ConfigObjectiveIndex = m_Subject.CreateEntry<int>("ConfigObjectiveIndex", 0);
            HelpLanguageID = m_Subject.CreateEntry<int>("HelpLanguageID", 0);
            HelpLanguageList = m_Subject.CreateEntry<Array>("HelpLanguageList", Array.CreateInstance(typeof(System.String), 0));
            NeedSplitterControl = m_Subject.CreateEntry<bool>("NeedSplitterControl", false);
            SplitterState = m_Subject.CreateEntry<int>("SplitterState", 0);
            SplitterSize = m_Subject.CreateEntry<int>("SplitterSize", 0);
            MarkAndFindState = m_Subject.CreateEntry<bool>("MarkAndFindState", false);
            BioMappingState = m_Subject.CreateEntry<bool>("BioMappingState", false);
            TileScanMappingState = m_Subject.CreateEntry<bool>("TileScanMappingState", false);
            SequentialState = m_Subject.CreateEntry<bool>("SequentialState", false);
            ATLMinusButtonState = m_Subject.CreateEntry<bool>("ATLMinusButtonState", false);
            ConfocalShowBackgroundAOTFValues = m_Subject.CreateEntry<bool>("ConfocalShowBackgroundAOTFValues", false);
            Progress = m_Subject.CreateEntry<double>("Progress", 1.0);
            ProgressStatusAppendMsg = m_Subject.CreateEntry<string>("ProgressStatusAppendMsg", "");
            RemainingTime = m_Subject.CreateEntry<double>("RemainingTime", 0);
            RemainingTimeString = m_Subject.CreateEntry<string>("RemainingTimeString", "");
            QuantifyTabControlType = m_Subject.CreateEntry<ETabControlQuantify>("QuantifyTabControlType", ETabControlQuantify.eTools);
            QuantifyActive = m_Subject.CreateEntry<bool>("QuantifyActive", false);

            IsLambdaMode = m_Subject.CreateEntry<bool>("IsLambdaMode", false);
            IsLambdaModeLarge = m_Subject.CreateEntry<bool>("IsLambdaModeLarge", false);
            IsLambdaModeSquare = m_Subject.CreateEntry<bool>("IsLambdaModeSquare", false);
            NotAvailableModules = m_Subject.CreateEntry<ArrayList>("NotAvailableModules", new ArrayList());
            DyeDisplayList = m_Subject.CreateEntry<ArrayList>("DyeDisplayList", new ArrayList());
            FilterWheelLaserLines = m_Subject.CreateEntry<ArrayList>("FilterWheelLaserLines", new ArrayList());
            NiceDyeNameDisplayList = m_Subject.CreateEntry<Array>("NiceDyeNameDisplayList", Array.CreateInstance(typeof(System.Object), 0));//display list of dye names in regions window

            IsQuasar = m_Subject.CreateEntry<bool>("IsQuasar", true);
            // The Load/Save dialog starts in single-setting mode.
            LoadSaveMode = m_Subject.CreateEntry<ELoadSaveMode>("LoadSaveMode", ELoadSaveMode.eLoadSaveSingleSetting);
            IsFCSwizard = m_Subject.CreateEntry<bool>("IsFCSwizard", false);
            IsFFLIMwizard = m_Subject.CreateEntry<bool>("IsFFLIMwizard", false);
            IsFRAPwizard = m_Subject.CreateEntry<bool>("IsFRAPwizard", false);
            IsFRAPXTwizard = m_Subject.CreateEntry<bool>("IsFRAPXTwizard", false);
            IsFRETSEwizard = m_Subject.CreateEntry<bool>("IsFRETSEwizard", false);
            IsFRETABwizard = m_Subject.CreateEntry<bool>("IsFRETABwizard", false);
            IsFRAPtargetEnabled = m_Subject.CreateEntry<bool>("IsFRAPtargetEnabled", false);
            IsGISTRegionEnabled = m_Subject.CreateEntry<bool>("IsGISTRegionEnabled", false);
            ElectroPhysiologyCanDoMode = m_Subject.CreateEntry<ECanDoModeEP>("ElectroPhysiologyCanDoMode", ECanDoModeEP.EP_CANDO_OFF);
            // Both AOTF line entries are still registered with 0 so any remaining subscribers find
            // them.
            DisableAOTFline = m_Subject.CreateEntry<int>("DisableAOTFline", 0); //no more used, obsolete
            EnableAOTFline = m_Subject.CreateEntry<int>("EnableAOTFline", 0);   //no more used, obsolete
            //-----
            UnidirectionalState = m_Subject.CreateEntry<bool>("UnidirectionalState", true); // Scanning mode
            XaxesFlipState = m_Subject.CreateEntry<bool>("XaxesFlipState", false); // Scanning mode
            YaxesFlipState = m_Subject.CreateEntry<bool>("YaxesFlipState", false); // Scanning mode
            IsUserDataStage = m_Subject.CreateEntry<bool>("IsUserDataStage", false); // Skip showing stage control when Data stage attached

            WorkflowBar.TraceChangesInLogFile = true;
            ConfigID.TraceChangesInLogFile = true;
            //-----
            EnableDetectorMethods = m_Subject.CreateEntry<bool>("EnableDetectorMethods", true);
            EnableFcsFW = m_Subject.CreateEntry<bool>("EnableFcsFW", false);
            //-----
            SelectedRoiName = m_Subject.CreateEntry<string>("SelectedRoiName", "");
            ManualMicOptionShowMessageBox = m_Subject.CreateEntry<bool>("ManualMicOptionShowMessageBox", true);

            IsProductCodeELF = m_Subject.CreateEntry<bool>("IsProductCodeELF", false);
            IsAF6000EWithoutLicense = m_Subject.CreateEntry<bool>("IsAF6000EWithoutLicense", false);
            SingleImageCapture = m_Subject.CreateEntry<bool>("IsSingleImageCapture", false);
            IsFlimDetActive = m_Subject.CreateEntry<bool>("IsFlimDetActive", false);
            IsWhiteLaserActive = m_Subject.CreateEntry<bool>("IsWhiteLaserActive", false);
            IsSTEDActive = m_Subject.CreateEntry<bool>("IsSTEDActive", false);
            // Uniform random sampling starts with an interval of 2 for both rows and columns.
            UniformRandomIntervalRows = m_Subject.CreateEntry<int>("UniformRandomIntervalRows", 2);
            UniformRandomIntervalColumns = m_Subject.CreateEntry<int>("UniformRandomIntervalColumns", 2);
            CurrentIPSMaskType = m_Subject.CreateEntry<ServerStateNode_SetOfInstrumentSettingMasks.EIPSType>("CurrentIPSMaskType", ServerStateNode_SetOfInstrumentSettingMasks.EIPSType.EIPS_ALL);
            MergeSettingsXaxes = m_Subject.CreateEntry<bool>("MergeSettingsXaxes", false);
            MergeSettingsYaxes = m_Subject.CreateEntry<bool>("MergeSettingsYaxes", false);
            MergeSettingsSwapXYaxes = m_Subject.CreateEntry<bool>("MergeSettingsSwapXYaxes", false);
            SmoothComposing = m_Subject.CreateEntry<bool>("SmoothComposing", true);
            AutoStiching = m_Subject.CreateEntry<bool>("AutoStiching", true);
            MultiFrameSearch = m_Subject.CreateEntry<bool>("MultiFrameSearch", false);
            RememberWarnAnswer = m_Subject.CreateEntry<bool>("RememberWarnAnswer", false);
            NumThreads = m_Subject.CreateEntry<int>("NumThreads", System.Environment.ProcessorCount*2);
            SearchChannels = m_Subject.CreateEntry<ArrayList>("SearchChannels",new ArrayList());
            FindMatching = m_Subject.CreateEntry<bool>("FindMatching", true);

            IsMergeImagesRunning = m_Subject.CreateEntry<int>("IsMergeImagesRunning", -1);
            IsMergeImagesCanceled= m_Subject.CreateEntry<bool>("IsMergeImagesCanceled", false);
            OverlapAbsX= m_Subject.CreateEntry<double>("OverlapAbsX", 0.0);
            OverlapAbsY= m_Subject.CreateEntry<double>("OverlapAbsY", 0.0);
            OverlapPercX= m_Subject.CreateEntry<double>("OverlapPercX", 5.0);
            OverlapPercY= m_Subject.CreateEntry<double>("OverlapPercY", 5.0);
            OverlapPercMax = m_Subject.CreateEntry<double>("OverlapPercMax", 50.0);

            MPLaserDlg = m_Subject.CreateEntry<bool>("MPLaserDlg", false);                                      //MPLaser Dialog for Multiphoton present ?
            GraphicalDefinitionActive = m_Subject.CreateEntry<bool>("GraphicalDefinitionActive", false);     //Graphical Definition for bleaching
            FormLicencesActive = m_Subject.CreateEntry<bool>("FormLicencesActive", false);                     //Licences window useful if any invest problems

            DebugFlagUseDebugLightOptions = m_Subject.CreateEntry<bool>("DebugFlagUseDebugLightOptions", false);
            DebugFlagShowTIRF = m_Subject.CreateEntry<bool>("DebugFlagShowTIRF", false);
            DebugFlagShowCARV = m_Subject.CreateEntry<bool>("DebugFlagShowCARV", false);
            DebugFlagShowMono = m_Subject.CreateEntry<bool>("DebugFlagShowMono", false);
            DebugFlagShowASI = m_Subject.CreateEntry<bool>("DebugFlagShowASI", false);
            DebugFlagShowFilterWheels = m_Subject.CreateEntry<bool>("DebugFlagShowFilterWheels", false);
            SectionThickness = m_Subject.CreateEntry<double>("SectionThickness", 0.0);
            SectionThicknessLambdaEM = m_Subject.CreateEntry<double>("SectionThicknessLambdaEM", 0.5);
            SectionThicknessDefraction = m_Subject.CreateEntry<double>("SectionThicknessDefraction", 1.0);
            RefreshCanDoChangeOnLive = m_Subject.CreateEntry<bool>("RefreshCanDoChangeOnLive", false);

            ZCompensationDialogVisible = m_Subject.CreateEntry<bool>("ZCompensationDialogVisible", false);
            MPDedicated = m_Subject.CreateEntry<bool>("MPDedicated", false);
            CARSLaserCalculationMethod = m_Subject.CreateEntry<int>("CARSLaserCalculationMethod", 0);

            FormatXY = m_Subject.CreateEntry<string>("FormatXY", "512 x 512");
            DebugUpdate = m_Subject.CreateEntry<bool>("DebugUpdate", false);
            // Starts as Rectangle.Empty, which is zero size at the origin.
            MatrixRoi = m_Subject.CreateEntry<System.Drawing.Rectangle>("MatrixRoi", System.Drawing.Rectangle.Empty);
            AOTFHasChildren = m_Subject.CreateEntry<bool>("VisibleAOTFPanels", false);              //used to trigger screen update (MPLaserAndAOTFContainerControl::RefreshAOTFWizEnable)
            ShowOnlineShadingCorrectionReferenceWizard = m_Subject.CreateEntry<bool>("ShowOnlineShadingCorrectionReferenceWizard", false);
            ProgressInfo = m_Subject.CreateEntry<string>("ProgressInfo", "");

            GUITestEntryZoomStabilizationInProgress = m_Subject.CreateEntry<bool>("GUITestEntryZoomStabilizationInProgress", false);
            TIRFAutoAlignmentStarted = m_Subject.CreateEntry<bool>("TIRFAutoAlignmentStarted", false);
        }

        public static GUISubjectNode Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// Built from the help data folder and the file name for the current HelpLanguageID, so
        /// changing the language entry changes the path on the next read.
        /// </summary>
        public string HelpURL
        {
            get { return AppEnvironment.GetHelpDataPath() + @"\" + AppEnvironment.GetUserHelpFileName(HelpLanguageID.Value); }
        }

        private GUISubjectNode()
            : base("GUI")
        {
            // Every entry must be created here, in the constructor; the fields are null until
            // InitializeEntries runs.
            InitializeEntries();
        }
    }
}
