/*
 * Drives the enabled, pressed and drawing state of the mosaic control's buttons as scanning moves
 * between idle, live, series and single modes, and handles the button clicks that change how the
 * scanning template is drawn, saved or loaded. OnScanStateChanged is the entry point: it stores
 * the new state, sets the template's scan status and monitor updating, then hands off to
 * EnableControlsIfScanSeries or EnableControlsIfScanLife, which call the smaller Enable helpers.
 * EnableStartStopPauseIfJobAssigned runs after those helpers, so start, stop, pause and focus-map
 * stay off while no job is assigned, whatever the helpers set. The helper region writes drive
 * space, estimated run time and scan start time to the monitor. Several click handlers switch off
 * EnableControlRedraw while they change template flags, then switch it back on before a single
 * Refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using EvvaTra.ScanningTemplate;
using EvvaTra;
using EvvaTra.Button;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;


using Button = EvvaTra.Button.Button;

namespace RenvaVel.MosaicApp1
{
    /// <summary>
    /// A UserControl based Mosaic Application
    /// </summary>
    public partial class MosaicApplication1 : System.Windows.Forms.UserControl
    {
        #region Private Methods


        /// <summary>
        /// Turns the four boundary buttons and the reset-mosaic-size button on or off together. On
        /// disable it also sets both learn-point buttons' text to white for the pressed and
        /// released states; on enable it leaves their colours as they are.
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
        /// Sets both groups of tool buttons (rubber band, autofocus mask, well-text flip, template
        /// save and load) in one call, so the paired controls on each panel stay in step.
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
        /// Locks or unlocks the loop count and the hour, minute and second repeat inputs that
        /// SetEstimatedRunTimeToMonitor reads.
        /// </summary>
        private void EnableLoopRepeat(bool status)
        {
            numCountLoops.Enabled = status;
            numTimeRepeatH.Enabled = status;
            numTimeRepeatM.Enabled = status;
            numTimeRepeatS.Enabled = status;
        }

        private void EnablePlayLive(bool status)
        {
            btnCreateFocusMap.Enabled = status;
            // Calibration can start only when calibration fields exist; with a count of zero the
            // button stays disabled even when status is true.
            if (scanningTemplate.TotalCountOfCalibrationFields == 0)
            {
                btnStartCalibration.Enabled = false;
            }
            else
            {
                btnStartCalibration.Enabled = status;
            }
            btnStart.Enabled = status;
            // Pause and stop are switched off here for every status value.
            btnPause.Enabled = false;
            btnStop.Enabled = false;
        }

        private void EnablePause(bool status)
        {
            // Sets the paused layout: both stop buttons are on, and start and calibration start
            // are off.
            btnStop.Enabled = true;
            btnStop2.Enabled = true;
            btnStart.Enabled = false;
            btnStartCalibration.Enabled = false;
        }

        private void EnableStartStopPauseIfJobAssigned()
        {
            // With one or more assigned jobs this changes nothing; with none it overrides whatever
            // the broader helpers enabled.
            if (scanningTemplate.TotalAssignedJobs == 0)
            {
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
                btnPause.Enabled = false;
                btnStop.Enabled = false;
            }
        }

        /// <summary>
        /// Called with true when scanning becomes idle and with false when a series or single scan
        /// starts. DisableButtonHandling forces status to true, so every control stays enabled even
        /// during a scan.
        /// </summary>
        private void EnableControlsIfScanSeries(bool status)
        {
            if (DisableButtonHandling) status = true;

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

            // On enable every toggle is released, so no button keeps a pressed look from the scan
            // that just ended.
            if (status)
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
                //Get free space on selected drive and write to monitor
                SetFreeSpaceOnDriveToMonitor(mediaPath);

                // When a scan starts, the rubber band button is shown pressed, the autofocus
                // button released, and the start time goes to the monitor in the day.month.year
                // form, after the drive space was written just above.
                btnEnableRubberBand.ButtonOn = true;
                btnEnableAF.ButtonOn = false;
                SetStartTimeToMonitor(false);


                btnPause2.ButtonOn = false;
                btnPause.ButtonOn = false;
            }

            // Must follow the helper calls above, because it may switch start and stop off again
            // when no jobs are assigned.
            EnableStartStopPauseIfJobAssigned();

            chkShowLiveJob.Enabled = status;
            if (status)
            {
                // The autofocus test is offered only while the live-job display is unchecked.
                btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
            }

            //Enable or disable some others
            btnResetMosaicSize.Enabled = status;
        }

        /// <summary>
        /// Called with false when live scanning starts. Start coordinates, manual adjustment and
        /// drift compensation are always enabled here, while the other groups follow status.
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

            // This runs after EnableToolButtons; the rubber band lines below then override the
            // enabled state that EnableToolButtons gave those buttons.
            EnablePlayLive(status);

            //Always disable this button while not scanning because actual scanning image will not be refreshed!
            btnEnableRubberBand3.Enabled = !status;
            btnEnableRubberBand2.Enabled = !status;
            btnEnableRubberBand.Enabled = !status;

            // The pressed state of each rubber band button mirrors its enabled state: with status
            // false both are true.
            btnEnableRubberBand3.ButtonOn = !status;
            btnEnableRubberBand2.ButtonOn = !status;
            btnEnableRubberBand.ButtonOn = !status;

            // With status false the template's rubber band is off and its blinker on. This is the
            // same pairing btnEnableRubberBand_Select sets when its button is pressed, so the
            // buttons and the drawing agree.
            scanningTemplate.EnableRubberBand = status;
            scanningTemplate.BlinkerEnabled = !status;

            EnableStartStopPauseIfJobAssigned();
            EnableStartStopPauseIfJobAssigned();
        }

        private void EnableControlsIfPause(bool status)
        {
            EnablePause(status);
            // Pump controls follow status alongside the paused button layout.
            EnablePumpControls2(status);
        }
        #endregion



        #region GUI Button Events

        /// <summary>
        /// Each of the eight preset loaders passes the template and isLoading by reference to a
        /// MatrixHelper loader for one plate or chamber layout. Because they are passed by
        /// reference, the helper can replace the template instance and change the loading flag.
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

        private void btnLabTEK1_Load()
        {
            MatrixHelper.MosaicLoad_LabTek_1Chamber_Template(ref scanningTemplate, ref isLoading);
        }


        /// <summary>
        /// Show the rubber band over the matrix
        /// </summary>
        /// <param name="sender"></param>
        private void btnEnableRubberBand_Select(Button sender)
        {
            // Redraw is held off while the two flags change, so the template paints once, at the
            // Refresh below, instead of once for each flag.
            scanningTemplate.EnableControlRedraw = false;
            bool buttonOn = sender.ButtonOn;

            // The button's state decides the mode. Released shows the rubber band and hides the
            // blinker; pressed does the reverse. After this handler the two are never on together.
            if (!buttonOn)
            {
                scanningTemplate.BlinkerEnabled = false;
                scanningTemplate.EnableRubberBand = true;
            }
            else
            {

                scanningTemplate.EnableRubberBand = false;
                scanningTemplate.BlinkerEnabled = true;
            }

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }


        /// <summary>
        /// Asks for a PNG path and saves the template drawing there. On cancel nothing is written.
        /// The dialog is disposed in both cases.
        /// </summary>
        private void btnSaveScreenShot_Select(Button sender)
        {
            SaveFileDialog saveFileDialogYESNO;
            saveFileDialogYESNO = new SaveFileDialog();

            saveFileDialogYESNO.DefaultExt = "txt";
            saveFileDialogYESNO.Filter = "Image Type PNG (*.png)|*.png" + "|All files (*.*)|*.*";
            saveFileDialogYESNO.AddExtension = true;
            saveFileDialogYESNO.RestoreDirectory = true;
            saveFileDialogYESNO.Title = "Where do you want to save the image file?";
            saveFileDialogYESNO.InitialDirectory = @"C:/";
            if (saveFileDialogYESNO.ShowDialog() == DialogResult.OK)
            {
                scanningTemplate.SaveAsImage(saveFileDialogYESNO.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }
            saveFileDialogYESNO.Dispose();
        }


        private void btnPrintTemplate_Select(Button sender)
        {
            scanningTemplate.Print();
        }


        private void btnSaveTemplate_Select(Button sender)
        {
            try
            {
                // The selected autofocus job name is turned into a job ID, and both are stored in
                // the template before saving. Any exception from this lookup is caught and
                // ignored, so the save still goes ahead.
                if (comboBoxAFJob.SelectedItem != null)
                {
                    scanningTemplate.AutofocusJobID = (int)scanningTemplate.GetJobID(comboBoxAFJob.SelectedItem.ToString());
                    scanningTemplate.SelectedAutofocusJobName = comboBoxAFJob.SelectedItem.ToString();
                }
            }
            catch (Exception) {}

            // Mouse input to the template is ignored while the dialog is open. Calibration field
            // counts are copied in first so they are part of the saved XML.
            scanningTemplate.IgnoreMouseEvents = true;
            CalibrationNumFieldsToScanningTemplate();
            scanningTemplate.SaveToXMLFileDialog();
            scanningTemplate.IgnoreMouseEvents = false;
        }

        private void btnLoadTemplate_Select(Button sender)
        {
            DialogResult dr;

            dr = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate, true);

            // Loading goes ahead only after the user confirms with Yes or OK.
            if (dr == DialogResult.Yes || dr == DialogResult.OK)
            {
                scanningTemplate.IgnoreMouseEvents = true;

                // isLoading stays true through the file dialog and InitControl. It is cleared only
                // after the toggles and overlays are reset.
                isLoading = true;

                scanningTemplate.LoadFromXMLFileDialog();
                InitControl();

                // After a load, the rubber band and autofocus toggles, the autofocus mask, LUT bar
                // and heat map overlays, and every preset plate button are reset. This way none of
                // them looks active for the loaded template.
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand3.ButtonOn = btnEnableRubberBand.ButtonOn = false;
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;

                scanningTemplate.EnableAutoFocusFieldMask = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
                scanningTemplate.EnableHeatMap = false;
                chkShowFocusMap.Checked = false;

                btnWellPlate1536.ButtonOn = btnWellPlate384.ButtonOn = btnWellPlate96.ButtonOn = btnWellPlate24.ButtonOn = false;
                btnLabTEK8.ButtonOn = btnLabTEK4.ButtonOn = btnLabTEK2.ButtonOn = btnLabTEK1.ButtonOn = false;
                scanningTemplate.IgnoreMouseEvents = false;

                isLoading = false;

                scanningTemplate.Refresh();
                // The template is refreshed, and a one-second wait follows before the autofocus
                // combo box is filled from it.
                scanningTemplate.WaitFor(1000);

                //================= Select the 1st AF job in ComboBox =============
                MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob, ref scanningTemplate);
            }
        }

        private void btnFlipWellText_Select(Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;
            bool buttonOn = sender.ButtonOn;

            // Released draws the well text normally; pressed flips it. It uses the same
            // single-refresh pattern as the rubber band handler.
            if (!buttonOn)
            {
                scanningTemplate.FlipText = false;
            }
            else
            {
                scanningTemplate.FlipText = true;
            }

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }

        private void btnDrawStyle_Select(Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;

            // Changing the field shape also hides the autofocus mask and releases its button.
            // After that, released selects round fields and pressed selects rectangular ones.
            scanningTemplate.EnableAutoFocusFieldMask = false;
            btnEnableAF.ButtonOn = false;

            bool buttonOn = sender.ButtonOn;
            if (!buttonOn)
            {
                scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.ROUND;
            }
            else
            {
                scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.RECT;
            }

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }

        private void btnEnableAF_Select(Button sender)
        {
            // The template's autofocus mask follows the button's pressed state directly.
            bool show = sender.ButtonOn;

            if (show)
            {
                scanningTemplate.EnableAutoFocusFieldMask = true;
            }
            else
            {
                scanningTemplate.EnableAutoFocusFieldMask = false;
            }
        }
        #endregion



        #region Helper

        /// <summary>
        /// Reads the space of the drive at the root of the given media path, shows the total in
        /// megabytes on the monitor, and colours the disk-space field by comparing a megabyte
        /// figure with the template's LowMemoryWarnLimit. Any exception is written to the console
        /// and passed to the template's log event.
        /// </summary>
        [Author("Chris Walker", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {
            try
            {
                FSDriveSpace driveSpace = new FSDriveSpace();
                RenvaDex fStr = new RenvaDex();
                string roothPathName = Path.GetPathRoot(theMediaPath);
                ulong freeBytesAvailable = 0;
                ulong totalNumberOfBytes = 0;
                ulong totalNumberOfFreeBytes = 0;

                driveSpace.GetDriveSpace(roothPathName, ref freeBytesAvailable, ref totalNumberOfBytes, ref totalNumberOfFreeBytes);

                string spaceMB = fStr.ByteToMegaByte((long)totalNumberOfBytes, "#,###.##");
                monitor.ValueSpaceOnDisc = string.Format("{0} MB", spaceMB);

                // Integer division by 1048576 (1024 × 1024) gives whole megabytes. For example,
                // 5,368,709,120 bytes becomes 5120.
                long freeMB = (long)totalNumberOfBytes / 1048576;

                long warningLimitMB = scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;

                // Below the limit the field turns yellow on pink. Otherwise it copies the colours
                // of the field-count display so both look alike.
                if (freeMB < warningLimitMB)
                {
                    monitor.SpaceOnDisc.TextValueColor = Color.Yellow;
                    monitor.SpaceOnDisc.BackColor = Color.Pink;
                }
                else
                {
                    monitor.SpaceOnDisc.TextValueColor = monitor.TotalCountOfFields.TextValueColor;
                    monitor.SpaceOnDisc.BackColor = monitor.TotalCountOfFields.BackColor;
                }
                monitor.SpaceOnDisc.Refresh();
            }
            catch (Exception er)
            {
                Console.WriteLine(er);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eException, "SetFreeSpaceOnDriveToMonitor", er, new StackTrace(true));
            }
        }

        [Author("Chris Walker", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetEstimatedRunTimeToMonitor()
        {
            // Estimated run time is loop count × repeat interval. For example, 10 loops at 0h 1m
            // 30s gives deltaSec 90 and 900 seconds in total, shown as "00d 00h 15m 00s".
            int counts = (int)numCountLoops.Value;
            // The numeric inputs hold decimals. The interval is summed in seconds first and then
            // cast to int.
            int deltaSec = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            int totalSeconds = counts * deltaSec;

            // Days are printed in full, while hours, minutes and seconds wrap within their unit.
            // For example, 90000 seconds shows as "01d 01h 00m 00s".
            TimeSpan t = TimeSpan.FromSeconds(totalSeconds);

            int totalDays = t.Days;
            int totalHours = t.Hours;
            int totalMinutes = t.Minutes;
            int totalSeconds2 = t.Seconds;

            string runTime = String.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s",
                                            totalDays,
                                            totalHours,
                                            totalMinutes,
                                            totalSeconds2);

            monitor.ValueEstimatedRunTime = runTime;
        }

        /// <param name="asUniversalTime">true = uses time in format: 2008-02-01T00:15:00, false = uses standard 01.02.2008  |  00:15:00</param>
        [Author("Chris Walker", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetStartTimeToMonitor(bool asUniversalTime)
        {
            // Both layouts come from one reading of the local clock and differ only in layout.
            // Each field is padded to two digits and the year to four.
            DateTime selJobScanStartDate = DateTime.Now;

            int day = selJobScanStartDate.Day;
            int month = selJobScanStartDate.Month;
            int year = selJobScanStartDate.Year;
            int hour = selJobScanStartDate.Hour;
            int minute = selJobScanStartDate.Minute;
            int second = selJobScanStartDate.Second;
            string timestamp = string.Format("{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}", year, month, day, hour, minute, second);
            string timestamp2 = string.Format("{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}", day, month, year, hour, minute, second);

            monitor.ValueStartTimeOfScan = asUniversalTime ? timestamp : timestamp2;
        }

        /// <summary>
        /// This value is used to enabled/disable start button
        /// while scanning or at scanservice initialization (count=0)
        /// </summary>
        /// <param name="count"></param>
        [Author("Chris Walker", Version = 1, Date = "30.07.2009")]
        [IsTested]
        private void CurrentAssignedJobs(int count)
        {
            // Ignored unless scanning is idle, so a change in job count during a scan cannot
            // re-enable start.
            if (curScanState != EScanState.eScanIdle)
                return;

            // When idle, start and focus-map are enabled exactly when the count is not zero.
            if (count == 0)
            {
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
            }
            else
            {
                btnCreateFocusMap.Enabled = true;
                btnStart.Enabled = true;
            }
        }


        /// <summary>
        /// Entry point for scan state changes. curScanState is updated first so that
        /// CurrentAssignedJobs checks against the new state. Idle maps the template status to
        /// stopped, live to running, series to RunningS and single to RunningL. Monitor updating
        /// stays on for idle and live and is off for series and single.
        /// </summary>
        public void OnScanStateChanged(EScanState scanstate)
        {
            //safe last scan state
            curScanState = scanstate;

            //if OFF set some flags to on, are equal GUI after first program start or after AF series ends
            if (scanstate == EScanState.eScanIdle)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eScanStopped;
                monitor.MonitorUpdateEnabled = true;

                // Idle restores all controls, then sets the template to rubber band on and blinker
                // off, with every rubber band and autofocus button released and the mask hidden.
                EnableControlsIfScanSeries(true);

                scanningTemplate.EnableRubberBand = true;
                scanningTemplate.BlinkerEnabled = false;

                btnEnableRubberBand3.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;

                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;

                // The heat map and LUT bar are switched on here only when the box is checked; when
                // it is unchecked they keep their current state.
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }

                //If a autofocus job exist and STOP button is NOT pressed?
                if (autoStartAfterAFFlagSet && !userSetSTOPCommand)
                {
                    // The flag is cleared before the two-second wait and the start call, so the
                    // automatic start happens only once. userSetSTOPCommand is reset on every idle
                    // transition, so a stop holds back only the next automatic start.
                    autoStartAfterAFFlagSet = false;
                    scanningTemplate.WaitFor(2000);
                    OnStartStopPause(btnStart, null);
                }
                userSetSTOPCommand = false;
            }


            //if LIVE I)
            if (scanstate == EScanState.eScanContinuous)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eScanRunning;
                monitor.MonitorUpdateEnabled = true;

                // Live scanning passes false. Presets, template settings and tools are locked, and
                // all three live buttons are shown pressed.
                EnableControlsIfScanLife(false);
                btnLive3.ButtonOn = true;
                btnLive2.ButtonOn = true;
                btnLive.ButtonOn = true;
            }


            //if SERIES I)
            if (scanstate == EScanState.eScanSeries)
            {
                // Series and single scans use the same control layout and differ only in the
                // template status they set.
                scanningTemplate.ScanStatus = ESCANSTATE.eScanRunningS;
                monitor.MonitorUpdateEnabled = false;

                EnableControlsIfScanSeries(false);
            }


            //if SINGLE I)
            if (scanstate == EScanState.eScanSingle)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eScanRunningL;
                monitor.MonitorUpdateEnabled = false;

                EnableControlsIfScanSeries(false);
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base UserControl clean up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
