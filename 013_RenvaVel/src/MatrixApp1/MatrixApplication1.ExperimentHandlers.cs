/*
 * Keeps a scanning template, its matrix of wells and fields, and an experiment monitor in step
 * with the operator's spin boxes, buttons and check boxes, and with actions the template reports
 * back. Value-change handlers copy each control into the matching template property and refresh
 * derived labels and monitor figures. Button handlers call a base click handler first and then
 * move the stage, learn positions or rewrite Z coordinates in the matrix. OnMatrixTemplateAction
 * goes the other way and writes template state into the controls, which can re-enter the
 * value-change handlers. Positions are kept in the matrix scaled by MicronsToMeter and shown in
 * the controls scaled by MeterToMicrons.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;

namespace RenvaVel.MatrixApp1
{
    /// <summary>
    /// Used to handle matrix app
    /// </summary>
    public partial class MatrixApplication1 : System.Windows.Forms.UserControl
    {
        #region Methods

        #region Private Methods

        /// <summary>
        /// Updates scanning template's automatic focus drive and slcing settings.
        /// </summary> 
        [IsTested]
        [Author("Alex Sample", Version = 3, Date = "27.07.2009")]
        private void OnExperimentValueChanged(
            object sender, System.EventArgs e
        )
        {
            // The sender is cast without a check, so only NumericUpDown controls can be wired
            // here. The if blocks are not chained with else, but each compares against a different
            // control, so at most one block runs for a given sender.
            NumericUpDown numeric = (NumericUpDown)sender;

            if (numeric == numPumpDelay)
                scanningTemplate.PumpDelay = (int)numeric.Value;

            if (numeric == numPumpTime)
                scanningTemplate.PumpTime = (int)numeric.Value;

            if (numeric == numPumpRepeatInterval)
                scanningTemplate.PumpRepeatInterval = (int)numeric.Value;

            // Changing either the drift slice count or the drift scan range recomputes the same dz
            // label from both current values. For example, a dz of 12 shows as "dz = 12.0 µm" and
            // 0.04 as "dz = 0.0 µm".
            if (numeric == numDriftCountSlices)
            {
                scanningTemplate.DriftSliceCount = (int)numeric.Value;
                double dz = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if (numeric == numDriftScanRange)
            {                
                scanningTemplate.DriftScanRange = (double)numeric.Value;
                double dz = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
                lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if (numeric == numTrackRepeatInterval)
                scanningTemplate.TrackRepeatInterval = (int)numeric.Value;

            if (numeric == numTrackAdaptiveThreshold)
                scanningTemplate.TrackAdaptiveThreshold = (int)numTrackAdaptiveThreshold.Value;

            if (numeric == numTrackSmallObjects)
                scanningTemplate.TrackSizeOfSmallObject = (int)numTrackSmallObjects.Value;

            if (numeric == numAFOffset)
                scanningTemplate.AutoFocusDzOffset = (double)numeric.Value;

            if (numeric == numDriftCompensationRepeatInterval)
                scanningTemplate.DriftRepeatInterval = (int)numeric.Value;

            // The two X and two Y start-point boxes mirror each other. Setting the partner's Value
            // raises this handler again for the partner, which writes the same position and sets
            // this box back to its own value. NumericUpDown raises no change event when the value
            // is unchanged, so the bounce stops there.
            if (numeric == numStartPtX)
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)numeric.Value;
                numStartPtX2.Value = numeric.Value;                
            }

            if (numeric == numStartPtY)
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)numeric.Value;
                numStartPtY2.Value = numeric.Value;
            }

            if (numeric == numStartPtX2)
            {
                scanningTemplate.ScanFieldStageStartPositionX = (double)numeric.Value; 
                numStartPtX.Value = numeric.Value;                   
            }

            if (numeric == numStartPtY2)
            {
                scanningTemplate.ScanFieldStageStartPositionY = (double)numeric.Value;
                numStartPtY.Value = numeric.Value;
            }

            if (numeric == numDistanceWellX)
                scanningTemplate.ScanWellStageDistanceX = (double)numeric.Value;

            if (numeric == numDistanceWellY)
                scanningTemplate.ScanWellStageDistanceY = (double)numeric.Value; 

            if (numeric == numDistanceFieldX)
                scanningTemplate.ScanFieldStageDistanceX = (double)numeric.Value;

            if (numeric == numDistanceFieldY)
                scanningTemplate.ScanFieldStageDistanceY = (double)numeric.Value;

            // A new loop count resets the loop progress bar to zero with the count as its maximum,
            // but only while monitor updates are enabled. The time estimates are refreshed either
            // way.
            if (numeric == numCountLoops)
            {
                scanningTemplate.ExperimentLoopCount = (int)numeric.Value;

                if (monitor.MonitorUpdateEnabled)
                    monitor.LoopStatusBarMaximum = (double)numeric.Value;

                if (monitor.MonitorUpdateEnabled)
                    monitor.LoopStatusBarValue = 0;
                
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
            }

            // A change to the total run time goes through SetCountOfLoops before the monitor times
            // are refreshed.
            if ((numeric == numTotalRunTimeH) || (numeric == numTotalRunTimeM) || 
                (numeric == numTotalRunTimeS))
            {
                SetCountOfLoops();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();
            }

            if ((numeric == numTimeRepeatH) || (numeric == numTimeRepeatM) || 
                (numeric == numTimeRepeatS))
            {
                // The repeat interval is stored in whole seconds. For example, 1 h, 2 min and 3 s
                // gives 3600 + 120 + 3 = 3723. The int cast truncates any fraction of the decimal
                // sum.
                scanningTemplate.ExperimenTimeDistance = (int)(
                    ((numTimeRepeatH.Value) * 3600 + (numTimeRepeatM.Value) * 60 +
                    (numTimeRepeatS.Value))
                );

                SetTotalRunTime();
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();

            }

            // The autofocus settings are written only when the control has focus. A change made in
            // code, such as a job selection or a new drive limit, therefore updates the box but
            // not the template.
            if ((numeric == numAFPointDesity) && (numeric.Focused))
                scanningTemplate.AutoFocusScanFieldInterval = (int)numeric.Value;

            if ((numeric == numAFScanRange) && (numeric.Focused))
            {
                scanningTemplate.AutoFocusScanRange = (double)numeric.Value;
                double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
            }

            if ((numeric == numAFCountSlices) && (numeric.Focused))
            {
                scanningTemplate.AutoFocusSliceCount = (int)numeric.Value;
                double dz = MatrixHelper.GetSliceDistance(
                    numAFScanRange.Value,
                    numAFCountSlices.Value        
                );
                lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
            }
        }

        /// <summary>
        /// Sets size and number of wells and the number of positons in wells.
        /// </summary>
        [Author("Alex Sample", Version = 4, Date = "29.06.2009")]
        [IsTested]
        private void OnWellDesignValueChanged(
            object sender, System.EventArgs e
        )
        {
            // isLoading is raised around the reverts below. Assigning Value there re-enters this
            // handler, and the flag makes that nested call return at once instead of asking again.
            if (isLoading)
                return;

            NumericUpDown numeric = (NumericUpDown)sender;
            DialogResult res;

            // A change to any field or well count needs confirmation through a message box. Yes or
            // OK stores the count and re-learns the start point through the btnLearnStartPtXY
            // path. Any other answer puts the box back to the count the template still holds.
            if (numeric == numCountFieldsX)
            {
                res = ShowMessageBox(
                    Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false); 

                if ((res == DialogResult.Yes) || (res == DialogResult.OK))
                {
                    scanningTemplate.CountOfScanFieldsX = (int)numeric.Value;
                    OnExperimentButtonClick(
                        btnLearnStartPtXY, 
                        new System.EventArgs()
                    );
                }
                else
                {
                    isLoading = true;
                    numeric.Value = (decimal)scanningTemplate.CountOfScanFieldsX;
                    isLoading = false;
                }
            }

            if (numeric == numCountFieldsY)
            {
                res = ShowMessageBox(
                    Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);

                if ((res == DialogResult.Yes) || (res == DialogResult.OK))
                {
                    scanningTemplate.CountOfScanFieldsY = (int)numeric.Value;
                    OnExperimentButtonClick(
                        btnLearnStartPtXY, 
                        new System.EventArgs()
                    );
                }
                else
                {
                    isLoading = true;
                    numeric.Value = (decimal)scanningTemplate.CountOfScanFieldsY;
                    isLoading = false;
                }
            }

            if (numeric == numCountWellsX)
            {
                res = ShowMessageBox(
                    Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false); 

                if ((res == DialogResult.Yes) || (res == DialogResult.OK))
                {
                    scanningTemplate.CountOfWellsX = (int)numeric.Value;
                    OnExperimentButtonClick(
                        btnLearnStartPtXY, 
                        new System.EventArgs()
                    );
                }
                else
                {
                    isLoading = true;
                    numeric.Value = (decimal)scanningTemplate.CountOfWellsX;
                    isLoading = false;
                }
            }

            if (numeric == numCountWellsY)
            {
                res = ShowMessageBox(
                    Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);

                if ((res == DialogResult.Yes) || (res == DialogResult.OK))
                {
                    scanningTemplate.CountOfWellsY = (int)numeric.Value;
                    OnExperimentButtonClick(
                        btnLearnStartPtXY, 
                        new System.EventArgs()
                    );
                }
                else
                {
                    isLoading = true;
                    numeric.Value = (decimal)scanningTemplate.CountOfWellsY;
                    isLoading = false;
                }
            }

            // Distances and the field diameter are stored without asking. The cast drops any
            // fraction.
            if (numeric == numFieldDistanceX)
                scanningTemplate.ScanFieldDistanceX = (int)numeric.Value;

            if (numeric == numFieldDistanceY)
                scanningTemplate.ScanFieldDistanceY = (int)numeric.Value;

            if (numeric == numWellDistanceX)
                scanningTemplate.WellsDistanceX = (int)numeric.Value;

            if (numeric == numWellDistanceY)
                scanningTemplate.WellsDistanceY = (int)numeric.Value;

            if (numeric == numFieldDiameter) 
                scanningTemplate.ScanFieldDiameter = (int)numeric.Value;

            // This reset runs after every accepted or refused change, including the distance and
            // diameter boxes. It switches rubber-band mode on in the template and leaves both
            // rubber-band buttons enabled but released.
            scanningTemplate.EnableRubberBand = true;
            btnEnableRubberBand2.ButtonOn = false;
            btnEnableRubberBand.ButtonOn = false;
            btnEnableRubberBand2.Enabled = true;
            btnEnableRubberBand.Enabled = true;
        }

        /// <summary>
        /// Invokes scanning template actons on user demand.
        /// </summary>
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        private void OnExperimentButtonClick(
            object sender, System.EventArgs e
        )
        {
            // The button is named numeric but is an EvvaTra button. Each branch starts with the
            // matching base click handler, and only then adjusts the template.
            EvvaTra.Button.Button numeric = (EvvaTra.Button.Button)sender;

            if (numeric == btnLearnStartPtXY)
            {
                // The base handler runs first. The stage position is then read back after
                // SetCurrentStagePositionToStartPosition and GetCurrentStagePosition, so the
                // stored start point is whatever the stage reports, not what was requested.
                OnButtonLearnMoveStartPtClick(numeric, e);
                SetCurrentStagePositionToStartPosition();
                scanningTemplate.GetCurrentStagePosition();

                EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition pos = scanningTemplate.CurrentStagePositionXYZ;
                // The position is converted to decimal before it reaches the spin boxes. Assigning
                // a value outside a box's Minimum or Maximum throws ArgumentOutOfRangeException.
                decimal xm = (decimal)(pos.XPosition * MeterToMicrons);
                decimal ym = (decimal)(pos.YPosition * MeterToMicrons);

                // The template start position is kept scaled by MeterToMicrons, while the first
                // matrix field Data[0][0][0][0][0] keeps the unscaled stage coordinates.
                scanningTemplate.ScanFieldStageStartPositionX = (pos.XPosition) * MeterToMicrons;
                scanningTemplate.ScanFieldStageStartPositionY = (pos.YPosition) * MeterToMicrons;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = pos.XPosition;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = pos.YPosition;
                // This branch selects the first field before it fills the spin boxes and then
                // refreshes the template. The btnLearnStartPtXY2 branch selects the field last and
                // does not refresh.
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                // These assignments raise the value-change handler, which writes the same start
                // position to the template again.
                numStartPtX2.Value = xm;
                numStartPtY2.Value = ym;
                numStartPtX.Value = xm;
                numStartPtY.Value = ym;
                scanningTemplate.Refresh();
            }

            if (numeric == btnMoveToStartPtXY)
            {
                OnButtonLearnMoveStartPtClick(numeric, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            if (numeric == btnLearnStartPtXY2)
            {
                OnButtonLearnMoveStartPtClick(numeric, e);

                SetCurrentStagePositionToStartPosition();
                scanningTemplate.GetCurrentStagePosition();

                EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition pos = scanningTemplate.CurrentStagePositionXYZ;
                decimal xm = (decimal)(pos.XPosition * MeterToMicrons);
                decimal ym = (decimal)(pos.YPosition * MeterToMicrons);

                scanningTemplate.ScanFieldStageStartPositionX = (pos.XPosition) * MeterToMicrons;
                scanningTemplate.ScanFieldStageStartPositionY = (pos.YPosition) * MeterToMicrons;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = pos.XPosition;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = pos.YPosition;
                numStartPtX2.Value = xm;
                numStartPtY2.Value = ym;
                numStartPtX.Value = xm;
                numStartPtY.Value = ym;
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            if (numeric == btnMoveToStartPtXY2)
            {
                OnButtonLearnMoveStartPtClick(numeric, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
            }

            if (numeric == btnLearnDistanceWellsXY)
            {
                OnButtonLearnMoveWellDistanceClick(numeric, e);
            }

            // After the well-distance action, the scan field at indices (0, 1, 1, 0, 0) is made
            // current.
            if (numeric == btnMoveToWellXY)
            {
                OnButtonLearnMoveWellDistanceClick(numeric, e);
                scanningTemplate.SetCurrentScanField(0, 1, 1, 0, 0);
            }

            if (numeric == btnLearnDistanceFieldsXY)
            {
                OnButtonLearnMoveFieldDistanceClick(numeric, e);
            }

            // After the field-distance action, the scan field at indices (0, 0, 0, 1, 1) is made
            // current.
            if (numeric == btnMoveToFieldXY)
            {
                OnButtonLearnMoveFieldDistanceClick(numeric, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
            }

            if (numeric == btnLearnCurrentXYZ)
            {
                OnButtonLearnCurrentXYZClick(numeric, e);
            }

            if (numeric == btnTestAutoFocus)
            {
                OnButtonTestAutofocusClick(numeric, e);
            }
        }

        /// <summary>
        /// Fires when ScanningTemplate says.
        /// </summary>
        [IsTested]
        [Author("Alex Sample", Version = 5, Date = "08.09.2010")]
        private void OnMatrixTemplateAction(
            object sender, MatrixActionArgs e
        )
        {
            // The job counts and the blinker field indices are read before the action is
            // forwarded. The monitor text below therefore shows the values from entry.
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            string curAssignedJobs;            
            string totalJobs;
            int slideNr, fieldNr, wellNr, wellFieldNr;
            string jobName;
            bool iFound;
            System.EventArgs ev;
            System.EventArgs ev1;
            EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition pos;
            decimal currFieldX, currFieldY;
            int slideCount = scanningTemplate.TotalAssignedJobs;
            curAssignedJobs = slideCount.ToString();
            totalJobs = scanningTemplate.TotalCountOfFields.ToString();
            slideNr = scanningTemplate.BlinkerField.FieldX;
            fieldNr = scanningTemplate.BlinkerField.FieldY;
            wellNr = scanningTemplate.BlinkerField.WellX;
            wellFieldNr = scanningTemplate.BlinkerField.WellY;
            // The current field and well labels are written on every action, without checking
            // MonitorUpdateEnabled.
            monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", slideNr, fieldNr);
            monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", wellNr, wellFieldNr);
            
            if (e.MatrixAction == EMatrixAction.emax_OnRotating)
                monitor.ActivateMatrixRotation = e.MatrixActionData.OnRotationEnabled;

            // CAM command records are logged and handled here, then the method returns early. None
            // of the per-action blocks further down run for these records.
            if (e.MatrixAction == EMatrixAction.emax_CAM_Command_Record)
            {                
                scanningTemplate.CAMLogger.AppendCAMDataToLog(e);

                if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.ecmd_AssignJob)
                {
                    jobName = e.MatrixActionData.OnCAMCommand.AssignJobObject.Jobname;
                    iFound = false;

                    // OnSelectJob receives the controls by ref and sets iFound. The job is
                    // assigned only when a job with that name was found.
                    MatrixHelper.OnSelectJob(
                        ref iFound,
                        ref scanningTemplate,
                        ref jobListBox,
                        ref chkShowLiveJob,
                        ref btnTestAutoFocus,
                         ref comboBoxAFJob,
                        ref numAFScanRange,
                        jobName);

                    if (iFound)
                        OnAssignScanJob(sender, new System.EventArgs());    
                }

                // Focus-map and pause commands are acted out through the buttons instead of being
                // forwarded to OnActionEvent.
                if ((e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.ecmd_FocusMapCreate) &&
                (e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.ecmd_Pause))
                {
                    OnActionEvent(e.MatrixAction, e.MatrixActionData);
                }
                else
                {
                    if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.ecmd_FocusMapCreate)
                    {
                        // Setting ButtonOn before the call sends OnButtonCreateFocusMap down its
                        // start path, which still validates the settings first.
                        if (btnCreateFocusMap.Enabled == true)
                        {
                            ev = new System.EventArgs();
                            btnCreateFocusMap.ButtonOn = true;
                            OnButtonCreateFocusMap(btnCreateFocusMap, ev);
                        }
                    }
                    else if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.ecmd_Pause)
                    {
                        // Pause toggles the pause button, but only when it is enabled and no focus
                        // map run has the create button pressed.
                        if ((btnPause.Enabled == true) && (btnCreateFocusMap.ButtonOn == false))
                        {
                            ev1 = new System.EventArgs();
                            btnPause.ButtonOn = !btnPause.ButtonOn;
                            OnStartStopPause(btnPause, ev1);
                        }
                    }
                }

                SetFreeSpaceOnDriveToMonitor(mediaPath);
                return;               
            }       
            else
            {
                // Every action other than a CAM record reaches OnActionEvent before the blocks
                // below update the controls.
                OnActionEvent(e.MatrixAction, e.MatrixActionData);
            }

            if (e.MatrixAction == EMatrixAction.emax_SetThreeDMode)
            {
                // Setting all Z to zero is offered only outside autofocus mode. The current stage
                // Z then becomes the Z of every field.
                btnSetAllZZero.Enabled = (scanningTemplate.ZUseModus == EZUSEMODE.ezAutoFocus) 
                    ? false : true;

                scanningTemplate.GetCurrentStagePosition();
                pos = scanningTemplate.CurrentStagePositionXYZ;
                scanningTemplate.MatrixSetZPositionForAllFields(pos.ZPosition);
            }

            if (e.MatrixAction == EMatrixAction.emax_SetRubberBandStart)
            {
                decimal vx = (decimal)e.MatrixActionData.OnNewStartCoordinates.StartCoordinateX;
                decimal vy = (decimal)e.MatrixActionData.OnNewStartCoordinates.StartCoordinateY;

                // Filling the four start-point boxes raises the value-change handler, which stores
                // the new rubber-band start in the template.
                numStartPtX2.Value = vx;
                numStartPtY2.Value = vy;
                numStartPtX.Value = vx;
                numStartPtY.Value = vy;
            }

            if (e.MatrixAction == EMatrixAction.emax_SelectField)
            {
                // Field coordinates arrive in the matrix scale and are shown scaled by
                // MeterToMicrons. The monitor text uses one decimal, so 1234.56 shows as "1234.6
                // µm".
                currFieldX = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
                currFieldY = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
                numCurrentXPos.Value = currFieldX;
                numCurrentYPos.Value = currFieldY;
                numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);


                if (monitor.MonitorUpdateEnabled) 
                {
                    monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm", numCurrentXPos.Value);
                    monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm", numCurrentYPos.Value);
                    monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", numCurrentZPos.Value);
                }

                SetFreeSpaceOnDriveToMonitor(mediaPath);
            }

            if (e.MatrixAction == EMatrixAction.emax_CurrentSelectedJob)
            {
                MatrixHelper.SelectJobInList(
                    ref jobListBox,
                    e.MatrixActionData.OnCurrentSelectedJobData.JobName
                );
            }

            if (e.MatrixAction == EMatrixAction.emax_OnHighSpeedSlicingModeEnabled)
            {
                // The slice count can be edited only while high-speed slicing is reported as
                // enabled.
                numAFCountSlices.Enabled =
                    e.MatrixActionData.OnAutoFocusIsHighSpeed;
            }

            if (e.MatrixAction == EMatrixAction.emax_OnAutoFocusDriveLimitsChange)
            {
                // Minimum is set before Maximum. NumericUpDown moves its current value into the
                // new range, which does not write to the template because the box does not have
                // focus.
                numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue 
                    * MeterToMicrons);
                numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue 
                    * MeterToMicrons);        
            }


            // update experiment monitor
            if (monitor.MonitorUpdateEnabled)
            {
                // The five actions below produce the same monitor update, for example "3 assigned
                // / 48 total". The text uses the counts read on entry, while the bar maximum
                // rereads TotalAssignedJobs after OnActionEvent has run.
                if (e.MatrixAction == EMatrixAction.emax_SelectWell)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",
                        curAssignedJobs, totalJobs);

                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                
                if (e.MatrixAction == EMatrixAction.emax_AssignJob)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",
                        curAssignedJobs, totalJobs);

                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                    
                if (e.MatrixAction == EMatrixAction.emax_DeleteJob)
                {                
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",
                        curAssignedJobs, totalJobs);

                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                
                if (e.MatrixAction == EMatrixAction.emax_DeleteAllJobs)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",
                        curAssignedJobs, totalJobs);

                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }

                if (e.MatrixAction == EMatrixAction.emax_SelectSlide)
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",
                        curAssignedJobs, totalJobs);

                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
            }
        }

        /// <summary>
        /// Enables or disables drift compensation at startup.
        /// </summary>
        private void OnSetDriftCompensation(object sender, System.EventArgs e)
        {
            // The check box state alone decides whether the drift interval, point button, slice
            // count and range are enabled, and whether the template shows drift fields.
            numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
            btnSetDriftCompensationPoint.Enabled       = chkEnableDriftCompensation.Checked;
            scanningTemplate.ShowDriftCompensationFields = chkEnableDriftCompensation.Checked;
            numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
            numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;
        }

        /// <summary>
        /// Sets user defined drift compensation option 
        /// to scanning template or all scanning template.
        /// </summary>
        [IsTested]
        [Author("Alex Sample", Version = 2, Date = "21.07.2009")]
        private void OnBtnDriftCompensation(
            object sender, System.EventArgs e
        )
        {
            // The base click handler runs before, and outside, the try block.
            OnButtonDriftCompensationClick(sender, e);

            try
            {
                // Without rubber-band selection only the blinker field is changed. Its indices are
                // one-based and are made zero-based here.
                if (!scanningTemplate.EnableRubberBand)
                {
                    // Set slide at 0 for user automation
                    bool isManualEntry = scanningTemplate.BlinkerField.IsDriftCompensationField;
                    int slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    int fieldNo = scanningTemplate.BlinkerField.FieldX - 1;
                    int fieldCircularNo = scanningTemplate.BlinkerField.FieldY - 1;
                    int wellX = scanningTemplate.BlinkerField.WellX - 1;
                    int wellY = scanningTemplate.BlinkerField.WellY - 1;

                    // Hack for use with matrix without slide
                    if (slideNo < 0) 
                        slideNo = 0;

                    // Passing the inverse of the field's current flag toggles it. For example,
                    // with SlideNo 0 and FieldX 3, the slide index -1 is clamped to 0 and the
                    // field index becomes 2.
                    scanningTemplate.SetDriftCompensationToField(
                        slideNo,
                        wellX,
                        wellY,
                        fieldNo, 
                        fieldCircularNo, 
                        !isManualEntry
                    );
                }
                else
                {
                    // With rubber-band selection, drift compensation is assigned to all selected
                    // fields instead.
                    scanningTemplate.AssignDriftCompensationToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                // A failure is written to the console and also passed to the template log together
                // with the current stack trace, so the click does not propagate the exception.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.elogEnter,
                    "", ex, new StackTrace(0, true));
            }
        }

        /// <summary>
        /// Sets individual auto focus point per scanning field.
        /// </summary>
        [Author("Alex Sample", Version = 1, Date = "25.08.2009")]
        [IsTested]
        private void OnBtnIndividualAFPoint(
            object sender, System.EventArgs e
        )
        {
            // Same index conversion and toggle rule as for drift compensation. The toggle is
            // driven by the field's individual AF flag.
            OnBtnIndividualAFPointClick(sender, e);

            try
            {
                if (!scanningTemplate.EnableRubberBand)
                {
                    // Set slide at 0 for user automation
                    bool isManualEntry = scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
                    int slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    int fieldNo = scanningTemplate.BlinkerField.FieldX - 1;
                    int fieldCircularNo = scanningTemplate.BlinkerField.FieldY - 1;
                    int wellX = scanningTemplate.BlinkerField.WellX - 1;
                    int wellY = scanningTemplate.BlinkerField.WellY - 1;

                    // Hack for use with matrix without slide
                    if (slideNo < 0)
                        slideNo = 0;
                    
                    scanningTemplate.SetIndividualAFToField(
                        slideNo,
                        wellX,
                        wellY,
                        fieldNo,
                        fieldCircularNo,
                        !isManualEntry
                    );
                }
                else
                {
                    scanningTemplate.AssignIndividualAFToSelectedFields();
                }   
            }
            catch (Exception ex)
            {
                // Failures here go to the console only and are not passed to OnLogDetailsEvent.
                Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Creates a focus map by creating individual files with calculated z-coordinates per
        /// xy position in the fields list.
        /// </summary>
        [IsTested]
        [Author("Alex Sample", Version = 2, Date = "31.05.2009")]
        private void OnButtonCreateFocusMap(
            object sender, System.EventArgs e
        )
        {
            // The auto-start flag is cleared on every click. Only a successful start below sets it
            // again from the check box.
            autoStartAfterAFFlagSet = false;

            // A released button means the focus map is stopped. The autofocus and both rubber-band
            // buttons are released, OnDesignMode runs for each of them, and then the base handler
            // runs.
            if (btnCreateFocusMap.ButtonOn == false)
            {
                btnEnableAF.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                OnDesignMode(btnEnableAF, e);
                OnDesignMode(btnEnableRubberBand, e);
                OnDesignMode(btnEnableRubberBand2, e);
                OnButtonCreateFocusMapClick(sender, e);
                return;
            }

            // validate all experiment settings before autofocus
            bool fnRetVal = scanningTemplate.ValidateAllExperimentSettingsForStart(
                GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);

            // Only after validation passes is the focus map display hidden and the three design
            // buttons pressed. The base handler then starts the run.
            if (fnRetVal)
            {
                autoStartAfterAFFlagSet = chkAutoStartAfterAF.Checked;
                chkShowFocusMap.Checked = false;
                OnShowFocusMap(sender, e);
                btnEnableAF.ButtonOn = true;
                btnEnableRubberBand.ButtonOn = true;
                btnEnableRubberBand2.ButtonOn = true;
                OnDesignMode(btnEnableAF, e);
                OnDesignMode(btnEnableRubberBand, e);
                OnDesignMode(btnEnableRubberBand2, e);                   
                OnButtonCreateFocusMapClick(sender, e);
                return;
            }
            else
            {
                // On failed validation the button is released and nothing else changes.
                btnCreateFocusMap.ButtonOn = false;
            }
        }

        /// <summary>
        /// For user datetime entry.
        /// </summary>
        [IsTested]
        [Author("Alex Sample", Version = 1, Date = "04.07.2009")]
        private void OnLoopCountKeyPress(
            object sender, System.Windows.Forms.KeyPressEventArgs e
        )
        {
            // Keys.Enter cast to char is the carriage return, so only the Enter key recomputes the
            // total run time.
            if (e.KeyChar == (char)Keys.Enter)
                SetTotalRunTime();
        }

        /// <summary>
        /// Allows free manual adjustment of z-coordinates.
        /// </summary>
        [Author("Alex Sample", Version = 6, Date = "25.03.2011")]
        [IsTested]
        private void OnManualZAdjustment(
            object sender, System.EventArgs e
        )
        {
            // The sender is cast without a check. The current X, Y and Z spin boxes are scaled by
            // MicronsToMeter before they reach the matrix.
            EvvaTra.Button.Button numeric = (EvvaTra.Button.Button)sender;
            double zzAll;

            if (numeric == btnLearnCurrentXYZ)
            {
                OnLearnCurrentXYZClick(numeric, e);

                scanningTemplate.MatrixSetXYZValueToCurrentScanField(
                    (double)numCurrentXPos.Value * MicronsToMeter,
                    (double)numCurrentYPos.Value * MicronsToMeter,
                    (double)numCurrentZPos.Value * MicronsToMeter
                );
            }

            if (numeric == btnSetAllZZero)
            {
                // This check matches the button's enable rule set on the 3D mode action, so
                // zeroing is refused in autofocus mode even if the button was clicked.
                if (scanningTemplate.ZUseModus != EZUSEMODE.ezAutoFocus)
                {
                    OnButtonSetAllZZeroClick(numeric, e);
                    scanningTemplate.MatrixSetZPositionForAllFields(0);
                }
            }

            if (numeric == btnSetZCurrentToAll)
            { 
                OnButtonSetZCurrentToAll(numeric, e);

                scanningTemplate.MatrixSetXYZValueToCurrentScanField(
                    (double)numCurrentXPos.Value * MicronsToMeter,
                    (double)numCurrentYPos.Value * MicronsToMeter,
                    (double)numCurrentZPos.Value * MicronsToMeter
                );

                // The Z just written to the blinker field is read back and copied to every field.
                zzAll = scanningTemplate.BlinkerField.FieldZCoordinate;
                scanningTemplate.MatrixSetZPositionForAllFields(zzAll);
            }

            if (numeric == btnSetZCurrentToWell)
            {
                OnButtonSetZCurrentToWell(numeric, e);

                scanningTemplate.MatrixSetXYZValueToCurrentScanField(
                    (double)numCurrentXPos.Value * MicronsToMeter,
                    (double)numCurrentYPos.Value * MicronsToMeter,
                    (double)numCurrentZPos.Value * MicronsToMeter
                );

                zzAll = scanningTemplate.BlinkerField.FieldZCoordinate;
                // The well indices are read from the blinker field's WellX and WellY, and only
                // fields in that well get the new Z.
                int slideX = scanningTemplate.BlinkerField.WellX;
                int slideY = scanningTemplate.BlinkerField.WellY;

                scanningTemplate.MatrixSetZPositionForAllFieldsInWell(slideX, slideY, zzAll);
            }    

            // This condition also matches btnSetZCurrentToAll, so that button runs both blocks.
            // OnButtonSetZCurrentToAll is called twice, and every field ends with zCur.
            if ((numeric == btnSetFocusPlane) || (numeric == btnSetZCurrentToAll))
            {
                OnButtonSetZCurrentToAll(numeric, e);

                double zCur = (double)numCurrentZPos.Value * MicronsToMeter;
                double zImg = zCur;

                // A zero offset keeps the image plane at the new focus plane. Otherwise the stored
                // image plane is kept and the offset is recomputed against the new focus plane.
                if (numAFOffset.Value != 0)
                    zImg = currentImagePlaneInMeter;

                scanningTemplate.MatrixSetZPositionForAllFields(zCur);
                currentFocusPlaneInMeter = zCur;
                // For example, with a stored image plane of 0.0002 and zCur of 0.0001, dz is
                // 0.0001, and it reaches numAFOffset scaled by MeterToMicrons.
                double dz = zImg - zCur;
                double dzMicrons = dz * MeterToMicrons;
                numAFOffset.Value = (decimal)dzMicrons;
            }

            if (numeric == btnSetImagePlane)
            {
                double zCur = scanningTemplate.BlinkerField.FieldZCoordinate;
                double zImg = (double)numCurrentZPos.Value * MicronsToMeter;
                // The offset is the spin-box Z minus the blinker field's Z. For example, a
                // spin-box Z of 0.0003 and a field Z of 0.0001 give dz 0.0002.
                double dz = zImg - zCur;
                double dzMicrons = dz * MeterToMicrons;
                numAFOffset.Value = (decimal)dzMicrons;
                currentImagePlaneInMeter = zImg;
            }

            if (numeric == btnMoveToFocusPlane)
            {
                double zEstimated = scanningTemplate.BlinkerField.FieldZCoordinate;
                // The stage moves to the blinker field's Z, and both the monitor and the Z box are
                // updated to match.
                scanningTemplate.MoveToZ(zEstimated);
                monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", zEstimated * MeterToMicrons);
                                
                numCurrentZPos.Value = (decimal)(zEstimated * MeterToMicrons);
            }

            if (numeric == btnMoveToImagePlane)
            {
                double zEstimated = scanningTemplate.BlinkerField.FieldZCoordinate;
                // The image plane is the field Z plus the autofocus offset converted back with
                // MicronsToMeter.
                double dz = (double)numAFOffset.Value * MicronsToMeter;
                zEstimated = zEstimated + dz;
                scanningTemplate.MoveToZ(zEstimated);
                monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", zEstimated * MeterToMicrons);
                numCurrentZPos.Value = (decimal)(zEstimated * MeterToMicrons);
            }

            // When the focus map is on display, it is redrawn with a null sender after any of
            // these buttons.
            if (chkShowFocusMap.Checked == true)
            {
                OnShowFocusMap(null, e);
            }
        }

        /// <summary>
        /// The body is empty, so this event changes nothing. The auto-start choice is read from
        /// chkAutoStartAfterAF when a focus map run starts.
        /// </summary>
        private void OnAutoStartAfterAF(
            object sender, System.EventArgs e
        )
        {
        }

        #endregion Private Methods

        #endregion Methods
    }
}
