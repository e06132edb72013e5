/*
 * A Windows Forms user control for a matrix scanning application holds its run state, its
 * designer-created controls and the properties a hosting form uses to configure it. Run-state
 * fields such as the scan state, the focus and image plane values and the loading flag sit next to
 * fields that store event handler delegates for live view, learning and moving to positions,
 * autofocus and drift compensation. Many public properties hand out or replace references to
 * embedded controls, so callers change those control objects directly. A few properties act when
 * assigned: HelpFileName builds a new help handler, HideTabPages forwards to the tab control, and
 * NumDistanceFieldX negates a positive distance. The Designer attribute uses
 * ParentControlDesigner, so the control can hold child controls in the Windows Forms designer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Threading;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;
using EvvaTra.ScanningTemplate;
namespace RenvaVel.MatrixApp0
{
    /// <summary>
    /// Application 0 - Matrix
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MatrixApplication0 : UserControl
    {
        #region private variables
        /// <summary>
        /// These run-state fields keep their C# defaults, false for the flags and 0.0 for the two
        /// plane values, until code assigns them, so a plane value of 0.0 cannot be told apart from
        /// one that was never set.
        /// </summary>
        private bool stopSimScanFlag;
        /// <summary>
        /// The name gives the unit as metres, while the start and distance settings further down
        /// are described in µm, so moving a value between them scales it by 1,000,000; for example,
        /// 25 µm corresponds to 0.000025 here.
        /// </summary>
        private double currentFocusPlaneInMeter;
        private double currentImagePlaneInMeter;
        /// <summary>
        /// Its name matches the check box chkAutoStartAfterAF and the handler field
        /// _eventhandlerChkAutoStartAfterAF further down. It is still a plain bool with no binding
        /// to that check box, so its value changes only when code assigns it.
        /// </summary>
        private bool autoStartAfterAFFlagSet;
        /// <summary>
        /// This flag is independent of stopSimScanFlag above, so setting one leaves the other
        /// unchanged.
        /// </summary>
        private bool userSetSTOPCommand;

        /// <summary>
        /// Two properties write this field. The Help setter stores a given handler, and the
        /// HelpFileName setter builds a new one. Whichever runs last wins, so setting Help after
        /// HelpFileName leaves helpFileName naming a file that the current handler may not have
        /// been built from.
        /// </summary>
        private RenvaVel.Common.LanbeVan help;

        // loading parameters in - or - not
        private bool isLoading = true;
        /// <summary>
        /// The state starts as UNDEFINED rather than the enum's first member, so code can tell that
        /// no scan state has been set yet.
        /// </summary>
        private EScanState curScanState = EScanState.UNDEFINED;
        #endregion

        #region controls
        /// <summary>
        /// This is the designer-pattern container. Disposing an IContainer disposes every component
        /// that was added to it, which is how components such as timers or tooltips created with it
        /// are released together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// HideTabPages reads and writes HideAllTabs on this control, so the field must be assigned
        /// before that property is used; otherwise the property throws a NullReferenceException.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
        private System.Windows.Forms.Label label4;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
        private EvvaTra.Button.Button btnLive;
        private EvvaTra.RoundPanel.RoundPanel roundPanel4;
        private EvvaTra.Button.Button btnLearnStartPtXY;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private EvvaTra.Button.Button btnMoveToStartPtXY;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private EvvaTra.Button.Button btnMoveToFieldXY;
        private EvvaTra.Button.Button btnLearnDistanceFieldsXY;
        private System.Windows.Forms.Label label14;
        private EvvaTra.RoundPanel.RoundPanel roundPanel3;
        private EvvaTra.RoundPanel.RoundPanel roundPanel11;
        private EvvaTra.Button.Button btnSaveScreenShot;
        private System.Windows.Forms.Label label43;
        private EvvaTra.Button.Button btnLoadTemplate;
        private EvvaTra.Button.Button btnPrintTemplate;
        private EvvaTra.RoundPanel.RoundPanel roundPanel10;
        /// <summary>
        /// These are the field layout inputs for spacing, count and diameter in X and Y.
        /// NumericUpDown.Value is a decimal, so combining these values with the double plane fields
        /// above needs an explicit conversion.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numFieldDistanceY;
        private System.Windows.Forms.NumericUpDown numFieldDistanceX;
        private System.Windows.Forms.NumericUpDown numCountFieldsY;
        private System.Windows.Forms.NumericUpDown numCountFieldsX;
        private System.Windows.Forms.NumericUpDown numFieldDiameter;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private EvvaTra.RoundPanel.RoundPanel roundPanel5;
        private EvvaTra.Button.Button btnDrawStyle;
        private EvvaTra.Button.Button btnEnableAF;
        private System.Windows.Forms.Label label42;
        private EvvaTra.Button.Button btnEnableRubberBand;
        private EvvaTra.RoundPanel.RoundPanel templateSelectPanel;
        private EvvaTra.Button.Button btnWellPlate1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label2;
        private EvvaTra.Button.Button btnLabTEK1;
        private System.Windows.Forms.Label label1;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel8;
        /// <summary>
        /// These labels display live progress values such as status, frame counts, position, loop,
        /// job, well and field. Labels with numbered names next to them serve as captions.
        /// </summary>
        private System.Windows.Forms.Label lblCurrentStatus;
        private System.Windows.Forms.Label lblCoutOfFramesAcquired;
        private System.Windows.Forms.Label lblTotalCountOfFrames;
        private System.Windows.Forms.Label lblCurrentYPosition;
        private System.Windows.Forms.Label lblCurrentXPosition;
        private System.Windows.Forms.Label lblCurrentLoop;
        private System.Windows.Forms.Label lblCurrentJob;
        private System.Windows.Forms.Label lblCurrentWell;
        private System.Windows.Forms.Label lblCurrentField;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// This second live button has its own handler field, _eventhandlerBtnLive2Click, separate
        /// from the one for btnLive.
        /// </summary>
        private EvvaTra.Button.Button btnLive2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel12;
        /// <summary>
        /// The JobListBox property returns this instance and can replace it. Replacing the
        /// reference does not move the new list box into the Controls collection.
        /// </summary>
        private System.Windows.Forms.ListBox jobListBox;
        /// <summary>
        /// The BtnAssignScanJob property exposes this button and can replace it.
        /// </summary>
        private EvvaTra.Button.Button btnAssignScanJob;
        private EvvaTra.Button.Button btnStop;
        private EvvaTra.Button.Button btnPause;
        private EvvaTra.Button.Button btnStart;
        private System.Windows.Forms.Label label47;
        private EvvaTra.Button.Button btnCreateFocusMap;
        private EvvaTra.RoundPanel.RoundPanel roundPanel13;
        private EvvaTra.RoundPanel.RoundPanel roundPanel14;
        private System.Windows.Forms.Label label49;
        private EvvaTra.RoundPanel.RoundPanel roundPanel15;
        /// <summary>
        /// The NumStartPtX2 and NumStartPtY2 properties return these two up-downs, not numStartPtX
        /// and numStartPtY, which are declared further down.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numStartPtX2;
        private System.Windows.Forms.NumericUpDown numStartPtY2;
        private EvvaTra.Button.Button btnLearnStartPtXY2;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private EvvaTra.Button.Button btnMoveToStartPtXY2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel16;
        private EvvaTra.Button.Button btnLoadTemplate2;
        private EvvaTra.Button.Button btnSaveScreenShot2;
        private EvvaTra.Button.Button btnDrawStyle2;
        private EvvaTra.Button.Button btnPrintTemplate2;
        private EvvaTra.Button.Button btnEnableAF2;
        private EvvaTra.Button.Button btnSaveTemplate;
        private EvvaTra.Button.Button btnEnableRubberBand2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel17;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbldz;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel2;
        private System.Windows.Forms.Label label60;
        private EvvaTra.RoundPanel.RoundPanel roundPanel1;
        private System.Windows.Forms.Label label45;
        /// <summary>
        /// These up-downs show the current X, Y and Z position. Their Value setter throws
        /// ArgumentOutOfRangeException for a value outside Minimum..Maximum, so positions written
        /// here must fit their ranges.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCurrentZPos;
        private System.Windows.Forms.NumericUpDown numCurrentXPos;
        private System.Windows.Forms.NumericUpDown numCurrentYPos;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// The monitor control is stored in this designer field and has no public property in this
        /// class.
        /// </summary>
        private EvvaTra.Monitor.Monitor monitor;
        private EvvaTra.Button.Button btnHelp;
        private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label63;
        /// <summary>
        /// Each duration is entered as separate hour, minute and second up-downs, one set for the
        /// repeat time and one for the total run time. Each box keeps its own Minimum and Maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimeRepeatM;
        private System.Windows.Forms.NumericUpDown numTimeRepeatH;
        private System.Windows.Forms.NumericUpDown numTotalRunTimeM;
        private System.Windows.Forms.NumericUpDown numTotalRunTimeH;
        private System.Windows.Forms.NumericUpDown numTimeRepeatS;
        /// <summary>
        /// This is the loop count input, next to the time inputs in the loop panel.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCountLoops;
        private System.Windows.Forms.NumericUpDown numTotalRunTimeS;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// This up-down holds the autofocus offset value and is kept separate from the AF scan
        /// range and slice count inputs declared further down.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numAFOffset;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// This is a second tab control, separate from tabsControl. Because HideTabPages only
        /// touches tabsControl, hiding tabs through that property leaves this control's pages as
        /// they are.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl1;
        private System.Windows.Forms.TabPage tabAF;
        private System.Windows.Forms.TabPage tabDrift;
        private System.Windows.Forms.TabPage tabTrack;
        private System.Windows.Forms.TabPage tabPattern;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label30;
        private EvvaTra.Button.Button btnSetTrackingPoint;
        /// <summary>
        /// These are the repeat intervals for tracking and for the pump. They are independent
        /// up-downs, so each one keeps its own value and range.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTrackRepeatInterval;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TabPage tabPump;
        private System.Windows.Forms.Label lbldzDrift;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private EvvaTra.Button.Button btnSetPumpPoint;
        private System.Windows.Forms.NumericUpDown numPumpRepeatInterval;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.NumericUpDown numPumpTime;
        private System.Windows.Forms.NumericUpDown numPumpDelay;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label59;
        /// <summary>
        /// This check box is separate from the CanDoPump flag. Ticking it does not change
        /// CanDoPump, and setting CanDoPump does not tick it.
        /// </summary>
        private System.Windows.Forms.CheckBox chkPumpEnabled;
        private System.Windows.Forms.TabPage tabAFSearchRange;
        /// <summary>
        /// This is a third tab control, with pages for the AF offset and the AF settings.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl2;
        private System.Windows.Forms.TabPage tabAFOffset;
        private System.Windows.Forms.TabPage tabAFSettings;
        private EvvaTra.Button.Button btnSetAutofocusPoint;
        /// <summary>
        /// The ComboBoxAFJob property exposes this combo box and can replace it.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAFJob;
        private System.Windows.Forms.Label label58;
        private EvvaTra.Button.Button btnSetImagePlane;
        private EvvaTra.Button.Button btnSetFocusPlane;
        private System.Windows.Forms.CheckBox chkShowLiveJob;
        /// <summary>
        /// A Windows Forms Timer raises Tick on the UI thread, so a Tick handler can update the
        /// labels and controls here without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        #endregion controls

        #region Events

        #region delegate declarations
        // Live
        private ActionEventHandler _actionEventhandlerLiveClick;
        /// <summary>
        /// Keeping each handler delegate in a field means the same instance can be attached with +=
        /// and later detached with -=. On standard events, removing a delegate that was never
        /// attached leaves the invocation list unchanged.
        /// </summary>
        private EventHandler _eventhandlerBtnLiveClick;
        /// <summary>
        /// This handler is separate from _eventhandlerBtnLiveClick, so each live button can be
        /// wired or unwired on its own.
        /// </summary>
        private EventHandler _eventhandlerBtnLive2Click;
        // Learn
        private EventHandler _eventhandlerBtnLearnStartPtXYClick;
        private EventHandler _eventhandlerBtnLearnStartPtXY2Click;
        /// <summary>
        /// The name pairs this handler with btnLearnDistanceFieldsXY.
        /// </summary>
        private EventHandler _eventhandlerBtnLearnDistanceFieldsXYClick;
        /// <summary>
        /// The name pairs this handler with btnLearnCurrentXYZ, which is declared in the AF points
        /// menu items.
        /// </summary>
        private EventHandler _eventhandlerBtnLearnCurrentXYZClick;
        // MoveTo
        private EventHandler _eventhandlerBtnMoveToStartPtXYClick;
        private EventHandler _eventhandlerBtnMoveToStartPtXY2Click;
        /// <summary>
        /// The name pairs this handler with btnMoveToFieldXY.
        /// </summary>
        private EventHandler _eventhandlerBtnMoveToFieldXYClick;
        /// <summary>
        /// This pair and the ...Clicked pair in the Autofocus Planes group are four distinct
        /// fields. Detaching needs the same field that was used for attaching.
        /// </summary>
        private EventHandler _eventhandlerBtnMoveToFocusPlaneClick;
        private EventHandler _eventhandlerBtnMoveToImagePlaneClick;
        // Autofocus / Autofocus map
        private EventHandler _eventhandlerBtnAfFocusMapPointClick;
        /// <summary>
        /// The name ties this handler to chkAutoStartAfterAF. The related flag
        /// autoStartAfterAFFlagSet is a separate field.
        /// </summary>
        private EventHandler _eventhandlerChkAutoStartAfterAF;
        private EventHandler _eventhandlerBtnTestAutoFocusClick;
        /// <summary>
        /// These two value-changed handler fields are named after numAFScanRange and
        /// numDriftScanRange, which are declared further down.
        /// </summary>
        private EventHandler _eventhandlerNumAFScanRangeValueChanged;
        private EventHandler _eventhandlerNumDriftScanRangeValueChanged;
        /// <summary>
        /// The three pattern handler fields match btnStandardAFScanFieldPattern,
        /// btnCornerPointAFScanFieldPattern and btnIndividualAFScanFieldPattern, declared near the
        /// end.
        /// </summary>
        private EventHandler _eventhandlerBtnStandardAFScanFieldPattern;
        private EventHandler _eventhandlerBtnCornerPointAFScanFieldPattern;
        private EventHandler _eventhandlerBtnIndividualAFScanFieldPattern;
        /// <summary>
        /// The name pairs this handler with btnCreateFocusMap.
        /// </summary>
        private EventHandler _eventhandlerBtnCreateFocusMapClick;
        /// <summary>
        /// The names pair these handlers with chkShowFocusMap and chkShowLiveJob.
        /// </summary>
        private EventHandler _eventhandlerChkShowFocusMapCheckedChanged;
        private EventHandler _eventhandlerChkShowLiveJobCheckedChanged;
        // Autofocus Planes
        private EventHandler _eventhandlerBtnMoveToFocusPlaneClicked;
        private EventHandler _eventhandlerBtnMoveToImagePlaneClicked;
        // Drift Compensation
        private EventHandler _eventhandlerBtnDriftCPointClick;
        /// <summary>
        /// The name pairs this handler with numDriftCompensationRepeatInterval, declared in the AF
        /// group.
        /// </summary>
        private EventHandler _eventhandlerNumDriftRepeatIntChanged;
        #endregion delegate declarations

        #endregion Events

        #region general

        #region Version
        /// <summary>
        /// VERSION of the RenvaVel Control
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Is showing the version of the current control")]
        [Author("Sam Developer", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true), Category("(A Application Version)")]
        public string VersionRenvaVel
        {
            // The string is built anew on every read from the version number and the assembly
            // description, joined by a double dash after a fixed label. With no setter, the
            // property appears read-only in the property grid.
            get { return string.Format("RenvaVel Version: {0} -- {1}", 
                RenvaVel.Common.ControlVersion.VersionAsNumber(),
                RenvaVel.Common.ControlVersion.AssemblyDescription()); }
        }
        /// <summary>
        /// VERSION of the EvvaTra Control
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Is showing the version of the current control")]
        [Author("Sam Developer", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true), Category("(A Application Version)")]
        public string VersionEvvaTra
        {
            // Nothing is cached, so every read calls both ControlVersion methods again.
            get 
            { 
                // Reads the version of the scanning template library in the same way as the
                // RenvaVel version above.
                return string.Format("EvvaTra Version: {0} -- {1}",
                EvvaTra.Common.ControlVersion.VersionAsNumber(),
                EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }
        #endregion Version

        #region Parent
        /// <summary>
        /// Parent
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The container of this control")]
        [Author("Sam Developer", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true), Category("(Application Parent)")]
        public System.Windows.Forms.Control SetParent
        {
            // Assigning Parent moves the control into the new parent's Controls collection and
            // removes it from the old one. Assigning null detaches it from any parent.
            set { this.Parent = value; }
            // The getter returns the current Parent, which is null while the control is not
            // hosted.
            get { return this.Parent; }
        }
        #endregion Parent

        #endregion general

        #region Can Do's

        #region Autofocus
        /// <summary>
        /// Checkbox for CanDoAutofocus to enable or disable the AF Feature
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Author("Sam Developer", Version = 1, Date = "24.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Can Do's)")]
        public bool CanDoAutofocus
        {
            // The setter only stores the flag. Nothing here refreshes controls, so a change shows
            // only where canDoAutofocus is read.
            set { canDoAutofocus = value; }
            get { return canDoAutofocus; }
        }
        #endregion Autofocus

        #region DriftCompensation
        /// <summary>
        /// Checkbox for CanDoAutofocus to enable or disable the AF Feature
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Author("Sam Developer", Version = 1, Date = "24.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Can Do's)")]
        public bool CanDoDriftCompensation
        {
            // This stores the drift compensation flag as given. No control on the drift tab is
            // enabled or hidden by this setter itself.
            set { canDoDriftCompensation = value; }
            get { return canDoDriftCompensation; }
        }
        #endregion DriftCompensation

        #region Tracking
        /// <summary>
        /// Checkbox for CanDoAutofocus to enable or disable the AF Feature
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Author("Sam Developer", Version = 1, Date = "24.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Can Do's)")]
        public bool CanDoTracking
        {
            // This stores the tracking flag. It is independent of chkEnableTracking, which the
            // ChkEnableTracking property exposes.
            set { canDoTracking = value; }
            get { return canDoTracking; }
        }
        #endregion Tracking

        #region MessageBox
        /// <summary>
        /// If enabled - disallow the muassage boxes
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will enable to show the messageboxes")]
        [Author("Sam Developer", Version = 1, Date = "02.09.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Can Do's)")]
        public bool CanDoMsgBox { get; set; }
        #endregion MessageBox

        #region Pump
        /// <summary>
        /// Checkbox for CanDoAutofocus to enable or disable the AF Feature
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Author("Sam Developer", Version = 1, Date = "24.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Can Do's)")]
        public bool CanDoPump
        {
            // This stores the pump flag. chkPumpEnabled keeps its own Checked state apart from it.
            set { canDoPump = value; }
            get { return canDoPump; }
        }
        #endregion Pump

        #region CAM
        /// <summary>
        /// Checkbox for CanDoAutofocus to enable or disable the AF Feature
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Author("Sam Developer", Version = 1, Date = "24.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Can Do's)")]
        public bool CanDoCAM
        {
            // This stores the CAM flag. chkCAMEnabled, declared near the end, is a separate check
            // box with its own state.
            set { canDoCAM = value; }
            get { return canDoCAM; }
        }
        #endregion CAM

        #endregion Can Do's

        #region Folder, Files, Paths

        #region HelpSystem
        /// <summary>
        /// First thinking about I have to differ the help - subsystem for the SubControls of the Application and the Help Control of the Application!
        ///      After a talk I will merge this together into one Help Control for ALL Controls - like ToolTips.
        ///      For this reason there is only ONE CanDoAutofocus for the Help
        ///      For this reason I have to remove date / du tags from helper system and to move to the general information
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The Help File Handler")]
        [Author("Sam Developer", Version = 1, Date = "07.08.2009")]
        [System.ComponentModel.Browsable(false), Category("(Help)")]
        public RenvaVel.Common.LanbeVan Help
        {
            // Assigning here replaces any handler built by HelpFileName without changing
            // helpFileName, so the two can disagree.
            set { help = value; }
            get { return help; }
        }
        #endregion HelpSystem

        #region MediaPath
        // the folder where the data has to store
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The subfolder under the media path where the current experiment images will save")]
        [Author("Sam Developer", Version = 1, Date = "13.06.2009")]
        [System.ComponentModel.Browsable(true), Category("(MediaPath)")]
        public string CurrentExperimentFolder
        {
            // The value is stored as given, with no check, so null or an empty folder name is
            // accepted.
            set { currentExperimentFolder = value; }
            get { return currentExperimentFolder; }
        }

        // the folder where the data has to store
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The location where to save the data")]
        [Author("Sam Developer", Version = 1, Date = "13.06.2009")]
        [System.ComponentModel.Browsable(true), Category("(MediaPath)")]
        public string MediaPath
        {
            // The media path is stored without validation or normalisation; for example, a
            // trailing separator is kept as typed.
            set { mediaPath = value; }
            get { return mediaPath; }
        }

        #endregion MediaPath


        #endregion Folder, Files, Paths

        #region Button Handling

        #region Disable Button Handling
        /// <summary>
        /// The TRUE value will disable the button handling!
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
        [Author("Sam Developer", Version = 1, Date = "25.05.2009")]
        [System.ComponentModel.Browsable(false), Category("(B Misc)")]
        public bool DisableButtonHandling { get; set; }
        #endregion Disable Button Handling

        #endregion Button Handling

        #region ToolTips

        #region Help File - Name
        /// <summary>
        /// Adjust the name of the help file
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Where is the help file located")]
        [Author("Sam Developer", Version = 1, Date = "14.06.2009")]
        [System.ComponentModel.Browsable(true), Category("(HelpFile)")]
        public string HelpFileName 
        {
            set
            {
                // The name is stored before the handler is built, so the getter returns the new
                // name even while the construction below is running.
                helpFileName = value;
                // Every assignment builds a new handler, even for an unchanged name, and the
                // previous handler in help is replaced.
                help = new RenvaVel.Common.LanbeVan(this, helpFileName);
            }
            // This returns the last assigned name. It can differ from the file behind help if Help
            // was set afterwards.
            get { return helpFileName; }
        }
        #endregion Help File - Name

        #region ToolTip
        /// <summary>
        /// The ToolTip property can swap this instance. Tips registered on the old ToolTip stay
        /// with that object and do not move to the new one.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        /// <summary>
        /// ToolTip Handler both of the Application Module and of the embedded controls
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Handle the ToolTips of this control elements")]
        [Author("Sam Developer", Version = 1, Date = "14.06.2009")]
        [System.ComponentModel.Browsable(true), Category("(ToolTips)")]
        public System.Windows.Forms.ToolTip ToolTip
        {
            // Only the reference is replaced. Existing SetToolTip registrations are not copied.
            set {toolTip = value;}
            get { return toolTip; }
        }
        #endregion ToolTip

        #endregion ToolTips

        #region TAB Settings

        #region Hide or Show the TabPages
        /// <summary>
        /// The tab pages could be hided on calling head of the application - this funciton is
        /// very useful on producing screenshots without the pre - defined settings and common
        /// implementation style of the development.
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will hide or show the single tab pages of the control")]
        [Author("Sam Developer", Version = 1, Date = "24.05.2009")]
        [System.ComponentModel.Browsable(true), Category("(B TAB Settings)")]
        public bool HideTabPages
        {
            // This property has no state of its own. Both accessors forward to
            // tabsControl.HideAllTabs, so the getter reflects the tab control's current setting.
            set { tabsControl.HideAllTabs = value; }
            get { return tabsControl.HideAllTabs; }
        }
        #endregion HideTabPages

        #endregion TAB Settings

        #region ScanningTemplate

        #region ScanningTemplate Objects
        /// <summary>
        /// The ScanningTemplate property hands out this reference, so callers configure the
        /// embedded template object directly.
        /// </summary>
        private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;
        /// <summary>
        /// Will provide the access to the embedded Scanning Template
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The direct settings of the embedded Scanning Template Controls")]
        [Author("Sam Developer", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true), Category("(B ScanningTemplate)")]
        public EvvaTra.ScanningTemplate.ScanningTemplate ScanningTemplate
        {
            // This returns the live template object, not a copy, so changes made by callers act on
            // the embedded control.
            get { return scanningTemplate; }
            // Replacing the reference does not add the new template to Controls or remove the old
            // one from it.
            set { scanningTemplate = value; }
        }
        #endregion ScanningTemplate Objects

        #endregion ScanningTemplate

        #region Tracking JobList

        #region Value AdaptiveThreshold
        /// <summary>
        /// Fields declared without an access modifier, like this one, are private by default in C#.
        /// Outside access goes only through the property below.
        /// </summary>
        System.Windows.Forms.NumericUpDown numTrackAdaptiveThreshold;
        /// <summary>
        /// The value for the adaptive threshold
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The value for the adaptive threshold for the tracking object detection")]
        [Author("Sam Developer", Version = 1, Date = "06.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Tracking JobList)")]
        public System.Windows.Forms.NumericUpDown NumTrackAdaptiveThreshold
        {
            // The getter returns the control itself, so callers read and change Value, Minimum and
            // Maximum on it directly.
            get { return numTrackAdaptiveThreshold; }
            // The setter swaps the reference only. Event handlers attached to the previous up-down
            // stay on that instance.
            set { numTrackAdaptiveThreshold = value; }
        }
        #endregion Value AdaptiveThreshold

        #region Value of small object size
        /// <summary>
        /// The NumTrackSmallObjects property exposes this up-down for the size of small objects.
        /// </summary>
        System.Windows.Forms.NumericUpDown numTrackSmallObjects;
        /// <summary>
        /// The value of the small objects
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The size of the objects within the image to remove from the detection")]
        [Author("Sam Developer", Version = 1, Date = "06.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Tracking JobList)")]
        public System.Windows.Forms.NumericUpDown NumTrackSmallObjects
        {
            // The up-down is handed out directly; its Value setter throws for numbers outside
            // Minimum..Maximum.
            get { return numTrackSmallObjects; }
            set { numTrackSmallObjects = value; }
        }
        #endregion Value of small object size

        #region Enable Single Object Tracking
        /// <summary>
        /// The tracking check box and the tracking job combo box are both exposed through
        /// properties below. The combo box field is private by default.
        /// </summary>
        private System.Windows.Forms.CheckBox chkEnableTracking;
        System.Windows.Forms.ComboBox comboBoxTrackingJob;
        /// <summary>
        /// Register of the CheckBox EnableTracking
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Checkbox to enable the single object tracking")]
        [Author("Sam Developer", Version = 1, Date = "06.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Tracking JobList)")]
        public System.Windows.Forms.CheckBox ChkEnableTracking
        {
            // The getter returns the check box instance itself, so callers toggle Checked on it
            // directly.
            get { return chkEnableTracking; }
            set { chkEnableTracking = value; }
        }
        #endregion Enable Single Object Tracking

        #region remove small objects
        /// <summary>
        /// The ChkTrackRemoveSmallObjects property exposes this check box.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTrackRemoveSmallObjects;
        /// <summary>
        /// CheckBox to remove the small objects
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Checkbox to enable to remove small objects from the image detection")]
        [Author("Sam Developer", Version = 1, Date = "06.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Tracking JobList)")]
        public System.Windows.Forms.CheckBox ChkTrackRemoveSmallObjects
        {
            // The check box is exposed directly. Whether small objects are removed is read from
            // its Checked state, not copied into a field here.
            get { return chkTrackRemoveSmallObjects; }
            set { chkTrackRemoveSmallObjects = value; }
        }
        #endregion remove small objects

        #region remove boundary objects
        /// <summary>
        /// The ChkTrackRemoveBoundaryObjects property exposes this check box.
        /// </summary>
        private System.Windows.Forms.CheckBox chkTrackRemoveBoundaryObjects;
        /// <summary>
        /// CheckBox to remove the boundary objects
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Checkbox to enable to remove objects touching the image boundary")]
        [Author("Sam Developer", Version = 1, Date = "06.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Tracking JobList)")]
        public System.Windows.Forms.CheckBox ChkTrackRemoveBoundaryObjects
        {
            // The getter and setter pass the check box reference through unchanged.
            get { return chkTrackRemoveBoundaryObjects; }
            set { chkTrackRemoveBoundaryObjects = value; }
        }
        #endregion remove boundary objects

        #region Job Settings in Combobox
        /// <summary>
        /// Will provide the access to the embedded Job List
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The direct settings of the embedded Tracking Job List")]
        [Author("Sam Developer", Version = 1, Date = "06.08.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Tracking JobList)")]
        public System.Windows.Forms.ComboBox ComboBoxTrackingJob
        {
            // The setter replaces the combo box reference only. Items and the selected index of
            // the old combo box are not carried over.
            set { comboBoxTrackingJob = value; }
            get { return comboBoxTrackingJob; }
        }
        #endregion job settings in combobox

        #endregion Tracking JobList

        #region JobList

        #region JobList Settings
        /// <summary>
        /// Will provide the access to the embedded Job List
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The direct settings of the embedded Job List")]
        [Author("Sam Developer", Version = 1, Date = "24.05.2009")]
        [System.ComponentModel.Browsable(true), Category("(C JobList)")]
        public System.Windows.Forms.ListBox JobListBox
        {
            // The getter returns the embedded list box, so callers add or remove items on it
            // directly.
            get { return jobListBox; }
            set { jobListBox = value; }
        }
        #endregion JobList Settings

        #region Combobox JobList
        /// <summary>
        /// Will provide the access to the embedded Job List
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The direct settings of the embedded Job List")]
        [Author("Sam Developer", Version = 1, Date = "24.05.2009")]
        [System.ComponentModel.Browsable(true), Category("(C JobList)")]
        public System.Windows.Forms.ComboBox ComboBoxAFJob
        {
            // The setter replaces only the field; the combo box shown on the form stays whatever
            // instance Controls holds.
            set { comboBoxAFJob = value; }
            get { return comboBoxAFJob; }
        }
        #endregion Combobox JobList

        #region Button JobList
        /// <summary>
        /// Will provide the access to the embedded Buttons to assign the selected scan job
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons to assign the selected scan job")]
        [Author("Sam Developer", Version = 1, Date = "24.05.2009")]
        [System.ComponentModel.Browsable(true), Category("(C JobList)")]
        public EvvaTra.Button.Button BtnAssignScanJob
        {
            // The button is passed through as an object, so callers can attach their own Click
            // handlers to it.
            set { btnAssignScanJob = value; }
            get { return btnAssignScanJob; }
        }
        #endregion Button JobList

        #region Button Delete Job
        /// <summary>
        /// This button will delete selected jobs (on AF page)
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Will delete the Jobs from the selected fields")]
        [Author("Sam Developer", Version = 1, Date = "27.05.2009")]
        [System.ComponentModel.Browsable(true), Category("(C JobList)")]
        public EvvaTra.Button.Button BtnDeleteJobsFromSelection
        {
            // The backing field btnDeleteJobsFromSelection is declared in the AF points menu items
            // further down.
            set { btnDeleteJobsFromSelection = value; }
            get { return btnDeleteJobsFromSelection; }
        }
        #endregion Button Delete Job

        #endregion JobList

        #region Pre - Definded Templates

        #region LabTEK Button
        /// <summary>
        /// The direct settings of the embedded Buttons for standard SCAN FIELD, INDIVIDUEL SCAN FIELD and REFERENCE FIELD
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Author("Sam Developer", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true), Category("(D Pre - Defined Templates)")]
        public EvvaTra.Button.Button BtnLabTEK1
        {
            // The LabTEK button reference is exchanged as is, with no rewiring of handlers.
            set { btnLabTEK1 = value; }
            get { return btnLabTEK1; }
        }
        #endregion LabTEK Button

        #endregion Pre - Definded Templates

        #region Experiment Settings

        #region Start Ptosition X
        /// <summary>
        /// These two start-point up-downs are separate from numStartPtX2 and numStartPtY2, which
        /// the next two properties return.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numStartPtX;
        private System.Windows.Forms.NumericUpDown numStartPtY;
        /// <summary>
        /// Adjust the X position (in µm) of the upper, left start co-ordinate
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
        [Author("Sam Developer", Version = 1, Date = "24.05.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Experiment Settings)")]
        public System.Windows.Forms.NumericUpDown NumStartPtX2
        {
            // The getter and setter read and write numStartPtX2, not numStartPtX.
            set { numStartPtX2 = value; }
            get { return numStartPtX2; }
        }
        #endregion Start Ptosition X

        #region Start Ptosition Y
        /// <summary>
        /// Adjust the Y position (in µm) of the upper, left start co-ordinate
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
        [Author("Sam Developer", Version = 1, Date = "24.05.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Experiment Settings)")]
        public System.Windows.Forms.NumericUpDown NumStartPtY2
        {
            // The setter and getter pass through the Y start up-down, the one named numStartPtY2.
            set { numStartPtY2 = value; }
            get { return numStartPtY2; }
        }
        #endregion Start Ptosition Y

        #region Fied - Distance X
        /// <summary>
        /// The NumDistanceFieldX property may change this up-down's Value when the up-down is
        /// assigned.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDistanceFieldX;
        /// <summary>
        /// Adjust the X distance (in µm) of the fields
        /// Inverteds because of the X axis is inverted within the mechanic!
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Adjust the X distance (in µm) of the fields")]
        [Author("Sam Developer", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Experiment Settings)")]
        public System.Windows.Forms.NumericUpDown NumDistanceFieldX
        {
            // The sign check runs only when a control is assigned. A positive value typed in later
            // is not negated by this property.
            set
            {
                // The assigned control must not be null, because the check that follows reads its
                // Value. The Minimum guard keeps the negated value in range: with Minimum -500 and
                // Value 200, -200 >= -500, so Value becomes -200. With Minimum 0 and Value 200,
                // -200 < 0, so Value stays 200 rather than the setter throwing
                // ArgumentOutOfRangeException.
                numDistanceFieldX = value;
                // A positive value of the assigned control is negated, because the stage X axis
                // runs inverted; e.g. 200 becomes -200, and -200 stays -200.
                if (numDistanceFieldX.Value > 0 && -numDistanceFieldX.Value >= numDistanceFieldX.Minimum)
                    numDistanceFieldX.Value = -numDistanceFieldX.Value;
            }
            // This returns the control after any negation done on assignment.
            get { return numDistanceFieldX; }
        }
        #endregion Field - Distance X

        #region Field - Distance Y
        /// <summary>
        /// Unlike X, the Y distance is never negated, so a value of 200 stays 200.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numDistanceFieldY;
        /// <summary>
        /// Adjust the Y distance (in µm) of the fields
        /// </summary>
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("Adjust the Y distance (in µm) of the fields")]
        [Author("Sam Developer", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true), Category("(C Experiment Settings)")]
        public System.Windows.Forms.NumericUpDown NumDistanceFieldY
        {
            // The setter stores the control unchanged and does not apply the sign check that
            // NumDistanceFieldX applies.
            set { numDistanceFieldY = value; }
            get { return numDistanceFieldY; }
        }
        #endregion Field - Distance Y

        #endregion Experiment Settings

        #region Focusmap / AF

        #region AF
        /// <summary>
        /// These drift compensation inputs have no properties of their own and are private by
        /// default. The drift handler fields declared above are named after
        /// btnSetDriftCompensationPoint and numDriftCompensationRepeatInterval.
        /// </summary>
        System.Windows.Forms.CheckBox chkEnableDriftCompensation;
        System.Windows.Forms.NumericUpDown numDriftCompensationRepeatInterval;
        /// <summary>
        /// These are the drift scan range and slice count, the counterparts of numAFScanRange and
        /// numAFCountSlices for drift compensation.
        /// </summary>
        System.Windows.Forms.NumericUpDown numDriftScanRange;
        System.Windows.Forms.NumericUpDown numDriftCountSlices;
        EvvaTra.Button.Button btnSetDriftCompensationPoint;
        #endregion AF

        #region Autofocus Points

        #region AF Points menu items
        /// <summary>
        /// These are the AF points menu inputs. numAFScanRange pairs by name with the handler field
        /// _eventhandlerNumAFScanRangeValueChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox chkDzOffset;
        private System.Windows.Forms.NumericUpDown numAFScanRange;
        private System.Windows.Forms.NumericUpDown numAFCountSlices;
        private System.Windows.Forms.NumericUpDown numAFPointDesity;
        /// <summary>
        /// This is the check box that autoStartAfterAFFlagSet and _eventhandlerChkAutoStartAfterAF
        /// are named after.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoStartAfterAF;

        /// <summary>
        /// These buttons act on the AF points. btnLearnCurrentXYZ and btnTestAutoFocus pair by name
        /// with their handler fields above.
        /// </summary>
        private EvvaTra.Button.Button btnLearnCurrentXYZ;
        private EvvaTra.Button.Button btnSetZCurrentToAll;
        private EvvaTra.Button.Button btnSetAllZZero;
        private EvvaTra.Button.Button btnTestAutoFocus;
        /// <summary>
        /// This is the backing field of the BtnDeleteJobsFromSelection property, which reads and
        /// replaces it.
        /// </summary>
        EvvaTra.Button.Button btnDeleteJobsFromSelection;
        #endregion AF Points menu items

        /// <summary>
        /// These pattern buttons correspond to the three AF scan field pattern handler fields
        /// declared above.
        /// </summary>
        EvvaTra.Button.Button btnStandardAFScanFieldPattern;
        EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
        EvvaTra.Button.Button btnIndividualAFScanFieldPattern;

        #endregion Autofocus Points

        #region DriftCompensation Points

        #region Autofocus Scan Pattern
        /// <summary>
        /// This check box is kept apart from the CanDoCAM flag, and neither updates the other.
        /// </summary>
        private System.Windows.Forms.CheckBox chkCAMEnabled;
        #endregion Autofocus Scan Pattern 

        #endregion DriftCompensation Points

        #region AutofocusMap
        /// <summary>
        /// The show-focus-map check box pairs with _eventhandlerChkShowFocusMapCheckedChanged.
        /// </summary>
        System.Windows.Forms.CheckBox chkShowFocusMap;
        #endregion AutofocusMap

        #region Autofocus Planes
        /// <summary>
        /// These buttons move to the focus plane and the image plane. Two pairs of handler fields
        /// are named after them, and currentFocusPlaneInMeter and currentImagePlaneInMeter hold the
        /// related plane values.
        /// </summary>
        EvvaTra.Button.Button btnMoveToFocusPlane;
        EvvaTra.Button.Button btnMoveToImagePlane;
        #endregion Autofocus Planes
        #endregion Focusmap / AF

    }
}
