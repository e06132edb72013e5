/*
 * Builds the hardware-parameter node: a flat set of entries grouped by prefix (Pinhole,
 * ScanRotationAngle, PhaseX, PhaseSMD, MultiFunctionPort, Trigger and others), followed by one
 * fixed child node per hardware component. The constructor creates every entry first, then
 * constructs each component, assigns it to its field and attaches it with CreateChildConnection,
 * one at a time. The wheel children carry their own dynamic filter or lens children. This node
 * therefore heads a three-level tree: this node, a wheel, then its filters or lenses.
 */
using System;

namespace HWServerConnection
{
    public class ServerStateNode_HWParameter : ServerStateNode
    {
        static public string StaticNodeName { get { return "HWParameter"; } }

        /// <summary>
        /// Pinhole
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoPinhole;

        /// <summary>
        /// Pinhole and PinholeAU are both writable doubles, each with its own read-only Min and
        /// Max. Nothing here links one to the other.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<double> Pinhole;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PinholeMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PinholeMax;

        public SoftwarePatterns.ITSubjectEntry<double> PinholeAU;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PinholeAUMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PinholeAUMax;

        /// <summary>
        /// PinholeUnit is a writable int, unlike the Unit entries of the other groups, which are
        /// read-only strings.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<int> PinholeUnit;

        /// <summary>
        /// ScanrotationAngle
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoRotationAngle;

        /// <summary>
        /// A writable angle with read-only Min, Max and string Unit; the same four-part shape
        /// repeats for PhaseX and PhaseSMD below.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<double> ScanRotationAngle;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> ScanRotationAngleMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> ScanRotationAngleMax;

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> ScanRotationAngleUnit;

        /// <summary>
        /// Phase PC
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoPhaseX;

        public SoftwarePatterns.ITSubjectEntry<double> PhaseX;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PhaseXMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PhaseXMax;

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> PhaseXUnit;

        /// <summary>
        /// Phase SMD
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoPhaseSMD;

        public SoftwarePatterns.ITSubjectEntry<double> PhaseSMD;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PhaseSMDMin;

        public SoftwarePatterns.ITSubjectEntryReadOnly<double> PhaseSMDMax;

        public SoftwarePatterns.ITSubjectEntryReadOnly<string> PhaseSMDUnit;

        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> CanDoMultiFunctionPort;

        /// <summary>
        /// CurrentMultiFunctionPortPos is writable while its Min and Max positions are read-only.
        /// Nothing here checks it against them.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<int> CurrentMultiFunctionPortPos;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> MultiFunctionPortMinPos;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> MultiFunctionPortMaxPos;

        /// <summary>
        /// Typed as System.Array, so readers have to cast the elements themselves. The constructor
        /// seeds it with a one-element string array.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> MultiFunctionPortNameList;

        /// <summary>
        /// A plain writable int whose values are not interpreted in this class.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<int> PMTNoiseReductionMode;

        public SoftwarePatterns.ITSubjectEntry<bool> IsBeamSplitterSelectionActive;

        public SoftwarePatterns.ITSubjectEntry<bool> IsNotchFilterAutoSelectionEnabled;

        public SoftwarePatterns.ITSubjectEntry<bool> IsSTEDBeamSliderAutoSelectionEnabled;

        public SoftwarePatterns.ITSubjectEntry<int> NotchFilterSettingsValidation;

        /// <summary>
        /// CanDoTriggerIn and CanDoTriggerOut are ints, not bools like the other CanDo entries.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CanDoTriggerIn;

        public SoftwarePatterns.ITSubjectEntryReadOnly<int> CanDoTriggerOut;

        /// <summary>
        /// Both trigger arrays are System.Array and start as a one-element int array holding 0.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> TriggerInArray;

        public SoftwarePatterns.ITSubjectEntryReadOnly<System.Array> TriggerOutArray;

        public SoftwarePatterns.ITSubjectEntry<int> SetTriggerIn;

        /// <summary>
        /// SetTriggerIn and SetTriggerOut are writable ints, kept apart from the read-only trigger
        /// arrays.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntry<int> SetTriggerOut;

        public SoftwarePatterns.ITSubjectEntry<bool> IsConstantIntegrationModeActive;

        /// HW components
        public ServerStateNode_UVLensWheel UVLensWheel;

        /// <summary>
        /// Each component field is assigned once, in the constructor, where it is also attached as
        /// a fixed child.
        /// </summary>
        public ServerStateNode_ExternalDetectionFW ExDetFW;

        public ServerStateNode_FcsFW FcsFW;

        public ServerStateNode_PolarizationFW PolFW;

