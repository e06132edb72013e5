/*
 * Connects the scanning template, which holds the slide/well/field matrix with coordinates in
 * meters, to the WinForms controls and the status monitor, which show values in microns. Most
 * handlers here run from the controls to the template: they compare the sender against particular
 * controls, copy the value into the template and then refresh the derived labels and monitor
 * fields. OnMatrixTemplateAction runs the other way: it takes template events and writes the
 * current well, field, positions and assignment counts back into the controls and the monitor. The
 * isLoading flag is set around programmatic changes to the field-count controls so that
 * OnWellDesignValueChanged returns at once instead of prompting again. Monitor writes are mostly
 * gated by monitor.MonitorUpdateEnabled. The focus-plane and image-plane buttons share
 * currentFocusPlaneInMeter, currentImagePlaneInMeter and numAFOffset.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;


namespace RenvaVel.MatrixApp5
{
	/// <summary>
	/// Design time object
	/// </summary>
	public partial class MatrixApplication5 : System.Windows.Forms.UserControl
    {
        /// <summary>Shows the state of the given scan field on the status monitor</summary>
        [IsTested()]
        [Author("Max Example", Version = 2, Date = "04.06.2009")]
		public void SetCurrentScanFieldMonitor(int slideNo, 
									           int xWell,
									           int yWell,
									           int xField,
									           int yField,
									           string status,
									           int loop,
									           int totalCountOfFrames,
									           int countOfFramesAcquired)
		{
            try
            {
                // The matrix is indexed in the order slide, well X, well Y, field X, field Y,
                // which is the same argument order SetCurrentScanField uses elsewhere. Any
                // exception in this block, such as an index outside the matrix, is caught and
                // ignored, and the free-space update is then skipped as well.
                ScanField scanField = scanningTemplate.Matrix.Data[slideNo][xWell][yWell][xField][yField];

                // When monitor updates are disabled, only the free-space refresh below runs.
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.ValueScanStatus = status;
                    monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", scanField.FieldX, scanField.FieldY);
                    monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", scanField.WellX, scanField.WellY);
                    monitor.ValueScanJob = string.Format("{0}", scanField.JobName);
                    // Field coordinates are stored in meters and multiplied by MeterToMicrons for
                    // display, with no fixed number format, unlike the "{0:#0.0}" format used in
                    // OnMatrixTemplateAction.
                    monitor.ValueCurrentXPosition = string.Format("{0} µm", scanField.FieldXCoordinate * MeterToMicrons);
                    monitor.ValueCurrentYPosition = string.Format("{0} µm", scanField.FieldYCoordinate * MeterToMicrons);
                    monitor.ValueCurrentZPosition = string.Format("{0} µm", scanField.FieldZCoordinate * MeterToMicrons);
                    // Shown as acquired over total, e.g. 37 acquired of 120 gives "37 / 120".
                    monitor.ValueTotalCountOfImages = string.Format("{0} / {1}", countOfFramesAcquired, totalCountOfFrames);

                    // The loop bar's maximum comes from the numCountLoops control rather than from
                    // a parameter, so it follows whatever loop count the user currently has set.
                    monitor.LoopStatusBarMaximum = (double)this.numCountLoops.Value;
                    monitor.LoopStatusBarMinimum = 0;
                    monitor.LoopStatusBarValue = loop;
                    monitor.LoopStatusBarShowPercent = false;

                    // The whole-run bar measures acquired frames against the total and shows a
                    // percentage, while the loop bar shows no percentage.
                    monitor.WholeStatusBarMaximum = (double)totalCountOfFrames;
                    monitor.WholeStatusBarMinimum = 0;
                    monitor.WholeStatusBarValue = countOfFramesAcquired;
                    monitor.WholeStatusBarShowPercent = true;
                }

                // The free space on the media drive is refreshed on every call, even when monitor
                // updates are disabled.
                SetFreeSpaceOnDriveToMonitor(mediaPath);
            }
            catch
            {
            }
		}

        /// <summary>OnAutofocusJobSelection</summary>
        [IsTested()]
        [Author("Max Example", Version = 1, Date = "24.05.2009")]
        private void OnAutofocusJobSelection(object sender, EventArgs e)
        {
        }

        /// <summary>OnIndividualCountOfFields</summary>
        private void OnIndividualCountOfFields(object sender, EventArgs e)
        {
            // Copies the checkbox state directly; OnMatrixTemplateAction reads the same checkbox
            // to decide whether the per-well field counts are loaded into the count controls.
            scanningTemplate.EnableIndividualWellScanFieldCount = chkEnableIndividualFieldCount.Checked;
        }

        /// <summary>OnExperimentValueChanged</summary>
        [Author("Max Example", Version = 3, Date = "27.07.2009")]
        [IsTested()]
        private void OnExperimentValueChanged(object sender, EventArgs e)
        {
            // Every sender wired to this handler must be a NumericUpDown, or the cast throws. Each
            // matching branch returns, so at most one branch runs per event.
            NumericUpDown num = (NumericUpDown)sender;

            if (num == this.numTrackAdaptiveThreshold)
            {
                // Decimal values are cast to int, which drops any fractional part.
                this.scanningTemplate.TrackAdaptiveThreshold = (int)this.numTrackAdaptiveThreshold.Value;
                return;
            }
            if (num == this.numTrackSmallObjects)
            {
                this.scanningTemplate.TrackSizeOfSmallObject = (int)this.numTrackSmallObjects.Value;
                return;
            }

            if (num == this.numAFOffset)
            {
                // The autofocus offset is kept as a double in microns, the same unit that the
                // focus/image-plane buttons in OnManualZAdjustment write into numAFOffset.
                this.scanningTemplate.AutoFocusDzOffset = (double)this.numAFOffset.Value;
                return;
            }

            if (num == this.numDriftCompensationRepeatInterval)
            {
                this.scanningTemplate.DriftRepeatInterval = (int)num.Value;
                return;
            }

            // The X and Y start points each have two controls, which are kept equal. Setting
            // numStartPtX2.Value raises this handler again when the value actually changes, and
            // that second run writes the same value back into numStartPtX. That write raises no
            // further event, because NumericUpDown only raises ValueChanged when its value
            // changes.
            if (num == this.numStartPtX)
            {
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)num.Value;
                this.numStartPtX2.Value = num.Value;
                return;
            }
            if (num == this.numStartPtY)
            {
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)num.Value;
                this.numStartPtY2.Value = num.Value;
                return;
            }

            // When individual start coordinates are enabled, edits in the second pair of controls
            // fall through every branch and change nothing in this handler. In that mode, the
            // second pair shows the start point of the selected well, as set by
            // OnMatrixTemplateAction.
            if (num == this.numStartPtX2 && !this.chkEnableIndividualStartCoordinates.Checked)
            {
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)num.Value;
                this.numStartPtX.Value = num.Value;
                return;
            }
            if (num == this.numStartPtY2 && !this.chkEnableIndividualStartCoordinates.Checked)
            {
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)num.Value;
                this.numStartPtY.Value = num.Value;
                return;
            }


            // Well and field stage distances are passed on unconverted as doubles, while the
            // corresponding design distances in OnWellDesignValueChanged are truncated to int.
            if (num == this.numDistanceWellX)
            {
                this.scanningTemplate.ScanWellStageDistanceX = (double)num.Value;

                return;
            }
            if (num == this.numDistanceWellY)
            {
                this.scanningTemplate.ScanWellStageDistanceY = (double)num.Value;

                return;
            }
            if (num == this.numDistanceFieldX)
            {
                this.scanningTemplate.ScanFieldStageDistanceX = (double)num.Value;

                return;
            }
            if (num == this.numDistanceFieldY)
            {
                this.scanningTemplate.ScanFieldStageDistanceY = (double)num.Value;

                return;
            }

            // Changing the loop count resets the loop progress bar to zero with the new maximum,
            // then recomputes the rest time and total run time on the monitor.
            if (num == this.numCountLoops)
            {
                this.scanningTemplate.ExperimentLoopCount = (int)num.Value;
                if (monitor.MonitorUpdateEnabled)
                    monitor.LoopStatusBarMaximum = (double)num.Value;
                if (monitor.MonitorUpdateEnabled)
                    monitor.LoopStatusBarValue = 0;

                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();

                return;

            }
            // Editing the total run time derives the loop count from it, the reverse of the
            // repeat-time branch below, which derives the total run time from the loop count.
            if (num == this.numTotalRunTimeH || num == this.numTotalRunTimeM || num == this.numTotalRunTimeS)
            {
                SetCountOfLoops();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
                return;
            }

            if (num == this.numTimeRepeatH || num == this.numTimeRepeatM || num == this.numTimeRepeatS)
            {
                // The repeat interval is stored in whole seconds, e.g. 1 h, 2 min, 5 s gives 3600
                // + 120 + 5 = 3725. The decimal sum is truncated by the int cast.
                this.scanningTemplate.ExperimenTimeDistance = (int)(this.numTimeRepeatH.Value * 3600 + 
                                                                    this.numTimeRepeatM.Value * 60 + 
                                                                    this.numTimeRepeatS.Value);
                
                SetTotalRunTime();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
                return;
            }

            // The Focused check means only edits made while this control has focus are applied.
            // Values set programmatically while another control has focus are not written to the
            // template.
            if (num == this.numAFPointDesity && num.Focused)
            {
                this.scanningTemplate.AutoFocusScanFieldInterval = (int)num.Value;
                return;
            }

            if (num == this.numAFScanRange && num.Focused)
            {
                this.scanningTemplate.AutoFocusScanRange = (double)num.Value;

                // The slice distance is recomputed from both the scan range and the slice count,
                // so it is the same whichever of the two was edited. The label shows it with one
                // decimal place.
                double dz = MatrixHelper.GetSliceDistance(this.numAFScanRange.Value, this.numAFCountSlices.Value);

                this.lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);

                return;
            }
            if (num == this.numAFCountSlices && num.Focused)
            {
                this.scanningTemplate.AutoFocusSliceCount = (int)num.Value;

                double dz = MatrixHelper.GetSliceDistance(this.numAFScanRange.Value, this.numAFCountSlices.Value);

                this.lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
                return;
            }
        }

        /// <summary>OnWellDesignValueChanged</summary>
        [IsTested()]
        [Author("Max Example", Version = 4, Date = "29.06.2009")]
        private void OnWellDesignValueChanged(object sender, EventArgs e)
        {
            // This guard is what stops the reverting writes below and the count loading in
            // OnMatrixTemplateAction from raising a second confirmation prompt.
            if (this.isLoading)
                return;

            NumericUpDown num = (NumericUpDown)sender;

            if (num == numCountFieldsX)
            {
                // Changing a field count asks for confirmation first. Yes or OK stores the value
                // and re-runs the learn-start-point path, which also resets the current scan field
                // to the matrix origin.
                DialogResult dialogResult = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged);

                if (dialogResult == DialogResult.Yes || dialogResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsX = (int)num.Value;
                    OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
                }

                else
                {
                    // On refusal, the control is put back to the template's count. The isLoading
                    // flag is set around that write so the resulting ValueChanged returns
                    // immediately instead of prompting again.
                    this.isLoading = true;
                    num.Value = scanningTemplate.CountOfScanFieldsX;
                    this.isLoading = false;
                }
            }
            // This is a separate if rather than else-if. Since sender is a single control, only
            // one of these blocks can match.
            if (num == numCountFieldsY)
            {
                DialogResult dialogResult = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged);
                if (dialogResult == DialogResult.Yes || dialogResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsY = (int)num.Value;
                    OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
                }
                else
                {
                    isLoading = true;
                    num.Value = scanningTemplate.CountOfScanFieldsY;
                    isLoading = false;
                }
            }


            // Well counts change without confirmation, but they go through the same
            // learn-start-point path as the field counts.
            if (num == numCountWellsX)
            {
                scanningTemplate.CountOfWellsX = (int)num.Value;
                OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
            }
            if (num == numCountWellsY)
            {
                scanningTemplate.CountOfWellsY = (int)num.Value;
                OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
            }

            // Design distances and well sizes are truncated to int before being stored.
            if (num == numFieldDistanceX)
                scanningTemplate.ScanFieldDistanceX = (int)num.Value;
            if (num == numFieldDistanceY)
                scanningTemplate.ScanFieldDistanceY = (int)num.Value;
            if (num == numWellDistanceX)
                scanningTemplate.WellsDistanceX = (int)num.Value;
            if (num == numWellDistanceY)
                scanningTemplate.WellsDistanceY = (int)num.Value;
            if (num == numWellHeight)
                scanningTemplate.FixHeigthOfWell = (int)num.Value;
            if (num == numWellWidth)
                scanningTemplate.FixWidthOfWell = (int)num.Value;

            // These lines run after every non-loading change, including a refused field-count
            // change. They enable rubber-band selection in the template and set both rubber-band
            // buttons to off but enabled.
            scanningTemplate.EnableRubberBand = true;
            btnEnableRubberBand2.ButtonOn = false;
            btnEnableRubberBand.ButtonOn = false;
            btnEnableRubberBand2.Enabled = true;
            btnEnableRubberBand.Enabled = true;
        }

        /// <summary>OnExperimentButtonClick</summary>
        [IsTested()]
        [Author("Max Example", Version = 1, Date = "23.05.2009")]
        private void OnExperimentButtonClick(object sender, EventArgs e)
        {
            // Every sender must be a EvvaTra button, otherwise the cast throws.
            EvvaTra.Button.Button aButton = (EvvaTra.Button.Button)sender;

            // The blinker well is read before any helper runs, so the values reflect the well
            // selected at the moment of the click. BlinkerField well numbers are one-based, as the
            // minus-one indexing below shows.
            int xWell = scanningTemplate.BlinkerField.WellX;
            int yWell = scanningTemplate.BlinkerField.WellY;

            // Learning or moving to the start point always reselects the first field of the first
            // well on the first slide.
            if (aButton == btnLearnStartPtXY)
            {
                OnButtonLearnMoveStartPtClick(aButton, e);
                scanningTemplate.SetCurrentScanField(0, 
                                                    0, 
                                                    0, 
                                                    0, 
                                                    0);
            }

            if (aButton == btnMoveToStartPtXY)
            {
                OnButtonLearnMoveStartPtClick(aButton, e);
                scanningTemplate.SetCurrentScanField(0,
                                                    0,
                                                    0,
                                                    0,
                                                    0);
            }

            // With individual start coordinates enabled, the field positions inside the well are
            // recomputed and the blinker's well stays selected. For example, well [3,2] becomes
            // SetCurrentScanField(0, 2, 1, 0, 0).
            if (aButton == btnLearnStartPtXY2)
            {
                OnButtonLearnMoveStartPtClick(aButton, e);
                if (this.chkEnableIndividualStartCoordinates.Checked)
                {
                    this.ComputeNewScanMatrixFieldPositionsInWell();
                    
                    scanningTemplate.SetCurrentScanField(0,
                                                    xWell - 1,
                                                    yWell - 1,
                                                    0,
                                                    0);
                }
                else
                {
                    scanningTemplate.SetCurrentScanField(0,
                                                    0,
                                                    0,
                                                    0,
                                                    0);
                }
            }

            // This is the same selection as the learn branch above, but without recomputing the
            // field positions.
            if (aButton == btnMoveToStartPtXY2)
            {
                OnButtonLearnMoveStartPtClick(aButton, e);
                if (this.chkEnableIndividualStartCoordinates.Checked)
                {
                    scanningTemplate.SetCurrentScanField(0,
                                                xWell - 1,
                                                yWell - 1,
                                                0,
                                                0);
                }
                else
                {
                    scanningTemplate.SetCurrentScanField(0,
                                                    0,
                                                    0,
                                                    0,
                                                    0);
                }
            }

            // Learning a well distance does not change the current scan field. Moving to it
            // selects well index 1 in both directions, with field 0,0.
            if (aButton == btnLearnDistanceWellsXY)
            {
                OnButtonLearnMoveWellDistanceClick(aButton, e);
            }
            if (aButton == btnMoveToWellXY)
            {
                OnButtonLearnMoveWellDistanceClick(aButton, e);
                scanningTemplate.SetCurrentScanField(0, 1, 1, 0, 0);                
            }

            if (aButton == btnLearnDistanceFieldsXY)
            {
                OnButtonLearnMoveFieldDistanceClick(aButton, e);
            }
            // Moving by field distance selects field index 1,1 in the first well.
            if (aButton == btnMoveToFieldXY)
            {
                OnButtonLearnMoveFieldDistanceClick(aButton, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
            }

            if (aButton == btnLearnCurrentXYZ)
            {
                OnButtonLearnCurrentXYZClick(aButton, e);
            }

            // The autofocus test is forwarded without changing the current scan field.
            if (aButton == this.btnTestAutoFocus)
            {
                this.OnButtonTestAutofocusClick(aButton, e);
            }
        }

        /// <summary>Handles events from ScanningTemplate object</summary>
        [IsTested()]
        [Author("Max Example", Version = 2, Date = "08.09.2010")]
        private void OnMatrixTemplateAction(object sender, MatrixActionArgs e)
        {
            //SOFTWARE(DEVICES)->UserInterface
            OnActionEvent(e.MatrixAction, e.MatrixActionData);

            //sonst wird in ManualControl, die OnPositionChangedEvent von den GoToPosition-Buttons, 
            //nicht abgefeuert, daher gehen auch die IImage overlays nicht auf die EZ1. Der
            //SetZ-Button funktionert nur als manuelle Belegung der PitchCoordinate.
            if (e.MatrixAction == EMatrixAction.eIsOnCurrentScanFieldMoved)
            {
                //BUG. After EZ1 System  (engines moved) operation because of the pump head
                //in CurrentFieldModus(AutoFocus in LowSpeedModus) the ZDrive has a position
                //in the past then the CurrentPitch position.
                
                this.btnSetAllZZero.Enabled = !(this.scanningTemplate.ZUseModus == EZUSEMODE.eIsZUsedCurrentPlane);
                // The stage position is fetched before CurrentStagePositionXYZ is read. Its Z
                // value is then applied to every field whenever the current scan field moves.
                scanningTemplate.GetCurrentStagePosition();
                StagePosition stagePosition = scanningTemplate.CurrentStagePositionXYZ;
                scanningTemplate.MatrixSetZPositionForAllFields(stagePosition.ZPosition);
            }


            EMatrixAction matrixAction = e.MatrixAction;

            // The assigned-job count is pushed on every template action, whichever action it is.
            this.CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

            string assignedJobs = scanningTemplate.TotalAssignedJobs.ToString();
            string totalCountOfFields = scanningTemplate.TotalCountOfFields.ToString();


            // These are one-based blinker coordinates. They are shown as they are and reduced by
            // one when used as matrix indices.
            int ScanFieldX = scanningTemplate.BlinkerField.FieldX;
            int ScanFieldY = scanningTemplate.BlinkerField.FieldY;
            int ScanWellX = scanningTemplate.BlinkerField.WellX;
            int ScanWellY = scanningTemplate.BlinkerField.WellY;

            monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", ScanFieldX, ScanFieldY);
            monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", ScanWellX, ScanWellY);


            // With individual start coordinates, the second start-point controls show field [0][0]
            // of the blinker's well on slide 0, converted to microns. This expects BlinkerField
            // well numbers of at least 1.
            if (this.chkEnableIndividualStartCoordinates.Checked)
            {
                this.lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", ScanWellX, ScanWellY);
                this.numStartPtX2.Value = (decimal)(this.scanningTemplate.Matrix.Data[0][ScanWellX - 1][ScanWellY - 1][0][0].FieldXCoordinate * MeterToMicrons);
                this.numStartPtY2.Value = (decimal)(this.scanningTemplate.Matrix.Data[0][ScanWellX - 1][ScanWellY - 1][0][0].FieldYCoordinate * MeterToMicrons);

                string toolTipLearnPosition = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", ScanWellX, ScanWellY);
                string toolTipMoveToPosition = "The current Well position will used for the first, upper, left scan field as start position for the scan matrix";

                MatrixHelper.SetToolTipToButton(ref this.toolTip, ref this.btnLearnStartPtXY2, toolTipLearnPosition);
                MatrixHelper.SetToolTipToButton(ref this.toolTip, ref this.btnMoveToStartPtXY2, toolTipMoveToPosition);
            }
            else
            {
                // Without individual start coordinates, the second start-point controls and the
                // label always refer to well [1,1] and the matrix origin.
                this.lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", 1, 1);
                this.numStartPtX2.Value = (decimal)(this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate * MeterToMicrons);
                this.numStartPtY2.Value = (decimal)(this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate * MeterToMicrons);

                string toolTipLearnPosition = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", 1, 1);
                string toolTipMoveToPosition = "The current Well position will used for the first, upper, left scan field as start position for the scan matrix";

                MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY2, toolTipLearnPosition);
                MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY2, toolTipMoveToPosition);
            }

            

            // When per-well field counts are enabled and a well becomes current, its counts are
            // loaded into the controls. The isLoading flag is set so OnWellDesignValueChanged
            // neither prompts nor writes back.
            if (matrixAction == EMatrixAction.eIsMatrixCurrentScanWell && this.chkEnableIndividualFieldCount.Checked)
            {
                this.isLoading = true;
                this.numCountFieldsX.Value = e.MatrixActionData.OnScanWell.XCountOfFields;
                this.numCountFieldsY.Value = e.MatrixActionData.OnScanWell.YCountOfFields;
                this.isLoading = false;
            }

            // The field coordinates are converted to microns as decimals. Each value must fit
            // within its NumericUpDown's Minimum and Maximum, or setting Value throws.
            if (matrixAction == EMatrixAction.eIsMatrixCurrentScanField)
            {
                this.numCurrentXPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
                this.numCurrentYPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
                this.numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);

                if (monitor.MonitorUpdateEnabled)
                {
                    // The monitor text is formatted from the control values just set, with one
                    // decimal place.
                    monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm", numCurrentXPos.Value);
                    monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm", numCurrentYPos.Value);
                    monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", numCurrentZPos.Value);
                }
                
                SetFreeSpaceOnDriveToMonitor(this.mediaPath);
            }

            if (matrixAction == EMatrixAction.eIsOnJobAssignedToSlotPosition)
            {
                // Highlights the job just assigned to a slot in the job list.
                MatrixHelper.SelectJobInList(ref this.jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
            }

            if (matrixAction == EMatrixAction.eIsAutoFocusHighSpeedStatusChanged)
            {
                // The slice count can only be edited while high-speed autofocus is active.
                this.numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
            }

            if (matrixAction == EMatrixAction.eIsOnAutoFocusDriveLimits)
            {
                // The autofocus scan-range control is limited to the drive limits, converted from
                // meters to microns.
                this.numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
                this.numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);
            }

            //handle Monitor
            if (monitor.MonitorUpdateEnabled)
            {
                // All five of these actions refresh the same "assigned / total" text and reset the
                // current progress bar to zero, with the assigned-job count as its maximum. The
                // counts were read as strings near the top of this method.
                if (matrixAction == EMatrixAction.eIsOnAssignAllFields)
                {
                    this.monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);

                    monitor.CurrentStatusBarMaximum = (double)scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (matrixAction == EMatrixAction.eIsOnClearView)
                {
                    this.monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);

                    monitor.CurrentStatusBarMaximum = (double)scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (matrixAction == EMatrixAction.eIsOnClearField)
                {
                    this.monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);

                    monitor.CurrentStatusBarMaximum = (double)scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (matrixAction == EMatrixAction.eIsOnClearWell)
                {
                    this.monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);

                    monitor.CurrentStatusBarMaximum = (double)scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                
                if (matrixAction == EMatrixAction.eIsOnChangeJob)
                {
                    this.monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);

                    monitor.CurrentStatusBarMaximum = (double)scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
            }
        }

        /// <summary>OnSetDriftCompensation</summary>
        private void OnSetDriftCompensation(object sender, EventArgs e)
        {
            // One checkbox drives three things at once: the repeat-interval input, the set-point
            // button and the display of drift-compensation fields in the template.
            this.numDriftCompensationRepeatInterval.Enabled = this.chkEnableDriftCompensation.Checked;
            this.btnSetDriftCompensationPoint.Enabled = this.chkEnableDriftCompensation.Checked;
            this.scanningTemplate.ShowDriftCompensationFields = this.chkEnableDriftCompensation.Checked;
        }

        /// <summary>OnBtnDriftCompensation</summary>
        [IsTested()]
        [Author("Max Example", Version = 1, Date = "24.05.2009")]
        private void OnBtnDriftCompensation(object sender, EventArgs e)
        {
            // The button helper runs before the template is changed, and it runs even when the
            // template call below fails.
            OnButtonDriftCompensationClick(sender, e);
            
            try
            {
                // Without rubber band, the drift flag of the blinker field is toggled. With rubber
                // band, drift compensation is assigned to all selected fields.
                if (!scanningTemplate.EnableRubberBand)
                {
                    bool isOn = scanningTemplate.BlinkerField.IsDriftCompensationField;

                    // The one-based blinker values become zero-based indices. A SlideNo of 0 would
                    // give -1, so it is raised to 0; slide 2 becomes index 1.
                    int sl = scanningTemplate.BlinkerField.SlideNo - 1;
                    int j = scanningTemplate.BlinkerField.FieldX - 1;
                    int k = scanningTemplate.BlinkerField.FieldY - 1;
                    int m = scanningTemplate.BlinkerField.WellX - 1;
                    int n = scanningTemplate.BlinkerField.WellY - 1;

                    if (sl < 0)
                        sl = 0;

                    // The arguments follow the matrix order: slide, well X, well Y, field X, field
                    // Y.
                    scanningTemplate.SetDriftCompensationToField(sl, m, n, j, k, !isOn);
                }
                else
                {
                    scanningTemplate.AssignDriftCompensationToSelectedFields();
                }
            }
            catch(Exception x)
            {
                // Failures are written to the console and to the template's error log with a stack
                // trace, and are not rethrown.
                Console.WriteLine(x);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eIsError, "", x, new System.Diagnostics.StackTrace(0, true));
            }
        }

        /// <summary>OnButtonCreateFocusMap</summary>
        [Author("Max Example", Version = 2, Date = "31.05.2009")]
        [IsTested()]
        private void OnButtonCreateFocusMap(object sender, EventArgs e)
        {
            // The auto-start flag is cleared first, so it stays false whenever the first branch
            // below is taken.
            this.autoStartAfterAFFlagSet = false;

            // When the create-focus-map button is not on, autofocus and both rubber-band buttons
            // are switched off and passed through OnDesignMode, then the focus-map helper runs.
            if (!this.btnCreateFocusMap.ButtonOn)
            {
                this.btnEnableAF.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;
                this.btnEnableRubberBand2.ButtonOn = false;
                OnDesignMode(this.btnEnableAF, e);
                OnDesignMode(this.btnEnableRubberBand, e);
                OnDesignMode(this.btnEnableRubberBand2, e);

                OnButtonCreateFocusMapClick(sender, e);
                return;
            }

            // In the other case, auto-start follows its checkbox and the focus-map display is
            // turned off. The three mode buttons are then switched on and passed through
            // OnDesignMode before the same helper runs.
            this.autoStartAfterAFFlagSet = this.chkAutoStartAfterAF.Checked;            
            
            this.chkShowFocusMap.Checked = false;
            OnShowFocusMap(sender, e);
            
            this.btnEnableAF.ButtonOn = true;
            this.btnEnableRubberBand.ButtonOn = true;
            this.btnEnableRubberBand2.ButtonOn = true;
            OnDesignMode(this.btnEnableAF, e);
            OnDesignMode(this.btnEnableRubberBand, e);
            OnDesignMode(this.btnEnableRubberBand2, e);

            OnButtonCreateFocusMapClick(sender, e);
        }

        /// <summary>OnLoopCountKeyPress</summary>
        [IsTested()]
        [Author("Max Example", Version = 1, Date = "04.07.2009")]
        private void OnLoopCountKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the Enter key ('\r') triggers a recalculation of the total run time from the
            // loop count.
            if (e.KeyChar == '\r')
            {
                SetTotalRunTime();
            }
        }

        /// <summary>OnManualZAdjustment</summary>
        [Author("Max Example", Version = 6, Date = "25.03.2011")]
        [IsTested()]
        private void OnManualZAdjustment(object sender, EventArgs e)
        {
            // Every sender must be an EvvaTra button, or the cast throws. Each block below
            // compares against one button, and they are not exclusive.
            EvvaTra.Button.Button aButton = (EvvaTra.Button.Button)sender;

            #region learn

            if (aButton == this.btnLearnCurrentXYZ)
            {
                OnLearnCurrentXYZClick(aButton, e);
                // The X, Y and Z values typed into the current-position controls are converted
                // from microns to meters and written to the current scan field.
                scanningTemplate.MatrixSetXYZValueToCurrentScanField(((double)this.numCurrentXPos.Value * MicronsToMeter),
                   ((double)this.numCurrentYPos.Value * MicronsToMeter),
                   ((double)this.numCurrentZPos.Value * MicronsToMeter));
            }

            #endregion

            #region set

            // Zeroing all Z values is skipped in current-plane Z mode, the same condition under
            // which OnMatrixTemplateAction disables this button.
            if (aButton == this.btnSetAllZZero && this.scanningTemplate.ZUseModus != EZUSEMODE.eIsZUsedCurrentPlane)
            {
                OnButtonSetAllZZeroClick(aButton, e);
                scanningTemplate.MatrixSetZPositionForAllFields(0.0);
            }

            // btnSetZCurrentToAll also matches the condition of the focus-plane block further
            // down, so for this button that block runs too.
            if (aButton == this.btnSetZCurrentToAll)
            {
                OnButtonSetZCurrentToAll(aButton, e);
                double zPos = ((double)this.numCurrentZPos.Value * MicronsToMeter);
                scanningTemplate.MatrixSetZPositionForAllFields(zPos);
            }

            if (aButton == this.btnSetZCurrentToWell)
            {
                OnButtonSetZCurrentToWell(aButton, e);

                double zPos = ((double)this.numCurrentZPos.Value * MicronsToMeter);
                int wellX = scanningTemplate.BlinkerField.WellX;
                int wellY = scanningTemplate.BlinkerField.WellY;
                scanningTemplate.MatrixSetZPositionForAllFieldsInWell(wellX, wellY, zPos);
            }

            if (aButton == this.btnSetFocusPlane || aButton == this.btnSetZCurrentToAll)
            {
                OnButtonSetZCurrentToAll(aButton, e);

                double zPos = ((double)this.numCurrentZPos.Value * MicronsToMeter);
                double imagePlane = zPos;
                // A zero offset means no image plane has been set, so the focus plane itself is
                // used as the image plane and the offset becomes 0.
                if (this.numAFOffset.Value != 0)
                {
                    imagePlane = this.currentImagePlaneInMeter;
                }

                scanningTemplate.MatrixSetZPositionForAllFields(zPos);
                this.currentFocusPlaneInMeter = zPos;
                // The offset is the image plane minus the focus plane, e.g. an image plane at 105
                // µm and a focus plane at 100 µm give an offset of 5 µm.
                double dz = imagePlane - zPos;
                double offset = dz * MeterToMicrons;
                this.numAFOffset.Value = (decimal)offset;
            }

            if (aButton == this.btnSetImagePlane)
            {
                double focusZ = this.scanningTemplate.BlinkerField.FieldZCoordinate;
                double imagePlaneZ = (double)this.numCurrentZPos.Value * MicronsToMeter;

                // The offset is measured from the blinker field's stored Z, e.g. a field at 100 µm
                // with the stage at 103 µm gives an offset of 3 µm. This Z is remembered as the
                // image plane for the focus-plane block above.
                double dz = imagePlaneZ - focusZ;

                double offset = (dz * MeterToMicrons);
                this.numAFOffset.Value = (decimal)offset;
                this.currentImagePlaneInMeter = imagePlaneZ;
            }

            if (aButton == this.btnMoveToFocusPlane)
            {
                double pitchZ = this.scanningTemplate.BlinkerField.FieldZCoordinate;
                scanningTemplate.MoveToZ(pitchZ);
                // The monitor is written without checking MonitorUpdateEnabled, and the current-Z
                // control is updated to match.
                this.monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", pitchZ * MeterToMicrons);
                this.numCurrentZPos.Value = (decimal)(pitchZ * MeterToMicrons); 
            }

            if (aButton == this.btnMoveToImagePlane)
            {
                double focusZ = this.scanningTemplate.BlinkerField.FieldZCoordinate;
                double dz = (double)this.numAFOffset.Value * MicronsToMeter;
                // This is the inverse of the image-plane calculation: field Z plus the offset,
                // e.g. 100 µm + 3 µm gives a target of 103 µm.
                double imageZ = focusZ + dz;
                scanningTemplate.MoveToZ(imageZ);
                this.monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", imageZ * MeterToMicrons);
                this.numCurrentZPos.Value = (decimal)(imageZ * MeterToMicrons); 
            }

            #endregion


            // Redraws the focus map after any Z change when the map is shown, passing a null
            // sender.
            if (this.chkShowFocusMap.Checked)
            {
                OnShowFocusMap(null, e);
            }
        }

        /// <summary>OnAutoStartAfterAF</summary>
        private void OnAutoStartAfterAF(object sender, EventArgs e)
        {
            
        }

        /// <summary>OnFocusMapPattern</summary>
        private void OnFocusMapPattern(object sender, EventArgs e)
        {
            EvvaTra.Button.Button aButton = (EvvaTra.Button.Button)sender;
            OnButtonFocusMapPatternClick(aButton, e);

            // The four pattern buttons behave like radio buttons: all are switched off and then
            // only the clicked one is switched on.
            this.btnStandardAFScanFieldPattern.ButtonOn = this.btnCornerPointAFScanFieldPattern.ButtonOn = this.btnStandardAFWellPattern.ButtonOn = this.btnCornerPointAFWellPattern.ButtonOn = false;
            aButton.ButtonOn = true;

            if (aButton == this.btnStandardAFScanFieldPattern)
            {
                // The default patterns also take the point interval from numAFPointDesity, while
                // the corner-point patterns leave it unchanged.
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eIsAutoFocusDefaultPattern;
                this.scanningTemplate.AutoFocusScanFieldInterval = (int)this.numAFPointDesity.Value;
            }
            if (aButton == this.btnCornerPointAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eIsAutoFocusCornerPointsPattern;
            }
            if (aButton == this.btnStandardAFWellPattern)
            {
                // The well-pattern buttons select the ED1 variants of the same two pattern
                // methods.
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eIsAutoFocusDefaultPatternED1;
                this.scanningTemplate.AutoFocusScanFieldInterval = (int)this.numAFPointDesity.Value;
            }
            if (aButton == this.btnCornerPointAFWellPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eIsAutoFocusCornerPointsPatternED1;
            }
        }
	}
}
