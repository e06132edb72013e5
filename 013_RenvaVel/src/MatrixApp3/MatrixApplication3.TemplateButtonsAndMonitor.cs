/*
 * Switches the control's buttons, template view and monitor panel between idle, live and series
 * scanning, and fills the monitor with run-time, start-time and disk-space readouts.
 * OnScanStateChanged is the entry point: it records the new state in curScanState, sets the
 * template's scan status and calls EnableControlsIfScanSeries or EnableControlsIfScanLife to
 * enable or disable control groups and reset toggle buttons. The loop count, repeat time and total
 * run time spinners are kept consistent by SetCountOfLoops and SetTotalRunTime, which compute each
 * from the others. Button handlers turn toggle states into scanningTemplate flags, load preset
 * well-plate and chamber layouts, and save, load, print or capture the template.
 */
#region Using directives

using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;


#endregion

namespace RenvaVel.MatrixApp3
{
    public partial class MatrixApplication3 : UserControl
    {
        #region Controls manage

        #region EnableControlsIfScanSeries
        /// <summary>
        /// Enables or disables the control groups for a series or single scan; true means idle and
        /// the controls usable, false means a scan is running. Both branches reset the toggle
        /// buttons and then re-apply the rubber band state through btnEnableRubberBand_Select, so
        /// the template flags match the buttons.
        /// </summary>
        private void EnableControlsIfScanSeries(bool status)
        {
            // When button handling is disabled, the controls are always treated as idle and
            // enabled, whatever the caller passed.
            if (DisableButtonHandling == true)
            {
                status = true;
            }

            EnablePlayPauseStopAutofocus(status);
            EnablePredefinedTemplates(status);
            EnableAutoFocusControls(status);
            EnableTrackingControls2(status);
            EnableStartCoordinates(status);
            EnableTemplateSettings(status);
            EnableManualAdjustment(status);
            EnableAssignButtons(status);
            EnablePumpControls2(status);
            EnableDriftCompGUI(status);
            EnableToolButtons(status);
            EnableLoopRepeat(status);
            EnableTracking(status);

            // Idle: every toggle is switched off, and because the rubber band select handler
            // inverts ButtonOn, the rubber band is turned on and the blinker off.
            if (status == true)
            {
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand_Select(btnEnableRubberBand);

                btnCreateFocusMap.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                btnEnableAF.ButtonOn = false;

                btnPause.ButtonOn = false;
                btnStart.ButtonOn = false;
                btnLive2.ButtonOn = false;
                btnLive.ButtonOn = false;
                btnStop.ButtonOn = false;
            }
            else
            {
                // Scan starting: disk space and the start time are refreshed on the monitor, and
                // the rubber band buttons are set on, so the select handler turns the rubber band
                // off and the blinker on.
                SetFreeSpaceOnDriveToMonitor(mediaPath);
                btnEnableRubberBand2.ButtonOn = true;
                btnEnableRubberBand.ButtonOn = true;
                btnEnableRubberBand_Select(btnEnableRubberBand);

                btnEnableAF2.ButtonOn = false;
                btnEnableAF.ButtonOn = false;
                // False selects the day.month.year layout for the start time.
                SetStartTimeToMonitor(false);

                btnPause.ButtonOn = false;

            }
            // Runs after the toggles are reset so the start, stop and pause buttons reflect
            // whether a job is assigned.
            EnableStartStopPauseIfJobAssigned();
            chkShowLiveJob.Enabled = status;

            {
                // The test autofocus button is enabled only when the live job view is unchecked,
                // and only on the idle path; while scanning it keeps its current state.
                if (status == true)
                {
                    btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
                }
            }
        }
        #endregion EnableControlsIfScanSeries

        #region EnableControlsIfScanLife
        /// <summary>
        /// Sets up the controls for continuous live scanning; OnScanStateChanged calls it with
        /// false when live scanning starts. Start coordinates, manual adjustment and drift
        /// compensation stay enabled whatever the status, so they can be used during live view.
        /// </summary>
        private void EnableControlsIfScanLife(bool status)
        {
            EnablePredefinedTemplates(status);
            EnableAutoFocusControls(status);
            EnableTrackingControls2(status);
            EnableStartCoordinates(true);
            EnableTemplateSettings(status);
            EnableManualAdjustment(true);
            EnablePumpControls2(status);
            EnableAssignButtons(status);
            EnableDriftCompGUI(true);
            EnableToolButtons(status);

            EnableLoopRepeat(status);
            EnablePlayLive(status);

            // The rubber band buttons always stay clickable; their on state is the inverse of
            // status, so with status false they are on, the rubber band is off and the blinker is
            // on.
            btnEnableRubberBand2.Enabled = true;
            btnEnableRubberBand.Enabled = true;
            btnEnableRubberBand2.ButtonOn = !status;
            btnEnableRubberBand.ButtonOn = !status;
            scanningTemplate.EnableRubberBand = status;
            scanningTemplate.BlinkerEnabled = !status;

            // The select handler reads the ButtonOn values just set and applies the same rubber
            // band and blinker flags with a single redraw.
            btnEnableRubberBand_Select(btnEnableRubberBand);

            EnableStartStopPauseIfJobAssigned();
            EnableTracking(status);
        }
        #endregion EnableControlsIfScanLife

