/*
 * Handles the button, checkbox, keyboard and timer events of a user control built around a
 * scanning template, turning clicks into property changes and calls on scanningTemplate. Most
 * button handlers first run a shared click routine and then a select method for the clicked
 * button. Paired buttons, a control and its "2" twin, are kept in step by copying ButtonOn from
 * the clicked one to the other. Control load sets up the template's colors and modes, disables the
 * offset and tracking controls, and finally runs job selection so the live-job display matches the
 * listbox.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using RenvaVel.Common;
using EvvaTra.ScanningTemplate;
using EvvaTra.RoundPanel;
using EvvaTra.Button;

using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp0
{
	#region MatrixApplication0
	public partial class MatrixApplication0 : UserControl
	{
		#region Private methods

		#region Buttons Save and Load

		/// <summary> 
		/// IsTested
		/// </summary>
		[IsTested]
		[Author("Alex Miller", Version = 1, Date = "24.05.2009")]
		private void OnLoadSaveClick(object sender, EventArgs e)
		{
			// The cast throws InvalidCastException unless sender is an EvvaTra Button, so this
			// handler may only be wired to such buttons.
			var button = (Button)sender;
			// The shared routine runs for every button before its specific select method below.
			OnButtonLoadSavePrintClick(button, e);

			// Each twin pair maps to the same select method, so both copies of a button behave
			// alike.
			if (button == btnSaveScreenShot2)
				btnSaveScreenShot_Select(button);

			if (button == btnSaveScreenShot)
				btnSaveScreenShot_Select(button);

			if (button == btnPrintTemplate2)
				btnPrintTemplate_Select(button);

			if (button == btnPrintTemplate)
				btnPrintTemplate_Select(button);

			if (button == btnSaveTemplate)
				btnSaveTemplate_Select(button);

			if (button == btnLoadTemplate2)
				btnLoadTemplate_Select(button);

			if (button == btnLoadTemplate)
				btnLoadTemplate_Select(button);

			// Whichever button was pressed, the randomized test heat and focus maps end up
			// switched off.
			scanningTemplate.DrawRandomizedTestHeatMap = false;
			scanningTemplate.DrawRandomizedTestFocusMap = false;
		}


		#endregion

		#region Button AssignScanJob

		/// <summary> 
		/// IsTested
		/// </summary>
		[Author("Alex Miller", Version = 3, Date = "24.06.2009")]
		[IsTested]
		private void OnAssignScanJob(object sender, EventArgs e)
		{
			// With no job selected the handler returns at once, so neither the shared click
			// routine nor the count update runs.
			if (jobListBox.SelectedIndices.Count == 0)
				return;

			OnButtonAssignScanJobClick(sender, e);

			// The count is read here, before the test-assignment branch below adds any job.
			CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

			// SelectedItem is non-null here because at least one index was selected above; the
			// fixed pattern path, the item's text and its index are passed on.
			if (GlobalVariable.EnableAssignTestJobs == true)
				scanningTemplate.AssignJobToSelectedFields("C\\Pattern.xyz", jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);
		}

		#endregion

		#region FocusMap Area

		private void OnShowFocusMap(object sender, EventArgs e)
		{
			// Redraw stays off while several properties change; it is turned back on and Refresh
			// is called at the end, giving one repaint.
			scanningTemplate.EnableControlRedraw = false;

			if (chkShowFocusMap.Checked == true)
			{
				// The heat map is built from the Z values before the bar labels read the Z range.
				scanningTemplate.MakeHeatMapFromZValues();
				scanningTemplate.TextColorHeatMapDescription = Color.Black;
				// With an empty argument array, string.Format returns the text unchanged.
				scanningTemplate.LUTBarDescription = string.Format("Focus Map", new object[] {});
				// "#0.0" gives one decimal and at least one integer digit, so a maximum of 12.34
				// shows as "-- 12.3 µm" and 0.4 as "-- 0.4 µm".
				scanningTemplate.LUTBarUpperText = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMaximalZValue(true));
				scanningTemplate.LUTBarLowerText = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMinimalZValue(true));
				// Inside this branch Checked is true, so both flags are set to true.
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


		#endregion

		#region Control Loading

		/// <summary> 
		/// IsTested
		/// </summary>
		[Author("Alex Miller", Version = 6, Date = "28.08.2010")]
		[IsTested]
		private void OnControlLoad(object sender, EventArgs e)
		{
			// Held false during the setup steps, including CheckWhatCanTheApplicationDo, and set
			// true again before the final steps.
			CanDoMsgBox = false;

			scanningTemplate.ColorDesign = ColorDesigns.eGreen;
			scanningTemplate.HeatMapLUT = BELVIREX.e8Bit;
			scanningTemplate.DrawRandomizedTestHeatMap = false;
			scanningTemplate.DrawRandomizedTestFocusMap = false;
			scanningTemplate.DrawText = false;
			scanningTemplate.ApplicationType = EAPPLICATIONTYPE.DESIGNMODE;
			scanningTemplate.ContextType = ECONTEXTTYPE.SCANFIELD;
			scanningTemplate.EnableContextMenu = true;
			scanningTemplate.ColorInActiveScanField = Color.Gray;
			// Redraw is off only while the four field colors are copied from GlobalVariable; no
			// Refresh is called afterwards.
			scanningTemplate.EnableControlRedraw = false;

			scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
			scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
			scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
			scanningTemplate.ColorScanFieldForTracking = GlobalVariable.ColorForForTrackingField;

			scanningTemplate.EnableControlRedraw = true;

			// AutoFocus off-set section
			numAFOffset.Enabled = false;
			// These start unchecked and disabled, the same state OnAFDZOffset sets when the
			// checkbox is off.
			chkDzOffset.Checked = false;
			btnSetImagePlane.Enabled = false;
			btnSetFocusPlane.Enabled = false;
			btnMoveToImagePlane.Enabled = false;
			btnMoveToFocusPlane.Enabled = false;

			CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			DisableButtonHandling = false;
			// Tracking controls start disabled, as OnTracking leaves them when its checkbox is
			// unchecked.
			EnableTrackingControls(false);

			HelpFileName = GlobalVariable.HelpFileLocation;
			CheckWhatCanTheApplicationDo();

			CanDoMsgBox = true;
			// The loop-count panel is moved into experimentPanel2 at run time.
			countOfLoopsPanel.Parent = experimentPanel2;

			// Setting all Z values to zero is disabled only when ZUseModus is eSetOutNumbering.
			btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EZUSEMODE.eSetOutNumbering);

			// Acts as a click on btnLearnStartPtXY with empty event data.
			OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());

			LoadIndividualSystemData();

			CheckSelectedItemsInListbox();

			// The explicit call below runs job selection even when Checked was already true and no
			// CheckedChanged event fired.
			chkShowLiveJob.Checked = true;

			OnSelectLiveJob(chkShowLiveJob, new EventArgs());
		}

		#endregion

		#region Buttons - Design Mode, Live Scan, Halp
		/// <summary> 
		/// IsTested
		/// </summary>
		[Author("Alex Miller", Version = 3, Date = "31.05.2009")]
		[IsTested]
		private void OnDesignMode(object sender, EventArgs e)
		{
			// Same cast rule as in OnLoadSaveClick: sender must be an EvvaTra Button.
			var btn = (Button)sender;

			OnButtonDesignModeClick(btn, e);

			// For each pair, the clicked button's select method runs and its ButtonOn state is
			// copied to its twin.
			if (btn == btnEnableRubberBand2)
			{
				btnEnableRubberBand_Select(btn);
				btnEnableRubberBand.ButtonOn = btnEnableRubberBand2.ButtonOn;
			}

			if (btn == btnEnableRubberBand)
			{
				btnEnableRubberBand_Select(btn);
				btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
			}

			if (btn == btnDrawStyle2)
			{
				btnDrawStyle_Select(btn);
				btnDrawStyle.ButtonOn = btnDrawStyle2.ButtonOn;
				// Choosing a draw style clears both autofocus buttons' ButtonOn flags without
				// calling btnEnableAF_Select.
				btnEnableAF.ButtonOn = false;
				btnEnableAF2.ButtonOn = false;

				// If the focus map checkbox is on, the heat map and LUT bar are switched on again
				// so the focus map stays shown after the mode change.
				if (chkShowFocusMap.Checked == true)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}

			if (btn == btnDrawStyle)
			{
				btnDrawStyle_Select(btn);
				btnDrawStyle2.ButtonOn = btnDrawStyle.ButtonOn;
				btnEnableAF.ButtonOn = false;
				btnEnableAF2.ButtonOn = false;

				if (chkShowFocusMap.Checked == true)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}

			if (btn == btnEnableAF2)
			{
				btnEnableAF_Select(btn);
				btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;

				if (chkShowFocusMap.Checked == true)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}

			if (btn == btnEnableAF)
			{
				btnEnableAF_Select(btn);
				btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn;

				if (chkShowFocusMap.Checked == true)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}
		}

		private void OnAFDZOffset(object sender, EventArgs e)
		{
			// The offset flag and all five offset controls follow the checkbox together.
			scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
			btnSetImagePlane.Enabled = chkDzOffset.Checked;
			btnSetFocusPlane.Enabled = chkDzOffset.Checked;
			numAFOffset.Enabled = chkDzOffset.Checked;
			btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
			btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
		}

		/// <summary> 
		/// IsTested
		/// </summary>
		[Author("Alex Miller", Version = 2, Date = "31.05.2009")]
		[IsTested]
		private void OnBtnLive(object sender, EventArgs e)
		{
			var btn = (Button)sender;

			// btnLive is passed whichever twin was clicked; sender decides only which way ButtonOn
			// is copied.
			OnButtonLiveScanClick(btnLive, e);

			if (btn == btnLive2)
				btnLive.ButtonOn = btnLive2.ButtonOn;

			if (btn == btnLive)
				btnLive2.ButtonOn = btnLive.ButtonOn;
		}

		/// <summary> 
		/// IsTested
		/// </summary>
		[Author("Alex Miller", Version = 3, Date = "07.08.2009")]
		[IsTested]
		private void OnBtnHelp(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void OnSetPump(object sender, EventArgs e)
		{
			// Pump field display, pump enabling and the pump controls all follow the one checkbox.
			scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
			scanningTemplate.EnablePump = chkPumpEnabled.Checked;
			EnablePumpControls(chkPumpEnabled.Checked);
		}

		private void OnSetCAM(object sender, EventArgs e)
		{
			scanningTemplate.EnableCAM = chkCAMEnabled.Checked;
		}

		#endregion
		#region Keyboard
		private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
		{
			// Keys pressed while the tabs have focus are forwarded so the template can act on
			// them.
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
		#endregion
		#region Tracking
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
				// With rubber band off, only the blinking field is changed; with it on, tracking
				// goes to every selected field.
				if (scanningTemplate.EnableRubberBand == false)
				{
					var isTrackingOnBlink = scanningTemplate.BlinkerField.IsTrackingField;
					// BlinkerField positions are 1-based and become 0-based here; only the slide
					// number is clamped, so SlideNo 0 gives -1 and then 0, while well and field
					// indices are not clamped.
					var slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
					var fieldX = scanningTemplate.BlinkerField.FieldX - 1;
					var fieldY = scanningTemplate.BlinkerField.FieldY - 1;
					var wellX = scanningTemplate.BlinkerField.WellX - 1;
					var wellY = scanningTemplate.BlinkerField.WellY - 1;

					if (slideNo < 0)
						slideNo = 0;

					// Passing the negated flag toggles tracking on the blinking field.
					scanningTemplate.SetTrackingToField(slideNo, wellX, wellY, fieldX, fieldY, !isTrackingOnBlink);
				}
				else
				{
					scanningTemplate.AssignTrackingToSelectedFields();
				}
			}
			catch (Exception ex)
			{
				// Exceptions are only written to the console and are not rethrown, so the click
				// ends quietly.
				Console.WriteLine(ex);
			}
		}

		private void OnTracking(object sender, EventArgs e)
		{
			scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;
			scanningTemplate.EnableTracking = chkEnableTracking.Checked;
			EnableTrackingControls(chkEnableTracking.Checked);
		}
		#endregion
	
		private void TestMsgBox()
		{
			// Shows the test message box design and then displays its DialogResult as text.
			var dlgRes =ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForTest);
			MessageBox.Show(this, dlgRes.ToString());
		}

		#region Start Mouse-Up Event
		private void OnStartMouseUp(object sender, MouseEventArgs e)
		{
			var button = (Button)sender;
		}
		#endregion

		/// <summary> 
		/// Should be used if the user uses the checkbox event on job selected
		/// </summary>
		[Author("Alex Miller", Version = 4, Date = "02.09.2010")]
		[IsTested]
		private void OnSelectLiveJob(object sender, EventArgs e)
		{
			// The template, listbox, checkbox, button, combo box and numeric control are passed by
			// ref, so the helper may replace any of these fields.
			RenvaVel.Common.MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob,
				ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
		}

		/// <summary> 
		/// Should be used if the job selected in the listbox has changed
		/// </summary>
		[Author("Alex Miller", Version = 4, Date = "02.09.2010")]
		[IsTested]
		private void OnJobSelected(object sender, EventArgs e)
		{
			// Runs the same helper as OnSelectLiveJob, so a listbox change and a checkbox change
			// update the same controls.
			RenvaVel.Common.MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob,
				ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
		}


		/// <summary> 
		/// This timer should only run once
		/// </summary>
		[IsTested]
		[Author("Alex Miller", Version = 1, Date = "20.08.2010")]
		private void OnTimer(object sender, EventArgs e)
		{
			// The timer disables itself on its first tick, so it fires only once per enabling.
			timer.Enabled = false;
		}   
		#endregion

		#region Constructor and Destructor
		protected override void Dispose(bool disposing)
		{
			// components is null when the designer created no components, so it is disposed only
			// when present and disposing is true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
	}
	#endregion
}
