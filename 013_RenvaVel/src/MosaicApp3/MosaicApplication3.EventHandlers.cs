/*
 * Backs the mosaic experiment screen's spinners, buttons and matrix-template notifications,
 * copying user input into the shared scanningTemplate and reflecting template events back into
 * controls and the monitor. Value-change handlers pick the sending control by reference and write
 * the matching template property, sometimes mirroring the value into sibling spinners and
 * recomputing calibration values. Button handlers read the stage position or the template Matrix
 * to learn start points and well distances, or move the stage to chosen wells and fields.
 * OnMatrixTemplateAction treats CAM commands separately and returns early, then updates GUI state
 * and monitor counters. The isLoading flag, the Focused checks and the rubber-band buttons keep
 * these handlers from fighting each other.
 */
namespace RenvaVel.MosaicApp3
{
    #region using
    using System;
    using System.Xml.Xsl;
    using System.Xml.Serialization;
    using System.Windows.Forms;
    using System.Threading;
    using EvvaTra;
    using EvvaTra.Common;
    using EvvaTra.Button;
    using EvvaTra.Monitor;
    using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;
    #endregion

    #region MosaicApplication3
    /// <summary>
    /// The MosaicApplication3.
    /// </summary>
    public partial class MosaicApplication3 : UserControl
    {
        #region Events

