/*
 * Learns and computes a rectangular mosaic scan area and pushes it into the scanning template. It
 * also runs the start, pause and stop handlers and switches the control panel's enabled and
 * pressed states to match the scan state. The learn methods read the stage position, convert it
 * between the stage's meter values and the micron values in the numeric controls, keep the start
 * strictly below the end, and write start, end and size to every well.
 * CalculateRectangleMosaicArea fills the shared mosaic object from two measured points and snaps
 * its size to whole tiles. It sets mosaic.IsValid, which UpdateGUIElements and CalculateMosaic
 * check before they copy the result into the controls and the template. Every Enable* helper reads
 * or writes shared UI state and curScanState, so the order of calls in the grouping methods
 * decides which setting wins.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;
using EvvaTra.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;

namespace RenvaVel.MosaicApp3
{
    public partial class MosaicApplication3 : System.Windows.Forms.UserControl
    {
        #region // user  methods  Calibration _ Mosaic Scan //

        /// <summary>
        /// Takes the current stage position as the mosaic start. The end stays where the controls
        /// have it unless it is not beyond the start, in which case it is moved 100 past the start
        /// on that axis. Example: start X 500 with end X 450 gives end X 600 and width 100. All
        /// values are then written to the controls and the template, and the calibration values are
        /// recomputed.
        /// </summary>
        private void SetMosaicStartPoint()
        {
            try
            {
                bool isEnabled = true;
                double mosaicImgStartXValue;
                double mosaicImgStartYValue;
                double mosaicImgEndXValue;
                double mosaicImgEndYValue;

                // The position is requested first and only then read from CurrentStagePositionXYZ;
                // GetCurrentStagePosition below uses the same pair.
                scanningTemplate.GetCurrentStagePosition();
                StagePosition pos = scanningTemplate.CurrentStagePositionXYZ;


                // The stage reports meters; multiplying by MeterToMicrons gives the micron values
                // the numeric controls hold.
                mosaicImgStartXValue = pos.XPosition * MeterToMicrons;
                mosaicImgStartYValue = pos.YPosition * MeterToMicrons;

                mosaicImgEndXValue = (double)numMosaicImgEndX.Value;
                mosaicImgEndYValue = (double)numMosaicImgEndY.Value;

                // Assigning a NumericUpDown value outside its Minimum..Maximum throws
                // ArgumentOutOfRangeException. The catch then logs it, and every later step of the
                // method is skipped.
                numMosaicImgStartX.Value = (decimal)mosaicImgStartXValue;
                numMosaicImgStartY.Value = (decimal)mosaicImgStartYValue;
                // Keeps the end strictly greater than the start, so the width and height computed
                // below are always positive.
                if (mosaicImgStartXValue >= mosaicImgEndXValue)
                {
                    numMosaicImgEndX.Value = (decimal)(mosaicImgStartXValue + 100);
                    // Reads the value back from the control so that the local copy matches what
                    // the control actually holds.
                    mosaicImgEndXValue = (double)numMosaicImgEndX.Value;
                }
                if (mosaicImgStartYValue >= mosaicImgEndYValue)
                {
                    numMosaicImgEndY.Value = (decimal)(mosaicImgStartYValue + 100);
                    mosaicImgEndYValue = (double)numMosaicImgEndY.Value;
                }
                // The scan field start is given in microns here, while the calibration calls below
                // take meters.
                scanningTemplate.ScanFieldStageStartPositionX = mosaicImgStartXValue;
                scanningTemplate.ScanFieldStageStartPositionY = mosaicImgStartYValue;

                numMosaicImgHeight.Value = (decimal)(mosaicImgEndYValue - mosaicImgStartYValue);
                numMosaicImgWidth.Value = (decimal)(mosaicImgEndXValue - mosaicImgStartXValue);

                // Both pairs of start-point controls get the same value so that the two panels
                // agree.
                numStartPtX.Value = (decimal)mosaicImgStartXValue;
                numStartPtY.Value = (decimal)mosaicImgStartYValue;
                numStartPtX2.Value = (decimal)mosaicImgStartXValue;
                numStartPtY2.Value = (decimal)mosaicImgStartYValue;


                // The start goes in as the raw stage value, which is already in meters. End,
                // height and width come from micron values and are converted back with
                // MicronsToMeter.
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, pos.XPosition);
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, pos.YPosition);

                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, mosaicImgEndXValue * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, mosaicImgEndYValue * MicronsToMeter);

                scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, (double)numMosaicImgHeight.Value * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, (double)numMosaicImgWidth.Value * MicronsToMeter);


                // Called only after all six calibration values are written, so it works on the new
                // rectangle.
                MosaicComputeCalibrationValues();

                // Logs each corner value with a unit suffix; isEnabled is always true here, so all
                // four lines are passed to the logger.
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPoint", "mosaicImgStartXValue = " + mosaicImgStartXValue + " " + Convert.ToChar(181) + "m", isEnabled);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPoint", "mosaicImgStartYValue = " + mosaicImgStartYValue + " " + Convert.ToChar(181) + "m", isEnabled);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPoint", "mosaicImgEndXValue = " + mosaicImgEndXValue + " " + Convert.ToChar(181) + "m", isEnabled);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPoint", "mosaicImgEndYValue = " + mosaicImgEndYValue + " " + Convert.ToChar(181) + "m", isEnabled);
            }
            catch (Exception e)
            {
                OnLogEvent(ELogLevel.Exception, "MosaicApp3.SetSingleScanImageSize -- Error Message = ", e);
            }
        }

        /// <summary>
        /// Mirror of SetMosaicStartPoint: the current stage position becomes the end, and a start
        /// that is not below it is pulled back 100 on that axis. Example: end X 300 with start X
        /// 350 gives start X 200 and width 100. Unlike the start method, it leaves numStartPtX/Y
        /// and numStartPtX2/Y2 unchanged.
        /// </summary>
        private void SetMosaicEndPoint()
        {
            try
            {
                bool isEnabled = true;

                double mosaicImgStartXValue;
                double mosaicImgStartYValue;
                double mosaicImgEndXValue;
                double mosaicImgEndYValue;

                scanningTemplate.GetCurrentStagePosition();
                StagePosition pos = scanningTemplate.CurrentStagePositionXYZ;

                mosaicImgStartXValue = (double)numMosaicImgStartX.Value;
                mosaicImgStartYValue = (double)numMosaicImgStartY.Value;
                mosaicImgEndXValue = pos.XPosition * MeterToMicrons;
                mosaicImgEndYValue = pos.YPosition * MeterToMicrons;

                numMosaicImgEndX.Value = (decimal)mosaicImgEndXValue;
                numMosaicImgEndY.Value = (decimal)mosaicImgEndYValue;
                // Uses <= so that equal start and end also move the start, which keeps the width
                // and height above zero.
                if (mosaicImgEndXValue <= mosaicImgStartXValue)
                {
                    numMosaicImgStartX.Value = (decimal)(mosaicImgEndXValue - 100);
                    mosaicImgStartXValue = (double)numMosaicImgStartX.Value;
                }
                if (mosaicImgEndYValue <= mosaicImgStartYValue)
                {
                    numMosaicImgStartY.Value = (decimal)(mosaicImgEndYValue - 100);
                    mosaicImgStartYValue = (double)numMosaicImgStartY.Value;
                }
                scanningTemplate.ScanFieldStageStartPositionX = mosaicImgStartXValue;
                scanningTemplate.ScanFieldStageStartPositionY = mosaicImgStartYValue;

                numMosaicImgHeight.Value = (decimal)(mosaicImgEndYValue - mosaicImgStartYValue);
                numMosaicImgWidth.Value = (decimal)(mosaicImgEndXValue - mosaicImgStartXValue);

                // The start comes from micron control values and is converted; the end is the raw
                // stage position, already in meters.
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, mosaicImgStartXValue * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, mosaicImgStartYValue * MicronsToMeter);

                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, pos.XPosition);
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, pos.YPosition);

                scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, (double)numMosaicImgHeight.Value * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, (double)numMosaicImgWidth.Value * MicronsToMeter);


                MosaicComputeCalibrationValues();
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPoint", "mosaicImgStartXValue = " + mosaicImgStartXValue + " " + Convert.ToChar(181) + "m", isEnabled);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPoint", "mosaicImgStartYValue = " + mosaicImgStartYValue + " " + Convert.ToChar(181) + "m", isEnabled);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPoint", "mosaicImgEndXValue = " + mosaicImgEndXValue + " " + Convert.ToChar(181) + "m", isEnabled);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPoint", "mosaicImgEndYValue = " + mosaicImgEndYValue + " " + Convert.ToChar(181) + "m", isEnabled);
            }
            catch (Exception e)
            {
                OnLogEvent(ELogLevel.Exception, "MosaicApp3.SetSingleScanImageSize -- Error Message = ", e);
            }
        }

        /// <summary>
        /// Turns the two measured points mosaicMeasPt1 and mosaicMeasPt2 into a rectangle in
        /// mosaic: the lower corner, upper corner, center, area and size. It then rounds the size
        /// to a whole number of tile steps, where a step is the single image size minus the
        /// overlap. It returns at once during a scan series, so a running series keeps its mosaic.
        /// Any exception marks the mosaic invalid.
        /// </summary>
        public void CalculateRectangleMosaicArea()
        {
            try
            {
                // The return comes before mosaic.Reset, so the previous mosaic stays untouched
                // during a series.
                if (curScanState == EScanState.eScanSeries) { return; } /// exit ///

                XYPoint range_start = new XYPoint(0, 0);
                XYPoint range_end = new XYPoint(0, 0);
                XYPoint center = new XYPoint(0, 0);
                mosaic.Reset();

                double p1X = mosaicMeasPt1.X;
                double p1Y = mosaicMeasPt1.Y;
                double p2X = mosaicMeasPt2.X;
                double p2Y = mosaicMeasPt2.Y;

                double width = 0;
                double height = 0;

                // The two conditions are complements, so exactly one branch runs. range_start
                // always gets the smaller coordinate and range_end the larger.
                if (p1X > p2X)
                {
                    width = p1X - p2X;
                    range_start.X = p2X;
                    range_end.X = p1X;
                }
                else if (p1X <= p2X)
                {
                    width = p2X - p1X;
                    range_start.X = p1X;
                    range_end.X = p2X;
                }

                if (p1Y > p2Y)
                {
                    height = p1Y - p2Y;
                    range_start.Y = p2Y;
                    range_end.Y = p1Y;
                }
                else if (p1Y <= p2Y)
                {
                    height = p2Y - p1Y;
                    range_start.Y = p1Y;
                    range_end.Y = p2Y;
                }

                center.X = 0;
                center.Y = 0;

                // The center is the smaller coordinate plus half the extent. Example: X values 100
                // and 500 give width 400 and center 300.
                if (p1X > p2X) { center.X = p2X + (width / 2); }
                else if (p1X <= p2X) { center.X = p1X + (width / 2); }

                if (p1Y > p2Y) { center.Y = p2Y + (height / 2); }
                else if (p1Y <= p2Y) { center.Y = p1Y + (height / 2); }

                // The area is taken before zero sizes are raised to 1, so a single measured point
                // gives area 0 but a width and height of 1.
                double area = width * height;

                if (width == 0) { width = 1; }                                   // damit auch die einzelnen Punkte angezeigt werden, //
                if (height == 0) { height = 1; }                                 // wenn nur ein Image also einzelner Punkt gemessen wird //

                mosaic.RangeStart = range_start;
                mosaic.RangeEnd = range_end;
                mosaic.Center = center;
                mosaic.Area = area;
                mosaic.Height = height;
                mosaic.Width = width;
                mosaic.IsValid = true;

                // 7. Calculate new Image Height with the TileImage Overlaps //
                // 8. Calculate new Image Width with the TileImage Overlaps //

                double valueOfNewSingleImgHeight = (double)numSingleImgHeight.Value - (double)numTileImgOverlapY.Value;
                // The tile step on each axis is the single image size minus the overlap. Example:
                // width 400 and overlap 50 give a step of 350.
                double valueOfNewSingleImgWidth = (double)numSingleImgWidth.Value - (double)numTileImgOverlapX.Value;

                // If the step is 0 the division gives Infinity. Convert.ToInt32 then throws
                // OverflowException, and the catch sets IsValid to false.
                double valueOf_NewSingleImgHeight_to_MosaicHeight = mosaic.Height / valueOfNewSingleImgHeight;
                double valueOf_NewSingleImgWidth_to_MosaicWidth = mosaic.Width / valueOfNewSingleImgWidth;

                // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                // neighbour. Example: width 1000 with step 350 gives 2.857, which becomes 3 tiles,
                // while a ratio of 2.5 becomes 2. Math.Abs keeps the count positive when the step
                // is negative.
                int Field_ImgWidth = Convert.ToInt32(Math.Abs(valueOf_NewSingleImgWidth_to_MosaicWidth));
                int Field_ImgHeight = Convert.ToInt32(Math.Abs(valueOf_NewSingleImgHeight_to_MosaicHeight));

                // At least one tile per axis, so a mosaic smaller than half a step still covers
                // one image.
                if (Field_ImgHeight < 1) { Field_ImgHeight = 1; }
                if (Field_ImgWidth < 1) { Field_ImgWidth = 1; }

                // The mosaic is widened or narrowed to exactly count times step. In the example
                // above that is 3 × 350 = 1050. RangeEnd is left at the measured point, so it may
                // no longer match RangeStart plus Width.
                mosaic.Height = valueOfNewSingleImgHeight * Field_ImgHeight;
                mosaic.Width = valueOfNewSingleImgWidth * Field_ImgWidth;
            }
            catch (Exception e)
            {
                // With IsValid false, UpdateGUIElements and CalculateMosaic return without
                // changing anything.
                mosaic.IsValid = false;
            }
        }

        /// <summary>
        /// Returns the current stage position in microns, as the measured points and numeric
        /// controls use.
        /// </summary>
        public XYPoint GetCurrentStagePosition()
        {
            scanningTemplate.GetCurrentStagePosition();
            XYPoint curPos = new XYPoint(0, 0);

            curPos.X = scanningTemplate.CurrentStagePositionXYZ.XPosition * MeterToMicrons;
            curPos.Y = scanningTemplate.CurrentStagePositionXYZ.YPosition * MeterToMicrons;

            return curPos;
        }

        /// <summary>
        /// Copies a valid mosaic into the numeric controls, except during a scan series. The
        /// distance-field controls get the tile step, single image size minus overlap, which is the
        /// same step CalculateRectangleMosaicArea used. Any exception is swallowed, so the controls
        /// stop wherever the failing assignment was.
        /// </summary>
        public void UpdateGUIElements()
        {
            try
            {
                if (!mosaic.IsValid) { return; }

                if (curScanState == EScanState.eScanSeries) { return; }

                numMosaicImgWidth.Value = (decimal)mosaic.Width;
                numMosaicImgHeight.Value = (decimal)mosaic.Height;

                // Both start-point control pairs get the mosaic's lower corner so that the two
                // panels stay the same.
                numStartPtX2.Value = (decimal)mosaic.RangeStart.X;
                numStartPtX.Value = (decimal)mosaic.RangeStart.X;

                numStartPtY2.Value = (decimal)mosaic.RangeStart.Y;
                numStartPtY.Value = (decimal)mosaic.RangeStart.Y;

                numDistanceFieldX.Value = numSingleImgWidth.Value - numTileImgOverlapX.Value;
                numDistanceFieldY.Value = numSingleImgHeight.Value - numTileImgOverlapY.Value;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Writes a valid mosaic into the scanning template in meters and recomputes the
        /// calibration. It then refreshes the template and assigns the selected scan job. Like
        /// UpdateGUIElements it does nothing during a scan series, and it drops any exception
        /// silently.
        /// </summary>
        public void CalculateMosaic()
        {
            try
            {
                if (!mosaic.IsValid) { return; }

                if (curScanState == EScanState.eScanSeries) { return; }

                // The first field of the matrix, at index 0 on all five levels, is placed at the
                // mosaic's lower corner.
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = (mosaic.RangeStart.X * MicronsToMeter);
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = (mosaic.RangeStart.Y * MicronsToMeter);


                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, mosaic.RangeStart.X * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, mosaic.RangeStart.Y * MicronsToMeter);

                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, mosaic.RangeEnd.X * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, mosaic.RangeEnd.Y * MicronsToMeter);

                // The height and width sent here are the tile-rounded values from
                // CalculateRectangleMosaicArea, not the raw distance between the points.
                scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, mosaic.Height * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, mosaic.Width * MicronsToMeter);


                scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, (double)numTileImgOverlapX.Value * MicronsToMeter);
                scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, (double)numTileImgOverlapY.Value * MicronsToMeter);
                scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, (double)numSingleImgHeight.Value * MicronsToMeter);
                scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, (double)numSingleImgWidth.Value * MicronsToMeter);

                // The rotation is passed unconverted, unlike the lengths above.
                scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, (double)numScanImgRotation.Value);

                // Runs after every size, overlap and rotation value is set, so the calibration
                // uses the full new set.
                MosaicComputeCalibrationValues();

                scanningTemplate.Refresh();
                // Assigns the job after Refresh, so the assignment loop works on the refreshed
                // scan fields.
                AssignScanJobToFields();

                // In continuous mode with rubber-band button 3 pressed, rubber-band selection is
                // turned off and the blinker turned on after the mosaic is applied.
                if (btnEnableRubberBand3.ButtonOn && curScanState == EScanState.eScanContinuous)
                {
                    scanningTemplate.EnableRubberBand = false;
                    scanningTemplate.BlinkerEnabled = true;
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Assigns the selected job to all scan fields, but only when the job list has items and a
        /// selection. It retries until the template reports at least one assigned job, breaking
        /// after 11 attempts because counter must exceed breakValue. Each attempt waits 500, so the
        /// loop can block for about 5.5 seconds or more. If jobs are already assigned, the loop
        /// body never runs.
        /// </summary>
        private void AssignScanJobToFields()
        {
            int breakValue = 10;
            int counter = 0;

            if (jobListBox.Items.Count != 0 && jobListBox.SelectedItems.Count != 0)
            {
                while (scanningTemplate.TotalAssignedJobs == 0)
                {
                    // Application.DoEvents processes pending window messages, so the UI keeps
                    // repainting during the retries. Other event handlers can also run here.
                    Application.DoEvents();
                    // Each attempt first clears old assignments and mosaic calibration fields,
                    // then selects every field before the assign handler runs, so the handler
                    // starts from a clean selection.
                    scanningTemplate.DeleteAllAssignedJobs();
                    scanningTemplate.DeleteScanFieldsForMosaicCalibration();
                    scanningTemplate.SelectAllScanFields();
                    OnButtonAssignScanJobClick(this.btnAssignScanJob, new EventArgs());
                    // The start position is restored from the numStartPt controls after each
                    // assignment attempt.
                    scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
                    scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;
                    scanningTemplate.WaitFor(500);
                    counter++;
                    if (counter > breakValue) { break; }
                }
            }
        }

        /// <summary>
        /// Pause handler for the calibration panel. The shared pause handler runs first, then
        /// btnPause is set to btnPause2's state so both pause buttons agree. Rubber band, focus
        /// map, heat map and LUT bar are switched off, but unlike PauseScan no pause status is set.
        /// </summary>
        private void PauseCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e)
        {
            OnButtonPauseScanClick(btn, e);
            btnPause.ButtonOn = btnPause2.ButtonOn;

            // After the sync both buttons hold the same state, so both calls pass the same value.
            EnableControlsIfPause(btnPause2.ButtonOn);
            EnableControlsIfPause(btnPause.ButtonOn);

            scanningTemplate.EnableRubberBand = false;
            scanningTemplate.BlinkerEnabled = true;
            chkShowFocusMap.Checked = false;
            // The heat map and LUT bar follow the checkbox just cleared above, so both end up off.
            scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
            scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
        }

        /// <summary>
        /// Runs the calibration start handler, then disables the controls for a running scan. It
        /// puts the template and buttons into scanning mode and updates the free-space and
        /// start-time displays.
        /// </summary>
        private void StartCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e)
        {
            OnButtonStartCalibrationScanClick(btn, e);

            EnableControlsIfScanSeries(false);
            PrepareTemplateForStartScan(true);
            PrepareButtonsForStartScan(true);
            SetFreeSpaceOnDriveToMonitor(mediaPath);
            SetStartTimeToMonitor(false);
        }
        /// <summary>
        /// The reverse of StartCalibrationScan. After the stop handler, the controls are re-enabled
        /// and the template and buttons return to idle mode.
        /// </summary>
        private void StopCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e)
        {
            OnButtonStopCalibrationScanClick(btn, e);

            EnableControlsIfScanSeries(true);
            PrepareTemplateForStartScan(false);
            PrepareButtonsForStartScan(false);
            SetFreeSpaceOnDriveToMonitor(mediaPath);
            SetStartTimeToMonitor(false);
        }

        /// <summary>
        /// Pause handler for the main panel. btnPause is the source here and btnPause2 is synced to
        /// it, the reverse of PauseCalibrationScan. The pause status then follows the button: none
        /// when released, requested when pressed.
        /// </summary>
        private void PauseScan(EvvaTra.Button.Button btn, System.EventArgs e)
        {
            OnButtonPauseScanClick(btn, e);
            btnPause2.ButtonOn = btnPause.ButtonOn;

            EnableControlsIfPause(btnPause2.ButtonOn);
            EnableControlsIfPause(btnPause.ButtonOn);

            scanningTemplate.EnableRubberBand = false;
            scanningTemplate.BlinkerEnabled = true;
            chkShowFocusMap.Checked = false;
            scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
            scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;

            // The two conditions are complements, so exactly one status is set.
            if (!btnPause.ButtonOn)
            {
                SetPauseStatus(EPauseState.ePauseNone);
            }
            if (btnPause.ButtonOn)
            {
                SetPauseStatus(EPauseState.ePauseRequested);
            }
        }
        /// <summary>
        /// Selects the first scan field and checks that the template is saved before the start
        /// handler runs. The template is passed by ref, so the check may replace the instance this
        /// control holds.
        /// </summary>
        private void StartScan(EvvaTra.Button.Button btn, System.EventArgs e)
        {
            scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            CheckScanningTemplateSaved(ref scanningTemplate);

            OnButtonStartScanClick(btn, e);

            EnableControlsIfScanSeries(false);
            PrepareTemplateForStartScan(true);
            PrepareButtonsForStartScan(true);
            SetFreeSpaceOnDriveToMonitor(mediaPath);
            SetStartTimeToMonitor(false);
        }
        /// <summary>
        /// Asks for confirmation; only Yes or OK stop the scan. Any other answer leaves the scan
        /// and the controls as they are. Unlike the calibration stop, the free-space and start-time
        /// displays are not updated.
        /// </summary>
        private void StopScan(EvvaTra.Button.Button btn, System.EventArgs e)
        {
            // Stop the scanning process ? //
            DialogResult res = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, btn.Focused);

            if (res == DialogResult.Yes || res == DialogResult.OK)
            {
                OnButtonStopScanClick(btn, e);
                EnableControlsIfScanSeries(true);
                PrepareTemplateForStartScan(false);
                PrepareButtonsForStartScan(false);
            }
        }

        /// <summary>
        /// status true means scanning: rubber-band selection off and blinker on; false reverses
        /// both. The focus map, heat map, LUT bar and autofocus field mask are switched off in both
        /// cases.
        /// </summary>
        private void PrepareTemplateForStartScan(bool status)
        {
            scanningTemplate.EnableRubberBand = !status;
            scanningTemplate.BlinkerEnabled = status;
            chkShowFocusMap.Checked = false;
            scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
            scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
            scanningTemplate.EnableAutoFocusFieldMask = false;
        }

        /// <summary>
        /// The start and rubber-band buttons show pressed when status is true. Focus-map, autofocus
        /// and pause buttons are released whatever the status.
        /// </summary>
        private void PrepareButtonsForStartScan(bool status)
        {
            btnStartCalibration.ButtonOn = status;
            btnStart.ButtonOn = status;
            btnEnableRubberBand.ButtonOn = status;
            btnEnableRubberBand2.ButtonOn = status;
            btnEnableRubberBand3.ButtonOn = status;
            btnCreateFocusMap.ButtonOn = false;
            btnEnableAF2.ButtonOn = false;
            btnEnableAF.ButtonOn = false;
            btnPause2.ButtonOn = false;
            btnPause.ButtonOn = false;
        }
        /// <summary>
        /// Start, live and focus-map buttons follow status, and pause and stop take the opposite.
        /// The calibration start stays disabled while the template has no calibration fields.
        /// </summary>
        private void EnablePlayPauseStopAutofocus(bool status)
        {

            if (scanningTemplate.TotalCountOfCalibrationFields == 0)
            {
                btnStartCalibration.Enabled = false;
            }
            else
            {
                btnStartCalibration.Enabled = status;
            }

            btnCreateFocusMap.Enabled = status;
            btnLive3.Enabled = status;
            btnLive2.Enabled = status;
            btnLive.Enabled = status;
            btnStart.Enabled = status;
            btnPause.Enabled = !status;
            btnPause2.Enabled = !status;
            btnStop.Enabled = !status;
            btnStop2.Enabled = !status;
        }

        private void EnablePredefinedTemplates(bool status)
        {

            btnWellPlate1536.Enabled = status;
            btnWellPlate384.Enabled = status;
            btnWellPlate96.Enabled = status;
            btnWellPlate24.Enabled = status;
            btnWellPlate1.Enabled = status;
            btnLabTEK8.Enabled = status;
            btnLabTEK4.Enabled = status;
            btnLabTEK2.Enabled = status;
            btnLabTEK1.Enabled = status;
        }

        /// <summary>
        /// Only one overlap input is switched: the percent control when chkEnablePercent is
        /// checked, the X/Y controls otherwise. The unused one keeps its current enabled state.
        /// </summary>
        private void EnableCalibrationControls(bool status)
        {

            btnEnableRubberBand3.Enabled = status;
            btnLearnMosaicImgStartPoint.Enabled = status;
            btnLearnMosaicImgEndPoint.Enabled = status;
            btnMoveToMosaicImgStartPoint.Enabled = status;
            btnMoveToMosaicImgEndPoint.Enabled = status;
            btnLearnCurrentXYZ2.Enabled = status;
            numMosaicImgStartX.Enabled = status;
            numMosaicImgStartY.Enabled = status;
            numMosaicImgEndX.Enabled = status;
            numMosaicImgEndY.Enabled = status;
            numMosaicImgHeight.Enabled = status;
            numMosaicImgWidth.Enabled = status;
            numCurrentZPos3.Enabled = status;
            if (chkEnablePercent.Checked)
            {
                numTileImgOverlapPercent.Enabled = status;
            }
            else
            {
                numTileImgOverlapX.Enabled = status;
                numTileImgOverlapY.Enabled = status;
            }
            
            chkEnablePercent.Enabled = status;
            numSingleImgHeight.Enabled = status;
            numSingleImgWidth.Enabled = status;
            numScanImgRotation.Enabled = status;
            chkFlipImage.Enabled = status;
        }

        private void EnableIndividualAFPoints(bool status)
        {

            // Inverted on purpose within this method: the set-point button is enabled when status
            // is false, while the density control follows status.
            btnSetAutofocusPoint.Enabled = !status;
            numAFPointDesity.Enabled = status;
        }

        private void EnableMosaicFinePosition(bool status)
        {

            btnSetMosaicPosition.Enabled = status;
            numCurrentXPos.Enabled = status;
            numCurrentYPos.Enabled = status;
            numCurrentZPos.Enabled = status;
        }


        /// <summary>
        /// The offset and plane controls depend on the scan state. In a scan series they follow
        /// status, in continuous mode they follow chkDzOffset, and in any other state they are left
        /// unchanged.
        /// </summary>
        private void EnableAutoFocusControls(bool status)
        {

            btnTestAutoFocus.Enabled = status;
            comboBoxAFJob.Enabled = status;
            numAFScanRange.Enabled = status;
            numAFCountSlices.Enabled = status;
            numAFPointDesity.Enabled = status;
            btnStandardAFScanFieldPattern.Enabled = status;
            btnCornerPointAFScanFieldPattern.Enabled = status;
            btnStandardAFWellPattern.Enabled = status;
            btnCornerPointAFWellPattern.Enabled = status;
            btnIndividualAFScanFieldPattern.Enabled = status;
            chkAutoStartAfterAF.Enabled = status;
            chkDzOffset.Enabled = status;

            if (curScanState == EScanState.eScanSeries)
            {
                numAFOffset.Enabled = status;
                btnSetImagePlane.Enabled = status;
                btnSetFocusPlane.Enabled = status;
                btnMoveToImagePlane.Enabled = status;
                btnMoveToFocusPlane.Enabled = status;
            }

            if (curScanState == EScanState.eScanContinuous)
            {
                numAFOffset.Enabled = chkDzOffset.Checked;
                btnSetImagePlane.Enabled = chkDzOffset.Checked;
                btnSetFocusPlane.Enabled = chkDzOffset.Checked;
                btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
                btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
            }
        }

        /// <summary>
        /// Only Z and the set button follow status; the X and Y position inputs are always
        /// disabled. EnableMosaicFinePosition, by contrast, also switches X and Y.
        /// </summary>
        private void EnableManualAdjustment(bool status)
        {

            btnSetMosaicPosition.Enabled = status;
            numCurrentXPos.Enabled = false;
            numCurrentYPos.Enabled = false;
            numCurrentZPos.Enabled = status;
        }

        private void EnableStartCoordinates(bool status)
        {

            btnLearnStartPtXY2.Enabled = status;
            btnMoveToStartPtXY2.Enabled = status;
            numStartPtX2.Enabled = status;
            numStartPtY2.Enabled = status;
            btnLearnStartPtXY.Enabled = status;
            btnMoveToStartPtXY.Enabled = status;
            numStartPtX.Enabled = status;
            numStartPtY.Enabled = status;
            btnLearnDistanceWellsXY.Enabled = status;
            btnMoveToWellXY.Enabled = status;
            numDistanceWellX.Enabled = status;
            numDistanceWellY.Enabled = status;
            btnMoveToFieldXY.Enabled = status;
            // The field distances are always read-only because UpdateGUIElements fills them from
            // image size minus overlap.
            numDistanceFieldX.Enabled = false;
            numDistanceFieldY.Enabled = false;
        }

        private void EnableTemplateSettings(bool status)
        {

            numCountWellsX.Enabled = status;
            numCountWellsY.Enabled = status;
            // The field counts are always read-only, whatever the status.
            numCountFieldsX.Enabled = false;
            numCountFieldsY.Enabled = false;
            numWellDistanceX.Enabled = status;
            numWellDistanceY.Enabled = status;
            numWellHeight.Enabled = status;
            numWellWidth.Enabled = status;
        }

        private void EnableAssignButtons(bool status)
        {

            btnDeleteJobsFromSelection.Enabled = status;
            btnAssignScanJob.Enabled = status;
            jobListBox.Enabled = status;
        }

        /// <summary>
        /// The pump checkbox follows status. The pump detail controls are enabled only when status
        /// is true and the checkbox is checked.
        /// </summary>
        private void EnablePumpControls2(bool status)
        {

            chkPumpEnabled.Enabled = status;

            if (chkPumpEnabled.Checked)
            {
                btnSetPumpPoint.Enabled = status;
                numPumpRepeatInterval.Enabled = status;
                numPumpDelay.Enabled = status;
                numPumpTime.Enabled = status;
            }
            else
            {
                btnSetPumpPoint.Enabled = false;
                numPumpRepeatInterval.Enabled = false;
                numPumpDelay.Enabled = false;
                numPumpTime.Enabled = false;
            }
        }

        /// <summary>
        /// Disabling also sets both learn buttons' text colors to white. Enabling does not restore
        /// the colors.
        /// </summary>
        private void EnableMosaicButtons(bool status)
        {
            if (!status)
            {
                btnLearnMosaicImgStartPoint.TextColorDown = Color.White;
                btnLearnMosaicImgEndPoint.TextColorDown = Color.White;
                btnLearnMosaicImgStartPoint.TextColorUp = Color.White;
                btnLearnMosaicImgEndPoint.TextColorUp = Color.White;
            }
            btnResetMosaicSize.Enabled = status;
            btnSetRightBoundary.Enabled = status;
            btnSetBottomBoundary.Enabled = status;
            btnSetLeftBoundary.Enabled = status;
            btnSetTopBoundary.Enabled = status;
        }

        /// <summary>
        /// Same pattern as EnablePumpControls2: the detail controls need both status and a checked
        /// drift compensation box.
        /// </summary>
        private void EnableDriftCompGUI(bool status)
        {

            this.chkEnableDriftCompensation.Enabled = status;

            if (chkEnableDriftCompensation.Checked)
            {
                this.numDriftCompensationRepeatInterval.Enabled = status;
                this.btnSetDriftCompensationPoint.Enabled = status;
                this.numDriftCountSlices.Enabled = status;
                this.numDriftScanRange.Enabled = status;
            }
            else
            {
                this.numDriftCompensationRepeatInterval.Enabled = false;
                this.btnSetDriftCompensationPoint.Enabled = false;
                this.numDriftCountSlices.Enabled = false;
                this.numDriftScanRange.Enabled = false;
            }
        }

        /// <summary>
        /// In continuous mode the pump details follow status whatever the checkbox says. In other
        /// states they follow only the checkbox, and status is ignored.
        /// </summary>
        private void EnablePumpControls(bool status)
        {

            if (curScanState == EScanState.eScanContinuous)
            {
                btnSetPumpPoint.Enabled = status;
                numPumpRepeatInterval.Enabled = status;
                numPumpDelay.Enabled = status;
                numPumpTime.Enabled = status;
            }
            else
            {
                if (chkPumpEnabled.Checked)
                {
                    btnSetPumpPoint.Enabled = true;
                    numPumpRepeatInterval.Enabled = true;
                    numPumpDelay.Enabled = true;
                    numPumpTime.Enabled = true;
                }
                else
                {
                    btnSetPumpPoint.Enabled = false;
                    numPumpRepeatInterval.Enabled = false;
                    numPumpDelay.Enabled = false;
                    numPumpTime.Enabled = false;
                }
            }
        }

        private void EnableToolButtons(bool status)
        {

            btnEnableRubberBand3.Enabled = status;
            btnEnableRubberBand2.Enabled = status;
            btnEnableAF2.Enabled = status;
            btnFlipWellText2.Enabled = status;
            btnSaveTemplate.Enabled = status;
            btnLoadTemplate2.Enabled = status;
            btnLoadTemplate.Enabled = status;
            btnEnableRubberBand.Enabled = status;
            btnEnableAF.Enabled = status;
            btnFlipWellText.Enabled = status;
        }

        private void EnableLoopRepeat(bool status)
        {

            this.numCountLoops.Enabled = status;    // Loops
            this.numTimeRepeatH.Enabled = status;   // H
            this.numTimeRepeatM.Enabled = status;   // M
            this.numTimeRepeatS.Enabled = status;   // S
        }

        /// <summary>
        /// Enables the start and focus-map buttons by status and always disables pause and stop.
        /// The calibration start needs at least one calibration field.
        /// </summary>
        private void EnablePlayLive(bool status)
        {
            this.btnCreateFocusMap.Enabled = status;

            if (scanningTemplate.TotalCountOfCalibrationFields == 0)
            {
                btnStartCalibration.Enabled = false;
            }
            else
            {
                btnStartCalibration.Enabled = status;
            }

            this.btnStart.Enabled = status;
            this.btnPause.Enabled = false;
            this.btnStop.Enabled = false;
        }

        /// <summary>
        /// Sets the same states whatever status is: both stop buttons on, both start buttons off.
        /// </summary>
        private void EnablePause(bool status)
        {
            this.btnStop.Enabled = true;
            this.btnStop2.Enabled = true;
            this.btnStart.Enabled = false;
            this.btnStartCalibration.Enabled = false;
        }

        /// <summary>
        /// Can only disable: with no assigned jobs, start, pause, stop and focus map are turned
        /// off, otherwise nothing changes. Callers run it last so that it overrides earlier
        /// enables.
        /// </summary>
        private void EnableStartStopPauseIfJobAssigned()
        {
            if (scanningTemplate.TotalAssignedJobs == 0)
            {
                this.btnCreateFocusMap.Enabled = false;
                this.btnStart.Enabled = false;
                this.btnPause.Enabled = false;
                this.btnStop.Enabled = false;
            }
        }

        /// <summary>
        /// status false means a scan is running and most controls are locked; true means idle.
        /// DisableButtonHandling forces the idle state. The group helpers run first, then the
        /// button presses are set, then the job check can disable the start buttons again.
        /// </summary>
        private void EnableControlsIfScanSeries(bool status)
        {
            if (DisableButtonHandling)
            {
                status = true;
            }
            EnablePlayPauseStopAutofocus(status);
            EnablePredefinedTemplates(status);
            EnableCalibrationControls(status);
            EnableAutoFocusControls(status);
            EnableStartCoordinates(status);
            EnableTemplateSettings(status);
            EnableManualAdjustment(status);
            EnableAssignButtons(status);
            EnablePumpControls2(status);
            EnableDriftCompGUI(status);
            EnableToolButtons(status);
            EnableLoopRepeat(status);

            if (status)	/// Play //// false = disable = (!status = true) //// true = enable = (!status = false) ////
            {
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnCreateFocusMap.ButtonOn = false;
                btnCreateFocusMap.ButtonOn = false;
                btnEnableAF.ButtonOn = false;
                btnPause2.ButtonOn = false;
                btnPause.ButtonOn = false;
                btnStartCalibration.ButtonOn = false;
                btnStart.ButtonOn = false;
                btnLive3.ButtonOn = false;
                btnLive2.ButtonOn = false;
                btnLive.ButtonOn = false;
                btnStop2.ButtonOn = false;
                btnStop.ButtonOn = false;
            }
            else
            {
                // When entering the running state, the free-space and start-time displays are
                // updated and the rubber-band button is shown pressed.
                SetFreeSpaceOnDriveToMonitor(mediaPath);
                btnEnableRubberBand.ButtonOn = true;
                btnEnableAF.ButtonOn = false;
                SetStartTimeToMonitor(false);
                btnPause2.ButtonOn = false;
                btnPause.ButtonOn = false;
            }

            EnableStartStopPauseIfJobAssigned();

            chkShowLiveJob.Enabled = status;

            // When idle, the autofocus test is available only while the live job is not shown.
            if (status)
            {
                btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
            }
            btnResetMosaicSize.Enabled = status;
        }

        /// <summary>
        /// Start coordinates, manual adjustment and drift compensation are always enabled here,
        /// whatever the status. The rubber-band buttons take the opposite of status, while the
        /// template's rubber band follows it and the blinker takes the opposite.
        /// </summary>
        private void EnableControlsIfScanLife(bool status)
        {
            EnablePredefinedTemplates(status);
            EnableAutoFocusControls(status);
            EnableStartCoordinates(true);
            EnableTemplateSettings(status);
            EnableManualAdjustment(true);
            EnableAssignButtons(status);
            EnableDriftCompGUI(true);
            EnablePumpControls2(status);
            EnableToolButtons(status);
            EnableLoopRepeat(status);
            EnablePlayLive(status);

            btnEnableRubberBand3.Enabled = !status;
            btnEnableRubberBand2.Enabled = !status;
            btnEnableRubberBand.Enabled = !status;
            btnEnableRubberBand3.ButtonOn = !status;
            btnEnableRubberBand2.ButtonOn = !status;
            btnEnableRubberBand.ButtonOn = !status;

            scanningTemplate.EnableRubberBand = status;
            scanningTemplate.BlinkerEnabled = !status;

            EnableStartStopPauseIfJobAssigned();
            EnableStartStopPauseIfJobAssigned();
        }

        /// <summary>
        /// Sets the stop/start buttons through EnablePause and the pump controls through
        /// EnablePumpControls2.
        /// </summary>
        private void EnableControlsIfPause(bool status)
        {
            EnablePause(status);
            EnablePumpControls2(status);
        }
        #endregion

       
        #region //***********  WELLPLATE - PREDEFINIERT - EINSTELLUNGEN  **************//

        #region load 
        /// <summary>
        /// Each loader forwards to the matching MatrixHelper method, which gets the template and
        /// the isLoading flag by ref and so may replace or change both.
        /// </summary>
        private void btnWellPlate1536_Load()
        {
            MatrixHelper.MosaicLoad_WellPlate1536_Template(ref scanningTemplate, ref isLoading);
        }
        private void btnWellPlate384_Load()
        {
            MatrixHelper.MosaicLoad_WellPlate384_Template(ref scanningTemplate, ref isLoading);
        }

        private void btnWellPlate96_Load()
        {
            MatrixHelper.MosaicLoad_WellPlate96_Template(ref scanningTemplate, ref isLoading);
        }
        private void btnWellPlate24_Load()
        {
            MatrixHelper.MosaicLoad_WellPlate24_Template(ref scanningTemplate, ref isLoading);
        }
        private void btnLabTEK8_Load()
        {
            MatrixHelper.MosaicLoad_LabTek_8Chamber_Template(ref scanningTemplate, ref isLoading);
        }
        private void btnLabTEK4_Load()
        {
            MatrixHelper.MosaicLoad_LabTek_4Chamber_Template(ref scanningTemplate, ref isLoading);
        }
        private void btnLabTEK2_Load()
        {
            MatrixHelper.MosaicLoad_LabTek_2Chamber_Template(ref scanningTemplate, ref isLoading);
        }
        #endregion

        #endregion
    }
}