        #region EnableControlsIfPause
        /// <summary>
        /// Pause mode toggles only the pause, tracking and pump groups and leaves the other
        /// controls as they are.
        /// </summary>
        private void EnableControlsIfPause(bool status)
        {
            EnablePause(status);
            EnableTrackingControls2(status);
            EnablePumpControls2(status);
        }
        #endregion EnableControlsIfPause
        #endregion Controls manage

        #region WellPlate1536
        /// <summary>
        /// Match1536 template load for FSScanDesignPanel
        /// </summary>
        private void btnWellPlate1536_Load()
        {
            // The template is passed by reference, so the helper can replace scanningTemplate with
            // a newly built layout for this application.
            MatrixHelper.MatrixLoad_WellPlate1536_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion WellPlate1536

        #region WellPlate384
        /// <summary>
        /// Match384 template load for FSScanDesignPanel
        /// </summary>
        private void btnWellPlate384_Load()
        {
            // Same helper pattern as the other preset loaders, passing the 384-well preset for
            // this application.
            MatrixHelper.MatrixLoad_WellPlate384_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion WellPlate384

        #region WellPlate96
        /// <summary>
        /// Match96 template load for FSScanDesignPanel
        /// </summary>
        private void btnWellPlate96_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate96_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion WellPlate96

        #region WellPlate24
        /// <summary>
        /// Match24 template load for FSScanDesignPanel
        /// </summary>
        private void btnWellPlate24_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate24_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion WellPlate24

        #region LabTek8
        /// <summary>
        /// LabTek8 chamber template load for FSScanDesignPanel
        /// </summary>
        private void btnLabTEK8_Load()
        {
            // Chamber slide presets use the same pattern with the 8-chamber layout.
            MatrixHelper.MatrixLoad_LabTek_8Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion LabTek8

        #region LabTek4
        /// <summary>
        /// LabTek4 chamber template load for FSScanDesignPanel
        /// </summary>
        private void btnLabTEK4_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_4Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion LabTek4

        #region LabTek2
        /// <summary>
        /// LabTek2 chamber template load for FSScanDesignPanel
        /// </summary>
        private void btnLabTEK2_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_2Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion LabTek2

        #region LabTek1
        /// <summary>
        /// LabTek1 chamber template load for FSScanDesignPanel
        /// </summary>
        private void btnLabTEK1_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_1Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication3);
        }
        #endregion LabTek1

        #region btnEnableRubberBand_Select/Deselect
        /// <summary>
        /// Enable the rubber band on FSScanDesignPanel
        /// </summary>
        private void btnEnableRubberBand_Select(EvvaTra.Button.Button sender)
        {
            // Redraw is suspended while the two flags change and resumed before Refresh, so the
            // view is repainted once with the final state.
            scanningTemplate.EnableControlRedraw = false;
            bool status = sender.ButtonOn;
            // The button state is inverted: with the button off, rubber band selection is active
            // and the blinker is hidden; with it on, the reverse.
            if (!(status))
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
        #endregion btnEnableRubberBand_Select/Deselect

        #region btnSaveScreenShot_Select
        /// <summary>
        /// Save current screenshot of MatrixApplication
        /// </summary>
        private void btnSaveScreenShot_Select(EvvaTra.Button.Button sender)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*";
            saveFileDialog.AddExtension = true;
            saveFileDialog.RestoreDirectory = true;
            saveFileDialog.Title = "Where do you want to save the image file?";
            saveFileDialog.InitialDirectory = "C:/";

            // The template is written as a PNG only when the user confirms; cancelling writes
            // nothing, and the dialog is disposed on both paths.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                scanningTemplate.SaveAsImage(saveFileDialog.FileName, ImageFormat.Png);
            }
            saveFileDialog.Dispose();
        }
        #endregion btnSaveScreenShot_Select

