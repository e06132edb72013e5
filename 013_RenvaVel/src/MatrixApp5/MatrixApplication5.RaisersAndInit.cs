using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;

namespace RenvaVel.MatrixApp5
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class MatrixApplication5 : UserControl
    {
        #region - Construction -
        
        [Author("Alex Example", Version = 1, Date = "22.05.2009")]
        [IsTested]
        public MatrixApplication5()
        {
            InitializeComponent();
        }

        #endregion - Construction -

        #region - Variables - 
        
        private Common.Enumerations.EMatrixApp thisApp = Common.Enumerations.EMatrixApp.eMatrixApplication5;

        /// <summary>
        /// Fixed factors between meters and microns, 1 m = 1,000,000 µm.
        /// </summary>
        private readonly double MicronsToMeter = 1e-06;
        private readonly double MeterToMicrons = 1e+06;

        private string currentExperimentFolder = String.Empty;
        private string mediaPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        private string helpFileName = String.Empty;
        
        #endregion - Variables - 

        #region - Events / Delegates - 
       
        /// <summary>
        /// A global event handler ActionEvent
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types"),
        Browsable(true)]
        public event ActionEventHandler ActionEvent;
        /// <summary>
        /// Raises ActionEvent with this control as sender; with no subscribers nothing happens.
        /// </summary>
        public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            // test if there are any subscribers
            if (ActionEvent != null)
            {
                ActionEvent(this, new MatrixActionArgs(matrixAction, matrixActionData));
            }
        }
        
        /// <summary>
        /// An event handler for the control button btnLoadTemplate
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event onto any pre - defined load template button"),
        Browsable(true)]
        public event EventHandler ButtonSelectTemplateClick;
        /// <summary>
        /// This handler and the On... methods below pass the original sender and arguments straight
        /// on, and do nothing when the event has no subscribers.
        /// </summary>
        public void OnButtonSelectTemplateClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonSelectTemplateClick != null)
            {
                ButtonSelectTemplateClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for mode Design Click
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event on any of the design mode buttons"),
        Browsable(true)]
        public event EventHandler ButtonDesignModeClick;
        public void OnButtonDesignModeClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonDesignModeClick != null)
            {
                ButtonDesignModeClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for load, save and print
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event on any of the load, save ore print buttons"),
        Browsable(true)]
        public event EventHandler ButtonLoadSavePrintClick;
        public void OnButtonLoadSavePrintClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLoadSavePrintClick != null)
            {
                ButtonLoadSavePrintClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for the control button btnAsignWellJob
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the assign Job button"),
        Browsable(true)]
        public event EventHandler ButtonAssignScanJobClick;
        public void OnButtonAssignScanJobClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonAssignScanJobClick != null)
            {
                ButtonAssignScanJobClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for the delete selected jobs button
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the delete selection button"),
        Browsable(true)]
        public event EventHandler DeleteJobsFromSelectionClick;
        public void OnDeleteJobsFromSelectionClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (DeleteJobsFromSelectionClick != null)
            {
                DeleteJobsFromSelectionClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for the control button btnSetFocusMapPt
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the Create Focus Map button"),
        Browsable(true)]
        public event EventHandler ButtonCreateFocusMapClick;
        public void OnButtonCreateFocusMapClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonCreateFocusMapClick != null)
            {
                ButtonCreateFocusMapClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler to learn the start co-ordinates (or move to)
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start co-ordinates (or moveto)"),
        Browsable(true)]
        public event EventHandler ButtonLearnMoveStartPtClick;
        public void OnButtonLearnMoveStartPtClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLearnMoveStartPtClick != null)
            {
                ButtonLearnMoveStartPtClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler to learn the distance of the wells (or move to)
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click to learn the distance of the wells (or move to)"),
        Browsable(true)]
        public event EventHandler ButtonLearnMoveWellDistanceClick;
        public void OnButtonLearnMoveWellDistanceClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLearnMoveWellDistanceClick != null)
            {
                ButtonLearnMoveWellDistanceClick(sender, e);
            }

        }
        
        /// <summary>
        /// An event handler to learn the distance of the fields (or move to)
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click to learn the distance of the fields (or move to)"),
        Browsable(true)]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;
        public void OnButtonLearnMoveFieldDistanceClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLearnMoveFieldDistanceClick != null)
            {
                ButtonLearnMoveFieldDistanceClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for the control button btnStartScan
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start scan button"),
        Browsable(true)]
        public event EventHandler ButtonStartScanClick;
        public void OnButtonStartScanClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonStartScanClick != null)
            {
                ButtonStartScanClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler for the control button btnPauseScan
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the pause scan button"),
        Browsable(true)]
        public event EventHandler ButtonPauseScanClick;
        public void OnButtonPauseScanClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonPauseScanClick != null)
            {
                ButtonPauseScanClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler for the control button btnStopScan
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the stop scan button"),
        Browsable(true)]
        public event EventHandler ButtonStopScanClick;
        public void OnButtonStopScanClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonStopScanClick != null)
            {
                ButtonStopScanClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler for the autofocus test scan button
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the autofocus test scan button"),
        Browsable(true)]
        public event EventHandler ButtonTestAutofocusClick;
        public void OnButtonTestAutofocusClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonTestAutofocusClick != null)
            {
                ButtonTestAutofocusClick(sender, e);
            }

        }
        
        /// <summary>
        /// An event handler when the user changes anything on the autofocus selection radio button
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start scan button"),
        Browsable(true)]
        public event EventHandler AutofocusJobSelectionChanged;
        public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (AutofocusJobSelectionChanged != null)
            {
                AutofocusJobSelectionChanged(sender, e);
            }

        }

        /// <summary>
        /// An event handler for the control button btnLiveScan
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the live scan button"),
        Browsable(true)]
        public event EventHandler ButtonLiveScanClick;
        public void OnButtonLiveScanClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLiveScanClick != null)
            {
                ButtonLiveScanClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler for the control button btnSaveTemplate
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start scan button"),
        Browsable(true)]
        public event EventHandler ButtonSaveTemplateClick;
        public void OnButtonSaveTemplateClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonSaveTemplateClick != null)
            {
                ButtonSaveTemplateClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler for the control button btnLoadTemplate
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start scan button"),
        Browsable(true)]
        public event EventHandler ButtonLoadTemplateClick;
        public void OnButtonLoadTemplateClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLoadTemplateClick != null)
            {
                ButtonLoadTemplateClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler for the control button btnSaveCurrentXYZ
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field"),
        Browsable(true)]
        public event EventHandler ButtonLearnCurrentXYZClick;
        public void OnButtonLearnCurrentXYZClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLearnCurrentXYZClick != null)
            {
                ButtonLearnCurrentXYZClick(sender, e);
            }

        }

        /// <summary>
        /// An event handler if any of the radio buttons f focus mode have been checked
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event as soon a new focus map pattern has been selected"),
        Browsable(true)]
        public event EventHandler ButtonFocusMapPatternClick;
        public void OnButtonFocusMapPatternClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonFocusMapPatternClick != null)
            {
                ButtonFocusMapPatternClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for the drift compensation button
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event as soon a new focus map pattern has been selected"),
        Browsable(true)]
        public event EventHandler ButtonDriftCompensationClick;
        public void OnButtonDriftCompensationClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonDriftCompensationClick != null)
            {
                ButtonDriftCompensationClick(sender, e);
            }
        }

        /// <summary>
        /// An event handler for setting all z to zero
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected"),
        Browsable(true)]
        public event EventHandler ButtonSetAllZZeroClick;
        public void OnButtonSetAllZZeroClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonSetAllZZeroClick != null)
            {
                ButtonSetAllZZeroClick(sender, e);
            }
        }

        /// <summary>
        /// A new event handler for the control button to init all z values with the current selected z
        /// </summary>
        [Author("Alex Example", Version = 2, Date = "27.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position "),
        Browsable(true)]
        public event EventHandler ButtonSetZCurrentToAll;
        public void OnButtonSetZCurrentToAll(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonSetZCurrentToAll != null)
            {
                ButtonSetZCurrentToAll(sender, e);
            }
        }

        /// <summary>
        /// A new event handler for the control button to init z well values with the current selected z
        /// </summary>
        [Author("Alex Example", Version = 2, Date = "27.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position "),
        Browsable(true)]
        public event EventHandler ButtonSetZCurrentToWell;
        public void OnButtonSetZCurrentToWell(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonSetZCurrentToWell != null)
            {
                ButtonSetZCurrentToWell(sender, e);
            }
        }

        /// <summary>
        /// An event handler for the control button btnSaveCurrentXYZ (new algorithm)
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(Application Events)"),
        Description("Set the current selected z- value to all scan fields within this well")]
        [Browsable(true)]
        public event EventHandler ButtonLearnCurrentXYZ;
        /// <summary>
        /// Raises ButtonLearnCurrentXYZ, which is a separate event from ButtonLearnCurrentXYZClick.
        /// </summary>
        public void OnLearnCurrentXYZClick(object sender, EventArgs e)
        {
            // test if there are any subscribers
            if (ButtonLearnCurrentXYZ != null)
            {
                ButtonLearnCurrentXYZ(sender, e);
            }

        }

        #endregion - Events / Delegates -

        #region - Methods -

        /// <summary>
        /// Copies the scanning template's wells, fields, start points, autofocus, drift, tracking
        /// and time-loop settings into the inputs, then updates the monitor. Each numeric input
        /// throws if the value falls outside its range, which stops the rest of the load.
        /// </summary>
        [Author("Alex Example", Version = 3, Date = "17.03.2010")]
        [IsTested]
        public void InitControl()
        {
            try
            {
                // Redraw stays off while the grid settings are copied into the inputs and is
                // turned back on before the refresh, or by the catch after an exception.
                scanningTemplate.EnableControlRedraw = false;
                scanningTemplate.MatrixMainAppType = EMATRIXMAINAPPTYPE.eMatrixApp;
                chkEnableIndividualFieldCount.Checked = scanningTemplate.EnableIndividualWellScanFieldCount;
                numCountWellsX.Value = scanningTemplate.CountOfWellsX;
                numCountWellsY.Value = scanningTemplate.CountOfWellsY;
                numFieldDistanceX.Value = scanningTemplate.ScanFieldDistanceX;
                numFieldDistanceY.Value = scanningTemplate.ScanFieldDistanceY;
                numWellDistanceX.Value = scanningTemplate.WellsDistanceX;
                numWellDistanceY.Value = scanningTemplate.WellsDistanceY;
                numWellHeight.Value = scanningTemplate.FixHeigthOfWell;
                numWellWidth.Value = scanningTemplate.FixWidthOfWell;

                // In individual field count mode the field counts are read from the first well,
                // Well[0][0][0], so the matrix must hold at least one well or the indexer fails.
                if (chkEnableIndividualFieldCount.Checked)
                {
                    // must set an individual object because scanningTemplate.fixwidth... 
                    // does not apply to numeric values stored within the data grid
                    numCountFieldsX.Value = scanningTemplate.Matrix.Well[0][0][0].XCountOfFields;
                    numCountFieldsY.Value = scanningTemplate.Matrix.Well[0][0][0].YCountOfFields;
                }
                else
                {
                    numCountFieldsX.Value = scanningTemplate.CountOfScanFieldsX;
                    numCountFieldsY.Value = scanningTemplate.CountOfScanFieldsY;
                }
                scanningTemplate.EnableControlRedraw = true;
                scanningTemplate.Refresh();

                // show the current selected start point
                numStartPtX.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;
                numStartPtX2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;

                // initial
                numDistanceWellX.Value = (decimal)scanningTemplate.ScanWellStageDistanceX;
                numDistanceWellY.Value = (decimal)scanningTemplate.ScanWellStageDistanceY;
                numDistanceFieldX.Value = (decimal)scanningTemplate.ScanFieldStageDistanceX;
                numDistanceFieldY.Value = (decimal)scanningTemplate.ScanFieldStageDistanceY;

                // time looper
                numCountLoops.Value = scanningTemplate.ExperimentLoopCount;

                // track setup
                numTrackAdaptiveThreshold.Value = scanningTemplate.TrackAdaptiveThreshold;
                numTrackSmallObjects.Value = scanningTemplate.TrackSizeOfSmallObject;
                chkTrackRemoveBoundaryObjects.Checked = scanningTemplate.EnableTrackRemoveBoundaryObjects;
                chkTrackRemoveSmallObjects.Checked = scanningTemplate.EnableTrackRemoveSmallObjects;
                chkEnableTracking.Checked = scanningTemplate.EnableTracking;

                // A stored repeat interval of zero is shown as 1 instead, so the input never
                // displays zero; any non-zero value is shown unchanged.
                decimal driftRepeatInterval = (decimal)scanningTemplate.DriftRepeatInterval;
                if (driftRepeatInterval != 0m)
                {
                    numDriftCompensationRepeatInterval.Value = driftRepeatInterval;
                }
                else
                {
                    numDriftCompensationRepeatInterval.Value = 1;
                }

                // auto focus properties
                numAFPointDesity.Value = (decimal)scanningTemplate.AutoFocusScanFieldInterval;
                numAFCountSlices.Value = (decimal)scanningTemplate.AutoFocusSliceCount;
                numAFScanRange.Value = (decimal)scanningTemplate.AutoFocusScanRange;
                numAFOffset.Value = (decimal)scanningTemplate.AutoFocusDzOffset;
                chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;

                // default mode -> local field count settings
                scanningTemplate.ContextType = ECONTEXTTYPE.eLocalScanFieldCount;

                scanningTemplate.EnableContextMenu = true;
                scanningTemplate.ColorInActiveScanField = Color.Gray;
                scanningTemplate.DrawWellOutlineIfSelected = true;
                scanningTemplate.ColorWellOutlineSelected = Color.Lime;
                scanningTemplate.ColorWellOutlineSelected2 = Color.Gold;

                // The monitor shows the counts as "assigned / total", e.g. "12 assigned / 96
                // total", and the status bar maximum is the assigned count.
                string assigned = scanningTemplate.TotalAssignedJobs.ToString();
                string total = scanningTemplate.TotalCountOfFields.ToString();
                monitor.ValueTotalCountOfFields = String.Format("{0} assigned / {1} total", assigned, total);

                // update the monitor status bar
                monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;

                // Only Rectangle and Oval set the draw style buttons; any other shape leaves both
                // buttons as they were.
                if (scanningTemplate.ScanFieldShapeDesign == ScanFieldShape.Rectangle)
                {
                    btnDrawStyle2.ButtonOn = false;
                    btnDrawStyle.ButtonOn = false;
                }

                if (scanningTemplate.ScanFieldShapeDesign == ScanFieldShape.Oval)
                {
                    btnDrawStyle2.ButtonOn = true;
                    btnDrawStyle.ButtonOn = true;
                }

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

                // Rubber band selection is turned on in the template while both rubber band
                // buttons are shown off.
                scanningTemplate.EnableRubberBand = true;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;

                // this should set always the current scan area to zero
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                // set the time distance
                Double converted = Convert.ToDouble(scanningTemplate.ExperimenTimeDistance);
                TimeSpan t = TimeSpan.FromSeconds(converted);

                numTimeRepeatH.Value = t.Hours;
                numTimeRepeatM.Value = t.Minutes;
                numTimeRepeatS.Value = t.Seconds;

                // Both drift compensation inputs are enabled, and the checkbox is set, from the
                // same template flag, so all three always agree after this step.
                btnSetDriftCompensationPoint.Enabled = scanningTemplate.ShowDriftCompensationFields;
                numDriftCompensationRepeatInterval.Enabled = scanningTemplate.ShowDriftCompensationFields;
                chkEnableDriftCompensation.Checked = scanningTemplate.ShowDriftCompensationFields;

                // calculate and show the auto focus dz value
                double dz = (double)(numAFScanRange.Value / numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);

                // init and setup the monitor control
                SetFreeSpaceOnDriveToMonitor(mediaPath);

                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();

                // Z workaround with stage speed of ....
                // The idea is: 
                // - the stage speed should act as a delay function (to not need to stop the stage this will cause problems with the 
                // - motor stop making some noise (don't want that ...).
                // - currently the fastest speed on the Z is 3 -> this is that slow, that the middle state is still visible
                // - if we slow down XY we can also get that fast. But that would give us a time of about 5 min for one plate 
                // - (instead of 4 min. - which is more than okay)
                // - to get that appoached we must issue the command Z 4:U 1, .. and when we want to go fast again (while in 
                // - scan mode) we must issue again Z 4:U :S then
                if (GlobalVariable.SetZUSEModeInApplication)
                {
                    scanningTemplate.ZUseMode = 1;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.log_error, "InitControl", ex, new StackTrace(0, true));
                scanningTemplate.EnableControlRedraw = true;
            }
        }

        #endregion - Methods -
    }
}
