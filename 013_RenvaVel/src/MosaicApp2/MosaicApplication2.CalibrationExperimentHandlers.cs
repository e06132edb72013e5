/*
 * Event handlers for the mosaic calibration, experiment setup and well design panels. Each handler
 * casts its sender to a NumericUpDown or button, compares it against specific controls, and writes
 * the new value into the shared scanningTemplate, converting micron values with MicronsToMeter and
 * reading back with MeterToMicrons. The mosaic rectangle is held in mosaicMeasPt1 and
 * mosaicMeasPt2 with their Active flags; when it changes, the handlers run
 * CalculateRectangleMosaicArea, UpdateGUIElements and CalculateMosaic in that order. The flags
 * isLoading, forwardOnActionEvent, updateMosImgWidth/Height, refreshMosaicSize and the
 * onButtonLearn...Clicked flags gate the chains of ValueChanged events that programmatic updates
 * of other controls set off. Focused checks let many branches tell a user edit apart from a value
 * set by code.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using RenvaVel.Common;
using RenvaVel.Common.Enumerations;
using EvvaTra.Button;
using System.Drawing.Drawing2D;
using XYPoint = EvvaTra.ScanningTemplate.XYPoint;


namespace RenvaVel.MosaicApp2
{
    /// <summary>
    /// A UserControl that supports creating and animating mosaics.
    /// </summary>
    [DesignerAttribute(
        typeof(System.Windows.Forms.Design.ParentControlDesigner),
        typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication2 : UserControl
    {
        /// <summary>
        /// Event that is raised when the calibration values are changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [IsTested]
        [Author("Max Mustermann"
            , Version = 2
            , Date = "30.06.2009"
            )]
        private void OnCalibrationValueChanged(object sender, EventArgs e)
        {
            // While isLoading is set, the handler returns before touching the template, so values
            // restored or loaded by code are not written back.
            if (isLoading)
            {
                return;
            }
            // The handler is only meant for NumericUpDown senders; any other sender makes this
            // cast throw InvalidCastException.
            NumericUpDown num = (NumericUpDown)sender;
            if (num == numTileImgOverlapPercent)
            {
                // Only a user edit of the percent box re-derives the overlaps; a percent value set
                // by code skips this block.
                if (num.Focused == true)
                {
                    double scanFieldHeight = (double)numSingleImgHeight.Value;
                    double scanFieldWidth = (double)numSingleImgWidth.Value;
                    // Overlap in pixels is the image size times the percent, rounded with the
                    // default banker's rounding: height 400 at 10 % gives 40, and 405 at 10 %
                    // gives 40.5, which rounds to 40. Setting the overlap boxes below raises their
                    // own ValueChanged, which re-enters this handler through the overlap branches.
                    int tileOverlapHeight = Convert.ToInt32(Math.Round(scanFieldHeight * (double)numTileImgOverlapPercent.Value / 100.0));
                    int tileOverlapWidth = Convert.ToInt32(Math.Round(scanFieldWidth * (double)numTileImgOverlapPercent.Value / 100.0));
                    numTileImgOverlapX.Value = tileOverlapWidth;
                    numTileImgOverlapY.Value = tileOverlapHeight;

                    // The rectangle area is recalculated first, then the GUI, then the mosaic
                    // tiles; later steps use what earlier ones computed.
                    CalculateRectangleMosaicArea();
                    UpdateGUIElements();
                    CalculateMosaic();
                }
            }

            // Runs on a user edit, or once after the learn flag for this box is set; the flag is
            // cleared at the end so that only one change made by code is forwarded.
            if ((num == numMosaicImgStartX && num.Focused == true) ||
                (num == numMosaicImgStartX && onButtonLearnMosaicImgStartPointXCLicked == true))
            {
                // The start X is stored for all wells in meters, then read back from the first
                // well in microns so that numStartPtX shows the stored value.
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, ((double)numMosaicImgStartX.Value * MicronsToMeter));
                numStartPtX.Value = (decimal)(scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MeterToMicrons);
                // End follows start plus mosaic width, e.g. start 1000 and width 500 give end
                // 1500. The end box is not focused here, so its own branch does not run unless its
                // learn flag is set.
                numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, ((double)numMosaicImgEndX.Value * MicronsToMeter));
                // Unlike the calibration calls, the stage start position is stored in microns
                // without conversion.
                scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
                MosaicComputeCalibrationValues();
                onButtonLearnMosaicImgStartPointXCLicked = false;
            }

            if ((num == numMosaicImgStartY && num.Focused == true) ||
                (num == numMosaicImgStartY && onButtonLearnMosaicImgStartPointYCLicked == true))
            {
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)numMosaicImgStartY.Value * MicronsToMeter);
                numStartPtY.Value = (decimal)(scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MeterToMicrons);
                numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)numMosaicImgEndY.Value * MicronsToMeter);
                scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;
                MosaicComputeCalibrationValues();
                onButtonLearnMosaicImgStartPointYCLicked = false;
            }

            if ((num == numMosaicImgEndX && num.Focused == true) ||
                (num == numMosaicImgEndX && onButtonLearnMosaicImgEndPointXCLicked == true))
            {
                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)numMosaicImgEndX.Value * MicronsToMeter);
                // An end value below start + 1 lowers the start by exactly one step: start 1000
                // and end 1000 make start 999. Changing the start here does not run the start
                // branch, because that box is not focused and its flag is not set.
                if (numMosaicImgEndX.Value < numMosaicImgStartX.Value + 1)
                {
                    numMosaicImgStartX.Value--;
                }
                // Math.Abs keeps the width positive even if end stays below start. The mosaic
                // width is only overwritten for widths of at least 1, and not while the
                // single-image width branch has cleared updateMosImgWidth.
                decimal tmpWidth = Math.Abs(numMosaicImgEndX.Value - numMosaicImgStartX.Value);
                if (tmpWidth >= 1 && updateMosImgWidth == true)
                {
                    numMosaicImgWidth.Value = tmpWidth;
                }
                MosaicComputeCalibrationValues();
                onButtonLearnMosaicImgEndPointXCLicked = false;
            }

            // Mirrors the end-X branch for the Y axis, using updateMosImgHeight and the mosaic
            // height box.
            if ((num == numMosaicImgEndY && num.Focused == true) ||
                (num == numMosaicImgEndY && onButtonLearnMosaicImgEndPointYCLicked == true))
            {
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)numMosaicImgEndY.Value * MicronsToMeter);
                if(numMosaicImgEndY.Value < numMosaicImgStartY.Value + 1)
                {
                    numMosaicImgStartY.Value--;
                }
                decimal tmpHeight = Math.Abs(numMosaicImgEndY.Value - numMosaicImgStartY.Value);
                if (tmpHeight >= 1 && updateMosImgHeight == true)
                {
                    numMosaicImgHeight.Value = tmpHeight;
                }
                MosaicComputeCalibrationValues();
                onButtonLearnMosaicImgEndPointYCLicked = false;
            }

            // Size edits move only the second corner, and only after refreshMosaicSize has been
            // set by btnResetMosaicSize. Both axes of mosaicMeasPt2 are rebuilt from mosaicMeasPt1
            // plus the current width and height.
            if (num == numMosaicImgHeight && num.Focused == true && refreshMosaicSize == true)
            {
                mosaicMeasPt2.X = mosaicMeasPt1.X + (double)numMosaicImgWidth.Value;
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + (double)numMosaicImgHeight.Value;
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            if (num == numMosaicImgWidth && num.Focused == true && refreshMosaicSize == true)
            {
                mosaicMeasPt2.X = mosaicMeasPt1.X + (double)numMosaicImgWidth.Value;
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + (double)numMosaicImgHeight.Value;
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            // Overlap changes recalculate the mosaic without a focus check, so they also react to
            // overlaps set by the percent logic in this handler.
            if (num == numTileImgOverlapX)
            {
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            if (num == numTileImgOverlapY)
            {
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
            }

            // updateMosImgHeight is cleared while this branch runs, so the end-Y branch does not
            // change the mosaic height meanwhile; it is restored once the calibration values are
            // computed.
            if (num == numSingleImgHeight)
            {
                updateMosImgHeight = false;
                // In percent mode both overlaps are re-derived, even though only the height
                // changed, using the same rounding as the percent branch above.
                if (chkEnablePercent.Checked == true)
                {
                    double scanFieldHeight = (double)numSingleImgHeight.Value;
                    double scanFieldWidth = (double)numSingleImgWidth.Value;
                    int tileOverlapHeight = Convert.ToInt32(Math.Round(scanFieldHeight * (double)numTileImgOverlapPercent.Value / 100.0));
                    int tileOverlapWidth = Convert.ToInt32(Math.Round(scanFieldWidth * (double)numTileImgOverlapPercent.Value / 100.0));
                    numTileImgOverlapX.Value = tileOverlapWidth;
                    numTileImgOverlapY.Value = tileOverlapHeight;
                }

                // The wait cursor is shown and painted before the template update; the cursor goes
                // back to Default at the end of the handler.
                Cursor = Cursors.WaitCursor;
                Refresh();

                scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, (double)numSingleImgHeight.Value * MicronsToMeter);
                // Field distance is image size minus overlap: height 400 and overlap 40 give a
                // step of 360 between neighbouring fields.
                numDistanceFieldY.Value = numSingleImgHeight.Value - numTileImgOverlapY.Value;

                MosaicComputeCalibrationValues();
                updateMosImgHeight = true;
            }

            // Same sequence as the height branch for the width, guarding the end-X width update
            // with updateMosImgWidth.
            if (num == numSingleImgWidth)
            {
                updateMosImgWidth = false;

                if (chkEnablePercent.Checked == true)
                {
                    double scanFieldHeight = (double)numSingleImgHeight.Value;
                    double scanFieldWidth = (double)numSingleImgWidth.Value;
                    int tileOverlapHeight = Convert.ToInt32(Math.Round(scanFieldHeight * (double)numTileImgOverlapPercent.Value / 100.0));
                    int tileOverlapWidth = Convert.ToInt32(Math.Round(scanFieldWidth * (double)numTileImgOverlapPercent.Value / 100.0));
                    numTileImgOverlapX.Value = tileOverlapWidth;
                    numTileImgOverlapY.Value = tileOverlapHeight;
                }

                Cursor = Cursors.WaitCursor;
                Refresh();

                scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, (double)numSingleImgWidth.Value * MicronsToMeter);
                numDistanceFieldX.Value = numSingleImgWidth.Value - numTileImgOverlapX.Value;

                MosaicComputeCalibrationValues();
                updateMosImgWidth = true;
            }

            if (num == numScanImgRotation)
            {
                // Rotation is passed to all wells as is, without a unit conversion.
                scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, (double)numScanImgRotation.Value);
            }

            // Every sender that gets past the isLoading guard ends with the scan job copied into
            // the fields.
            AssignScanJobToFields();

            Cursor = Cursors.Default;
            Refresh();
        }

        /// <summary>
        ///    Handles the on button click event.
        /// </summary>
        [IsTested]
        [Author("Max Mustermann"
            , Version = 1
            , Date = "29.06.2009"
            )]
        private void OnCalibrationButtonClick(object sender, EventArgs e)
        {
            // The handler is only meant for senders of the EvvaTra button type; any other sender
            // makes this cast throw.
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;

            // Only a focused click learns the start corner; it becomes mosaicMeasPt1 at the
            // current stage position.
            if (btn == btnLearnMosaicImgStartPoint && btn.Focused == true)
            {
                mosaicMeasPt1 = GetCurrentStagePosition();
                mosaicMeasPt1Active = true;
                // The mosaic buttons are enabled only once both corners have been learned.
                EnableMosaicButtons(mosaicMeasPt1Active && mosaicMeasPt2Active);
                if (mosaicMeasPt1Active == true)
                {
                    // The text of the learn button is recolored for both states to show that the
                    // point has been taken.
                    btnLearnMosaicImgStartPoint.TextColorDown = System.Drawing.Color.FromArgb(192, 192, 255);
                    btnLearnMosaicImgStartPoint.TextColorUp = System.Drawing.Color.FromArgb(192, 192, 255);
                }
                if (mosaicMeasPt1Active == true && mosaicMeasPt2Active == true)
                {
                    // forwardOnActionEvent is held false during the recalculation and set back
                    // afterwards; every recalculation started by these buttons uses the same
                    // bracket.
                    forwardOnActionEvent = false;
                    CalculateRectangleMosaicArea();
                    UpdateGUIElements();
                    CalculateMosaic();
                    forwardOnActionEvent = true;
                }
            }

            if (btn == btnLearnMosaicImgEndPoint && btn.Focused == true)
            {
                // The end corner is the stage position pushed one field step further, where the
                // step is image size minus overlap: stage (5000, 3000), image 400×300 and overlap
                // 40×30 give mosaicMeasPt2 = (5360, 3270).
                mosaicMeasPt2 = GetCurrentStagePosition();
                mosaicMeasPt2Active = true;
                EnableMosaicButtons(mosaicMeasPt1Active && mosaicMeasPt2Active);

                double scanFieldHeight = (double)numSingleImgHeight.Value - (double)numTileImgOverlapY.Value;
                double scanFieldWidth = (double)numSingleImgWidth.Value - (double)numTileImgOverlapX.Value;

                mosaicMeasPt2.Y += scanFieldHeight;
                mosaicMeasPt2.X += scanFieldWidth;

                if (mosaicMeasPt2Active == true)
                {
                    btnLearnMosaicImgEndPoint.TextColorDown = System.Drawing.Color.FromArgb(192, 192, 255);
                    btnLearnMosaicImgEndPoint.TextColorUp = System.Drawing.Color.FromArgb(192, 192, 255);
                }
                if (mosaicMeasPt1Active == true && mosaicMeasPt2Active == true)
                {
                    forwardOnActionEvent = false;
                    CalculateRectangleMosaicArea();
                    UpdateGUIElements();
                    CalculateMosaic();
                    forwardOnActionEvent = true;
                }
            }

            // After the helper runs, the stage is moved to the stored coordinates of the first
            // field, and that field is made current.
            if (btn == btnMoveToMosaicImgStartPoint)
            {
                OnButtonMoveToMosaicImgStartPointClick(btn, e);
                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            if (btn == btnMoveToMosaicImgEndPoint)
            {
                OnButtonMoveToMosaicImgEndPointClick(btn, e);
                // The last field has indices count − 1 on each axis: with 5 by 4 fields it is
                // Data[0][0][0][4][3].
                int fieldCountX = scanningTemplate.CountOfScanFieldsX - 1;
                int fieldCountY = scanningTemplate.CountOfScanFieldsY - 1;
                double x = scanningTemplate.Matrix.Data[0][0][0][fieldCountX][fieldCountY].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][fieldCountX][fieldCountY].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, fieldCountX, fieldCountY);
            }

            if (btn == btnLearnCurrentXYZ2)
            {
                OnButtonLearnCurrentXYZClick(btn, e);
                // The Z value from numCurrentZPos3 is converted to meters and applied to every
                // field of the well at the BlinkerField position.
                double z = (double)numCurrentZPos3.Value * MicronsToMeter;
                int wellx = scanningTemplate.BlinkerField.WellX;
                int welly = scanningTemplate.BlinkerField.WellY;
                scanningTemplate.MatrixSetZPositionForAllFieldsInWell(wellx, welly, z);
            }

            // Reset collapses the rectangle by setting the second corner to the first and
            // recalculates. Only then are both Active flags cleared, which disables the mosaic
            // buttons until both corners are learned again.
            if (btn == btnResetMosaicSize)
            {
                forwardOnActionEvent = false;
                refreshMosaicSize = true;
                mosaicMeasPt2 = mosaicMeasPt1;
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
                mosaicMeasPt1Active = false;
                mosaicMeasPt2Active = false;
                EnableMosaicButtons(mosaicMeasPt1Active && mosaicMeasPt2Active);
                forwardOnActionEvent = true;
            }

            // The stage position and field step are read on every click, whichever button was
            // pressed.
            XYPoint stgPos = GetCurrentStagePosition();
            double scanFieldHeight2 = (double)numSingleImgHeight.Value - (double)numTileImgOverlapY.Value;
            double scanFieldWidth2 = (double)numSingleImgWidth.Value - (double)numTileImgOverlapX.Value;

            // The boundary buttons act only when both corners are learned. Right and bottom set
            // mosaicMeasPt2 one field step past the stage position: stage X 8000 and step 360 give
            // 8360.
            if (btn == btnSetRightBoundary && mosaicMeasPt1Active == true && mosaicMeasPt2Active == true)
            {
                mosaicMeasPt2.X = stgPos.X + scanFieldWidth2;
                forwardOnActionEvent = false;
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
                forwardOnActionEvent = true;
            }

            if (btn == btnSetBottomBoundary && mosaicMeasPt1Active == true && mosaicMeasPt2Active == true)
            {
                mosaicMeasPt2.Y = stgPos.Y + scanFieldHeight2;
                forwardOnActionEvent = false;
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
                forwardOnActionEvent = true;
            }

            // Left and top move mosaicMeasPt1 to the stage position itself, without any step
            // offset.
            if (btn == btnSetLeftBoundary && mosaicMeasPt1Active == true && mosaicMeasPt2Active == true)
            {
                mosaicMeasPt1.X = stgPos.X;
                forwardOnActionEvent = false;
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
                forwardOnActionEvent = true;
            }

            if (btn == btnSetTopBoundary && mosaicMeasPt1Active == true && mosaicMeasPt2Active == true)
            {
                mosaicMeasPt1.Y = stgPos.Y;
                forwardOnActionEvent = false;
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
                CalculateMosaic();
                forwardOnActionEvent = true;
            }
        }

        #region Experiment Setup Event Handlers

        /// <summary>
        /// Handles the value changed event of the NumericUpDown controls
        /// on experiment setup.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [IsTested]
        [Author("Max Mustermann"
            , Version = 1
            , Date = "23.05.2009")]
        private void OnExperimentValueChanged(object sender, EventArgs e)
        {
            // This handler has no isLoading guard, so values set by code are written to the
            // template as well.
            NumericUpDown num = (NumericUpDown)sender;
            if (num == numPumpDelay)
            {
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

            if (num == numDriftCountSlices)
            {
                scanningTemplate.DriftSliceCount = (int)num.Value;
                // The slice distance is recomputed from scan range and slice count and shown with
                // the format #0.0, e.g. "dz = 2.5 µm". The drift range branch below updates the
                // same label.
                double dz = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if (num == numDriftScanRange)
            {
                scanningTemplate.DriftScanRange = (double)num.Value;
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

            // A focused edit of numStartPtX is mirrored into numStartPtX2 and numMosaicImgStartX.
            // Those boxes are not focused, so their own branches do not run and the change does
            // not loop back.
            if (num == numStartPtX && num.Focused == true)
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)num.Value;
                numStartPtX2.Value = num.Value;
                numMosaicImgStartX.Value = num.Value;
                // The mosaic start and end are stored in meters, end = start + mosaic width, just
                // as in the start branches of OnCalibrationValueChanged.
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)numMosaicImgStartX.Value * MicronsToMeter);
                numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, ((double)numMosaicImgEndX.Value * MicronsToMeter));
                scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
                MosaicComputeCalibrationValues();
            }

            // Same mirroring for the Y start point.
            if (num == numStartPtY && num.Focused == true)
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)num.Value;
                numStartPtY2.Value = num.Value;
                numMosaicImgStartY.Value = num.Value;
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)numMosaicImgStartY.Value * MicronsToMeter);
                numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, ((double)numMosaicImgEndY.Value * MicronsToMeter));
                scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;
                MosaicComputeCalibrationValues();
            }

            // The second start-point boxes mirror the first ones, so either pair can be edited and
            // both stay equal.
            if (num == numStartPtX2 && num.Focused == true)
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)num.Value;
                numStartPtX.Value = num.Value;
                numMosaicImgStartX.Value = num.Value;
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)numMosaicImgStartX.Value * MicronsToMeter);
                numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, ((double)numMosaicImgEndX.Value * MicronsToMeter));
                scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
                MosaicComputeCalibrationValues();
            }

            if (num == numStartPtY2 && num.Focused == true)
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)num.Value;
                numStartPtY.Value = num.Value;
                numMosaicImgStartY.Value = num.Value;
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)numMosaicImgStartY.Value * MicronsToMeter);
                numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, ((double)numMosaicImgEndY.Value * MicronsToMeter));
                scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;
                MosaicComputeCalibrationValues();
            }

            if (num == numDistanceFieldX)
            {
                scanningTemplate.ScanFieldStageDistanceX = (double)num.Value;
            }

            if (num == numDistanceFieldY)
            {
                scanningTemplate.ScanFieldStageDistanceY = (double)num.Value;
            }

            // The loop count always goes to the template. The monitor's status bar maximum is set
            // and its value reset to 0 only while monitor updates are enabled, and the run-time
            // estimate is refreshed afterwards.
            if (num == numCountLoops)
            {
                scanningTemplate.ExperimentLoopCount = (int)num.Value;
                if (monitor.MonitorUpdateEnabled == true)
                {
                    monitor.LoopStatusBarMaximum = (double)num.Value;
                }
                if (monitor.MonitorUpdateEnabled == true)
                {
                    monitor.LoopStatusBarValue = 0;
                }

                SetEstimatedRunTimeToMonitor();
            }

            if (num == numTimeRepeatH || num == numTimeRepeatM || num == numTimeRepeatS)
            {
                // The repeat interval is stored in seconds: 1 h 2 min 3 s gives 3600 + 120 + 3 =
                // 3723.
                scanningTemplate.ExperimenTimeDistance = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
                SetEstimatedRunTimeToMonitor();
            }

            // The autofocus settings react only to focused edits, so values set by code leave the
            // template unchanged.
            if (num == numAFPointDesity && num.Focused == true)
            {
                scanningTemplate.AutoFocusScanFieldInterval = (int)num.Value;
            }

            if (num == numAFScanRange && num.Focused == true)
            {
                scanningTemplate.AutoFocusScanRange = (double)num.Value;
                double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if (num == numAFCountSlices && num.Focused == true)
            {
                scanningTemplate.AutoFocusSliceCount = (int)num.Value;
                double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
            }
        }
        #endregion Experiment Setup Event Handlers

        #region Well Design Event Handlers

        /// <summary>
        /// Occurs when changing values in Well design.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [IsTested]
        [Author("Max Mustermann"
            , Version = 3
            , Date = "01.06.2009")]
        private void OnWellDesignValueChanged(object sender, EventArgs e)
        {
            // The guard also catches the restores made below, which set isLoading around the
            // assignment.
            if (isLoading)
            {
                return;
            }
            NumericUpDown num = (NumericUpDown)sender;
            if (num == numCountFieldsX)
            {
                // Changing a field count needs confirmation; on any answer other than Yes or OK,
                // the box is reset from the template under isLoading so that the reset neither
                // prompts again nor writes back.
                DialogResult result = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsX = (int)num.Value;
                }
                else
                {
                    isLoading = true;
                    num.Value = scanningTemplate.CountOfScanFieldsX;
                    isLoading = false;
                }
            }

            if (num == numCountFieldsY)
            {
                DialogResult result = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
                if (result == DialogResult.Yes || result == DialogResult.OK)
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

            if (num == numWellHeight)
            {
                // The decimal value is truncated to int by the cast.
                scanningTemplate.FixHeigthOfWell = (int)num.Value;
            }

            if (num == numWellWidth)
            {
                scanningTemplate.FixWidthOfWell = (int)num.Value;
            }

            // Outside continuous scanning, any well design change turns the template's rubber band
            // on. The three rubber band buttons are switched off but left enabled.
            if (curScanState != EScanState.eScanContinuous)
            {
                scanningTemplate.EnableRubberBand = true;
                btnEnableRubberBand3.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand3.Enabled = true;
                btnEnableRubberBand2.Enabled = true;
                btnEnableRubberBand.Enabled = true;
            }
        }
        #endregion Well Design Event Handlers

        #region Experiment Setup Event Handlers

        /// <summary>
        /// Routes clicks on the experiment setup buttons; learning the start point also rebuilds
        /// the mosaic rectangle from the field counts.
        /// </summary>
        [IsTested]
        [Author("Max Mustermann"
            , Version = 2
            , Date = "29.10.2009"
            )]
        private void OnExperimentButtonClick(object sender, EventArgs e)
        {
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;

            // The start point is stored three ways: as the stage start position in microns, as the
            // coordinates of the first field in meters, and as the current scan field.
            if (btn == btnLearnStartPtXY && btn.Focused == true)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                mosaicMeasPt1 = GetCurrentStagePosition();
                scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
                scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                double scanFieldHeight = (double)numSingleImgHeight.Value - (double)numTileImgOverlapY.Value;
                double scanFieldWidth = (double)numSingleImgWidth.Value - (double)numTileImgOverlapX.Value;
                double countY = Convert.ToDouble(scanningTemplate.CountOfScanFieldsY);
                double countX = Convert.ToDouble(scanningTemplate.CountOfScanFieldsX);

                // The second corner spans all fields: start (1000, 2000), 5 by 4 fields and steps
                // of 360 by 270 give (2800, 3080). Only the area and the GUI are refreshed here;
                // CalculateMosaic is not called.
                mosaicMeasPt2.X = mosaicMeasPt1.X + (countX * scanFieldWidth);
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + (countY * scanFieldHeight);

                CalculateRectangleMosaicArea();
                UpdateGUIElements();
            }

            // After the helper runs, the stage is moved to the stored coordinates of the first
            // field, which becomes current again.
            if (btn == btnMoveToStartPtXY && btn.Focused == true)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }


            // Same as btnLearnStartPtXY for the second learn button.
            if (btn == btnLearnStartPtXY2 && btn.Focused == true)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                mosaicMeasPt1 = GetCurrentStagePosition();
                scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
                scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                double scanFieldHeight = (double)numSingleImgHeight.Value - (double)numTileImgOverlapY.Value;
                double scanFieldWidth = (double)numSingleImgWidth.Value - (double)numTileImgOverlapX.Value;
                double countY = Convert.ToDouble(scanningTemplate.CountOfScanFieldsY);
                double countX = Convert.ToDouble(scanningTemplate.CountOfScanFieldsX);

                mosaicMeasPt2.X = mosaicMeasPt1.X + (countX * scanFieldWidth);
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + (countY * scanFieldHeight);
                CalculateRectangleMosaicArea();
                UpdateGUIElements();
            }

            if (btn == btnMoveToStartPtXY2 && btn.Focused == true)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            // After the helper runs, field index (1, 1) of the first well is made current.
            if (btn == btnMoveToFieldXY && btn.Focused == true)
            {
                OnButtonLearnMoveFieldDistanceClick(btn, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
            }

            // These buttons only forward to their helpers, with no further template changes here.
            if (btn == btnSetMosaicPosition)
            {
                OnButtonLearnCurrentXYZClick(btn, e);
            }

            if (btn == btnTestAutoFocus)
            {
                OnButtonTestAutofocusClick(btn, e);
            }
        }
        #endregion Experiment Setup Event Handlers

    }
}