        #region btnPrintTemplate_Select
        /// <summary>
        /// Print the MatrixApplication
        /// </summary>
        private void btnPrintTemplate_Select(EvvaTra.Button.Button sender)
        {
            scanningTemplate.Print();
        }
        #endregion btnPrintTemplate_Select

        #region btnSaveTemplate_Select
        /// <summary>
        /// Show Save dialog for ScanningTemplate definition file
        /// </summary>
        private void btnSaveTemplate_Select(EvvaTra.Button.Button sender)
        {
            // The selected tracking and autofocus jobs are copied into the template so they are
            // saved with it. Any failure during the job lookup is swallowed, so the save dialog
            // still opens and the job fields keep their earlier values.
            try
            {
                if (comboBoxTrackingJob.SelectedItem != null)
                {
                    scanningTemplate.TrackingJobID = (int)scanningTemplate.GetJobID(comboBoxTrackingJob.SelectedItem.ToString());
                    scanningTemplate.SelectedTrackJobName = comboBoxTrackingJob.SelectedItem.ToString();
                }
                if (comboBoxAFJob.SelectedItem != null)
                {
                    scanningTemplate.AutofocusJobID = (int)scanningTemplate.GetJobID(comboBoxAFJob.SelectedItem.ToString());
                    scanningTemplate.SelectedAutofocusJobName = comboBoxAFJob.SelectedItem.ToString();
                }
            }
            catch (Exception)
            {
            }
            scanningTemplate.SaveToXMLFileDialog();
        }
        #endregion btnSaveTemplate_Select

