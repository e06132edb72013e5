/*
 * Drives the mosaic scanner's control panel through its scan lifecycle: start, pause and stop
 * handlers, the control-enabling rules for each scan state, and loaders for fixed plate and slide
 * layouts. Each start or stop handler calls its matching OnButton… handler first, then the shared
 * helpers that reset the template's display flags and the toggle buttons.
 * EnableControlsIfScanSeries and EnableControlsIfScanLife each run many Enable… helpers with one
 * status flag. Both finish with EnableStartStopPauseIfJobAssigned, which can only disable buttons,
 * so a template with no assigned jobs keeps start and pause off. The layout loaders change well
 * geometry with redraw suspended and hold isLoading true while they push mosaic calibration values
 * to every well.
 */
namespace RenvaVel.MosaicApp4
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;

    using EvvaTra.ScanningTemplate;
    using RenvaVel.Common.Enumerations;
    using System.ComponentModel.Design;

    public partial class MosaicApplication4 : UserControl
    {
        /// <summary>
        /// Puts a single tile size into the two size boxes and then reassigns the selected job to
        /// every scan field. Micron input is used as given; meter input is multiplied by
        /// MeterToMicrons first, so the boxes always hold microns.
        /// </summary>
        private void SetSingleScanImageSize(double imgWidth, double imgHeight, EUnit unit)
        {
            try
            {
                // Unknown units and exact zeros are ignored, leaving the boxes and job assignment
                // untouched. Negative sizes pass these checks, and so does any unit other than
                // micron or meter, which then skips both branches and goes straight to the job
                // reassignment.
                if (unit == EUnit.eUnknown)
                    return;
                if (imgWidth == 0)
                    return;
                if (imgHeight == 0)
                    return;

                // isLoading is true only while the height is written and is cleared before the
                // width, so only the width change runs with the flag off.
                if (unit == EUnit.eMicron)
                {
                    isLoading = true;
                    numSingleImgHeight.Value = (decimal)(imgHeight);
                    isLoading = false;
                    numSingleImgWidth.Value = (decimal)(imgWidth);
                }
                // The double is scaled before the decimal cast. A value outside the
                // NumericUpDown's Minimum–Maximum range makes the Value setter throw
                // ArgumentOutOfRangeException, which lands in the catch below.
                if (unit == EUnit.eMeter)
                {
                    isLoading = true;
                    numSingleImgHeight.Value = (decimal)(imgHeight * MeterToMicrons);
                    isLoading = false;
                    numSingleImgWidth.Value = (decimal)(imgWidth * MeterToMicrons);
                }
                // Selecting every field first makes AssignJobToSelectedFields apply the list box's
                // current job to the whole template, not just to the fields the user had picked.
                if (jobListBox.Items.Count > 0)
                {
                    scanningTemplate.SelectAllScanFields();
                    scanningTemplate.AssignJobToSelectedFields(jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);
                }
                isLoading = false;
            }
            catch (Exception ex)
            {
                // Exceptions are logged at error level and not rethrown, so a failed conversion
                // leaves whatever was already written in place.
                OnLogEvent(ELogLevel.eError, "MosaicApp4.SetSingleScanImageSize -- Error Message = ", ex);
            }
        }
        /// <summary>
        /// Retries job assignment until the template reports at least one assigned job, giving up
        /// silently after a fixed number of tries. It does nothing when the job list is empty or
        /// has no selection.
        /// </summary>
        private void AssignScanJobToFields()
        {
            // counter is incremented before the check and the loop exits when counter exceeds 10,
            // so there are at most 11 passes. For example, on the 11th pass counter becomes 11, 11
            // > 10, and the method returns.
            int m_minRepeatCounter = 10;
            int counter = 0;

            if (jobListBox.Items.Count > 0)
            {
                if (jobListBox.SelectedItems.Count > 0)
                {
                    // The condition is read before each pass, so if jobs are already assigned on
                    // entry the loop body never runs and the existing assignment is kept.
                    while (scanningTemplate.TotalAssignedJobs == 0)
                    {
                        // Processes pending window messages so the UI stays responsive during the
                        // repeated waits.
                        Application.DoEvents();
                        // Each pass starts from a clean state: all job assignments and the
                        // calibration scan fields are deleted, and then every remaining field is
                        // selected before the assign-button handler runs.
                        scanningTemplate.DeleteAllAssignedJobs();
                        scanningTemplate.DeleteScanFieldsForMosaicCalibration();
                        scanningTemplate.SelectAllScanFields();
                        // The assign-button handler is invoked directly, as if btnAssignScanJob
                        // were clicked, with an empty EventArgs.
                        OnButtonAssignScanJobClick(btnAssignScanJob, new EventArgs());
                        // The stage start position is copied again from the start-point boxes on
                        // every pass, after assignment, so the template always ends up with the
                        // current box values.
                        scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
                        scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;
                        // Pauses before TotalAssignedJobs is checked again.
                        scanningTemplate.WaitFor(500);
                        counter++;
                        if (counter > m_minRepeatCounter)
                            return;
                    }
                }
            }
        }
        /// <summary>
        /// Pause handler for the calibration scan. It keeps the two pause buttons in step, taking
        /// btnPause2 as the source, and it resets the template's overlays.
        /// </summary>
        private void PauseCalibrationScan(EvvaTra.Button.Button btn, EventArgs e)
        {
            OnButtonPauseScanClick(btn, e);
            // After this copy both pause buttons hold the same state, so the two
            // EnableControlsIfPause calls below receive the same argument.
            btnPause.ButtonOn = btnPause2.ButtonOn;
            EnableControlsIfPause(btnPause2.ButtonOn);
            EnableControlsIfPause(btnPause.ButtonOn);

            // While paused the rubber band is turned off and the blinker on. The focus-map
            // checkbox is cleared first so the heat map and the LUT bar, which are read from it,
            // are both switched off.
            scanningTemplate.EnableRubberBand = false;
            scanningTemplate.BlinkerEnabled = true;
            chkShowFocusMap.Checked = false;
            scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
            scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
        }
        /// <summary>
        /// Starts the calibration scan. After the handler runs, scan-series controls are locked and
        /// the template and toggle buttons are set to their running state.
        /// </summary>
        private void StartCalibrationScan(EvvaTra.Button.Button btn, EventArgs e)
        {
            OnButtonStartCalibrationScanClick(btn, e);
            EnableControlsIfScanSeries(false);
            // Passing true turns the rubber band off and the blinker on (see
            // PrepareTemplateForStartScan).
            PrepareTemplateForStartScan(true);
            PrepareButtonsForStartScan(true);

            // The monitor readouts are updated after the scan has been started, using mediaPath
            // for the free-space figure.
            SetFreeSpaceOnDriveToMonitor(mediaPath);
            SetStartTimeToMonitor(false);
        }
        /// <summary>
        /// Mirror of StartCalibrationScan: passing true to EnableControlsIfScanSeries and false to
        /// the prepare helpers unlocks the controls and returns the template and buttons to their
        /// idle state.
        /// </summary>
        private void StopCalibrationScan(EvvaTra.Button.Button btn, EventArgs e)
        {
            OnButtonStopCalibrationScanClick(btn, e);
            EnableControlsIfScanSeries(true);
            PrepareTemplateForStartScan(false);
            PrepareButtonsForStartScan(false);

            SetFreeSpaceOnDriveToMonitor(mediaPath);
            SetStartTimeToMonitor(false);
        }
        /// <summary>
        /// Pause handler for the normal scan. Here btnPause is the source and btnPause2 is copied
        /// from it, the reverse of PauseCalibrationScan.
        /// </summary>
        private void PauseScan(EvvaTra.Button.Button btn, EventArgs e)
        {
            OnButtonPauseScanClick(btn, e);

            // Copying keeps both pause buttons identical, whichever of them was clicked.
            btnPause2.ButtonOn = btnPause.ButtonOn;
            EnableControlsIfPause(btnPause2.ButtonOn);
            EnableControlsIfPause(btnPause.ButtonOn);

            scanningTemplate.EnableRubberBand = false;
            scanningTemplate.BlinkerEnabled = true;
            chkShowFocusMap.Checked = false;
            scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
            scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;

            // The pause state follows btnPause after the click handler has run: on gives
            // ePauseRequested and off gives ePauseNone.
            if (btnPause.ButtonOn == false) SetPauseStatus(EPauseState.ePauseNone);
            if (btnPause.ButtonOn == true) SetPauseStatus(EPauseState.ePauseRequested);
        }
        /// <summary>
        /// Starts a normal scan. The same steps follow as for StartCalibrationScan, but the
        /// template's current scan field is reset first.
        /// </summary>
        private void StartScan(EvvaTra.Button.Button btn, EventArgs e)
        {
            // Moves the current scan field back to all zero indices before the start handler runs,
            // so the scan begins from the first field and not from wherever a previous run
            // stopped.
            scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

            OnButtonStartScanClick(btn, e);
            EnableControlsIfScanSeries(false);
            PrepareTemplateForStartScan(true);
            PrepareButtonsForStartScan(true);

            SetFreeSpaceOnDriveToMonitor(mediaPath);
            SetStartTimeToMonitor(false);
        }
        /// <summary>
        /// Stops a normal scan only after the user confirms in a message box.
        /// </summary>
        private void StopScan(EvvaTra.Button.Button btn, EventArgs e)
        {
            // The focus state of the clicked button is passed to ShowMessageBox together with the
            // stop-scan design.
            DialogResult result = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, btn.Focused);

            // Both Yes and OK count as confirmation. Any other result leaves the scan running and
            // all controls as they were. Unlike StopCalibrationScan, this path does not refresh
            // the free-space or start-time monitors.
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                OnButtonStopScanClick(btn, e);
                EnableControlsIfScanSeries(true);
                PrepareTemplateForStartScan(false);
                PrepareButtonsForStartScan(false);
            }
        }
        /// <summary>
        /// status true means a scan is starting. The rubber band is then turned off and the blinker
        /// on, and false reverses both. In either case the focus-map overlays and the autofocus
        /// field mask are switched off.
        /// </summary>
        private void PrepareTemplateForStartScan(bool status)
        {
            // The rubber band and the blinker always take opposite states.
            scanningTemplate.EnableRubberBand = !status;
            scanningTemplate.BlinkerEnabled = status;
            // The heat map and the LUT bar copy the checkbox after it has been cleared, so both
            // end up false for either status.
            chkShowFocusMap.Checked = false;
            scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
            scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
            scanningTemplate.EnableAutoFocusFieldMask = false;
        }
        /// <summary>
        /// Start, calibration-start and the three rubber-band toggles follow status. The autofocus,
        /// focus-map and pause toggles are always reset to off, so no scan begins or ends with a
        /// pause or autofocus toggle left on.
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
        /// status true is the idle case: start, live and focus-map buttons are usable, and pause
        /// and stop are not. false flips this for a running scan.
        /// </summary>
        private void EnablePlayPauseStopAutofocus(bool status)
        {
            // Calibration start stays disabled whenever the template has no calibration fields,
            // whatever the status.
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
            // The pause and stop buttons are set to the inverse of status, so they can only be
            // pressed while the start-side buttons are disabled.
            btnPause.Enabled = !status;
            btnPause2.Enabled = !status;
            btnStop.Enabled = !status;
            btnStop2.Enabled = !status;
        }
        /// <summary>
        /// Enables or disables every predefined plate and slide layout button together.
        /// </summary>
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
        /// Turns the mosaic calibration editors on or off. The overlap inputs depend on the percent
        /// checkbox: either the single percent box or the X/Y pair follows status.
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
            // The X/Y overlap boxes are disabled first and enabled again only in percent-off mode.
            // For example, status true with percent checked leaves X/Y disabled and enables the
            // percent box.
            numTileImgOverlapX.Enabled = false;
            numTileImgOverlapY.Enabled = false;
            // In the unchecked branch the percent box is not touched and keeps its earlier Enabled
            // state.
            if (chkEnablePercent.Checked == true)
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
        /// <summary>
        /// The set-point button and the density input take opposite states.
        /// </summary>
        private void EnableIndividualAFPoints(bool status)
        {
            btnSetAutofocusPoint.Enabled = !status;
            numAFPointDesity.Enabled = status;
        }
        /// <summary>
        /// Enables the autofocus settings. The offset and plane buttons follow status only in the
        /// scan-series state. In the live state they follow the offset checkbox, and in any other
        /// state they are left alone.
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
            // In series mode the offset controls follow status directly, like the other autofocus
            // inputs.
            if (curScanState == EScanState.eScanSeries)
            {
                numAFOffset.Enabled = status;
                btnSetImagePlane.Enabled = status;
                btnSetFocusPlane.Enabled = status;
                btnMoveToImagePlane.Enabled = status;
                btnMoveToFocusPlane.Enabled = status;
            }

            // In live mode status is ignored for these five controls. With chkDzOffset checked
            // they are enabled even when status is false.
            if (curScanState == EScanState.eScanLive)
            {
                numAFOffset.Enabled = chkDzOffset.Checked;
                btnSetImagePlane.Enabled = chkDzOffset.Checked;
                btnSetFocusPlane.Enabled = chkDzOffset.Checked;
                btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
                btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
            }
        }
        /// <summary>
        /// Only the mosaic-position button and the Z input follow status.
        /// </summary>
        private void EnableManualAdjustment(bool status)
        {
            btnSetMosaicPosition.Enabled = status;
            // The X and Y position readouts are always disabled.
            numCurrentXPos.Enabled = false;
            numCurrentYPos.Enabled = false;
            numCurrentZPos.Enabled = status;
        }
        /// <summary>
        /// Both sets of start-point controls, and the well-distance controls, follow status
        /// together.
        /// </summary>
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
            // The field-distance inputs are always disabled, for either status.
            numDistanceFieldX.Enabled = false;
            numDistanceFieldY.Enabled = false;
        }
        /// <summary>
        /// Well counts, spacing and size follow status. The field-count inputs are always disabled.
        /// </summary>
        private void EnableTemplateSettings(bool status)
        {
            numCountWellsX.Enabled = status;
            numCountWellsY.Enabled = status;
            numCountFieldsX.Enabled = false;
            numCountFieldsY.Enabled = false;
            numWellDistanceX.Enabled = status;
            numWellDistanceY.Enabled = status;
            numWellHeight.Enabled = status;
            numWellWidth.Enabled = status;
        }
        /// <summary>
        /// Trigger repeat count and the trigger in/out selectors follow status.
        /// </summary>
        private void EnableTriggerControls(bool status)
        {
            numTriggerRepeatCycles.Enabled = status;
            cboTriggerOUTBox.Enabled = status;
            cboTriggerINBox.Enabled = status;
        }
        /// <summary>
        /// Job list and assign/delete buttons follow status, so jobs cannot be changed while these
        /// are locked.
        /// </summary>
        private void EnableAssignButtons(bool status)
        {
            btnDeleteJobsFromSelection.Enabled = status;
            btnAssignScanJob.Enabled = status;
            jobListBox.Enabled = status;
        }
        /// <summary>
        /// The pump checkbox follows status. Its detail inputs are enabled only when status is true
        /// and the checkbox is checked: checked with status false disables them, and unchecked
        /// disables them for either status.
        /// </summary>
        private void EnablePumpControls2(bool status)
        {
            chkPumpEnabled.Enabled = status;
            if (chkPumpEnabled.Checked == true)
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
        /// Same rule as EnablePumpControls2, applied to the drift compensation checkbox and its
        /// four inputs.
        /// </summary>
        private void EnableDriftCompGUI(bool status)
        {
            chkEnableDriftCompensation.Enabled = status;
            if (chkEnableDriftCompensation.Checked == true)
            {
                numDriftCompensationRepeatInterval.Enabled = status;
                btnSetDriftCompensationPoint.Enabled = status;
                numDriftCountSlices.Enabled = status;
                numDriftScanRange.Enabled = status;
            }
            else
            {
                numDriftCompensationRepeatInterval.Enabled = false;
                btnSetDriftCompensationPoint.Enabled = false;
                numDriftCountSlices.Enabled = false;
                numDriftScanRange.Enabled = false;
            }

        }
        /// <summary>
        /// In the live state the pump detail inputs follow status and the checkbox is ignored. In
        /// every other state they follow the pump checkbox, and status is ignored.
        /// </summary>
        private void EnablePumpControls(bool status)
        {
            // Returning here skips the checkbox branch below.
            if (curScanState == EScanState.eScanLive)
            {
                btnSetPumpPoint.Enabled = status;
                numPumpRepeatInterval.Enabled = status;
                numPumpDelay.Enabled = status;
                numPumpTime.Enabled = status;
                return;
            }

            // Outside live mode the inputs are enabled whenever pumping is checked, even if status
            // is false.
            if (chkPumpEnabled.Checked == true)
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
        /// <summary>
        /// All tool buttons, both copies of each (rubber band, autofocus, flip text, template load)
        /// and the save button, follow status together.
        /// </summary>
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
        /// <summary>
        /// Loop count and the hours/minutes/seconds repeat interval follow status.
        /// </summary>
        private void EnableLoopRepeat(bool status)
        {
            numCountLoops.Enabled = status;
            numTimeRepeatH.Enabled = status;
            numTimeRepeatM.Enabled = status;
            numTimeRepeatS.Enabled = status;
        }
        /// <summary>
        /// Live-mode counterpart of EnablePlayPauseStopAutofocus. Focus-map and start buttons
        /// follow status, calibration start also needs calibration fields, and btnPause and btnStop
        /// are always disabled. btnPause2 and btnStop2 are not changed here.
        /// </summary>
        private void EnablePlayLive(bool status)
        {
            btnCreateFocusMap.Enabled = status;
            if (scanningTemplate.TotalCountOfCalibrationFields == 0)
            {
                btnStartCalibration.Enabled = false;
            }
            else
            {
                btnStartCalibration.Enabled = status;
            }
            btnStart.Enabled = status;
            btnPause.Enabled = false;
            btnStop.Enabled = false;
        }
        /// <summary>
        /// status is not read. Calling this always enables both stop buttons and disables both
        /// start buttons.
        /// </summary>
        private void EnablePause(bool status)
        {
            btnStop.Enabled = true;
            btnStop2.Enabled = true;
            btnStart.Enabled = false;
            btnStartCalibration.Enabled = false;
        }
        /// <summary>
        /// This method can only disable. When at least one job is assigned it changes nothing, so
        /// the states set by earlier helpers stay in effect.
        /// </summary>
        private void EnableStartStopPauseIfJobAssigned()
        {
            if (scanningTemplate.TotalAssignedJobs == 0)
            {
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
                btnPause.Enabled = false;
                btnStop.Enabled = false;
            }
        }

        /// <summary>
        /// Applies the scan-series rules to the whole panel. status true means idle and unlocks
        /// everything, and false means a series is running and locks it. The job check at the end
        /// runs last and can override the enables.
        /// </summary>
        private void EnableControlsIfScanSeries(bool status)
        {
            // With DisableButtonHandling set, status is forced to true, so every control is
            // enabled and all toggles are cleared even during a scan.
            if (DisableButtonHandling == true)
                status = true;

            // The helpers run in this order. EnablePumpControls2 and EnableDriftCompGUI read their
            // checkboxes, which no other helper here changes.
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

            // Idle: every toggle button is cleared so nothing is shown as active. Running: the
            // rubber-band toggle is shown on, the pause toggles are cleared and the monitors are
            // refreshed.
            if (status == true)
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
                // The free-space and start-time readouts are refreshed only when the panel is
                // being locked for a running series.
                SetFreeSpaceOnDriveToMonitor(mediaPath);
                btnEnableRubberBand.ButtonOn = true;
                btnEnableAF.ButtonOn = false;
                SetStartTimeToMonitor(false);
                btnPause2.ButtonOn = false;
                btnPause.ButtonOn = false;
            }
            // Runs after all enables, so with no assigned jobs the start, pause, stop and
            // focus-map buttons are disabled whatever status was.
            EnableStartStopPauseIfJobAssigned();
        }
        /// <summary>
        /// Applies the live-mode rules. Start coordinates, manual adjustment and the drift GUI are
        /// always enabled, and the rubber band is the inverse of the other controls.
        /// </summary>
        private void EnableControlsIfScanLife(bool status)
        {
            EnablePredefinedTemplates(status);
            EnableAutoFocusControls(status);
            // true is passed on purpose, so stage positioning stays available whether or not live
            // mode is running.
            EnableStartCoordinates(true);
            EnableTemplateSettings(status);
            EnableManualAdjustment(true);
            EnableAssignButtons(status);
            EnableDriftCompGUI(true);
            EnablePumpControls2(status);
            EnableToolButtons(status);
            EnableLoopRepeat(status);
            EnablePlayLive(status);

            // The rubber-band buttons are enabled and shown on only when status is false, while
            // the template's own rubber band follows status. For example, status true disables the
            // buttons but enables the rubber band on the template.
            btnEnableRubberBand3.Enabled = !status;
            btnEnableRubberBand2.Enabled = !status;
            btnEnableRubberBand.Enabled = !status;
            btnEnableRubberBand3.ButtonOn = !status;
            btnEnableRubberBand2.ButtonOn = !status;
            btnEnableRubberBand.ButtonOn = !status;
            // The template's blinker and rubber band are always set to opposite states.
            scanningTemplate.EnableRubberBand = status;
            scanningTemplate.BlinkerEnabled = !status;
            // Runs after EnablePlayLive so that a template with no jobs keeps start and stop
            // disabled.
            EnableStartStopPauseIfJobAssigned();
            EnableStartStopPauseIfJobAssigned();
        }
        /// <summary>
        /// Stop and start buttons are set by EnablePause whatever the status. The pump controls
        /// follow status and the pump checkbox.
        /// </summary>
        private void EnableControlsIfPause(bool status)
        {
            EnablePause(status);
            EnablePumpControls2(status);
        }

        /// <summary>
        /// Sets the template to 48 × 32 wells, which gives 48 × 32 = 1536, matching the
        /// description, and spreads the same mosaic calibration to every well.
        /// </summary>
        private void btnWellPlate1536_Load()
        {
            #region Wellplate 1536
            System.Drawing.Font m_textFont = default(System.Drawing.Font);
            // Redraw is suspended so the size, count and spacing changes are applied together
            // before the template repaints once, when redraw is turned back on below.
            scanningTemplate.EnableControlRedraw = false;
            //well settings (mm)
            scanningTemplate.FixHeigthOfWell = 6;
            scanningTemplate.FixWidthOfWell = 6;
            // Count X is the column count and count Y the row count.
            scanningTemplate.CountOfWellsX = 48;
            scanningTemplate.CountOfWellsY = 32;
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eWellComputed;
            scanningTemplate.WellsDistanceX = 1;
            scanningTemplate.WellsDistanceY = 1;

            //font settings
            m_textFont = new Font("Arial", 12, FontStyle.Bold);
            scanningTemplate.TextFont = m_textFont;
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = false;

            //desciption
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 1536 wells";

            // Redraw comes back before the calibration values are written, so only the geometry
            // and text changes are batched.
            scanningTemplate.EnableControlRedraw = true;

            // isLoading is held true across all calibration calls so the value changes they cause
            // are marked as a load.
            isLoading = true;
            //scanField settings
            scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0 * MicronsToMeter);
            // The values are micron figures scaled by MicronsToMeter. End minus start matches the
            // width and height: 500 − 0 = 500 in each axis.
            scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 500 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 500 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 500 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 500 * MicronsToMeter);

            // Tiles overlap by 10 in each axis, and each single image is 200 square inside a 500
            // square mosaic, with no rotation.
            scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, 200 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, 200 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);

            isLoading = false;
            #endregion
        }
        /// <summary>
        /// Same sequence as the 1536 loader with 24 × 16 = 384 wells, larger wells and spacing, and
        /// a 1000 square mosaic of 400 square tiles.
        /// </summary>
        private void btnWellPlate384_Load()
        {
            #region Wellplate 384
            System.Drawing.Font m_textFont=default(System.Drawing.Font);
            scanningTemplate.EnableControlRedraw = false;
            //well settings (mm)
            scanningTemplate.FixHeigthOfWell = 25;
            scanningTemplate.FixWidthOfWell = 25;
            // 24 columns by 16 rows.
            scanningTemplate.CountOfWellsX = 24;
            scanningTemplate.CountOfWellsY = 16;
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eWellComputed;
            scanningTemplate.WellsDistanceX = 2;
            scanningTemplate.WellsDistanceY = 2;

            //font settings
            m_textFont = new Font("Arial", 12, FontStyle.Bold);
            scanningTemplate.TextFont = m_textFont;
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = false;

            //desciption
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 384 wells";

            scanningTemplate.EnableControlRedraw = true;

            isLoading = true;
            //scanField settings
            scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 1000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 1000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 1000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 1000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, 400 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, 400 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);

            isLoading = false;
            #endregion
        }
        /// <summary>
        /// Same sequence with 12 × 8 = 96 wells. The mosaic is 4000 square and tiles stay at 400
        /// with a 10 overlap.
        /// </summary>
        private void btnWellPlate96_Load()
        {
            #region Wellplate 96
            System.Drawing.Font m_textFont = default(System.Drawing.Font);
            scanningTemplate.EnableControlRedraw = false;
            //well settings (mm)
            scanningTemplate.FixHeigthOfWell = 50;
            scanningTemplate.FixWidthOfWell = 50;
            // 12 columns by 8 rows.
            scanningTemplate.CountOfWellsX = 12;
            scanningTemplate.CountOfWellsY = 8;
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eWellComputed;
            scanningTemplate.WellsDistanceX = 2;
            scanningTemplate.WellsDistanceY = 2;

            //font settings
            m_textFont = new Font("Arial", 12, FontStyle.Bold);
            scanningTemplate.TextFont = m_textFont;
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = false;

            //desciption
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 96 wells";

            scanningTemplate.EnableControlRedraw = true;

            isLoading = true;
            //scanField settings
            scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 4000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 4000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 4000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 4000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, 400 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, 400 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);

            isLoading = false;
            #endregion
        }
        /// <summary>
        /// Same sequence with 6 × 4 = 24 wells, a 5000 square mosaic and 500 square tiles.
        /// </summary>
        private void btnWellPlate24_Load()
        {
            #region Wellplate 24
            System.Drawing.Font m_textFont = default(System.Drawing.Font);
            scanningTemplate.EnableControlRedraw = false;
            //well settings (mm)
            scanningTemplate.FixHeigthOfWell = 100;
            scanningTemplate.FixWidthOfWell = 100;
            // 6 columns by 4 rows.
            scanningTemplate.CountOfWellsX = 6;
            scanningTemplate.CountOfWellsY = 4;
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eWellComputed;
            scanningTemplate.WellsDistanceX = 4;
            scanningTemplate.WellsDistanceY = 4;

            //font settings
            m_textFont = new Font("Arial", 12, FontStyle.Bold);
            scanningTemplate.TextFont = m_textFont;
            scanningTemplate.DrawText = true;
            // This layout turns FlipText on, unlike the 1536, 384 and 96 loaders.
            scanningTemplate.FlipText = true;

            //desciption
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate 24 wells";

            scanningTemplate.EnableControlRedraw = true;

            isLoading = true;
            //scanField settings
            scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 5000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 5000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 5000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 5000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, 500 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, 500 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);

            isLoading = false;
            #endregion
        }
        /// <summary>
        /// Lays out an 8-chamber slide as 2 × 4 = 8 chambers with non-square wells (112 high, 100
        /// wide) and a 500 × 625 mosaic of 100 square tiles.
        /// </summary>
        private void btnLabTEK8_Load()
        {
            #region  LabTEK Slide 8 Chamber
            System.Drawing.Font m_textFont = default(System.Drawing.Font);
            scanningTemplate.EnableControlRedraw = false;
            //well settings (mm)
            scanningTemplate.FixHeigthOfWell = 112;
            scanningTemplate.FixWidthOfWell = 100;
            // 2 columns by 4 rows.
            scanningTemplate.CountOfWellsX = 2;
            scanningTemplate.CountOfWellsY = 4;
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eWellComputed;
            scanningTemplate.WellsDistanceX = 2;
            scanningTemplate.WellsDistanceY = 2;

            //font settings
            m_textFont = new Font("Arial", 12, FontStyle.Bold);
            scanningTemplate.TextFont = m_textFont;
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = true;

            //desciption
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "LabTEK Slide 8 Chamber";

            scanningTemplate.EnableControlRedraw = true;

            isLoading = true;
            //scanField settings
            scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 500 * MicronsToMeter);
            // The Y end and the mosaic height are both 625 while X stays at 500, so the mosaic is
            // taller than it is wide, like the chamber.
            scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 625 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 500 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 625 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, 100 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, 100 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);

            isLoading = false;
            #endregion
        }
        /// <summary>
        /// A 4-chamber slide as a single column of 1 × 4 = 4 chambers, each twice as wide as in the
        /// 8-chamber layout (200 against 100), with a 1000 × 625 mosaic.
        /// </summary>
        private void btnLabTEK4_Load()
        {
            #region  LabTEK Slide 4 Chamber
            System.Drawing.Font m_textFont = default(System.Drawing.Font);
            scanningTemplate.EnableControlRedraw = false;
            //well settings (mm)
            scanningTemplate.FixHeigthOfWell = 112;
            scanningTemplate.FixWidthOfWell = 200;
            // One column by 4 rows.
            scanningTemplate.CountOfWellsX = 1;
            scanningTemplate.CountOfWellsY = 4;
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eWellComputed;
            scanningTemplate.WellsDistanceX = 2;
            scanningTemplate.WellsDistanceY = 2;

            //font settings
            m_textFont = new Font("Arial", 12, FontStyle.Bold);
            scanningTemplate.TextFont = m_textFont;
            scanningTemplate.DrawText = true;
            scanningTemplate.FlipText = true;

            //desciption
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "LabTEK Slide 4 Chamber";

            scanningTemplate.EnableControlRedraw = true;

            isLoading = true;
            //scanField settings
            scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 1000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 625 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 1000 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 625 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 10 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, 100 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, 100 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, 0);

            isLoading = false;
            #endregion
        }
    }
}
