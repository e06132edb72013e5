/*
 * Drives the monitor panel and the run-time and loop-count fields of the matrix scan control, and
 * reacts to changes of scan state. Disk space, total run time and start time are formatted into
 * strings on the monitor. SetCountOfLoops and SetTotalRunTime derive loop count and total run time
 * from each other through the repeat-interval fields. OnScanStateChanged stores the state in
 * curScanState, which CurrentAssignedJobs reads to decide whether the start and focus map buttons
 * may change.
 */
namespace RenvaVel.MatrixApp2
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Common;
    using Common.Enumerations;
    using EvvaTra.ScanningTemplate;

    /// <summary>
    ///   Diese Klasse bildet die Bedienoberfläche der Matrix-Anwendung zwei.
    /// </summary>
    public partial class MatrixApplication2 : UserControl
    {
        [Author("Jan Beispiel", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {
            try
            {
                // Any exception from reading the drive or from formatting is caught below and
                // logged, so the monitor keeps its previous values.
                FSDriveSpace driveSpace = new FSDriveSpace();
                RenvaDex renvadex = new RenvaDex();

                // Only the root of the media path is passed on, e.g. a path on drive D gives
                // "D:\".
                string drive = Path.GetPathRoot(theMediaPath);
                ulong free = 0;
                ulong total = 0;
                ulong used = 0;
                driveSpace.GetDriveSpace(drive, ref free, ref total, ref used);

                // The shown value and the limit check below both use the total value returned by
                // GetDriveSpace.
                string freeString = renvadex.ByteToMegaByte((long)total, "#,###.##");

                monitor.ValueSpaceOnDisc = string.Format("{0} MB", freeString);

                // 1048576 bytes per MB with integer division, e.g. 5,767,168 bytes gives 5 MB.
                long totalMB = (long)total / 1048576;
                long minFreeMB = scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;
                // Below the warn limit the field shows yellow text on pink; otherwise it copies
                // the colours of the TotalCountOfFields field.
                if (totalMB < minFreeMB)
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
            catch(Exception ex)
            {
                Console.WriteLine(ex);

                scanningTemplate.OnLogDetailsEvent(ELogLevel.eLogLevel_ERROR,
                                                    "SetFreeSpaceOnDriveToMonitor",
                                                    ex,
                                                    new System.Diagnostics.StackTrace(0, true));
            }
        }

        [IsTested]
        [Author("Jan Beispiel", Version = 1, Date = "04.07.2009")]
        public void CheckAdjustedRepeatTimeValue(int actuallyTimeNeedForOneLoop)
        {
        }

        [IsTested]
        [Author("Jan Beispiel", Version = 1, Date = "04.07.2009")]
        private void SetTotalRunTimeToMonitor()
        {
            // The hour, minute and second fields are summed into seconds, e.g. 26 h 5 m 3 s gives
            // 93,903 s.
            int total = (int)(numTotalRunTimeH.Value * 60 * 60 + numTotalRunTimeM.Value * 60 + numTotalRunTimeS.Value);

            TimeSpan t = TimeSpan.FromSeconds(total);
            int days = t.Days;
            int hrs = t.Hours;
            int mn = t.Minutes;
            int sc = t.Seconds;

            // TimeSpan splits hours above 23 into days, so 93,903 s is shown as "01d 02h 05m 03s".
            string ss = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", days, hrs, mn, sc);
            monitor.ValueTotalRunTime = ss;
        }

        [IsTested]
        [Author("Jan Beispiel", Version = 1, Date = "13.06.2009")]
        private void SetStartTimeToMonitor(bool asUniversalTime)
        {
            DateTime dt = DateTime.Now;
            int d   = dt.Day;
            int m   = dt.Month;
            int y   = dt.Year;
            int hh  = dt.Hour;
            int mm  = dt.Minute;
            int ss  = dt.Second;

            // Both strings come from the local DateTime.Now; the flag only picks between the
            // year-first layout with a "T" separator and the day-first layout.
            string normal = string.Format("{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}", y, m, d, hh, mm, ss);
            string normal2 = string.Format("{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}", d, m, y, hh, mm, ss);

            monitor.ValueStartTimeOfScan = asUniversalTime ? normal : normal2;
        }

        [IsTested]
        [Author("Jan Beispiel", Version = 1, Date = "13.06.2009")]
        private void CurrentAssignedJobs(int count)
        {
            // Button states change only while the scan is stopped, so a running scan keeps its
            // buttons as they are.
            if (curScanState != EScanState.eScanStop) return;

            // With no assigned jobs neither a focus map nor a scan can be started.
            if (count == 0)
            {
                btnCreateFocusMap.Enabled   = false;
                btnStart.Enabled            = false;
                return;
            }

            btnCreateFocusMap.Enabled   = true;
            btnStart.Enabled            = true;
        }

        [IsTested]
        [Author("Jan Beispiel", Version = 1, Date = "04.07.2009")]
        private void SetCountOfLoops()
        {
            decimal hms = (numTotalRunTimeH.Value * 60 * 60 + numTotalRunTimeM.Value * 60 + numTotalRunTimeS.Value);

            // checken wie lange ein durchlauf dauert und evtl. hochsetzen...
            decimal hms2 = (int)(numTimeRepeatH.Value * 60 * 60 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            // The repeat-time fields are handed over by reference with the value 15, and they are
            // read again in the next line, because this call can change them.
            MatrixHelper.SetMinimalRepeatTime(ref numTimeRepeatH,
                                                ref numTimeRepeatM,
                                                ref numTimeRepeatS,
                                                15);
            
            hms2 = (int)(numTimeRepeatH.Value * 60 * 60 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            // Total run time divided by one repeat interval, rounded to two places, e.g. 3600 s
            // over 900 s gives 4.00 loops.
            decimal count = Math.Round(hms / hms2, 2);

            // Maximum is raised above count before Value is set below.
            if (count > numCountLoops.Maximum)
                numCountLoops.Maximum = count + 1;

            // When the total run time is shorter than one repeat interval, the total is rebuilt
            // from the current loop count instead.
            if (count < 1)
            {
                SetTotalRunTime();
            }
            else
                numCountLoops.Value = count;
        }

        [IsTested]
        [Author("Jan Beispiel", Version = 1, Date = "04.07.2009")]
        private void SetTotalRunTime()
        {
            // The loop count is truncated to an integer, so 2.67 loops count as 2 when the total
            // is computed.
            int count = (int)numCountLoops.Value;
            int hms = (int)(numTimeRepeatH.Value * 60*60 + numTimeRepeatM.Value*60 + numTimeRepeatS.Value);
            int total = count * hms;

            // For example, 10 loops of 3 h give 108,000 s, which is 1 day 6 h, so the hour field
            // gets 30.
            TimeSpan t = TimeSpan.FromSeconds(total);
            int days = t.Days;
            int hrs = t.Hours;
            int mn = t.Minutes;
            int sc = t.Seconds;

            int totalHrs = days*24 + hrs;
            // NumericUpDown rejects a Value above Maximum, so the maximum is raised first, with 12
            // hours of room.
            if (numTotalRunTimeH.Maximum < totalHrs)
                numTotalRunTimeH.Maximum = totalHrs + 12;
            
            numTotalRunTimeH.Value = totalHrs;
            numTotalRunTimeM.Value = mn;
            numTotalRunTimeS.Value = sc;
        }

        [IsTested]
        [Author("Jan Beispiel", Version = 1, Date = "11.07.2009")]
        public void ComputeNewScanMatrixFieldPositionsInWell()
        {
            int maxx = scanningTemplate.BlinkerField.WellX;
            int maxy = scanningTemplate.BlinkerField.WellY;
            double distx = scanningTemplate.ScanFieldStageDistanceX;
            double disty = scanningTemplate.ScanFieldStageDistanceY;
            double ptx = (double)numStartPtX2.Value;
            double pty = (double)numStartPtY2.Value;

            // The start point comes from the numeric fields, and both well dimensions are passed
            // reduced by one.
            scanningTemplate.MatrixComputeScanMatrixFieldPositionsInWell(ptx, pty, distx, disty, maxx - 1, maxy - 1);
        }

        public void OnScanStateChanged(EScanState scanstate)
        {
            // curScanState is stored first because CurrentAssignedJobs reads it.
            curScanState = scanstate;

            if (scanstate == EScanState.eScanStop)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCAN_STOP;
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
                
                // The heat map and LUT bar are only switched on here; when the box is unchecked
                // they are left as they were.
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap          = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda   = chkShowFocusMap.Checked;
                }

                // The flag is cleared before the restart, so the next stop does not start again; a
                // stop the user asked for skips the restart.
                if (autoStartAfterAFFlagSet && !userSetSTOPCommand)
                {
                    autoStartAfterAFFlagSet = false;
                    // The control waits via WaitFor(2000) and then calls the start handler as if
                    // btnStart had been clicked.
                    scanningTemplate.WaitFor(2000);
                    OnStartStopPause(btnStart, null);
                }

                MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
                // The user-stop flag is reset so the next stop is judged afresh.
                userSetSTOPCommand = false;
                return;
            }

            if (scanstate == EScanState.eScanContinuous)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCAN_CONTINUOUS;
                monitor.MonitorUpdateEnabled = true;
                // A live scan turns on both live buttons and uses the live-specific control lock.
                EnableControlsIfScanLife(false);
                btnLive2.ButtonOn = true;
                btnLive.ButtonOn = true;
                chkEnableTracking.Enabled = false;
                return;
            }

            if (scanstate == EScanState.eScanSeries)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCAN_SERIES;
                // Series and single scans are handled the same way: monitor updates and series
                // controls are off while they run.
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
                return;
            }

            if (scanstate == EScanState.eScanSingle)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eSCAN_SINGLE;
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
                return;
            }
        }
    }
}
