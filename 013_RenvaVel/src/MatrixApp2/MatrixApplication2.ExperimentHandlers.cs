/*
 * Event handlers of the MatrixApplication2 user control that keep the scanning template, the
 * form's numeric controls, its buttons and the monitor panel in step with each other.
 * Value-changed handlers copy control values into scanningTemplate properties and refresh derived
 * labels and monitor run-time figures. The button handler learns or moves to start points and
 * distances, then selects a scan field in the template. OnMatrixTemplateAction observes the
 * template's own actions, forwards them through OnActionEvent and mirrors their data back into
 * controls and the monitor. Matrix.Data is indexed [slide][wellX][wellY][fieldX][fieldY] from 0,
 * while BlinkerField well and field numbers are reduced by 1 before they are used as indices, and
 * the isLoading flag suppresses re-entry while values are set in code.
 */
using System;
using System.Windows.Forms;
using System.Threading;

using EvvaTra;
using EvvaTra.Button;
using EvvaTra.Common;
using EvvaTra.ScanningTemplate;

using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;

namespace RenvaVel.MatrixApp2
{
    public partial class MatrixApplication2 : UserControl
    {

        #region Monitor

        /// <summary>
        /// Pushes the state of one scan field to the monitor panel. The five indices select the
        /// field directly in Matrix.Data, so they are 0-based. The loop and frame counts come from
        /// the caller and are shown as given. Free drive space is refreshed on every call.
        /// </summary>
        [Common.Author("Frank Lorrilix", Version = 2, Date = "04.06.2009")]
        [Common.IsTested]
        public void SetCurrentScanFieldMonitor(int slideNo, int xWell, int yWell, int xField, int yField, string status, int loop, int totalCountOfFrames, int countOfFramesAcquired)
        {
            // Any exception in the body, such as an index outside the matrix, ends the update
            // silently, so the caller gets no signal and the monitor keeps whatever it had already
            // received.
            try
            {
                ScanField scanField = scanningTemplate.Matrix.Data[slideNo][xWell][yWell][xField][yField];

                // Only the field labels, the coordinates and the progress bars depend on
                // MonitorUpdateEnabled; the drive-space refresh below runs either way.
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.ValueScanStatus = status;
                    // Shows the field and well numbers stored in the ScanField itself, not the
                    // indices passed in.
                    monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", scanField.FieldX, scanField.FieldY);
                    monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", scanField.WellX, scanField.WellY);
                    monitor.ValueScanJob = string.Format("{0}", scanField.JobName);
                    // Field coordinates are scaled by MeterToMicrons before they are shown with a
                    // µm suffix, with no rounding format, so every digit of the product appears.
                    monitor.ValueCurrentXPosition = string.Format("{0} µm", (scanField.FieldXCoordinate * MeterToMicrons));
                    monitor.ValueCurrentYPosition = string.Format("{0} µm", (scanField.FieldYCoordinate * MeterToMicrons));
                    monitor.ValueCurrentZPosition = string.Format("{0} µm", (scanField.FieldZCoordinate * MeterToMicrons));
                    // For example, 12 acquired out of 48 shows as "12 / 48".
                    monitor.ValueTotalCountOfImages = string.Format("{0} / {1}", countOfFramesAcquired, totalCountOfFrames);
                    // The loop bar's maximum is taken from the numCountLoops control, not from the
                    // template's ExperimentLoopCount, so both must agree for the bar to be right.
                    monitor.LoopStatusBarMaximum = (double)numCountLoops.Value;
                    monitor.LoopStatusBarMinimum = 0;
                    monitor.LoopStatusBarValue = loop;
                    // The loop bar shows a raw loop number, while the whole-run bar below shows a
                    // percentage of frames acquired.
                    monitor.LoopStatusBarShowPercent = false;
                    monitor.WholeStatusBarMaximum = totalCountOfFrames;
                    monitor.WholeStatusBarMinimum = 0;
                    monitor.WholeStatusBarValue = countOfFramesAcquired;
                    monitor.WholeStatusBarShowPercent = true;
                }

                // Queries the drive holding mediaPath on every call, outside the monitor gate.
                SetFreeSpaceOnDriveToMonitor(mediaPath);

            }
            catch
            {
            }
        }

        #endregion Monitor

        [Common.Author("Frank Lorrilix", Version = 1, Date = "24.05.2009")]
        [Common.IsTested]
        private void OnAutofocusJobSelection(object sender, System.EventArgs e)
        {
        }

#pragma warning disable 618, 612

        #region Sets Properties if a Value changes

