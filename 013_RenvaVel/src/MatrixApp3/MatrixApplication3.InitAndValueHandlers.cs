/*
 * Keeps a plate-scanning design in sync with its editor widgets. InitControl copies the
 * scanningTemplate control's well, field, stage, tracking, drift, autofocus, pump and timing
 * settings into numeric boxes, check boxes and toggle buttons, and sets up the template's drawing
 * options and the monitor panel. The value-changed and click handlers then write each edit back
 * into the template, keep mirrored widget pairs equal and refresh the monitor's time and count
 * read-outs. SetCurrentScanFieldMonitor shows the state of one field while images are acquired.
 * The isLoading flag and the Focused checks stop values set from code from being taken as user
 * edits.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;

using Microsoft.Win32;

using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;

using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;

namespace RenvaVel.MatrixApp3
{
    /// <summary>
    /// Description of MatrixApplication3.
    /// </summary>
    public partial class MatrixApplication3 : UserControl
    {
        /// <summary>
        /// Enumeration value naming which matrix application this control is.
        /// </summary>
        Enumerations.EMatrixApp thisApp = 
            Enumerations.EMatrixApp.eMatrixApplication3;

        /// <summary>
        /// Capability switches, all true at start; canDoCAM and canDoPump decide whether
        /// InitControl copies the template's CAM and pump switches into their check boxes, and when
        /// they are false those boxes keep their designer state.
        /// </summary>
        bool canDoAutofocus = true;
        bool canDoDriftCompensation = true;
        bool canDoCAM = true;
        bool canDoTracking = true;
        bool canDoPump = true;
        
        /// <summary>
        /// Stage positions are held in meters and shown in micrometers, for example 0.0125 m times
        /// MeterToMicrons is 12500 µm; MicronsToMeter is the inverse factor.
        /// </summary>
        readonly double MicronsToMeter = 1.0e-6;
        readonly double MeterToMicrons = 1.0e6;
        
        string currentExperimentFolder = string.Empty;
        /// <summary>
        /// Starts as the user's Documents folder; its drive's free space is sent to the monitor by
        /// InitControl and on every SetCurrentScanFieldMonitor call.
        /// </summary>
        string mediaPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        string helpFileName = string.Empty;

        [Author("John Smith", Version = 1, Date = "22.05.2009")][IsTested]
        public MatrixApplication3()
        {
            // Only builds the child controls; InitControl must be called afterwards to load values
            // from scanningTemplate, since nothing here reads the template.
            InitializeComponent();
        }

        /// <summary>
        /// Loads every widget from scanningTemplate in a fixed order, then configures drawing and
        /// the monitor. A NumericUpDown throws ArgumentOutOfRangeException when given a value
        /// outside its Minimum and Maximum, and a double cast to decimal throws for NaN or very
        /// large values; either jumps to the catch block, so every widget after the failing line
        /// keeps its old value.
        /// </summary>
        [Author("John Smith", Version = 3, Date = "17.03.2010")][IsTested]
        public void InitControl()
        {
            try
            {
                // Stops the template from repainting while the geometry properties are loaded;
                // redraw is turned back on below and also in the catch block so the control is
                // never left unable to paint.
                scanningTemplate.EnableControlRedraw = false;
                scanningTemplate.MatrixMainAppType = 
                    EvvaTra.ScanningTemplate.EMATRIXMAINAPPTYPE.eMATRIXSYSTEMAPP;

                //Common panel for all applications (on the right hand side)         
                //-----------------------------------------------------------          
                chkEnableIndividualFieldCount.Checked =
                    scanningTemplate.EnableIndividualWellScanFieldCount;

                // Well counts, spacings and well size are copied as they are; if any is outside
                // the widget's range the rest of the load is skipped.
                numCountWellsX.Value = 
                    scanningTemplate.CountOfWellsX;
                numCountWellsY.Value = 
                    scanningTemplate.CountOfWellsY;
                numFieldDistanceX.Value = 
                    scanningTemplate.ScanFieldDistanceX;
                numFieldDistanceY.Value = 
                    scanningTemplate.ScanFieldDistanceY;
                numWellDistanceX.Value = 
                    scanningTemplate.WellsDistanceX;
                numWellDistanceY.Value = 
                    scanningTemplate.WellsDistanceY;
                numWellHeight.Value = 
                    scanningTemplate.FixHeigthOfWell;
                numWellWidth.Value = 
                    scanningTemplate.FixWidthOfWell;

                // With individual field counts on, the first well of the first slide stands in for
                // the counts shown; otherwise the template's global field counts are shown.
                if (chkEnableIndividualFieldCount.Checked)
                {
                    numCountFieldsX.Value = 
                        scanningTemplate.Matrix.Well[0][0][0].XCountOfFields;
                    numCountFieldsY.Value = 
                        scanningTemplate.Matrix.Well[0][0][0].YCountOfFields;
                }
                else
                {
                    numCountFieldsX.Value = 
                        scanningTemplate.CountOfScanFieldsX;
                    numCountFieldsY.Value = 
                        scanningTemplate.CountOfScanFieldsY;
                }

                // Geometry is complete here, so one repaint draws the whole layout instead of one
                // per property.
                scanningTemplate.EnableControlRedraw = true;
                scanningTemplate.Refresh();
                
                // Both start-point pairs show the same template start position;
                // OnExperimentValueChanged later keeps the pairs equal when the user edits one of
                // them.
                numStartPtX.Value = 
                    (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY.Value = 
                    (decimal)scanningTemplate.ScanFieldStageStartPositionY;
                numStartPtX2.Value = 
                    (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY2.Value = 
                    (decimal)scanningTemplate.ScanFieldStageStartPositionY;

                // Stage distances are doubles in the template and are cast to decimal for the
                // boxes.
                numDistanceWellX.Value = 
                    (decimal)scanningTemplate.ScanWellStageDistanceX;
                numDistanceWellY.Value =  
                    (decimal)scanningTemplate.ScanWellStageDistanceY;
                numDistanceFieldX.Value =  
                    (decimal)scanningTemplate.ScanFieldStageDistanceX;
                numDistanceFieldY.Value =  
                    (decimal)scanningTemplate.ScanFieldStageDistanceY;

                numCountLoops.Value = 
                    scanningTemplate.ExperimentLoopCount;
                numTrackRepeatInterval.Value = 
                    scanningTemplate.TrackRepeatInterval;
                numTrackAdaptiveThreshold.Value = 
                    scanningTemplate.TrackAdaptiveThreshold;
                numTrackSmallObjects.Value = 
                    scanningTemplate.TrackSizeOfSmallObject;
                
                chkTrackRemoveBoundaryObjects.Checked = 
                    scanningTemplate.EnableTrackRemoveBoundaryObjects;
                chkTrackRemoveSmallObjects.Checked = 
                    scanningTemplate.EnableTrackRemoveSmallObjects;

                // ShowTrackingFields follows the check box, so the template draws tracking fields
                // only when tracking is on.
                chkEnableTracking.Checked = 
                    scanningTemplate.EnableTracking;                    
                scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;
                
                EnableTrackingControls(chkEnableTracking.Checked);
                
                decimal driftRepeatInterval =
                    (decimal)scanningTemplate.DriftRepeatInterval;

                // A stored repeat interval of 0 is shown as 1, for example template 0 gives a box
                // value of 1; the template value itself is not written here.
                if (driftRepeatInterval != 0)
                {
                    numDriftCompensationRepeatInterval.Value =
                        driftRepeatInterval;
                }
                else
                {
                    numDriftCompensationRepeatInterval.Value = 1;
                }
                
                // Autofocus field interval, slice count, scan range and offset are loaded here;
                // the dz label below is derived from the range and slice count.
                numAFPointDesity.Value = 
                    scanningTemplate.AutoFocusScanFieldInterval;
                numAFCountSlices.Value = 
                    scanningTemplate.AutoFocusSliceCount;
                numAFScanRange.Value = 
                    (decimal)scanningTemplate.AutoFocusScanRange;
                numAFOffset.Value = 
                    (decimal)scanningTemplate.AutoFocusDzOffset;
                chkDzOffset.Checked = 
                    scanningTemplate.EnableAutoFocusDZOffset;

                numPumpDelay.Value = 
                    scanningTemplate.PumpDelay;
                numPumpTime.Value = 
                    scanningTemplate.PumpTime;

                int pumpRepeatInterval = 
                    scanningTemplate.PumpRepeatInterval;

                // Same rule as the drift interval: a stored pump repeat interval of 0 is displayed
                // as 1.
                if (pumpRepeatInterval != 0)
                {
                    numPumpRepeatInterval.Value =
                        scanningTemplate.PumpRepeatInterval;
                }
                else
                {
                    numPumpRepeatInterval.Value = 1;
                }
                
                // Clamps the drift slice count to the box minimum, for example a stored 1 with a
                // minimum of 3 shows 3, so the value setter cannot throw.
                if (scanningTemplate.DriftSliceCount >=
                    (double)numDriftCountSlices.Minimum)
                {
                    numDriftCountSlices.Value = 
                        scanningTemplate.DriftSliceCount;
                }
                else
                {
                    numDriftCountSlices.Value = 
                        numDriftCountSlices.Minimum;
                }

                // Same clamp for the drift scan range, compared as double against the box minimum.
                if (scanningTemplate.DriftScanRange >=
                    (double)numDriftScanRange.Minimum)
                {
                    numDriftScanRange.Value = 
                        (decimal)scanningTemplate.DriftScanRange;
                }
                else
                {
                    numDriftScanRange.Value = 
                        numDriftScanRange.Minimum;
                }

                // The CAM and pump boxes take the template state only when the matching capability
                // flag is true.
                if (canDoCAM)
                {
                    chkCAMEnabled.Checked = 
                        scanningTemplate.EnableCAM;
                }

                if (canDoPump)
                {
                    chkPumpEnabled.Checked = 
                        scanningTemplate.EnablePump;
                }

                // Called whatever the capability flag is, so the pump widgets follow the check box
                // state even when it was not loaded from the template.
                EnablePumpControls(chkPumpEnabled.Checked);
                
                // Only the individual autofocus pattern changes the pattern buttons here; for the
                // other patterns the buttons keep their current state.
                if (scanningTemplate.AutoFocusPattern ==
                    EvvaTra.ScanningTemplate.AutoFocusPatternMethod.IndividualAF)
                {
                    // Chained assignment: the false value is assigned right to left, so all four
                    // other pattern buttons end up off.
                    btnStandardAFScanFieldPattern.ButtonOn = 
                        btnCornerPointAFScanFieldPattern.ButtonOn = 
                        btnStandardAFWellPattern.ButtonOn = 
                        btnCornerPointAFWellPattern.ButtonOn = 
                        false;

                    btnIndividualAFScanFieldPattern.ButtonOn = true;

                    // Individual autofocus points are passed false here whenever the individual
                    // pattern is selected.
                    EnableIndividualAFPoints(false);
                }

                // Drift compensation controls:
                chkEnableDriftCompensation.Checked = 
                    scanningTemplate.ShowDriftCompensationFields;

                // The drift repeat box, set-point button and slice and range boxes are enabled
                // only while drift compensation is checked.
                numDriftCompensationRepeatInterval.Enabled =
                    chkEnableDriftCompensation.Checked;
                btnSetDriftCompensationPoint.Enabled =
                    chkEnableDriftCompensation.Checked;
                numDriftCountSlices.Enabled =
                    chkEnableDriftCompensation.Checked;
                numDriftScanRange.Enabled =
                    chkEnableDriftCompensation.Checked;

                // Math.Max yields the same clamped values as the if/else blocks above, for example
                // Math.Max(1, 3) is 3.
                numDriftCountSlices.Value = Math.Max(
                    scanningTemplate.DriftSliceCount, numDriftCountSlices.Minimum);
                numDriftScanRange.Value = Math.Max(
                    (decimal)scanningTemplate.DriftScanRange, numDriftScanRange.Minimum);
                
                // The dz offset box and the four image-plane and focus-plane buttons are usable
                // only when the template's dz offset is enabled.
                numAFOffset.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                chkDzOffset.Checked = 
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnSetImagePlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnSetFocusPlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToImagePlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToFocusPlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                           
                // Puts the template in scan-design context with its context menu on; inactive
                // fields are drawn gray and selected well outlines lime and gold.
                scanningTemplate.ContextType = 
                    EvvaTra.ScanningTemplate.ECONTEXTTYPE.eSCANDESIGN;                    
                scanningTemplate.EnableContextMenu = true;
                scanningTemplate.ColorInActiveScanField = Color.Gray;
                
                scanningTemplate.DrawWellOutlineIfSelected = true;
                scanningTemplate.ColorWellOutlineSelected = Color.Lime;
                scanningTemplate.ColorWellOutlineSelected2 = Color.Gold;

                // The monitor shows assigned against total fields, for example 12 assigned and 96
                // fields give "12 assigned / 96 total".
                string totalJobs = 
                    scanningTemplate.TotalAssignedJobs.ToString();
                string totalFields = 
                    scanningTemplate.TotalCountOfFields.ToString();

                monitor.ValueTotalCountOfFields =
                    "" + totalJobs + " assigned / " + totalFields + " total";

                // The current status bar runs up to the number of assigned jobs.
                monitor.CurrentStatusBarMaximum =
                    scanningTemplate.TotalAssignedJobs;
                
                // Round fields turn both draw-style buttons off and square fields turn them on;
                // any other shape leaves the buttons as they are.
                if (scanningTemplate.ScanFieldShapeDesign ==
                    EvvaTra.ScanningTemplate.ScanFieldShape.Round)
                {
                    btnDrawStyle2.ButtonOn = false;
                    btnDrawStyle.ButtonOn = false;
                }
                
                if (scanningTemplate.ScanFieldShapeDesign ==
                    EvvaTra.ScanningTemplate.ScanFieldShape.Square)
                {
                    btnDrawStyle2.ButtonOn = true;
                    btnDrawStyle.ButtonOn = true;
                }
                
                // Both flip-text buttons mirror the template's FlipText flag.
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
                                
                //Use the rubberband around the wells to edit the locations of the scanfields
                scanningTemplate.EnableRubberBand = true;
                // Rubber-band editing is switched on in the template while both rubber-band
                // buttons are shown off; OnWellDesignValueChanged sets the same state after every
                // edit.
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                
                // set current scan field:
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                
                // update display of time interval to h, m, s
                double seconds = System.Convert.ToDouble(
                    scanningTemplate.ExperimenTimeDistance);
                
                // The stored interval is in seconds and is split for the three boxes, for example
                // 3725 seconds shows 1 h, 2 m and 5 s.
                TimeSpan t = TimeSpan.FromSeconds(seconds);

                numTimeRepeatH.Value = t.Hours;
                numTimeRepeatM.Value = t.Minutes;
                numTimeRepeatS.Value = t.Seconds;

                // Applies the drift compensation and dz offset enable states again from the
                // template, repeating the states set above.
                btnSetDriftCompensationPoint.Enabled =
                    scanningTemplate.ShowDriftCompensationFields;
                numDriftCompensationRepeatInterval.Enabled =
                    scanningTemplate.ShowDriftCompensationFields;
                chkEnableDriftCompensation.Checked =
                    scanningTemplate.ShowDriftCompensationFields;
                numDriftCountSlices.Enabled =
                    chkEnableDriftCompensation.Checked;
                numDriftScanRange.Enabled =
                    chkEnableDriftCompensation.Checked;
                numAFOffset.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                chkDzOffset.Checked = 
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnSetImagePlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnSetFocusPlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToImagePlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToFocusPlane.Enabled =
                    scanningTemplate.EnableAutoFocusDZOffset;

                // Slice spacing is the scan range divided by the slice count, for example 20 / 10
                // gives "dz = 2.0 µm" with one decimal; a count of 0 throws DivideByZeroException
                // and lands in the catch block.
                double dz = (double)(numAFScanRange.Value /
                    numAFCountSlices.Value);
                lbldz.Text =
                    String.Format("dz = {0:#0.0} µm", dz);
                
                // Show destination path of current HardDisk
                SetFreeSpaceOnDriveToMonitor(mediaPath);
                
                // Refreshes the estimated rest time and the total run time on the monitor after
                // the loop count and interval are loaded.
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();

                // Use z-plane combobox with values z0, zu, zopt, zf for 
                // preview image acquisition
                if (GlobalVariable.SetZUSEModeInApplication)
                {
                    // Sets ZUseMode to 1 only when the global SetZUSEModeInApplication flag is
                    // set; otherwise the template's mode is left unchanged.
                    scanningTemplate.ZUseMode = 1;
                }
            }
            catch (Exception ex)
            {
                // Errors are printed to the console and logged as FATAL_ERROR with a stack trace
                // that includes file information.
                Console.WriteLine(ex);

                scanningTemplate.OnLogDetailsEvent(ELogLevel.FATAL_ERROR,
                    "InitControl", ex, new StackTrace(true));
                // Turns repainting back on even after a failure, because the try block may have
                // stopped before doing so.
                scanningTemplate.EnableControlRedraw = true;
            }
        }

        /// <param name="slideNo"></param>
        /// <param name="xWell"></param>
        /// <param name="yWell"></param>
        /// <param name="xField"></param>
        /// <param name="yField"></param>
        /// <param name="status"></param>
        /// <param name="loop"></param>
        /// <param name="totalCountOfFrames"></param>
        /// <param name="countOfFramesAcquired"></param>
        [Author("John Smith", Version = 2, Date = "04.06.2009")]
        [IsTested]
        public void SetCurrentScanFieldMonitor(int slideNo, int xWell,
            int yWell, int xField, int yField, string status,
            int loop, int totalCountOfFrames, int countOfFramesAcquired)
        {
            // Looks up the field as Matrix.Data[slide][xWell][yWell][xField][yField]; an index
            // outside the matrix throws, the empty catch ignores it, and the monitor and
            // free-space read-out then stay unchanged for this call.
            try
            {
                ScanField fld = scanningTemplate.Matrix.Data
                    [slideNo][xWell][yWell][xField][yField];

                // With monitor updates off, only the free disk space at the end is refreshed.
                if (monitor.MonitorUpdateEnabled)
                {
                    // Update the current scan field monitor
                    // ----------------------------------------------------
                    monitor.ValueScanStatus = 
                        status;
                    // Field indexes are shown as [x, y] and well indexes as [u, v], taken from the
                    // ScanField itself and not from the arguments.
                    monitor.ValueCurrentField = 
                        string.Format("[x, y] = [{0}, {1}]", 
                        fld.FieldX, fld.FieldY);
                    monitor.ValueCurrentWell = 
                        string.Format("[u, v] = [{0}, {1}]", 
                        fld.WellX, fld.WellY);
                    monitor.ValueScanJob = string.Format("{0}", 
                        fld.JobName);

                    // Field coordinates are stored in meters, for example 0.0025 m prints as "2500
                    // µm".
                    monitor.ValueCurrentXPosition = 
                        string.Format("{0} µm", 
                        (fld.FieldXCoordinate * MeterToMicrons));
                    monitor.ValueCurrentYPosition =
                        string.Format("{0} µm", 
                        (fld.FieldYCoordinate * MeterToMicrons));
                    monitor.ValueCurrentZPosition =
                        string.Format("{0} µm", 
                        (fld.FieldZCoordinate * MeterToMicrons));
                
                    // Shows acquired over total frames, for example "37 / 120".
                    monitor.ValueTotalCountOfImages = 
                        string.Format("{0} / {1}",
                        countOfFramesAcquired, totalCountOfFrames);
                    
                    // The loop bar spans 0 to the loop-count box value and shows the current loop
                    // without a percentage.
                    monitor.LoopStatusBarMaximum =
                        (double)numCountLoops.Value;
                    monitor.LoopStatusBarMinimum = 0;
                    monitor.LoopStatusBarValue =
                        (double)loop;
                    monitor.LoopStatusBarShowPercent =
                        false;
                                        
                    // The whole-run bar spans 0 to the total frame count, shows frames acquired
                    // and does show a percentage.
                    monitor.WholeStatusBarMaximum =
                        totalCountOfFrames;
                    monitor.WholeStatusBarMinimum = 0;
                    monitor.WholeStatusBarValue =
                        countOfFramesAcquired;
                    monitor.WholeStatusBarShowPercent =
                        true;
                }
                
                // Show free disk space in MBytes of current HardDisk
                SetFreeSpaceOnDriveToMonitor(mediaPath);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Autofocus job options selection
        /// </summary>
        [Author("John Smith", Version = 1, Date = "24.05.2009")][IsTested]
        private void OnAutofocusJobSelection(object sender,EventArgs e)
        {    
        }
      
        /// <summary>
        /// Mirrors the check box into the template; InitControl uses this same flag to choose
        /// between the first well's field counts and the global counts.
        /// </summary>
        private void OnIndividualCountOfFields(object sender, EventArgs e)
        {
            scanningTemplate.EnableIndividualWellScanFieldCount = 
                chkEnableIndividualFieldCount.Checked;
        }

        /// <summary>
        /// Shared ValueChanged handler: the sender is cast to NumericUpDown, so hooking a different
        /// control type throws InvalidCastException, and it is compared by reference with each box
        /// to write the matching template property. Each box matches at most one branch. Casts from
        /// decimal to int drop the fraction, for example 2.7 becomes 2.
        /// </summary>
        [Author("John Smith", Version = 4, Date = "18.08.2009")][IsTested]
        private void OnExperimentValueChanged(object sender, EventArgs e)
        {
            NumericUpDown nud = ((NumericUpDown)sender);

            if (nud == numPumpDelay)
            {
                scanningTemplate.PumpDelay = (int)nud.Value;
            }

            if (nud == numPumpTime)
            {
                scanningTemplate.PumpTime = (int)nud.Value;
            }

            if (nud == numPumpRepeatInterval)
            {
                scanningTemplate.PumpRepeatInterval = (int)nud.Value;
            }
                               
            // After a drift slice count or range change, the dz label is recomputed from both
            // boxes with MatrixHelper.GetSliceDistance.
            if (nud == numDriftCountSlices)
            {
                scanningTemplate.DriftSliceCount = (int)nud.Value;
                
                double sliceDistance = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                lbldzDrift.Text = String.Format("dz = {0:#0.0} µm", sliceDistance);
            }
            
            if (nud == numDriftScanRange)
            {
                scanningTemplate.DriftScanRange = (double)nud.Value;

                double sliceDistance = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                lbldzDrift.Text = String.Format("dz = {0:#0.0} µm", sliceDistance);
            }
            
            if (nud == numTrackRepeatInterval)
            {
                scanningTemplate.TrackRepeatInterval = (int)nud.Value;
            }

            if (nud == numTrackAdaptiveThreshold)
            {
                scanningTemplate.TrackAdaptiveThreshold =
                    (int)numTrackAdaptiveThreshold.Value;
            }

            if (nud == numTrackSmallObjects)
            {
                scanningTemplate.TrackSizeOfSmallObject =
                    (int)numTrackSmallObjects.Value;
            }

            if (nud == numAFOffset)
            {
                scanningTemplate.AutoFocusDzOffset = (double)nud.Value;
            }

            if (nud == numDriftCompensationRepeatInterval)
            {
                scanningTemplate.DriftRepeatInterval = (int)nud.Value;
            }

            // The Focused check lets only a user edit write the start position; setting the
            // partner box raises its ValueChanged, but that box is not focused, so the pair does
            // not bounce values back and forth.
            if ((nud == numStartPtX) && (nud.Focused))
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)nud.Value;
                numStartPtX2.Value = nud.Value;
            }

            if ((nud == numStartPtY) && (nud.Focused))
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)nud.Value;
                numStartPtY2.Value = nud.Value;
            }

            // The second start-point pair writes the template and copies its value to the first
            // pair only while individual start coordinates are off.
            if ((nud == numStartPtX2) && (nud.Focused) &&
                (chkEnableIndividualStartCoordinates.Checked == false))
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)nud.Value;
                numStartPtX.Value = nud.Value;
            }

            if ((nud == numStartPtY2) && (nud.Focused) &&
                (chkEnableIndividualStartCoordinates.Checked == false))
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)nud.Value;
                numStartPtY.Value = nud.Value;
            }

            // Well and field stage distances are written on every change with no focus check,
            // including changes set from code.
            if (nud == numDistanceWellX)
            {
                scanningTemplate.ScanWellStageDistanceX = (double)nud.Value;
            }

            if (nud == numDistanceWellY)
            {
                scanningTemplate.ScanWellStageDistanceY = (double)nud.Value;
            }

            if (nud == numDistanceFieldX)
            {
                scanningTemplate.ScanFieldStageDistanceX = (double)nud.Value;
            }

            if (nud == numDistanceFieldY)
            {
                scanningTemplate.ScanFieldStageDistanceY = (double)nud.Value;
            }

            // A new loop count also resets the loop bar to 0 of the new maximum when monitor
            // updates are on, then refreshes both time read-outs.
            if (nud == numCountLoops)
            {
                scanningTemplate.ExperimentLoopCount = (int)nud.Value;
                                
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.LoopStatusBarMaximum =
                        (double)nud.Value;
                }
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.LoopStatusBarValue = 0;
                }

                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
            }

            // Run-time box edits call SetCountOfLoops before the monitor times are refreshed, so
            // the read-outs reflect what it computed.
            if (nud == numTotalRunTimeH ||
                nud == numTotalRunTimeM ||
                nud == numTotalRunTimeS)
            {
                SetCountOfLoops();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
            }

            // Interval in seconds is H*3600 + M*60 + S, for example 1 h 2 m 5 s gives 3725;
            // SetTotalRunTime runs before the monitor refresh.
            if (nud == numTimeRepeatH ||
                nud == numTimeRepeatM ||
                nud == numTimeRepeatS)
            {
                // create new interval for time to repeat
                scanningTemplate.ExperimenTimeDistance =
                    (int)((numTimeRepeatH.Value * 3600) +
                          (numTimeRepeatM.Value *   60) +
                           numTimeRepeatS.Value);

                SetTotalRunTime();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
            }
            
            // Autofocus boxes write the template only on user edits, so values loaded by
            // InitControl are not written back.
            if ((nud == numAFPointDesity) && (nud.Focused))
            {
                scanningTemplate.AutoFocusScanFieldInterval =
                    (int)nud.Value;
            }
            
            // A range or slice-count edit also rewrites the dz label from both boxes via
            // MatrixHelper.GetSliceDistance.
            if ((nud == numAFScanRange) && (nud.Focused))
            {
                scanningTemplate.AutoFocusScanRange =
                    (double)nud.Value;

                double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                lbldz.Text =
                    String.Format("dz = {0:#0.0} µm", dz);
            }

            if ((nud == numAFCountSlices) && (nud.Focused))
            {
                scanningTemplate.AutoFocusSliceCount =
                    (int)nud.Value;

                double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                lbldz.Text =
                    String.Format("dz = {0:#0.0} µm", dz);
            }
        }

        /// <summary>
        /// Writes well-design edits to the template. isLoading makes the handler return at once,
        /// because restoring a box value from code raises ValueChanged again and would otherwise
        /// repeat the confirmation. Count changes need a Yes or OK from the message box; any other
        /// answer puts the template's current count back into the box. The Focused checks keep
        /// values set from code from asking for confirmation.
        /// </summary>
        [Author("John Smith", Version = 4, Date = "29.06.2009")][IsTested]
        private void OnWellDesignValueChanged(object sender, EventArgs e)
        {
            if (isLoading)
            {
                return;
            }

            NumericUpDown nud = ((NumericUpDown)sender);

            // number of scan field in x
            if ((nud == numCountFieldsX) && (nud.Focused))
            {
                // If the matrix is created and any sort of experiment is 
                // defined, then ask for taking a confirmation.
                DialogResult result = ShowMessageBox(
                    Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged,
                    false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsX = (int)nud.Value;
                }
                else
                {
                    // Set the previous value again:
                    isLoading = true;
                    
                    // isLoading is set around this assignment so the ValueChanged it raises
                    // returns early instead of asking again.
                    nud.Value = scanningTemplate.CountOfScanFieldsX;
                    
                    isLoading = false;
                }
            }

            // number of scan field in y
            if ((nud == numCountFieldsY) && (nud.Focused))
            {
                // If the matrix is created and any sort of experiment is 
                // defined, then ask for taking a confirmation.
                DialogResult result = ShowMessageBox(
                    Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged,
                    false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsY = (int)nud.Value;
                }
                else
                {
                    // Set the previous value again:
                    isLoading = true;
                    
                    nud.Value = scanningTemplate.CountOfScanFieldsY;
                    
                    isLoading = false;
                }
            }
            
            // number of wells in x
            if ((nud == numCountWellsX) && (nud.Focused))
            {
                // If the matrix is created and any sort of experiment is 
                // defined, then ask for taking a confirmation.
                DialogResult result = ShowMessageBox(
                    Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged,
                    false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    scanningTemplate.CountOfWellsX = (int)nud.Value;
                }
                else
                {
                    // Set the previous value again:
                    isLoading = true;
                    
                    nud.Value = scanningTemplate.CountOfWellsX;
                    
                    isLoading = false;
                }
            }

            // number of wells in y
            if ((nud == numCountWellsY) && (nud.Focused))
            {
                // If the matrix is created and any sort of experiment is 
                // defined, then ask for taking a confirmation.
                DialogResult result =
                    ShowMessageBox(
                        Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged,
                        false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    scanningTemplate.CountOfWellsY = (int)nud.Value;
                }
                else
                {
                    // Set the previous value again:
                    isLoading = true;
                    
                    nud.Value = scanningTemplate.CountOfWellsY;
                    
                    isLoading = false;
                }
            }

            // Field and well spacing and the fixed well size are written with no confirmation and
            // no focus check, truncated to int.
            if (nud == numFieldDistanceX)
            {
                scanningTemplate.ScanFieldDistanceX = (int)nud.Value;
            }

            if (nud == numFieldDistanceY)
            {
                scanningTemplate.ScanFieldDistanceY = (int)nud.Value;
            }

            if (nud == numWellDistanceX)
            {
                scanningTemplate.WellsDistanceX = (int)nud.Value;
            }
            if (nud == numWellDistanceY)
            {
                scanningTemplate.WellsDistanceY = (int)nud.Value;
            }
            
            if (nud == numWellHeight)
            {
                scanningTemplate.FixHeigthOfWell = (int)nud.Value;
            }

            if (nud == numWellWidth)
            {
                scanningTemplate.FixWidthOfWell = (int)nud.Value;
            }

            // After any well-design change that passes the isLoading check, rubber-band editing is
            // switched on in the template, and both rubber-band buttons are shown off and made
            // clickable.
            scanningTemplate.EnableRubberBand = true;
            btnEnableRubberBand2.ButtonOn = false;
            btnEnableRubberBand.ButtonOn = false;
            
            // Enable to switch this property back again!!!!
            btnEnableRubberBand2.Enabled = true;
            btnEnableRubberBand.Enabled = true;
        }

        /// <summary>
        /// Routes learn and move clicks by comparing the sender with each button. u and v come from
        /// the blinker field and are used as 1-based well numbers, so blinker well (3, 2) addresses
        /// Matrix.Data[0][2][1].
        /// </summary>
        [Author("John Smith", Version = 2, Date = "29.10.2009")][IsTested]
        private void OnExperimentButtonClick(object sender, EventArgs e)
        {
            EvvaTra.Button.Button butt = ((EvvaTra.Button.Button)sender);

            int u = scanningTemplate.BlinkerField.WellX;
            int v = scanningTemplate.BlinkerField.WellY;

            // Set the start position with the current position of the 
            // stage with respect to the currently selected FIRST SCAN FIELD
            if (butt == btnLearnStartPtXY)
            {
                // Learn order: the shared start-point handler runs, the stage position is stored
                // as start, GetCurrentStagePosition is called, and only then is
                // CurrentStagePositionXYZ read.
                OnButtonLearnMoveStartPtClick(butt, e);

                SetCurrentStagePositionToStartPosition();
                
                scanningTemplate.GetCurrentStagePosition();
                
                StagePosition pos =
                    scanningTemplate.CurrentStagePositionXYZ;
                
                // The template start is kept in micrometers and the first field's coordinates in
                // meters, for example a stage X of 0.012 m gives a start of 12000 µm and a field X
                // of 0.012.
                scanningTemplate.ScanFieldStageStartPositionX =
                    pos.XPosition * MeterToMicrons;
                scanningTemplate.ScanFieldStageStartPositionY =
                    pos.YPosition * MeterToMicrons;
                    
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate =
                    pos.XPosition;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate =
                    pos.YPosition;
                    
                // Selects the first field and repaints so the new start position is drawn.
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                scanningTemplate.Refresh();
            }

            if (butt == btnMoveToStartPtXY)
            {
                OnButtonLearnMoveStartPtClick(butt, e);
                
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            // Set the start position with the current position of the stage with 
            // respect to the currently selected BLINKER SCAN FIELD
            if (butt == btnLearnStartPtXY2)
            {
                // Learns the start from the stage position while the blinker field is selected;
                // positions are converted to micrometers for the boxes.
                OnButtonLearnMoveStartPtClick(butt, e);

                scanningTemplate.GetCurrentStagePosition();

                StagePosition pos =
                    scanningTemplate.CurrentStagePositionXYZ;

                decimal x = (decimal)(pos.XPosition * MeterToMicrons);
                decimal y = (decimal)(pos.YPosition * MeterToMicrons);

                // In individual mode only the first field of the blinker's well gets the new
                // coordinates; the boxes are set from code while the button has focus, so
                // OnExperimentValueChanged does not write the template start here.
                if (chkEnableIndividualStartCoordinates.Checked)
                {
                    scanningTemplate.Matrix.Data[0][u - 1][v - 1][0][0].FieldXCoordinate =
                        pos.XPosition;
                    scanningTemplate.Matrix.Data[0][u - 1][v - 1][0][0].FieldYCoordinate =
                        pos.YPosition;

                    numStartPtX2.Value = x;
                    numStartPtY2.Value = y;

                    numStartPtX.Value = x;
                    numStartPtY.Value = y;
                    
                    // Recomputes that well's field positions from its new first-field coordinates,
                    // then selects that field.
                    ComputeNewScanMatrixFieldPositionsInWell();

                    scanningTemplate.SetCurrentScanField(0, u - 1, v - 1, 0, 0);
                }
                else
                {
                    // In shared mode the stage position becomes the template start for the whole
                    // matrix and for field [0][0][0][0][0].
                    scanningTemplate.ScanFieldStageStartPositionX =
                        pos.XPosition * MeterToMicrons;
                    scanningTemplate.ScanFieldStageStartPositionY =
                        pos.YPosition * MeterToMicrons;

                    scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate =
                        pos.XPosition;
                    scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate =
                        pos.YPosition;

                    numStartPtX2.Value = x;
                    numStartPtY2.Value = y;

                    numStartPtX.Value = x;
                    numStartPtY.Value = y;

                    scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                }
            }

            if (butt == btnMoveToStartPtXY2)
            {
                OnButtonLearnMoveStartPtClick(butt, e);
                
                // The move selects the blinker well's first field in individual mode and the
                // matrix's first field otherwise.
                if (chkEnableIndividualStartCoordinates.Checked)
                {
                    scanningTemplate.SetCurrentScanField(0, u - 1, v - 1, 0, 0);
                }
                else
                {
                    scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                }
            }

            if (butt == btnLearnDistanceWellsXY)
            {
                OnButtonLearnMoveWellDistanceClick(butt, e);
            }

            // After moving, selects well index 1 in both x and y, the well diagonally next to the
            // first one.
            if (butt == btnMoveToWellXY)
            {
                OnButtonLearnMoveWellDistanceClick(butt, e);
                
                scanningTemplate.SetCurrentScanField(0, 1, 1, 0, 0);
            }

            if (butt == btnLearnDistanceFieldsXY)
            {
                OnButtonLearnMoveFieldDistanceClick(butt, e);
            }

            // After moving, selects field index 1 in both x and y inside the first well.
            if (butt == btnMoveToFieldXY)
            {
                OnButtonLearnMoveFieldDistanceClick(butt, e);
                
                scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
            }

            // The current-XYZ and autofocus-test buttons are passed straight to their own handlers
            // with no field selection.
            if (butt == btnLearnCurrentXYZ)
            {
                OnButtonLearnCurrentXYZClick(butt, e);
            }

            if (butt == btnTestAutoFocus)
            {
                OnButtonTestAutofocusClick(butt, e);
            }
        }
    }
}
