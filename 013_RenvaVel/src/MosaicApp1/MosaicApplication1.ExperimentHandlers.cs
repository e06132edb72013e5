/*
 * Event handlers for the mosaic user control that carry operator edits into scanningTemplate and
 * react to the actions scanningTemplate raises. Value-changed and click handlers are shared by
 * many controls: each one casts the sender, compares it by reference with known controls, and
 * writes the matching template property. Start-point edits are mirrored into a twin input, the
 * mosaic calibration image bounds, and a recomputation of calibration values. Changes to well and
 * field counts ask for confirmation and roll back under the shared isLoading flag.
 * OnMatrixTemplateAction refreshes the monitor on every action, handles external CAM start and
 * pause commands itself, and forwards other actions when forwardOnActionEvent is set.
 */
#pragma warning disable 1591

#region Using directives

using System;
using System.Drawing;
using System.Windows.Forms;

using System.Diagnostics;
using Microsoft.Win32;

using EvvaTra.Button;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
using EvvaTra.GUILibrary;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;

#endregion
namespace RenvaVel.MosaicApp1
{
    /// <summary>
    /// MosaicApplication1
    ///  U S E R    C O N T R O L
    /// </summary>
    public partial class MosaicApplication1 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Experiment Settings
        /// </summary>
        [IsTested]
        [Author("Alex Example", Version = 3, Date = "27.07.2009")]
        private void OnExperimentValueChanged(object sender, System.EventArgs e)
        {
            // Every control wired to this handler must be a NumericUpDown, or the cast throws
            // InvalidCastException. The ifs below are independent, but a sender matches at most
            // one branch, except the three time-repeat inputs, which share one branch.
            NumericUpDown num = (NumericUpDown)sender;

            if (num == numPumpDelay)
            {
                // The decimal-to-int cast truncates toward zero, so an entry of 2.7 is stored as
                // 2. The same holds for every (int) cast in this handler.
                scanningTemplate.PumpDelay = (int)num.Value;
            }

            if (num == numPumpTime)
            {
                scanningTemplate.PumpTime = (int)num.Value;
            }

            if (num == numPumpRepeatInterval)
            {
                scanningTemplate.PumpRepeatInterval = (int)num.Value;
            }
            #region DriftCompensation

            if (num == numDriftCountSlices)
            {
                scanningTemplate.DriftSliceCount = (int)num.Value;

                // The slice spacing is rebuilt from both the current range and the current count,
                // whichever of the two changed, so the label always reflects the pair.
                double dz = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);

                // "#0.0" keeps one decimal and a leading zero, so 12.34 shows as "dz = 12.3 µm"
                // and 0.5 as "dz = 0.5 µm".
                lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if (num == numDriftScanRange)
            {
                scanningTemplate.DriftScanRange = (double)num.Value;

                // Same recomputation as in the slice-count branch, so editing either input keeps
                // lbldzDrift current.
                double dz = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if (num == numAFOffset)
            {
                scanningTemplate.AutoFocusDzOffset = (double)num.Value;
            }

            if (num == numDriftCompensationRepeatInterval)
            {
                scanningTemplate.DriftRepeatInterval = (int)num.Value;
            }

            #endregion DriftCompensation

            // The Focused test limits this branch to edits typed into numStartPtX. When
            // numStartPtX2 writes this control's Value, the unfocused re-entry skips the branch,
            // so the two inputs cannot keep updating each other.
            if (num == numStartPtX && num.Focused)
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)num.Value;
                // Keeps the twin start-X input showing the same value. Assigning Value outside the
                // twin's Minimum..Maximum throws ArgumentOutOfRangeException.
                numStartPtX2.Value = num.Value;

                // The calibration image's left edge follows the scan start point.
                numMosaicImgStartX.Value = num.Value;
				
                // The template receives the value converted with MicronsToMeter. The UI inputs and
                // the template's start position stay in the unconverted unit.
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)numMosaicImgStartX.Value * MicronsToMeter);
                // The right edge is start plus width: a start of 1000 and a width of 500 give an
                // end of 1500.
                numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)numMosaicImgEndX.Value * MicronsToMeter);
                scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
				
				// Runs only after both calibration edges have been written to the template, so the
				// recomputed values see the new start and end.
				MosaicComputeCalibrationValues();
			}

            // Y counterpart of the numStartPtX branch. It uses the image height instead of the
            // width and mirrors into numStartPtY2.
            if (num == numStartPtY && num.Focused)
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)num.Value;
                numStartPtY2.Value = num.Value;

                numMosaicImgStartY.Value = num.Value;

                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)numMosaicImgStartY.Value * MicronsToMeter);
                // The bottom edge is start plus height: a start of 200 and a height of 300 give an
                // end of 500.
                numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)numMosaicImgEndY.Value * MicronsToMeter);
                scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;

                MosaicComputeCalibrationValues();
            }

            // Mirror of the numStartPtX branch for the twin control. Focus again prevents the two
            // inputs from re-triggering each other.
            if (num == numStartPtX2 && num.Focused)
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)num.Value;
                numStartPtX.Value = num.Value;

                numMosaicImgStartX.Value = num.Value;
				
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)numMosaicImgStartX.Value * MicronsToMeter);
                numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)numMosaicImgEndX.Value * MicronsToMeter);
                scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
				
				MosaicComputeCalibrationValues();
			}

            // Mirror of the numStartPtY branch for the twin control.
            if (num == numStartPtY2 && num.Focused)
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)num.Value;
                numStartPtY.Value = num.Value;

                numMosaicImgStartY.Value = num.Value;

                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)numMosaicImgStartY.Value * MicronsToMeter);
                numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)numMosaicImgEndY.Value * MicronsToMeter);
                scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;

                MosaicComputeCalibrationValues();
            }

            // Well and field stage distances are copied unchanged as doubles. There is no focus
            // check, so programmatic changes also reach the template.
            if (num == numDistanceWellX)
            {
                scanningTemplate.ScanWellStageDistanceX = (double)num.Value;
            }

            if (num == numDistanceWellY)
            {
                scanningTemplate.ScanWellStageDistanceY = (double)num.Value;
            }

            if (num == numDistanceFieldX)
            {
                scanningTemplate.ScanFieldStageDistanceX = (double)num.Value;
            }

            if (num == numDistanceFieldY)
            {
                scanningTemplate.ScanFieldStageDistanceY = (double)num.Value;
            }

            if (num == numCountLoops)
            {
                // Setting a new loop count also restarts the monitor's loop progress bar at zero,
                // with the count as its maximum. The bar is touched only while monitor updates are
                // enabled.
                scanningTemplate.ExperimentLoopCount = (int)num.Value;

                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.LoopStatusBarMaximum = (double)num.Value;
                }

                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.LoopStatusBarValue = 0;
                }

                // The run-time estimate depends on the loop count, so it is refreshed after the
                // count changes.
                SetEstimatedRunTimeToMonitor();
            }

            if (num == numTimeRepeatH || num == numTimeRepeatM || num == numTimeRepeatS)
            {
                // The three inputs are always combined into one total in seconds, whichever of
                // them changed: 1 h, 2 min and 3 s give 3600 + 120 + 3 = 3723.
                scanningTemplate.ExperimenTimeDistance = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);

                // The estimate also depends on the repeat interval, so it is refreshed here too.
                SetEstimatedRunTimeToMonitor();
            }

            // Autofocus inputs react only to focused edits, so values set by code, for example
            // after drive limits change, are not pushed back into the template.
            if (num == numAFPointDesity && num.Focused)
            {
                scanningTemplate.AutoFocusScanFieldInterval = (int)num.Value;
            }

            if (num == numAFScanRange && num.Focused)
            {
                scanningTemplate.AutoFocusScanRange = (double)num.Value;

                // The slice spacing comes from the current autofocus range and slice count
                // together, as in the drift branches.
                double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);

                lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if (num == numAFCountSlices && num.Focused)
            {
                // A changed slice count alters the spacing, so lbldz is refreshed in the same way
                // as for a changed range.
                scanningTemplate.AutoFocusSliceCount = (int)num.Value;

                double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);

                lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            return;
        }

        /// <summary>
        /// on Design mode value changed
        /// </summary>
        [Author("Alex Example", Version = 3, Date = "01.06.2009")]
        [IsTested]
        private void OnWellDesignValueChanged(object sender, System.EventArgs e)
        {
            // isLoading suppresses this handler while controls are filled during loading and while
            // a declined change is rolled back below.
            if (isLoading == true)
            {
                return;
            }

            NumericUpDown num = (NumericUpDown)sender;

            if (num == numCountFieldsX)
            {
                // A change in field count asks for confirmation first. Both Yes and OK count as
                // consent, and any other result restores the template's current count.
                DialogResult msgResult = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);

                if (msgResult == DialogResult.Yes || msgResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsX = (int)num.Value;
                }
                else
                {
                    // Raising isLoading around the rollback makes the ValueChanged that the
                    // rollback triggers return at the guard, so the user is not asked a second
                    // time.
                    isLoading = true;
                    num.Value = scanningTemplate.CountOfScanFieldsX;
                    isLoading = false;
                }
            }

            if (num == numCountFieldsY)
            {
                // Same confirm-or-restore pattern for the Y field count.
                DialogResult msgResult = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);

                if (msgResult == DialogResult.Yes || msgResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsY = (int)num.Value;
                }
                else
                {
                    isLoading = true;
                    num.Value = scanningTemplate.CountOfScanFieldsY;
                    isLoading = false;
                }
            }

            if (num == numCountWellsX)
            {
                // A change in well count uses its own message box design but the same
                // confirm-or-restore flow.
                DialogResult msgResult = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);

                if (msgResult == DialogResult.Yes || msgResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfWellsX = (int)num.Value;
                }
                else
                {
                    isLoading = true;
                    num.Value = scanningTemplate.CountOfWellsX;
                    isLoading = false;
                }
            }

            if (num == numCountWellsY)
            {
                // Same confirm-or-restore pattern for the Y well count.
                DialogResult msgResult = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);

                if (msgResult == DialogResult.Yes || msgResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfWellsY = (int)num.Value;
                }
                else
                {
                    isLoading = true;
                    num.Value = scanningTemplate.CountOfWellsY;
                    isLoading = false;
                }
            }

            if (num == numWellDistanceX)
            {
                // Well spacing and size are stored as truncated ints, without confirmation.
                scanningTemplate.WellsDistanceX = (int)num.Value;
            }

            if (num == numWellDistanceY)
            {
                scanningTemplate.WellsDistanceY = (int)num.Value;
            }

            if (num == numWellHeight)
            {
                scanningTemplate.FixHeigthOfWell = (int)num.Value;
            }

            if (num == numWellWidth)
            {
                scanningTemplate.FixWidthOfWell = (int)num.Value;
            }

            // This block runs after every handled change, even a declined one or a sender that
            // matched no branch. Unless scanning is continuous, it turns rubber-band selection on
            // in the template and resets the three rubber-band buttons to off but enabled.
            if (curScanState != Common.Enumerations.EScanState.eScanContinuous)
            {
                scanningTemplate.EnableRubberBand = true;

                btnEnableRubberBand3.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;

                btnEnableRubberBand3.Enabled = true;
                btnEnableRubberBand2.Enabled = true;
                btnEnableRubberBand.Enabled = true;
            }

            return;
        }

        /// <summary>
        /// learn Button click event
        /// </summary>
        [Author("Alex Example", Version = 2, Date = "29.10.2009")]
        [IsTested]
        private void OnExperimentButtonClick(object sender, System.EventArgs e)
        {
            // Every control wired here must be an EvvaTra.Button.Button. Reference comparison then
            // picks the branch.
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;

            if (btn == btnLearnStartPtXY && btn.Focused)
            {
                // The shared learn/move handler runs before the position work below.
                OnButtonLearnMoveStartPtClick(btn, e);

                // The current stage position becomes the scan start and the coordinates of the
                // first field, Data[0][0][0][0][0]. The matrix keeps it converted with
                // MicronsToMeter, while the template start position keeps the raw value.
                mosaicMeasPt1 = GetCurrentStagePosition();
                scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
                scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;

                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                // The tile step is image size minus overlap. In the variable names, z is the Y
                // direction.
                double z1 = ((double)numSingleImgHeight.Value) - ((double)numTileImgOverlapY.Value);
                double x1 = ((double)numSingleImgWidth.Value) - ((double)numTileImgOverlapX.Value);

                double z2 = Convert.ToDouble((Int32)scanningTemplate.CountOfScanFieldsY);
                double x2 = Convert.ToDouble((Int32)scanningTemplate.CountOfScanFieldsX);

                // The far mosaic corner is the start plus field count times step. For example, a
                // width of 500, an overlap of 50 and 4 fields in X give 4 × 450 = 1800, so an X
                // start of 1000 yields 2800.
                mosaicMeasPt2.X = mosaicMeasPt1.X + x2 * x1;
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + z2 * z1;

                // The mosaic rectangle is rebuilt from mosaicMeasPt1 and mosaicMeasPt2, so both
                // must be set before this call.
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
            }

            if (btn == btnMoveToStartPtXY && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);

                // The first field's matrix coordinates are already in the matrix's units, so they
                // are passed to MoveToXY without conversion.
                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;

                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            // Duplicate of the learn branch for the second learn button. Only the focused button
            // acts.
            if (btn == btnLearnStartPtXY2 && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);

                mosaicMeasPt1 = GetCurrentStagePosition();
                scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
                scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;

                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                double z1 = ((double)numSingleImgHeight.Value) - ((double)numTileImgOverlapY.Value);
                double x1 = ((double)numSingleImgWidth.Value) - ((double)numTileImgOverlapX.Value);

                double z2 = Convert.ToDouble((Int32)scanningTemplate.CountOfScanFieldsY);
                double x2 = Convert.ToDouble((Int32)scanningTemplate.CountOfScanFieldsX);

                mosaicMeasPt2.X = mosaicMeasPt1.X + x2 * x1;
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + z2 * z1;

                CalculateRectangleMosaicArea();
                UpdateGUIElements();
            }

            // Duplicate of the move-to-start branch for the second move button.
            if (btn == btnMoveToStartPtXY2 && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);

                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;

                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            // The well-distance learn button and the move buttons below have no Focused test, so a
            // programmatic click also acts.
            if (btn == btnLearnDistanceWellsXY)
            {
                OnButtonLearnMoveWellDistanceClick(btn, e);
            }

            if (btn == btnMoveToWellXY)
            {
                OnButtonLearnMoveWellDistanceClick(btn, e);

                // Index 1 selects the second well in each direction when one exists, or else stays
                // at the first well. With 1 × 3 wells, the stage moves to well [0][1].
                int indexWellX = 0;
                int indexWellY = 0;

                if (scanningTemplate.CountOfWellsX > 1)
                {
                    indexWellX = 1;
                }

                if (scanningTemplate.CountOfWellsY > 1)
                {
                    indexWellY = 1;
                }

                // Data is indexed as slide, wellX, wellY, fieldX, fieldY, matching the argument
                // order of SetCurrentScanField.
                double x = scanningTemplate.Matrix.Data[0][indexWellX][indexWellY][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][indexWellX][indexWellY][0][0].FieldYCoordinate;

                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, indexWellX, indexWellY, 0, 0);
            }

            if (btn == btnMoveToFieldXY)
            {
                OnButtonLearnMoveFieldDistanceClick(btn, e);

                // Field indexes are chosen as for wells: the neighbouring field where the count
                // exceeds 1, or the first field otherwise.
                int indexFieldX = 0;
                int indexFieldY = 0;

                if (scanningTemplate.CountOfScanFieldsX > 1)
                {
                    indexFieldX = 1;
                }

                if (scanningTemplate.CountOfScanFieldsY > 1)
                {
                    indexFieldY = 1;
                }

                double x = scanningTemplate.Matrix.Data[0][0][0][indexFieldX][indexFieldY].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][indexFieldX][indexFieldY].FieldYCoordinate;

                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, indexFieldX, indexFieldY);
            }

            if (btn == btnLearnCurrentXYZ)
            {
                OnButtonLearnCurrentXYZClick(btn, e);

                int indexFieldX = 0;
                int indexFieldY = 0;

                if (scanningTemplate.CountOfScanFieldsX > 1)
                {
                    indexFieldX = 1;
                }

                if (scanningTemplate.CountOfScanFieldsY > 1)
                {
                    indexFieldY = 1;
                }

                // GetCurrentStagePosition refreshes CurrentStagePositionXYZ, so it must run before
                // that property is read.
                scanningTemplate.GetCurrentStagePosition();
                StagePosition curStagePos = scanningTemplate.CurrentStagePositionXYZ;

                // The absolute stage position, converted with MeterToMicrons, is stored as the
                // field stage distance.
                scanningTemplate.ScanFieldStageDistanceX = curStagePos.XPosition * MeterToMicrons;
                scanningTemplate.ScanFieldStageDistanceY = curStagePos.YPosition * MeterToMicrons;

                // The unconverted position is written into the neighbouring field chosen above,
                // which then becomes the current scan field.
                scanningTemplate.Matrix.Data[0][0][0][indexFieldX][indexFieldY].FieldXCoordinate = curStagePos.XPosition;
                scanningTemplate.Matrix.Data[0][0][0][indexFieldX][indexFieldY].FieldYCoordinate = curStagePos.YPosition;
                scanningTemplate.SetCurrentScanField(0, 0, 0, indexFieldX, indexFieldY);

                // Refresh redraws the template after the direct matrix edits.
                scanningTemplate.Refresh();
            }

            if (btn == btnTestAutoFocus)
            {
                OnButtonTestAutofocusClick(btn, e);
            }
        }

        /// <summary>
        /// Eventhandler for QuariNex Matrix Events
        /// </summary>
        [Author("Alex Example", Version = 6, Date = "26.06.2011")]
        [IsTested]
        private void OnMatrixTemplateAction(object sender, MatrixActionArgs e)
        {
            // The job count and field totals are captured for every action and reused in the
            // monitor text at the end.
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            string curAssignedJobs = scanningTemplate.TotalAssignedJobs.ToString();
            string totalJobs = scanningTemplate.TotalCountOfFields.ToString();

            // BlinkerField numbering starts at 1, so 1 is subtracted to get indexes: FieldX 3
            // becomes index 2.
            int fieldX = scanningTemplate.BlinkerField.FieldX - 1;
            int fieldY = scanningTemplate.BlinkerField.FieldY - 1;
			int slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
            int wellX = scanningTemplate.BlinkerField.WellX - 1;
            int wellY = scanningTemplate.BlinkerField.WellY - 1;
			
			// A SlideNo of 0 would give -1, so the slide index is clamped to 0. Field and well
			// values are not clamped.
			if (slideNo < 0)
			{
				slideNo = 0;
			}

            monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", fieldX, fieldY);
            monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", wellX, wellY);

            // The well of the blinking field is selected on every action, before any dispatch.
            scanningTemplate.SelectWell(wellX, wellY);

            //  External command handling 
            if (e.MatrixAction == EMatrixAction.OnCAMPerformCommand)
            {
                // External CAM commands are logged first. Start and pause are then handled here,
                // and every other command type is forwarded through OnActionEvent.
                scanningTemplate.CAMLogger.AppendCAMDataToLog(e);

                if (e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.eStartScanning &&
                    e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.ePauseScanning)
                {
                    this.OnActionEvent(e.MatrixAction, e.MatrixActionData);
                }

                else
                {
                    if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eStartScanning)
                    {
                        // A CAM start acts only when the focus-map button is enabled. Switching it
                        // on before the call sends OnButtonCreateFocusMap into its
                        // validate-and-start branch.
                        if (btnCreateFocusMap.Enabled == true)
                        {
                            EventArgs args = new EventArgs();
                            btnCreateFocusMap.ButtonOn = true;
                            OnButtonCreateFocusMap(btnCreateFocusMap, args);
                        }
                    }

                    else if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.ePauseScanning)
                    {
                        // A CAM pause toggles the pause button, but only while no focus map is
                        // being created.
                        if (btnPause.Enabled == true && btnCreateFocusMap.ButtonOn == false)
                        {
                            EventArgs args = new EventArgs();
                            btnPause.ButtonOn = (btnPause.ButtonOn == true ? false : true);
                            OnStartStopPause(btnPause, args);
                        }
                    }
                }

                // The drive's free space is refreshed, and the early return skips forwarding and
                // all the action handling below for CAM commands.
                SetFreeSpaceOnDriveToMonitor(this.mediaPath);
                return;
            }

            // Non-CAM actions are forwarded only while forwardOnActionEvent is set. The local
            // handling below runs either way.
            if (forwardOnActionEvent == true)
            {
                OnActionEvent(e.MatrixAction, e.MatrixActionData);
            }

            if (e.MatrixAction == EMatrixAction.OnSetCurrentZPosition)
            {
                // Setting every Z to zero is offered only when Z is in use.
                if (scanningTemplate.ZUseModus != EZUSEMODE.eDontUseZ)
                {
                    btnSetAllZZero.Enabled = true;
                }

                else
                {
                    btnSetAllZZero.Enabled = false;
                }

                // The position is refreshed, and its current Z is then applied to every field of
                // the matrix.
                scanningTemplate.GetCurrentStagePosition();
                StagePosition curStagePos = scanningTemplate.CurrentStagePositionXYZ;

                scanningTemplate.MatrixSetZPositionForAllFields(curStagePos.ZPosition);
            }
 
            if (e.MatrixAction == EMatrixAction.OnCurrentStagePosition)
            {
                StagePosition curDimPos = e.MatrixActionData.OnCurrentStagePosition;
            }

            if (e.MatrixAction == EMatrixAction.OnCurrentField)
            {
                // Matrix coordinates are converted with MeterToMicrons for display. Assigning
                // Value outside a control's Minimum..Maximum throws ArgumentOutOfRangeException.
                numCurrentXPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
                numCurrentYPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
                numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);

                if (monitor.MonitorUpdateEnabled)
                {
                    // The monitor gets one decimal: 1234.56 displays as "1234.6 µm".
                    monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm", numCurrentXPos.Value);
                    monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm", numCurrentYPos.Value);
                    monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", numCurrentZPos.Value);
                }

                SetFreeSpaceOnDriveToMonitor(this.mediaPath);
            }

            // Calibration can start only from the stopped state and only when the template has at
            // least one calibration field.
            if (e.MatrixAction == EMatrixAction.OnMatrixInit && curScanState == Common.Enumerations.EScanState.eScanStop)
            {
                if (scanningTemplate.TotalCountOfCalibrationFields == 0)
                {
                    btnStartCalibration.Enabled = false;
                }

                else
                {
                    btnStartCalibration.Enabled = true;
                }
            }

            if (e.MatrixAction == EMatrixAction.OnCalibrationMosaicBounds)
            {
                // The field counts needed by the mosaic bounds are copied into the count inputs. A
                // count below 1 is ignored, so a zero count never reaches the controls.
                decimal countFieldsX = (decimal)e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInX;
                decimal countFieldsY = (decimal)e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInY;

                if (countFieldsX >= 1)
                {
                    numCountFieldsX.Value = countFieldsX;
                }

                if (countFieldsY >= 1)
                {
                    numCountFieldsY.Value = countFieldsY;
                }
            }

            if (e.MatrixAction == EMatrixAction.OnCalibrationMosaicSelectionChanged)
            {
                // The job list selection follows the job picked in the calibration mosaic, matched
                // by its name.
                MatrixHelper.SelectJobInList(ref jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
            }

            if (e.MatrixAction == EMatrixAction.OnAutoFocusIsHighSpeed)
            {
                // The autofocus slice count is editable only in high-speed autofocus mode.
                numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
            }

            if (e.MatrixAction == EMatrixAction.OnAutoFocusDriveLimits)
            {
                // The drive limits are converted with MeterToMicrons. NumericUpDown moves its
                // current Value inside the new Minimum..Maximum, which raises ValueChanged without
                // focus.
                numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
                numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);
            }

            // The five job and scan actions below all refresh the assigned/total text and reset
            // the progress bar to 0..TotalAssignedJobs, only while monitor updates are enabled.
            if (monitor.MonitorUpdateEnabled)
            {
                if (e.MatrixAction == EMatrixAction.OnActivateJob)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", curAssignedJobs, totalJobs);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnDeactivateJob)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", curAssignedJobs, totalJobs);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnJobZPositionSet)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", curAssignedJobs, totalJobs);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnJobZPositionUnSet)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", curAssignedJobs, totalJobs);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnScanningFinished)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", curAssignedJobs, totalJobs);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
            }

            return;
        }
        
        /// <summary>
        /// Drift Compensation Mode changed
        /// </summary>
        private void OnSetDriftCompensation(object sender, System.EventArgs e)
        {
            // Every drift-compensation control follows the checkbox, as does showing drift fields
            // in the template.
            numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
            btnSetDriftCompensationPoint.Enabled = chkEnableDriftCompensation.Checked;

            scanningTemplate.ShowDriftCompensationFields = chkEnableDriftCompensation.Checked;

            numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
            numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;
        }

        /// <summary>
        /// Drift Compensation Button click event
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        private void OnBtnDriftCompensation(object sender, System.EventArgs e)
        {
            // The shared click handler runs first. The try block then applies drift compensation
            // either to one field or to a selection.
            OnButtonDriftCompensationClick(sender, e);

            try
            {
                // Without rubber-band selection, only the blinking field is changed, and its drift
                // flag is inverted. With a selection, drift compensation is assigned to all
                // selected fields.
                if (scanningTemplate.EnableRubberBand == false)
                {
                    bool saveDriftState = scanningTemplate.BlinkerField.IsDriftCompensationField;

                    // Same 1-based to 0-based conversion and slide clamp as in
                    // OnMatrixTemplateAction.
                    int indexSlide = scanningTemplate.BlinkerField.SlideNo - 1;
                    int indexFieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    int indexFieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    int indexWellX = scanningTemplate.BlinkerField.WellX - 1;
                    int indexWellY = scanningTemplate.BlinkerField.WellY - 1;
					
					if (indexSlide < 0)
			        {
						indexSlide = 0;
			        }

                    scanningTemplate.SetDriftCompensationToField(indexSlide, indexWellX, indexWellY, indexFieldX, indexFieldY, !saveDriftState);
                }

                else
                {
                    scanningTemplate.AssignDriftCompensationToSelectedFields();
                }

            }

            catch (Exception ex)
            {
                // Exceptions are printed and logged with a stack trace but not rethrown, so the UI
                // event completes.
                Console.WriteLine(ex);

                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError,
                                                    "", ex, new StackTrace(0, true));
            }

            return;
        }

        /// <summary>
        /// Individual AF Point Button click event
        /// </summary>
        [IsTested]
        [Author("Alex Example", Version = 2, Date = "18.08.2009")]
        private void OnBtnIndividualAFPoint(object sender, System.EventArgs e)
        {
            // Same pattern as OnBtnDriftCompensation, applied to the individual autofocus flag.
            OnButtonIndividualAFPointClick(sender, e);

            try
            {
                if (scanningTemplate.EnableRubberBand == false)
                {
                    // The blinking field's current autofocus state is read first, so the call
                    // below inverts it.
                    bool saveAFState = scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;

                    int indexSlide = scanningTemplate.BlinkerField.SlideNo - 1;
                    int indexFieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    int indexFieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    int indexWellX = scanningTemplate.BlinkerField.WellX - 1;
                    int indexWellY = scanningTemplate.BlinkerField.WellY - 1;
					
					if (indexSlide < 0)
			        {
						indexSlide = 0;
					}

                    scanningTemplate.SetIndividualAFToField(indexSlide, indexWellX, indexWellY, indexFieldX, indexFieldY, !saveAFState);
                }

                else
                {
                    scanningTemplate.AssignIndividualAFToSelectedFields();
                }
            }

            catch (Exception ex)
            {
                // As in the drift handler, failures are printed and logged, and the click then
                // ends normally.
                Console.WriteLine(ex);

                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError,
                                                    "", ex, new StackTrace(0, true));
            }

            return;
        }

        /// <summary>
        /// Create FocusMap Button clicked
        /// </summary>
        [Author("Alex Example", Version = 2, Date = "31.05.2009")]
        [IsTested]
        private void OnButtonCreateFocusMap(object sender, System.EventArgs e)
        {
            // The auto-start flag is cleared on every call and set again only after a successful
            // validation.
            autoStartAfterAFFlagSet = false;

            // ButtonOn false means the button was just switched off. The design-mode buttons are
            // then released, and OnDesignMode is told about each one before the create handler
            // runs.
            if (btnCreateFocusMap.ButtonOn == false)
            {
                btnEnableAF.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand3.ButtonOn = false;

                OnDesignMode(btnEnableAF, e);
                OnDesignMode(btnEnableRubberBand, e);
                OnDesignMode(btnEnableRubberBand2, e);
                OnDesignMode(btnEnableRubberBand3, e);

                OnButtonCreateFocusMapClick(sender, e);
            }

            else
            {
                // Turning the button on first validates all experiment settings with the global
                // validation and simulation switches.
                bool proceed = scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);

                if (proceed)
                {
                    if (chkAutoStartAfterAF.Checked == true)
                    {
                        // The flag records whether scanning should start automatically once
                        // autofocus finishes.
                        autoStartAfterAFFlagSet = true;
                    }

                    else
                    {
                        autoStartAfterAFFlagSet = false;
                    }

                    // The focus map is hidden before a new map is created.
                    chkShowFocusMap.Checked = false;
                    OnShowFocusMap(sender, e);

                    // The design-mode buttons are switched on and OnDesignMode is called for each
                    // one, before the create handler runs.
                    btnEnableAF.ButtonOn = true;
                    btnEnableRubberBand.ButtonOn = true;
                    btnEnableRubberBand2.ButtonOn = true;
                    btnEnableRubberBand3.ButtonOn = true;
                    OnDesignMode(btnEnableAF, e);
                    OnDesignMode(btnEnableRubberBand, e);
                    OnDesignMode(btnEnableRubberBand2, e);
                    OnDesignMode(btnEnableRubberBand3, e);

                    OnButtonCreateFocusMapClick(sender, e);
                }

                else
                {
                    // If validation fails, the button is switched back off and the create handler
                    // is not called.
                    btnCreateFocusMap.ButtonOn = false;
                }
            }
        }
    }

}