        /// Traditional motormotor beam splitter items
        public ServerStateNode_ExcitationBeamSplitterFW ExcitationBeamSplitterFW;

        public ServerStateNode_ExcitationBeamSplitterMP ExcitationBeamSplitterMP;

        public ServerStateNode_ExcitationBeamSplitterMP2 ExcitationBeamSplitterMP2;

        /// <summary>
        /// AttenuationMP and AttenuationMP2 are separate children; the second carries the same
        /// entries under the name AttenuationMP2.
        /// </summary>
        public ServerStateNode_AttenuationMP AttenuationMP;

        public ServerStateNode_AttenuationMP2 AttenuationMP2;
        
        public ServerStateNode_STEDBeamSelection STEDBeamSelection;

        public ServerStateNode_ExcitationFilter405 ExcitationFilter405;

        public ServerStateNode_ExcitationFilterUV ExcitationFilterUV;

        public ServerStateNode_STEDIncoupling STEDIncoupling;

        public ServerStateNode_SimpleBeamExpander SimpleBeamExpander;

        public ServerStateNode_NotchFilterWheel2 NotchFilterWheel2;

        public ServerStateNode_STEDBeamSlider STEDBeamSlider;

        /// <summary>
        /// Read-only flag declared after the components, but created in the constructor ahead of
        /// the multi-function port entries.
        /// </summary>
        public SoftwarePatterns.ITSubjectEntryReadOnly<bool> IsHWSuperContinuumInfoActive;
        
