/*
 * Drives the mosaic application's calibration panel. InitControl copies scanningTemplate's stored
 * settings into the numeric fields, checkboxes and buttons, the handlers push user edits back into
 * the template, and SetCurrentScanFieldMonitor shows scan progress on the monitor. Lengths appear
 * in micrometres on screen and are handed to the template in metres through the two conversion
 * constants. The mosaic rectangle is kept as two corners, mosaicMeasPt1 and mosaicMeasPt2, which
 * are learned from the stage or edited through width, height and boundary buttons. After each such
 * change the code calls CalculateRectangleMosaicArea, UpdateGUIElements and CalculateMosaic, in
 * that order. InitControl has to run after the constructor before any field shows template values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;

using EvvaTra;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;


using RenvaVel.Common;
using System.IO.Ports;


namespace RenvaVel.MosaicApp1
{
    [DesignerAttribute( "System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof( System.ComponentModel.Design.IDesigner ) )]
    public partial class MosaicApplication1 : UserControl
    {
        #region field definitions
        /// <summary>
        /// When false, edits to numMosaicImgWidth or numMosaicImgHeight neither move mosaicMeasPt2
        /// nor recompute the mosaic. btnResetMosaicSize sets it back to true.
        /// </summary>
        bool refreshMosaicSize          = true;
        /// <summary>
        /// The button handler sets this to false around each recomputation and back to true
        /// afterwards, so any code that reads it can tell a recompute triggered from a button is in
        /// progress.
        /// </summary>
        bool forwardOnActionEvent       = true;
        bool selectLiveJobChecked       = true;

        /// <summary>
        /// Top-left corner of the measured mosaic rectangle. InitControl seeds it from the current
        /// stage position, and the learn, left and top boundary buttons overwrite it.
        /// </summary>
        XYPoint mosaicMeasPt1           = new XYPoint( 0.0, 0.0 );
	    /// <summary>
	    /// Opposite corner of the rectangle. InitControl sets it to mosaicMeasPt1 plus the mosaic
	    /// width and height, and the learn-end, right and bottom boundary buttons overwrite it.
	    /// </summary>
	    XYPoint mosaicMeasPt2           = new XYPoint( 0.0, 0.0 );

        MosaicDataRect mosaic = new MosaicDataRect( new XYPoint( 0, 0 ), new XYPoint( 0, 0 ), new XYPoint( 0, 0 ), 0.0, 0.0, 0.0, false );

        bool isSP5                      = true;
        /// <summary>
        /// Guards the width write in the EndX branch of OnCalibrationValueChanged. It is false only
        /// while the single-image-width branch runs, so a nested EndX change arriving during that
        /// branch cannot resize the mosaic width.
        /// </summary>
        bool updateMosImgWidth          = true;
        bool updateMosImgHeight         = true;

        // assigned app type
        Common.Enumerations.EMatrixApp thisApp = RenvaVel.Common.Enumerations.EMatrixApp.eMosaicApplication1;

        /// <summary>
        /// Capability flags. canDoCAM and canDoPump decide whether InitControl copies EnableCAM and
        /// EnablePump from the template into their checkboxes.
        /// </summary>
        private bool canDoFlipImage = true;
        private bool canDoAutofocus = true;
        private bool canDoDriftCompensation = true;
        private bool canDoTracking = true;
        private bool canDoCAM = true;
        private bool canDoPump = true;        

        string currentExperimentFolder  = string.Empty;
        /// <summary>
        /// The monitor reports the free space of the drive this path is on.
        /// </summary>
        string mediaPath                = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        string helpFileName             = string.Empty;
        #endregion

        #region constants definitions
        /// <summary>
        /// Fields show micrometres and the template calibration calls take metres. For example, 250
        /// µm times this factor gives 0.00025 m; MeterToMicrons reverses the conversion.
        /// </summary>
        readonly double MicronsToMeter  = 0.000001;
        readonly double MeterToMicrons  = 1000000;
        #endregion

        #region c'tor / d'tor definitions
        /// <summary>
        /// Only builds the child controls. The template's values reach the fields once InitControl
        /// is called.
        /// </summary>
        [IsTested]
	    [Author("Alex Sample", Version = 1, Date = "22.05.2009")]
	    public MosaicApplication1()
        {
            InitializeComponent();
        }
        #endregion

        #region init functions
        /// <summary>
        /// Initializes the form and all sub controls
        /// </summary>
        [Author("Alex Sample", Version = 3, Date = "17.03.2010")]
        [IsTested]
        public void InitControl()
        {
            // Any exception in this block lands in the catch below. That includes a
            // NumericUpDown.Value setter throwing because a template value lies outside the
            // control's range.
            try
            {
                // Redraw stays off while dozens of template properties are set, so the template is
                // not repainted for each one. It is turned back on, with a single Refresh, near
                // the end or in the catch.
                scanningTemplate.EnableControlRedraw = false;

                scanningTemplate.MatrixMainAppType = EvvaTra.ScanningTemplate.EMATRIXMAINAPPTYPE.eMosaicApplication1;

                this.CalibrationDataToNumFields(0, 0, 0);
                
                this.numCountFieldsX.Value          = scanningTemplate.CountOfScanFieldsX;
                this.numCountFieldsY.Value          = scanningTemplate.CountOfScanFieldsY;    
                this.numCountWellsX.Value           = scanningTemplate.CountOfWellsX;
                this.numCountWellsY.Value           = scanningTemplate.CountOfWellsY; 
                // Writes zero into the template's scan field distances rather than reading them
                // into the fields.
                this.scanningTemplate.ScanFieldDistanceX = 0; this.scanningTemplate.ScanFieldDistanceY = 0;
                this.numWellDistanceX.Value = scanningTemplate.WellsDistanceX; this.numWellDistanceY.Value = scanningTemplate.WellsDistanceY;
                numWellHeight.Value = scanningTemplate.FixHeigthOfWell; numWellWidth.Value = scanningTemplate.FixWidthOfWell;                           
                this.numStartPtX.Value              = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                this.numStartPtY.Value              = (decimal)scanningTemplate.ScanFieldStageStartPositionY;
                this.numStartPtX2.Value             = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                this.numStartPtY2.Value             = (decimal)scanningTemplate.ScanFieldStageStartPositionY;
                this.numDistanceWellX.Value         = (decimal)scanningTemplate.ScanWellStageDistanceX;
                this.numDistanceWellY.Value         = (decimal)scanningTemplate.ScanWellStageDistanceY;
                this.numDistanceFieldX.Value        = (decimal)scanningTemplate.ScanFieldStageDistanceX;
                this.numDistanceFieldY.Value        = (decimal)scanningTemplate.ScanFieldStageDistanceY;
                // A stored interval of zero is shown as 1. The same replacement is made for the
                // pump interval below.
                decimal intervalDrift = (decimal)scanningTemplate.DriftRepeatInterval;
                if ( ( intervalDrift ) != 0 )
                {
                    this.numDriftCompensationRepeatInterval.Value = intervalDrift;
                }
                else
                {
                    this.numDriftCompensationRepeatInterval.Value = 1;
                }
                this.numPumpDelay.Value = (decimal) scanningTemplate.PumpDelay;
                this.numPumpTime.Value = (decimal)scanningTemplate.PumpTime;
                int intervalPump = scanningTemplate.PumpRepeatInterval;
                if (intervalPump != 0)
                {
                    this.numPumpRepeatInterval.Value = (decimal)scanningTemplate.PumpRepeatInterval;
                }
                else
                {
                    this.numPumpRepeatInterval.Value = 1;
                }

                // A stored slice count below the control's Minimum is raised to that Minimum, and
                // the scan range below is handled the same way. No upper bound is checked.
                if (scanningTemplate.DriftSliceCount >= (double)this.numDriftCountSlices.Minimum)
                {
                    this.numDriftCountSlices.Value = (decimal) scanningTemplate.DriftSliceCount;
                }
                else
                {
                    this.numDriftCountSlices.Value = this.numDriftCountSlices.Minimum;
                }

                if( scanningTemplate.DriftScanRange >= (double)this.numDriftScanRange.Minimum )
                {
                    this.numDriftScanRange.Value = (decimal)scanningTemplate.DriftScanRange;
                }
                else
                {
                    this.numDriftScanRange.Value = this.numDriftScanRange.Minimum;
                }

                if (canDoCAM)
                {
                    this.chkCAMEnabled.Checked = scanningTemplate.EnableCAM;
                }
                
                if (canDoPump)
                {
                    this.chkPumpEnabled.Checked = scanningTemplate.EnablePump;
                }
                // Runs whether or not canDoPump is set, so the pump controls always follow the
                // checkbox state.
                this.EnablePumpControls(this.chkPumpEnabled.Checked);
                
                // Only the individual pattern changes the buttons: the four standard and
                // corner-point buttons are switched off and the individual one on. For any other
                // pattern the buttons keep their current state.
                if( scanningTemplate.AutoFocusPattern == EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eIndividual )
                {
                    this.btnStandardAFScanFieldPattern.ButtonOn     =
                    this.btnCornerPointAFScanFieldPattern.ButtonOn  =
                    this.btnStandardAFWellPattern.ButtonOn          =
                    this.btnCornerPointAFWellPattern.ButtonOn       = false;

                    this.btnIndividualAFScanFieldPattern.ButtonOn = true;
                    this.EnableIndividualAFPoints(false);
                }
                this.numCountLoops.Value = scanningTemplate.ExperimentLoopCount;
                this.numAFPointDesity.Value = scanningTemplate.AutoFocusScanFieldInterval;
                this.numAFCountSlices.Value = scanningTemplate.AutoFocusSliceCount;
                this.numAFScanRange.Value = (decimal)scanningTemplate.AutoFocusScanRange;
                // new added z correction
                this.numAFOffset.Value = (decimal)scanningTemplate.AutoFocusDzOffset;
                this.chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset; // here we need to know if the offset is used or not

                scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.eWells;
                scanningTemplate.EnableContextMenu = true;
                scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Gray;

                // first time init of the values to show the correct 
                // amount of jobs for aquisition
                string actCountOfJobs       = scanningTemplate.TotalAssignedJobs.ToString();
                string actCountOfTotalField = scanningTemplate.TotalCountOfFields.ToString();
                // Produces text such as "12 assigned / 96 total" from the template's job and field
                // counts.
                monitor.ValueTotalCountOfFields = string.Format( "{0} assigned / {1} total", actCountOfJobs, actCountOfTotalField );

                // adjust the max val
                this.monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;

                //set the height that the description shoud be starting from 
                //from bottom with the calibrated wells.
                scanningTemplate.AgendaYPosition = 0;

                // Both flip buttons are set to the same state, so the two tabs always agree on
                // FlipText.
                if (!scanningTemplate.FlipText) 
                {
                    // mm set both buttons to the flip status
                    btnFlipWellText2.ButtonOn = false;
                    btnFlipWellText.ButtonOn = false;
                }
                else
                {
                    this.btnFlipWellText2.ButtonOn = true;
                    btnFlipWellText.ButtonOn = true;
                }
                
                // The template starts with rubber-band selection enabled, while all three toggle
                // buttons start released but clickable.
                scanningTemplate.EnableRubberBand = true;
                btnEnableRubberBand3.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand3.Enabled = true;
                btnEnableRubberBand2.Enabled = true;
                btnEnableRubberBand.Enabled = true;

                // update the default current values
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                // The stored interval is in seconds and is split into hours, minutes and seconds.
                // For example, 3725 s gives 1 h, 2 m and 5 s. TimeSpan.Hours only covers 0 to 23,
                // so 90000 s shows as 1 h 0 m 0 s.
                double timeRepeatTotalSeconds = System.Convert.ToDouble(scanningTemplate.ExperimenTimeDistance);
                System.TimeSpan timeRepeat = TimeSpan.FromSeconds( timeRepeatTotalSeconds );

                numTimeRepeatH.Value = timeRepeat.Hours;
                numTimeRepeatM.Value = timeRepeat.Minutes;
                numTimeRepeatS.Value = timeRepeat.Seconds;

                // The drift-compensation checkbox and its point and interval controls all follow
                // ShowDriftCompensationFields. The slice and range fields then follow the
                // checkbox.
                btnSetDriftCompensationPoint.Enabled = scanningTemplate.ShowDriftCompensationFields;
                numDriftCompensationRepeatInterval.Enabled = scanningTemplate.ShowDriftCompensationFields;
                chkEnableDriftCompensation.Checked = scanningTemplate.ShowDriftCompensationFields;
       
                numDriftCountSlices.Enabled = this.chkEnableDriftCompensation.Checked;
                numDriftScanRange.Enabled = this.chkEnableDriftCompensation.Checked;
                numAFOffset.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
                chkDzOffset.Checked = this.scanningTemplate.EnableAutoFocusDZOffset;
                
                // The four plane buttons are usable only when the autofocus dz offset is enabled.
                btnSetImagePlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
                btnSetFocusPlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToImagePlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToFocusPlane.Enabled = this.scanningTemplate.EnableAutoFocusDZOffset;

                btnEnableRubberBand.Enabled = true;
                btnEnableRubberBand2.Enabled = true;
                btnEnableRubberBand3.Enabled = true;

                // The slice step is the scan range divided by the slice count. For example, 20 /
                // 10 shows "dz = 2.0 µm". A count of 0 makes the decimal division throw, which
                // ends in the catch.
                double dz = (double)(numAFScanRange.Value / numAFCountSlices.Value);
                lbldz.Text = string.Format( "dz = {0:#0.0} µm", dz );

                // Redraw is still off at this point. Both monitor updates run before the single
                // Refresh below.
                SetFreeSpaceOnDriveToMonitor( mediaPath );
                SetEstimatedRunTimeToMonitor();

                scanningTemplate.EnableControlRedraw = true;
                scanningTemplate.Refresh();
            
                // A global setting forces ZUseMode 1 on the template after the refresh.
                if( GlobalVariable.SetZUSEModeInApplication )
                {
                    scanningTemplate.ZUseMode = 1;
                }

                // first init of the measure time for the mosaic pts --- mosac
                this.mosaicMeasPt1 = this.GetCurrentStagePosition();
                // The initial rectangle spans the current mosaic width and height from the stage
                // position.
                this.mosaicMeasPt2.X = this.mosaicMeasPt1.X + (double)this.numMosaicImgWidth.Value;
                this.mosaicMeasPt2.Y = this.mosaicMeasPt1.Y + (double)this.numMosaicImgHeight.Value;

                // first init of the mosaic calculation  --- mosaic
                CalculateRectangleMosaicArea();
                // This is the fixed order used after every rectangle change in this class: area
                // first, then the GUI, then the mosaic.
                UpdateGUIElements();
                CalculateMosaic();
            }
            catch(Exception ex)
            {
                // The error is written to the console and to the template's log with the current
                // stack trace.
                Console.WriteLine(ex);

                this.scanningTemplate.OnLogDetailsEvent( EvvaTra.ScanningTemplate.ELogLevel.Error, "InitControl", ex, new StackTrace( 0, true ) );
                // Restores redraw that was switched off at the start, because an exception would
                // otherwise leave the template frozen.
                this.scanningTemplate.EnableControlRedraw = true;
            }
        }
        #endregion

        #region events functions

        /// <summary>
        /// write in the monitor current status parameters
        /// </summary>
        [Author("Alex Sample", Version = 2, Date = "04.06.2009")]
        [IsTested]
        public void SetCurrentScanFieldMonitor
            (int slideNo, int xWell, int yWell, int xField, int yField, string status, int loop
            ,int totalCountOfFrames, int countOfFramesAcquired)
        {
            // get parameters
            try
            {
                // The matrix is indexed by slide, well X, well Y, field X and field Y. A bad index
                // throws and is swallowed by the empty catch, leaving the monitor unchanged.
                ScanField current = scanningTemplate.Matrix.Data[slideNo][xWell][yWell][xField][yField];

                // set values to monitor
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.ValueScanStatus = status;
                    monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", current.FieldX, current.FieldY);
                    monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", current.WellX, current.WellY);
                    monitor.ValueScanJob = string.Format("{0}", current.JobName);

                    // Coordinates are stored in metres and shown in micrometres. For example, 0.5
                    // becomes "500000 µm".
                    monitor.ValueCurrentXPosition = string.Format("{0} µm", current.FieldXCoordinate
                                                                           * this.MeterToMicrons);
                    monitor.ValueCurrentYPosition = string.Format("{0} µm", current.FieldYCoordinate
                                                                           * this.MeterToMicrons);
                    monitor.ValueCurrentZPosition = string.Format("{0} µm", current.FieldZCoordinate 
                                                                           * this.MeterToMicrons);

                    monitor.ValueTotalCountOfImages = string.Format("{0} / {1}", countOfFramesAcquired
                                                                                , totalCountOfFrames);

                    // The loop bar runs from 0 to numCountLoops and shows no percentage. The
                    // whole-scan bar below runs from 0 to the total frame count and does show one.
                    monitor.LoopStatusBarMaximum = (double)this.numCountLoops.Value;
                    monitor.LoopStatusBarMinimum = 0;
                    monitor.LoopStatusBarValue = loop;
                    monitor.LoopStatusBarShowPercent = false;

                    // set max and min values
                    monitor.WholeStatusBarMaximum = (double)totalCountOfFrames;
                    monitor.WholeStatusBarMinimum = 0;
                    monitor.WholeStatusBarValue = (double)countOfFramesAcquired;
                    monitor.WholeStatusBarShowPercent = true;

                    // refresh the free space on harddrive
                    this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// just a function that is called but not needed in all fucnctions. it is triggered by the form
        /// aka core programm.
        /// </summary>
        [Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [IsTested]
        private void OnAutofocusJobSelection(object sender, System.EventArgs e)
        {
        }
 
        /// <summary>
        /// Each button disables or re-enables the calibration controls first. Application.DoEvents
        /// lets that change repaint before the start, stop or pause call runs.
        /// </summary>
        [IsTested]
        [Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        private void OnStartStopPauseCalibration(object sender, System.EventArgs e)
        {
            // Only EvvaTra buttons may be wired to this handler, because the cast throws for
            // anything else.
            EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;

            // start handle
            if (button == this.btnStartCalibration)
            {
                this.EnableCalibrationControls(false);
                Application.DoEvents();
                this.StartCalibrationScan(button, e);
            }

            // start handle only for manual stop
            if (button == this.btnStop2)
            {
                this.EnableCalibrationControls(true);
                Application.DoEvents();
                this.StopCalibrationScan(button, e);
            }

            if (button == this.btnPause2)
            {
                this.EnableCalibrationControls(true);
                Application.DoEvents();
                this.PauseCalibrationScan(button, e);
            }
        }

        /// <summary>
        /// on value changed like the checkbox in a text mode sharing option or others
        /// </summary>
        [IsTested]
        [Author("Alex Sample", Version = 1, Date = "30.06.2009")]
        private void OnCalibrationValueChanged2(object sender, EventArgs e)
        {
            // Do the calculations if we are not loading anything. 
            // This prevents this method being re-run for every single control that 
            // loads its value from the Saved settings;
            if (this.isLoading)
                return;

            // Any sender that is not a CheckBox makes this cast throw. Only chkFlipImage is acted
            // on, and its state is applied to all wells with index 0.
            CheckBox chkbox = (CheckBox)sender;
            // set image orientation
            if (chkbox == this.chkFlipImage)
            {
                scanningTemplate.MosaicCalibrationFlipImageToAllWells(
                    0, this.chkFlipImage.Checked);
            }
        }

        /// <summary>
        /// called if the value has been changed in this application.
        /// </summary>
        [Author("Alex Sample", Version = 2, Date = "30.06.2009")]
        [IsTested]
        private void OnCalibrationValueChanged(object sender, EventArgs e)
        {
            // Do the calculations if we are not loading anything. 
            // This prevents this method being re-run for every single control that 
            // loads its value from the Saved settings;
            if (this.isLoading)
                return;

            // Any sender that is not a NumericUpDown makes this cast throw. Each branch below
            // tests a specific control, and most also require keyboard focus or a learn flag.
            // Programmatic value changes made by other branches therefore do not re-run those
            // blocks.
            NumericUpDown num = (NumericUpDown)sender;

            if (num == this.numTileImgOverlapPercent && num.Focused)
            {
                // first determine overlap value then proceed
                double slideHeight = (double)this.numSingleImgHeight.Value;
                double slideWidth = (double)this.numSingleImgWidth.Value;

                // The pixel overlap is the image size times the percentage, rounded. For example,
                // 512 × 10 / 100 = 51.2 gives 51. Math.Round rounds halves to even, so 2.5 gives
                // 2.
                int dy = System.Convert.ToInt32( System.Math.Round( slideHeight * (double)this.numTileImgOverlapPercent.Value / 100.0 ) );
                int dx = System.Convert.ToInt32( System.Math.Round( slideWidth * (double)this.numTileImgOverlapPercent.Value / 100.0 ) );

                this.numTileImgOverlapX.Value = dx;
                this.numTileImgOverlapY.Value = dy;

                // mosaic update of measurement dialog
                this.CalculateRectangleMosaicArea();
                this.UpdateGUIElements();
                this.CalculateMosaic();
            }

            // Runs on a user edit, or once after the start-X learn button set its flag. The start
            // value goes to all wells in metres, and numStartPtX is read back from well [0][0][0].
            if ((num == this.numMosaicImgStartX && num.Focused) || (num == this.numMosaicImgStartX && this.onButtonLearnMosaicImgStartPointXCLicked))
            {
                scanningTemplate.MosaicCalibrationImageStartXToAllWells((int)this.thisApp, (double)this.numMosaicImgStartX.Value * this.MicronsToMeter);
                this.numStartPtX.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * this.MeterToMicrons);

                // mosaic update
                this.numMosaicImgEndX.Value = this.numMosaicImgStartX.Value + this.numMosaicImgWidth.Value;
                scanningTemplate.MosaicCalibrationImageEndXToAllWells((int)this.thisApp, (double)this.numMosaicImgEndX.Value * this.MicronsToMeter);

                this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;

                // mosaic update
                MosaicComputeCalibrationValues();

                // Clears the learn flag so later programmatic changes to this field take the focus
                // path only.
                this.onButtonLearnMosaicImgStartPointXCLicked = false;
            }

            // Mirrors the X start branch for the Y axis, using height in place of width.
            if ((num == this.numMosaicImgStartY && num.Focused) || (num == this.numMosaicImgStartY && this.onButtonLearnMosaicImgStartPointYCLicked))
            {
                scanningTemplate.MosaicCalibrationImageStartYToAllWells((int)this.thisApp, (double)this.numMosaicImgStartY.Value * this.MicronsToMeter);
                this.numStartPtY.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * this.MeterToMicrons);

                // mosaic update
                this.numMosaicImgEndY.Value = this.numMosaicImgStartY.Value + this.numMosaicImgHeight.Value;
                scanningTemplate.MosaicCalibrationImageEndYToAllWells((int)this.thisApp, (double)this.numMosaicImgEndY.Value * this.MicronsToMeter);

                this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;

                // mosaic update mosaic last call
                MosaicComputeCalibrationValues();

                this.onButtonLearnMosaicImgStartPointYCLicked = false;
            }

            // && binds tighter than ||, so this reads as (focused) or (flag set) like the start
            // branches.
            if (num == this.numMosaicImgEndX && num.Focused || (num == this.numMosaicImgEndX && this.onButtonLearnMosaicImgEndPointXCLicked))
            {
                scanningTemplate.MosaicCalibrationImageEndXToAllWells((int)this.thisApp, (double)this.numMosaicImgEndX.Value * this.MicronsToMeter);

                // here we try to catch the byg that smb. could set bad values into the numfield for the well width and height.
                if (this.numMosaicImgEndX.Value < this.numMosaicImgStartX.Value + 1) this.numMosaicImgStartX.Value--;
                // The width is the absolute span. For example, start 100 and end 600 give 500. It
                // is written back only if it is at least 1 and no single-width edit is in
                // progress.
                decimal imgSizeWidth = System.Math.Abs(this.numMosaicImgEndX.Value - this.numMosaicImgStartX.Value);
                if ((imgSizeWidth >= 1) && (updateMosImgWidth)) this.numMosaicImgWidth.Value = imgSizeWidth;

                // mosaic update
                this.MosaicComputeCalibrationValues();
                this.onButtonLearnMosaicImgEndPointXCLicked = false;
            }
            if (num == this.numMosaicImgEndY && num.Focused || (num == this.numMosaicImgEndY && this.onButtonLearnMosaicImgEndPointYCLicked))
            {
                scanningTemplate.MosaicCalibrationImageEndYToAllWells((int)this.thisApp, (double)this.numMosaicImgEndY.Value * this.MicronsToMeter);

                // here we try to catch the byg that smb. could set bad values into the numfield for the well width and height.
                if (this.numMosaicImgEndY.Value < this.numMosaicImgStartY.Value + 1) this.numMosaicImgStartY.Value--;
                decimal imgSizeHeight = System.Math.Abs(this.numMosaicImgEndY.Value - this.numMosaicImgStartY.Value);
                if ((imgSizeHeight >= 1) && (updateMosImgHeight)) this.numMosaicImgHeight.Value = imgSizeHeight;				

                // mosaic update
                MosaicComputeCalibrationValues();
                this.onButtonLearnMosaicImgEndPointYCLicked = false;
            }

            // measure rectangle update size
            if (num == this.numMosaicImgHeight && num.Focused && this.refreshMosaicSize)
            {
                this.mosaicMeasPt2.X = this.mosaicMeasPt1.X + (double)this.numMosaicImgWidth.Value;
                this.mosaicMeasPt2.Y = this.mosaicMeasPt1.Y + (double)this.numMosaicImgHeight.Value;
                // mosaic update
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            // measure rectangle update size
            if (num == this.numMosaicImgWidth && num.Focused && this.refreshMosaicSize)
            {
                this.mosaicMeasPt2.X = this.mosaicMeasPt1.X + (double)this.numMosaicImgWidth.Value;
                this.mosaicMeasPt2.Y = this.mosaicMeasPt1.Y + (double)this.numMosaicImgHeight.Value;
                // mosaic update
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            // box update for the mosaic overlap x
            if (num == this.numTileImgOverlapX && num.Focused)
            {
                // mosaic update
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            // box update for the mosaic overlap y
            if (num == this.numTileImgOverlapY && num.Focused)
            {
                // mosaic update
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            // This branch has no focus test, so it also runs when the value is set from code. The
            // height guard flag is cleared for its duration.
            if (num == this.numSingleImgHeight)
            {
                this.updateMosImgHeight = false;
                // determine the overlap thingy
                if (this.chkEnablePercent.Checked)
                {
                    // first determine overlap value then proceed
                    double slideHeight = (double)this.numSingleImgHeight.Value;
                    double slideWidth = (double)this.numSingleImgWidth.Value;

                    int dy = System.Convert.ToInt32(System.Math.Round(slideHeight * (double)this.numTileImgOverlapPercent.Value / 100.0));
                    int dx = System.Convert.ToInt32(System.Math.Round(slideWidth * (double)this.numTileImgOverlapPercent.Value / 100.0));

                    this.numTileImgOverlapX.Value = dx;
                    this.numTileImgOverlapY.Value = dy;
                }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.Refresh();


                scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells((int)this.thisApp, (double)this.numSingleImgHeight.Value * this.MicronsToMeter);

                // The field step is the image size minus the overlap. For example, 512 − 51 = 461
                // µm.
                this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;

                MosaicComputeCalibrationValues();
                this.updateMosImgHeight = true;
            }

            // Mirrors the height branch for the width, clearing updateMosImgWidth while it runs.
            if (num == this.numSingleImgWidth)
            {
                this.updateMosImgWidth = false;
                // determine the overlap thingy
                if (this.chkEnablePercent.Checked)
                {
                    // first determine overlap value then proceed
                    double slideHeight = (double)this.numSingleImgHeight.Value;
                    double slideWidth = (double)this.numSingleImgWidth.Value;

                    int dy = System.Convert.ToInt32(System.Math.Round(slideHeight * (double)this.numTileImgOverlapPercent.Value / 100.0));
                    int dx = System.Convert.ToInt32(System.Math.Round(slideWidth * (double)this.numTileImgOverlapPercent.Value / 100.0));

                    this.numTileImgOverlapX.Value = dx;
                    this.numTileImgOverlapY.Value = dy;
                }

                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                this.Refresh();

                scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells((int)this.thisApp, (double)this.numSingleImgWidth.Value * this.MicronsToMeter);
                this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
                MosaicComputeCalibrationValues();
                this.updateMosImgWidth = true;
            }

            if (num == this.numScanImgRotation)
            {
                // The rotation is passed on as entered, without the micrometre-to-metre
                // conversion.
                scanningTemplate.MosaicCalibrationRotationValueToAllWells((int)this.thisApp, (double)this.numScanImgRotation.Value);
            }

            // Reached by every NumericUpDown change that gets past isLoading, whichever branch
            // ran. It is followed by resetting the wait cursor that some branches set.
            AssignScanJobToFields();

            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Refresh();
        }

        [IsTested]
        [Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        private void OnCalibrationButtonClick(object sender, System.EventArgs e)
        {
            // Any sender that is not an EvvaTra button makes this cast throw.
            EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;

            #region mosaic
            if (button == this.btnLearnMosaicImgStartPoint)
            {
                // The learn buttons act only when focused, which limits them to real clicks.
                if (button.Focused)
                {
                    this.mosaicMeasPt1 = GetCurrentStagePosition();
                    this.mosaicMeasPt1Active = true;

                    // The mosaic buttons become usable only once both corners have been learned.
                    this.EnableMosaicButtons(this.mosaicMeasPt1Active && this.mosaicMeasPt2Active);

                    // set color of pushing button
                    if (this.mosaicMeasPt1Active)
                    {
                        // The light-blue text marks this corner as learned.
                        this.btnLearnMosaicImgStartPoint.TextColorDown = Color.FromArgb(192, 192, 255);
                        this.btnLearnMosaicImgStartPoint.TextColorUp = Color.FromArgb(192, 192, 255);
                    }

                    // update all parameters
                    if (this.mosaicMeasPt1Active && this.mosaicMeasPt2Active)
                    {
                        // The rectangle is recomputed only when both corners are known.
                        this.forwardOnActionEvent = false;

                        CalculateRectangleMosaicArea();
                        UpdateGUIElements();
                        CalculateMosaic();

                        this.forwardOnActionEvent = true;
                    }
                }
            }

            if (button == this.btnLearnMosaicImgEndPoint)
            {
                if (button.Focused)
                {
                    this.mosaicMeasPt2 = GetCurrentStagePosition();
                    this.mosaicMeasPt2Active = true;

                    this.EnableMosaicButtons(this.mosaicMeasPt1Active && this.mosaicMeasPt2Active);

                    // standard add to center of field
                    double addYaxis = (double)this.numSingleImgHeight.Value - (double)this.numTileImgOverlapY.Value;
                    double addXaxis = (double)this.numSingleImgWidth.Value - (double)this.numTileImgOverlapX.Value;

                    this.mosaicMeasPt2.Y += addYaxis;
                    this.mosaicMeasPt2.X += addXaxis;

                    // set color of pushing button
                    if (this.mosaicMeasPt2Active)
                    {
                        this.btnLearnMosaicImgEndPoint.TextColorDown = Color.FromArgb(192, 192, 255);
                        this.btnLearnMosaicImgEndPoint.TextColorUp = Color.FromArgb(192, 192, 255);
                    }

                    // update all parameters
                    if (this.mosaicMeasPt1Active && this.mosaicMeasPt2Active)
                    {
                        this.forwardOnActionEvent = false;

                        CalculateRectangleMosaicArea();
                        UpdateGUIElements();
                        CalculateMosaic();

                        this.forwardOnActionEvent = true;
                    }
                }
            }

            if(button == this.btnMoveToMosaicImgStartPoint)
            {
                OnButtonMoveToMosaicImgStartPointClick(button, e);

                // Field [0][0][0][0][0] is the first mosaic tile. Its coordinates are in metres
                // and are shown in micrometres in the second start-point fields.
                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                this.numStartPtX2.Value = (decimal)(x * MeterToMicrons);
                this.numStartPtY2.Value = (decimal)(y * MeterToMicrons);
            }

            if(button == this.btnMoveToMosaicImgEndPoint)
            {
                OnButtonMoveToMosaicImgEndPointClick(button, e);

                // The last tile sits at count minus 1 on each axis, so this needs at least one
                // field in each direction.
                int xnext = scanningTemplate.CountOfScanFieldsX - 1;
                int ynext = scanningTemplate.CountOfScanFieldsY - 1;
                double x = scanningTemplate.Matrix.Data[0][0][0][xnext][ynext].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][xnext][ynext].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, xnext, ynext);

                this.numStartPtX2.Value = (decimal)(x * MeterToMicrons);
                this.numStartPtY2.Value = (decimal)(y * MeterToMicrons);
            }
		    #endregion

            if(button == this.btnLearnCurrentXYZ2)
            {
                OnButtonLearnCurrentXYZClick(button, e);

                // The Z value shown in micrometres is applied in metres to every field of the well
                // that holds BlinkerField.
                double zpos = (double)this.numCurrentZPos3.Value * this.MicronsToMeter;
                int xwell   = scanningTemplate.BlinkerField.WellX;
                int ywell   = scanningTemplate.BlinkerField.WellY;
                scanningTemplate.MatrixSetZPositionForAllFieldsInWell(xwell, ywell, zpos);
            }

            if (button == this.btnResetMosaicSize)
            {
                // Both corners are made equal and both learned flags cleared. That disables the
                // mosaic buttons until both corners are learned again.
                this.forwardOnActionEvent = false;
                this.refreshMosaicSize = true;
                this.mosaicMeasPt2 = this.mosaicMeasPt1;
                
                // calc the sizes
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();

                this.mosaicMeasPt1Active = false;
                this.mosaicMeasPt2Active = false;

                this.EnableMosaicButtons(this.mosaicMeasPt1Active && this.mosaicMeasPt2Active);

                this.forwardOnActionEvent = true;
            }

            // The stage position and tile step are read on every button click, and only the four
            // boundary branches use them.
            XYPoint actStagePt = GetCurrentStagePosition();
            double dy = (double)this.numSingleImgHeight.Value - (double)this.numTileImgOverlapY.Value;
            double dx = (double)this.numSingleImgWidth.Value - (double)this.numTileImgOverlapX.Value;

            //mmm here two entries can be made one fixed width and one by touch
            //the same thing of altering the startposition to but right now i assume
            //we use all fields fixed for the shape and not the screen
            if ( ( button == this.btnSetRightBoundary )
                && ( this.mosaicMeasPt1Active && this.mosaicMeasPt2Active ) )
            {
                // The right edge is placed one tile step past the stage X so the tile at this
                // position is included. The bottom edge below does the same in Y.
                this.mosaicMeasPt2.X = actStagePt.X + dx;

                this.forwardOnActionEvent = false;
                
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();

                this.forwardOnActionEvent = true;
            }
		
            if ( ( button == this.btnSetBottomBoundary ) 
                && ( this.mosaicMeasPt1Active && this.mosaicMeasPt2Active ) )
            {
                this.mosaicMeasPt2.Y = actStagePt.Y + dy;

                this.forwardOnActionEvent = false;
                
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();

                this.forwardOnActionEvent = true;
            }
		
            if ( ( button == this.btnSetLeftBoundary )
                && ( this.mosaicMeasPt1Active && this.mosaicMeasPt2Active ) )
            {
                // The left and top edges take the stage position directly, with no tile step
                // added.
                this.mosaicMeasPt1.X = actStagePt.X;
                
                this.forwardOnActionEvent = false;
                
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();

                this.forwardOnActionEvent = true;
            }
		
            if ( ( button == this.btnSetTopBoundary ) 
                && ( this.mosaicMeasPt1Active && this.mosaicMeasPt2Active ) )
            {
                this.mosaicMeasPt1.Y = actStagePt.Y;

                this.forwardOnActionEvent = false;
                
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
                
                this.forwardOnActionEvent = true;
            }
        }
        #endregion
    }
}
