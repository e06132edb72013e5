namespace RenvaVel.MosaicApp0
{
    using System;
    using EvvaTra.Button;
    using EvvaTra.ScanningTemplate;
    using EvvaTra;

    public partial class MosaicApplication0
    {
        #region Private procedures Enable control properties on some conditions

        private void EnableDriftCompGUI(bool status)
        {
            chkEnableDriftCompensation.Enabled = status ;

            if (chkEnableDriftCompensation.Checked)
            {
                numDriftCompensationRepeatInterval.Enabled  = status ;
                btnSetDriftCompensationPoint.Enabled        = status ;
                numDriftCountSlices.Enabled                 = status ;
                numDriftScanRange.Enabled                   = status;
            }
            else
            {
                numDriftCompensationRepeatInterval.Enabled  = false ;
                btnSetDriftCompensationPoint.Enabled        = false ;
                numDriftCountSlices.Enabled                 = false ;
                numDriftScanRange.Enabled                   = false;
            }
        }

        private void EnablePumpControls(bool status)
        {
            // We only should change the status to better support the redesign team in the GUI

            if (curScanState == RenvaVel.Common.Enumerations.EScanState.eScanStop)
            {
                btnSetPumpPoint.Enabled         = status ;
                numPumpRepeatInterval.Enabled   = status;
                numPumpDelay.Enabled            = status;
                numPumpTime.Enabled             = status;
            }
            else
            {
                if (chkPumpEnabled.Checked)
                {
                    btnSetPumpPoint.Enabled         = true ;
                    numPumpRepeatInterval.Enabled   = true;
                    numPumpDelay.Enabled            = true;
                    numPumpTime.Enabled             = true;
                }
                else
                {
                    btnSetPumpPoint.Enabled         = false ;
                    numPumpRepeatInterval.Enabled   = false;
                    numPumpDelay.Enabled            = false;
                    numPumpTime.Enabled             = false;
                }
            }
        }
        
        private void EnableToolButtons(bool status)
        {
            btnEnableRubberBand3.Enabled    = status ;
            btnEnableRubberBand2.Enabled    = status;
            
            btnEnableAF2.Enabled            = status;
            btnFlipWellText2.Enabled        = status;
            
            btnSaveTemplate.Enabled         = status;
            btnLoadTemplate2.Enabled        = status;

            btnLoadTemplate.Enabled = status;

            btnEnableRubberBand.Enabled     = status;
            btnEnableAF.Enabled             = status;
            btnFlipWellText.Enabled         = status;
        }

        private void EnableLoopRepeat(bool status)
        {
            numCountLoops.Enabled   = status;
            numTimeRepeatH.Enabled  = status;
            numTimeRepeatM.Enabled  = status;
            numTimeRepeatS.Enabled  = status;
        }

        private void EnablePlayLive(bool status)
        {

            // when we turn on the start button => status = true

            btnCreateFocusMap.Enabled = status;

            #region some changes for the user GUI on 19.05.2010

                if (scanningTemplate.TotalCountOfCalibrationFields == 0)
                {
                    btnStartCalibration.Enabled = false;
                }
                else
                {
                    btnStartCalibration.Enabled = status;
                }

            #endregion

            btnStart.Enabled = status;
            
            // and pause button
            btnPause.Enabled = false;
            
            // and stop button
            btnStop.Enabled = false;
        }

        private void EnablePause(bool status)
        {
            btnStop.Enabled = true;
            btnStop2.Enabled = true;
            btnStart.Enabled = false;
            btnStartCalibration.Enabled = false;
        }

        private void EnableStartStopPauseIfJobAssigned()
        {
            // for setting the start button
            
            if (scanningTemplate.TotalAssignedJobs == 0)
            {
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
                btnPause.Enabled = false;
                btnStop.Enabled = false;
            }

        }

        private void EnableControlsIfScanSeries(bool status)
        {
            if(DisableButtonHandling)
                status = true;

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
            
            if (status)
            {
                btnEnableRubberBand2.ButtonOn   = false;
                btnEnableRubberBand.ButtonOn    = false;
                btnEnableRubberBand.ButtonOn    = false;

                btnCreateFocusMap.ButtonOn      = false;
                btnCreateFocusMap.ButtonOn      = false;
                btnEnableAF.ButtonOn            = false;

                btnPause2.ButtonOn              = false;
                btnPause.ButtonOn               = false;

                btnStartCalibration.ButtonOn    = false;
                btnStart.ButtonOn               = false;

                btnLive3.ButtonOn               = false;
                btnLive2.ButtonOn               = false;
                btnLive.ButtonOn                = false;

                btnStop2.ButtonOn               = false;
                btnStop.ButtonOn                = false;
            }
            else
            {
                SetFreeSpaceOnDriveToMonitor(mediaPath);

                btnEnableRubberBand.ButtonOn    = true;
                btnEnableAF.ButtonOn            = false;

                SetStartTimeToMonitor(false);

                btnPause2.ButtonOn = false;
                btnPause.ButtonOn = false;
            }

            EnableStartStopPauseIfJobAssigned();

            // workaround to disable the control for the show live job
            chkShowLiveJob.Enabled = status;
            if (status)
            {
                btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
            }

            //this part is just for the GUI redesign team
            btnResetMosaicSize.Enabled = status;
        }

        private void EnableControlsIfScanLife(bool status)
        {
            EnablePredefinedTemplates(status);
            EnableAutoFocusControls(status);
            EnableStartCoordinates(true);
            EnableTemplateSettings(status);
            EnableManualAdjustment(true);
            EnableAssignButtons(status);
            EnablePumpControls2(status);
            EnableDriftCompGUI(true);
            EnableToolButtons(status);


            EnableLoopRepeat(status);
            EnablePlayLive(status);
            
            btnEnableRubberBand3.Enabled    = !status;
            btnEnableRubberBand2.Enabled    = !status;
            btnEnableRubberBand.Enabled     = !status;
            
            btnEnableRubberBand3.ButtonOn   = !status;
            btnEnableRubberBand2.ButtonOn   = !status;
            btnEnableRubberBand.ButtonOn    = !status;
            
            scanningTemplate.EnableRubberBand = status;
            scanningTemplate.BlinkerEnabled = !status;

            EnableStartStopPauseIfJobAssigned();
        }

        private void EnableControlsIfPause(bool status)
        {
            EnablePause(status);
            EnablePumpControls2(status);
        }

        #endregion

        #region Some predefined template procedures. OK so far no changes

        private void btnWellPlate1536_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_WellPlate1536_Template(ref this.scanningTemplate, ref this.isLoading);
        }

        private void btnWellPlate384_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_WellPlate384_Template(ref this.scanningTemplate, ref this.isLoading);
        }

        private void btnWellPlate96_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_WellPlate96_Template(ref this.scanningTemplate, ref this.isLoading);
        }

        private void btnWellPlate24_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_WellPlate24_Template(ref this.scanningTemplate, ref this.isLoading);
        }

        private void btnLabTEK8_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_LabTek_8Chamber_Template(ref this.scanningTemplate, ref this.isLoading);
        }

        private void btnLabTEK4_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_LabTek_4Chamber_Template(ref this.scanningTemplate, ref this.isLoading);
        }

        private void btnLabTEK2_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_LabTek_2Chamber_Template(ref this.scanningTemplate, ref this.isLoading);
        }

        private void btnLabTEK1_Load()
        {
            RenvaVel.Common.MatrixHelper.MosaicLoad_LabTek_1Chamber_Template(ref this.scanningTemplate, ref this.isLoading);
        }
        
        #endregion

        #region Some handler for the action buttons OK so far no changes

        private void btnEnableRubberBand_Select(Button sender)
        {
            scanningTemplate.EnableControlRedraw    = false;

            bool state = sender.ButtonOn;
            
            if (!state)
            {
                scanningTemplate.BlinkerEnabled = false;
                scanningTemplate.EnableRubberBand = true;
            }
            else
            {
                scanningTemplate.EnableRubberBand = false;
                scanningTemplate.BlinkerEnabled = true;
            }

            scanningTemplate.EnableControlRedraw    = true;
            scanningTemplate.Refresh();
        }

        private void btnSaveScreenShot_Select(Button sender)
        {
            System.Windows.Forms.SaveFileDialog fileDlg = new System.Windows.Forms.SaveFileDialog();

            fileDlg.DefaultExt  = "txt";
            fileDlg.Filter      = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*";
            fileDlg.AddExtension = true;
            fileDlg.RestoreDirectory = true;
            fileDlg.Title = "Where do you want to save the image file?";
            fileDlg.InitialDirectory = @"C:/";
            
            if (fileDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                scanningTemplate.SaveAsImage(fileDlg.FileName, System.Drawing.Imaging.ImageFormat.Png);    
            }
            
            fileDlg.Dispose();
        }

        private void btnPrintTemplate_Select(Button sender)
        {
            scanningTemplate.Print();
        }

        
        private void btnSaveTemplate_Select(Button sender)
        {
            try
            {
                if (comboBoxAFJob.SelectedItem != null)
                {
                    scanningTemplate.AutofocusJobID = (int)scanningTemplate.GetJobID(comboBoxAFJob.SelectedItem.ToString());
                    scanningTemplate.SelectedAutofocusJobName = comboBoxAFJob.SelectedItem.ToString();
                }
            }
            catch(Exception)
            {
                /* do nothing */
            }
            scanningTemplate.IgnoreMouseEvents = true;
            CalibrationNumFieldsToScanningTemplate();
                
            // save the file to disc
            scanningTemplate.SaveToXMLFileDialog();
            scanningTemplate.IgnoreMouseEvents = false;
        }

        private void btnLoadTemplate_Select(Button sender)
        {
            System.Windows.Forms.DialogResult dlg = 
                ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate, true);

            if (dlg == System.Windows.Forms.DialogResult.Yes ||
                dlg == System.Windows.Forms.DialogResult.OK)
            {
                scanningTemplate.IgnoreMouseEvents = true;
                
                this.isLoading = true;

                scanningTemplate.LoadFromXMLFileDialog();
                InitControl();

                btnEnableRubberBand2.ButtonOn   = 
                    btnEnableRubberBand3.ButtonOn   = 
                        btnEnableRubberBand.ButtonOn    = false;
                
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;

                scanningTemplate.EnableAutoFocusFieldMask       = false;
                scanningTemplate.EnableLUTBarInAgenda           = false;
                scanningTemplate.EnableHeatMap                  = false;
                chkShowFocusMap.Checked                         = false;
                
                btnLabTEK1.ButtonOn = false;
                
                scanningTemplate.IgnoreMouseEvents = false;

                this.isLoading = false;

                // Refresh does work with no order
                scanningTemplate.Refresh();
                
                scanningTemplate.WaitFor(1000);
                
                RenvaVel.Common.MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob, ref scanningTemplate);
            }
        }

        private void btnFlipWellText_Select(Button sender)
        {
            scanningTemplate.EnableControlRedraw    = false ;
                
            bool state = sender.ButtonOn ;

                
            if(state == false)
            {
                scanningTemplate.FlipText = false;
            }
            else
            {
                scanningTemplate.FlipText = true;
            }

            scanningTemplate.EnableControlRedraw    = true ;
            scanningTemplate.Refresh();
        }

        private void btnDrawStyle_Select(Button sender)
        {
            scanningTemplate.EnableControlRedraw    = false;

            scanningTemplate.EnableAutoFocusFieldMask = false;
            btnEnableAF.ButtonOn = false;
            
                
            bool state = sender.ButtonOn;
    
                           
            if (!state)
            {
                scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eRectangle;
            }
            else
            {
                scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eElipse;
            }

            scanningTemplate.EnableControlRedraw    = true;
            scanningTemplate.Refresh();
        }
        
        private void btnEnableAF_Select(Button sender)
        {
            bool state = !(sender.ButtonOn);
            if (state == false)
            {
                scanningTemplate.EnableAutoFocusFieldMask   = true;
            }
            else
            {
                scanningTemplate.EnableAutoFocusFieldMask   = false;
            }
        }

        #endregion

        #region New on 05./06.2009

        [RenvaVel.Common.IsTested]
        [RenvaVel.Common.Author("Alex Morgan", Version=1, Date="13.06.2009")]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {
        	try
        	{
	            RenvaVel.Common.FSDriveSpace driveSpace       = new RenvaVel.Common.FSDriveSpace();
	            RenvaVel.Common.RenvaDex driveSpaceString     = new RenvaVel.Common.RenvaDex();
	            
	            string root = System.IO.Path.GetPathRoot(theMediaPath);
	
	            ulong lpFreeBytesAvailable          = default(ulong);
	            ulong lpTotalNumberOfBytes          = default(ulong);
	            ulong lpTotalNumberOfFreeBytes      = default(ulong);
	            
	            string driveSpaceText               = string.Empty;
	            
	            driveSpace.GetDriveSpace(root, ref lpTotalNumberOfBytes, ref lpFreeBytesAvailable, ref lpTotalNumberOfFreeBytes);
	            driveSpaceText  = driveSpaceString.ByteToMegaByte((long)lpFreeBytesAvailable, "#,###.##");
	            monitor.ValueSpaceOnDisc = string.Format("{0} MB", driveSpaceText);

                long freeBytesAvailiable = (long)lpFreeBytesAvailable / (1024 * 1024);
                long minimumAvailiable   = scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;

                if (freeBytesAvailiable < minimumAvailiable)
                {
                    monitor.SpaceOnDisc.TextValueColor = System.Drawing.Color.Yellow;
                    monitor.SpaceOnDisc.BackColor = System.Drawing.Color.Pink;
                }
                else
                {
                    monitor.SpaceOnDisc.TextValueColor = monitor.TotalCountOfFields.TextValueColor;
                    monitor.SpaceOnDisc.BackColor      = monitor.TotalCountOfFields.BackColor;
                }
                
                monitor.SpaceOnDisc.Refresh();
        	}
        	catch(Exception ex)
        	{
        		Console.WriteLine(ex);
        		scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.logFATAL, "SetFreeSpaceOnDriveToMonitor", ex, new System.Diagnostics.StackTrace(0, true));
        	}
        }

        [RenvaVel.Common.IsTested]
        [RenvaVel.Common.Author("Alex Morgan", Version=1, Date="13.06.2009")]
        private void SetEstimatedRunTimeToMonitor()
        {
            int countLoops          = (int) numCountLoops.Value ;
            int delayBetweenLoop    = (int) (numTimeRepeatH.Value * 3600m + numTimeRepeatM.Value * 60m +  numTimeRepeatS.Value) ;
            
            // calc the total runtime in seconds
            int outPutRunTime   = countLoops * delayBetweenLoop ;
            
            // create a temporary estimated time
            System.TimeSpan myTemp1 = System.TimeSpan.FromSeconds((double) outPutRunTime);
            
            // calc the total runtime
            int myDays      = myTemp1.Days;
            int myHours     = myTemp1.Hours;
            int myMinutes   = myTemp1.Minutes;
            int mySeconds   = myTemp1.Seconds;
            
            // put it now to the monitor for the GUI
            string myTimeEstimatedString = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", myDays, myHours, myMinutes, mySeconds) ;
            
            monitor.ValueEstimatedRunTime = myTimeEstimatedString ;
        }

        [RenvaVel.Common.IsTested]
        [RenvaVel.Common.Author("Alex Morgan", Version=1, Date="13.06.2009")]
        private void SetStartTimeToMonitor(bool asUniversalTime) 
        {
            System.DateTime currentTime = DateTime.Now;
            
            int   theDayValue   = currentTime.Day;
            int   theMonthValue = currentTime.Month;
            int   theYearValue  = currentTime.Year;
            int   hour          = currentTime.Hour;
            int   minute        = currentTime.Minute;
            int   second        = currentTime.Second;
            
            string scanStartTime;
            if(asUniversalTime)
            {
                scanStartTime = string.Format("{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}",
                                              theYearValue, theMonthValue, theDayValue, 
                                              hour, minute, second);
            }
            else
            {
                scanStartTime = string.Format("{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}",
                                              theDayValue, theMonthValue, theYearValue, 
                                              hour, minute, second);
                    
            }
            
            monitor.ValueStartTimeOfScan = scanStartTime;
        }

        [RenvaVel.Common.IsTested]
        [RenvaVel.Common.Author("Alex Morgan", Version=1, Date="30.07.2009")]
        private void CurrentAssignedJobs(int count)
        {
            if (curScanState != RenvaVel.Common.Enumerations.EScanState.eScanStop)
                return;
            
            if (count == 0)
            {
                btnCreateFocusMap.Enabled = false ;
                btnStart.Enabled = false ;
            }
            else
            {
                btnCreateFocusMap.Enabled = true ;
                btnStart.Enabled = true ;
            }
            
        }
        #endregion





        #region NEW PART 3 After Demo - Handler for scan state changed

        public void OnScanStateChanged(RenvaVel.Common.Enumerations.EScanState scanstate)
        {
            this.curScanState = scanstate;

            // in scan stop we have to enable all button
            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eScanStop)
            {
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eSTOP;

                this.monitor.MonitorUpdateEnabled = true;
                EnableControlsIfScanSeries(true) ;

                // Fixing a function problem, which lead to enabled heat map and focus mapping,
                // even if it was not set
                scanningTemplate.EnableRubberBand = true;
                scanningTemplate.BlinkerEnabled = false;
                btnEnableRubberBand3.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = false;
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }

                if (autoStartAfterAFFlagSet && !userSetSTOPCommand)
                {
                    autoStartAfterAFFlagSet = false;
                    scanningTemplate.WaitFor(2000);
                    this.OnStartStopPause(this.btnStart, null);
                }
                userSetSTOPCommand = false;
            }

            // in scan life we have to disable the following button
            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eScanContinuous)
            {
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eSTART_LIVE;
                
                
                this.monitor.MonitorUpdateEnabled = true;
                
                EnableControlsIfScanLife(false) ;
                
                btnLive3.ButtonOn = true;
                btnLive2.ButtonOn = true;
                btnLive.ButtonOn = true;
            }

            // in single scan mode and series we have to disable all
            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eScanSeries)
            {
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eSTART_SCAN;

                this.monitor.MonitorUpdateEnabled = false;

                EnableControlsIfScanSeries(false) ;
            }

            if (scanstate == RenvaVel.Common.Enumerations.EScanState.eScanSingle)
            {
                scanningTemplate.ScanStatus = EvvaTra.ScanningTemplate.ESCANSTATE.eSTART_MOSAIC;
                
                this.monitor.MonitorUpdateEnabled = false;

                EnableControlsIfScanSeries(false) ;
            }
        }

        #endregion

        #region GUI Events START - NO CHANGES

        #region GUI Events ACTION

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(Application Events)")]
        [System.ComponentModel.Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        [RenvaVel.Common.IsTested]
        public event MosaicApplication0.ActionEventHandler ActionEvent;

        public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            if (ActionEvent != null)
                ActionEvent(this, new EvvaTra.ScanningTemplate.MatrixActionArgs(matrixAction, matrixActionData));
        }
        #endregion

        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(Application Events)")]
        [System.ComponentModel.Description("A       /// A global process event handler to inform the master about current logger events of the control.")]
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "12.08.2009")]
        public event EvvaTra.ScanningTemplate.ScanningTemplate.LogEventHandler LogEvent;

        public void OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel logLevel, string logMessage, Exception logException)
        {
            if (LogEvent != null)
                LogEvent(this, new EvvaTra.ScanningTemplate.LogEventArgs(logLevel, logMessage, logException));
        }

        #region GUI Events ASSIGNMENTS

        [System.ComponentModel.Category("(Application Events)")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("This will delegate a mouse click event onto any pre - defined load template button")]
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonSelectTemplateClick;

        public void OnButtonSelectTemplateClick(object sender, EventArgs e)
        {
            if (ButtonSelectTemplateClick != null)
                ButtonSelectTemplateClick(sender, e);
        }

        #endregion

        #region GUI Events DISPLAY

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(Application Events)")]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        [System.ComponentModel.Description("This will delegate a mouse click event on any of the design mode buttons")]
        [RenvaVel.Common.IsTested]
        public event EventHandler ButtonDesignModeClick;

        public void OnButtonDesignModeClick(object sender, EventArgs e)
        {
            if (ButtonDesignModeClick != null)
                ButtonDesignModeClick(sender, e);
        }


        #endregion

        #region GUI Events SYSTEM TEMPLATE MANIPULATIONS

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(Application Events)")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("This will delegate a mouse click event on any of the load, save ore print buttons")]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLoadSavePrintClick;

        public void OnButtonLoadSavePrintClick(object sender, EventArgs e)
        {
            if (ButtonLoadSavePrintClick != null)
                ButtonLoadSavePrintClick(sender, e);
        }
        #endregion

        #region GUI Events JOBS

        [System.ComponentModel.Category("(Application Events)")]
        [System.ComponentModel.Description("This will delegate a mouse click onto the assign Job button")]
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        [RenvaVel.Common.IsTested]
        public event EventHandler ButtonAssignScanJobClick;

        public void OnButtonAssignScanJobClick(object sender, EventArgs e)
        {
            if (ButtonAssignScanJobClick != null)
                ButtonAssignScanJobClick(sender, e);
        }

        #endregion

        #region GUI Events JOBS - DELETE

        [System.ComponentModel.Category("(Application Events)")]
        [System.ComponentModel.Description("This will delegate a mouse click onto the delete selection button")]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        public event EventHandler DeleteJobsFromSelectionClick;

        public void OnDeleteJobsFromSelectionClick(object sender, EventArgs e)
        {
            if (DeleteJobsFromSelectionClick != null)
                DeleteJobsFromSelectionClick(sender, e);
        }

        #endregion

        #region GUI Events SCAN PROCEDURE

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(Application Events)")]
        [RenvaVel.Common.IsTested]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        [System.ComponentModel.Description("This will delegate a mouse click onto the Create Focus Map button")]
        public event EventHandler ButtonCreateFocusMapClick;

        public void OnButtonCreateFocusMapClick(object sender, EventArgs e)
        {
            if (ButtonCreateFocusMapClick != null)
                ButtonCreateFocusMapClick(sender, e);
        }

        #endregion

        #region GUI Events ADJUSTMENTS - LEARN AND MOVE TO

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(Application Events)")]
        [System.ComponentModel.Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [RenvaVel.Common.IsTested]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnMoveStartPtClick;

        public void OnButtonLearnMoveStartPtClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveStartPtClick != null)
                ButtonLearnMoveStartPtClick(sender, e);
        }

        [System.ComponentModel.Category("(Application Events)")]
        [System.ComponentModel.Description("This will delegate a mouse click to learn the distance of the wells (or move to)")]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Browsable(true)]
        public event EventHandler ButtonLearnMoveWellDistanceClick;

        public void OnButtonLearnMoveWellDistanceClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveWellDistanceClick != null)
                ButtonLearnMoveWellDistanceClick(sender, e);
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(Application Events)")]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Description("This will delegate a mouse click to learn the distance of the fields (or move to)")]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;

        public void OnButtonLearnMoveFieldDistanceClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveFieldDistanceClick != null)
                ButtonLearnMoveFieldDistanceClick(sender, e);
        }

        #endregion

        #region GUI Events CALIBRATION

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("(Application Events)")]
        [RenvaVel.Common.Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
        [System.ComponentModel.Description("This will delegate a mouse click onto the start calibration scan button")]
        [RenvaVel.Common.IsTested]
        public event EventHandler ButtonStartCalibrationScanClick;

        public void OnButtonStartCalibrationScanClick(object sender, EventArgs e)
        {
            if (ButtonStartCalibrationScanClick != null)
                ButtonStartCalibrationScanClick(sender, e);
        }

        #endregion


        #endregion

    }
}
