/*
 * Routes button clicks, tab changes and events from the scanning template to the template, the
 * stage and the on-screen monitor of this mosaic control. Most button handlers cast the sender to
 * an EvvaTra button, find which field it is by reference comparison, and then update the
 * template's matrix, its autofocus, drift-compensation and pump markings, or the Z focus and image
 * planes. OnMatrixTemplateAction receives every matrix action and mirrors the current well, field,
 * position and job counts into the monitor and the numeric inputs. Several handlers share state:
 * BlinkerField as the selected field, curWellX/curWellY,
 * currentFocusPlaneInMeter/currentImagePlaneInMeter, and the isLoading and CanDoMsgBox flags.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Timers;
using System.Windows.Forms;


using RenvaVel.Common;

namespace RenvaVel.MosaicApp4
{
    public partial class MosaicApplication4 : System.Windows.Forms.UserControl
    {

        [Author("Alex Example", Version = 2, Date = "29.10.2009")]
        [IsTested]
        private void OnExperimentButtonClick(object sender, EventArgs e)
        {
            // The sender must be an EvvaTra Button; any other sender throws
            // InvalidCastException here, before anything is logged.
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;

            // Logs the start with the button's name. The matching END line is written after all
            // the branch checks, so each click brackets its work in the protocol window.
            WriteToProtoclolWindow("BEGIN -- OnExperimentButtonClick", btn.Name);
            
            // These checks are independent ifs, not else-ifs, and each one compares by reference.
            // The start-point branches also require btn.Focused, so they only act when the button
            // that was clicked holds focus. The distance, mosaic and autofocus branches have no
            // such condition.
            if (object.ReferenceEquals(btn, btnLearnStartPtXY) && btn.Focused)
            {
                // Learning the start point reads the live stage position into the template. The
                // template's start-position properties get the value scaled by MeterToMicrons,
                // while the origin field [0][0][0][0][0] keeps the raw stage value. The
                // move-to-start branches later read that raw value back.
                OnButtonLearnMoveStartPtClick(btn, e);
                // Start Point == Set current stage position to start position in stage matrix
                SetCurrentStagePositionToStartPosition();
                // GetCurrentStagePosition must run before CurrentStagePositionXYZ is read, or the
                // position copied into the template would be whatever was last fetched.
                scanningTemplate.GetCurrentStagePosition();
                    var startPosition = scanningTemplate.CurrentStagePositionXYZ;
                    scanningTemplate.ScanFieldStageStartPositionX = startPosition.XPosition * MeterToMicrons;
                    scanningTemplate.ScanFieldStageStartPositionY = startPosition.YPosition * MeterToMicrons;
                    scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = startPosition.XPosition;
                    scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = startPosition.YPosition;
                // After the origin field is updated, it is made the current scan field and the
                // template is redrawn to show the new start.
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                scanningTemplate.Refresh();
        
                
                // Calibration
                OnCalibrationButtonClick(btnLearnMosaicImgStartPoint, new EventArgs());
                
            }

            // Moves the stage back to the learned start: selects field (0,0,0,0,0), then passes
            // its stored X/Y coordinates directly to MoveToXY.
            if (object.ReferenceEquals(btn, btnMoveToStartPtXY) && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
            }

            // Same sequence as the first learn-start branch, for the second pair of start-point
            // buttons.
            if (object.ReferenceEquals(btn, btnLearnStartPtXY2) && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                // Start Point == Set current stage position to start position in stage matrix
                SetCurrentStagePositionToStartPosition();
                scanningTemplate.GetCurrentStagePosition();
                var startPosition = scanningTemplate.CurrentStagePositionXYZ;
                scanningTemplate.ScanFieldStageStartPositionX = startPosition.XPosition * MeterToMicrons;
                scanningTemplate.ScanFieldStageStartPositionY = startPosition.YPosition * MeterToMicrons;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = startPosition.XPosition;
                scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = startPosition.YPosition;
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                scanningTemplate.Refresh();

                // Calibration
                OnCalibrationButtonClick(btnLearnMosaicImgStartPoint , new EventArgs ());

            }

            // Same sequence as the first move-to-start branch, for the second button pair.
            if (object.ReferenceEquals(btn, btnMoveToStartPtXY2) && btn.Focused)
            {
                OnButtonLearnMoveStartPtClick(btn, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                double x = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
                double y = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
                scanningTemplate.MoveToXY(x, y);
            }

            if (object.ReferenceEquals(btn, btnLearnDistanceWellsXY))
            {
                OnButtonLearnMoveWellDistanceClick(btn, e);
            }

            // After the well-distance handler runs, the current scan field is set to index tuple
            // (0,1,1,0,0). The field-distance branch below uses (0,0,0,1,1) instead.
            if (object.ReferenceEquals(btn, btnMoveToWellXY))
            {
                OnButtonLearnMoveWellDistanceClick(btn, e);
                scanningTemplate.SetCurrentScanField(0, 1, 1, 0, 0);
            }

            if (object.ReferenceEquals(btn, btnMoveToFieldXY))
            {
                OnButtonLearnMoveFieldDistanceClick(btn, e);
                scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
            }

            if (object.ReferenceEquals(btn, btnSetMosaicPosition))
            {
                OnButtonLearnCurrentXYZClick(btn, e);
            }

            if (object.ReferenceEquals(btn, btnTestAutoFocus))
            {
                OnButtonTestAutofocusClick(btn, e);
            }

            WriteToProtoclolWindow("END -- OnExperimentButtonClick", btn.Name);
        }

        /// <summary>
        /// Central handler for scanning-template actions. The job count and the well/field labels
        /// are refreshed first for every action. After that, only the branch matching
        /// e.MatrixAction runs.
        /// </summary>
        [IsTested]
        [Author("Alex Example", Version = 5, Date = "08.09.2010")]
        private void OnMatrixTemplateAction(object sender, EvvaTra.ScanningTemplate.MatrixActionArgs e)
        {
            // The counts are captured as strings here, before any branch runs. The monitor texts
            // further down use these values from the start of this event.
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            string tjobsAssigned  = scanningTemplate.TotalAssignedJobs.ToString();
            string tjobsCountOf   = scanningTemplate.TotalCountOfFields.ToString();

            int fieldX = scanningTemplate.BlinkerField.FieldX;
            int fieldY = scanningTemplate.BlinkerField.FieldY;
            
            int slideNo = scanningTemplate.BlinkerField.SlideNo;
            int wellX = scanningTemplate.BlinkerField.WellX;
            int wellY = scanningTemplate.BlinkerField.WellY;
                // A negative slide number from BlinkerField is clamped to 0 before the number is
                // used for the well GUI below.
                if (slideNo < 0)
                {
                    slideNo = 0;
                }
            
            // show current field and well number
            monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", fieldX, fieldY);
            monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", wellX, wellY);


            // CAM control events are logged to the CAM logger and then handled on their own. The
            // return at the end means none of the later action branches or monitor updates run for
            // them.
            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnCAMControlEvent)      // 34
            {
                scanningTemplate.CAMLogger.AppendCAMDataToLog(e);

                // Ordinary CAM commands are forwarded to OnActionEvent. The two next-field
                // commands, autofocus and pause, are instead turned into clicks on the matching
                // buttons.
                if (e.MatrixActionData.OnCAMCommand.ToDo != EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.DO_AUTOFOCUS_ON_NEXT_FIELD &&
                    e.MatrixActionData.OnCAMCommand.ToDo != EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.DO_PAUSE_ON_NEXT_FIELD)
                {
                    OnActionEvent(e.MatrixAction, e.MatrixActionData);
                }
                else
                {
                    if (e.MatrixActionData.OnCAMCommand.ToDo == EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.DO_AUTOFOCUS_ON_NEXT_FIELD)
                    {
                        // Autofocus-on-next-field only takes effect when the focus-map button is
                        // enabled. ButtonOn is set before the handler is called, so
                        // OnButtonCreateFocusMap takes its "on" branch.
                        if (btnCreateFocusMap.Enabled)
                        {
                            btnCreateFocusMap.ButtonOn = true;
                            OnButtonCreateFocusMap(btnCreateFocusMap, new EventArgs());
                        }
                    }
                    else
                    {
                        if (e.MatrixActionData.OnCAMCommand.ToDo == EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.DO_PAUSE_ON_NEXT_FIELD)
                        {
                            // Pause is toggled only if the pause button is enabled and no
                            // focus-map creation is running. Each pause command flips the current
                            // pause state rather than forcing it on.
                            if (btnPause.Enabled && !btnCreateFocusMap.ButtonOn)
                            {
                                btnPause.ButtonOn = !btnPause.ButtonOn;
                                OnStartStopPause(btnPause, new EventArgs());
                            }
                        }
                    }
                }

                SetFreeSpaceOnDriveToMonitor(mediaPath);
                return;
            }
            // Every non-CAM action reaches OnActionEvent exactly once, before the GUI branches
            // below.
            OnActionEvent(e.MatrixAction, e.MatrixActionData);

            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.MoveToPosition)
            {
                // The MoveTo coordinates overwrite the total-fields text only in developer mode.
                if (RenvaVel.Common.GlobalVariable.DeveloperMode)
                    monitor.ValueTotalCountOfFields = string.Format("MoveTo [{0}, {1}]", 
                        e.MatrixActionData.OnMoveToPosition.XPosition,
                        e.MatrixActionData.OnMoveToPosition.YPosition);
            }
            // Switch Well
            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.EnterWellScan)            // 32
            {
                // The well numbers from the event are kept in curWellX/curWellY. The GUI and
                // SelectWell get them minus one, so well 3 from the event becomes index 2.
                curWellX = e.MatrixActionData.OnScanWell.WellX;
                curWellY = e.MatrixActionData.OnScanWell.WellY;
                SetWellValuesToGUI(slideNo - 1, curWellX - 1, curWellY - 1);
                scanningTemplate.SelectWell(curWellX - 1, curWellY - 1);
            }

            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.MoveToScanField)    // 12
            {
                monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", fieldX, fieldY);
                monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", wellX, wellY);
                lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", wellX, wellY);
                // Field coordinates are scaled by MeterToMicrons into the numeric inputs. The
                // monitor copies below use format "#0.0", so a value of 12.345 shows as "12.3 µm".
                numCurrentXPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
                numCurrentYPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
                numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm", numCurrentXPos.Value);
                    monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm", numCurrentYPos.Value);
                    monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", numCurrentZPos.Value);
                }
                SetFreeSpaceOnDriveToMonitor(mediaPath);
            }

            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnScanningStateChange)      // 19
            {
                // The calibration button is only re-evaluated while curScanState is idle. It is
                // enabled exactly when the template has at least one calibration field. In other
                // scan states it keeps its current enabled state.
                if (curScanState == RenvaVel.Common.Enumerations.EScanState.eIdle)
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
            }

            // Calibration started ...
            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnMosaicCalibrationEvent)    // 25
            {
                // Field counts from the calibration event are written only when they are at least
                // 1. A count of 0 leaves the previous X or Y value in place.
                decimal calSlideCount1 = (decimal)e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInX;
                decimal calSlideCount2 = (decimal)e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInY;
                if (calSlideCount1 >= 1)
                {
                    numCountFieldsX.Value = calSlideCount1;
                }
                if (calSlideCount2 >= 1)
                {
                    numCountFieldsY.Value = calSlideCount2;
                }
            }
            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnCurrentSelectedJobIsActiveEvent)
            {
                // The job list is passed by reference so the helper can select the entry whose
                // name matches the active job.
                RenvaVel.Common.MatrixHelper.SelectJobInList(ref jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
            }
            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnPressSelectAutoFocusisHighSpeed)
            {
                // The slice-count input is only editable when the event reports high-speed
                // autofocus.
                numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
            }
            if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnPressSelectAutoFocusDriveLimits)
            {
                // The autofocus scan-range limits follow the drive limits, scaled by
                // MeterToMicrons. Minimum is assigned before Maximum.
                numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
                numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);
            }
            // The five start/change actions below all do the same thing: show "assigned / total"
            // and reset the progress bar to 0, with its maximum set to the assigned job count.
            // This happens only while monitor updates are enabled.
            if (monitor.MonitorUpdateEnabled)
            {
                if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnStartFocusMapCreation)      // 6
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", tjobsAssigned, tjobsCountOf);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnStartAutofocus)      // 7
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", tjobsAssigned, tjobsCountOf);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnStartDriftCompensation)      // 8
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", tjobsAssigned, tjobsCountOf);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnStartPumpPoint)      // 9
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", tjobsAssigned, tjobsCountOf);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.OnChangeTotalAssignedJobs)      // 3
                {
                    monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", tjobsAssigned, tjobsCountOf);
                    monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
                    monitor.CurrentStatusBarMinimum = 0;
                    monitor.CurrentStatusBarValue = 0;
                }
                
            }
        }

        /// <summary>
        /// One checkbox drives the enabled state of every drift-compensation input, and the
        /// template's display of drift-compensation fields.
        /// </summary>
        private void OnSetDriftCompensation(object sender, System.EventArgs e)
        {
            numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
            btnSetDriftCompensationPoint.Enabled = chkEnableDriftCompensation.Checked;
            scanningTemplate.ShowDriftCompensationFields = chkEnableDriftCompensation.Checked;

            numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
            numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;
        }

        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        private void OnBtnDriftCompensation(object sender, System.EventArgs e)
        {
            // The click handler runs first. Then, outside rubber-band mode, only the selected
            // field's drift-compensation flag is inverted. In rubber-band mode, drift compensation
            // is assigned to all selected fields.
            OnButtonDriftCompensationClick(sender, e);
            try
            {
                if (!scanningTemplate.EnableRubberBand)
                {
                    bool selected = scanningTemplate.BlinkerField.IsDriftCompensationField;
                    // The BlinkerField numbers are reduced by one before being passed to the
                    // template. A slide number of 0 would become -1 and is clamped back to 0.
                    int SlideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    int fieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    int fieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    int wellX = scanningTemplate.BlinkerField.WellX - 1;
                    int wellY = scanningTemplate.BlinkerField.WellY - 1;
                    if (SlideNo < 0)
                    {
                        SlideNo = 0;
                    }
                    // Passing !selected toggles the field: a field already marked for drift
                    // compensation is unmarked, and an unmarked one is marked.
                    scanningTemplate.SetDriftCompensationToField(SlideNo, wellX, wellY, fieldX, fieldY, (!selected));
                }
                else
                {
                    scanningTemplate.AssignDriftCompensationToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                // Any exception from the template is written to the console and not rethrown, so
                // the click still completes.
                Console.WriteLine(ex);
            }
        }

        [IsTested]
        [Author("Alex Example", Version = 2, Date = "18.08.2009")]
        private void OnBtnIndividualAFPoint(object sender, System.EventArgs e)
        {
            // Same toggle pattern as drift compensation, applied to individual autofocus points:
            // the single selected field outside rubber-band mode, otherwise all selected fields.
            OnButtonIndividualAFPointClick(sender, e);
            try
            {
                if (!scanningTemplate.EnableRubberBand)
                {
                    // The flag that is inverted here is read from the field's individual AF
                    // state.
                    bool selected = scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
                    int SlideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    int fieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    int fieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    int wellX = scanningTemplate.BlinkerField.WellX - 1;
                    int wellY = scanningTemplate.BlinkerField.WellY - 1;
                    if (SlideNo < 0)
                    {
                        SlideNo = 0;
                    }
                    // Inverts the individual-AF flag on the one selected field, using the
                    // minus-one indices computed above.
                    scanningTemplate.SetIndividualAFToField(SlideNo, wellX, wellY, fieldX, fieldY, (!selected));
                }
                else
                {
                    scanningTemplate.AssignIndividualAFToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the console and swallowed, as in the other toggle
                // handlers.
                Console.WriteLine(ex);
            }
        }

        [Author("Alex Example", Version = 2, Date = "31.05.2009")]
        [IsTested]
        private void OnButtonCreateFocusMap(object sender, System.EventArgs e)
        {
            // The auto-start flag is cleared on every call. It is set again only in the branch
            // where the focus-map button is on, and then takes the checkbox value.
            autoStartAfterAFFlagSet = false;

            // When the focus-map button is off, the AF and all three rubber-band buttons are
            // switched off, and OnDesignMode is called for each. The focus-map click handler runs
            // last.
            if (!btnCreateFocusMap.ButtonOn)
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
                // When the button is on, the focus-map display is first unchecked and
                // OnShowFocusMap is called so the display follows. Then the AF and rubber-band
                // buttons are switched on and their design mode is refreshed. The focus-map click
                // handler runs last.
                autoStartAfterAFFlagSet = chkAutoStartAfterAF.Checked;
                // automatic de-activation
                chkShowFocusMap.Checked = false;
                OnShowFocusMap(sender, e);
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
        }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "08.08.2009")]
        private void OnIndividualMosaicSize(object sender, System.EventArgs e)
        {
            // Copies the checkbox state straight into the template's per-well scan-field-count
            // switch.
            scanningTemplate.EnableIndividualWellScanFieldCount = chkEnableIndividualMosaicSize.Checked;
        }

        [Author("Alex Example", Version = 1, Date = "12.08.2009")]
        [IsTested]
        private void OnMatrixLoggerEvent(object sender, EvvaTra.ScanningTemplate.LogEventArgs e)
        {
            // Every log event is passed to OnLogEvent. A message box and the extra SaveLOGData
            // call happen only for error and exception levels, and only when
            // ShowErrorLogAsMessageBox is set.
            OnLogEvent(e.LogLevel, e.LogMessage, e.LogException);
            if (RenvaVel.Common.GlobalVariable.ShowErrorLogAsMessageBox)
            {
                if (e.LogLevel == EvvaTra.ScanningTemplate.ELogLevel.LOG_ERROR ||
                    e.LogLevel == EvvaTra.ScanningTemplate.ELogLevel.LOG_IS_EXCEPTION)
                {
                    string message =
                        string.Format("LogLevel: {0}\n\nLogException: {1}\n\n LogMessage: {2}", e.LogLevel,
                                      e.LogException, e.LogMessage);
                    // MessageBox.Show is modal, so SaveLOGData runs only after the user has closed
                    // the box.
                    MessageBox.Show(this, message,
                        RenvaVel.Common.GlobalVariable.ErrorLogMsgBoxCaption, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    RenvaVel.Common.MatrixHelper.SaveLOGData(
                        e.LogLevel,
                        e.LogException,
                        e.LogMessage);
                }
            }
        }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "02.07.2009")]
        private void OnSetMosaicPosition(object sender, System.EventArgs e)
        {
            // The BlinkerField numbers are passed as read, without the minus one used by the
            // toggle handlers. The X, Y, Z inputs and the stage distances are scaled by
            // MicronsToMeter first.
            int selectedSlideNumber = scanningTemplate.BlinkerField.SlideNo;
            int selectedFieldNumberX = scanningTemplate.BlinkerField.FieldX;
            int selectedFieldNumberY = scanningTemplate.BlinkerField.FieldY;
            int selectedWellNumberX = scanningTemplate.BlinkerField.WellX;
            int selectedWellNumberY = scanningTemplate.BlinkerField.WellY;

            double x = (double)numCurrentXPos.Value * MicronsToMeter;
            double y = (double)numCurrentYPos.Value * MicronsToMeter;
            double z = (double)numCurrentZPos.Value * MicronsToMeter;
            double dX = scanningTemplate.ScanFieldStageDistanceX * MicronsToMeter;
            double dY = scanningTemplate.ScanFieldStageDistanceY * MicronsToMeter;

            scanningTemplate.MosaicComputeNewMosaicPosition(
                selectedSlideNumber,
                selectedWellNumberX,
                selectedWellNumberY,
                selectedFieldNumberX,
                selectedFieldNumberY,
                x, y, z, dX, dY);
        }

        [IsTested]
        [Author("Alex Example", Version = 5, Date = "25.03.2011")]
        private void OnManualZAdjustment(object sender, EventArgs e)
        {
            // Dispatches Z-position buttons by reference. After whichever branch matches, the
            // focus map is redrawn if it is currently shown.
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;

            // The Z from numCurrentZPos3 is applied to every field in the well of the selected
            // field.
            if (object.ReferenceEquals(btn, btnLearnCurrentXYZ2))
            {
                OnLearnCurrentXYZClick(btn, e);
                double z = (double)numCurrentZPos3.Value * MicronsToMeter;
                int wellX = scanningTemplate.BlinkerField.WellX;
                int wellY = scanningTemplate.BlinkerField.WellY;
                scanningTemplate.MatrixSetZPositionForAllFieldsInWell(wellX, wellY, z);
            }

            // Same as the branch above, but takes Z from numCurrentZPos instead of
            // numCurrentZPos3.
            if (object.ReferenceEquals(btn, btnSetMosaicPosition))
            {
                OnLearnCurrentXYZClick(btn, e);
                double z = (double)numCurrentZPos.Value * MicronsToMeter;
                int wellX = scanningTemplate.BlinkerField.WellX;
                int wellY = scanningTemplate.BlinkerField.WellY;
                scanningTemplate.MatrixSetZPositionForAllFieldsInWell(wellX, wellY, z);
            }

            if (object.ReferenceEquals(btn, btnSetFocusPlane))
            {
                // Sets the focus plane for all fields, then recomputes the AF offset so the
                // remembered image plane stays where it was. While the offset is 0, the image
                // plane is taken as z, so the offset stays 0.
                OnButtonSetZCurrentToAll(btn, e);
                double z = (double)numCurrentZPos.Value * MicronsToMeter;
                double imagePlane = z;
                if (numAFOffset.Value != 0)
                {
                    // if the imaging plane < or > than 0 und offset != 0 then
                    // imaging position is greater or less than then focus position
                    // ... otherwise focus position and image position = position
                    imagePlane = currentImagePlaneInMeter;
                }
                // The new Z is also stored as currentFocusPlaneInMeter.
                scanningTemplate.MatrixSetZPositionForAllFields(z);
                currentFocusPlaneInMeter = z;
                // The offset is the remembered image plane minus the new focus Z, scaled by
                // MeterToMicrons. If the image plane lies 0.5 stage units above z, the field shows
                // 0.5 × MeterToMicrons.
                double ofst = imagePlane - z;
                double ofset = ofst * MeterToMicrons;              // µm
                numAFOffset.Value = (decimal)ofset;
            }

            if (object.ReferenceEquals(btn, btnSetImagePlane))
            {
                // Adjust offset between focus and image plane
                double currZPos = scanningTemplate.BlinkerField.FieldZCoordinate;
                double imagePlane = (double)numCurrentZPos.Value * MicronsToMeter;
                double diff = imagePlane - currZPos;                                //  m
                double ofset = diff * MeterToMicrons;              // µm
                numAFOffset.Value = (decimal)ofset;
                // The entered Z is kept as currentImagePlaneInMeter. The focus-plane branch reuses
                // it while the offset is non-zero.
                currentImagePlaneInMeter = imagePlane;
            }

            if (object.ReferenceEquals(btn, btnMoveToFocusPlane))
            {
                // Moves the stage to the selected field's stored Z, and shows that value in both
                // the monitor and the Z input.
                double currZPos = scanningTemplate.BlinkerField.FieldZCoordinate;
                scanningTemplate.MoveToZ(currZPos);
                monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", (currZPos * MeterToMicrons));
                numCurrentZPos.Value = (decimal)(currZPos * MeterToMicrons);
            }

            if (object.ReferenceEquals(btn, btnMoveToImagePlane))
            {
                double currZPos = scanningTemplate.BlinkerField.FieldZCoordinate;
                // The image plane is the field's Z plus the AF offset converted back with
                // MicronsToMeter. The stage moves there, and the monitor and the Z input are
                // updated to that position.
                double newZPos = (double)numAFOffset.Value * MicronsToMeter;
                scanningTemplate.MoveToZ(currZPos + newZPos);
                monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", ((currZPos + newZPos) * MeterToMicrons));
                numCurrentZPos.Value = (decimal)((currZPos + newZPos) * MeterToMicrons);
            }

            if (chkShowFocusMap.Checked)
            {
                // OnShowFocusMap is called with a null sender here.
                OnShowFocusMap(null, e);
            }
        }

        private void OnAutoStartAfterAF(object sender, EventArgs e)
        {
        }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "25.08.2009")]
        private void OnBtnSetPumpPoint(object sender, EventArgs e)
        {
            // Same toggle pattern as drift compensation, applied to pump points: only the selected
            // field outside rubber-band mode, otherwise all selected fields.
            OnButtonSetPumpPointClick(sender, e);
            try
            {
                if (!scanningTemplate.EnableRubberBand)
                {
                    // The flag that is inverted here is read from the field's pump state.
                    bool selected = scanningTemplate.BlinkerField.IsPumpScanField;
                    int SlideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    int fieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    int fieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    int wellX = scanningTemplate.BlinkerField.WellX - 1;
                    int wellY = scanningTemplate.BlinkerField.WellY - 1;
                    if (SlideNo < 0)
                    {
                        SlideNo = 0;
                    }
                    // Inverts the pump flag on the selected field, using the minus-one indices
                    // computed above.
                    scanningTemplate.SetPumpToField(SlideNo, wellX, wellY, fieldX, fieldY, (!selected));
                }
                else
                {
                    scanningTemplate.AssignPumpDataToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the console and swallowed.
                Console.WriteLine(ex);
            }
        }

        private void OnFocusMapPattern(object sender, EventArgs e)
        {
            // The five pattern buttons behave as a radio group: all are switched off, then only
            // the clicked one is switched on again.
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;
            OnButtonFocusMapPatternClick(btn, e);
            btnStandardAFScanFieldPattern.ButtonOn = false;
            btnCornerPointAFScanFieldPattern.ButtonOn = false;
            btnStandardAFWellPattern.ButtonOn = false;
            btnCornerPointAFWellPattern.ButtonOn = false;
            btnIndividualAFScanFieldPattern.ButtonOn = false;
            btn.ButtonOn = true;
            if (object.ReferenceEquals(btn, btnStandardAFScanFieldPattern))
            {
                // Only the two standard patterns copy the point-density input into
                // AutoFocusScanFieldInterval. The corner-point patterns leave the interval
                // unchanged.
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eStandardScanFieldPattern;
                scanningTemplate.AutoFocusScanFieldInterval = (int)numAFPointDesity.Value;
                EnableIndividualAFPoints(true);
            }
            if (object.ReferenceEquals(btn, btnCornerPointAFScanFieldPattern))
            {
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eCornerPointScanFieldPattern;
                EnableIndividualAFPoints(true);
            }
            if (object.ReferenceEquals(btn, btnStandardAFWellPattern))
            {
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eStandardWellPattern;
                scanningTemplate.AutoFocusScanFieldInterval = (int)numAFPointDesity.Value;
                EnableIndividualAFPoints(true);
            }
            if (object.ReferenceEquals(btn, btnCornerPointAFWellPattern))
            {
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eCornerPointWellPattern;
                EnableIndividualAFPoints(true);
            }
            if (object.ReferenceEquals(btn, btnIndividualAFScanFieldPattern))
            {
                // The individual pattern is the only one that calls EnableIndividualAFPoints with
                // false. The other four call it with true.
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eindividual;
                EnableIndividualAFPoints(false);
            }
        }

        [Author("Alex Example", Version = 2, Date = "13.06.2009")]
        [IsTested]
        private void OnWellPlateSelect(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;

            // isLoading stays true for the whole selection. It is cleared, and CanDoMsgBox is
            // restored to true, at the end of both the confirm path and the cancel path.
            isLoading = true;
            DialogResult result = ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                // After confirmation, the parent is repainted and further message boxes are
                // suppressed with CanDoMsgBox before the template is replaced.
                this.Parent.Refresh();
                CanDoMsgBox = false;
                OnButtonSelectTemplateClick(btn, e);
                // All plate and chamber buttons are switched off, along with the rubber-band and
                // AF buttons. The field mask, LUT bar, heat map and focus-map display are also
                // cleared, so no state from the old template stays active.
                btnWellPlate1536.ButtonOn = false;
                btnWellPlate384.ButtonOn = false;
                btnWellPlate96.ButtonOn = false;
                btnWellPlate24.ButtonOn = false;
                btnWellPlate1.ButtonOn = false;
                btnLabTEK8.ButtonOn = false;
                btnLabTEK4.ButtonOn = false;
                btnLabTEK2.ButtonOn = false;
                btnLabTEK1.ButtonOn = false;

                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand3.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                btnEnableAF.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
                scanningTemplate.EnableHeatMap = false;
                chkShowFocusMap.Checked = false;
              
                // Only the clicked plate button is switched back on, and at most one load call
                // below matches it.
                btn.ButtonOn = true;
                if (object.ReferenceEquals(btn, btnWellPlate1536))
                {
                    btnWellPlate1536_Load();
                }

                if (object.ReferenceEquals(btn, btnWellPlate384))
                {
                    btnWellPlate384_Load();
                }

                if (object.ReferenceEquals(btn, btnWellPlate96))
                {
                    btnWellPlate96_Load();
                }

                if (object.ReferenceEquals(btn, btnWellPlate24))
                {
                    btnWellPlate24_Load();
                }

                if (object.ReferenceEquals(btn, btnWellPlate1))
                {
                    // The single-well button starts template design instead of loading a preset
                    // layout.
                    StartTemplateDesign();
                }

                if (object.ReferenceEquals(btn, btnLabTEK8))
                {
                    btnLabTEK8_Load();
                }

                if (object.ReferenceEquals(btn, btnLabTEK4))
                {
                    btnLabTEK4_Load();
                }

                if (object.ReferenceEquals(btn, btnLabTEK2))
                {
                    btnLabTEK2_Load();
                }

                if (object.ReferenceEquals(btn, btnLabTEK1))
                {
                    btnLabTEK1_Load();
                }
                // After any load, the stage start position is reapplied and the control is
                // reinitialised for the new template.
                SetCurrentStagePositionToStartPosition();
                InitControl();
            }
            else
            {
                // On cancel or any other dialog result, the clicked button is switched off and the
                // current template is left as it was.
                btn.ButtonOn = false;
            }
            isLoading = false;
            CanDoMsgBox = true;
        }

        [IsTested]
        [Author("Alex Example", Version = 2, Date = "05.09.2009")]
        private void OnDeleteSelection(object sender, EventArgs e)
        {
            // Jobs are deleted only if the confirmation dialog returns Yes or OK. The job count is
            // refreshed from the template afterwards.
            DialogResult result = ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                OnDeleteJobsFromSelectionClick(sender, e);
                scanningTemplate.DeleteAllJobsFromSelectedFields();
                CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            }
        }

        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested]
        private void OnTabPageChanged(object sender, TabControlEventArgs e)
        {
            // A null sender is ignored. Otherwise the page to show is read from the control's
            // SelectedTab, not from the event arguments.
            if (sender != null)
            {
                EvvaTra.TabsControl.TabsControl tc = (EvvaTra.TabsControl.TabsControl)sender;
                TabPage tp;
                tp = tc.SelectedTab;

                ShowPage(tp);
            }
        }
    }
}
