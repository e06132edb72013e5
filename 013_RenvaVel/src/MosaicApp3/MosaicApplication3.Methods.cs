/*
 * Drives the mosaic control's tab pages and the numeric fields that describe a tiled scan. It
 * switches tabs by moving shared controls between panels, refreshes the chosen job from the job
 * list, and copies mosaic calibration values between the numeric fields and the scanning template.
 * Field values are kept in the units the fields show and are scaled with MicronsToMeter or
 * MeterToMicrons whenever they pass into or out of the template. The selectLiveJobChecked flag
 * links the job handlers to ShowPage: it remembers the live-job checkbox while tabPage2 is not
 * selected, and ShowPage restores it for tabPage3. ShowPage also enables the timer, whose handler
 * does one deferred job refresh and then stops it. Several methods catch exceptions and log or
 * swallow them rather than let them reach the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Windows.Forms;

using RenvaVel.MosaicApp3;
using EvvaTra;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
using EvvaTra.ScanningTemplate;

using RenvaVel;

using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;

namespace RenvaVel.MosaicApp3
{
	[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication3 : System.Windows.Forms.UserControl
	{
		// query selected joblist entry in monitoring part
		[IsTested()]
		[Author("Robin Example", Version = 4, Date = "20.09.2010")]
		private void OnSelectLiveJob(object sender, System.EventArgs e)
		{
			// Lets MatrixHelper refresh the job-related controls from the current list selection;
			// all six are passed by ref, so the helper is free to replace any of them as well as
			// update them.
			MatrixHelper.OnMosaicJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);

			// The checkbox state is remembered only outside tabPage2, because ShowPage forces the
			// box on and disables it there; the stored value is what ShowPage puts back when
			// tabPage3 is shown.
			if (tabsControl.SelectedTab != tabPage2)
			{
				selectLiveJobChecked = chkShowLiveJob.Checked;
			}
		}

		[IsTested()]
		[Author("Robin Example", Version = 3, Date = "20.09.2010")]
		private void OnJobSelected(object sender, System.EventArgs e)
		{
			// Ensures a selection exists: with no selected entry but at least one item, the first
			// job is picked; with an empty list nothing further happens.
			if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
			{
				jobListBox.SelectedIndex = 0;
			}
			if (jobListBox.SelectedItems.Count > 0)
			{
				// Only this handler calls OnScanJobSelected; the timer path repeats the remaining
				// steps without it.
				OnScanJobSelected(sender, e);

				MatrixHelper.OnMosaicJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);

				double imgHeight = (double)numSingleImgHeight.Value;
				double imgWidth = (double)numSingleImgWidth.Value;

				// Each overlap is that percentage of one image side, rounded to a whole number:
				// height 200 at 10 % gives 20; Math.Round rounds halves to even, so 12.5 becomes
				// 12 and 13.5 becomes 14.
				int xOverlap = Convert.ToInt32(Math.Round(imgHeight * (double)numTileImgOverlapPercent.Value / 100.0));
				int yOverlap = Convert.ToInt32(Math.Round(imgWidth * (double)numTileImgOverlapPercent.Value / 100.0));

				// The names cross over: yOverlap, taken from the width, goes into the X overlap
				// field, and xOverlap, from the height, into the Y field; width 400 at 10 % sets
				// numTileImgOverlapX to 40.
				numTileImgOverlapX.Value = yOverlap;
				numTileImgOverlapY.Value = xOverlap;

				// The overlap fields are written before these three recalculations, which run in
				// this order on every job selection.
				CalculateRectangleMosaicArea();
				UpdateGUIElements();
				CalculateMosaic();
			}
		}

		
		[IsTested()]
		[Author("Robin Example", Version = 2, Date = "20.09.2010")]
		private void OnTimer(object sender, System.EventArgs e)
		{
			// Same selection guard as OnJobSelected; while the list stays empty the timer stays
			// enabled, so the check repeats on every tick until a job appears.
			if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
			{
				jobListBox.SelectedIndex = 0;
			}
			if (jobListBox.SelectedItems.Count > 0)
			{
				MatrixHelper.OnMosaicJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);

                // Stopping the timer here means each enable by ShowPage yields a single refresh
                // once a job is selected.
                timer.Enabled = false;

				// Same overlap derivation and recalculation as OnJobSelected, without the
				// OnScanJobSelected call.
				double imgHeight = (double)numSingleImgHeight.Value;
				double imgWidth = (double)numSingleImgWidth.Value;

				int xOverlap = Convert.ToInt32(Math.Round(imgHeight * (double)numTileImgOverlapPercent.Value / 100.0));
				int yOverlap = Convert.ToInt32(Math.Round(imgWidth * (double)numTileImgOverlapPercent.Value / 100.0));

				numTileImgOverlapX.Value = yOverlap;
				numTileImgOverlapY.Value = xOverlap;

				CalculateRectangleMosaicArea();
				UpdateGUIElements();
				CalculateMosaic();

				// Unlike OnJobSelected, the timer path also records the live-job checkbox outside
				// tabPage2, as OnSelectLiveJob does.
				if (tabsControl.SelectedTab != tabPage2)
				{
					selectLiveJobChecked = chkShowLiveJob.Checked;
				}
			}
		}
		

		/// <summary>Show the selected TabPage in the user control. If the request tap page is not
		/// included in the MosaicApplication3 (User Control) the same is unchanged in the time.
		/// </summary>
		/// <param name="tp">This is the tabpage which should be shown.</param>
		/// <returns>Nothing.</returns>
		public void ShowPage(TabPage tp)
		{
			// A page not held by tabsControl leaves the control untouched, including the axis-sign
			// check at the end.
			if (this.tabsControl.Contains(tp))
			{
				if (tp == this.tabPage1)
				{
                    // The template view and loop-count panel are single controls shared by the
                    // pages; a Windows Forms control has only one parent, so each page branch
                    // moves them into its own panels before showing the page.
                    this.scanningTemplate.Parent = this.scanningTemplatePanel1;
                    this.countOfLoopsPanel.Parent = this.experimentPanel1; 
					
                    this.scanningTemplate.ShowMosaicCalibrationFields = false;

					// Message boxes are enabled only in this branch; the other branches leave
					// CanDoMsgBox as it was.
					CanDoMsgBox = true;

					tp.Refresh();
					tp.Show();
				}

                if (tp == this.tabPage2)
                {
                    try
                    {
                        // Any failure while loading system data, reading free drive space or
                        // refreshing the job is swallowed, so the page layout below is still
                        // applied.
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        OnJobSelected(jobListBox, new EventArgs());
                    }
                    catch (Exception) { }

                    // On tabPage2 the live-job display is forced on and locked; the earlier choice
                    // stays in selectLiveJobChecked for tabPage3.
                    chkShowLiveJob.Checked = true;
                    chkShowLiveJob.Enabled = false;

                    RenvaVel.Common.MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);

                    // tabPage2 is the only page that turns the mosaic calibration fields on;
                    // tabPage1 and tabPage3 turn them off.
                    this.scanningTemplate.Parent = this.scanningTemplatePanel2;
                    this.chkShowLiveJob.Parent = this.scanningTemplatePanel2;
                    this.scanningTemplate.ShowMosaicCalibrationFields = true;
                    this.roundPanel12.Parent = this.experimentPanel3;
                    this.monitorPanel.Parent = this.experimentPanel3;
                    this.chkShowLiveJob.Parent = this.experimentPanel3;
                    // monitorPanel gets a fixed top per page: 219 here and 324 on tabPage3.
                    this.monitorPanel.Top = 219;

                    tp.Refresh();
                    tp.Show();
                    // Enabling the timer schedules OnTimer, which refreshes the job once and
                    // disables the timer again.
                    timer.Enabled = true;
                }

                if (tp == this.tabPage3)
                {
                    try
                    {
                        // Same guarded refresh as on tabPage2.
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        OnJobSelected(jobListBox, new EventArgs());
                    }
                    catch (Exception) { }

                    // Restores the value remembered by OnSelectLiveJob or OnTimer while tabPage2
                    // was not selected.
                    chkShowLiveJob.Checked = selectLiveJobChecked;

                    // The checkbox becomes editable again only in the eLoopCountNotScanning state;
                    // otherwise it keeps its current Enabled value, such as the false set on
                    // tabPage2.
                    if (curScanState == RenvaVel.Common.Enumerations.EScanState.eLoopCountNotScanning)
                    {
                        chkShowLiveJob.Enabled = true;
                    }

                    RenvaVel.Common.MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);
                    
                    scanningTemplate.SendOnSyncronizeAllBlocksForZ();

                    this.scanningTemplate.Parent = this.scanningTemplatePanel3;
                    this.countOfLoopsPanel.Parent = this.experimentPanel2; 
                    this.scanningTemplate.ShowMosaicCalibrationFields = false;
                    this.roundPanel12.Parent = this.experimentPanel2;
                    this.monitorPanel.Parent = this.experimentPanel2;
                    this.chkShowLiveJob.Parent = this.experimentPanel2;
                    this.monitorPanel.Top = 324;

                    tp.Refresh();
                    tp.Show();
                    timer.Enabled = true;
                }

				// Runs for every page held by tabsControl, after the page branch: mosImg1's button
				// is switched off whenever the X axis sign is not negative, and this method never
				// switches it on.
				if (!this.scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative)
				{
					mosImg1.ButtonOn = false;
				}
			}
		}


		/// <summary>Show the selected TabPage in the user control. If the request tap page is not
		/// included in the MosaicApplication3 (User Control) the same is unchanged in the time.
		/// </summary>
		/// <param name="index">This is the tabpage index which should be shown.</param>
		/// <returns>Nothing.</returns>
		public void ShowPage(int index)
		{
			// Indices outside 0 to TabCount - 1 throw ArgumentException, so with three tabs index
			// 3 fails and index 2 passes.
			if (index < 0 || index > this.tabsControl.TabCount - 1) { throw new ArgumentException("Tabindex out of Range."); }

			if (index >= 0 && index < this.tabsControl.TabCount)
			{
				// Setting SelectedIndex first makes SelectedTab the requested page, which the
				// TabPage overload then lays out.
				this.tabsControl.SelectedIndex = index;
				ShowPage(this.tabsControl.SelectedTab);
			}
		}

		public void CheckSelectedItemsInListbox()
		{
			// Same first-entry default as the job handlers, for callers outside this class; an
			// empty list stays without a selection.
			if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
			{
				jobListBox.SelectedIndex = 0;
			}		
		}

        #region CheckWhatCanTheApplicationDo()

        [IsTested()]
        [Author("Robin Example", Version = 3, Date = "15.07.2010")]
        public void CheckWhatCanTheApplicationDo()
        {
            // Each capability flag only hides controls; nothing in this method shows them again,
            // so a later true value has no effect here.
            if (canDoDriftCompensation == false)
            {
                chkEnableDriftCompensation.Visible = false;
                tabsControl1.HideTabPage(tabDrift);
            }

            // Without autofocus the drift checkbox and drift tab are hidden as well, so drift
            // compensation disappears whenever autofocus is off, whatever canDoDriftCompensation
            // says.
            if (canDoAutofocus == false)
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

            if (canDoPump == false)
            {
                chkPumpEnabled.Visible = false;
                tabsControl1.HideTabPage(tabPump);
            }

            // CAM support is also switched off in the monitor, not just hidden in this control.
            if (canDoCAM == false)
            {
                chkCAMEnabled.Visible = false;
                monitor.CanDoCAM = false;

            }
        }

        #endregion CheckWhatCanTheApplicationDo()


        public void LoadIndividualSystemData()
        {
            try
            {
                // System settings are copied into the template and the tooltip only when the load
                // call returns true; on false or on an exception the previous values stay and no
                // error is reported.
                if (this.scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile())
                {
                    this.scanningTemplate.EnableSoundprogress = this.scanningTemplate.IndividualSystemData.EnableSoundprogress;
                    this.scanningTemplate.SystemID = this.scanningTemplate.IndividualSystemData.SystemID;
                    this.ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
                }
            }
            catch (Exception) { }
        }

		#region TemplateDesign

		private void StartTemplateDesign()
		{
            // isLoading is passed by ref, so the helper can change the same flag that
            // SetSingleScanImageSize sets and clears.
            MatrixHelper.MosaicStartTemplateDesign(ref this.scanningTemplate, ref this.isLoading);
		}

		#endregion TemplateDesign

        #region SetCurrentStagePositionToStartPositions

        [Author("Robin Example", Version = 1, Date = "23.10.2009")]
        [IsTested()]
        public void SetCurrentStagePositionToStartPosition()
        {
            // The stage must be read first; CurrentStagePositionXYZ is taken only after
            // GetCurrentStagePosition.
            scanningTemplate.GetCurrentStagePosition();
            StagePosition stagePositionXYZ = scanningTemplate.CurrentStagePositionXYZ;

            // The first matrix entry keeps the position unscaled, while the template start fields
            // and the numeric controls get it multiplied by MeterToMicrons.
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = stagePositionXYZ.XPosition;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = stagePositionXYZ.YPosition;

            decimal startvalueX = (decimal)(stagePositionXYZ.XPosition * MeterToMicrons);
            decimal startvalueY = (decimal)(stagePositionXYZ.YPosition * MeterToMicrons);

            scanningTemplate.ScanFieldStageStartPositionX = (stagePositionXYZ.XPosition * MeterToMicrons);
            scanningTemplate.ScanFieldStageStartPositionY = (stagePositionXYZ.YPosition * MeterToMicrons);

            // Each field is set only when the value lies strictly inside its range: with Minimum 0
            // and Maximum 1000, 500 is accepted, but 0 or 1000 is skipped and the field keeps its
            // old value.
            if (startvalueX > numStartPtX2.Minimum && startvalueX < numStartPtX2.Maximum) { this.numStartPtX2.Value = startvalueX; }
            if (startvalueY > numStartPtY2.Minimum && startvalueY < numStartPtY2.Maximum) { this.numStartPtY2.Value = startvalueY; }

            if (startvalueX > numStartPtX.Minimum && startvalueX < numStartPtX.Maximum) { this.numStartPtX.Value = startvalueX; }
            if (startvalueY > numStartPtY.Minimum && startvalueY < numStartPtY.Maximum) { this.numStartPtY.Value = startvalueY; }
        }
       
        [IsTested()]
        [Author("Robin Example", Version = 1, Date = "26.03.2010")]
        public void SetCurrentStagePositionToStartPosition(StagePosition stagePosition)
        {
            // Same as the parameterless overload, but the position comes from the caller instead
            // of the stage.
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = stagePosition.XPosition;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = stagePosition.YPosition;

            decimal startvalueX = (decimal)(stagePosition.XPosition * MeterToMicrons);
            decimal startvalueY = (decimal)(stagePosition.YPosition * MeterToMicrons);

            scanningTemplate.ScanFieldStageStartPositionX = (stagePosition.XPosition * MeterToMicrons);
            scanningTemplate.ScanFieldStageStartPositionY = (stagePosition.YPosition * MeterToMicrons);

            if (startvalueX > numStartPtX2.Minimum && startvalueX < numStartPtX2.Maximum) { this.numStartPtX2.Value = startvalueX; }
            if (startvalueY > numStartPtY2.Minimum && startvalueY < numStartPtY2.Maximum) { this.numStartPtY2.Value = startvalueY; }

            if (startvalueX > numStartPtX.Minimum && startvalueX < numStartPtX.Maximum) { this.numStartPtX.Value = startvalueX; }
            if (startvalueY > numStartPtY.Minimum && startvalueY < numStartPtY.Maximum) { this.numStartPtY.Value = startvalueY; }
        }

        #endregion SetCurrentStagePositionToStartPositions

        #region CheckScanningTemplateSaved(ref ScanningTemplate st)

        [Author("Robin Example", Version = 1, Date = "31.08.2010")]
        [IsTested()]
        public void CheckScanningTemplateSaved(ref ScanningTemplate st)
        {
            try
            {
                // Folder locations are reloaded before any path is built from
                // st.Folder.ScanningTemplatePath.
                st.LoadFolderLocationFiles();

                Boolean curTemplateExist = false;

                if (File.Exists(st.CurrentSelectedScanningTemplateFile))
                {
                    curTemplateExist = true;
                }

                string curTemplateFile = st.CurrentSelectedScanningTemplateFile;

                // Colons are replaced with hyphens because Windows file names cannot contain them;
                // the timestamp then goes into whichever file name is used below.
                string timestamp = MatrixHelper.GetTimestamp("s").Replace(":", "-");
                string metatag = st.MetaTagScanningTemplate;
                string tempTemplateFile = st.Folder.ScanningTemplatePath + metatag + timestamp + "--" + "UndefinedExperimentName.xml";

                // An existing template is saved under an update name from MatrixHelper; otherwise
                // it goes to the scanning template path as metatag, timestamp and the fixed
                // UndefinedExperimentName.xml suffix. Exactly one of the two saves runs.
                if (curTemplateExist == true)
                {
                     
                    string updateTemplateFile = MatrixHelper.GenerateUpdateFileName(curTemplateFile, timestamp, metatag);
                    st.SaveToXMLFile(updateTemplateFile);
                }
                if(curTemplateExist == false)
                {
                    st.SaveToXMLFile(tempTemplateFile);
                }
                
            }
            catch (Exception ex)
            {
                // Failures go to the console and to the fatal log through the scanningTemplate
                // field, not through st.
                System.Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eFatal, "CheckScanningTemplateSaved", ex, new StackTrace(0, true));
            }

        }

        #endregion CheckScanningTemplateSaved(ref ScanningTemplate st)

		#region ShowMessageBox

		#region ShowMessageBox(string, string, MessageBoxButtons, MessageBoxIcon)

		[IsTested()]
		[Author("Robin Example", Version = 1, Date = "07.08.2009")]
		public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
		{
			// With message boxes disabled nothing is shown and OK is returned, so callers that
			// test for OK go on as if the user had agreed.
			if (!CanDoMsgBox) { return System.Windows.Forms.DialogResult.OK; }
			
			// GlobalVariable.EnableLASAFMsgBoxes selects the helper's dialog over the standard
			// MessageBox; both get the same text, caption, buttons and icon.
			if (GlobalVariable.EnableLASAFMsgBoxes) { return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi); }
			else { return System.Windows.Forms.MessageBox.Show(this, text, caption, mbb, mbi); }
		}

		#endregion ShowMessageBox(string, string, MessageBoxButtons, MessageBoxIcon)

		#region ShowMessageBox(Enumerations.EMsgBoxDesigns)

		[Author("Robin Example", Version = 1, Date = "02.09.2009")]
		[IsTested()]
		public DialogResult ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns mbd)
		{
			// Text, caption, buttons and icon come from the MsgBoxes entry for the chosen design,
			// with one GetMsgBoxData call per value.
			RenvaVel.Common.MsgBoxes msgbox = new RenvaVel.Common.MsgBoxes();
			string text = msgbox.GetMsgBoxData(mbd).Text;
			string caption = msgbox.GetMsgBoxData(mbd).Caption;
			MessageBoxButtons mbb = msgbox.GetMsgBoxData(mbd).Mbb;
			MessageBoxIcon mbi = msgbox.GetMsgBoxData(mbd).Mbi;

			// Same routing as the string overload, with the CanDoMsgBox test folded in: disabled
			// boxes still return OK.
			if (GlobalVariable.EnableLASAFMsgBoxes && CanDoMsgBox) { return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi); }
			if(!CanDoMsgBox) { return System.Windows.Forms.DialogResult.OK; }
			else { return System.Windows.Forms.MessageBox.Show(this, text, caption, mbb, mbi); }
		}
		 
		#endregion ShowMessageBox(Enumerations.EMsgBoxDesigns)

		#region ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns, bool)

		[Author("Robin Example", Version = 1, Date = "05.09.2009")]
		[IsTested()]
		public DialogResult ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns mbd, bool show)
		{
			// A suppressed box returns Yes rather than OK, so Yes/No callers take the Yes path
			// without asking.
			if (show == false) { return System.Windows.Forms.DialogResult.Yes; }
			return ShowMessageBox(mbd);
		}

		#endregion ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns, bool)
		
		#endregion ShowMessageBox

		#region ShowHelpFileTopic

		#region ShowHelpFileTopic(string helpFileTopic)

		[IsTested()]
		[Author("Robin Example", Version = 1, Date = "07.08.2009")]
		public void ShowHelpFileTopic(string helpFileTopic)
		{
            MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
		}

		#endregion ShowHelpFileTopic(string helpFileTopic)

		#region ShowHelp()

		[IsTested()]
		[Author("Robin Example", Version = 1, Date = "07.08.2009")]
		public void ShowHelp()
		{
			// Without a topic, the helper's overload without a topic argument is used.
			MatrixHelper.ShowHelpFileTopic(this, thisApp);
		}

		#endregion ShowHelp()

		#endregion ShowHelpFileTopic

		#region private Methods

		private void SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState ePauseState)
		{ 
			// Both pause buttons receive the same state so they always agree.
			MatrixHelper.SetPauseButtonStatus(ref btnPause2, ePauseState);
			MatrixHelper.SetPauseButtonStatus(ref btnPause, ePauseState);
		}

		private void CalibrationNumFieldsToScanningTemplate()
		{
			// Every displayed length is multiplied by MicronsToMeter before going into the
			// template; rotation is passed unchanged.
			double imgHeight = (double)numSingleImgHeight.Value * MicronsToMeter;
			double imgWidth = (double)numSingleImgWidth.Value * MicronsToMeter;

			double mosImgStartX = (double)numMosaicImgStartX.Value * MicronsToMeter;
			double mosImgStartY = (double)numMosaicImgStartY.Value * MicronsToMeter;
			double mosImgEndX = (double)numMosaicImgEndX.Value * MicronsToMeter;
			double mosImgEndY = (double)numMosaicImgEndY.Value * MicronsToMeter;
			double mosImgHeight = (double)numMosaicImgHeight.Value * MicronsToMeter;
			double mosImgWidth = (double)numMosaicImgWidth.Value * MicronsToMeter;

			double tileImgOverlapX = (double)numTileImgOverlapX.Value * MicronsToMeter;
			double tileImgOverlapY = (double)numTileImgOverlapY.Value * MicronsToMeter;
			double scanImgRotation = (double)numScanImgRotation.Value;

			bool   flipImage = this.chkFlipImage.Checked;
		
			// The first argument is 0 here, as in the other ToAllWells calls in this file.
			scanningTemplate.MosaicCalibrationDataToAllWells(0, scanImgRotation, tileImgOverlapX, tileImgOverlapY,	mosImgStartX, mosImgStartY, mosImgEndX,	mosImgEndY, mosImgHeight, mosImgWidth, imgHeight, imgWidth, flipImage);		
		}
         
        private void MosaicComputeCalibrationValues()
        {
            double tileImgOverlapX = (double)numTileImgOverlapX.Value * MicronsToMeter;
            double tileImgOverlapY = (double)numTileImgOverlapY.Value * MicronsToMeter;
            double imgHeight = (double)numSingleImgHeight.Value * MicronsToMeter;
            double imgWidth = (double)numSingleImgWidth.Value * MicronsToMeter;

            double mosImgHeight = (double)numMosaicImgHeight.Value * MicronsToMeter;
            double mosImgWidth = (double)numMosaicImgWidth.Value * MicronsToMeter;

            // Only overlaps and image sizes are passed, after fixed leading arguments 0, 0, 0;
            // start and end points do not enter this computation.
            scanningTemplate.MosaicComputeCalibrationValues(0, 0, 0, tileImgOverlapX, tileImgOverlapY, imgHeight, imgWidth, mosImgHeight, mosImgWidth);
        }


        /// <summary>
        /// Reverse of CalibrationNumFieldsToScanningTemplate for one well: reads its values, scales
        /// lengths by MeterToMicrons, and writes each into its field if it passes the checks.
        /// </summary>
        private void CalibrationDataToNumFields(int slide, int xWell, int yWell)
        {
            try
            {
                double o_tileImgOverlapX = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapX * MeterToMicrons;
                double o_tileImgOverlapY = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapY * MeterToMicrons;
                double o_imgHeight =       scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageHeight * MeterToMicrons;
                double o_imgWidth =        scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageWidth * MeterToMicrons;
                double o_mosImgHeight =    scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageHeight * MeterToMicrons;
                double o_mosImgWidth =     scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageWidth * MeterToMicrons;
                double o_mosImgStartX =    scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartX * MeterToMicrons;
                double o_mosImgStartY =    scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartY * MeterToMicrons;
                double o_mosImgEndX =      scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndX * MeterToMicrons;
                double o_mosImgEndY =      scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndY * MeterToMicrons;
                double o_scanImgRotation = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicScanImageRotation;
                bool o_flipImage =         scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicFlipImage;

                decimal num;

                // Sizes below 1.0 after scaling are ignored, so a zero from an unset well leaves
                // the field as it is; the value must also lie strictly between the field's Minimum
                // and Maximum.
                if (o_imgHeight >= 1.0)
                {
                    num = (decimal)o_imgHeight;

                    if (num < this.numSingleImgHeight.Maximum && num > this.numSingleImgHeight.Minimum) { this.numSingleImgHeight.Value = num; }
                }

                if (o_imgWidth >= 1.0)
                {
                    num = (decimal)o_imgWidth;
                    if (num < this.numSingleImgWidth.Maximum && num > this.numSingleImgWidth.Minimum) { this.numSingleImgWidth.Value = num; }
                }

                // Rotation is read unscaled, accepted only from -90 to 90, and then checked
                // strictly against the field's own range.
                if (o_scanImgRotation >= (-90.0) && o_scanImgRotation <= 90.0)
                {
                    num = (decimal)o_scanImgRotation;
                    if (num < this.numScanImgRotation.Maximum && num > this.numScanImgRotation.Minimum) { this.numScanImgRotation.Value = num; }
                }

                if (o_mosImgHeight >= 1.0)
                {
                    num = (decimal)o_mosImgHeight;
                    if (num < this.numMosaicImgHeight.Maximum && num > this.numMosaicImgHeight.Minimum) { this.numMosaicImgHeight.Value = num; }
                }

                if (o_mosImgWidth >= 1.0)
                {
                    num = (decimal)o_mosImgWidth;
                    if (num < this.numMosaicImgWidth.Maximum && num > this.numMosaicImgWidth.Minimum) { this.numMosaicImgWidth.Value = num; }
                }

                // Overlaps, start and end points have no lower threshold and are checked only
                // against the field range, so a 0 is written whenever the field's Minimum is below
                // 0 and its Maximum above.
                num = (decimal)o_tileImgOverlapX;
                if (num < this.numTileImgOverlapX.Maximum && num > this.numTileImgOverlapX.Minimum) { this.numTileImgOverlapX.Value = num; }

                num = (decimal)o_tileImgOverlapY;
                if (num < this.numTileImgOverlapY.Maximum && num > this.numTileImgOverlapY.Minimum) { this.numTileImgOverlapY.Value = num; }

                num = (decimal)o_mosImgStartX;
                if (num < this.numMosaicImgStartX.Maximum && num > this.numMosaicImgStartX.Minimum) { this.numMosaicImgStartX.Value = num; }

                num = (decimal)o_mosImgStartY;
                if (num < this.numMosaicImgStartY.Maximum && num > this.numMosaicImgStartY.Minimum) { this.numMosaicImgStartY.Value = num; }

                num = (decimal)o_mosImgEndX;
                if (num < this.numMosaicImgEndX.Maximum && num > this.numMosaicImgEndX.Minimum) { this.numMosaicImgEndX.Value = num; }

                num = (decimal)o_mosImgEndY;
                if (num < this.numMosaicImgEndY.Maximum && num > this.numMosaicImgEndY.Minimum) { this.numMosaicImgEndY.Value = num; }

                // The flip flag is copied unconditionally once the reads have succeeded.
                chkFlipImage.Checked = o_flipImage;
            }
            catch (Exception ex)
            {
                // Failures are logged at info level; a failure while reading leaves every field
                // unchanged, because all values are read before any field is written.
                this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eInfo, "MosaicApp3.CalibrationDataToNumFields -- Error Message = ", ex);
            }

        }

		private void SetSingleScanImageSize(double imgWidth, double imgHeight, RenvaVel.Common.Enumerations.EUnit unit)
		{
			try
			{
				// Returns without change for eUnknown units or a zero width or height.
				if (unit == RenvaVel.Common.Enumerations.EUnit.eUnknown) { return; }

				if (imgWidth == 0) { return; }
				if (imgHeight == 0) { return; }

				if (unit == RenvaVel.Common.Enumerations.EUnit.eMicron)
				{
					// isLoading is true only while the height is written and false again before
					// the width, so code that watches the flag sees the height change as loading
					// and the width change as a normal edit.
					this.isLoading = true;
					this.numSingleImgHeight.Value = (decimal)imgHeight;
					this.isLoading = false;
					this.numSingleImgWidth.Value = (decimal)imgWidth;
				}
				// Meter values are scaled with MeterToMicrons before being shown; any other unit
				// leaves both fields unchanged but still reaches AssignScanJobToFields.
				if (unit == RenvaVel.Common.Enumerations.EUnit.eMeter) 
				{
					this.isLoading = true;
					this.numSingleImgHeight.Value = (decimal)(imgHeight * MeterToMicrons);
					this.isLoading = false;
					this.numSingleImgWidth.Value = (decimal)(imgWidth * MeterToMicrons);
				}

				// isLoading ends false on every path that reaches this point.
				AssignScanJobToFields();
				isLoading = false;
			}
			catch (Exception ex)
			{
				this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eInfo, "MosaicApp3.SetSingleScanImageSize -- Error Message = ", ex);
			}
		}

        private void SetMosaicStartPointManual()
        {
            try
            {
                bool local = true;

                // The start point is scaled to meters into stagePositionXY and back again; the
                // template later receives the meter values, while the fields keep the scaled-back
                // ones.
                StagePosition stagePositionXY = new StagePosition(0,0,0,0);
                stagePositionXY.XPosition = (double)numMosaicImgStartX.Value * MicronsToMeter;
                stagePositionXY.YPosition = (double)numMosaicImgStartY.Value * MicronsToMeter;

                double xvalue_m = stagePositionXY.XPosition;
                double yvalue_m = stagePositionXY.YPosition;

                double mosImgStartXValue = xvalue_m * MeterToMicrons;
                double mosImgStartYValue = yvalue_m * MeterToMicrons;

                double mosImgEndXValue = (double)numMosaicImgEndX.Value;
                double mosImgEndYValue = (double)numMosaicImgEndY.Value;

                numMosaicImgStartX.Value = (decimal)mosImgStartXValue;
                numMosaicImgStartY.Value = (decimal)mosImgStartYValue;


                // A start at or past the end pushes the end to 100 beyond the start: start X 500
                // with end X 450 gives end X 600 and a width of 100.
                if (mosImgStartXValue >= mosImgEndXValue)
                {
                    numMosaicImgEndX.Value = (decimal)(mosImgStartXValue + 100);
                    mosImgEndXValue = (double)numMosaicImgEndX.Value;
                }

                if (mosImgStartYValue >= mosImgEndYValue)
                {
                    numMosaicImgEndY.Value = (decimal)(mosImgStartYValue + 100);
                    mosImgEndYValue = (double)numMosaicImgEndY.Value;
                }

                scanningTemplate.ScanFieldStageStartPositionX = mosImgStartXValue;
                scanningTemplate.ScanFieldStageStartPositionY = mosImgStartYValue;

                // Height comes from the Y span and width from the X span; the start is then
                // mirrored into both start-point field pairs.
                numMosaicImgHeight.Value = (decimal)(mosImgEndYValue - mosImgStartYValue);
                numMosaicImgWidth.Value = (decimal)(mosImgEndXValue - mosImgStartXValue);

                numStartPtX.Value = (decimal)mosImgStartXValue;
                numStartPtY.Value = (decimal)mosImgStartYValue;
                numStartPtX2.Value = (decimal)mosImgStartXValue;
                numStartPtY2.Value = (decimal)mosImgStartYValue;

                // Start, end, height and width go to all wells first, and only then does
                // MosaicComputeCalibrationValues recompute from the overlap and size fields.
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, stagePositionXY.XPosition);
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, stagePositionXY.YPosition);

                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, mosImgEndXValue * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, mosImgEndYValue * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, (double)numMosaicImgHeight.Value * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, (double)numMosaicImgWidth.Value * MicronsToMeter);
                MosaicComputeCalibrationValues();

                // The four corner values are logged to the CAM logger with local set to true.
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPointManual", String.Format("mosaicImgStartXValue = {0} µm", mosImgStartXValue), local);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPointManual", String.Format("mosaicImgStartYValue = {0} µm", mosImgStartYValue), local);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPointManual", String.Format("mosaicImgEndXValue = {0} µm", mosImgEndXValue), local);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicStartPointManual", String.Format("mosaicImgEndYValue = {0} µm", mosImgEndYValue), local);
            }
            catch (Exception ex)
            {
                this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eInfo, "MosaicApp3.SetMosaicStartPointManual -- Error Message = ", ex);
            }
        }

        /// <summary>
        /// Mirror of SetMosaicStartPointManual: the end point comes from the fields, and the start
        /// is pulled back when it no longer lies before the end.
        /// </summary>
        private void SetMosaicEndPointManual()
        {
            try
            {
                bool local = true;

                StagePosition stagePositionXY = new StagePosition(0, 0, 0, 0);
                stagePositionXY.XPosition = (double)numMosaicImgEndX.Value * MicronsToMeter;
                stagePositionXY.YPosition = (double)numMosaicImgEndY.Value * MicronsToMeter;

    
                double mosImgStartXValue = (double)numMosaicImgStartX.Value;
                double mosImgStartYValue = (double)numMosaicImgStartY.Value;

                double xvalue_m = stagePositionXY.XPosition;
                double yvalue_m = stagePositionXY.YPosition;

                double mosImgEndXValue = xvalue_m * MeterToMicrons;
                double mosImgEndYValue = yvalue_m * MeterToMicrons;

                numMosaicImgEndX.Value = (decimal)mosImgEndXValue;
                numMosaicImgEndY.Value = (decimal)mosImgEndYValue;

                // An end at or before the start moves the start to 100 below the end: end X 300
                // with start X 350 gives start X 200 and a width of 100.
                if (mosImgEndXValue <= mosImgStartXValue)
                {
                    numMosaicImgStartX.Value = (decimal)(mosImgEndXValue - 100);
                    mosImgStartXValue = (double)numMosaicImgStartX.Value;
                }

                if (mosImgEndYValue <= mosImgStartYValue)
                {
                    numMosaicImgStartY.Value = (decimal)(mosImgEndYValue - 100);
                    mosImgStartYValue = (double)numMosaicImgStartY.Value;
                }

                // Unlike the start handler, this one leaves the numStartPt fields alone; only the
                // template's start position follows.
                scanningTemplate.ScanFieldStageStartPositionX = mosImgStartXValue;
                scanningTemplate.ScanFieldStageStartPositionY = mosImgStartYValue;

                numMosaicImgHeight.Value = (decimal)(mosImgEndYValue - mosImgStartYValue);
                numMosaicImgWidth.Value = (decimal)(mosImgEndXValue - mosImgStartXValue);


                // Here the start is rescaled from the field values, while the end uses the meter
                // values held in stagePositionXY.
                scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, mosImgStartXValue * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, mosImgStartYValue * MicronsToMeter);

                scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, stagePositionXY.XPosition);
                scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, stagePositionXY.YPosition);
                scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, (double)numMosaicImgHeight.Value * MicronsToMeter);
                scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, (double)numMosaicImgWidth.Value * MicronsToMeter);
                MosaicComputeCalibrationValues(); 
                
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPointManual", String.Format("mosaicImgStartXValue = {0} µm", mosImgStartXValue), local);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPointManual", String.Format("mosaicImgStartYValue = {0} µm", mosImgStartYValue), local);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPointManual", String.Format("mosaicImgEndXValue = {0} µm", mosImgEndXValue), local);
                scanningTemplate.CAMLogger.AppendProgramProgressData("SetMosaicEndPointManual", String.Format("mosaicImgEndYValue = {0} µm", mosImgEndYValue), local);
            }
            catch (Exception ex)
            {
                this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eInfo, "MosaicApp3.SetMosaicEndPointManual -- Error Message = ", ex);
            }
        }

		#endregion private Methods
	}
}
