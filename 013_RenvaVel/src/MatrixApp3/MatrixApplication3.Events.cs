/*
 * Connects the matrix application control's user interface to its embedded scanning template and
 * exposes properties for the designer. The load handler sets up the template's colours, heat-map
 * lookup table and application type while redraw is switched off. It then sets the starting state
 * of the focus-offset, tracking and pump controls, builds the help handler and selects the live
 * job. Buttons that come in pairs are kept in step by copying ButtonOn from the clicked button to
 * its twin. Most checkbox handlers copy the Checked value straight onto matching template
 * switches, and most properties forward to private fields or child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp3
{
    public partial class MatrixApplication3
    {
        
        /// <summary>
        /// Turns the focus map on or off. When the box is checked, it rebuilds the heat map from
        /// the template's Z values and labels the LUT bar with the largest and smallest Z. When the
        /// box is cleared, it only switches the heat map and the LUT bar off.
        /// </summary>
        private void OnShowFocusMap(object sender, EventArgs e)
        {
            // Redraw is switched off while several template properties change and switched back on
            // at the end, so the single Refresh shows all the changes together.
            scanningTemplate.EnableControlRedraw = false;

            if (chkShowFocusMap.Checked)
            {
                scanningTemplate.MakeHeatMapFromZValues();
                scanningTemplate.TextColorHeatMapDescription = Color.Black;
                scanningTemplate.LUTBarDescription = string.Format("Focus Map");
                // The format "#0.0" keeps one decimal place and at least one integer digit. A
                // maximum of 12.345 reads "-- 12.3 µm", and 0.04 reads "-- 0.0 µm".
                scanningTemplate.LUTBarUpperText = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMaximalZValue(true));
                scanningTemplate.LUTBarLowerText = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMinimalZValue(true));
                // Inside this branch the checkbox is checked, so both switches are set to true.
                scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
            }
            else
            {
                scanningTemplate.EnableHeatMap = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
            }

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }

        /// <summary>
        /// Puts the scanning template and the panel controls into their starting state when the
        /// control loads. Later steps depend on earlier ones, such as the help handler being
        /// created before the live job is selected at the end.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 5, Date = "19.08.2010")]
        void OnControlLoad(object sender, EventArgs e)
        {
            // The template's appearance settings are applied while redraw is off and switched back
            // on once they are all set.
            scanningTemplate.EnableControlRedraw = false;

            scanningTemplate.ColorDesign = ColorDesigns.Zebrafish;

            scanningTemplate.HoldSize = true;

            // Chooses the lookup table for colouring heat maps and turns off both randomized test
            // drawings, so only the template's own data is drawn.
            scanningTemplate.HeatMapLUT = BELVIREX.BELVIREX7;
            scanningTemplate.DrawRandomizedTestHeatMap = false;
            scanningTemplate.DrawRandomizedTestFocusMap = false;
            scanningTemplate.LUTBarInHeight = 100;

            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.ZEBRAFISH;
            scanningTemplate.ContextType = ECONTEXTTYPE.GENERIC;

            scanningTemplate.EnableContextMenu = true;
            scanningTemplate.ColorInActiveScanField = Color.Gray; 

            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ColorWellOutlineSelected2 = Color.Gold;

            scanningTemplate.EnableControlRedraw = true;

            scanningTemplate.EnableControlRedraw = false;
            // The colours that mark special scan fields (water refill, individual autofocus field,
            // drift compensation, tracking) are taken from shared GlobalVariable settings rather
            // than set here.
            scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
            scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
            scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
            scanningTemplate.ColorScanFieldForTracking = GlobalVariable.ColorForForTrackingField;
            scanningTemplate.EnableControlRedraw = true;

            // The focus-offset controls start disabled, with the offset checkbox cleared.
            // OnAFDZOffset enables the same six controls together when that checkbox is ticked, so
            // both places must list the same controls.
            numAFOffset.Enabled = false;
            chkDzOffset.Checked = false;
            btnSetImagePlane.Enabled = false;
            btnSetFocusPlane.Enabled = false;
            btnMoveToImagePlane.Enabled = false;
            btnMoveToFocusPlane.Enabled = false;

            // Hides the 1536-well preset button and fills the job counter with the template's
            // current total of assigned jobs.
            btnWellPlate1536.Visible = false;
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

            DisableButtonHandling = false;

            // Tracking controls start disabled. OnTracking enables them later from the tracking
            // checkbox.
            EnableTrackingControls(false);
            CheckWhatCanTheApplicationDo();

            CanDoMsgBox = true;

            // Moves the loop-count panel into experimentPanel2 by changing its parent at run time.
            countOfLoopsPanel.Parent = experimentPanel2;

            // Setting all Z values to zero is offered only when the Z use mode is not UNLIMITED.
            // In UNLIMITED mode the button is disabled.
            btnSetAllZZero.Enabled = (scanningTemplate.ZUseModus == EZUSEMODE.UNLIMITED) ? false : true;
            // The HelpFileName setter also builds a new LanbeVan, so the help handler is created
            // here.
            HelpFileName = GlobalVariable.HelpFileLocation;

            SetCurrentStagePositionToStartPosition();
            LoadIndividualSystemData();

            CheckSelectedItemsInListbox();

            // Ticks the live-job checkbox and then calls its handler directly. This way the job
            // selection runs at load even if assigning Checked raises no event.
            chkShowLiveJob.Checked = true;
            OnSelectLiveJob(chkShowLiveJob, new EventArgs());
        }

        /// <summary>
        /// Handles the design-mode buttons, which come in pairs named with and without a 2 suffix.
        /// The shared click logic runs first. Then the clicked button's select method runs, and its
        /// ButtonOn state is copied to its twin so both buttons show the same state.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 3, Date = "31.05.2009")]
        private void OnDesignMode(object sender, EventArgs e)
        {
            // The sender must be an EvvaTra button; any other sender makes the cast throw.
            Button myButton = (Button)sender;
            OnButtonDesignModeClick(myButton, e);

            #region Rubberband

            // Each pair is tested in both directions. Only the branch whose button equals the
            // sender does anything.
            if (myButton == btnEnableRubberBand2)
            {
                btnEnableRubberBand_Select(myButton);
                btnEnableRubberBand.ButtonOn = btnEnableRubberBand2.ButtonOn;
            }

            if (myButton == btnEnableRubberBand)
            {
                btnEnableRubberBand_Select(myButton);
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
            }

            #endregion

            #region FlipWellText

            if (myButton == btnFlipWellText2)
            {
                btnFlipWellText_Select(myButton);
                btnFlipWellText.ButtonOn = btnFlipWellText2.ButtonOn;
            }

            if (myButton == btnFlipWellText)
            {
                btnFlipWellText_Select(myButton);
                btnFlipWellText2.ButtonOn = btnFlipWellText.ButtonOn;
            }

            #endregion

            #region DrawStyle

            // Changing the draw style from either button also switches both autofocus buttons off.
            if (myButton == btnDrawStyle2)
            {
                btnDrawStyle_Select(myButton);
                btnDrawStyle.ButtonOn = btnDrawStyle2.ButtonOn;
                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;

                // When the focus-map checkbox is ticked, the heat map and LUT bar switches are set
                // back to true after the style change, so the focus map stays on.
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }

            if (myButton == btnDrawStyle)
            {
                btnDrawStyle_Select(myButton);
                btnDrawStyle2.ButtonOn = btnDrawStyle.ButtonOn;
                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;

                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }

           

            #endregion

            // The autofocus pair follows the same pattern. It copies ButtonOn to its twin and sets
            // the focus-map display back on while its checkbox is ticked.
            if (myButton == btnEnableAF2)
            {
                btnEnableAF_Select(myButton);
                btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;

                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }

            if (myButton == btnEnableAF)
            {
                btnEnableAF_Select(myButton);
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn;

                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }

            
        }

        /// <summary>
        /// The dZ offset checkbox drives the template's offset switch and enables or disables the
        /// offset value and the four plane buttons together. All of these start disabled at load.
        /// </summary>
        private void OnAFDZOffset(object sender, EventArgs e)
        {
            scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
            btnSetImagePlane.Enabled = chkDzOffset.Checked;
            btnSetFocusPlane.Enabled = chkDzOffset.Checked;
            numAFOffset.Enabled = chkDzOffset.Checked;
            btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
            btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
        }

        /// <summary>
        /// Live-scan handler for the btnLive pair. OnButtonLiveScanClick is given btnLive whichever
        /// button was clicked. Afterwards, the clicked button's ButtonOn is copied to its twin.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 2, Date = "31.05.2009")]
        private void OnBtnLive(object sender, EventArgs e)
        {
            Button myButton = (Button)sender;
            OnButtonLiveScanClick(btnLive, e);

            if (myButton == btnLive2)
            {
                 btnLive.ButtonOn = btnLive2.ButtonOn;
            }

            if (myButton == btnLive)
            {
                 btnLive2.ButtonOn = btnLive.ButtonOn;
            }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 3, Date = "07.08.2009")]
        private void OnBtnHelp(object sender, EventArgs e)
        {
            // The help handler used for help is built when HelpFileName is set during load.
            ShowHelp();
        }

        /// <summary>
        /// One Checked value shows the pump fields, enables the pump on the template and enables
        /// the pump controls.
        /// </summary>
        private void OnSetPump(object sender, EventArgs e)
        {
            scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
            scanningTemplate.EnablePump = chkPumpEnabled.Checked;
            EnablePumpControls(chkPumpEnabled.Checked);
        }

        /// <summary>
        /// The CAM checkbox maps straight onto the template's CAM switch.
        /// </summary>
        private void OnSetCAM(object sender, EventArgs e)
        {
            scanningTemplate.EnableCAM = chkCAMEnabled.Checked;
        }

        /// <summary>
        /// The three key handlers pass the key press, key down and key up events from the tabs
        /// control unchanged to the scanning template.
        /// </summary>
        private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
        {
            scanningTemplate.PassKeyPressEvent(e);
        }

        private void OnTabsControlKeyDown(object sender, KeyEventArgs e)
        {
            scanningTemplate.PassKeyDownEvent(e);
        }

        private void OnTabsControlKeyUp(object sender, KeyEventArgs e)
        {
            scanningTemplate.PassKeyUpEvent(e);
        }

        /// <summary>
        /// Each tracking filter checkbox maps one-to-one onto a switch on the template.
        /// </summary>
        private void OnTrackRemoveBoundaryObjects(object sender, EventArgs e)
        {
            scanningTemplate.EnableTrackRemoveBoundaryObjects = chkTrackRemoveBoundaryObjects.Checked;
        }

        private void OnTrackRemoveSmallObjects(object sender, EventArgs e)
        {
            scanningTemplate.EnableTrackRemoveSmallObjects = chkTrackRemoveSmallObjects.Checked;
        }

        /// <summary>
        /// Switches tracking on fields. Without the rubber band, it acts on the single
        /// BlinkerField. With the rubber band on, it assigns tracking to every selected field
        /// instead.
        /// </summary>
        private void OnBtnSetTrackPoint(object sender, EventArgs e)
        {
            OnButtonSetTrackingPointClick(sender, e);

            try
            {
                if (!scanningTemplate.EnableRubberBand)
                {
                    // Reads the field's current tracking flag so it can be inverted below. A
                    // tracking field is cleared, and any other field becomes a tracking field.
                    bool trackingField = scanningTemplate.BlinkerField.IsTrackingField;
                    // BlinkerField numbers are turned into indices by subtracting 1. For example,
                    // well X 3 and field Y 2 become 2 and 1.
                    int fSlide = scanningTemplate.BlinkerField.SlideNo - 1;
                    int fX = scanningTemplate.BlinkerField.FieldX - 1;
                    int fY = scanningTemplate.BlinkerField.FieldY - 1;
                    int wX = scanningTemplate.BlinkerField.WellX - 1;
                    int wY = scanningTemplate.BlinkerField.WellY - 1;

                    // Only the slide index is clamped: a SlideNo of 0 gives -1, which is raised to
                    // 0. The well and field indices are passed on as computed.
                    if (fSlide < 0) { fSlide = 0; }
                    scanningTemplate.SetTrackingToField(fSlide, wX, wY, fX, fY, !trackingField);
                }
                else
                {
                    scanningTemplate.AssignTrackingToSelectedFields();
                }
            }
            catch (Exception en)
            {
                // Any exception from reading the field or setting tracking is written to the
                // console and not rethrown, so the click handler returns normally.
                Console.WriteLine(en);
            }
        }

        /// <summary>
        /// The tracking checkbox shows the tracking fields, enables tracking on the template and
        /// enables the tracking controls, which start disabled at load.
        /// </summary>
        private void OnTracking(object sender, EventArgs e)
        {
            scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;
            scanningTemplate.EnableTracking = chkEnableTracking.Checked;
            EnableTrackingControls(chkEnableTracking.Checked);
        }

        [IsTested]
        [Author("Jordan Miles", Version = 2, Date = "10.08.2010")]
        private void OnSelectLiveJob(object sender, EventArgs e)
        {
            // The live-job checkbox and the job list both call this same helper. The controls are
            // passed by ref, so the helper can read them and also replace these field references.
            MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
        }

        [IsTested]
        [Author("Jordan Miles", Version = 3, Date = "21.08.2010")]
        private void OnJobSelected(object sender, EventArgs e)
        {
            MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "20.08.2010")]
        private void OnTimer(object sender, EventArgs e)
        {
            // The timer disables itself on its first tick, so each time it is enabled this handler
            // runs only once.
            timer.Enabled = false;
        }

        #region Properties

        #region Control Versions

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(A Application Version)")]
        [Description("Is showing the version of the current control")]
        [Browsable(true)]
        public string VersionRenvaVel
        {
            get
            {
                // Combines the version number and the assembly description of the RenvaVel common
                // library.
                return String.Format("RenvaVel Version: {0} -- {1}",
                    RenvaVel.Common.ControlVersion.VersionAsNumber(),
                    RenvaVel.Common.ControlVersion.AssemblyDescription());
            }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(A Application Version)")]
        [Description("Is showing the version of the current control")]
        [Browsable(true)]
        public string VersionEvvaTra
        {
            get
            {
                // Same format as VersionRenvaVel, but reads the version and description of the
                // EvvaTra common library.
                return String.Format("EvvaTra Version: {0} -- {1}",
                   EvvaTra.Common.ControlVersion.VersionAsNumber(),
                   EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }

        #endregion

        #region Parent

        /// <summary>
        /// Exposes the base Parent under another name for the designer. Both get and set go
        /// straight to base.Parent.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(Application Parent)")]
        [Description("The container of this control")]
        [Browsable(true)]
        public System.Windows.Forms.Control SetParent
        {
            get
            {
                return base.Parent;
            }

            set
            {
                base.Parent = value;
            }
        }

        #endregion

        #region Can Do

        /// <summary>
        /// The capability flags only store a value in their backing fields. Setting one does not
        /// change any control by itself.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.08.2009")]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        public bool CanDoDriftCompensation
        {
            get { return this.canDoDriftCompensation; }
            set { this.canDoDriftCompensation = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.08.2009")]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        public bool CanDoAutofocus
        {
            get { return this.canDoAutofocus; }
            set { this.canDoAutofocus = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.08.2009")]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        public bool CanDoTracking
        {
            get { return this.canDoTracking; }
            set { this.canDoTracking = value; }
        }

        /// <summary>
        /// Auto-property that the load handler sets to true.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "02.09.2009")]
        [Category("(C Can Do's)")]
        [Description("Will enable to show the messageboxes")]
        [Browsable(true)]
        public bool CanDoMsgBox { get; set; }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.08.2009")]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        public bool CanDoPump
        {
            get { return this.canDoPump; }
            set { this.canDoPump = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.08.2009")]
        [Category("(C Can Do's)")]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Browsable(true)]
        public bool CanDoCAM
        {
            get { return this.canDoCAM; }
            set { this.canDoCAM = value; }
        }

        #endregion

        #region Misc

        /// <summary>
        /// The help handler is replaced every time HelpFileName is set, so a value assigned here is
        /// overwritten by the next HelpFileName assignment.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "07.08.2009")]
        [Category("(Help)")]
        [Description("The Help File Handler")]
        [Browsable(false)]
        public RenvaVel.Common.LanbeVan Help
        {
            get { return this.help; }
            set { this.help = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "13.06.2009")]
        [Category("(MediaPath)")]
        [Description("The subfolder under the media path where the current experiment images will save")]
        [Browsable(true)]
        public string CurrentExperimentFolder
        {
            get { return currentExperimentFolder; }
            set { currentExperimentFolder = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "13.06.2009")]
        [Category("(MediaPath)")]
        [Description("The location where to save the data")]
        [Browsable(true)]
        public string MediaPath
        {
            get { return mediaPath; }
            set { mediaPath = value; }
        }

        /// <summary>
        /// Auto-property that the load handler sets to false.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "25.05.2009")]
        [Category("(B Misc)")]
        [Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
        [Browsable(false)]
        public bool DisableButtonHandling
        {
            get;
            set;
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "14.06.2009")]
        [Category("(HelpFile)")]
        [Description("Where is the help file located")]
        [Browsable(true)]
        public string HelpFileName
        {
            get { return helpFileName; }
            set 
            { 
                // Every set builds a new LanbeVan for this control from the new file name and
                // replaces the previous one.
                helpFileName = value;
                this.help = new RenvaVel.Common.LanbeVan(this, helpFileName);
            }
        }

        [Author("Jordan Miles", Version = 1, Date = "14.06.2009")]
        [IsTested]
        [Category("(ToolTips)")]
        [Browsable(true)]
        [Description("Handle the ToolTips of this control elements")]
        public ToolTip ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }

        #endregion

        #region ScanningTemplate

        /// <summary>
        /// Holds no value of its own: get and set go straight to the tabs control's HideAllTabs.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.05.2009")]
        [Category("(B TAB Settings)")]
        [Description("Will hide or show the single tab pages of the control")]
        [Browsable(true)]
        public bool HideTabPages
        {
            get { return tabsControl.HideAllTabs; }
            set  {  tabsControl.HideAllTabs = value;   }
        }

        /// <summary>
        /// The event handlers act on the scanningTemplate field, so assigning a different template
        /// through this setter sends their later calls to that template.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(B ScanningTemplate)")]
        [Description("The direct settings of the embedded Scanning Template Controls")]
        [Browsable(true)]
        public EvvaTra.ScanningTemplate.ScanningTemplate ScanningTemplate
        {
            get { return scanningTemplate; }
            set { scanningTemplate = value; }
        }

        #endregion

        #region Tracking List Controls

        /// <summary>
        /// These properties expose the child controls themselves. A setter only replaces the field
        /// reference and does not add or remove any control on the form.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "06.08.2009")]
        [Category("(C Tracking JobList)")]
        [Description("Checkbox to enable to remove objects touching the image boundary")]
        [Browsable(true)]
        public CheckBox ChkTrackRemoveBoundaryObjects
        {
            get { return chkTrackRemoveBoundaryObjects; }
            set { chkTrackRemoveBoundaryObjects = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "06.08.2009")]
        [Category("(C Tracking JobList)")]
        [Description("Checkbox to enable to remove small objects from the image detection")]
        [Browsable(true)]
        public CheckBox ChkTrackRemoveSmallObjects
        {
            get { return chkTrackRemoveSmallObjects; }
            set { chkTrackRemoveSmallObjects = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "06.08.2009")]
        [Category("(C Tracking JobList)")]
        [Description("Checkbox to enable the single object tracking")]
        [Browsable(true)]
        public CheckBox ChkEnableTracking
        {
            get { return chkEnableTracking; }
            set { chkEnableTracking = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "06.08.2009")]
        [Category("(C Tracking JobList)")]
        [Description("The value for the adaptive threshold for the tracking object detection")]
        [Browsable(true)]
        public NumericUpDown NumTrackAdaptiveThreshold
        {
            get { return numTrackAdaptiveThreshold; }
            set { numTrackAdaptiveThreshold = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "06.08.2009")]
        [Category("(C Tracking JobList)")]
        [Description("The size of the objects within the image to remove from the detection")]
        [Browsable(true)]
        public NumericUpDown NumTrackSmallObjects
        {
            get { return numTrackSmallObjects; }
            set { numTrackSmallObjects = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "06.08.2009")]
        [Category("(C Tracking JobList)")]
        [Description("The direct settings of the embedded Tracking Job List")]
        [Browsable(true)]
        public ComboBox ComboBoxTrackingJob
        {
            get { return comboBoxTrackingJob; }
            set { comboBoxTrackingJob = value; }
        }

        #endregion

        #region Job List Controls

        /// <summary>
        /// The job list controls are exposed the same way. jobListBox and comboBoxAFJob are also
        /// among the fields passed by ref to the job selection helper.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "27.05.2009")]
        [Category("(C JobList)")]
        [Description("Will delete the Jobs from the selected fields")]
        [Browsable(true)]
        public Button BtnDeleteJobsFromSelection
        {
            get   {   return btnDeleteJobsFromSelection; }
            set { btnDeleteJobsFromSelection = value;  }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.05.2009")]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Buttons to assign the selected scan job")]
        [Browsable(true)]
        public Button BtnAssignScanJob
        {
            get { return btnAssignScanJob; }
            set { btnAssignScanJob = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.05.2009")]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Job List")]
        [Browsable(true)]
        public ComboBox ComboBoxAFJob
        {
            get { return comboBoxAFJob; }
            set { comboBoxAFJob = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "24.05.2009")]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Job List")]
        [Browsable(true)]
        public ListBox JobListBox
        {
            get { return jobListBox ; }
            set { jobListBox = value; }
        }
        
        #endregion

        #region Pre-Defined Buttons

        /// <summary>
        /// This button is exposed like the other presets, although the load handler sets it to
        /// invisible.
        /// </summary>
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnWellPlate1536
        {
            get { return btnWellPlate1536; }
            set { btnWellPlate1536 = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnWellPlate384
        {
            get { return btnWellPlate384; }
            set { btnWellPlate384 = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnWellPlate96
        {
            get { return btnWellPlate96; }
            set { btnWellPlate96 = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnWellPlate24
        {
            get { return btnWellPlate24; }
            set { btnWellPlate24 = value; }
        }
  
        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnLabTEK8
        {
            get { return btnLabTEK8; }
            set { btnLabTEK8 = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnLabTEK4
        {
            get { return btnLabTEK4; }
            set { btnLabTEK4 = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnLabTEK2
        {
            get { return btnLabTEK2; }
            set { btnLabTEK2 = value; }
        }

        [IsTested]
        [Author("Jordan Miles", Version = 1, Date = "10.03.2009")]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public Button BtnLabTEK1
        {
            get { return btnLabTEK1; }
            set { btnLabTEK1 = value; }
        }

        #endregion

        #endregion
    }
}