        /// <summary>
        /// Creates every entry before any child node. Each component is stored in its field before
        /// CreateChildConnection receives it.
        /// </summary>
        public ServerStateNode_HWParameter() : base(StaticNodeName)
        {
            /// Pinhole
            CanDoPinhole = CreateConnectedEntry<bool>("CanDoPinhole", false);
            Pinhole = CreateConnectedEntry<double>("Pinhole", 0);
            PinholeMin = CreateConnectedEntry<double>("PinholeMin", 0);
            PinholeMax = CreateConnectedEntry<double>("PinholeMax", 0);
            PinholeAU = CreateConnectedEntry<double>("PinholeAU", 0);
            PinholeAUMin = CreateConnectedEntry<double>("PinholeAUMin", 0);
            PinholeAUMax = CreateConnectedEntry<double>("PinholeAUMax", 0);
            PinholeUnit = CreateConnectedEntry<int>("PinholeUnit", 0);

            /// ScanrotationAngle
            CanDoRotationAngle = CreateConnectedEntry<bool>("CanDoRotationAngle", false);
            ScanRotationAngle = CreateConnectedEntry<double>("ScanRotationAngle", 0);
            ScanRotationAngleMin = CreateConnectedEntry<double>("ScanRotationAngleMin", 0);
            ScanRotationAngleMax = CreateConnectedEntry<double>("ScanRotationAngleMax", 0);
            ScanRotationAngleUnit = CreateConnectedEntry<string>("ScanRotationAngleUnit", "");

            /// Phase PC
            CanDoPhaseX = CreateConnectedEntry<bool>("CanDoPhaseX", false);
            PhaseX = CreateConnectedEntry<double>("PhaseX", 0);
            PhaseXMin = CreateConnectedEntry<double>("PhaseXMin", 0);
            PhaseXMax = CreateConnectedEntry<double>("PhaseXMax", 0);
            PhaseXUnit = CreateConnectedEntry<string>("PhaseXUnit", "");

            /// Phase SMD
            CanDoPhaseSMD = CreateConnectedEntry<bool>("CanDoPhaseSMD", false);
            PhaseSMD = CreateConnectedEntry<double>("PhaseSMD", 0);
            PhaseSMDMin = CreateConnectedEntry<double>("PhaseSMDMin", 0);
            PhaseSMDMax = CreateConnectedEntry<double>("PhaseSMDMax", 0);
            PhaseSMDUnit = CreateConnectedEntry<string>("PhaseSMDUnit", "");

            // Starts true, while every other flag on this node starts false.
            IsHWSuperContinuumInfoActive = CreateConnectedEntry<bool>("IsHWSuperContinuumInfoActive", true);
            CanDoMultiFunctionPort = CreateConnectedEntry<bool>("CanDoMultiFunctionPort", false);
            CurrentMultiFunctionPortPos = CreateConnectedEntry<int>("CurrentMultiFunctionPortPos", 0);
            MultiFunctionPortMinPos = CreateConnectedEntry<int>("MultiFunctionPortMinPos", 0);
            MultiFunctionPortMaxPos = CreateConnectedEntry<int>("MultiFunctionPortMaxPos", 0);
            // 23.10.18  Damit der Server sich korrekt verbindet, muss MultiFunctionPortNameList min 1 Element
            // enthalten.
            Array t = System.Array.CreateInstance(typeof(string), 1);

            MultiFunctionPortNameList = CreateConnectedEntry<Array>("MultiFunctionPortNameList", t);

            PMTNoiseReductionMode = CreateConnectedEntry<int>("PMTNoiseReductionMode", 0);

            IsBeamSplitterSelectionActive = CreateConnectedEntry<bool>("IsBeamSplitterSelectionActive", false);

            IsNotchFilterAutoSelectionEnabled = CreateConnectedEntry<bool>("IsNotchFilterAutoSelectionEnabled",
                                                                           false);
            IsSTEDBeamSliderAutoSelectionEnabled = CreateConnectedEntry<bool>(
                "IsSTEDBeamSliderAutoSelectionEnabled", false);
            NotchFilterSettingsValidation = CreateConnectedEntry<int>("NotchFilterSettingsValidation", 0);

            CanDoTriggerIn = CreateConnectedEntry<int>("CanDoTriggerIn", 0);
            CanDoTriggerOut = CreateConnectedEntry<int>("CanDoTriggerOut", 0);

            // Uses the same one-element pattern as the port name list, but with int elements, so
            // the lone element is 0. Each call builds its own array, so the in and out entries are
            // not handed the same instance.
            TriggerInArray = CreateConnectedEntry<Array>("TriggerInArray", Array.CreateInstance(typeof(int), 1));
            TriggerOutArray = CreateConnectedEntry<Array>("TriggerOutArray", Array.CreateInstance(typeof(int), 1));

            SetTriggerIn = CreateConnectedEntry<int>("SetTriggerIn", 0);
            SetTriggerOut = CreateConnectedEntry<int>("SetTriggerOut", 0);

            IsConstantIntegrationModeActive = CreateConnectedEntry<bool>("IsConstantIntegrationModeActive",
                                                                          false);

            /// HW components
            UVLensWheel = new ServerStateNode_UVLensWheel();
            // UVLensWheel does not derive from ServerStateNode_FilterWheel. It brings its own
            // entry set and lens children instead of filter children.
            CreateChildConnection(UVLensWheel);

            ExDetFW = new ServerStateNode_ExternalDetectionFW();
            CreateChildConnection(ExDetFW);

            FcsFW = new ServerStateNode_FcsFW();
            CreateChildConnection(FcsFW);

            PolFW = new ServerStateNode_PolarizationFW();
            CreateChildConnection(PolFW);

            /// Traditional motormotor beam splitter items
            ExcitationBeamSplitterFW = new ServerStateNode_ExcitationBeamSplitterFW();
            CreateChildConnection(ExcitationBeamSplitterFW);

            ExcitationBeamSplitterMP = new ServerStateNode_ExcitationBeamSplitterMP();
            CreateChildConnection(ExcitationBeamSplitterMP);

            ExcitationBeamSplitterMP2 = new ServerStateNode_ExcitationBeamSplitterMP2();
            CreateChildConnection(ExcitationBeamSplitterMP2);
            
            // The parameterless constructor names this child AttenuationMP; AttenuationMP2 below
            // goes through the name-taking one.
            AttenuationMP = new ServerStateNode_AttenuationMP();
            CreateChildConnection(AttenuationMP);

            AttenuationMP2 = new ServerStateNode_AttenuationMP2();
            CreateChildConnection(AttenuationMP2);
            
            STEDBeamSelection = new ServerStateNode_STEDBeamSelection();
            CreateChildConnection(STEDBeamSelection);

            ExcitationFilterUV = new ServerStateNode_ExcitationFilterUV();
            CreateChildConnection(ExcitationFilterUV);

            ExcitationFilter405 = new ServerStateNode_ExcitationFilter405();
            CreateChildConnection(ExcitationFilter405);

            STEDIncoupling = new ServerStateNode_STEDIncoupling();
            CreateChildConnection(STEDIncoupling);

            SimpleBeamExpander = new ServerStateNode_SimpleBeamExpander();
            CreateChildConnection(SimpleBeamExpander);

            NotchFilterWheel2 = new ServerStateNode_NotchFilterWheel2();
            CreateChildConnection(NotchFilterWheel2);

            STEDBeamSlider = new ServerStateNode_STEDBeamSlider();
            // STEDBeamSlider is the last child attached. IsSTEDBeamSliderAutoSelectionEnabled
            // above is an entry on this node, not on the slider.
            CreateChildConnection(STEDBeamSlider);
        }


    }
}