        /// <summary>
        /// Shared ValueChanged handler for the experiment NumericUpDowns. The sender is cast
        /// without a check, so wiring it to any other control type throws InvalidCastException.
        /// Each branch compares the sender by reference and writes the control's value into the
        /// matching scanningTemplate property. The branches are independent ifs, but only the one
        /// matching the sender acts.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Frank Lorrilix", Version = 3, Date = "27.07.2009")]
        private void OnExperimentValueChanged(object sender, EventArgs e)
        {
            // Desktop
            NumericUpDown source = (NumericUpDown)sender;

            #region Controls: Values are set to StageTemplate UI

            // Integer properties take the decimal value through an (int) cast, which truncates, so
            // 2.7 becomes 2.
            if (source == numPumpDelay)
            {
                scanningTemplate.PumpDelay = (int)source.Value;

            }
            if (source == numPumpTime)
            {
                scanningTemplate.PumpTime = (int)source.Value;

            }
            if (source == numPumpRepeatInterval)
            {
                scanningTemplate.PumpRepeatInterval = (int)source.Value;

            }

            // Drift Compensation
            if (source == numDriftCountSlices)
            {
                // The slice count and the scan range both feed the displayed dz, so each of these
                // two branches recomputes it from the current values of both controls, whichever
                // one changed.
                scanningTemplate.DriftSliceCount = (int)source.Value;
                Double zDistance = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                // The format "#0.0" keeps one decimal: 2.46 shows as "dz = 2.5 µm" and 0.04 as "dz
                // = 0.0 µm".
                lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", zDistance);
            }
            if (source == numDriftScanRange)
            {
                scanningTemplate.DriftScanRange = (double)source.Value;
                Double zDistance = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", zDistance);
            }
            if (source == numTrackRepeatInterval)
            {
                scanningTemplate.TrackRepeatInterval = (int)source.Value;

            }
            if (source == numTrackAdaptiveThreshold)
            {
                // Reads the named control rather than source, which is the same object once the
                // reference check has passed.
                scanningTemplate.TrackAdaptiveThreshold = (int)numTrackAdaptiveThreshold.Value;
            }

            if (source == numTrackSmallObjects)
            {
                scanningTemplate.TrackSizeOfSmallObject = (int)numTrackSmallObjects.Value;
            }
            if (source == numAFOffset)
            {
                scanningTemplate.AutoFocusDzOffset = (double)source.Value;
            }
            if (source == numDriftCompensationRepeatInterval)
            {
                scanningTemplate.DriftRepeatInterval = (int)source.Value;
            }

            // Start Con
            // UI 1

            if (source == numStartPtX && source.Focused)
            {
                // The Focused guard lets only user edits through. When the mirror control below is
                // set in code it raises its own ValueChanged, but it is not focused, so the two
                // start-point editors do not echo each other endlessly.
                scanningTemplate.ScanFieldStageStartPositionX = (double)source.Value;
                // Copies the value to the tab's editor so both views show the same start point.
                // The value must lie within that control's Minimum and Maximum, or the assignment
                // throws.
                numStartPtX2.Value = source.Value;
            }
            if (source == numStartPtY && source.Focused)
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)source.Value;
                numStartPtY2.Value = source.Value;
            }

            // UI 2
            if (source == numStartPtX2 && source.Focused)
            {
                // While individual start coordinates are enabled, edits in this editor change
                // neither the template's global start nor the other editor; the value stays only
                // in this control.
                if (!chkEnableIndividualStartCoordinates.Checked)
                {
                    scanningTemplate.ScanFieldStageStartPositionX = (double)source.Value;
                    numStartPtX.Value = source.Value;
                }
            }
            if (source == numStartPtY2 && source.Focused)
            {
                if (!chkEnableIndividualStartCoordinates.Checked)
                {
                    scanningTemplate.ScanFieldStageStartPositionY = (double)source.Value;
                    numStartPtY.Value = source.Value;
                }
            }

            // Distance Well
            if (source == numDistanceWellX)
            {
                // Well and field distances are stored as doubles without truncation, unlike the
                // integer properties written in OnWellDesignValueChanged.
                scanningTemplate.ScanWellStageDistanceX = (double)source.Value;

            }
            if (source == numDistanceWellY)
            {
                scanningTemplate.ScanWellStageDistanceY = (double)source.Value;

            }
            // Distance Field
            if (source == numDistanceFieldX)
            {
                scanningTemplate.ScanFieldStageDistanceX = (double)source.Value;

            }
            if (source == numDistanceFieldY)
            {
                scanningTemplate.ScanFieldStageDistanceY = (double)source.Value;

            }

            // Time
            if (source == numCountLoops)
            {
                // A new loop count resets the loop bar to zero with the new maximum. The estimated
                // rest time and the total run time are then recomputed in that order.
                scanningTemplate.ExperimentLoopCount = (int)source.Value;
                if (monitor.MonitorUpdateEnabled) monitor.LoopStatusBarMaximum = (double)source.Value;
                if (monitor.MonitorUpdateEnabled) monitor.LoopStatusBarValue = 0;
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
            }


            // Any of the three run-time parts leads SetCountOfLoops to derive a new loop count
            // before the monitor figures are refreshed.
            if (source == numTotalRunTimeH || source == numTotalRunTimeM || source == numTotalRunTimeS)
            {
                SetCountOfLoops();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();

            }

            if (source == numTimeRepeatH || source == numTimeRepeatM || source == numTimeRepeatS)
            {
                // The repeat interval is stored in whole seconds. For example, 1 h 2 min 5 s gives
                // 3600 + 120 + 5 = 3725; fractions are truncated by the int cast after the decimal
                // sum.
                scanningTemplate.ExperimenTimeDistance = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
                // The interval is written to the template before SetTotalRunTime runs, so the
                // total is computed from the new interval.
                SetTotalRunTime();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
            }

            // Autofocus UI Desktop :  MatrixApplication2
            if (source == numAFPointDesity && source.Focused)
            {
                // As with the start points, the Focused guard keeps values set in code from being
                // written back to the template.
                scanningTemplate.AutoFocusScanFieldInterval = (int)source.Value;

            }
            if (source == numAFScanRange && source.Focused)
            {
                scanningTemplate.AutoFocusScanRange = (double)source.Value;
                // Recomputes the autofocus dz from both autofocus controls and shows it in lbldz,
                // separately from the drift dz label.
                Double zDistance = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", zDistance);
            }
            if (source == numAFCountSlices && source.Focused)
            {
                scanningTemplate.AutoFocusSliceCount = (int)source.Value;
                Double zDistance = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", zDistance);
            }

            #endregion Controls: Values are set to StageTemplate UI
        }

        #endregion Sets Properties if a Value changes

        #region Sets neceesary Experiment Params

        /// <summary>
        /// ValueChanged handler for the well and field layout controls. Count changes need
        /// confirmation through a message box, and a refusal restores the template's count. The
        /// rubber-band reset at the end runs for every call that passes the isLoading check,
        /// including refused changes.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Frank Lorrilix", Version = 4, Date = "29.06.2009")]
        private void OnWellDesignValueChanged(object sender, EventArgs e)
        {
            #region check bIsLoading

            // Returns while values are being loaded or restored in code, which is what keeps the
            // reverts below from raising a second prompt.
            if (isLoading) return;

            #endregion check

            NumericUpDown numeric = (NumericUpDown)sender;
            DialogResult mbResult;

            #region Monitor

            // Count of Fields
            if (numeric == numCountFieldsX)
            {
                // Either Yes or OK counts as consent, so the same check works whatever buttons
                // this box design shows.
                mbResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);

                if (mbResult == DialogResult.Yes || mbResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsX = (int)numeric.Value;
                    // The new count is stored first, and then
                    // SetCurrentStagePositionToStartPosition is called.
                    SetCurrentStagePositionToStartPosition();
                }
                else
                {
                    // isLoading brackets the revert, because setting Value raises ValueChanged
                    // again and would otherwise re-enter this handler and ask once more.
                    isLoading = true;
                    numeric.Value = scanningTemplate.CountOfScanFieldsX;
                    isLoading = false;
                }
            }
            if (numeric == numCountFieldsY)
            {
                mbResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);

                if (mbResult == DialogResult.Yes || mbResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfScanFieldsY = (int)numeric.Value;
                    SetCurrentStagePositionToStartPosition();
                }
                else
                {
                    isLoading = true;
                    numeric.Value = scanningTemplate.CountOfScanFieldsY;
                    isLoading = false;
                }
            }

            // Count Of Wells
            if (numeric == numCountWellsX)
            {
                mbResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);

                if (mbResult == DialogResult.Yes || mbResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfWellsX = (int)numeric.Value;
                    SetCurrentStagePositionToStartPosition();
                }
                else
                {
                    isLoading = true;
                    numeric.Value = scanningTemplate.CountOfWellsX;
                    isLoading = false;
                }
            }
            if (numeric == numCountWellsY)
            {
                mbResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);

                if (mbResult == DialogResult.Yes || mbResult == DialogResult.OK)
                {
                    scanningTemplate.CountOfWellsY = (int)numeric.Value;
                    SetCurrentStagePositionToStartPosition();
                }
                else
                {
                    isLoading = true;
                    numeric.Value = scanningTemplate.CountOfWellsY;
                    isLoading = false;
                }
            }

            // Updates All Sizes in the ScanningTemplate
            if (numeric == numFieldDistanceX)
            {
                // Distances and the field diameter are cast to int, so any fraction of the
                // control's value is dropped.
                scanningTemplate.ScanFieldDistanceX = (int)numeric.Value;
            }
            if (numeric == numFieldDistanceY)
            {
                scanningTemplate.ScanFieldDistanceY = (int)numeric.Value;
            }
            if (numeric == numWellDistanceX)
            {
                scanningTemplate.WellsDistanceX = (int)numeric.Value;
            }
            if (numeric == numWellDistanceY)
            {
                scanningTemplate.WellsDistanceY = (int)numeric.Value;
            }
            if (numeric == numFieldDiameter)
            {
                scanningTemplate.ScanFieldDiameter = (int)numeric.Value;
            }

            #endregion Monitor

            // After any layout change the template's rubber band is switched on while both toggle
            // buttons are shown off and enabled.
            scanningTemplate.EnableRubberBand = true;

            btnEnableRubberBand2.ButtonOn = false;
            btnEnableRubberBand.ButtonOn = false;

            btnEnableRubberBand2.Enabled = true;
            btnEnableRubberBand.Enabled = true;

        }

        #endregion Sets necessary Experiment Params

        /// <summary>
        /// Shared click handler for the learn, move and test buttons. The sender must be an EvvaTra
        /// Button. Each branch first delegates to the matching OnButtonLearn/Move handler and then
        /// updates the template's start data or its current scan field.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Frank Lorrilix", Version = 2, Date = "29.10.2009")]
        private void OnExperimentButtonClick(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;

            // BlinkerField well numbers are 1-based and are reduced by 1 before indexing below.
            // For example, well (2,3) selects Data[0][1][2].
            int x = scanningTemplate.BlinkerField.WellX;
            int y = scanningTemplate.BlinkerField.WellY;

            #region LearnStartPointXYButtonClick

            // Learning the start point takes the stage position after the delegated handler and
            // SetCurrentStagePositionToStartPosition have run. It then stores that position both
            // as the template's start and as the coordinate of the very first field,
            // Data[0][0][0][0][0].
            if (button == btnLearnStartPtXY)
            {
                OnButtonLearnMoveStartPtClick(button, e);
                SetCurrentStagePositionToStartPosition();

                // Called before CurrentStagePositionXYZ is read, so the read follows this query.
                scanningTemplate.GetCurrentStagePosition();

                // Param
                // UI1
                EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition stagePositionPoint = scanningTemplate.CurrentStagePositionXYZ;
                // The template's start position is stored scaled by MeterToMicrons, while the
                // matrix field below keeps the unscaled stage value; the two use different units.
                scanningTemplate.ScanFieldStageStartPositionX = stagePositionPoint.XPosition * MeterToMicrons;
                scanningTemplate.ScanFieldStageStartPositionY = stagePositionPoint.YPosition * MeterToMicrons;

                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = stagePositionPoint.XPosition;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = stagePositionPoint.YPosition;
                // Selecting field (0,0,0,0,0) and refreshing the control redraws the matrix with
                // the new start.
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                ((Control)scanningTemplate).Refresh();
            }

            // Moving to the start selects the first field of the first well of slide 0.
            if (button == btnMoveToStartPtXY)
            {
                OnButtonLearnMoveStartPtClick(button, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            #endregion LearnStartPointXYButtonClick

            #region LearnStartPointXYButtonClick TAB
            // The tab's learn button takes the stage position and, depending on the
            // individual-coordinates checkbox, applies it to the selected well only or to the
            // whole matrix.
            if (button == btnLearnStartPtXY2)
            {
                OnButtonLearnMoveStartPtClick(button, e);

                // The stage position is queried again here, because this branch does not call
                // SetCurrentStagePositionToStartPosition first.
                scanningTemplate.GetCurrentStagePosition();
                EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition stagePositonPoint = scanningTemplate.CurrentStagePositionXYZ;


                // The decimal casts turn the scaled position into values for the four start-point
                // editors. Each must lie within the editor's Minimum and Maximum, or setting Value
                // throws ArgumentOutOfRangeException.
                decimal startPtX = (decimal)(stagePositonPoint.XPosition * MeterToMicrons);
                decimal startPtY = (decimal)(stagePositonPoint.YPosition * MeterToMicrons);

                // Individual Start Coordinates
                if (chkEnableIndividualStartCoordinates.Checked)
                {
                    // Only the first field of the selected well gets the new position, and the
                    // template's global start is left as it was. A BlinkerField well number of 0
                    // would give index -1 here and throw.
                    scanningTemplate.Matrix.Data[0][x - 1][y - 1][0][0].FieldXCoordinate = stagePositonPoint.XPosition;
                    scanningTemplate.Matrix.Data[0][x - 1][y - 1][0][0].FieldYCoordinate = stagePositonPoint.YPosition;

                    // These assignments raise OnExperimentValueChanged, but its start-point
                    // branches require Focused, so unless one of these editors has focus, they
                    // only change the display and write nothing back to the template.
                    numStartPtX2.Value = startPtX;
                    numStartPtY2.Value = startPtY;
                    numStartPtX.Value = startPtX;
                    numStartPtY.Value = startPtY;
                    // Runs after the well's first field is written and before that well's first
                    // field is made current.
                    ComputeNewScanMatrixFieldPositionsInWell();
                    scanningTemplate.SetCurrentScanField(0, x - 1, y - 1, 0, 0);
                }
                // All Wells
                else
                {
                    // Param
                    // UI2

                    scanningTemplate.ScanFieldStageStartPositionX = stagePositonPoint.XPosition * MeterToMicrons;
                    // Without individual coordinates, the learned point becomes the global start,
                    // stored scaled in the template and unscaled in the first field, as in the
                    // first learn branch.
                    scanningTemplate.ScanFieldStageStartPositionY = stagePositonPoint.YPosition * MeterToMicrons;

                    scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = stagePositonPoint.XPosition;
                    scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = stagePositonPoint.YPosition;

                    numStartPtX2.Value = startPtX;
                    numStartPtY2.Value = startPtY;
                    numStartPtX.Value = startPtX;
                    numStartPtY.Value = startPtY;
                    scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                }
            }

            // Moves to the start point and selects the first field of either the selected well or
            // well (0,0), following the checkbox.
            if (button == btnMoveToStartPtXY2)
            {
                OnButtonLearnMoveStartPtClick(button, e);

                if (chkEnableIndividualStartCoordinates.Checked)
                {
                    scanningTemplate.SetCurrentScanField(0, x - 1, y - 1, 0, 0);
                }
                else
                {
                    scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                }
            }
            #endregion LearnStartPointXYButtonClick TAB

            #region LearnDistanceWellsXYButtonClick

            if (button == btnLearnDistanceWellsXY)
            {
                // The learn-distance branches only delegate, leaving the current scan field
                // unchanged.
                OnButtonLearnMoveWellDistanceClick(button, e);
            }

            if (button == btnMoveToWellXY)
            {
                OnButtonLearnMoveWellDistanceClick(button, e);
                // Index (0,1,1,0,0) is the second well in both directions, so moving to the well
                // distance selects the first field of that well.
                scanningTemplate.SetCurrentScanField(0, 1, 1, 0, 0);
            }

            #endregion LearnDistanceWellsXYButtonClick

            #region LearnDistanceFieldsXYButtonClick

            if (button == btnLearnDistanceFieldsXY)
            {
                OnButtonLearnMoveFieldDistanceClick(button, e);
            }

            if (button == btnMoveToFieldXY)
            {
                OnButtonLearnMoveFieldDistanceClick(button, e);
                // Index (0,0,0,1,1) is the second field in both directions within the first well,
                // the point reached by one field distance.
                scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
            }
            #endregion LearnDistanceFieldsXYButtonClick

            #region LearnCurrentXYZButtonClick

            if (button == btnLearnCurrentXYZ)
            {
                OnButtonLearnCurrentXYZClick(button, e);
            }
            #endregion LearnCurrentXYZButtonClick

            #region BtnTestAutoFocus

            if (button == btnTestAutoFocus)
            {
                OnButtonTestAutofocusClick(button, e);
            }
            #endregion BtnTestAutoFocus
        }
#pragma warning restore 618, 612

        #region Matrix Template Observer

        /// <summary>
        /// Observer for actions raised by the scanning template. It always refreshes the
        /// assigned-job count, the monitor's field and well labels and the selected well.
        /// Interactive CAM actions are logged and handled here, with only some forwarded. Every
        /// other action is forwarded first and then mirrored into controls and the monitor.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Frank Lorrilix", Version = 5, Date = "08.09.2010")]
        private void OnMatrixTemplateAction(object sender, MatrixActionArgs e)
        {
            // Runs before any branching, so every action refreshes the assigned-job display.
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

            #region Comments

            // ----- Locals 


            string strAssignedJobsText;
            string strTotalCountOfFields;
            int xField, yField, xWell, yWell;
            string jobName;
            bool bEnableJobControlsForFocusMap;
            EventArgs e1;
            EventArgs e2;
            EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition mStagePosition;
            decimal xAsDecimalMicrons;
            decimal yAsDecimalMicrons;
            string startPointDesk2Text;
            string startPointTabDesk2Text;
            string learnStartPointDesk2Text;
            string learnStartPointTabDesk2Text;
            #endregion Comments

            // ----- 
            int iassignedJobs = scanningTemplate.TotalAssignedJobs;
            // The counts are read once, here, and used as strings by the monitor branches at the
            // end, even for actions that do not change them.
            strAssignedJobsText = iassignedJobs.ToString();
            strTotalCountOfFields = scanningTemplate.TotalCountOfFields.ToString();
            xField = scanningTemplate.BlinkerField.FieldX;
            yField = scanningTemplate.BlinkerField.FieldY;
            xWell = scanningTemplate.BlinkerField.WellX;
            yWell = scanningTemplate.BlinkerField.WellY;

            // Unlike the other monitor writes, these two labels are set without checking
            // MonitorUpdateEnabled.
            monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", xField, yField);
            monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", xWell, yWell);
            if (e.MatrixAction == EMatrixAction.eJobRotationEnabled)
            {
                // For rotation actions, the monitor's rotation flag follows the value carried in
                // the event.
                monitor.ActivateMatrixRotation = e.MatrixActionData.OnRotationEnabled;
            }

            // Update View
            scanningTemplate.SelectWell(xWell - 1, yWell - 1);

            // MatrixAction : EMatrixAction . eInteractivCAM
            #region  Mainloop MatrixAction :  MatrixAction : EMatrixAction . eInteractiveCAM

            #region   MatrixAction : EMatrixAction . eInteractive

            if (e.MatrixAction == EMatrixAction.eInteractive)
            {

                #region CAM Commands

                // Every interactive CAM command is appended to the CAM log before it is handled.
                scanningTemplate.CAMLogger.AppendCAMDataToLog(e);

                // AssignScanJob
                #region Job Stuff

                if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eAssignJob)
                {
                    // An assign-job command names a job by its name. MatrixHelper.OnSelectJob
                    // selects it across the list, the checkbox, the autofocus controls and the
                    // template, and it reports through the ref flag whether the job assignment
                    // should follow.
                    jobName = e.MatrixActionData.OnCAMCommand.AssignJobObject.Jobname;
                    bEnableJobControlsForFocusMap = false;
                    MatrixHelper.OnSelectJob(ref bEnableJobControlsForFocusMap, ref scanningTemplate, ref jobListBox, ref chkShowLiveJob,
                                             ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange, jobName);

                    if (bEnableJobControlsForFocusMap)
                    {
                        // The assignment is raised only when OnSelectJob set the flag to true;
                        // otherwise the job is only selected.
                        OnAssignScanJob(sender, new System.EventArgs());
                    }
                }
                #endregion Job Stuff

                #region GeneralEventForwarding

                // Startet alle Observers die nötig sind auch für die Treiberebene
                if ((e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.eGotoFocusmap) &&
                    (e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.eGotoRunning))
                {
                    // Commands other than the focus-map and running commands are forwarded to the
                    // general observers. The else-if chain below hangs on this if, so it is
                    // reached only for those two commands.
                    this.OnActionEvent(e.MatrixAction, e.MatrixActionData);
                }
                #endregion GeneralEventForwarding

                #region FocusMapStuff

                else if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eGotoFocusmap)
                {
                    // A focus-map command is ignored while the create button is disabled.
                    // Otherwise the button is shown on before its handler runs, so the handler
                    // sees the on state.
                    if (btnCreateFocusMap.Enabled)
                    {
                        e2 = new System.EventArgs();
                        btnCreateFocusMap.ButtonOn = true;
                        OnButtonCreateFocusMap(btnCreateFocusMap, e2);

                    }
                }

                #endregion FocusMapStuff

                #region Experiment is started / stopped

                else if ((e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eGotoRunning)
                         && btnPause.Enabled && !btnCreateFocusMap.ButtonOn)
                {
                    // Each running command flips the pause button and calls OnStartStopPause. It
                    // is ignored while the pause button is disabled or while focus-map creation
                    // has its button on.
                    e1 = new System.EventArgs();
                    btnPause.ButtonOn = !btnPause.ButtonOn;
                    OnStartStopPause(btnPause, e1);

                }
                // Sits outside the else-if chain, so drive space is refreshed for every
                // interactive action.
                SetFreeSpaceOnDriveToMonitor(mediaPath);

                #endregion Experiment is started / stopped

                #endregion CAM Commands
            }
            #endregion MatrixAction : EMatrixAction . eInteractive

            #region MatrixAction : EMatrixAction . eInteractiveCAM
            else
            {
                #region Forwarding

                // Startet alle Observers die nötig sind auch für die Treiberebene
                this.OnActionEvent(e.MatrixAction, e.MatrixActionData);
                #endregion Forwarding

                // Update Matrix Field Values SetEvent (Draw)
                if (e.MatrixAction == EMatrixAction.eMatrixFieldValueChanged)
                {
                    // Setting all Z values to zero is disabled while Z is taken from the camera.
                    // Each field-value change then applies the current stage Z to every field in
                    // the matrix.
                    btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EZUSEMODE.zUse_FromCamera);
                    scanningTemplate.GetCurrentStagePosition();
                    mStagePosition = scanningTemplate.CurrentStagePositionXYZ;
                    scanningTemplate.MatrixSetZPositionForAllFields(mStagePosition.ZPosition);
                }

                // Set new Startcoordinate
                if (e.MatrixAction == EMatrixAction.eStartCoordinateChanged)
                {
                    // The event's start coordinates go to the editors without MeterToMicrons
                    // scaling, so they are taken to be in the editors' units already.
                    xAsDecimalMicrons = (decimal)(e.MatrixActionData.OnNewStartCoordinates.StartCoordinateX);
                    yAsDecimalMicrons = (decimal)(e.MatrixActionData.OnNewStartCoordinates.StartCoordinateY);
                    numStartPtX2.Value = xAsDecimalMicrons;
                    numStartPtY2.Value = yAsDecimalMicrons;
                    numStartPtX.Value = xAsDecimalMicrons;
                    numStartPtY.Value = yAsDecimalMicrons;

                }

                // Stagepositoner move with ButtonClick
                if (e.MatrixAction == EMatrixAction.eCurrentStagePositionHasBeenSetViaCommand)
                {
                    EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition mStagePosition1 = e.MatrixActionData.OnCurrentStagePosition;
                }
                // When a scan field is made current, the start-point editors show the first field
                // of either the selected well or well [1,1], and the four buttons' tooltips name
                // that well. Well numbers here are 1-based and are indexed with -1.
                if (e.MatrixAction == EMatrixAction.eCurrentScanFieldPositionHasBeenSet)
                {
                    if (chkEnableIndividualStartCoordinates.Checked)
                    {
                        lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", xWell, yWell);
                        // The stored coordinates are unscaled, so they are multiplied by
                        // MeterToMicrons before being shown. The editors are not focused while
                        // they are set, so OnExperimentValueChanged writes nothing back.
                        numStartPtX2.Value = (decimal)(scanningTemplate.Matrix.Data[0][xWell - 1][yWell - 1][0][0].FieldXCoordinate *
                                                       MeterToMicrons);
                        numStartPtY2.Value = (decimal)(scanningTemplate.Matrix.Data[0][xWell - 1][yWell - 1][0][0].FieldYCoordinate *
                                                       MeterToMicrons);
                        numStartPtX.Value = (decimal)(scanningTemplate.Matrix.Data[0][xWell - 1][yWell - 1][0][0].FieldXCoordinate *
                                                      MeterToMicrons);
                        numStartPtY.Value = (decimal)(scanningTemplate.Matrix.Data[0][xWell - 1][yWell - 1][0][0].FieldYCoordinate *
                                                      MeterToMicrons);

                        // The learn and move buttons of both views receive the same two tooltip
                        // texts, with only the well number varying.
                        startPointDesk2Text = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", xWell, yWell);
                        startPointTabDesk2Text = string.Format("The current Well position will used for the first, upper, left scan field as start position for the scan matrix");
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY2, startPointDesk2Text);
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY2, startPointTabDesk2Text);


                        learnStartPointDesk2Text = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", xWell, yWell);
                        learnStartPointTabDesk2Text = string.Format("The current Well position will used for the first, upper, left scan field as start position for the scan matrix");
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY, learnStartPointDesk2Text);
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY, learnStartPointTabDesk2Text);

                    }
                    else
                    {
                        // Without individual coordinates the label always reads well [1,1],
                        // whatever well is selected.
                        lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", 1, 1);
                        numStartPtX2.Value = (decimal)(scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate * MeterToMicrons);
                        numStartPtY2.Value = (decimal)(scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate * MeterToMicrons);
                        numStartPtX.Value = (decimal)(scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate * MeterToMicrons);
                        numStartPtY.Value = (decimal)(scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate * MeterToMicrons);

                        startPointDesk2Text = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", 1, 1);
                        startPointTabDesk2Text = string.Format("The current Well position will used for the first, upper, left scan field as start position for the scan matrix");
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY2, startPointDesk2Text);
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY2, startPointTabDesk2Text);

                        learnStartPointDesk2Text = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", 1, 1);
                        learnStartPointTabDesk2Text = string.Format("The current Well position will used for the first, upper, left scan field as start position for the scan matrix");
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY, learnStartPointDesk2Text);
                        MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY, learnStartPointTabDesk2Text);
                    }
                }

                // Stagepositoner moves with Click between wells
                if (e.MatrixAction == EMatrixAction.eCurrentScanFieldPositionHasBeenSet)
                {
                    // A second handler for the same action runs after the start-point block. It
                    // shows the event's scan field position, scaled by MeterToMicrons, in the
                    // current-position editors and, when enabled, in the monitor with one decimal.
                    this.numCurrentXPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
                    this.numCurrentYPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
                    this.numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);
                    if (monitor.MonitorUpdateEnabled) monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm", numCurrentXPos.Value);
                    if (monitor.MonitorUpdateEnabled) monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm", numCurrentYPos.Value);
                    if (monitor.MonitorUpdateEnabled) monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", numCurrentZPos.Value);

                    SetFreeSpaceOnDriveToMonitor(mediaPath);
                }

                // Job selected in treeView
                if (e.MatrixAction == EMatrixAction.eJobSelected)
                {
                    // Keeps the job list selection in step with a job picked in the template's
                    // tree view.
                    MatrixHelper.SelectJobInList(ref jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
                }

                // Is SlideCount Enabled for High Speed Autofocus Mode
                if (e.MatrixAction == EMatrixAction.eAutoFocusIsHighSpeedModus)
                {
                    // The slice-count editor is enabled exactly when the event reports the
                    // high-speed autofocus mode.
                    numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
                }

                // Set Max and Min Values for Autofocus Scan Range
                if (e.MatrixAction == EMatrixAction.eAutoFocusSetValueRange)
                {
                    // The drive limits are scaled to the editor's units. Minimum is set before
                    // Maximum, and NumericUpDown raises Maximum and the current Value when a new
                    // Minimum exceeds them.
                    numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
                    numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);
                }

                // All five assignment actions update the monitor in the same way, for example "3
                // assigned / 24 total". The current bar's maximum becomes the assigned count and
                // its value restarts at 0.
                if (monitor.MonitorUpdateEnabled)
                {
                    if (e.MatrixAction == EMatrixAction.eInfomonitorAssignScanField)
                    {
                        monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", strAssignedJobsText, strTotalCountOfFields);
                        monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                        monitor.CurrentStatusBarMinimum = 0;
                        monitor.CurrentStatusBarValue = 0;

                    }

                    if (e.MatrixAction == EMatrixAction.eInfomonitorDeassignScanField)
                    {
                        monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", strAssignedJobsText, strTotalCountOfFields);
                        monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                        monitor.CurrentStatusBarMinimum = 0;
                        monitor.CurrentStatusBarValue = 0;

                    }


                    if (e.MatrixAction == EMatrixAction.eInfomonitorAssignAllFields)
                    {
                        monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", strAssignedJobsText, strTotalCountOfFields);
                        monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                        monitor.CurrentStatusBarMinimum = 0;
                        monitor.CurrentStatusBarValue = 0;
                    }

                    if (e.MatrixAction == EMatrixAction.eInfomonitorDeassignAllFields)
                    {
                        monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", strAssignedJobsText, strTotalCountOfFields);
                        monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                        monitor.CurrentStatusBarMinimum = 0;
                        monitor.CurrentStatusBarValue = 0;
                    }

                    if (e.MatrixAction == EMatrixAction.eJobAssigned)
                    {
                        monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", strAssignedJobsText, strTotalCountOfFields);
                        monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                        monitor.CurrentStatusBarMinimum = 0;
                        monitor.CurrentStatusBarValue = 0;
                    }

                }

            }  // else ends
            #endregion MatrixAction : EMatrixAction . eInteractiveCAM
            #endregion Mainloop MatrixAction :  MatrixAction : EMatrixAction . eInteractiveCAM
        }

        #endregion Matrix Template Observer

        #region Button -Events of Monitor, Desk1, Desk2 : Drift Compensation
        /// <summary>
        /// The drift-compensation checkbox enables or disables the repeat interval, the set-point
        /// button and the slice and range editors, and it shows or hides the drift fields in the
        /// template.
        /// </summary>
        private void OnSetDriftCompensation(object sender, System.EventArgs e)
        {
            numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;

            btnSetDriftCompensationPoint.Enabled = chkEnableDriftCompensation.Checked;
            scanningTemplate.ShowDriftCompensationFields = chkEnableDriftCompensation.Checked;

            numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
            numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;
        }


        /// <summary>
        /// Click handler for the drift-compensation button. After the delegated handler runs,
        /// either the blinker field's drift flag is toggled or, while the rubber band is on, drift
        /// compensation is assigned to the selected fields.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Frank Lorrilix", Version = 1, Date = "24.05.2009")]
        private void OnBtnDriftCompensation(object sender, System.EventArgs e)
        {
            OnButtonDriftCompensationClick(sender, e);

            try
            {
                if (!scanningTemplate.EnableRubberBand)
                {
                    // BlinkerField numbers are 1-based and become 0-based indices. For example,
                    // field (2,1) in well (1,1) becomes indices (1,0) and (0,0).
                    bool isEnabled = scanningTemplate.BlinkerField.IsDriftCompensationField;
                    int slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    int xField = scanningTemplate.BlinkerField.FieldX - 1;
                    int yField = scanningTemplate.BlinkerField.FieldY - 1;
                    int xWell = scanningTemplate.BlinkerField.WellX - 1;
                    int yWell = scanningTemplate.BlinkerField.WellY - 1;

                    // SlideNo 0 would give -1, so the slide index is clamped to 0.
                    if (slideNo < 0) slideNo = 0; //Workaround

                    // Passing the inverse of the current flag toggles drift compensation on that
                    // single field.
                    scanningTemplate.SetDriftCompensationToField(slideNo, xWell, yWell, xField, yField, !isEnabled);
                }
                else
                {
                    scanningTemplate.AssignDriftCompensationToSelectedFields();
                }
            }
            catch (System.Exception ex)
            {
                // Failures are printed to the console and passed to the template's error log
                // together with a stack trace that includes file information.
                System.Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "", ex, new System.Diagnostics.StackTrace(0, true));
            }

        }
        #endregion Button -Events of Monitor, Desk1, Desk2 : Drift Compensation


    } // class
} // namespace
