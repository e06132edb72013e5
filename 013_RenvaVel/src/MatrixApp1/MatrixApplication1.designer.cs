#pragma warning disable 162, 109, 1591

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using EvvaTra.Button;
using EvvaTra.Monitor;
using EvvaTra.TabsControl;
using RenvaVel.Common;
using Button = EvvaTra.Button.Button;
using ScanningTemplate = EvvaTra.ScanningTemplate;
using UserControl = System.Windows.Forms.UserControl;

namespace RenvaVel.MatrixApp1
{
	public partial class MatrixApplication1 : UserControl
	{
		#region ContextMenu

        #region Choose Template
        [Author("Sam Tester", Version = 2, Date = "13.06.2009")]
        [IsTested]
		private void OnWellPlateSelect(object sender, EventArgs e)
		{
            var selectedButton = (Button)sender;
            isLoading = true;
            var result = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                Parent.Refresh();
                CanDoMsgBox = false;
                OnButtonSelectTemplateClick(selectedButton, e);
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
                btnEnableRubberBand.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;
                btnEnableAF.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = scanningTemplate.EnableLUTBarInAgenda = scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked = false;
                selectedButton.ButtonOn = true;
	            if (selectedButton == btnWellPlate1536) btnWellPlate1536_Load();
	            if (selectedButton == btnWellPlate384) btnWellPlate384_Load();
	            if (selectedButton == btnWellPlate96) btnWellPlate96_Load();
	            if (selectedButton == btnWellPlate24) btnWellPlate24_Load();
	            if (selectedButton == btnWellPlate1) StartTemplateDesign();

                if (selectedButton == btnLabTEK8) btnLabTEK8_Load();
                if (selectedButton == btnLabTEK4) btnLabTEK4_Load();
                if (selectedButton == btnLabTEK2) btnLabTEK2_Load();
                if (selectedButton == btnLabTEK1) btnLabTEK1_Load();

                InitControl();
                scanningTemplate.ScanFieldDiameter = (int) numFieldDiameter.Value;
            }
            else
            {
                selectedButton.ButtonOn = false;
            }

            isLoading = false;
            CanDoMsgBox = true;
	    }

		[Author("Sam Tester", Version = 1, Date = "23.05.2009")]
        [IsTested]
        private void OnTabPageChanged(object sender, TabControlEventArgs e)
		{
            if (sender != null)
            {
                var selectedTab = ((TabsControl)sender).SelectedTab;
                ShowPage(selectedTab);
            }
		}

