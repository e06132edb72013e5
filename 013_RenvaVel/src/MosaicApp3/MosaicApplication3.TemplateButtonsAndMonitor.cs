/*
 * Connects the toolbar, menu and image buttons to the scanning template control, and fills the
 * monitor tiles with free disk space, estimated run time and scan start time. Each button handler
 * reads the pressed button's ButtonOn state and sets the matching template properties. Visual
 * changes are wrapped between EnableControlRedraw false and true, followed by a single Refresh.
 * Saving and loading a template set IgnoreMouseEvents around the file dialogs. OnScanStateChanged
 * stores the current scan state in curScanState, which CurrentAssignedJobs reads, and then
 * switches the template, monitor and buttons to that state's look.
 */
namespace RenvaVel.MosaicApp3
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using RenvaVel.Common;

    using Button = EvvaTra.Button.Button;

    public partial class MosaicApplication3
    {
        #region setup system
        /// <summary>
        /// Passes both scanningTemplate and isLoading by reference, so MatrixHelper can update the
        /// template and the loading flag held by this form.
        /// </summary>
        private void btnLabTEK1_Load()
        {
            // Builds the one-chamber layout directly into the form's template field.
            MatrixHelper.MosaicLoad_LabTek_1Chamber_Template(
                ref scanningTemplate, ref isLoading);
        }
        #endregion
        #region PUBLIC Members Functions

        #region Events Send From Matrix Supplier

        /// <summary>
        /// Inside this class, this nested type hides System.EventHandler for unqualified uses of
        /// the name EventHandler.
        /// </summary>
        public delegate void EventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// Fired by the Matrix supplier, disable or enable for instance the
        /// ScanAgenda screen.
        /// </summary>
        public delegate void ActionEventHandler(
            object sender,
            EvvaTra.ScanningTemplate.MatrixActionArgs e);

        /// <summary>
        /// Fired by the Matrix supplier when logging details from Matrix
        /// supplier thread.
        /// </summary>
        public delegate void LogEventHandler(
            object sender,
            EvvaTra.ScanningTemplate.LogEventArgs e);

        #endregion
        #endregion
        #region Event Handler
        #region Image : Select rubber band
        private void btnEnableRubberBand_Select(Button sender)
        {
            //-- disable auto refreshing controls
            scanningTemplate.EnableControlRedraw = false;

            // ButtonOn is read as the button's state before this press. When it is off, the rubber
            // band turns on; when it is on, the blinker turns on. The two are never left on
            // together by this handler.
            bool blnIsOn = sender.ButtonOn;

            if (!blnIsOn)
            {
                scanningTemplate.BlinkerEnabled = false;
                scanningTemplate.EnableRubberBand = true;
            }
            else
            {
                scanningTemplate.EnableRubberBand = false;
                scanningTemplate.BlinkerEnabled = true;
            }

            //-- enable auto refreshing controls
            scanningTemplate.EnableControlRedraw = true;
            // A single repaint shows both property changes, because redraw was suspended while
            // they were made.
            scanningTemplate.Refresh();
        }
        #endregion
        #region Main Menue : Save Screenshot
        private void btnSaveScreenShot_Select(Button sender)
        {
            SaveFileDialog saveFileDialog1
                = new SaveFileDialog();

            saveFileDialog1.DefaultExt = "txt";
            saveFileDialog1.Filter = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.Title = "Where do you want to save the image file?";
            saveFileDialog1.InitialDirectory = @"C:/";
            // The file is written only when the user confirms the dialog. The image is always
            // saved as PNG, whatever extension the chosen name has.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                scanningTemplate.SaveAsImage(
                    saveFileDialog1.FileName,
                    System.Drawing.Imaging.ImageFormat.Png);
            }
            saveFileDialog1.Dispose();
        }
        #endregion
        #region Main Menue : Print template
        private void btnPrintTemplate_Select(Button sender)
        {
            scanningTemplate.Print();
        }
        #endregion
        #region File : Save template
        private void btnSaveTemplate_Select(Button sender)
        {
            //----------------------
            //-- store AutofocusJobID into template
            //--
            try
            {
                // The job ID and job name are copied only when an entry is selected. If GetJobID
                // or the cast throws, the exception is swallowed, the previous AutofocusJobID
                // stays, and the save still runs.
                if (comboBoxAFJob.SelectedItem != null)
                {
                    scanningTemplate.AutofocusJobID =
                        (int)this.scanningTemplate.GetJobID(
                        comboBoxAFJob.SelectedItem.ToString());

                    scanningTemplate.SelectedAutofocusJobName =
                        comboBoxAFJob.SelectedItem.ToString();
                }
            }
            catch (Exception)
            {
            }

            //-- ignore mouse events
            scanningTemplate.IgnoreMouseEvents = true;

            //-- copy some variables inside the control (values from two
            //--text boxes where first is the pixel value and other
            //--is the real micron distance value of one pixel).
            this.CalibrationNumFieldsToScanningTemplate();

            //-- save template object
            scanningTemplate.SaveToXMLFileDialog();

            //-- restore mouse events
            scanningTemplate.IgnoreMouseEvents = false;
        }
        #endregion
        #region File : Load template
        private void btnLoadTemplate_Select(Button sender)
        {
            DialogResult result = ShowMessageBox(
                Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate,
                true);

            // The message box may be built as Yes/No or OK/Cancel, so either positive answer
            // starts the load.
            if ((result == DialogResult.Yes) ||
                (result == DialogResult.OK))
            {
                // ignore mouse events in scanningTemplate
                scanningTemplate.IgnoreMouseEvents = true;
                // isLoading stays true through both the file load and InitControl. Code that
                // checks this flag can then tell these UI updates apart from user edits.
                isLoading = true;

                // Load scanning template file
                scanningTemplate.LoadFromXMLFileDialog();

                // set UI controls
                InitControl();

                // restore some template specific values
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand3.ButtonOn = btnEnableRubberBand.ButtonOn = false;
                // These resets run after InitControl, so they override whatever it set. All
                // overlay toggles, plate buttons and heat-map options start off after every load.
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
                scanningTemplate.EnableHeatMap = false;
                chkShowFocusMap.Checked = false;
                btnWellPlate1536.ButtonOn = btnWellPlate384.ButtonOn = btnWellPlate96.ButtonOn = btnWellPlate24.ButtonOn = false;
                btnLabTEK8.ButtonOn = btnLabTEK4.ButtonOn = btnLabTEK2.ButtonOn = btnLabTEK1.ButtonOn = false;

                // do not ignore mouse events in scanningTemplate
                scanningTemplate.IgnoreMouseEvents = false;
                isLoading = false;

                // After the refresh, the call waits up to 1000 before selecting the template's
                // autofocus job in the combo box. This makes sure the combo reflects the loaded
                // template rather than the previous selection.
                scanningTemplate.Refresh();

                // wait until repaint of scanningTemplate object is finished
                scanningTemplate.WaitFor(1000);

                //--
                MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob, ref scanningTemplate);
            }
        }
        #endregion
        #region image : select rotate text in wells
        private void btnFlipWellText_Select(Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;

            // FlipText simply follows the button state: off gives false, on gives true.
            bool blnIsOn = sender.ButtonOn;

            if (!blnIsOn)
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
        #endregion
        #region image : select draw elements
        private void btnDrawStyle_Select(Button sender)
        {
            scanningTemplate.EnableControlRedraw = false;

            // Changing the field shape always hides the autofocus mask and releases btnEnableAF
            // first. This holds whichever shape is picked.
            this.scanningTemplate.EnableAutoFocusFieldMask = false;
            this.btnEnableAF.ButtonOn = false;

            bool blnIsOn = sender.ButtonOn;

            // Off selects a solid ellipse and on selects an unsolid ellipse.
            if (!blnIsOn)
            {
                scanningTemplate.ScanFieldShapeDesign
                    = EvvaTra.ScanningTemplate.ScanFieldShape.eSolidEllipse;
            }
            else
            {
                scanningTemplate.ScanFieldShapeDesign
                    = EvvaTra.ScanningTemplate.ScanFieldShape.eUnsolidEllipse;
            }

            scanningTemplate.EnableControlRedraw = true;
            scanningTemplate.Refresh();
        }
        #endregion
        #region image : Enable AutoFocus
        /// <summary>
        /// Show/Hide autofocus fields.
        /// </summary>
        /// <param name="sender">The sender.</param>
        private void btnEnableAF_Select(Button sender)
        {
            // The mask follows ButtonOn directly. Unlike the other handlers, this one does not
            // suspend redraw or call Refresh.
            var isOn = sender.ButtonOn;
            if (isOn)
            {
                this.scanningTemplate.EnableAutoFocusFieldMask = true;
            }
            else
            {
                this.scanningTemplate.EnableAutoFocusFieldMask = false;
            }
        }
        #endregion
        #endregion
        #region PRIVATE Members Functions
        #region system monitor

        /// <summary>
        /// Sets the space of the on drive to monitor.
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {
            try
            {
                // Reduces the media path to its root before querying space, so a folder such as
                // D:\Data\Scan is measured as D:\.
                FSDriveSpace drive = new FSDriveSpace();
                RenvaDex stringHelper = new RenvaDex();

                // Get a drive root from directory
                string drivePath = Path.GetPathRoot(theMediaPath);

                // Get the free space on drive 
                ulong FreePerUserInBytes = 0,
                FreeInBytes = 0,
                TotalInBytes = 0;

                // Fills the three counters by reference. Only FreeInBytes is used below; the
                // per-user and total values are ignored.
                drive.GetDriveSpace(
                    drivePath,
                    ref FreePerUserInBytes,
                    ref FreeInBytes,
                    ref TotalInBytes);

                string strCapacity = stringHelper.ByteToMegaByte(
                    (long)FreeInBytes,
                    "#,###.##");

                // The shown text uses ByteToMegaByte with the "#,###.##" format, while the warning
                // check below uses its own integer conversion.
                this.monitor.ValueSpaceOnDisc = strCapacity + " MB";

                //-- convert into MB and set warning color when space is not
                //-- enough
                long freeSpace = ((long)FreeInBytes/1048576);
                long maxSpace = scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;
                // LowMemoryWarnLimit is compared in MB. Free space strictly below it turns the
                // tile yellow on pink. At or above it, the tile copies the TotalCountOfFields
                // colours so it matches the other tiles.
                if (freeSpace < maxSpace)
                {
                    this.monitor.SpaceOnDisc.TextValueColor = Color.Yellow;
                    this.monitor.SpaceOnDisc.BackColor = Color.Pink;
                }
                else
                {
                    this.monitor.SpaceOnDisc.TextValueColor = this.monitor.TotalCountOfFields.TextValueColor;
                    this.monitor.SpaceOnDisc.BackColor = this.monitor.TotalCountOfFields.BackColor;
                }

                this.monitor.SpaceOnDisc.Refresh();
            }
            catch (System.Exception ex)
            {
                // Any failure here is written to the console and logged as an error with a stack
                // trace. It is not rethrown, and the tile keeps its previous text and colours.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(
                    EvvaTra.ScanningTemplate.ELogLevel.eError,
                    "SetFreeSpaceOnDriveToMonitor", ex,
                    new System.Diagnostics.StackTrace(0, true));
            }
        }

        /// <summary>
        /// Sets the estimated run time to monitor.
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetEstimatedRunTimeToMonitor()
        {
            // Total seconds equal the loop count times one repeat period. For example, 10 loops at
            // 0 h 15 m 30 s gives 930 s each, so 9300 s in total, shown as 00d 02h 35m 00s.
            int periodOfLoops = (int)this.numCountLoops.Value;
            int timeOfRepeat = (int)(this.numTimeRepeatH.Value * 3600
                + this.numTimeRepeatM.Value * 60
                + this.numTimeRepeatS.Value);

            // seconds
            int secTotal = periodOfLoops * timeOfRepeat;

            TimeSpan tSpan = TimeSpan.FromSeconds(secTotal);
            int values_day = tSpan.Days;
            int values_hours = tSpan.Hours;
            int values_mins = tSpan.Minutes;
            int values_secs = tSpan.Seconds;

            // "#00" pads to at least two digits, and the day count is not capped.
            this.monitor.ValueEstimatedRunTime = String.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s",
                values_day, values_hours, values_mins, values_secs);
        }

        /// <summary>
        /// Sets the start time to monitor.
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "13.06.2009")]
        [IsTested]
        private void SetStartTimeToMonitor(bool asUniversalTime)
        {
            // Both layouts are built from the same DateTime.Now fields. The flag only chooses
            // between year-month-dayThh:mm:ss and day.month.year | hh:mm:ss.
            DateTime dateNow = DateTime.Now;

            int values_day = dateNow.Day;
            int values_mont = dateNow.Month;
            int values_year = dateNow.Year;

            int values_hours = dateNow.Hour;
            int values_mins = dateNow.Minute;
            int values_secs = dateNow.Second;

            string strStopTimeUTC = String.Format(
            "{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}",
                values_year,
                values_mont,
                values_day,
                values_hours,
                values_mins,
                values_secs);

            string strStopTimeLocal = String.Format(
            "{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}",
                values_day,
                values_mont,
                values_year,
                values_hours,
                values_mins,
                values_secs);

            this.monitor.ValueStartTimeOfScan = (asUniversalTime) ? strStopTimeUTC : strStopTimeLocal;
        }

        /// <summary>
        /// Enables or disables the scan buttons depending on the count of
        /// assigned jobs.
        /// </summary>
        [IsTested]
        [Author("Alex Miller", Version = 1, Date = "30.07.2009")]
        private void CurrentAssignedJobs(int count)
        {
            // Outside eScanReady the buttons are left as the scan state set them. A job count
            // arriving during a scan does not re-enable Start.
            if (this.curScanState != Common.Enumerations.EScanState.eScanReady)
            {
                // workaround!!
                // HACK: the event state is a little bit delayed
                return;
            }

            //-- partially disable or enable scan buttons
            if (count == 0)
            {
                // With no assigned jobs there is nothing to scan, so Start and Create Focus Map
                // are disabled until the count rises above zero.
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
            }
            else
            {
                btnCreateFocusMap.Enabled = true;
                btnStart.Enabled = true;
            }
        }

        #endregion
        #region Event Handling

        /// <summary>
        /// Handles the OnScanStateChanged event of this class to change
        /// graphic elements on screen.
        /// 
        /// (NOTE: this is also handled in the interface). 
        /// </summary>
        /// <param name="scanstate">The new scan state.</param>
        public void OnScanStateChanged(Common.Enumerations.EScanState scanstate)
        {
            // curScanState is stored first, because CurrentAssignedJobs checks it to decide
            // whether it may change the scan buttons. States not handled below change only this
            // field.
            this.curScanState = scanstate;

            if (scanstate == Common.Enumerations.EScanState.eScanReady)
            {
                // disallow redrawing of control with its every property changed.
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanReady;

                // enable monitor
                monitor.MonitorUpdateEnabled = true;

                // enable menue items
                EnableControlsIfScanSeries(true);

                // special ready settings
                scanningTemplate.EnableRubberBand = true;

                // Ready is the inverse of continuous mode: rubber band on, blinker off, and all
                // rubber-band and autofocus toggles released.
                scanningTemplate.BlinkerEnabled = false;
                this.btnEnableRubberBand3.ButtonOn = false;
                this.btnEnableRubberBand2.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;
                scanningTemplate.DrawWellOutlineIfSelected = false;

                this.btnEnableAF.ButtonOn = false;
                this.btnEnableAF2.ButtonOn = false;
                this.scanningTemplate.EnableAutoFocusFieldMask = false;

                // The heat map and LUT bar are only switched on here when the checkbox is set.
                // They are never switched off in this handler.
                if (this.chkShowFocusMap.Checked)
                {
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }

                //-- automatically done??
                if (this.autoStartAfterAFFlagSet && !this.userSetSTOPCommand)
                {
                    // The flag is cleared before the restart. When the started scan later returns
                    // to Ready, this branch does not fire again unless the flag is set once more.
                    this.autoStartAfterAFFlagSet = false;

                    // wait for some milli seconds
                    scanningTemplate.WaitFor(2000);

                    // start scan series
                    this.OnStartStopPause(this.btnStart, null);
                }

                // Cleared on every Ready, so a stop affects only the single auto-start decision
                // above.
                this.userSetSTOPCommand = false;
            }
            if (scanstate ==
                Common.Enumerations.EScanState.eScanContinuous)
            {
                // disallow redrawing of control with its every property changed
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanContinuous;

                // enable monitor
                monitor.MonitorUpdateEnabled = true;

                // disable scan control
                EnableControlsIfScanLife(false);
                // All three live buttons are set on together, so every copy of the live control
                // shows the running state.
                this.btnLive3.ButtonOn = true;
                this.btnLive2.ButtonOn = true;
                this.btnLive.ButtonOn = true;

                // special live design
                scanningTemplate.DrawWellOutlineIfSelected = true;
                scanningTemplate.EnableRubberBand = false;
                scanningTemplate.BlinkerEnabled = true;
            }

            // The series and single states both disable the monitor and the controls. They differ
            // only in the ESCANSTATE value passed to the template.
            if (scanstate == Common.Enumerations.EScanState.eScanSeries)
            {
                // disallow redrawing of control with its every property changed
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanSeriesLive;

                // disable monitor
                monitor.MonitorUpdateEnabled = false;

                // disable menu
                EnableControlsIfScanSeries(false);

                // special scan design
                scanningTemplate.DrawWellOutlineIfSelected = true;
            }

            if (scanstate == Common.Enumerations.EScanState.eScanSingle)
            {
                // disallow redrawing of control with its every property changed
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eScanSeries;

                // disable monitor
                monitor.MonitorUpdateEnabled = false;

                // disable control
                EnableControlsIfScanSeries(false);

                // special scan design
                scanningTemplate.DrawWellOutlineIfSelected = true;
            }
        }
        #endregion
        #endregion//FUNCTIONS
    }
}
