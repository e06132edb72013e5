/*
 * Copies a scanning template's stored settings into this control's numeric inputs, check boxes and
 * toggle buttons, and sets some display options on the template itself. It also reports scan
 * progress on a monitor control. InitControl does the bulk copy. It first holds off template
 * redraw while the grid counts, distances and diameter are transferred, then fills the stage,
 * tracking, drift, autofocus, pump, drawing and timing inputs, and finally refreshes the monitor's
 * text. SetCurrentScanFieldMonitor looks one field up in the template's five-level Matrix.Data and
 * writes its position, job and frame counts to the monitor. Both methods work on the
 * scanningTemplate and monitor fields, which InitializeComponent creates in the constructor.
 */
#region _UsingDirectives

using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Media;
using System.Windows.Forms;

#endregion

namespace RenvaVel.MatrixApp1
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class MatrixApplication1 : System.Windows.Forms.UserControl
    {
        #region _Controls_
        private System.ComponentModel.IContainer components;
        private EvvaTra.TabsControl.TabsControl tabsControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The template control whose properties InitControl reads into the inputs below and whose
        /// Matrix.Data SetCurrentScanFieldMonitor indexes.
        /// </summary>
        private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
        private EvvaTra.Button.Button btnLive;
        private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
        /// <summary>
        /// Together with numTimeRepeatH and numTimeRepeatM, this shows the template's
        /// ExperimenTimeDistance split into hours, minutes and seconds.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimeRepeatS;
        private System.Windows.Forms.NumericUpDown numCountLoops;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private EvvaTra.RoundPanel.RoundPanel roundPanel4;
        /// <summary>
        /// The stage start point and the well and field step inputs are loaded from the template's
        /// ScanField/ScanWell stage properties through a double-to-decimal cast.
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
        /// The template grid geometry inputs (field and well distances and counts, field diameter)
        /// are filled while template redraw is switched off.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numWellDistanceY;
        private System.Windows.Forms.NumericUpDown numWellDistanceX;
        private System.Windows.Forms.NumericUpDown numFieldDistanceY;
        private System.Windows.Forms.NumericUpDown numFieldDistanceX;
        private System.Windows.Forms.NumericUpDown numCountWellsY;
        private System.Windows.Forms.NumericUpDown numCountWellsX;
        private System.Windows.Forms.NumericUpDown numCountFieldsY;
        private System.Windows.Forms.NumericUpDown numCountFieldsX;
        private System.Windows.Forms.NumericUpDown numFieldDiameter;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private EvvaTra.RoundPanel.RoundPanel roundPanel5;
        private EvvaTra.Button.Button btnDrawStyle;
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
        private EvvaTra.RoundPanel.RoundPanel roundPanel8;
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
        private EvvaTra.Button.Button btnLive2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel12;
        private System.Windows.Forms.ListBox jobListBox;
        private EvvaTra.Button.Button btnAssignScanJob;
        private EvvaTra.Button.Button btnStop;
        private EvvaTra.Button.Button btnPause;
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
        /// A second pair of start point inputs that gets the same X and Y values as numStartPtX and
        /// numStartPtY, so both tabs show one start point.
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
        private EvvaTra.Button.Button btnFlipWellText2;
        private EvvaTra.Button.Button btnSaveTemplate;
        private EvvaTra.Button.Button btnEnableRubberBand2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel17;
        private System.Windows.Forms.ComboBox comboBoxAFJob;
        private System.Windows.Forms.NumericUpDown numAFPointDesity;
        private System.Windows.Forms.NumericUpDown numAFScanRange;
        private System.Windows.Forms.NumericUpDown numAFCountSlices;
        private System.Windows.Forms.Label label54;
        /// <summary>
        /// Shows the slice step, computed as the autofocus scan range divided by the slice count.
        /// </summary>
        private System.Windows.Forms.Label lbldz;
        private EvvaTra.Button.Button btnStandardAFWellPattern;
        private EvvaTra.Button.Button btnTestAutoFocus;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
        private System.Windows.Forms.Label label58;
        private EvvaTra.Button.Button btnCornerPointAFWellPattern;
        private EvvaTra.Button.Button btnStandardAFScanFieldPattern;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel2;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label37;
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
        private System.Windows.Forms.CheckBox chkAutoStartAfterAF;
        private EvvaTra.Button.Button btnSetZCurrentToWell;
        private EvvaTra.Button.Button btnDeleteJobsFromSelection;
        /// <summary>
        /// Receives the status text, positions, counts and progress bar settings written by
        /// InitControl and SetCurrentScanFieldMonitor.
        /// </summary>
        private EvvaTra.Monitor.Monitor monitor;
        private System.Windows.Forms.ToolTip toolTip;
        private EvvaTra.Button.Button btnHelp;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.NumericUpDown numTotalRunTimeM;
        private System.Windows.Forms.NumericUpDown numTotalRunTimeH;
        private System.Windows.Forms.NumericUpDown numTotalRunTimeS;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.CheckBox chkDzOffset;
        private System.Windows.Forms.NumericUpDown numAFOffset;
        private System.Windows.Forms.Label label66;
        private EvvaTra.TabsControl.TabsControl tabsControl1;
        private System.Windows.Forms.TabPage tabPattern;
        private System.Windows.Forms.TabPage tabAF;
        private System.Windows.Forms.TabPage tabDrift;
        private System.Windows.Forms.TabPage tabTrack;
        private System.Windows.Forms.CheckBox chkEnableTracking;
        private System.Windows.Forms.CheckBox chkTrackRemoveBoundaryObjects;
        private System.Windows.Forms.CheckBox chkTrackRemoveSmallObjects;
        private System.Windows.Forms.NumericUpDown numTrackSmallObjects;
        private System.Windows.Forms.NumericUpDown numTrackAdaptiveThreshold;
        private System.Windows.Forms.ComboBox comboBoxTrackingJob;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label59;
        private EvvaTra.Button.Button btnSetTrackingPoint;
        private System.Windows.Forms.NumericUpDown numTrackRepeatInterval;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.TabPage tabPump;
        private System.Windows.Forms.CheckBox chkCAMEnabled;
        private System.Windows.Forms.Label lbldzDrift;
        private System.Windows.Forms.NumericUpDown numDriftScanRange;
        private System.Windows.Forms.NumericUpDown numDriftCountSlices;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.NumericUpDown numPumpTime;
        private EvvaTra.Button.Button btnSetPumpPoint;
        private System.Windows.Forms.NumericUpDown numPumpDelay;
        private System.Windows.Forms.NumericUpDown numPumpRepeatInterval;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label69;
        private EvvaTra.Button.Button btnIndividualAFScanFieldPattern;
        private EvvaTra.Button.Button btnSetAutofocusPoint;
        private System.Windows.Forms.CheckBox chkPumpEnabled;
        private EvvaTra.TabsControl.TabsControl tabsControl3;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private EvvaTra.Button.Button btnMoveToFocusPlane;
        private EvvaTra.Button.Button btnMoveToImagePlane;
        private EvvaTra.Button.Button btnSetImagePlane;
        private EvvaTra.Button.Button btnSetFocusPlane;
        private System.Windows.Forms.CheckBox chkShowLiveJob;
        private System.Windows.Forms.Timer timer;
        #endregion

        #region _ClassVariables_

        /// <summary>
        /// The inverse of MeterToMicrons, so one micron equals 1E-6 meter.
        /// </summary>
        private readonly double MicronsToMeter = 1E-6;
        /// <summary>
        /// The monitor multiplies stage coordinates held in meters by this factor to show microns,
        /// e.g. 0.0025 m becomes 2500 µm.
        /// </summary>
        private readonly double MeterToMicrons = 1E6;

        /// <summary>
        /// The focus plane and image plane heights are held in meters and start at zero.
        /// </summary>
        private double currentFocusPlaneInMeter = 0;
        private double currentImagePlaneInMeter = 0;

        private RenvaVel.Common.Enumerations.EMatrixApp thisApp =RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication1;

        private bool autoStartAfterAFFlagSet = false;
        private bool userSetSTOPCommand = false;

        /// <summary>
        /// Capability switches, all true at construction. InitControl checks canDoCAM and canDoPump
        /// to decide whether the template's CAM and pump flags are copied into their check boxes.
        /// </summary>
        private bool canDoAutofocus = true;
        private bool canDoDriftCompensation = true;
        private bool canDoCAM = true;
        private bool canDoTracking = true;
        private bool canDoPump = true;

        private RenvaVel.Common.Enumerations.EScanState curScanState;

        string currentExperimentFolder = string.Empty;
        /// <summary>
        /// The monitor shows the free space of the drive this path is on.
        /// </summary>
        string mediaPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        RenvaVel.Common.LanbeVan help;
        string helpFileName = string.Empty;
        bool isLoading = false;
        #endregion

        #region _Constructor_
        //--------------------------------------------------------------------------------------------------
        /// <summary>Constructor</summary>
        //--------------------------------------------------------------------------------------------------
        [IsTested]
        [Author("John Doe", Version = 1, Date = "22.05.2009")]
        public MatrixApplication1()
        {
            // Creates the child controls declared above. Until InitControl runs they hold designer
            // defaults, not the template's settings.
            InitializeComponent();
        }
        #endregion

        #region _Methods_
        //--------------------------------------------------------------------------------------------------
        [IsTested]
        [Author("John Doe", Version = 3, Date = "17.03.2010")]
        public void InitControl()
        {
            // The whole body is guarded. On any exception the error goes to the console and the
            // template's log, and redraw is switched back on. Inputs set before the failure keep
            // their new values, and later ones keep their old values.
            try
            {
                // Redraw stays off while the geometry values are copied. It is switched on again
                // below, followed by an explicit Refresh, so the template repaints once with the
                // complete set.
                scanningTemplate.EnableControlRedraw = false;
                // Tells the template which main application type hosts it.
                scanningTemplate.MatrixMainAppType = EMATRIXMAINAPPTYPE.eMatrixApplication1;

                //----------------------------------------------------------------
                // Set relevant scanning parameters to the scanningTemplate control
                //----------------------------------------------------------------
                // ScanField Parameters
                numCountFieldsX.Value = (decimal)scanningTemplate.CountOfScanFieldsX;
                // Assigning NumericUpDown.Value outside the control's Minimum to Maximum range
                // throws ArgumentOutOfRangeException. That sends InitControl to its catch block
                // and skips every later assignment.
                numCountFieldsY.Value = (decimal)scanningTemplate.CountOfScanFieldsY;

                // Well Parameters
                numCountWellsX.Value = (decimal)scanningTemplate.CountOfWellsX;
                numCountWellsY.Value = (decimal)scanningTemplate.CountOfWellsY;

                // Distances
                numFieldDistanceX.Value = (decimal)scanningTemplate.ScanFieldDistanceX;
                numFieldDistanceY.Value = (decimal)scanningTemplate.ScanFieldDistanceY;
                numWellDistanceX.Value = (decimal)scanningTemplate.WellsDistanceX;
                numWellDistanceY.Value = (decimal)scanningTemplate.WellsDistanceY;

                numFieldDiameter.Value = (decimal)scanningTemplate.ScanFieldDiameter;

                //control has to redrawn to show currently choosen settings
                scanningTemplate.EnableControlRedraw = true;
                // Forces one repaint now that redraw is enabled, so the counts, distances and
                // diameter just read are shown.
                scanningTemplate.Refresh();

                // StartPosition
                numStartPtX.Value = (decimal)(double)scanningTemplate.ScanFieldStageStartPositionX;
                // The property is cast to double and then to decimal. That conversion throws
                // OverflowException for NaN, infinity or magnitudes beyond the decimal range.
                numStartPtY.Value = (decimal)(double)scanningTemplate.ScanFieldStageStartPositionY;
                // The same start point coordinates also fill the second input pair.
                numStartPtX2.Value = (decimal)(double)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY2.Value = (decimal)(double)scanningTemplate.ScanFieldStageStartPositionY;
                // Well distance
                numDistanceWellX.Value = (decimal)(double)scanningTemplate.ScanWellStageDistanceX;
                // The well step on the stage is copied for X and Y; the field step follows the
                // same pattern.
                numDistanceWellY.Value = (decimal)(double)scanningTemplate.ScanWellStageDistanceY;
                // ScanField distance
                numDistanceFieldX.Value = (decimal)(double)scanningTemplate.ScanFieldStageDistanceX;
                numDistanceFieldY.Value = (decimal)(double)scanningTemplate.ScanFieldStageDistanceY;

                // Loop
                numCountLoops.Value = (decimal)scanningTemplate.ExperimentLoopCount;

                // Track Repeat interval
                numTrackRepeatInterval.Value = (decimal)scanningTemplate.TrackRepeatInterval;
                // Track Threshold Factor
                numTrackAdaptiveThreshold.Value = (decimal)scanningTemplate.TrackAdaptiveThreshold;
                // Track Small Objects
                numTrackSmallObjects.Value = (decimal)scanningTemplate.TrackSizeOfSmallObject;
                // Track Flags
                chkTrackRemoveBoundaryObjects.Checked = scanningTemplate.EnableTrackRemoveBoundaryObjects;
                chkTrackRemoveSmallObjects.Checked = scanningTemplate.EnableTrackRemoveSmallObjects;
                // The tracking check box mirrors EnableTracking. The same state then decides
                // whether the template shows its tracking fields, and it is passed to
                // EnableTrackingControls.
                chkEnableTracking.Checked = scanningTemplate.EnableTracking;
                scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;
                EnableTrackingControls(chkEnableTracking.Checked);

                // Drift
                decimal driftcompRepeatInterval = (decimal)scanningTemplate.DriftRepeatInterval;
                // A stored drift interval of zero is shown as 1, e.g. 0 gives 1 and 5 gives 5. The
                // template's own value is not changed here.
                if (driftcompRepeatInterval != 0)
                {
                    numDriftCompensationRepeatInterval.Value = driftcompRepeatInterval;
                }
                else
                {
                    numDriftCompensationRepeatInterval.Value = 1;
                }

                //Autofocus
                numAFPointDesity.Value = (decimal)scanningTemplate.AutoFocusScanFieldInterval;
                // Slice count, scan range, dz offset and its enable flag are copied straight from
                // the template. The offset flag is copied again further down.
                numAFCountSlices.Value = (decimal)scanningTemplate.AutoFocusSliceCount;
                numAFScanRange.Value = (decimal)scanningTemplate.AutoFocusScanRange;
                numAFOffset.Value = (decimal)scanningTemplate.AutoFocusDzOffset;
                chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;

                //PUMP
                numPumpDelay.Value = (decimal)scanningTemplate.PumpDelay;
                numPumpTime.Value = (decimal)scanningTemplate.PumpTime;
                // Pump repeat interval gets the same zero-to-one substitution as the drift
                // interval. The nonzero case reads the template property a second time.
                int pumprepeatinterval = scanningTemplate.PumpRepeatInterval;
                if (pumprepeatinterval != 0)
                {
                    numPumpRepeatInterval.Value = (decimal)scanningTemplate.PumpRepeatInterval;
                }
                else
                {
                    numPumpRepeatInterval.Value = 1;
                }

                // Drift Compensation
                if (scanningTemplate.DriftSliceCount >= (double)numDriftCountSlices.Minimum)
                {
                    numDriftCountSlices.Value = (decimal)scanningTemplate.DriftSliceCount;
                }
                else
                {
                    numDriftCountSlices.Value = numDriftCountSlices.Minimum;
                }
                // The drift scan range is raised to the input's Minimum in the same way as the
                // slice count.
                if (scanningTemplate.DriftScanRange >= (double)numDriftScanRange.Minimum)
                {
                    numDriftScanRange.Value = (decimal)scanningTemplate.DriftScanRange;
                }
                else
                {
                    numDriftScanRange.Value = numDriftScanRange.Minimum;
                }

                // CAM 
                if (canDoCAM)
                {
                    chkCAMEnabled.Checked = scanningTemplate.EnableCAM;
                }

                // Pump 
                if (canDoPump)
                {
                    chkPumpEnabled.Checked = scanningTemplate.EnablePump;
                }
                // Pump inputs are enabled from the check box whatever canDoPump is. When pump
                // support is off they follow the check box's existing state.
                EnablePumpControls(chkPumpEnabled.Checked);

                // The IndividualPoints pattern switches off the four standard and corner-point
                // pattern toggles and switches on the individual one. Any other pattern leaves all
                // five toggles as they were.
                if (scanningTemplate.AutoFocusPattern == AutoFocusPatternMethod.IndividualPoints)
                {
                    btnStandardAFScanFieldPattern.ButtonOn = btnCornerPointAFScanFieldPattern.ButtonOn =
                    btnStandardAFWellPattern.ButtonOn = btnCornerPointAFWellPattern.ButtonOn = false;
                    btnIndividualAFScanFieldPattern.ButtonOn = true;
                    EnableIndividualAFPoints(false);
                }

                // Context Menu
                scanningTemplate.ContextType = ECONTEXTTYPE.eAutoFocusPoints;
                // The template's context menu is set to the autofocus points type and then
                // enabled.
                scanningTemplate.EnableContextMenu = true;

                //--------------------------------------
                // Set parameters to monitor
                //--------------------------------------
                //Template and Jobs
                scanningTemplate.ColorInActiveScanField = Color.Gray;
                // Builds the total line from two counts, e.g. 12 assigned jobs of 96 fields gives
                // "12 assigned / 96 total".
                string assignedJobs = scanningTemplate.TotalAssignedJobs.ToString();
                string totalFields = scanningTemplate.TotalCountOfFields.ToString();
                monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalFields);

                // The current status bar runs up to the number of assigned jobs, not up to the
                // total field count.
                monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;

                // Get current application picture
                if (scanningTemplate.ScanFieldShapeDesign == ScanFieldShape.Round)
                {
                    btnDrawStyle2.ButtonOn = false;
                    btnDrawStyle.ButtonOn = false;
                }
                else if (scanningTemplate.ScanFieldShapeDesign == ScanFieldShape.Diamond)
                {
                    btnDrawStyle2.ButtonOn = true;
                    btnDrawStyle.ButtonOn = true;
                }

                // Both flip-text toggles follow the template's FlipText flag.
                if (scanningTemplate.FlipText == false)
                {
                    btnFlipWellText2.ButtonOn = false;
                    btnFlipWellText.ButtonOn = false;
                }
                else
                {
                    btnFlipWellText2.ButtonOn = true;
                    btnFlipWellText.ButtonOn = true;
                }


                // Enable rubber band
                scanningTemplate.EnableRubberBand = true;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;

                //set monitor
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                // The time distance is read as seconds and split for display, e.g. 3725 s gives 1
                // h 2 min 5 s. TimeSpan.Hours drops whole days, so 90000 s shows as 1 h 0 min 0 s.
                var time = Convert.ToDouble(scanningTemplate.ExperimenTimeDistance);
                var timeSpan = TimeSpan.FromSeconds(time);
                numTimeRepeatH.Value = (decimal)timeSpan.Hours;
                numTimeRepeatM.Value = (decimal)timeSpan.Minutes;
                numTimeRepeatS.Value = (decimal)timeSpan.Seconds;

                // The drift button and interval are enabled by ShowDriftCompensationFields, and
                // the check box gets the same flag. Slice count and scan range are then enabled
                // from that check box, so all five follow one value.
                btnSetDriftCompensationPoint.Enabled = scanningTemplate.ShowDriftCompensationFields;
                numDriftCompensationRepeatInterval.Enabled = scanningTemplate.ShowDriftCompensationFields;
                chkEnableDriftCompensation.Checked = scanningTemplate.ShowDriftCompensationFields;
                numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
                numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;

                // The dz offset input, its check box and the four set/move plane buttons all
                // follow EnableAutoFocusDZOffset.
                numAFOffset.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;

                btnSetImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnSetFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;

                // Slice spacing is the scan range divided by the slice count, e.g. 20 / 10 gives
                // "dz = 2.0 µm". Decimal division throws DivideByZeroException if the slice count
                // is 0.
                double distance = (double)(numAFScanRange.Value / numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", distance);

                // Free disk space is measured on the drive holding mediaPath. Rest time and total
                // run time are then recalculated for the monitor.
                SetFreeSpaceOnDriveToMonitor(mediaPath);
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();

                // ZUseMode is set to 1 only when the global flag is true; otherwise the template
                // keeps its current mode.
                if (RenvaVel.Common.GlobalVariable.SetZUSEModeInApplication == true)
                    scanningTemplate.ZUseMode = 1;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex);
                // Logs at error level through the template, with a stack trace that includes file
                // and line information.
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "InitControl", ex, new StackTrace(true));
                // Re-enables redraw in case the failure happened while it was still switched off.
                scanningTemplate.EnableControlRedraw = true;
            }
        }
        //--------------------------------------------------------------------------------------------------
        [IsTested]
        [Author("John Doe", Version = 2, Date = "04.06.2009")]
        public void SetCurrentScanFieldMonitor(int slideNo, int xWell, int yWell, int xField, int yField,
            string status, int loop, int totalCountOfFrames, int countOfFramesAcquired)
        {
            // A bad index or missing entry in Matrix.Data lands in the empty catch. The monitor is
            // then left unchanged, and the free space update is skipped for that call.
            try
            {
                // Indices are applied in the order slide, well X, well Y, field X, field Y,
                // matching the parameter order.
                ScanField field = scanningTemplate.Matrix.Data[slideNo][xWell][yWell][xField][yField];
                // When monitor updates are disabled, the text and bar values are skipped, but free
                // space is still refreshed below.
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.ValueScanStatus = status;
                    monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", field.FieldX, field.FieldY);
                    monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", field.WellX, field.WellY);
                    monitor.ValueScanJob = string.Format("{0}", field.JobName);

                    // Field coordinates are stored in meters and shown in microns, e.g. 0.0125 m
                    // gives "12500 µm".
                    monitor.ValueCurrentXPosition = string.Format("{0} µm", field.FieldXCoordinate * MeterToMicrons);
                    monitor.ValueCurrentYPosition = string.Format("{0} µm", field.FieldYCoordinate * MeterToMicrons);
                    monitor.ValueCurrentZPosition = string.Format("{0} µm", field.FieldZCoordinate * MeterToMicrons);

                    // Shows frames acquired over frames planned, e.g. 40 of 120 gives "40 / 120".
                    monitor.ValueTotalCountOfImages = string.Format("{0} / {1}", countOfFramesAcquired, totalCountOfFrames);

                    // The loop bar runs from 0 to the loop count currently in numCountLoops and
                    // shows the loop number without a percentage.
                    monitor.LoopStatusBarMaximum = (double)numCountLoops.Value;
                    monitor.LoopStatusBarMinimum = 0;
                    monitor.LoopStatusBarValue = loop;
                    monitor.LoopStatusBarShowPercent = false;

                    // The overall bar counts frames from 0 to totalCountOfFrames and shows a
                    // percentage, e.g. 30 of 120 is 25 %.
                    monitor.WholeStatusBarMaximum = totalCountOfFrames;
                    monitor.WholeStatusBarMinimum = 0;
                    monitor.WholeStatusBarValue = countOfFramesAcquired;
                    monitor.WholeStatusBarShowPercent = true;
                }
                // Runs on every successful lookup, whether or not monitor updates are enabled.
                SetFreeSpaceOnDriveToMonitor(mediaPath);
            }
            catch
            {
            }
        }
        #endregion

        #region _EventHandler_

        //--------------------------------------------------------------------------------------------------
        [IsTested]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        private void OnAutofocusJobSelection(object sender, System.EventArgs e)
        {
        }

        #endregion
    }
}