        #region btnLoadTemplate_Select
        /// <summary>
        /// Load ScanningTemplate definition file from XML definition file
        /// </summary>
        private void btnLoadTemplate_Select(EvvaTra.Button.Button sender)
        {
            // Loading replaces the current template, so the user is asked first; both Yes and OK
            // are accepted as confirmation.
            DialogResult dr = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate, true);
            if (dr == DialogResult.Yes || dr == DialogResult.OK)
            {
                // isLoading stays set until the controls have been reinitialised and all buttons
                // reset; the template's own IsLoading flag covers only the InitControl call.
                isLoading = true;
                scanningTemplate.LoadFromXMLFileDialog();
                scanningTemplate.IsLoading = true;
                InitControl();
                scanningTemplate.IsLoading = false;
                // A freshly loaded template starts with rubber band, autofocus mask, LUT bar and
                // heat map switched off, and the focus map checkbox cleared to match.
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn = false;
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
                scanningTemplate.EnableHeatMap = false;
                chkShowFocusMap.Checked = false;

                // The loaded file need not match any preset, so every well-plate and chamber
                // preset button is switched off.
                btnWellPlate1536.ButtonOn = btnWellPlate384.ButtonOn = btnWellPlate96.ButtonOn = btnWellPlate24.ButtonOn = false;
                btnLabTEK8.ButtonOn = btnLabTEK4.ButtonOn = btnLabTEK2.ButtonOn = btnLabTEK1.ButtonOn = false;
                isLoading = false;
                scanningTemplate.Refresh();
                // After a one-second wait, the tracking and autofocus combo boxes are set to the
                // jobs the loaded template holds.
                scanningTemplate.WaitFor(1000);
                MatrixHelper.SelectTrackingJobInComboBox(ref comboBoxTrackingJob, ref scanningTemplate);
                MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob, ref scanningTemplate);
            }
        }
        #endregion btnLoadTemplate_Select

        #region btnFlipWellText_Select
        /// <summary>
        /// Enable/Disable the flipping string on the selected wells
        /// </summary>
        private void btnFlipWellText_Select(EvvaTra.Button.Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;
            // FlipText simply follows the button state; redraw is suspended around the change, as
            // in the other toggle handlers.
            bool status = sender.ButtonOn;
            if (!(status))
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
        #endregion btnFlipWellText_Select

        #region btnDrawStyle_Select
        /// <summary>
        /// Select the style for drawing the view or changing the style
        /// </summary>
        private void btnDrawStyle_Select(EvvaTra.Button.Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;
            // Changing the draw style switches the autofocus mask and its button off before the
            // shape is changed.
            scanningTemplate.EnableAutoFocusFieldMask = false;
            btnEnableAF.ButtonOn = false;

            bool status = sender.ButtonOn;
            // Button off draws fields as rectangular shapes; button on draws them as rectangular
            // masks.
            if (!(status))
            {
                scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eRectangularShape;
            }
            else
            {
                scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eRectangularMask;
            }
            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }
        #endregion btnDrawStyle_Select

        #region btnEnableAF_Select/Deselect
        /// <summary>
        /// Enable the mask for autofocus
        /// </summary>
        private void btnEnableAF_Select(EvvaTra.Button.Button sender)
        {
            // The autofocus field mask follows the button state directly.
            if (sender.ButtonOn)
            {
                scanningTemplate.EnableAutoFocusFieldMask = true;
            }
            else
            {
                scanningTemplate.EnableAutoFocusFieldMask = false;
            }
        }
        #endregion btnEnableAF_Select

        #region SetEstimatedRestTimeToMonitor
        /// <summary>
        /// Set the estimated rest time for monitoring
        /// </summary>
        [Author("John Doe", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetEstimatedRestTimeToMonitor()
        {
            // Estimated run time is loop count times repeat time in seconds; the decimal loop
            // count is truncated to an int. Example: 10 loops with a repeat of 2h 30m 0s = 9000 s
            // gives 90000 s, which TimeSpan splits into 1 day 1 hour, shown as "01d 01h 00m 00s".
            int countOfLoops = (int)numCountLoops.Value;
            int repeatTime =
                (int)((numTimeRepeatH.Value * 3600) +
                      (numTimeRepeatM.Value * 60) +
                      (numTimeRepeatS.Value));

            int timeInSeconds = countOfLoops*repeatTime;
            TimeSpan timeSpan = TimeSpan.FromSeconds(timeInSeconds);

            int days = timeSpan.Days;
            int hours = timeSpan.Hours;
            int minutes = timeSpan.Minutes;
            int seconds = timeSpan.Seconds;

            // The #00 format pads each part to at least two digits.
            string est_run_time =
                string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s",
                              days, hours, minutes, seconds);
            monitor.ValueEstimatedRunTime = est_run_time;
        }

        #endregion

        #region SetFreeSpaceOnDrive
        /// <summary>
        /// Set the current space on the drive to monitor
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "13.06.2009")]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {
            try
            {
                // The drive root is taken from the media path, so the query covers the whole drive
                // the media folder is on.
                FSDriveSpace driveSpace = new FSDriveSpace();
                RenvaDex stringConvert = new RenvaDex();

                string drive = Path.GetPathRoot(theMediaPath);

                ulong lpSectorsPerCluster = 0;
                ulong lpBytesPerSector = 0;
                ulong lpNumberOfFreeClusters = 0;

                driveSpace.GetDriveSpace(drive, ref lpSectorsPerCluster, ref lpBytesPerSector, ref lpNumberOfFreeClusters);

                string spaceOnDisc_MB = stringConvert.ByteToMegaByte((long)lpBytesPerSector, "#,###.##");
                monitor.ValueSpaceOnDisc = string.Format("{0} MB", spaceOnDisc_MB);

                // The value is turned into whole megabytes by integer division by 1048576 and
                // compared with the system's low-memory limit, so 524288000 bytes gives 500 MB.
                // Below the limit the readout turns yellow on pink; otherwise it copies the
                // colours of the total-field-count readout, so the warning is cleared once the
                // value is back above the limit.
                long spaceInMb = ((long) lpBytesPerSector)/1048576L;

                long currentLowWarnLimit = scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;

                if (spaceInMb < currentLowWarnLimit)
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
            catch (Exception ex)
            {
                // Errors are written to the console and logged at error level with a stack trace,
                // and the monitor keeps its previous readout.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eERROR, "SetFreeSpaceOnDriveToMonitor", ex, new StackTrace(0, true));
            }

        }
        #endregion

        #region CheckAdjustedRepeatTimeValue
        /// <summary>
        /// Check the minimum time base for loops
        /// </summary>
        [Author("John Doe", Version = 1, Date = "04.07.2009")]
        [IsTested]
        public void CheckAdjustedRepeatTimeValue(int actuallyTimeNeedForOneLoop)
        {
        }
        #endregion

        #region SetTotalRunTime
        /// <summary>
        /// Set the total run time to the monitoring
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "04.07.2009")]
        private void SetTotalRunTimeToMonitor()
        {
            // Total run time from the three spinners in seconds, shown in the same padded
            // day/hour/minute/second layout; 30h 0m 0s = 108000 s is shown as "01d 06h 00m 00s".
            int timeInSeconds =
                (int)((numTotalRunTimeH.Value * 3600) +
                      (numTotalRunTimeM.Value * 60) +
                      (numTotalRunTimeS.Value));
            TimeSpan timeSpan = TimeSpan.FromSeconds(timeInSeconds);

            int days = timeSpan.Days;
            int hours = timeSpan.Hours;
            int minutes = timeSpan.Minutes;
            int seconds = timeSpan.Seconds;

            string est_run_time =
                string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s",
                              days, hours, minutes, seconds);
            monitor.ValueTotalRunTime = est_run_time;
        }

        #endregion

        #region SetStartTimeToMonitor
        /// <summary>
        /// Set the current start time to the monitoring
        /// </summary>
        [Author("John Doe", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetStartTimeToMonitor(bool asUniversalTime)
        {
            // Both strings are built from local time; the flag only chooses the layout:
            // year-month-dayThour:minute:second, or day.month.year followed by the time after a
            // bar.
            DateTime now = DateTime.Now;
            int day = now.Day;
            int month = now.Month;
            int year = now.Year;
            int hour = now.Hour;
            int minute = now.Minute;
            int second = now.Second;
            string dtUniversal =
                string.Format("{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}",
                               year, month, day, hour, minute, second);
            string dt =
                string.Format("{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}",
                               day, month, year, hour, minute, second);

            monitor.ValueStartTimeOfScan = asUniversalTime ? dtUniversal : dt;
        }
        #endregion

        #region CurrentAssignedJobs
        [IsTested]
        [Author("John Doe", Version = 1, Date = "13.06.2009")]
        private void CurrentAssignedJobs(int count)
        {
            // Only acts while idle, so a running scan's button states are left alone.
            if(curScanState != EScanState.eScanIdle)
            {
                return;
            }

            // With no assigned jobs, starting a scan and creating a focus map are both disabled.
            if (count == 0)
            {
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
                return;
            }
            btnCreateFocusMap.Enabled = true;
            btnStart.Enabled = true;
        }
        #endregion

        #region SetCountOfLoops
        /// <summary>
        /// Compute the cycle loop time depend on the estimated rest time and loop count (repeat time)
        /// </summary>
        [Author("John Doe", Version = 1, Date = "04.07.2009")]
        [IsTested]
        private void SetCountOfLoops()
        {
            // Derives the loop count from total run time divided by repeat time, and falls back to
            // SetTotalRunTime when fewer than one loop fits.
            decimal totalEstRestTime =
                (decimal)((numTotalRunTimeH.Value * 3600) +
                          (numTotalRunTimeM.Value * 60) +
                          (numTotalRunTimeS.Value));

            decimal timeBetweenLoops = (decimal)(int)(numTimeRepeatH.Value * 3600) + (numTimeRepeatM.Value * 60) + numTimeRepeatS.Value;
            // The helper is given 15 as a minimal repeat time and gets the three spinners by
            // reference, so the repeat time is read again afterwards and the division uses
            // whatever the spinners hold then.
            MatrixHelper.SetMinimalRepeatTime(ref numTimeRepeatH, ref numTimeRepeatM, ref numTimeRepeatS, 15);
            timeBetweenLoops = (decimal)(int)(numTimeRepeatH.Value * 3600) + (numTimeRepeatM.Value * 60) + numTimeRepeatS.Value;
            // Example: a total of 1h 0m 0s = 3600 s with a repeat of 5m = 300 s gives 12.00 loops;
            // a repeat of 2h = 7200 s gives 0.50.
            decimal cloops = Math.Round(totalEstRestTime / timeBetweenLoops, 2);

            // The maximum is raised before Value is assigned, because NumericUpDown throws when
            // Value exceeds Maximum.
            if (cloops > numCountLoops.Maximum)
            {
                numCountLoops.Maximum = cloops + 1;
            }

            // With fewer than one loop the loop count stays unchanged, and the total run time is
            // recomputed from it instead.
            if (cloops < 1)
            {
                SetTotalRunTime();
                return;
            }

            numCountLoops.Value = cloops;
        }
        #endregion SetCountOfLoops

        #region SetTotalRunTime
        /// <summary>
        /// Compute the estimated rest time depend on the loop count and repeat time
        /// </summary>
        [Author("John Doe", Version = 1, Date = "04.07.2009")]
        [IsTested]
        private void SetTotalRunTime()
        {
            // Reverse of SetCountOfLoops: total time = loop count times repeat time, written back
            // into the total-time spinners. Days are folded into hours, so 30 loops of 3600 s =
            // 108000 s gives 1 day 6 hours, written as 30 h 0 m 0 s.
            int countOfLoops = (int)numCountLoops.Value;
            int repeatTime =
                (int)((numTimeRepeatH.Value * 3600) +
                      (numTimeRepeatM.Value * 60) +
                      (numTimeRepeatS.Value));

            int timeInSeconds = countOfLoops * repeatTime;
            TimeSpan timeSpan = TimeSpan.FromSeconds(timeInSeconds);

            int days = timeSpan.Days;
            int hours = timeSpan.Hours;
            int minutes = timeSpan.Minutes;
            int seconds = timeSpan.Seconds;

            int totalHours = ((days * 24) + hours);

            // The hours spinner's maximum is raised with 12 hours of headroom before Value is set,
            // so that NumericUpDown does not throw; with 30 hours and a smaller maximum, it
            // becomes 42.
            if (numTotalRunTimeH.Maximum < totalHours)
            {
                numTotalRunTimeH.Maximum = totalHours + 12;
            }
            numTotalRunTimeH.Value = totalHours;
            numTotalRunTimeM.Value = minutes;
            numTotalRunTimeS.Value = seconds;
        }
        #endregion SetTotalRunTime

        #region ComputeNewScanMatrixFieldPositionsInWell
        /// <summary>
        /// Compute the new AF positions depends on the starting position and scanfield size
        /// </summary>
        [Author("John Doe", Version = 1, Date = "11.07.2009")]
        [IsTested]
        public void ComputeNewScanMatrixFieldPositionsInWell()
        {
            // Scan field positions are computed for the well under the blinker, from the start
            // point spinners and the stage distance between fields.
            int cw_x = scanningTemplate.BlinkerField.WellX;
            int cw_y = scanningTemplate.BlinkerField.WellY;
            double fx = scanningTemplate.ScanFieldStageDistanceX;
            double fy = scanningTemplate.ScanFieldStageDistanceY;
            double x1 = (double)numStartPtX2.Value;
            double y1 = (double)numStartPtY2.Value;
            // Well indices are passed minus one, so well column 1 reaches the template method as
            // 0.
            scanningTemplate.MatrixComputeScanMatrixFieldPositionsInWell(x1, y1, fx, fy, (cw_x - 1), (cw_y - 1));
        }
        #endregion

        #region OnScanStateChanged
        ///<summary>
        ///Updates the buttons for the physical MatrixView</summary>
        public void OnScanStateChanged(EScanState scanstate)
        {
            // The state is stored first so that CurrentAssignedJobs and other handlers called from
            // here see the new state.
            curScanState = scanstate;

            // Each state is handled in its own if; a state not listed here only updates
            // curScanState.
            if (scanstate == EScanState.eScanIdle)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCANSTATE_IDLE;
                monitor.MonitorUpdateEnabled = true;
                EnableControlsIfScanSeries(true);
                scanningTemplate.EnableRubberBand = true;
                scanningTemplate.BlinkerEnabled = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                chkEnableTracking.Enabled = true;

                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;

                // The heat map and LUT bar are switched on when the focus map checkbox is checked;
                // when it is unchecked they are left as they were.
                if(chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }

                // If a start after autofocus was requested and the user did not press stop, the
                // flag is cleared, and the series is started after a two-second wait by sending a
                // start click.
                if (autoStartAfterAFFlagSet && (userSetSTOPCommand == false))
                {
                    autoStartAfterAFFlagSet = false;
                    scanningTemplate.WaitFor(2000);
                    OnStartStopPause(btnStart, null);
                }
                MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
                // The stop marker is cleared at every return to idle, so it only affects the next
                // auto-start check.
                userSetSTOPCommand = false;

            }
            // Live scanning keeps monitor updates running and shows the live buttons as on;
            // tracking cannot be switched while live.
            if (scanstate == EScanState.eScanContinuous)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCANSTATE_LIVE;
                monitor.MonitorUpdateEnabled = true;
                EnableControlsIfScanLife(false);
                btnLive2.ButtonOn = true;
                btnLive.ButtonOn = true;
                chkEnableTracking.Enabled = false;
            }
            // Series and single scans pause monitor updates and lock the controls through
            // EnableControlsIfScanSeries(false).
            if (scanstate == EScanState.eScanSeries)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCANSTATE_SERIES;
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
            }
            if (scanstate == EScanState.eScanSingle)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCANSTATE_SINGLE;
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer-created components only when disposing is true, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
