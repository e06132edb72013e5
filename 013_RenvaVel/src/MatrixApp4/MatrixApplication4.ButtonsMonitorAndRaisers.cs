/*
 * Handles the button actions of this user control that save, print and load the scanning template,
 * import and export Mark And Find positions, and switch drawing options on the shared
 * scanningTemplate. It also fills the monitor's run-time, start-time and free-disk-space fields
 * from the numeric up-down controls and the media drive. OnScanStateChanged stores the new state
 * in curScanState, which CurrentAssignedJobs later reads, and switches controls, monitor updating
 * and the template status to match. SetCountOfLoops and SetTotalRunTime each compute one of loop
 * count and total run time from the other and the repeat time. Public events are raised through
 * On... methods that check for subscribers first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

using EvvaTra.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate.ValneNix;
using static EvvaTra.ScanningTemplate.FSXMLSerializer;

using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp4
{
    public partial class MatrixApplication4 : UserControl
    {
        /// <summary>
        /// Lets the user pick a target file and writes the template's rendered image there as PNG;
        /// on cancel nothing is written, and the dialog is disposed in both cases.
        /// </summary>
        private void btnSaveScreenShot_Select(Button sender)
        {
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.Filter = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Where do you want to save the image file?";
            saveFileDialog1.InitialDirectory = @"C:/";

            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.scanningTemplate.SaveAsImage(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }
            saveFileDialog1.Dispose();

        } // Save Scanning Template as Image to HardDisc

        private void btnPrintTemplate_Select(Button sender)
        {
            scanningTemplate.Print();
        } // Print Scanning Template

        /// <summary>
        /// Before the save dialog opens, copies the current tracking and autofocus combo selections
        /// into the template, both the display name and the job ID looked up by that name, so the
        /// saved template carries them.
        /// </summary>
        private void btnSaveTemplate_Select(Button sender)
        {
            // Any exception during the lookup or assignment is caught and ignored, so the save
            // dialog below still opens with whatever was copied up to that point.
            try
            {
                  // A combo with no selection leaves the template's previous job ID and name for
                  // that job type unchanged.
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
            catch (Exception ex1) { }
  
            scanningTemplate.SaveToXMLFileDialog();
        } // Save Scanning Template to hard disc

        private void btnLoadTemplate_Select(Button sender)
        {
            // Loading only proceeds when the message box returns Yes or OK; any other result
            // leaves the template and controls untouched.
            DialogResult res = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate, true);
            if(res == DialogResult.Yes || res == DialogResult.OK)
            { // Scanning Template load yes >>
                // isLoading stays true while InitControl rebuilds the controls from the loaded
                // template and the toggles below are reset, and is cleared before the refresh.
                isLoading = true;

                scanningTemplate.LoadFromXMLFileDialog();
                // The template's own IsLoading flag is set only after the load dialog returns and
                // is cleared right after InitControl.
                scanningTemplate.IsLoading = true;

                InitControl();

                scanningTemplate.IsLoading = false;
                // After a load, rubber band, autofocus mask, LUT bar, heat map, focus-map checkbox
                // and every well plate and LabTEK preset button are switched off, so no preset
                // appears selected for the loaded layout.
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn = false;
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
                scanningTemplate.EnableHeatMap = false;
                chkShowFocusMap.Checked = false;
                btnWellPlate1536.ButtonOn = btnWellPlate384.ButtonOn = btnWellPlate96.ButtonOn = btnWellPlate24.ButtonOn = false;
                btnLabTEK8.ButtonOn = btnLabTEK4.ButtonOn = btnLabTEK2.ButtonOn = btnLabTEK1.ButtonOn = false;
              
                isLoading = false;

                scanningTemplate.Refresh();

                scanningTemplate.WaitFor(1000);

                // The combo boxes and the template are passed by reference to helpers that select
                // the tracking and autofocus entries.
                MatrixHelper.SelectTrackingJobInComboBox(ref comboBoxTrackingJob, ref scanningTemplate);
                MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob, ref scanningTemplate);

            } // Scanning Template Loaded

        } // Load a Scanning Template

        private void btnFlipWellText_Select(Button sender)
        {
            // Redraw is disabled while FlipText follows the button's ButtonOn state, then
            // re-enabled before one explicit Refresh, so the change is drawn in a single repaint.
            scanningTemplate.EnableControlRedraw = false;
            Boolean state = sender.ButtonOn; // False = 0 and True = 1
            if (state == false)
                scanningTemplate.FlipText = false;
            else
                scanningTemplate.FlipText = true;
            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        } // Flip the text (roll over effect)

        private void btnLoadMFList_Select(Button sender)
        {
            // The folder locations are loaded first because the open dialog starts in their
            // MarkAndFindPath; fl reads the file identified by the template's
            // MetaTagMatrixScreener.
            scanningTemplate.LoadFolderLocationFiles();
            FolderLocations fl = new FolderLocations();
            fl.LoadFromXMLFile(scanningTemplate.MetaTagMatrixScreener);
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.DefaultExt = "xml";
            OpenFileDialog1.Filter = "Mark And Find position file (*.xml)|*.xml|All files (*.*)|*.*";
            OpenFileDialog1.AddExtension = true;
            OpenFileDialog1.RestoreDirectory = true;
            OpenFileDialog1.Title = "Please select the Mark And Find XML file you like to work with!";
            OpenFileDialog1.InitialDirectory = fl.MarkAndFindPath;
            string fileName = String.Empty;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = OpenFileDialog1.FileName;
            }
            OpenFileDialog1.Dispose();
          
            // fileName stays empty when the dialog is cancelled, which skips the import;
            // CheckClippingCapability still runs afterwards in both cases.
            if (fileName != String.Empty)
            {
              
                MarkAndFindPointList mf = scanningTemplate.LoadMarkAndFindPositionsFromXMLFile(fileName);
              
                // The current scan point list is cleared first, so an import replaces the points
                // instead of appending to them.
                DeleteScanPointDataList();
                for (int i = 0; i < mf.Items.Length; i++)
                {
                    // Each imported point adds one scan field with its X, Y, Z and rotation, in
                    // file order.
                    MarkAndFindPoint pt = mf.Items[i];
                    double X = pt.FieldXCoordinate;
                    double Y = pt.FieldYCoordinate;
                    double Z = pt.FieldZCoordinate;
                    double R = pt.FieldRotation;
                    AddScanFieldDataToList(X, Y, Z, R);
                }
            }
            CheckClippingCapability();
        }

        private void btnSaveMFList_Select(Button sender)
        {
            // As with loading, the save dialog's start folder is the MarkAndFindPath read through
            // the folder locations.
            scanningTemplate.LoadFolderLocationFiles();
            FolderLocations fl = new FolderLocations();
            fl.LoadFromXMLFile(scanningTemplate.MetaTagMatrixScreener);

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.DefaultExt = "xml";
            saveFileDialog1.Filter = "Mark And Find position file (*.xml)|*.xml|All files (*.*)|*.*";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Where do you want to save the Mark And Find positions?";
            saveFileDialog1.InitialDirectory = fl.MarkAndFindPath;
            string fileName = String.Empty;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = saveFileDialog1.FileName;
            }
            saveFileDialog1.Dispose();
            

            // A chosen name that lacks MetaTagMarkAndFindPoints gets it added by the template's
            // AddMetaTag before saving.
            if (fileName != String.Empty && !fileName.Contains(scanningTemplate.MetaTagMarkAndFindPoints))
            {
                fileName = scanningTemplate.AddMetaTag(fileName, scanningTemplate.MetaTagMarkAndFindPoints);
            }

            MarkAndFindPointList mf = new MarkAndFindPointList();
            
            // Every entry of listOfScanPoints must carry a ScanField in its Tag; the cast throws
            // InvalidCastException for any other tag.
            for (int i = 0; i < listOfScanPoints.Items.Count; i++)
            {
                ScanField sf = (ScanField)listOfScanPoints.Items[i].Tag;
                MarkAndFindPoint pt = new MarkAndFindPoint();
                pt.FieldXCoordinate = sf.FieldXCoordinate;
                pt.FieldYCoordinate = sf.FieldYCoordinate;
                pt.FieldZCoordinate = sf.FieldZCoordinate;
                pt.FieldRotation = sf.FieldRotation;
                mf.AddItem(pt);
            }
            // The point list is built even when the dialog was cancelled, but it is written only
            // when a file name was chosen.
            if (fileName != String.Empty)
            {
                scanningTemplate.SaveMarkAndFindPositionsToXMLFile(fileName, mf);
            }

        }

        private void btnDrawStyle_Select(Button sender)
        {
            // Switching the shape also turns off the autofocus field mask and its button; ButtonOn
            // off selects Rectangle and on selects Round, drawn in one refresh after redraw is
            // re-enabled.
            scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.EnableAutoFocusFieldMask = false;
            btnEnableAF.ButtonOn = false;
            Boolean state = sender.ButtonOn; // False = 0 and True = 1
            if (state == false)
                scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.Rectangle;
            else
                scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.Round;
            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();

        }

        private void btnEnableAF_Select(Button sender)
        {
            // state is the inverse of ButtonOn, so the mask is enabled when the button is on:
            // ButtonOn true gives state false, which sets EnableAutoFocusFieldMask to true.
            Boolean state = !sender.ButtonOn; // True = 1
            if (state == false)
                scanningTemplate.EnableAutoFocusFieldMask = true;
            else
                scanningTemplate.EnableAutoFocusFieldMask = false;
        }

        #region computeValuesForThingsAsMonitorDataOrSoOn
       
        [Author("Alex Sample", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetEstimatedRestTimeToMonitor()
        {
            int countoflops = (int)numCountLoops.Value;
            // Repeat time in whole seconds from the hour, minute and second controls; the decimal
            // sum is truncated by the int cast.
            int runtime = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            // Estimated run time is loops times repeat seconds, e.g. 30 loops with a 1h 0m 0s
            // repeat give 108000 s, shown as "01d 06h 00m 00s"; "#00" pads to two digits and shows
            // more for days above 99.
            int seconds = countoflops * runtime;
            TimeSpan t = TimeSpan.FromSeconds(seconds);
            int day = t.Days;
            int hour = t.Hours;
            int min = t.Minutes;
            int sec = t.Seconds;
            string humanTime = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", day, hour, min, sec);
            monitor.ValueEstimatedRunTime = humanTime;
        }

        [Author("Alex Sample", Version = 2, Date = "16.03.2010")]
        [IsTested]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {
            try
            {
                FSDriveSpace dsp = new FSDriveSpace();
                RenvaDex fs = new RenvaDex();

                string drv;
                UInt64 freeBS = new UInt64();
                UInt64 totalBS = new UInt64();
                UInt64 totalFS = new UInt64();

                // Only the drive root is queried, e.g. a media path of D:\Images gives D:\.
                drv = Path.GetPathRoot(theMediaPath);
                dsp.GetDriveSpace(drv, ref totalBS, ref freeBS, ref totalFS);

                // The free bytes are shown in megabytes using the "#,###.##" pattern.
                String mem = fs.ByteToMegaByte((Int64)freeBS, "#,###.##");
                monitor.ValueSpaceOnDisc = string.Format("{0} MB", mem);

                // Whole megabytes are compared with LowMemoryWarnLimit, e.g. 5368709120 free bytes
                // give 5120 MB, which against a limit of 10000 selects the yellow on pink warning
                // colors.
                Int64 _mem = (Int64)freeBS / 1024 / 1024;
                Int64 lowmem = scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;
                if (_mem < lowmem)
                {
                    monitor.SpaceOnDisc.TextValueColor = Color.Yellow;
                    monitor.SpaceOnDisc.BackColor = Color.Pink;
                }
                else
                {
                    // Above the limit the entry copies the colors of the TotalCountOfFields entry,
                    // which also clears an earlier warning.
                    monitor.SpaceOnDisc.TextValueColor = monitor.TotalCountOfFields.TextValueColor;
                    monitor.SpaceOnDisc.BackColor = monitor.TotalCountOfFields.BackColor;
                }
                monitor.SpaceOnDisc.Refresh();
            }
            catch (Exception ex)
            {
                // A failure is written to the console and logged at Error level with a stack
                // trace; the monitor values already set stay as they were.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "SetFreeSpaceOnDriveToMonitor", ex, new StackTrace(true));
            }
        }

        [Author("Alex Sample", Version = 1, Date = "04.07.2009")]
        [IsTested]
        public void CheckAdjustedRepeatTimeValue(int actuallyTimeNeedForOneLoop)
        {
        }

        [IsTested]
        [Author("Alex Sample", Version = 1, Date = "04.07.2009")]
        private void SetTotalRunTimeToMonitor()
        {
            // Total run time from its three controls, e.g. 25h 0m 0s give 90000 s, shown as "01d
            // 01h 00m 00s".
            int seconds = (int)(numTotalRunTimeH.Value * 3600 + numTotalRunTimeM.Value * 60 + numTotalRunTimeS.Value);
            TimeSpan t = TimeSpan.FromSeconds(seconds);
            int day = t.Days;
            int hour = t.Hours;
            int min = t.Minutes;
            int sec = t.Seconds;
            string humanTime = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", day, hour, min, sec);
            monitor.ValueTotalRunTime = humanTime;
        }


        [Author("Alex Sample", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetStartTimeToMonitor(Boolean asUniversalTime)
        {
            // Both formats read the local time from DateTime.Now; asUniversalTime only picks
            // between the "yyyy-MM-ddTHH:mm:ss" style and the "dd.MM.yyyy  |  HH:mm:ss" style.
            DateTime dt = DateTime.Now;
            int day = dt.Day;
            int mon = dt.Month;
            int year = dt.Year;
            int hour = dt.Hour;
            int min = dt.Minute;
            int sec = dt.Second;
            string forXmlTime = String.Format("{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}", year, mon, day, hour, min, sec);
            string humanTime = String.Format("{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}", day, mon, year, hour, min, sec);
            monitor.ValueStartTimeOfScan = asUniversalTime ? forXmlTime : humanTime;
        }

        [Author("Alex Sample", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void CurrentAssignedJobs(int count)
        {
            // Buttons are only changed while no scan is running, so a scan's control state is not
            // overridden by a job count change.
            if (curScanState != EScanState.eScanFree)
                return;

            // Zero jobs disable Create Focus Map and Start; any other count, negative included,
            // enables both.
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


        [IsTested]
        [Author("Alex Sample", Version = 1, Date = "04.07.2009")]
        private void SetCountOfLoops()
        {
            // Total run time in seconds, kept as decimal so the division below yields a fractional
            // loop count.
            Decimal seconds = numTotalRunTimeH.Value * 3600 + numTotalRunTimeM.Value * 60 + numTotalRunTimeS.Value;
            Decimal run = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            // The repeat time is read again after this helper, which receives the three repeat
            // controls and the value 15, so the division uses the controls as the helper left
            // them.
            MatrixHelper.SetMinimalRepeatTime(ref numTimeRepeatH, ref numTimeRepeatM, ref numTimeRepeatS, 15);
            run = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            // Loop count is total over repeat seconds rounded to two decimals, e.g. 3600 s total
            // with a 90 s repeat gives 40 loops.
            Decimal count = Math.Round(seconds / run, 2);
            // The maximum is raised to count + 1 first because assigning a Value above Maximum
            // would throw.
            if (count > numCountLoops.Maximum)
                numCountLoops.Maximum = count + 1;
            // A count below one, e.g. 60 s total with a 90 s repeat gives 0.67, is not stored; the
            // total run time is recomputed from the current loop count instead.
            if (count < 1)
                SetTotalRunTime();
            else
                numCountLoops.Value = count;
        }

        [Author("Alex Sample", Version = 1, Date = "04.07.2009")]
        [IsTested]
        private void SetTotalRunTime()
        {
            int countoflops = (int)numCountLoops.Value;
            int runtime = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            int seconds = countoflops * runtime;
            TimeSpan t = TimeSpan.FromSeconds(seconds);
            int day = t.Days;
            int hour = t.Hours;
            int min = t.Minutes;
            int sec = t.Seconds;
            // Days are folded into hours for the hour control, e.g. 30 loops of 3600 s give 108000
            // s, i.e. 1 day 6 hours, so 30 hours, 0 minutes and 0 seconds.
            int _tohours = day * 24 + hour;
            // The hour maximum is raised to the needed hours plus 12 before assigning, so the
            // Value stays within range; for 30 hours and a maximum of 24 it becomes 42.
            if (numTotalRunTimeH.Maximum < _tohours)
                numTotalRunTimeH.Maximum = _tohours + 12;
            numTotalRunTimeH.Value = _tohours;
            numTotalRunTimeM.Value = min;
            numTotalRunTimeS.Value = sec;
        }

        #endregion computeValuesForThingsAsMonitorDataOrSoOn

        [IsTested]
        [Author("Alex Sample", Version = 1, Date = "11.07.2009")]
        public void ComputeNewScanMatrixFieldPositionsInWell()
        {
            int width = scanningTemplate.BlinkerField.WellX;
            int heigth = scanningTemplate.BlinkerField.WellY;     
            double dx = scanningTemplate.ScanFieldStageDistanceX;
            double dy = scanningTemplate.ScanFieldStageDistanceY;
            double x0 =     (double)numStartPtX2.Value;
            double y0 =     (double)numStartPtY2.Value;
            // The well counts from BlinkerField are passed reduced by one, e.g. a 3 by 4 field
            // passes 2 and 3, together with the field stage distances and the start point from
            // numStartPtX2 and numStartPtY2.
            scanningTemplate.MatrixComputeScanMatrixFieldPositionsInWell(x0, y0, dx, dy, width - 1, heigth - 1);

        }


        public void OnScanStateChanged(Common.Enumerations.EScanState scanstate)
        {
            // curScanState is stored before anything else so CurrentAssignedJobs sees the new
            // state; state values not handled below change nothing else.
            curScanState = scanstate;
            if (scanstate == EScanState.eScanFree)
            {
                // Free maps to eScanFree, Continuous to eScanLive, Series to eScanTimelaps and
                // Single to eScanSingle in the template's own status enum.
                scanningTemplate.ScanStatus = ESCANSTATE.eScanFree;
                monitor.MonitorUpdateEnabled = true;
                EnableControlsIfScanSeries(true);
                // Rubber band selection is enabled in the template while both of its buttons and
                // both autofocus buttons are switched off and the autofocus mask is cleared.
                scanningTemplate.EnableRubberBand = true;
                scanningTemplate.BlinkerEnabled = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                chkEnableTracking.Enabled = true;
                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;
                // Heat map and LUT bar are turned on here only when the focus-map checkbox is
                // checked; an unchecked box leaves them as they are.
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
                                    
                // An autofocus run that finished with the auto-start flag set and no user stop
                // starts the scan after WaitFor(2000) by calling the start handler with btnStart.
                if (autoStartAfterAFFlagSet && (!userSetSTOPCommand))
                {
                    // The flag is cleared before the start call, so the automatic start happens
                    // only once per set flag.
                    autoStartAfterAFFlagSet = false;
                    scanningTemplate.WaitFor(2000);
                    OnStartStopPause(btnStart, null);
                }
              
                MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
                // The stop flag is reset after each return to the free state, so it only affects
                // the auto start that follows the stop it was set for.
                userSetSTOPCommand = false;
            }
            if (scanstate == EScanState.eScanContinuous)
            {
                // Live scanning keeps the monitor updating, turns both live buttons on and locks
                // the tracking checkbox.
                scanningTemplate.ScanStatus = ESCANSTATE.eScanLive; 
                monitor.MonitorUpdateEnabled = true;
                EnableControlsIfScanLife(false);
                btnLive2.ButtonOn = true;
                btnLive.ButtonOn = true;
                chkEnableTracking.Enabled = false;
            }
            if (scanstate == EScanState.eScanSeries)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eScanTimelaps;
                // Series and single scans stop monitor updates and disable the controls through
                // EnableControlsIfScanSeries(false).
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
            }
            if (scanstate == EScanState.eScanSingle)
            {
                scanningTemplate.ScanStatus = ESCANSTATE.eScanSingle;
                monitor.MonitorUpdateEnabled = false;
                EnableControlsIfScanSeries(false);
                chkEnableTracking.Enabled = false;
            }


        }


     
        #region All Event Delegations


        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")]
        public event ActionEventHandler ActionEvent ;

        /// <summary>
        /// Raises ActionEvent with this control as sender and a MatrixActionArgs built from the
        /// action and its data; nothing happens when no handler is attached.
        /// </summary>
        public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            if (ActionEvent != null)
            {
                ActionEvent(this, new EvvaTra.ScanningTemplate.MatrixActionArgs(matrixAction, matrixActionData));
            }
        }



        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event onto any pre - defined load template button")]
        public event EventHandler ButtonSelectTemplateClick;

        /// <summary>
        /// Forwards the original sender and EventArgs unchanged, so subscribers receive the clicked
        /// control rather than this user control; the same pattern holds for the forwarding methods
        /// below.
        /// </summary>
        public void OnButtonSelectTemplateClick(Object sender, EventArgs e)
        {
            if (ButtonSelectTemplateClick != null)
            {
                ButtonSelectTemplateClick(sender, e);
            }
        }

       

        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event on any of the design mode buttons")]
        public event EventHandler ButtonDesignModeClick;
        public void OnButtonDesignModeClick(Object sender, EventArgs e)
        {
            if (ButtonDesignModeClick != null)
            {
                ButtonDesignModeClick(sender, e);
            }
        }

       


        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event on any of the load, save ore print buttons")]
        public event EventHandler ButtonLoadSavePrintClick;
        /// <summary>
        /// One event covers the load, save and print buttons, so a subscriber tells them apart by
        /// the forwarded sender.
        /// </summary>
        public void OnButtonLoadSavePrintClick(Object sender, EventArgs e)
        {
            if (ButtonLoadSavePrintClick != null)
            {
                ButtonLoadSavePrintClick(sender, e);
            }
        }


        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the assign Job button")]
        public event EventHandler ButtonAssignScanJobClick;
        public void OnButtonAssignScanJobClick(Object sender, EventArgs e)
        {
            if (ButtonAssignScanJobClick != null)
            {
                ButtonAssignScanJobClick(sender, e);
            }
        }
        [Author("Alex Sample", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the delete selection button")]
        public event EventHandler DeleteJobsFromSelectionClick;
        /// <summary>
        /// Raised for the delete selection button; only forwards the click, the deletion itself is
        /// left to subscribers.
        /// </summary>
        public void OnDeleteJobsFromSelectionClick(Object sender, EventArgs e)
        {
            if (DeleteJobsFromSelectionClick != null)
            {
                DeleteJobsFromSelectionClick(sender, e);
            }
        }

     


        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the Create Focus Map button")]
        public event EventHandler ButtonCreateFocusMapClick;
        public void OnButtonCreateFocusMapClick(Object sender, EventArgs e)
        {
            if (ButtonCreateFocusMapClick != null)
            {
                ButtonCreateFocusMapClick(sender, e);
            }
        }

        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        public event EventHandler ButtonLearnMoveStartPtClick;
        /// <summary>
        /// Shared by learning and moving to the start point; which of these applies comes from the
        /// forwarded sender and arguments.
        /// </summary>
        public void OnButtonLearnMoveStartPtClick(Object sender, EventArgs e)
        {
            if (ButtonLearnMoveStartPtClick != null)
            {
                ButtonLearnMoveStartPtClick(sender, e);
            }
        }

        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click to learn the distance of the wells (or move to)")]
        public event EventHandler ButtonLearnMoveWellDistanceClick;
        public void OnButtonLearnMoveWellDistanceClick(Object sender, EventArgs e)
        {
            if (ButtonLearnMoveWellDistanceClick != null)
            {
                ButtonLearnMoveWellDistanceClick(sender, e);
            }
        }

        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click to learn the distance of the fields (or move to)")]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;
        public void OnButtonLearnMoveFieldDistanceClick(Object sender, EventArgs e)
        {
            if (ButtonLearnMoveFieldDistanceClick != null)
            {
                ButtonLearnMoveFieldDistanceClick(sender, e);
            }
        }

        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        public event EventHandler ButtonStartScanClick;
        /// <summary>
        /// Handlers run synchronously on the caller's thread in subscription order, as for any
        /// multicast delegate.
        /// </summary>
        public void OnButtonStartScanClick(Object sender, EventArgs e)
        {
            if (ButtonStartScanClick != null)
            {
                ButtonStartScanClick(sender, e);
            }
        }


        #endregion All Event Delegations

    }

 }