        [Author("Sam Tester", Version = 2, Date = "05.09.2009")]
        [IsTested]
		private void OnDeleteSelection(object sender, EventArgs e)
		{
            var result = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                OnDeleteJobsFromSelectionClick(sender, e);
                scanningTemplate.DeleteAllJobsFromSelectedFields();
                CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            }
        }
        #endregion

        #region Scanfield
        #endregion

        #region Experiment
        [IsTested]
        [Author("Sam Tester", Version = 1, Date = "04.07.2009")]
        private void OnLoopCountClick(object sender, EventArgs e)
        {
            SetTotalRunTime();
        }
        #endregion

        #region Start, Stop, Pause
		[IsTested]
		[Author("Sam Tester", Version = 3, Date = "30.06.2010")]
        private void OnStartStopPause(object sender, EventArgs e)
        {
            var pbtn = (Button)sender;
            if (pbtn == btnPause)
            {
                OnButtonPauseScanClick(pbtn, e);
                EnableControlsIfPause(btnPause.ButtonOn);
                if (btnPause.ButtonOn == false) SetPauseStatus(Common.Enumerations.EPauseState.ePauseNone);
                if (btnPause.ButtonOn) SetPauseStatus(Common.Enumerations.EPauseState.ePauseRequested);
            }
            if (pbtn == btnStop)
            {
                var result = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, pbtn.Focused);
                if (result == DialogResult.Yes || result == DialogResult.OK)
                {
                    OnButtonStopScanClick(pbtn, e);
                    OnDesignMode(btnEnableRubberBand, e);
                    OnDesignMode(btnEnableAF, e);
                    OnDesignMode(btnEnableRubberBand, e);
                    OnDesignMode(btnEnableRubberBand2, e);
                    userSetSTOPCommand = true;
                }
            }

            if (pbtn == btnStart)
            {
				bool allExperimentSettingsValid = scanningTemplate.ValidateAllExperimentSettingsForStart(
                    GlobalVariable.ValidateAllExperimentSettings,
                    GlobalVariable.SimulateRange);
				if (allExperimentSettingsValid)
				{
					scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
					CheckScanningTemplateSaved(ref scanningTemplate);
					OnButtonStartScanClick(pbtn, e);
                    OnDesignMode(btnEnableRubberBand, e);
				}
				else
				{
					btnStart.ButtonOn = false;
				}
			}
		}
        #endregion

        #region Load, Save, Print
		[IsTested]
		[Author("Sam Tester", Version = 1, Date = "24.05.2009")]
        private void OnLoadSaveClick(object sender, EventArgs e)
        {
            var pbtn = (Button)sender;
			OnButtonLoadSavePrintClick(pbtn, e);

			if (pbtn == btnSaveScreenShot2) btnSaveScreenShot_Select(pbtn);
			if (pbtn == btnSaveScreenShot) btnSaveScreenShot_Select(pbtn);

			if (pbtn == btnPrintTemplate2) btnPrintTemplate_Select(pbtn);
			if (pbtn == btnPrintTemplate) btnPrintTemplate_Select(pbtn);

			if (pbtn == btnSaveTemplate) btnSaveTemplate_Select(pbtn);

			if (pbtn == btnLoadTemplate2) btnLoadTemplate_Select(pbtn);
			if (pbtn == btnLoadTemplate) btnLoadTemplate_Select(pbtn);

		    scanningTemplate.DrawRandomizedTestHeatMap = false;
		    scanningTemplate.DrawRandomizedTestFocusMap = false;
        }
		#endregion

		#region Template
		[IsTested]
		[Author("Sam Tester", Version = 3, Date = "24.06.2009")]
        private void OnAssignScanJob(object sender, EventArgs e)
        {
			if (jobListBox.SelectedIndices.Count == 0) return;
			OnButtonAssignScanJobClick(sender, e);
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

            if (GlobalVariable.EnableAssignTestJobs)
            {
                var filePath = "C\\Pattern.xyz";
                var jobName = jobListBox.SelectedItem.ToString();
                var jobID = jobListBox.SelectedIndex;
                scanningTemplate.AssignJobToSelectedFields(filePath, jobName, jobID);
            }
		}

	    private void OnFocusMapPattern(object sender, EventArgs e)
	    {
	        var pbtn = (Button) sender;
	        OnButtonFocusMapPatternClick(pbtn, e);
            btnStandardAFScanFieldPattern.ButtonOn = false;
	        btnCornerPointAFScanFieldPattern.ButtonOn = false;
	        btnStandardAFWellPattern.ButtonOn = false;
	        btnCornerPointAFWellPattern.ButtonOn = false;
	        btnIndividualAFScanFieldPattern.ButtonOn = false;
	        pbtn.ButtonOn = true;

	        if (pbtn == btnStandardAFScanFieldPattern)
	        {
	            scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.StandardAFScanField;
	            scanningTemplate.AutoFocusScanFieldInterval = (int) numAFPointDesity.Value;
	            EnableIndividualAFPoints(true);
	        }
	        if (pbtn == btnCornerPointAFScanFieldPattern)
	        {
	            scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.CornerPointAFScanField;
	            EnableIndividualAFPoints(true);
	        }
	        if (pbtn == btnStandardAFWellPattern)
	        {
	            scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.StandardAFWell;
	            scanningTemplate.AutoFocusScanFieldInterval = (int) numAFPointDesity.Value;
	            EnableIndividualAFPoints(true);
	        }
	        if (pbtn == btnCornerPointAFWellPattern)
	        {
	            scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.CornerPointAFWell;
	            EnableIndividualAFPoints(true);
	        }
	        if (pbtn == btnIndividualAFScanFieldPattern)
	        {
	            scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.IndividualAFScanField;
	            EnableIndividualAFPoints(false);
	        }
	    }
        [IsTested]
        [Author("Sam Tester", Version = 1, Date = "25.08.2009")]
        private void OnBtnSetPumpPoint(object sender, EventArgs e)
	    {
            OnBtnIndividualAFPointClick(sender, e);

	        try
	        {
                if (scanningTemplate.EnableRubberBand == false)
                {
                    var isPumpField = scanningTemplate.BlinkerField.IsPumpScanField;
                    var slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    var fieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    var fieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    var wellX = scanningTemplate.BlinkerField.WellX - 1;
                    var wellY = scanningTemplate.BlinkerField.WellY - 1;
                    if (slideNo < 0) slideNo = 0;
                    scanningTemplate.SetPumpToField(slideNo, wellX, wellY, fieldX, fieldY, !isPumpField);
                }
                else
                {
                    scanningTemplate.AssignPumpDataToSelectedFields();
                }
	        }
	        catch (Exception ex)
	        {
	            System.Console.WriteLine(ex);
	        }
	    }
		#endregion

		#region Monitor
	    private void OnShowFocusMap(object sender, EventArgs e)
	    {
	        scanningTemplate.EnableControlRedraw = false;
	        if (chkShowFocusMap.Checked)
	        {
	            scanningTemplate.MakeHeatMapFromZValues();
	            scanningTemplate.TextColorHeatMapDescription = Color.Black;
	            scanningTemplate.LUTBarDescription = "Focus Map";
	            scanningTemplate.LUTBarUpperText = String.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMaximalZValue(true));
	            scanningTemplate.LUTBarLowerText = String.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMinimalZValue(true));
	            scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
	            scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
	        }
	        else
	        {
	            scanningTemplate.EnableHeatMap = false;
	            scanningTemplate.EnableLUTBarInAgenda = false;
	        }
	        scanningTemplate.EnableControlRedraw = true;
	        scanningTemplate.Refresh();
	    }

		[IsTested]
		[Author("Sam Tester", Version = 5, Date = "19.08.2010")]
        private void OnControlLoad(object sender, EventArgs e)
        {
            CanDoMsgBox = false;

		    scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.eColorPicker;

            scanningTemplate.HeatMapLUT = EvvaTra.ScanningTemplate.BELVIREX.colJetLUT;
		    scanningTemplate.DrawRandomizedTestHeatMap = false;
		    scanningTemplate.DrawRandomizedTestFocusMap = false;
			scanningTemplate.LUTBarInHeight = 100;
		    scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.eMatrixPlus;
		    scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.eContextMixed;
			scanningTemplate.EnableContextMenu = true;

            scanningTemplate.ColorInActiveScanField = Color.Gray;
            scanningTemplate.EnableControlRedraw = false;
			// color for AF, DC etc
			scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
			scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
			scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
			scanningTemplate.ColorScanFieldForTracking = GlobalVariable.ColorForForTrackingField;
			scanningTemplate.EnableControlRedraw = true;
			// Deactivate AFOffset and SetParadoActual
			numAFOffset.Enabled = false;
			chkDzOffset.Checked = false;
			btnSetImagePlane.Enabled = false;
			btnSetFocusPlane.Enabled = false;
	        btnMoveToImagePlane.Enabled = false;
	        btnMoveToFocusPlane.Enabled = false;
            // deactivate 1536
		    btnWellPlate1536.Visible = false;
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            DisableButtonHandling = false;
			EnableTrackingControls(false);
            CheckWhatCanTheApplicationDo();
            CanDoMsgBox = true;
            countOfLoopsPanel.Parent = experimentPanel2;
			btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EvvaTra.ScanningTemplate.EZUSEMODE.eUseLinked);
			HelpFileName = GlobalVariable.HelpFileLocation;
			OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
			LoadIndividualSystemData();
			CheckSelectedItemsInListbox();
			chkShowLiveJob.Checked = true;
			OnSelectLiveJob(chkShowLiveJob, new EventArgs());
		}

		[IsTested]
		[Author("Sam Tester", Version = 3, Date = "31.05.2009")]
        private void OnDesignMode(object sender, EventArgs e)
        {
            var pbtn = (Button)sender;
			OnButtonDesignModeClick(pbtn, e);

			if (pbtn == btnEnableRubberBand2)
			{
				btnEnableRubberBand_Select(pbtn);
				btnEnableRubberBand.ButtonOn = btnEnableRubberBand2.ButtonOn;
			}
			if (pbtn == btnEnableRubberBand)
			{
				btnEnableRubberBand_Select(pbtn);
				btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
			}

			if (pbtn == btnFlipWellText2)
			{
				btnFlipWellText_Select(pbtn);
				btnFlipWellText.ButtonOn = btnFlipWellText2.ButtonOn;
			}

			if (pbtn == btnFlipWellText)
			{
				btnFlipWellText_Select(pbtn);
				btnFlipWellText2.ButtonOn = btnFlipWellText.ButtonOn;
			}

			if (pbtn == btnDrawStyle2)
			{
				btnDrawStyle_Select(pbtn);
				btnDrawStyle.ButtonOn = btnDrawStyle2.ButtonOn;
				btnEnableAF.ButtonOn = false;
				btnEnableAF2.ButtonOn = false;
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
			}
			if (pbtn == btnDrawStyle)
			{
				btnDrawStyle_Select(pbtn);
				btnDrawStyle2.ButtonOn = btnDrawStyle.ButtonOn;
				btnEnableAF.ButtonOn = false;
				btnEnableAF2.ButtonOn = false;
				if (chkShowFocusMap.Checked)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}

			if (pbtn == btnEnableAF2)
			{
				btnEnableAF_Select(pbtn);
				btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;
				if (chkShowFocusMap.Checked)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}
			if (pbtn == btnEnableAF)
			{
				btnEnableAF_Select(pbtn);
				btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn;
				if (chkShowFocusMap.Checked)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}

		}

	    private void OnAFDZOffset(object sender, EventArgs e)
	    {
	        scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
			btnSetImagePlane.Enabled = chkDzOffset.Checked;
			btnSetFocusPlane.Enabled = chkDzOffset.Checked;
			numAFOffset.Enabled = chkDzOffset.Checked;
	        btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
	        btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
	    }

		[IsTested]
		[Author("Sam Tester", Version = 2, Date = "31.05.2009")]
        private void OnBtnLive(object sender, EventArgs e)
        {
            var pbtn = (Button)sender;
			OnButtonLiveScanClick(btnLive, e);
			if (pbtn == btnLive2) btnLive.ButtonOn = btnLive2.ButtonOn;
			if (pbtn == btnLive) btnLive2.ButtonOn = btnLive.ButtonOn;
		}
		#endregion

		#region Help
		[IsTested]
		[Author("Sam Tester", Version = 3, Date = "07.08.2009")]
		private void OnBtnHelp(object sender, EventArgs e)
		{
            ShowHelp();
		}
	    #endregion

		#region Pump
		private void OnSetPump(object sender, EventArgs e)
		{
            scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
            scanningTemplate.EnablePump = chkPumpEnabled.Checked;
            EnablePumpControls(chkPumpEnabled.Checked);
		}
		private void OnSetCAM(object sender, EventArgs e)
		{
            scanningTemplate.EnableCAM = chkCAMEnabled.Checked;
		}
		#endregion

		#region Tracking
        private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
        {
            scanningTemplate.PassKeyPressEvent(e);
        }

        private void OnTabsControlKeyDown(object sender, KeyEventArgs e)
        {
            scanningTemplate.PassKeyDownEvent(e);
        }

        private void OnTabsControlKeyUp(object sender, KeyEventArgs e)
        {
            scanningTemplate.PassKeyUpEvent(e);
        }


        private void OnTrackRemoveBoundaryObjects(object sender, EventArgs e)
        {
            scanningTemplate.EnableTrackRemoveBoundaryObjects = chkTrackRemoveBoundaryObjects.Checked;
        }


        private void OnTrackRemoveSmallObjects(object sender, EventArgs e)
        {
            scanningTemplate.EnableTrackRemoveSmallObjects = chkTrackRemoveSmallObjects.Checked;
        }

        private void OnBtnSetTrackPoint(object sender, EventArgs e)
        {
            OnButtonSetTrackingPointClick(sender, e);

            try
            {
                if (scanningTemplate.EnableRubberBand == false)
                {
                    var enableAFIndividualPoint = scanningTemplate.BlinkerField.IsTrackingField;
                    var slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
                    var fieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    var fieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    var wellX = scanningTemplate.BlinkerField.WellX - 1;
                    var wellY = scanningTemplate.BlinkerField.WellY - 1;
                    if (slideNo < 0) slideNo = 0;
                    scanningTemplate.SetTrackingToField(slideNo, wellX, wellY, fieldX, fieldY, !enableAFIndividualPoint);
                }
                else
                {
                    scanningTemplate.AssignTrackingToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        private void OnTracking(object sender, EventArgs e)
        {
            scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;
            scanningTemplate.EnableTracking = chkEnableTracking.Checked;
            EnableTrackingControls(chkEnableTracking.Checked);
        }
		#endregion
		#region Combobox
		[IsTested]
		[Author("Sam Tester", Version = 2, Date = "10.08.2010")]
        private void OnSelectLiveJob(object sender, EventArgs e)
        {
			MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
        }

		[IsTested]
		[Author("Sam Tester", Version = 2, Date = "10.08.2010")]
        private void OnJobSelected(object sender, EventArgs e)
        {
			MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
        }
		#endregion
		#region Timer
		[IsTested]
		[Author("Sam Tester", Version = 1, Date = "20.08.2010")]
		private void OnTimer(object sender, EventArgs e)
		{
			timer.Enabled = false;
		}
        #endregion

        #region General Methods
		public void ShowPage(TabPage tp)
		{
			if (!tabsControl.Contains(tp)) return;

            if (tp == tabPage1)
            {
                scanningTemplate.Parent = scanningTemplatePanel1;

                tp.Refresh();
                tp.Show();
            }
            if (tp == tabPage2)
            {
				try
				{
					LoadIndividualSystemData();
					SetFreeSpaceOnDriveToMonitor(mediaPath);
				}
				catch (Exception)
				{
				}
                scanningTemplate.Parent = scanningTemplatePanel2;

                countOfLoopsPanel.Parent = experimentPanel2;
                tp.Refresh();
                tp.Show();
				btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EvvaTra.ScanningTemplate.EZUSEMODE.eUseLinked);
				timer.Enabled = true;
				MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, true);
				scanningTemplate.SendOnSyncronizeAllBlocksForZ();
			}
		}

		public void ShowPage(int index)
		{
			if (index < 0 || index > tabsControl.TabCount - 1)
				throw new ArgumentException("Tabindex out of Range.");
			if (index >= 0 && index < tabsControl.TabCount)
			{
				tabsControl.SelectedIndex = index;
				ShowPage(tabsControl.SelectedTab);
			}
		}

		public void CheckSelectedItemsInListbox()
		{
			if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
			{
				jobListBox.SelectedIndex = 0;
			}
		}

		[IsTested]
		[Author("Sam Tester", Version = 3, Date = "15.07.2010")]
		public void CheckWhatCanTheApplicationDo()
		{
			if (!canDoDriftCompensation)
			{
				chkEnableDriftCompensation.Visible = false;
				tabsControl1.HideTabPage(tabDrift);
			}
			if (!canDoAutofocus)
			{
				chkEnableDriftCompensation.Visible = false;
				chkAutoStartAfterAF.Visible = false;
				chkShowFocusMap.Visible = false;
				chkDzOffset.Visible = false;
				btnCreateFocusMap.Visible = false;
				btnEnableAF2.Visible = false;
				btnEnableAF.Visible = false;
				tabsControl1.HideTabPage(tabPattern);
				tabsControl1.HideTabPage(tabDrift);
				tabsControl1.HideTabPage(tabAF);
			}
			if (!canDoTracking)
			{
				chkEnableTracking.Visible = false;
				tabsControl1.HideTabPage(tabTrack);
			}
			if (!canDoPump)
			{
				chkPumpEnabled.Visible = false;
				tabsControl1.HideTabPage(tabPump);
			}
			if (!canDoCAM)
			{
				chkCAMEnabled.Visible = false;
				Monitor.CanDoCAM = false;
			}
		}

		public void LoadIndividualSystemData()
		{
			try
			{
				if (scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile())
				{
					scanningTemplate.EnableSoundprogress = scanningTemplate.IndividualSystemData.EnableSoundprogress;
					scanningTemplate.SystemID = scanningTemplate.IndividualSystemData.SystemID;
					ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
				}
			}
			catch (Exception)
			{
			}
		}

	    private void StartTemplateDesign()
	    {
	        MatrixHelper.MatrixStartTemplateDesign(ref scanningTemplate, Common.Enumerations.EMatrixApp.eMatrixApplication1);
	    }
        [IsTested]
        [Author("Sam Tester", Version = 1, Date = "23.10.2009")]
        public void SetCurrentStagePositionToStartPosition()
        {
            scanningTemplate.GetCurrentStagePosition();
            var coordinates = scanningTemplate.CurrentStagePositionXYZ;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = coordinates.XPosition;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = coordinates.YPosition;

            var tx = Convert.ToDecimal((coordinates.XPosition*MeterToMicrons));
            var ty = Convert.ToDecimal((coordinates.YPosition*MeterToMicrons));

            scanningTemplate.ScanFieldStageStartPositionX = coordinates.XPosition*MeterToMicrons;
            scanningTemplate.ScanFieldStageStartPositionY = coordinates.YPosition*MeterToMicrons;

            if (tx > numStartPtX2.Minimum && tx < numStartPtX2.Maximum)
            {
                numStartPtX2.Value = tx;
            }
            if (ty > numStartPtY2.Minimum && ty < numStartPtY2.Maximum)
            {
                numStartPtY2.Value = ty;
            }
            if (tx > numStartPtX.Minimum && tx < numStartPtX.Maximum)
            {
                numStartPtX.Value = tx;
            }
            if (ty > numStartPtY.Minimum && ty < numStartPtY.Maximum)
            {
                numStartPtY.Value = ty;
            }
        }

        [IsTested]
        [Author("Sam Tester", Version = 1, Date = "31.08.2010")]
        public void CheckScanningTemplateSaved(ref ScanningTemplate.ScanningTemplate st)
        {
            try
            {
                st.LoadFolderLocationFiles();
                var stExists = false;
                if (File.Exists(st.CurrentSelectedScanningTemplateFile)) stExists = true;
                string lastAccessDate = MatrixHelper.GetTimestamp("s").Replace(":", "-");
                string prefixCode = st.MetaTagScanningTemplate;
                var metaData = st.Folder.ScanningTemplatePath + prefixCode + lastAccessDate +
                    "--UndefinedExperimentName.xml";

                if (stExists)
                {
                    var filename = MatrixHelper.GenerateUpdateFileName(st.CurrentSelectedScanningTemplateFile, lastAccessDate, prefixCode);
                    st.SaveToXMLFile(filename);
                }
                if (!stExists) st.SaveToXMLFile(metaData);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eLogError, "CheckScanningTemplateSaved", ex, new StackTrace(0, true));
            }
        }
		#endregion

		#region Plugin Event Handler Section
		#region Plugin Help Handler
		[Author("Sam Tester", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
		{
            // this message box is mostly from the DataView
		    if (!CanDoMsgBox) return DialogResult.OK;
		    if (GlobalVariable.EnableLASAFMsgBoxes)
		    {
		        return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
		    }
		    else
		    {
                return System.Windows.Forms.MessageBox.Show(this, text, caption, mbb, mbi);
		    }
		}
		#endregion
	    #endregion
	    #endregion

	}
}
