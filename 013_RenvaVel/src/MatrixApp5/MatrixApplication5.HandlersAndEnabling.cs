/*
 * Wires the button, checkbox, tab and key events of a user control to a shared scanning-template
 * control, and switches whole groups of controls on or off for each scan mode. Most button
 * handlers first call a generic OnButton...Click handler, then check which button sent the event.
 * Many buttons come in twin pairs, one for each tab page, and the handler copies ButtonOn from the
 * clicked twin to the other. Batches of template property changes are wrapped in
 * EnableControlRedraw false/true so the template repaints once at the end. The small Enable*
 * helpers each handle one group of controls, and EnableControlsIfScanSeries,
 * EnableControlsIfScanLife and EnableControlsIfPause combine them for each mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

namespace RenvaVel.MatrixApp5
{
	public partial class MatrixApplication5 : System.Windows.Forms.UserControl
	{
		#region EventHandling
		/// <summary>
		/// Picks a plate layout. The generic handler runs first. Then every template button, both
		/// rubber-band and AF twin pairs, and the focus-map overlays are reset before the clicked
		/// button is turned on, so only the chosen template button stays lit. Next the matching
		/// loader runs; btnWellPlate1 uses StartTemplateDesign instead. InitControl then runs for
		/// any sender.
		/// </summary>
		[IsTested()]
		[Author("Alex Example", Version = 2, Date = "13.06.2009")]
		private void OnWellPlateSelect(object sender, System.EventArgs e)
		{
			EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
			this.OnButtonSelectTemplateClick(b, e);
			btnWellPlate1536.ButtonOn = btnWellPlate384.ButtonOn = btnWellPlate96.ButtonOn = btnWellPlate24.ButtonOn = btnWellPlate1.ButtonOn = false;
			btnLabTEK8.ButtonOn = btnLabTEK4.ButtonOn = btnLabTEK2.ButtonOn = btnLabTEK1.ButtonOn = false;
			btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn = false;
			btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;
			// The chained assignment sets all four to false, which hides the heat map, the LUT bar
			// and the auto-focus field mask, and clears the focus-map checkbox.
			scanningTemplate.EnableAutoFocusFieldMask = scanningTemplate.EnableLUTBarInAgenda = scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked = false;
			// This must come after the reset lines above, or the clicked button would be switched
			// off again.
			b.ButtonOn = true;

			if (b == btnWellPlate1536) btnWellPlate1536_Load();
			if (b == btnWellPlate384) btnWellPlate384_Load();
			if (b == btnWellPlate96) btnWellPlate96_Load();
			if (b == btnWellPlate24) btnWellPlate24_Load();
			if (b == btnWellPlate1) StartTemplateDesign();
			if (b == btnLabTEK8) btnLabTEK8_Load();
			if (b == btnLabTEK4) btnLabTEK4_Load();
			if (b == btnLabTEK2) btnLabTEK2_Load();
			if (b == btnLabTEK1) btnLabTEK1_Load();

			InitControl();
		}

		/// <summary>
		/// Order matters here. The generic handler runs first, then the template deletes the jobs
		/// of the selected fields, and only then is TotalAssignedJobs read, so the display shows
		/// the count after the deletion.
		/// </summary>
		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "27.05.2009")]
		private void OnDeleteSelection(object sender, System.EventArgs e)
		{
			OnDeleteJobsFromSelectionClick(sender, e);
			scanningTemplate.DeleteAllJobsFromSelectedFields();
			this.CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
		}

		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "04.07.2009")]
		private void OnLoopCountClick(object sender, System.EventArgs e) {
			// Any change to the loop count recalculates the total run time.
			SetTotalRunTime();
		}

		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "23.05.2009")]
		private void OnTabPageChanged(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			// The cast throws InvalidCastException if the sender is not a TabsControl. Only a null
			// sender is skipped.
			if (sender != null) {
				System.Windows.Forms.TabPage tp = ((EvvaTra.TabsControl.TabsControl)sender).SelectedTab;
				ShowPage(tp);
			}
		}

		[Author("Alex Example", Version = 3, Date = "30.06.2010")]
		[IsTested()]
		private void OnStartStopPause(object sender, System.EventArgs e)
		{
			// Picks the action by reference comparison with the three buttons. Any other sender
			// does nothing beyond the cast.
			EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;

			//---------Pause Button---------------------
			if (b == btnPause)
			{
				OnButtonPauseScanClick(b, e);
				// btnPause.ButtonOn is read after the generic pause handler has run. On means
				// ePauseRequested, off means ePauseNone. The two ifs below can never both apply.
				EnableControlsIfPause(this.btnPause.ButtonOn);
				if (!btnPause.ButtonOn) this.SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState.ePauseNone);
				if ( btnPause.ButtonOn) this.SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState.ePauseRequested);
			}
			//---------Stop Button---------------------
			if (b == btnStop)
			{
				OnButtonStopScanClick(b, e);
				// Runs OnDesignMode with the rubber-band and AF buttons, so their select logic
				// runs again and their twins are synced once the scan stops.
				OnDesignMode(btnEnableRubberBand, e);
				OnDesignMode(btnEnableAF, e);
				OnDesignMode(btnEnableRubberBand, e);
				OnDesignMode(btnEnableRubberBand2, e);
				// Sets the stop flag only after the generic stop handler and the design-mode
				// updates have run.
				this.userSetSTOPCommand = true;
			}
			//---------Start Button--------------------
			if (b == btnStart)
			{
				// Passes zero for all five SetCurrentScanField arguments before the generic start
				// handler runs.
				scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
				OnButtonStartScanClick(b, e);
				OnDesignMode(btnEnableRubberBand, e);
			} 
		}

		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "24.05.2009")]
		private void OnLoadSaveClick(object sender, System.EventArgs e)
		{
			EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
			// The generic handler runs for every sender. Each action below has two twin buttons,
			// except SaveTemplate, and both twins go to the same _Select method with the actual
			// sender.
			OnButtonLoadSavePrintClick(b, e);
			//---------SaveScreenShot-------------------
			if (b == btnSaveScreenShot2) this.btnSaveScreenShot_Select(b);
			if (b == btnSaveScreenShot) this.btnSaveScreenShot_Select(b);
			//---------PrintTemplate--------------------
			if (b == btnPrintTemplate2) this.btnPrintTemplate_Select(b);
			if (b == btnPrintTemplate) this.btnPrintTemplate_Select(b);
			//---------SaveTemplate--------------------
			if (b == btnSaveTemplate) this.btnSaveTemplate_Select(b);
			//---------LoadTemplate---------------------
			if (b == btnLoadTemplate2) this.btnLoadTemplate_Select(b);
			if (b == btnLoadTemplate) this.btnLoadTemplate_Select(b);

			// Whichever button was clicked, the randomized test heat map and focus map are
			// switched off afterwards.
			scanningTemplate.DrawRandomizedTestHeatMap = false;
			scanningTemplate.DrawRandomizedTestFocusMap = false;
		}

		[IsTested()]
		[Author("Alex Example", Version = 3, Date = "24.06.2009")]
		private void OnAssignScanJob(object sender, System.EventArgs e)
		{
			// Nothing happens unless at least one job is selected, and then the job count is not
			// refreshed either.
			if (jobListBox.SelectedIndices.Count > 0)
			{
				OnButtonAssignScanJobClick(sender, e);
				this.CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			}
		}

		/// <summary>
		/// Redraw is suspended while the heat map is built from the Z values and the LUT bar labels
		/// are set. "#0.0" prints one decimal: a maximal Z of 12.345 becomes "-- 12.3 µm", and 3
		/// becomes "-- 3.0 µm".
		/// </summary>
		private void OnShowFocusMap(object sender, System.EventArgs e) {
			scanningTemplate.EnableControlRedraw = false;
			if (chkShowFocusMap.Checked) {
				scanningTemplate.MakeHeatMapFromZValues();
				scanningTemplate.TextColorHeatMapDescription = Color.Black;
				scanningTemplate.LUTBarDescription = String.Format("Focus Map");
				scanningTemplate.LUTBarUpperText = String.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMaximalZValue(true));
				scanningTemplate.LUTBarLowerText = String.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMinimalZValue(true));
				scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
				scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
			}
			else {
				scanningTemplate.EnableHeatMap = false;
				scanningTemplate.EnableLUTBarInAgenda = false;
			}
			// Redraw is turned back on before the one Refresh, so the template paints once with
			// all the new settings.
			scanningTemplate.EnableControlRedraw = true;
			scanningTemplate.Refresh();
		}
	
		[Author("Alex Example", Version = 4, Date = "18.03.2010")]
		[IsTested()]
		private void OnControlLoad(object sender, System.EventArgs e) {

			// Load handler. Two batches of template settings, each with redraw suspended: the look
			// and context settings, then the colours taken from GlobalVariable.
			scanningTemplate.EnableControlRedraw = false;

			scanningTemplate.ColorDesign = ColorDesigns.COLORDESIGN4;
			scanningTemplate.HoldSize = true;
			scanningTemplate.HeatMapLUT = BELVIREX.HLS2;
			scanningTemplate.DrawRandomizedTestHeatMap = false;
			scanningTemplate.DrawRandomizedTestFocusMap = false;	
			scanningTemplate.LUTBarInHeight = 100;
			scanningTemplate.ApplicationType = EAPPLICATIONTYPE.eMatrixApp5;
			scanningTemplate.ContextType = ECONTEXTTYPE.eJobsProtocolBarcodeAfDz;
			scanningTemplate.EnableContextMenu = true;
			scanningTemplate.ColorInActiveScanField = Color.Gray;
			scanningTemplate.DrawWellOutlineIfSelected = true;
			scanningTemplate.ColorWellOutlineSelected = Color.Lime;
			scanningTemplate.ColorWellOutlineSelected2 = Color.Gold;
			scanningTemplate.EnableControlRedraw = true; 

			scanningTemplate.EnableControlRedraw = false;
			scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
			scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
			scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
			scanningTemplate.ColorScanFieldForTracking = GlobalVariable.ColorForForTrackingField;
			scanningTemplate.EnableControlRedraw = true; 
			// These controls are disabled to match the unchecked chkDzOffset. OnAFDZOffset toggles
			// the same set when the box is checked later.
			numAFOffset.Enabled = false;
			chkDzOffset.Checked = false;
			btnSetImagePlane.Enabled = false;
			btnSetFocusPlane.Enabled = false;
			btnMoveToImagePlane.Enabled = false;
			btnMoveToFocusPlane.Enabled = false;
			
			// Shows the job count, clears DisableButtonHandling, sets the help file, and acts as
			// if btnLearnStartPtXY had been clicked. The individual system data is loaded last.
			CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			this.DisableButtonHandling = false;
			this.HelpFileName = GlobalVariable.HelpFileLocation;
			OnExperimentButtonClick(btnLearnStartPtXY, new System.EventArgs());
			LoadIndividualSystemData();
		}

		[IsTested()]
		[Author("Alex Example", Version = 3, Date = "31.05.2009")]
		private void OnDesignMode(object sender, System.EventArgs e)
		{
			// The generic handler runs first. For each twin pair, the shared _Select method runs
			// with the clicked button, and then ButtonOn is copied to the other twin so both tabs
			// show the same state.
			EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
			this.OnButtonDesignModeClick(b, e);
	
			if (b == btnEnableRubberBand2)
			{
				this.btnEnableRubberBand_Select(b);
				btnEnableRubberBand.ButtonOn = btnEnableRubberBand2.ButtonOn;
			}
			if (b == btnEnableRubberBand)
			{
				this.btnEnableRubberBand_Select(b);
				btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
			}
			if (b == btnFlipWellText2)
			{
				this.btnFlipWellText_Select(b);
				this.btnFlipWellText.ButtonOn = btnFlipWellText2.ButtonOn;
			}
			if (b == btnFlipWellText)
			{
				this.btnFlipWellText_Select(b);
				this.btnFlipWellText2.ButtonOn = btnFlipWellText.ButtonOn;
			}
			if (b == btnDrawStyle2)
			{
				this.btnDrawStyle_Select(b);
				this.btnDrawStyle.ButtonOn = btnDrawStyle2.ButtonOn;
				// A draw-style click also switches off both AF toggles.
				this.btnEnableAF.ButtonOn = this.btnEnableAF2.ButtonOn = false;		
				// If the focus-map box is checked, the heat map and LUT bar are switched on again
				// after the select call. If it is unchecked, they stay as the select call left
				// them.
				if (chkShowFocusMap.Checked) {
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}

			}
			if (b == btnDrawStyle)
			{
				this.btnDrawStyle_Select(b); 
				btnDrawStyle2.ButtonOn = btnDrawStyle.ButtonOn;
				this.btnEnableAF.ButtonOn = this.btnEnableAF2.ButtonOn = false;		
				if (chkShowFocusMap.Checked) {
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}

			}
			if (b == btnEnableAF2)
			{
				this.btnEnableAF_Select(b);
				btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;
				if (chkShowFocusMap.Checked) {
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}
			if (b == btnEnableAF)
			{
				this.btnEnableAF_Select(b);
				btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn;
				if (chkShowFocusMap.Checked) {
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}

		}

		/// <summary>
		/// The checkbox sets the template's DZ-offset flag and enables or disables the five related
		/// controls together.
		/// </summary>
		private void OnAFDZOffset(object sender, System.EventArgs e) {
			scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
			btnSetImagePlane.Enabled = chkDzOffset.Checked;
			btnSetFocusPlane.Enabled = chkDzOffset.Checked;
			numAFOffset.Enabled = chkDzOffset.Checked;
			btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
			btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
		}

		[IsTested()]
		[Author("Alex Example", Version = 2, Date = "31.05.2009")]
		private void OnBtnLive(object sender, System.EventArgs e)
		{
			EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
			// The generic live handler always gets btnLive, whichever twin was clicked. Then the
			// clicked twin's state is copied to the other.
			OnButtonLiveScanClick(this.btnLive, e);
			if (b == btnLive2) btnLive.ButtonOn = btnLive2.ButtonOn;
			if (b == btnLive) btnLive2.ButtonOn = btnLive.ButtonOn;
		}

		[IsTested()]
		[Author("Alex Example", Version = 3, Date = "07.08.2009")]
		private void OnBtnHelp(object sender, System.EventArgs e)
		{
			this.ShowHelp();
		}

		/// <summary>
		/// The three key handlers pass key events from the tab control straight to the template.
		/// </summary>
		private void OnTabsControlKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			scanningTemplate.PassKeyPressEvent(e);
		}

		private void OnTabsControlKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			scanningTemplate.PassKeyDownEvent(e);
		}

		private void OnTabsControlKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			scanningTemplate.PassKeyUpEvent(e);
		} 
		#endregion
		/// <summary>
		/// These three checkbox handlers copy the checked state into the matching template tracking
		/// flag.
		/// </summary>
		private void OnTrackRemoveBoundaryObjects(object sender, System.EventArgs e) {
			scanningTemplate.EnableTrackRemoveBoundaryObjects = chkTrackRemoveBoundaryObjects.Checked;
		}

		private void OnTrackRemoveSmallObjects(object sender, System.EventArgs e) {
			scanningTemplate.EnableTrackRemoveSmallObjects = chkTrackRemoveSmallObjects.Checked;
		}

		private void OnTracking(object sender, System.EventArgs e) {
			scanningTemplate.EnableTracking = chkEnableTracking.Checked;
		}
		
		[IsTested()]
		[Author("Alex Example", Version = 2, Date = "10.08.2010")]
		private void OnJobSelected(object sender, System.EventArgs e) {
		}
	
		public void ShowPage(System.Windows.Forms.TabPage tp)
		{
			// Pages that are not in tabsControl are ignored. The single template control and
			// countOfLoopsPanel are moved into the panels of whichever page is shown. A control
			// has only one parent, so both pages share this one instance.
			if (this.tabsControl.Contains(tp))
			{
				//--------TemplateDesign----------------
				if (tp == tabPage1) {
					scanningTemplate.Parent = scanningTemplatePanel1;
					scanningTemplate.ShowIndividualWellSelected = true;
					countOfLoopsPanel.Parent = experimentPanel1;
					tp.Refresh();
					tp.Show();
				}
				//-----ExperimentSettings---------
				if (tp == tabPage2) 
				{
					try
					{
						// Any exception from these two calls is caught, so the move to the page's
						// panels below still runs.
						scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile();
						this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
					}
					catch (Exception)
					{
					}
					scanningTemplate.Parent = scanningTemplatePanel2;
					scanningTemplate.ShowIndividualWellSelected = false;
					countOfLoopsPanel.Parent = experimentPanel2;
					tp.Refresh();
					tp.Show();
				}
			}

		}
		
		public void ShowPage(int index)
		{
			// Valid indices are 0 to TabCount-1. With two tabs, index 2 or -1 throws
			// ArgumentException. Setting SelectedIndex then updates the layout through
			// ShowPage(TabPage).
			if ( (index < 0) || (index > tabsControl.TabCount - 1) )
				throw new System.ArgumentException("Tabindex out of Range.");

			if ( (index >= 0) && (index < tabsControl.TabCount) )
			{
				tabsControl.SelectedIndex = index;
				ShowPage(this.tabsControl.SelectedTab);
			}
			
		}

		public void LoadIndividualSystemData()
		{
			try
			{
				// Sound progress, system ID and tooltip visibility are only copied when the load
				// call returns true. Any exception is caught and the current settings are kept.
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
			// Sets up the single-well design layout of 12 by 8 round fields, with redraw suspended
			// around the whole batch and one Refresh at the end.
			scanningTemplate.EnableControlRedraw = false;
			scanningTemplate.AgendaXPosition = 45;
			scanningTemplate.AgendaYPosition = 0;
			scanningTemplate.CountOfScanFieldsY = 8;
			scanningTemplate.CountOfScanFieldsX = 12;		
			scanningTemplate.CountOfScanFieldsY = 8;
			scanningTemplate.CountOfWellsX = 1;
			scanningTemplate.CountOfWellsY = 1;
			scanningTemplate.ScanFieldDiameter = 40;
			scanningTemplate.ScanFieldDistanceX = 7;
			scanningTemplate.ScanFieldDistanceY = 7;
			scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eBright;
			scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eRound;
			scanningTemplate.WellsDistanceX = 13;
			scanningTemplate.WellsDistanceY = 13;
			scanningTemplate.TextFont = new Font("Arial", 12, FontStyle.Bold);;
			scanningTemplate.DrawText = true;
			scanningTemplate.FlipText = false;
			scanningTemplate.EnableDescription = true;
			scanningTemplate.Description = String.Empty;
			scanningTemplate.DrawWellOutlineIfSelected = true;
			scanningTemplate.ColorWellOutlineSelected = Color.Lime;
			scanningTemplate.ApplicationType = EAPPLICATIONTYPE.eMatrixApp5;
			scanningTemplate.EnableControlRedraw = true;
			scanningTemplate.Refresh();
		}

		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "07.08.2009")]
		public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
		{
			// Hands the dialog to MatrixHelper together with this control and thisApp.
			return RenvaVel.Common.MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
		}

		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "02.09.2009")]
		public DialogResult ShowMessageBox(EMsgBoxDesigns mbd)
		{
			// Looks up the text, caption, buttons and icon for the design value. GetMsgBoxData is
			// called once for each field.
			MsgBoxes mb = new MsgBoxes();
			string text = mb.GetMsgBoxData(mbd).Text;
			string caption = mb.GetMsgBoxData(mbd).Caption;
			MessageBoxButtons msgBoxBtns = mb.GetMsgBoxData(mbd).Mbb;
			MessageBoxIcon msgBoxIcon = mb.GetMsgBoxData(mbd).Mbi;
			return RenvaVel.Common.MatrixHelper.ShowMessageBox(this, thisApp, text, caption, msgBoxBtns, msgBoxIcon);
		}

		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "07.08.2009")]
		public void ShowHelpFileTopic(string helpFileTopic)
		{
			RenvaVel.Common.MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
		}

		[IsTested()]
		[Author("Alex Example", Version = 1, Date = "07.08.2009")]
		public void ShowHelp()
		{
		}

		private void SetPauseStatus(EPauseState ePauseState)
		{
			// btnPause is passed by ref, so the helper can assign to the field itself.
			RenvaVel.Common.MatrixHelper.SetPauseButtonStatus(ref this.btnPause, ePauseState);
		}
		
		/// <summary>
		/// Pause and stop always get the opposite of status. True means idle: start, live and focus
		/// map are enabled, while pause and stop are disabled.
		/// </summary>
		private void EnablePlayPauseStopAutofocus(bool status) {
			this.btnCreateFocusMap.Enabled = status;
			this.btnLive2.Enabled = status;
			this.btnLive.Enabled = status;
			this.btnStart.Enabled = status;
			this.btnPause.Enabled = !status;
			this.btnStop.Enabled = !status;
		}
		
		private void EnablePredefinedTemplates(bool status) {
			this.btnWellPlate1536.Enabled = status;
			this.btnWellPlate384.Enabled = status;
			this.btnWellPlate96.Enabled = status;
			this.btnWellPlate24.Enabled = status;
			this.btnWellPlate1.Enabled = status;
			this.btnLabTEK8.Enabled = status;
			this.btnLabTEK4.Enabled = status;
			this.btnLabTEK2.Enabled = status;
			this.btnLabTEK1.Enabled = status;
		}

		private void EnableAutoFocusControls(bool status) {
			this.btnTestAutoFocus.Enabled = status;
			this.comboBoxAFJob.Enabled = status;
			this.numAFScanRange.Enabled = status;
			this.numAFCountSlices.Enabled = status;
			this.numAFPointDesity.Enabled = status;
			this.btnStandardAFScanFieldPattern.Enabled = status;
			this.btnCornerPointAFScanFieldPattern.Enabled = status;
			this.btnStandardAFWellPattern.Enabled = status;
			this.btnCornerPointAFWellPattern.Enabled = status;
			this.chkAutoStartAfterAF.Enabled = status;
			this.numAFOffset.Enabled = status;
			this.chkDzOffset.Enabled = status;
		}
		
		private void EnableManualAdjustment(bool status) {
			// btnSetAllZZero stays disabled whatever the status while ZUseModus is
			// eAlwaysAutoFocus.
			this.btnSetAllZZero.Enabled = (scanningTemplate.ZUseModus == EZUSEMODE.eAlwaysAutoFocus) ? false : status;
			this.btnSetZCurrentToAll.Enabled = status;
			this.btnSetZCurrentToWell.Enabled = status;
			this.btnLearnCurrentXYZ.Enabled = status;
			this.numCurrentXPos.Enabled = status;
			this.numCurrentYPos.Enabled = status;
			this.numCurrentZPos.Enabled = status;
		}
		
		private void EnableStartCoordinates(bool status) {
			this.chkEnableIndividualStartCoordinates.Enabled = status;
			this.btnLearnStartPtXY2.Enabled = status;
			this.btnMoveToStartPtXY2.Enabled = status;
			this.numStartPtX2.Enabled = status;
			this.numStartPtY2.Enabled = status;
			this.btnLearnStartPtXY.Enabled = status;
			this.btnMoveToStartPtXY.Enabled = status;
			this.numStartPtX.Enabled = status;
			this.numStartPtY.Enabled = status;
			this.btnLearnDistanceWellsXY.Enabled = status;
			this.btnMoveToWellXY.Enabled = status;
			this.numDistanceWellX.Enabled = status;
			this.numDistanceWellY.Enabled = status;
			this.btnLearnDistanceFieldsXY.Enabled = status;
			this.btnMoveToFieldXY.Enabled = status;
			this.numDistanceFieldX.Enabled = status;
			this.numDistanceFieldY.Enabled = status;
		}

		private void EnableTemplateSettings(bool status) {
			this.numCountWellsX.Enabled = status;
			this.numCountWellsY.Enabled = status;
			this.numCountFieldsX.Enabled = status;
			this.numCountFieldsY.Enabled = status;
			this.numWellDistanceX.Enabled = status;
			this.numWellDistanceY.Enabled = status;
			this.numFieldDistanceX.Enabled = status;
			this.numFieldDistanceY.Enabled = status;
			this.numWellHeight.Enabled = status;
			this.numWellWidth.Enabled = status;
		}
		
		private void EnableAssignButtons(bool status) {
			this.btnDeleteJobsFromSelection.Enabled = status;
			this.btnAssignScanJob.Enabled = status;
			jobListBox.Enabled = status;
		}

		private void EnableDriftCompGUI(bool status) {
			this.chkEnableDriftCompensation.Enabled = status;
			// The interval and point controls only follow status when drift compensation is
			// checked. Otherwise they stay disabled.
			if (chkEnableDriftCompensation.Checked) {
				this.numDriftCompensationRepeatInterval.Enabled = status;
				this.btnSetDriftCompensationPoint.Enabled = status;
			}
			else {
				this.numDriftCompensationRepeatInterval.Enabled = false;
				this.btnSetDriftCompensationPoint.Enabled = false;
			}
		}

		private void EnableToolButtons(bool status) {
			this.btnEnableRubberBand2.Enabled = status;
			this.btnEnableAF2.Enabled = status;
			this.btnFlipWellText2.Enabled = status;
			this.btnSaveTemplate.Enabled = status;
			this.btnLoadTemplate2.Enabled = status;
			this.btnLoadTemplate.Enabled = status;
			this.btnEnableRubberBand.Enabled = status;
			this.btnEnableAF.Enabled = status;
			this.btnFlipWellText.Enabled = status;
		}

		private void EnableLoopRepeat(bool status) {
			this.numTotalRunTimeH.Enabled = status;
			this.numTotalRunTimeM.Enabled = status;
			this.numTotalRunTimeS.Enabled = status; 
			this.numTimeRepeatH.Enabled = status;
			this.numTimeRepeatM.Enabled = status;
			this.numTimeRepeatS.Enabled = status;
			this.numCountLoops.Enabled = status;
		}

		/// <summary>
		/// Pause and stop are disabled here whatever the status.
		/// </summary>
		private void EnablePlayLive(bool status) {
			this.btnCreateFocusMap.Enabled = status;
			this.btnStart.Enabled = status;
			this.btnPause.Enabled = false;
			this.btnStop.Enabled = false;	
		}

		private void EnableTracking(bool status) {
			this.comboBoxTrackingJob.Enabled = status;
		}

		private void EnablePause(bool status) {
			// Enables stop and disables start. The status argument is not read.
			this.btnStop.Enabled = true;
			this.btnStart.Enabled = false;
		}

		private void EnableStartStopPauseIfJobAssigned() {
			// This only acts when no jobs are assigned. With jobs assigned, it leaves the states
			// set by earlier calls, so callers run it last.
			if (scanningTemplate.TotalAssignedJobs == 0) {
				this.btnCreateFocusMap.Enabled = false;
				this.btnStart.Enabled = false;
				this.btnPause.Enabled = false;
				this.btnStop.Enabled = false;
			}
		}
		
		private void EnableControlsIfScanSeries(bool status) {
			// True means idle, so everything is enabled; false means a series is running.
			// DisableButtonHandling forces true.
			if (DisableButtonHandling) status = true;

			EnablePlayPauseStopAutofocus(status);
			EnablePredefinedTemplates(status);
			EnableAutoFocusControls(status);
			EnableStartCoordinates(status);
			EnableTemplateSettings(status);
			EnableManualAdjustment(status);
			EnableAssignButtons(status);
			EnableDriftCompGUI(status);
			EnableToolButtons(status);
			EnableLoopRepeat(status);
			EnableTracking(status);

			// When idle, every toggle button is switched off. While running, rubber-band is on and
			// AF is off, and the free-space and start-time monitors are updated.
			if (status) {
				this.btnEnableRubberBand2.ButtonOn = false;
				this.btnEnableRubberBand.ButtonOn = false;
				btnEnableRubberBand_Select(btnEnableRubberBand);
				this.btnCreateFocusMap.ButtonOn = false;
				this.btnEnableAF2.ButtonOn = false;
				this.btnEnableAF.ButtonOn = false;
				this.btnPause.ButtonOn = false;
				this.btnStart.ButtonOn = false;
				this.btnLive2.ButtonOn = false;
				this.btnLive.ButtonOn = false;
				this.btnStop.ButtonOn = false;
			}
			else {
				SetFreeSpaceOnDriveToMonitor(this.mediaPath);
				this.btnEnableRubberBand2.ButtonOn = true;
				this.btnEnableRubberBand.ButtonOn = true;
				btnEnableRubberBand_Select(btnEnableRubberBand);
				this.btnEnableAF2.ButtonOn = false;
				this.btnEnableAF.ButtonOn = false;
				SetStartTimeToMonitor(false);
				this.btnPause.ButtonOn = false;
			}
			// Runs last, so with zero assigned jobs, start, pause, stop and focus map end up
			// disabled whatever status set above.
			EnableStartStopPauseIfJobAssigned();
		}
		
		private void EnableControlsIfScanLife(bool status) {
			EnablePredefinedTemplates(status);
			EnableAutoFocusControls(status);
			// In live mode, start coordinates, manual adjustment and drift compensation are always
			// enabled, and the rubber-band buttons stay usable.
			EnableStartCoordinates(true);
			EnableTemplateSettings(status);
			EnableManualAdjustment(true);
			EnableAssignButtons(status);
			EnableDriftCompGUI(true);
			EnableToolButtons(status);
			EnableLoopRepeat(status);
			EnablePlayLive(status);
			this.btnEnableRubberBand2.Enabled = true;
			this.btnEnableRubberBand.Enabled = true;
			// Rubber-band is on while live (status false). The template flags are set from status,
			// with the blinker following the opposite value, and then btnEnableRubberBand_Select
			// is called after ButtonOn is set.
			this.btnEnableRubberBand2.ButtonOn = !status;
			this.btnEnableRubberBand.ButtonOn = !status;
			scanningTemplate.EnableRubberBand = status;
			scanningTemplate.BlinkerEnabled = !status;
			btnEnableRubberBand_Select(btnEnableRubberBand);
			EnableStartStopPauseIfJobAssigned();
			EnableTracking(status);
		}

		/// <summary>
		/// Only stop, start and the tracking job combo change while paused.
		/// </summary>
		private void EnableControlsIfPause(bool status) {
			EnablePause(status);
			EnableTracking(status);
		}
	
	}


}