        #region Experiment-Context
        /// <summary>
        /// Shared ValueChanged handler for the experiment spinners. The sender is compared by
        /// reference against each known control, and only the matching branch writes its value into
        /// scanningTemplate. The checks are separate ifs, not else-ifs, but a given sender matches
        /// at most one of them.
        /// </summary>
        [Common.IsTested()]
        [Common.Author("Max Mustermann", Version = 3, Date = "27.07.2009")]
        private void OnExperimentValueChanged(object sender, EventArgs e)
        {
            // The hard cast throws if this handler is wired to anything other than a
            // NumericUpDown.
            NumericUpDown nud = (NumericUpDown)sender;
            // Holds the slice distance shown in the dz labels; it stays 0.0 for branches that do
            // not recompute it.
            double tmpVal = 0.0;

            if (nud == this.numPumpDelay)
                this.scanningTemplate.PumpDelay = (int)nud.Value;

            if (nud == this.numPumpTime)
                this.scanningTemplate.PumpTime = (int)nud.Value;

            if (nud == this.numPumpRepeatInterval)
                this.scanningTemplate.PumpRepeatInterval = (int)nud.Value;

            if (nud == this.numDriftCountSlices)
            {
                this.scanningTemplate.DriftSliceCount = (int)nud.Value;
                // The dz label is recomputed from both drift spinners, so a change to either the
                // count or the range refreshes the same label.
                tmpVal = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                this.lbldzDrift.Text = String.Format("dz = {0:#0.0} µm", tmpVal);
            }

            if (nud == this.numDriftScanRange)
            {
                this.scanningTemplate.DriftScanRange = (double)nud.Value;
                tmpVal = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                this.lbldzDrift.Text = String.Format("dz = {0:#0.0} µm", tmpVal);
            }

            if (nud == this.numAFOffset)
                this.scanningTemplate.AutoFocusDzOffset = (double)nud.Value;

            if (nud == this.numDriftCompensationRepeatInterval)
                this.scanningTemplate.DriftRepeatInterval = (int)nud.Value;

            #region mosaic-settings

            // The Focused check limits this branch to edits typed into this control. When another
            // branch sets numStartPtX.Value in code, this control is not focused, so the branch is
            // skipped and the two mirrored spinners do not keep updating each other.
            if (nud == this.numStartPtX && nud.Focused)
            {
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)nud.Value;
                this.numStartPtX2.Value = nud.Value;
                this.numMosaicImgStartX.Value = nud.Value;
                // The start value is scaled by MicronsToMeter before it goes to the template, and
                // 0 is passed as the first argument, the same leading index the button handlers
                // use.
                this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)this.numMosaicImgStartX.Value * MicronsToMeter);
                // The end keeps the image width fixed. For example, start 100 and width 250 give
                // end 350, which is then scaled and applied like the start.
                this.numMosaicImgEndX.Value = this.numMosaicImgStartX.Value + this.numMosaicImgWidth.Value;
                this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)this.numMosaicImgEndX.Value * MicronsToMeter);
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;
                // Calibration values are recomputed only after both the start and the end have
                // been written to the template.
                this.MosaicComputeCalibrationValues();
            }

            // Y counterpart of the X block above. It uses height instead of width and keeps
            // numStartPtY2 in step.
            if (nud == this.numStartPtY && nud.Focused)
            {
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)nud.Value;
                this.numStartPtY2.Value = nud.Value;
                this.numMosaicImgStartY.Value = nud.Value;
                this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)this.numMosaicImgStartY.Value * MicronsToMeter);
                this.numMosaicImgEndY.Value = this.numMosaicImgStartY.Value + this.numMosaicImgHeight.Value;
                this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)this.numMosaicImgEndY.Value * MicronsToMeter);
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;
                this.MosaicComputeCalibrationValues();
            }

            // Same sequence as the numStartPtX branch, started from the second spinner. Here
            // numStartPtX is the mirror that gets updated.
            if (nud == this.numStartPtX2 && nud.Focused)
            {
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)nud.Value;
                this.numStartPtX.Value = nud.Value;
                this.numMosaicImgStartX.Value = nud.Value;
                this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)this.numMosaicImgStartX.Value * MicronsToMeter);
                this.numMosaicImgEndX.Value = this.numMosaicImgStartX.Value + this.numMosaicImgWidth.Value;
                this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)this.numMosaicImgEndX.Value * MicronsToMeter);
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;
                this.MosaicComputeCalibrationValues();
            }

            // Y counterpart started from numStartPtY2. It mirrors the value into numStartPtY and
            // the mosaic image start and end.
            if (nud == this.numStartPtY2 && nud.Focused)
            {
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)nud.Value;
                this.numStartPtY.Value = nud.Value;
                this.numMosaicImgStartY.Value = nud.Value;
                this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)this.numMosaicImgStartY.Value * MicronsToMeter);
                this.numMosaicImgEndY.Value = this.numMosaicImgStartY.Value + this.numMosaicImgHeight.Value;
                this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)this.numMosaicImgEndY.Value * MicronsToMeter);
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;
                this.MosaicComputeCalibrationValues();
            }

            // Well and field distances are copied into the template without unit conversion or a
            // Focused check.
            if (nud == this.numDistanceWellX)
                this.scanningTemplate.ScanWellStageDistanceX = (double)nud.Value;

            if (nud == this.numDistanceWellY)
                this.scanningTemplate.ScanWellStageDistanceY = (double)nud.Value;

            if (nud == this.numDistanceFieldX)
                this.scanningTemplate.ScanFieldStageDistanceX = (double)nud.Value;

            if (nud == this.numDistanceFieldY)
                this.scanningTemplate.ScanFieldStageDistanceY = (double)nud.Value;

            if (nud == this.numCountLoops)
            {
                // The loop count also drives the monitor's loop progress bar, which is reset to 0
                // whenever the count changes.
                this.scanningTemplate.ExperimentLoopCount = (int)nud.Value;
                // The monitor is written to only while MonitorUpdateEnabled is set. Otherwise only
                // the template and the run-time estimate change.
                if (this.monitor.MonitorUpdateEnabled)
                    this.monitor.LoopStatusBarMaximum = (double)nud.Value;

                if (this.monitor.MonitorUpdateEnabled)
                    this.monitor.LoopStatusBarValue = 0;

                this.SetEstimatedRunTimeToMonitor();
            }

            if (nud == this.numTimeRepeatH || nud == this.numTimeRepeatM || nud == this.numTimeRepeatS)
            {
                // All three spinners are combined into seconds whatever control changed. For
                // example, 1 h, 2 min and 3 s give 3600 + 120 + 3 = 3723.
                this.scanningTemplate.ExperimenTimeDistance =
                    (int)((this.numTimeRepeatH.Value * 3600) + (this.numTimeRepeatM.Value * 60) + this.numTimeRepeatS.Value);

                this.SetEstimatedRunTimeToMonitor();
            }
            #endregion

            #region Autofocus punkte ect..

            // The autofocus spinners also require focus, so values set from code, for example from
            // limit events, do not write back into the template.
            if (nud == this.numAFPointDesity && nud.Focused)
                this.scanningTemplate.AutoFocusScanFieldInterval = (int)nud.Value;

            if (nud == this.numAFScanRange && nud.Focused)
            {
                this.scanningTemplate.AutoFocusScanRange = (double)nud.Value;
                // Same dz calculation as for drift, but from the autofocus range and slice count,
                // and shown in lbldz.
                tmpVal = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                this.lbldz.Text = String.Format("dz = {0:#0.0} µm", tmpVal);
            }

            if (nud == this.numAFCountSlices && nud.Focused)
            {
                this.scanningTemplate.AutoFocusSliceCount = (int)nud.Value;
                tmpVal = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                this.lbldz.Text = String.Format("dz = {0:#0.0} µm", tmpVal);
            }
            #endregion

        }

        /// <summary>
        /// ValueChanged handler for the well-layout spinners. Count changes must be confirmed in a
        /// message box. If they are not, the spinner is set back to the template's current count.
        /// </summary>
        [Common.Author("Max Mustermann", Version = 3, Date = "01.06.2009")]
        [Common.IsTested()]
        private void OnWellDesignValueChanged(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.None;

            // While isLoading is true the handler returns at once. This lets the code below, and
            // loading code, set spinner values without prompting again.
            if (this.isLoading == true) return;

            NumericUpDown nud = (NumericUpDown)sender;

            if (nud == this.numCountFieldsX)
            {
                // contect re-check..
                result = this.ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);

                // Both Yes and OK count as acceptance. Any other result, such as No or Cancel,
                // takes the revert path.
                if (result == DialogResult.Yes || result == DialogResult.OK)
                    this.scanningTemplate.CountOfScanFieldsX = (int)nud.Value;
                else
                {
                    this.isLoading = true;
                    nud.Value = this.scanningTemplate.CountOfScanFieldsX;
                    this.isLoading = false;
                }
            }

            if (nud == this.numCountFieldsY)
            {
                // contect re-check..
                result = this.ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                    this.scanningTemplate.CountOfScanFieldsY = (int)nud.Value;
                else
                {
                    this.isLoading = true;
                    nud.Value = this.scanningTemplate.CountOfScanFieldsY;
                    this.isLoading = false;
                }
            }

            if (nud == this.numCountWellsX)
            {
                // contect re-check..
                result = this.ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                    this.scanningTemplate.CountOfWellsX = (int)nud.Value;
                else
                {
                    this.isLoading = true;
                    nud.Value = this.scanningTemplate.CountOfWellsX;
                    this.isLoading = false;
                }
            }

            if (nud == this.numCountWellsY)
            {
                // contect re-check..
                result = this.ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);

                if (result == DialogResult.Yes || result == DialogResult.OK)
                    this.scanningTemplate.CountOfWellsY = (int)nud.Value;
                else
                {
                    this.isLoading = true;
                    nud.Value = this.scanningTemplate.CountOfWellsY;
                    this.isLoading = false;
                }
            }

            // Distances and fixed well sizes are applied without confirmation and truncated to
            // int.
            if (nud == this.numWellDistanceX)
                this.scanningTemplate.WellsDistanceX = (int)nud.Value;

            if (nud == this.numWellDistanceY)
                this.scanningTemplate.WellsDistanceY = (int)nud.Value;

            if (nud == this.numWellHeight)
                this.scanningTemplate.FixHeigthOfWell = (int)nud.Value;

            if (nud == this.numWellWidth)
                this.scanningTemplate.FixWidthOfWell = (int)nud.Value;

            // This block runs after every branch, including a reverted count change. Outside
            // continuous scanning it switches rubber-band selection on in the template, turns the
            // three rubber-band buttons off and enables them.
            if (this.curScanState != Enumerations.EScanState.eScanContinuous)
            {
                this.scanningTemplate.EnableRubberBand = true;
                this.btnEnableRubberBand3.ButtonOn = false;
                this.btnEnableRubberBand2.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;

                this.btnEnableRubberBand3.Enabled = true;
                this.btnEnableRubberBand2.Enabled = true;
                this.btnEnableRubberBand.Enabled = true;
            }
        }

        /// <summary>
        /// Click handler shared by the learn and move buttons of the experiment tabs. The learn
        /// buttons also require focus. The move-to-well, move-to-field, set-position and
        /// test-autofocus buttons react on any click.
        /// </summary>
        [Common.Author("Max Mustermann", Version = 2, Date = "29.10.2009")]
        [Common.IsTested()]
        private void OnExperimentButtonClick(object sender, EventArgs e)
        {
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;

            #region Learn-Buttons..
            // Learns the mosaic start from the current stage position. It stores the position as
            // the template start, as the coordinates of the first field, and as mosaicMeasPt1,
            // then derives the opposite corner mosaicMeasPt2.
            if (btn == this.btnLearnStartPtXY && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                mosaicMeasPt1 = this.GetCurrentStagePosition();
                this.scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
                this.scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;
                // Matrix.Data is indexed [0][well X][well Y][field X][field Y], matching the
                // argument order of SetCurrentScanField. The field coordinates are stored scaled
                // by MicronsToMeter.
                this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
                this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
                this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                // Each tile step is the image size minus the overlap. For example, width 100,
                // overlap 10 and 5 fields in X give mosaicMeasPt2.X = mosaicMeasPt1.X + 5 * 90 =
                // mosaicMeasPt1.X + 450.
                double ysizeFm = (double)this.numSingleImgHeight.Value - (double)this.numTileImgOverlapY.Value;
                double xsizeFm = (double)this.numSingleImgWidth.Value - (double)this.numTileImgOverlapX.Value;
                double dCount = Convert.ToDouble(this.scanningTemplate.CountOfScanFieldsY);
                double cCount = Convert.ToDouble(this.scanningTemplate.CountOfScanFieldsX);
                mosaicMeasPt2.X = mosaicMeasPt1.X + cCount * xsizeFm;
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + dCount * ysizeFm;
                // mosaicMeasPt2 must be set before CalculateRectangleMosaicArea runs, and the GUI
                // is refreshed after the area is computed.
                this.CalculateRectangleMosaicArea();
                this.UpdateGUIElements();
            }

            // Moves back to the stored first field. Its coordinates are passed to MoveToXY
            // unconverted, in the same scaled form the learn branch wrote.
            if (btn == this.btnMoveToStartPtXY && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                double x = this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                this.scanningTemplate.MoveToXY(x, y);
                this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            // Same learn sequence as btnLearnStartPtXY, for the second copy of the button on
            // another panel.
            if (btn == this.btnLearnStartPtXY2 && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                mosaicMeasPt1 = this.GetCurrentStagePosition();
                this.scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
                this.scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;
                this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
                this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
                this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                double ysizeFm = (double)this.numSingleImgHeight.Value - (double)this.numTileImgOverlapY.Value;
                double xsizeFm = (double)this.numSingleImgWidth.Value - (double)this.numTileImgOverlapX.Value;
                double dCount = Convert.ToDouble(this.scanningTemplate.CountOfScanFieldsY);
                double cCount = Convert.ToDouble(this.scanningTemplate.CountOfScanFieldsX);
                mosaicMeasPt2.X = mosaicMeasPt1.X + cCount * xsizeFm;
                mosaicMeasPt2.Y = mosaicMeasPt1.Y + dCount * ysizeFm;
                this.CalculateRectangleMosaicArea();
                this.UpdateGUIElements();
            }

            // Same move sequence as btnMoveToStartPtXY, for the second copy of the button.
            if (btn == this.btnMoveToStartPtXY2 && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                double x = this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                this.scanningTemplate.MoveToXY(x, y);
                this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            // Learns the well spacing as the offset from the first field to the current stage
            // position. The result is written to both the template and the spinners.
            if (btn == this.btnLearnDistanceWellsXY && btn.Focused)
            {
                OnButtonLearnMoveWellDistanceClick(btn, e);
                // The template's GetCurrentStagePosition is called first. CurrentStagePositionXYZ
                // is read right after it.
                this.scanningTemplate.GetCurrentStagePosition();
                EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition stageXYZ = this.scanningTemplate.CurrentStagePositionXYZ;
                double xFld01 = this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double yFld01 = this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                // The offset is taken in the matrix's scaled units and converted with
                // MeterToMicrons. For example, a stage X of 0.012 with field X 0.002 gives an
                // offset of 0.010 before conversion.
                double xDistTemp = (stageXYZ.XPosition - xFld01);
                double yDistTemp = (stageXYZ.YPosition - yFld01);
                this.scanningTemplate.ScanWellStageDistanceX = xDistTemp * MeterToMicrons;
                this.scanningTemplate.ScanWellStageDistanceY = yDistTemp * MeterToMicrons;
                // Setting these spinners may raise ValueChanged. The template already holds the
                // same values from the two lines above.
                this.numDistanceWellX.Value = (decimal)(xDistTemp * MeterToMicrons);
                this.numDistanceWellY.Value = (decimal)(yDistTemp * MeterToMicrons);
                // applay..
                this.scanningTemplate.Refresh();
            }

            // Moves to the well next to the origin, offset by the learned well distance, so the
            // user can check that distance against the sample.
            if (btn == this.btnMoveToWellXY)
            {
                OnButtonLearnMoveWellDistanceClick(btn, e);
                int wX = 0;
                int wY = 0;

                // Index 1 is used only when that axis has more than one well. For example, 1 well
                // in X and 3 in Y give well [0, 1].
                if (this.scanningTemplate.CountOfWellsX > 1)
                    wX = 1;  // move to well [1, .]
                if (this.scanningTemplate.CountOfWellsY > 1)
                    wY = 1;  // move to well [., 1]

                double xFld01 = this.scanningTemplate.Matrix.Data[0][wX][wY][0][0].FieldXCoordinate * MeterToMicrons;
                double yFld01 = this.scanningTemplate.Matrix.Data[0][wX][wY][0][0].FieldYCoordinate * MeterToMicrons;
                double xDist = this.scanningTemplate.ScanWellStageDistanceX;
                double yDist = this.scanningTemplate.ScanWellStageDistanceY;
                // The well's first field is converted with MeterToMicrons, the distance is added,
                // and the result is scaled back with MicronsToMeter before MoveToXY. The well
                // distance is therefore held in the unconverted unit.
                double x = xFld01 + xDist;
                double y = yFld01 + yDist;
                this.scanningTemplate.MoveToXY(x * MicronsToMeter, y * MicronsToMeter);
                this.scanningTemplate.SetCurrentScanField(0, wX, wY, 0, 0);
            }

            if (btn == this.btnMoveToFieldXY)
            {
                OnButtonLearnMoveFieldDistanceClick(btn, e);
                int fX = 0;
                int fY = 0;

                // Same choice as for wells, per field axis. A 1 x 1 mosaic moves to field [0, 0].
                if (this.scanningTemplate.CountOfScanFieldsX > 1)
                    fX = 1;  // move to field [1, 0]
                if (this.scanningTemplate.CountOfScanFieldsY > 1)
                    fY = 1;  // move to field [0, 1]

                // The stored field coordinates are used directly. No distance is added, so this
                // checks the computed field spacing.
                double x = this.scanningTemplate.Matrix.Data[0][0][0][fX][fY].FieldXCoordinate;
                double y = this.scanningTemplate.Matrix.Data[0][0][0][fX][fY].FieldYCoordinate;

                this.scanningTemplate.MoveToXY(x, y);
                this.scanningTemplate.SetCurrentScanField(0, 0, 0, fX, fY);
            }

            if (btn == this.btnSetMosaicPosition)
                OnButtonLearnCurrentXYZClick(btn, e);

            if (btn == this.btnTestAutoFocus)
                OnButtonTestAutofocusClick(btn, e);

            #endregion
        }

        /// <summary>
        /// Central listener for matrix-template actions. It first refreshes the assigned-job count
        /// and reads the template's totals and the blinker field indices, then dispatches on
        /// e.MatrixAction to update controls and the monitor.
        /// </summary>
        [Common.Author("Max Mustermann", Version = 7, Date = "31.08.2011")]
        [Common.IsTested()]
        private void OnMatrixTemplateAction(object sender, MatrixActionArgs e)
        {
            // Runs for every action, including CAM commands, before any branching.
            this.CurrentAssignedJobs(this.scanningTemplate.TotalAssignedJobs);
            string totalCount;
            string totalAssignedJobs = this.scanningTemplate.TotalAssignedJobs.ToString();
            totalCount = this.scanningTemplate.TotalCountOfFields.ToString();
            // The BlinkerField indices are shown in the monitor exactly as read here. The drift
            // and autofocus handlers subtract 1 from the same properties before using them as
            // indices.
            int fX = this.scanningTemplate.BlinkerField.FieldX;
            int fY = this.scanningTemplate.BlinkerField.FieldY;
            int wX = this.scanningTemplate.BlinkerField.WellX;
            int wY = this.scanningTemplate.BlinkerField.WellY;

            // CAM commands are logged and then either forwarded or turned into button actions. The
            // branch returns early, so none of the GUI or monitor code below runs for them, and
            // forwardOnActionEvent is not consulted.
            if (e.MatrixAction == EMatrixAction.OnCAMCommandIssued)
            {
                this.scanningTemplate.CAMLogger.AppendCAMDataToLog(e);

                // Every CAM command except CreateFocus and CondesorTop is forwarded
                // unconditionally through OnActionEvent.
                if (e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.CreateFocus &&
                    e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.CondesorTop)
                {
                    this.OnActionEvent(e.MatrixAction, e.MatrixActionData);
                }
                else
                {
                    if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.CreateFocus)
                    {
                        // A CreateFocus command presses the focus-map button in code. Because
                        // ButtonOn is set to true first, OnButtonCreateFocusMap takes its start
                        // path, not its stop path.
                        if (btnCreateFocusMap.Enabled == true)
                        {
                            this.btnCreateFocusMap.ButtonOn = true;
                            this.OnButtonCreateFocusMap(this.btnCreateFocusMap, new EventArgs());
                        }
                    }

                    if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.CondesorTop)
                    {
                        // A CondesorTop command toggles pause only when pause is available and no
                        // focus map is being created. The handler then acts on the new button
                        // state.
                        if (btnPause.Enabled == true && this.btnCreateFocusMap.ButtonOn == false)
                        {
                            this.btnPause.ButtonOn = !this.btnPause.ButtonOn;
                            this.OnStartStopPause(this.btnPause, new EventArgs());
                        }
                    }
                }

                // The free drive space is refreshed after each CAM command before returning.
                SetFreeSpaceOnDriveToMonitor(this.mediaPath);
                return;
            }

            // Non-CAM actions are passed on only when forwarding is switched on. The GUI updates
            // below run either way.
            if (this.forwardOnActionEvent == true)
                this.OnActionEvent(e.MatrixAction, e.MatrixActionData);

            #region GUI-Status

            if (e.MatrixAction == EMatrixAction.OnMosaicJobRequested)
            {
                // Remembers which well a mosaic job was requested for, from the event data rather
                // than from the blinker field.
                this.curWellX = e.MatrixActionData.OnScanWell.WellX;
                this.curWellY = e.MatrixActionData.OnScanWell.WellY;
            }

            if (e.MatrixAction == EMatrixAction.OnScanFieldChanged)
            {
                this.monitor.ValueCurrentField = String.Format("[x, y] = [{0}, {1}]", fX, fY);
                this.monitor.ValueCurrentWell = String.Format("[u, v] = [{0}, {1}]", wX, wY);
                this.lblStartCoordinateForWell.Text = String.Format("Currently selected mosaic = [{0},{1}]", wX, wY);
                // The position spinners show the event's field coordinates converted with
                // MeterToMicrons. The monitor text is then formatted from those spinner values.
                this.numCurrentXPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
                this.numCurrentYPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
                this.numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);
                if (this.monitor.MonitorUpdateEnabled)
                {
                    this.monitor.ValueCurrentXPosition =
                        String.Format("{0:#0.0} µm", this.numCurrentXPos.Value);
                    this.monitor.ValueCurrentYPosition =
                        String.Format("{0:#0.0} µm", this.numCurrentYPos.Value);
                    this.monitor.ValueCurrentZPosition =
                        String.Format("{0:#0.0} µm", this.numCurrentZPos.Value);
                }
                SetFreeSpaceOnDriveToMonitor(this.mediaPath);
            }

            if (e.MatrixAction == EMatrixAction.OnWellCountChanged)
            {
                // The calibration start button is updated only while scanning is stopped. It is
                // enabled only when the template has at least one calibration field.
                if (this.curScanState == Enumerations.EScanState.eScanStop)
                {
                    if (this.scanningTemplate.TotalCountOfCalibrationFields == 0)
                        this.btnStartCalibration.Enabled = false;
                    else
                        this.btnStartCalibration.Enabled = true;
                }
            }

            if (e.MatrixAction == EMatrixAction.OnMosaicTileCountChanged)
            {
                decimal xyCount = (decimal)e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInX;
                decimal yCount = (decimal)e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInY;
                
                // A count below 1 leaves the field spinner unchanged. For example, a calibration
                // result of 0 fields in Y keeps the current Y count.
                if (xyCount >= 1)
                    this.numCountFieldsX.Value = xyCount;

                if (yCount >= 1)
                    this.numCountFieldsY.Value = yCount;
            }

            if (e.MatrixAction == EMatrixAction.OnCurrentJobSelected)
            {
                // jobListBox is passed by ref so the helper can select the named job in it.
                MatrixHelper.SelectJobInList(ref this.jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
            }

            // The autofocus slice count can be edited only while high-speed autofocus is reported.
            if (e.MatrixAction == EMatrixAction.OnIsHighSpeedAFChanged)
                this.numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;

            if (e.MatrixAction == EMatrixAction.OnAutoFocusLimitsChanged)
            {
                // The limits arrive in the matrix's units and are converted with MeterToMicrons
                // for the range spinner.
                this.numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
                this.numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);
            }
            #endregion

            #region Monitor
            // Five action types trigger the same update. Each shows "assigned / total" and resets
            // the current progress bar to run from 0 to TotalAssignedJobs, starting at 0.
            if (this.monitor.MonitorUpdateEnabled)
            {
                if (e.MatrixAction == EMatrixAction.OnScanFieldCountChanged)
                {
                    this.monitor.ValueTotalCountOfFields = 
                        String.Format("{0} assigned / {1} total", totalAssignedJobs, totalCount);
                    this.monitor.CurrentStatusBarMaximum = 
                        this.scanningTemplate.TotalAssignedJobs;
                    this.monitor.CurrentStatusBarMinimum = 0;
                    this.monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnMosaicTileAssigned)
                {
                    this.monitor.ValueTotalCountOfFields =
                        String.Format("{0} assigned / {1} total", totalAssignedJobs, totalCount);
                    this.monitor.CurrentStatusBarMaximum = 
                        this.scanningTemplate.TotalAssignedJobs;
                    this.monitor.CurrentStatusBarMinimum = 0;
                    this.monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnMosaicTileUnassigned)
                {
                    this.monitor.ValueTotalCountOfFields = 
                        String.Format("{0} assigned / {1} total", totalAssignedJobs, totalCount);
                    this.monitor.CurrentStatusBarMaximum = 
                        this.scanningTemplate.TotalAssignedJobs;
                    this.monitor.CurrentStatusBarMinimum = 0;
                    this.monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnWellAssignmentChanged)
                {
                    this.monitor.ValueTotalCountOfFields = 
                        String.Format("{0} assigned / {1} total", totalAssignedJobs, totalCount);
                    this.monitor.CurrentStatusBarMaximum = 
                        this.scanningTemplate.TotalAssignedJobs;
                    this.monitor.CurrentStatusBarMinimum = 0;
                    this.monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.OnMatrixChanged)
                {
                    this.monitor.ValueTotalCountOfFields = 
                        String.Format("{0} assigned / {1} total", totalAssignedJobs, totalCount);
                    this.monitor.CurrentStatusBarMaximum = 
                        this.scanningTemplate.TotalAssignedJobs;
                    this.monitor.CurrentStatusBarMinimum = 0;
                    this.monitor.CurrentStatusBarValue = 0;
                }
            }
            #endregion
        }

        #endregion

        #region Drift-Context
        /// <summary>
        /// All drift settings, and the drift-field display in the template, follow the checkbox
        /// state. Unchecking it disables the controls but leaves their values in place.
        /// </summary>
        private void OnSetDriftCompensation(object sender, EventArgs e)
        {
            this.numDriftCompensationRepeatInterval.Enabled = this.chkEnableDriftCompensation.Checked;
            this.btnSetDriftCompensationPoint.Enabled = this.chkEnableDriftCompensation.Checked;
            scanningTemplate.ShowDriftCompensationFields = this.chkEnableDriftCompensation.Checked;
            this.numDriftCountSlices.Enabled = this.chkEnableDriftCompensation.Checked;
            this.numDriftScanRange.Enabled = this.chkEnableDriftCompensation.Checked;
        }

        /// <summary>
        /// Toggles drift compensation either on the single blinker field or, when rubber-band
        /// selection is active, on all selected fields. Any exception is logged, not rethrown.
        /// </summary>
        [Common.IsTested()]
        [Common.Author("Max Mustermann", Version = 1, Date = "24.05.2009")]
        private void OnBtnDriftCompensation(object sender, EventArgs e)
        {
            // The generic button handling runs before the template is changed, and outside the try
            // block.
            OnButtonDriftCompensationClick(sender, e);

            try
            {
                if (this.scanningTemplate.EnableRubberBand == false)
                {
                    bool act = this.scanningTemplate.BlinkerField.IsDriftCompensationField;
                    // The BlinkerField properties are treated as 1-based and turned into 0-based
                    // indices. Only slideNo is clamped at 0, so a field or well value of 0 becomes
                    // -1 and is passed on as is.
                    int slideNo = this.scanningTemplate.BlinkerField.SlideNo - 1;
                    int fX = this.scanningTemplate.BlinkerField.FieldX - 1;
                    int fY = this.scanningTemplate.BlinkerField.FieldY - 1;
                    int wX = this.scanningTemplate.BlinkerField.WellX - 1;
                    int wY = this.scanningTemplate.BlinkerField.WellY - 1;

                    if (slideNo < 0) slideNo = 0;

                    // Passing !act flips the field's current drift flag, so repeated clicks
                    // alternate between set and cleared.
                    this.scanningTemplate.SetDriftCompensationToField(slideNo, wX, wY, fX, fY, !act);
                }
                else
                {
                    // With rubber-band selection active, the template assigns drift compensation
                    // to its current selection, and the blinker field is not used.
                    this.scanningTemplate.AssignDriftCompensationToSelectedFields();
                }
            }
            catch (System.Exception ex)
            {
                // Errors are written to the console and sent to the template log at error level,
                // with a stack trace that includes file information.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "",
                  ex, new System.Diagnostics.StackTrace(0, true));
            }
        }

        #endregion

        #region autofocus-context
        /// <summary>
        /// Autofocus counterpart of OnBtnDriftCompensation. It toggles an individual autofocus
        /// point on the blinker field, or assigns one to every selected field in rubber-band mode.
        /// </summary>
        [Common.Author("Max Mustermann", Version = 2, Date = "18.08.2009")]
        [Common.IsTested()]
        private void OnBtnIndividualAFPoint(object sender, EventArgs e)
        {
            OnButtonIndividualAFPointClick(sender, e);

            try
            {
                // Same 1-based to 0-based mapping as the drift handler. The toggle state is read
                // from IsIndividualAutofocusScanField.
                if (this.scanningTemplate.EnableRubberBand == false)
                {
                    bool act = this.scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
                    int slideNo = this.scanningTemplate.BlinkerField.SlideNo - 1;
                    int fX = this.scanningTemplate.BlinkerField.FieldX - 1;
                    int fY = this.scanningTemplate.BlinkerField.FieldY - 1;
                    int wX = this.scanningTemplate.BlinkerField.WellX - 1;
                    int wY = this.scanningTemplate.BlinkerField.WellY - 1;

                    // Clamps only the slide index, as in the drift handler.
                    if (slideNo < 0) slideNo = 0;

                    this.scanningTemplate.SetIndividualAFToField(slideNo, wX, wY, fX, fY, !act);
                }
                else
                {
                    // Rubber-band mode takes the selection from the template instead of the
                    // blinker field.
                    this.scanningTemplate.AssignIndividualAFToSelectedFields();
                }
            }
            catch (System.Exception ex)
            {
                // Failures are logged the same way as in the drift handler and do not propagate to
                // the button.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "",
                  ex, new System.Diagnostics.StackTrace(0, true));
            }
        }
        #endregion

        #region Autofocus-Methods

        #region OnButtonCreateFocusMap
        /// <summary>
        /// Starts or stops focus-map creation based on btnCreateFocusMap.ButtonOn, which a click or
        /// a CAM CreateFocus command has already set. The auto-start flag is cleared on every call,
        /// and restored from the checkbox only on a successful start.
        /// </summary>
        [Common.Author("Max Mustermann", Version = 2, Date = "31.05.2009")]
        [Common.IsTested()]
        private void OnButtonCreateFocusMap(object sender, EventArgs e)
        {
            // Stop creating focus map..
            this.autoStartAfterAFFlagSet = false;

            // The button is already off, so the run is stopped. The AF and rubber-band buttons are
            // switched off and pushed through OnDesignMode before the stop is passed on.
            if (this.btnCreateFocusMap.ButtonOn == false)
            {
                // Stop emulating mouse events..
                // There's an option to create the focus map on "design" & "measurement"..
                this.btnEnableAF.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;
                this.btnEnableRubberBand2.ButtonOn = false;
                this.btnEnableRubberBand3.ButtonOn = false;

                // OnDesignMode is called per button so each one applies its new ButtonOn state.
                // Setting ButtonOn alone is not relied on here.
                this.OnDesignMode(this.btnEnableAF, e);
                this.OnDesignMode(this.btnEnableRubberBand, e);
                this.OnDesignMode(this.btnEnableRubberBand2, e);
                this.OnDesignMode(this.btnEnableRubberBand3, e);

                // Stop creating focus map..
                this.OnButtonCreateFocusMapClick(sender, e);
                return;
            }

            // Starting requires all experiment settings to pass validation with the global
            // validation and simulation options.
            bool gotSettings = this.scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);

            if (gotSettings == true)  // Check if all relevant settings are defined.
            {
                // The auto-start choice is captured when creation starts. Later changes to the
                // checkbox do not affect this run.
                this.autoStartAfterAFFlagSet = this.chkAutoStartAfterAF.Checked;
                this.chkShowFocusMap.Checked = false;

                // The focus-map checkbox is cleared first, and OnShowFocusMap is then called so
                // the map display follows that state.
                this.OnShowFocusMap(sender, e);

                // Do the maually emulated mouse click..
                this.btnEnableAF.ButtonOn = true;
                this.btnEnableRubberBand.ButtonOn = true;
                this.btnEnableRubberBand2.ButtonOn = true;
                this.btnEnableRubberBand3.ButtonOn = true;

                // ensure when scanning to OnDesignModeChanged..
                this.OnDesignMode(this.btnEnableAF, e);
                this.OnDesignMode(this.btnEnableRubberBand, e);
                this.OnDesignMode(this.btnEnableRubberBand2, e);
                this.OnDesignMode(this.btnEnableRubberBand3, e);

                // Do normal routine..
                this.OnButtonCreateFocusMapClick(sender, e);
            }
            else
            {
                // This will release the button.. its already taped by user input..
                this.btnCreateFocusMap.ButtonOn = false;
            }
        }
        #endregion
        #endregion

        #endregion
    }
    #endregion
}
