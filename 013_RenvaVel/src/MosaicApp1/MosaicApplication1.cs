/*
 * Declares a Windows Forms user control with its run-state fields, its designer-facing properties
 * and the fields for its child controls: nested tab controls, round panels, buttons, numeric
 * inputs, labels, check boxes, a monitor and a timer. Most public properties either pass straight
 * through to a private field or hand out an embedded child control by reference, so the property
 * grid and code can read and rebind them. HideTabPages instead forwards to the tabsControl field,
 * so that control has to exist before the property is used. The two version properties build a
 * display string afresh on every read. HelpFileName keeps the help handler in step with the file
 * name by building a new one on each assignment.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using EvvaTra.ScanningTemplate;
using System.IO;
using RenvaVel.Common;
using EvvaTra;
using EvvaTra.TabsControl;

namespace RenvaVel.MosaicApp1
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, " +
        "System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication1 : UserControl
    {
        #region Application Specific Parameters

        /// <summary>
        /// Both measurement-point flags start false. The explicit initializer only restates the
        /// default that C# already gives a bool field.
        /// </summary>
        private bool mosaicMeasPt1Active = false;
        private bool mosaicMeasPt2Active = false;
        /// <summary>
        /// Both plane values start at 0.0, and nothing here converts or range-checks them. A reader
        /// therefore cannot tell an unset plane from one that really sits at 0.0.
        /// </summary>
        private double currentFocusPlaneInMeter = 0.0;
        private double currentImagePlaneInMeter = 0.0;
        /// <summary>
        /// Starts false. As a plain bool it records only on or off, not when or how often it was
        /// set.
        /// </summary>
        private bool autoStartAfterAFFlagSet = false;
        /// <summary>
        /// Starts false, so until something writes it, no stop request is recorded.
        /// </summary>
        private bool userSetSTOPCommand = false;


        #endregion

        #region Application DLL Version Extension
        /// <summary>
        /// Has no setter, so the property grid shows it read-only. Each read calls both
        /// ControlVersion helpers again and joins their results as "RenvaVel Version:
        /// &lt;number&gt; -- &lt;description&gt;". Nothing is cached, so a change in either helper
        /// shows on the next read.
        /// </summary>
        [RenvaVel.Common.IsTested]
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(A Application Version)")]
        [System.ComponentModel.Description("Is showing the version of the current control")]
        public string VersionRenvaVel
        {
            get
            {
                return String.Format("RenvaVel Version: {0} -- {1}",
                    RenvaVel.Common.ControlVersion.VersionAsNumber(),
                    RenvaVel.Common.ControlVersion.AssemblyDescription());
            }
        }

        /// <summary>
        /// Uses the same "&lt;prefix&gt; Version: &lt;number&gt; -- &lt;description&gt;" layout as
        /// VersionRenvaVel, but with the EvvaTra.Common helpers. It is read-only and recomputed on
        /// every read.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(A Application Version)")]
        [System.ComponentModel.Description("Is showing the version of the current control")]
        public string VersionEvvaTra
        {
            // This reads the version of the EvvaTra assembly, not this control's own
            // assembly, so the two version lines can differ.
            get
            {
                return String.Format("EvvaTra Version: {0} -- {1}",
                    EvvaTra.Common.ControlVersion.VersionAsNumber(),
                    EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }

        /// <summary>
        /// Both accessors go straight through to Control.Parent. Assigning a container adds this
        /// control to that container's Controls collection and takes it out of any earlier parent.
        /// Assigning null detaches it.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(Application Parent)")]
        [System.ComponentModel.Description("The container of this control")]
        public System.Windows.Forms.Control SetParent
        {
            // Returns null while the control sits in no container.
            get { return this.Parent; }
            set { this.Parent = value; }
        }

        #endregion

        #region Properties for the Template

        /// <summary>
        /// Each Can Do property only stores or returns its backing bool. The setter does not show,
        /// hide or enable anything itself, so any visible effect comes from code that later reads
        /// the flag.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C Can Do's)")]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        public bool CanDoDriftCompensation
        {
            // Returns the bool field canDoDriftCompensation unchanged.
            get { return canDoDriftCompensation; }
            set { canDoDriftCompensation = value; }
        }

        /// <summary>
        /// Same pattern: the value lands in canDoAutofocus and has no other effect at the moment it
        /// is set.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C Can Do's)")]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        public bool CanDoAutofocus
        {
            get { return canDoAutofocus; }
            set { canDoAutofocus = value; }
        }

        /// <summary>
        /// Same pattern, backed by canDoFlipImage.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "06.09.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C Can Do's)")]
        [System.ComponentModel.Description("Will enable and will make it visible the flip image properties within the Application Module")]
        public bool CanDoFlipImage
        {
            get { return canDoFlipImage; }
            set { canDoFlipImage = value; }
        }

        /// <summary>
        /// Same pattern, backed by canDoTracking.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C Can Do's)")]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        public bool CanDoTracking
        {
            get { return canDoTracking; }
            set { canDoTracking = value; }
        }

        /// <summary>
        /// An auto-property with a compiler-generated backing field. It starts false and only holds
        /// the value.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "02.09.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C Can Do's)")]
        [System.ComponentModel.Description("Will enable to show the messageboxes")]
        public bool CanDoMsgBox { get; set; }


        /// <summary>
        /// Same pattern, backed by canDoPump.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C Can Do's)")]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        public bool CanDoPump
        {
            get { return canDoPump; }
            set { canDoPump = value; }
        }

        /// <summary>
        /// Same pattern, backed by canDoCAM.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C Can Do's)")]
        [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        public bool CanDoCAM
        {
            get { return canDoCAM; }
            set { canDoCAM = value; }
        }

        #endregion

        #region Properties Help File Control

        /// <summary>
        /// Browsable(false) hides this from the property grid, so it can only be set in code. The
        /// getter returns null until this setter or HelpFileName provides a handler, so callers
        /// must check for null before using it.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "07.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("(Help)")]
        [System.ComponentModel.Description("The Help File Handler")]
        public RenvaVel.Common.LanbeVan Help
        {
            get { return help; }
            set { help = value; }
        }

        #endregion

        #region Properties for Media Path

        /// <summary>
        /// Stored exactly as given. Nothing here checks that the folder exists, trims the text or
        /// combines it with MediaPath, and empty or null values pass through.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "13.06.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(MediaPath)")]
        [System.ComponentModel.Description("The subfolder under the media path where the current experiment images will save")]
        public string CurrentExperimentFolder
        {
            get { return currentExperimentFolder; }
            set { currentExperimentFolder = value; }
        }


        /// <summary>
        /// Also kept as a raw string. Joining it with CurrentExperimentFolder into a full path, and
        /// handling a missing or relative path, is left to whichever code reads the two values.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "13.06.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(MediaPath)")]
        [System.ComponentModel.Description("The location where to save the data")]
        public string MediaPath
        {
            get { return mediaPath; }
            set { mediaPath = value; }
        }

        #endregion

        #region Properties for the GUI Buttons Behavior

        /// <summary>
        /// An auto-property hidden from the property grid that starts false. It only holds the flag
        /// and changes no button state when assigned.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "25.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("(B Misc)")]
        [System.ComponentModel.Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
        public bool DisableButtonHandling { get; set; }

        #endregion

        #region Properties Controlling the Help File Handling

        /// <summary>
        /// The setter replaces Help with a new LanbeVan on every assignment, even when the name is
        /// the same, and drops any LanbeVan that was set through Help. The field is written first so
        /// LanbeVan is built with the new name. A null or missing file is passed on unchecked.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "14.06.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(HelpFile)")]
        [System.ComponentModel.Description("Where is the help file located")]
        public string HelpFileName
        {
            get { return helpFileName; }
            set { helpFileName = value; help = new LanbeVan(this, helpFileName); }
        }

        /// <summary>
        /// Returns the live ToolTip instance. Assigning a different one only rebinds the field, so
        /// tips already registered on the old instance are not carried over to the new one.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "14.06.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(ToolTips)")]
        [System.ComponentModel.Description("Handle the ToolTips of this control elements")]
        public System.Windows.Forms.ToolTip ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }

        #endregion

        #region Properties for Controlling the Tabs 

        /// <summary>
        /// A pure pass-through to tabsControl.HideAllTabs with no local copy, so reads always
        /// reflect what the TabsControl currently holds. Both accessors dereference tabsControl
        /// directly and throw NullReferenceException if that field is still null. Only tabsControl
        /// is affected; the nested TabsControl fields keep their own settings.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(B TAB Settings)")]
        [System.ComponentModel.Description("Will hide or show the single tab pages of the control")]
        public bool HideTabPages
        {
            // Reads the live value rather than a cached one, so changes made directly on
            // tabsControl are seen here too.
            get { return tabsControl.HideAllTabs; }
            set { tabsControl.HideAllTabs = value; }
        }

        /// <summary>
        /// Hands out the embedded template by reference, so changes made through it act on the
        /// instance on screen. Assigning only rebinds the field: the instance already placed on the
        /// form stays in its parent's Controls collection, and the new one is not added or
        /// positioned by this setter.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(B ScanningTemplate)")]
        [System.ComponentModel.Description("The direct settings of the embedded Scanning Template Controls")]
        public EvvaTra.ScanningTemplate.ScanningTemplate ScanningTemplate
        {
            get { return scanningTemplate; }
            set { scanningTemplate = value; }
        }

        /// <summary>
        /// Exposes the button by reference, so its text, enabled state and handlers can be changed
        /// from outside. As with ScanningTemplate, the setter only swaps the field and moves no
        /// control.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("Will delete the Jobs from the selected fields")]
        public EvvaTra.Button.Button BtnDeleteJobsFromSelection
        {
            get { return btnDeleteJobsFromSelection; }
            set { btnDeleteJobsFromSelection = value; }
        }

        /// <summary>
        /// Same by-reference exposure as BtnDeleteJobsFromSelection. Replacing the button here does
        /// not carry over event handlers attached to the old instance.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons to assign the selected scan job")]
        public EvvaTra.Button.Button BtnAssignScanJob
        {
            get { return btnAssignScanJob; }
            set { btnAssignScanJob = value; }
        }

        /// <summary>
        /// Exposes the live ComboBox, so items or the selection changed through it show up directly
        /// in the control. The setter only rebinds the field.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("The direct settings of the embedded Job List")]
        public System.Windows.Forms.ComboBox ComboBoxAFJob
        {
            get { return comboBoxAFJob; }
            set { comboBoxAFJob = value; }
        }

        /// <summary>
        /// Exposes the live ListBox by reference. Code that edits its Items collection changes what
        /// the user sees immediately, and the setter only rebinds the field.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("The direct settings of the embedded Job List")]
        public System.Windows.Forms.ListBox JobListBox
        {
            get { return jobListBox; }
            set { jobListBox = value; }
        }

        /// <summary>
        /// One of only two template buttons exposed as properties. The other template buttons are
        /// reachable only inside the class.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public EvvaTra.Button.Button BtnWellPlate1536
        {
            get { return btnWellPlate1536; }
            set { btnWellPlate1536 = value; }
        }

        /// <summary>
        /// Same by-reference exposure as BtnWellPlate1536. Assigning leaves the original button on
        /// the form.
        /// </summary>
        [RenvaVel.Common.Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public EvvaTra.Button.Button BtnWellPlate384
        {
            get { return btnWellPlate384; }
            set { btnWellPlate384 = value; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Starts null, so Help returns null until Help or HelpFileName is assigned.
        /// </summary>
        private LanbeVan help = null;

        /// <summary>
        /// These four click flags have no initializer, but C# gives bool fields false, so all four
        /// start false.
        /// </summary>
        private bool onButtonLearnMosaicImgStartPointXCLicked;
        private bool onButtonLearnMosaicImgStartPointYCLicked;
        private bool onButtonLearnMosaicImgEndPointXCLicked;
        private bool onButtonLearnMosaicImgEndPointYCLicked;
        /// <summary>
        /// Defaults to false, so the control does not start out in the loading state.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Starts at the EScanState value numbered 0, because an uninitialized enum field holds
        /// zero whether or not a member with that value is declared.
        /// </summary>
        private RenvaVel.Common.Enumerations.EScanState curScanState;

        #endregion

        #region Controls

        /// <summary>
        /// An IContainer that can hold non-visual components so that they are disposed together
        /// with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The TabsControl behind HideTabPages. It must be non-null before that property is read or
        /// set.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The same instance the ScanningTemplate property returns, unless that property's setter
        /// has rebound it.
        /// </summary>
        private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
        private EvvaTra.Button.Button btnLive;
        private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
        /// <summary>
        /// The repeat time is split across three inputs: numTimeRepeatS here, and numTimeRepeatM
        /// and numTimeRepeatH further down. Each holds only its own part.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimeRepeatS;
        private System.Windows.Forms.NumericUpDown numCountLoops;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private EvvaTra.RoundPanel.RoundPanel roundPanel4;
        /// <summary>
        /// NumericUpDown exposes Value as decimal. Moving these coordinates into double fields such
        /// as currentFocusPlaneInMeter needs an explicit conversion. Values outside the control's
        /// Minimum and Maximum are rejected by NumericUpDown with an ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numStartPtX;
        private System.Windows.Forms.NumericUpDown numStartPtY;
        private System.Windows.Forms.NumericUpDown numDistanceWellX;
        private System.Windows.Forms.NumericUpDown numDistanceWellY;
        private System.Windows.Forms.NumericUpDown numDistanceFieldX;
        private System.Windows.Forms.NumericUpDown numDistanceFieldY;
        private EvvaTra.Button.Button btnLearnStartPtXY;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private EvvaTra.Button.Button btnMoveToStartPtXY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private EvvaTra.Button.Button btnLearnDistanceWellsXY;
        private EvvaTra.Button.Button btnMoveToWellXY;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private EvvaTra.Button.Button btnMoveToFieldXY;
        private System.Windows.Forms.Label label14;
        private EvvaTra.RoundPanel.RoundPanel roundPanel3;
        private EvvaTra.RoundPanel.RoundPanel roundPanel11;
        private EvvaTra.Button.Button btnSaveScreenShot;
        private System.Windows.Forms.Label label43;
        private EvvaTra.Button.Button btnLoadTemplate;
        private EvvaTra.Button.Button btnPrintTemplate;
        private EvvaTra.RoundPanel.RoundPanel roundPanel10;
        private System.Windows.Forms.NumericUpDown numWellDistanceY;
        private System.Windows.Forms.NumericUpDown numWellDistanceX;
        private System.Windows.Forms.NumericUpDown numCountWellsY;
        private System.Windows.Forms.NumericUpDown numCountWellsX;
        private System.Windows.Forms.NumericUpDown numCountFieldsY;
        private System.Windows.Forms.NumericUpDown numCountFieldsX;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private EvvaTra.RoundPanel.RoundPanel roundPanel5;
        /// <summary>
        /// btnEnableAF and btnEnableAF2 are separate Button instances. Nothing in these
        /// declarations links their state, so each must be updated on its own.
        /// </summary>
        private EvvaTra.Button.Button btnEnableAF;
        private System.Windows.Forms.Label label42;
        private EvvaTra.Button.Button btnFlipWellText;
        private EvvaTra.Button.Button btnEnableRubberBand;
        private EvvaTra.RoundPanel.RoundPanel templateSelectPanel;
        private EvvaTra.Button.Button btnWellPlate1;
        private System.Windows.Forms.Label label29;
        private EvvaTra.Button.Button btnWellPlate96;
        private EvvaTra.Button.Button btnWellPlate384;
        private EvvaTra.Button.Button btnWellPlate24;
        private EvvaTra.Button.Button btnWellPlate1536;
        private System.Windows.Forms.Label label2;
        private EvvaTra.Button.Button btnLabTEK2;
        private EvvaTra.Button.Button btnLabTEK4;
        private EvvaTra.Button.Button btnLabTEK1;
        private EvvaTra.Button.Button btnLabTEK8;
        private System.Windows.Forms.Label label1;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel2;
        private EvvaTra.RoundPanel.RoundPanel monitorPanel;
        /// <summary>
        /// These monitor labels are plain Label controls. Text set on them from another thread has
        /// to be marshalled to the UI thread, as Windows Forms requires for all control access.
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
        /// Controls with a 2 or 3 suffix, such as btnLive2 and btnLive3, are distinct objects from
        /// their unsuffixed namesakes. A value or state shown in one is not mirrored to the other
        /// by anything here.
        /// </summary>
        private EvvaTra.Button.Button btnLive2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel12;
        /// <summary>
        /// The ListBox returned by JobListBox.
        /// </summary>
        private System.Windows.Forms.ListBox jobListBox;
        private EvvaTra.Button.Button btnAssignScanJob;
        private EvvaTra.Button.Button btnStop;
        private EvvaTra.Button.Button btnPause;
        /// <summary>
        /// btnStart, btnPause and btnStop are independent buttons, and no field here records which
        /// of them was last pressed.
        /// </summary>
        private EvvaTra.Button.Button btnStart;
        private System.Windows.Forms.Label label47;
        private EvvaTra.Button.Button btnCreateFocusMap;
        private EvvaTra.RoundPanel.RoundPanel roundPanel13;
        private EvvaTra.RoundPanel.RoundPanel roundPanel14;
        private System.Windows.Forms.CheckBox chkEnableDriftCompensation;
        private System.Windows.Forms.NumericUpDown numDriftCompensationRepeatInterval;
        private EvvaTra.Button.Button btnSetDriftCompensationPoint;
        private System.Windows.Forms.Label label49;
        private EvvaTra.RoundPanel.RoundPanel roundPanel15;
        /// <summary>
        /// A second pair of start-point inputs, separate from numStartPtX and numStartPtY. Keeping
        /// the two pairs in agreement is not handled by the fields themselves.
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
        private EvvaTra.Button.Button btnPrintTemplate2;
        private EvvaTra.Button.Button btnEnableAF2;
        private EvvaTra.Button.Button btnFlipWellText2;
        private EvvaTra.Button.Button btnSaveTemplate;
        private EvvaTra.Button.Button btnEnableRubberBand2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel17;
        /// <summary>
        /// The ComboBox returned by ComboBoxAFJob.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAFJob;
        private System.Windows.Forms.NumericUpDown numAFPointDesity;
        private System.Windows.Forms.NumericUpDown numAFScanRange;
        private System.Windows.Forms.NumericUpDown numAFCountSlices;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbldz;
        private EvvaTra.Button.Button btnStandardAFWellPattern;
        private EvvaTra.Button.Button btnTestAutoFocus;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
        private System.Windows.Forms.Label label58;
        private EvvaTra.Button.Button btnCornerPointAFWellPattern;
        private EvvaTra.Button.Button btnStandardAFScanFieldPattern;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel3;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// The minutes and hours parts of the repeat time, alongside numTimeRepeatS for seconds.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimeRepeatM;
        private System.Windows.Forms.NumericUpDown numTimeRepeatH;
        private System.Windows.Forms.CheckBox chkShowFocusMap;
        private EvvaTra.RoundPanel.RoundPanel roundPanel1;
        private EvvaTra.Button.Button btnSetZCurrentToAll;
        private EvvaTra.Button.Button btnSetAllZZero;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown numCurrentZPos;
        private System.Windows.Forms.NumericUpDown numCurrentXPos;
        private System.Windows.Forms.NumericUpDown numCurrentYPos;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label50;
        private EvvaTra.Button.Button btnLearnCurrentXYZ;
        private System.Windows.Forms.Label label61;
        /// <summary>
        /// A CheckBox whose Checked state is kept apart from the autoStartAfterAFFlagSet field.
        /// Nothing in these declarations copies one into the other.
        /// </summary>
        private System.Windows.Forms.CheckBox chkAutoStartAfterAF;
        private EvvaTra.Button.Button btnSetZCurrentToWell;
        /// <summary>
        /// The button returned by BtnDeleteJobsFromSelection.
        /// </summary>
        private EvvaTra.Button.Button btnDeleteJobsFromSelection;
        /// <summary>
        /// This is a EvvaTra.Monitor instance, kept apart from monitorPanel, which is a
        /// RoundPanel.
        /// </summary>
        private EvvaTra.Monitor.Monitor monitor;
        /// <summary>
        /// The ToolTip returned and replaced through the ToolTip property.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private EvvaTra.Button.Button btnHelp;
        private EvvaTra.Button.Button button2;
        private EvvaTra.Button.Button button1;
        /// <summary>
        /// tabPage2 is a separate page from tabPage1 and tabPage3. The declaration order of the
        /// page fields does not fix the order in which the tabs appear.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage2;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel3;
        private EvvaTra.Button.Button btnLive3;
        private EvvaTra.Button.Button btnStop2;
        private EvvaTra.Button.Button btnPause2;
        private EvvaTra.Button.Button btnStartCalibration;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label41;
        private EvvaTra.RoundPanel.RoundPanel roundPanel7;
        private System.Windows.Forms.NumericUpDown numCurrentZPos3;
        private System.Windows.Forms.Label label62;
        private EvvaTra.Button.Button btnLearnCurrentXYZ2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel20;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel2;
        private System.Windows.Forms.NumericUpDown numScanImgRotation;
        private System.Windows.Forms.Label labelScanFieldRotation;
        private System.Windows.Forms.Label labelTotalMosaicSize;
        /// <summary>
        /// Width, height, start and end inputs of the mosaic area are independent NumericUpDown
        /// controls. Any agreement between start, end and size has to be kept by the code that
        /// reads or writes them.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numMosaicImgWidth;
        private System.Windows.Forms.NumericUpDown numMosaicImgHeight;
        private System.Windows.Forms.NumericUpDown numMosaicImgStartX;
        private System.Windows.Forms.NumericUpDown numMosaicImgStartY;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label labelMosaicCalibrationStartPoint;
        private EvvaTra.Button.Button btnMoveToMosaicImgEndPoint;
        private EvvaTra.Button.Button btnLearnMosaicImgEndPoint;
        private System.Windows.Forms.NumericUpDown numMosaicImgEndX;
        private System.Windows.Forms.NumericUpDown numMosaicImgEndY;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label87;
        private EvvaTra.Button.Button btnMoveToMosaicImgStartPoint;
        private EvvaTra.Button.Button btnLearnMosaicImgStartPoint;
        private EvvaTra.RoundPanel.RoundPanel roundPanel25;
        /// <summary>
        /// Overlap can be given per axis here or as a percentage in numTileImgOverlapPercent next
        /// to chkEnablePercent. Each input keeps its own Value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTileImgOverlapX;
        private System.Windows.Forms.NumericUpDown numTileImgOverlapY;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label labelTileImgOverlap;
        private System.Windows.Forms.NumericUpDown numSingleImgWidth;
        private System.Windows.Forms.NumericUpDown numSingleImgHeight;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label labelSingleScanImgSize;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label labelMosaicCalibrationEndPoint;
        private EvvaTra.Button.Button mosImg1;
        private EvvaTra.Button.Button btnEnableRubberBand3;
        private EvvaTra.Button.Button mosImg2;
        private EvvaTra.Button.Button mosImg3;
        private EvvaTra.Button.Button mosImg4;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.NumericUpDown numWellHeight;
        private System.Windows.Forms.NumericUpDown numWellWidth;
        private EvvaTra.Button.Button mosImg5;
        private System.Windows.Forms.CheckBox chkFlipImage;
        private System.Windows.Forms.Label labelFlipImage;
        private System.Windows.Forms.Label labelGrad;
        private System.Windows.Forms.CheckBox chkDzOffset;
        private System.Windows.Forms.NumericUpDown numAFOffset;
        private System.Windows.Forms.Label label66;
        /// <summary>
        /// A nested TabsControl that HideTabPages does not reach, because that property forwards
        /// only to tabsControl.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl1;
        private System.Windows.Forms.TabPage tabPattern;
        private System.Windows.Forms.TabPage tabAF;
        private System.Windows.Forms.TabPage tabDrift;
        private EvvaTra.Button.Button btnIndividualAFScanFieldPattern;
        private EvvaTra.Button.Button btnSetAutofocusPoint;
        private System.Windows.Forms.TabPage tabPump;
        private System.Windows.Forms.NumericUpDown numPumpTime;
        private EvvaTra.Button.Button btnSetPumpPoint;
        private System.Windows.Forms.NumericUpDown numPumpDelay;
        private System.Windows.Forms.NumericUpDown numPumpRepeatInterval;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label lbldzDrift;
        private System.Windows.Forms.NumericUpDown numDriftScanRange;
        private System.Windows.Forms.NumericUpDown numDriftCountSlices;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox chkCAMEnabled;
        private System.Windows.Forms.CheckBox chkPumpEnabled;
        private System.Windows.Forms.CheckBox chkEnablePercent;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.NumericUpDown numTileImgOverlapPercent;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label74;
        /// <summary>
        /// Another nested TabsControl, likewise outside the reach of HideTabPages.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl6;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private EvvaTra.Button.Button btnMoveToFocusPlane;
        private EvvaTra.Button.Button btnMoveToImagePlane;
        private EvvaTra.Button.Button btnSetImagePlane;
        private EvvaTra.Button.Button btnSetFocusPlane;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.CheckBox chkShowLiveJob;
        /// <summary>
        /// The four boundary buttons and the reset button are separate instances, each needing its
        /// own handler wiring.
        /// </summary>
        private EvvaTra.Button.Button btnResetMosaicSize;
        private EvvaTra.Button.Button btnSetRightBoundary;
        private EvvaTra.Button.Button btnSetBottomBoundary;
        private EvvaTra.Button.Button btnSetLeftBoundary;
        private EvvaTra.Button.Button btnSetTopBoundary;
        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop. A Tick
        /// handler can therefore update the controls above directly, but Tick does not fire while
        /// that thread is blocked.
        /// </summary>
        private System.Windows.Forms.Timer timer;

        #endregion
    }
}
