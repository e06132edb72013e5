/*
 * Connects the mosaic user control's buttons, check boxes, spin boxes, tabs and keyboard to the
 * scanning template and to the shared helper routines of the partial class. Most click handlers
 * cast the sender to the custom Button, call a shared On…Click routine, then compare the sender
 * with each known button and apply the matching change to the template. Buttons that appear on
 * several pages are kept in the same on/off state by copying ButtonOn across. The template's
 * EnableControlRedraw flag is switched off around batches of property changes and back on before
 * Refresh. Z values are held by the template in the unit that MicronsToMeter converts into, while
 * the spin boxes hold microns.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.ScanningTemplate;
using EvvaTra.TabsControl;
using RenvaVel.Common;
using Button = EvvaTra.Button.Button;
using NumericUpDown = System.Windows.Forms.NumericUpDown;

namespace RenvaVel.MosaicApp1
{
	public partial class MosaicApplication1 : UserControl
	{
		#region Events received from the OnLogEvent event

		/// <summary>
		/// Eventhandling for propagated logging events 
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 1, Date = "12.08.2009")]
		private void OnMatrixLoggerEvent(object sender, LogEventArgs e)
		{
			// Every log event is forwarded first; the message box and the extra save happen only
			// on top of that.
			OnLogEvent(e.LogLevel, e.LogMessage, e.LogException);
			if (GlobalVariable.ShowErrorLogAsMessageBox)
			{
				// just in case we really want to pass Log-Messages to the Message-Box..
				if (e.LogLevel == ELogLevel.Error || e.LogLevel == ELogLevel.Fatal)
				{
					// Only Error and Fatal entries reach the dialog and the log save, and only
					// while ShowErrorLogAsMessageBox is set.
					string msg = string.Format("LogLevel: {0}\n\nLogException: {1}\n\n LogMessage: {2}",
					                           e.LogLevel, e.LogException, e.LogMessage);
					MessageBox.Show(this, msg, GlobalVariable.ErrorLogMsgBoxCaption, MessageBoxButtons.OK,
					                MessageBoxIcon.Error);
					MatrixHelper.SaveLOGData(e.LogLevel, e.LogException, e.LogMessage);
				}
			}
		}

		#endregion
		
		#region Autofocus-Event handling
		
		/// <summary>
		/// Eventhandling for Z-Adjustment routines
		/// </summary>
		[Author("Alex Example", Version = 6, Date = "25.03.2011")][IsTested]
		private void OnManualZAdjustment(object sender, EventArgs e)
		{
			// The sender is cast without a check, so this handler must only be attached to Button
			// controls.
			Button b = (Button) sender;
			
			if (b == btnLearnCurrentXYZ2)
			{
				OnLearnCurrentXYZClick(b, e);
				// The spin box holds microns; scaling by MicronsToMeter gives the template unit.
				// The new Z is applied to every field of the well that holds the current
				// BlinkerField.
				double lZPos = (double) numCurrentZPos3.Value * MicronsToMeter;
				int lWX = this.scanningTemplate.BlinkerField.WellX;
				int lWY = this.scanningTemplate.BlinkerField.WellY;
				this.scanningTemplate.MatrixSetZPositionForAllFieldsInWell(lWX, lWY, lZPos);
			}
			if (b == btnLearnCurrentXYZ)
			{
				OnLearnCurrentXYZClick(b, e);
				double lZPos = (double) numCurrentZPos.Value * MicronsToMeter;
				int lWX = this.scanningTemplate.BlinkerField.WellX;
				int lWY = this.scanningTemplate.BlinkerField.WellY;
				this.scanningTemplate.MatrixSetZPositionForAllFieldsInWell(lWX, lWY, lZPos);
			}
			if (b == btnSetAllZZero)
			{
				// With ZIGNORE the button does nothing, which matches OnControlLoad disabling it
				// in that mode.
				if (scanningTemplate.ZUseModus != EZUSEMODE.ZIGNORE)
				{
					OnButtonSetAllZZeroClick(b, e);
					this.scanningTemplate.MatrixSetZPositionForAllFields(0.0);
				}
			}
			// A click on btnSetZCurrentToAll also enters the focus-plane block below, so its
			// shared routine runs twice and the AF offset is rewritten there.
			if (b == btnSetZCurrentToAll)
			{
				OnButtonSetZCurrentToAll(b, e);
				double lZPos = (double) numCurrentZPos.Value*MicronsToMeter;
				this.scanningTemplate.MatrixSetZPositionForAllFields(lZPos);
			}
			if (b == btnSetZCurrentToWell)
			{
				OnButtonSetZCurrentToWell(b, e);
				double lZPos = (double)numCurrentZPos.Value * MicronsToMeter; 
				int lWX = this.scanningTemplate.BlinkerField.WellX;
				int lWY = this.scanningTemplate.BlinkerField.WellY;
				this.scanningTemplate.MatrixSetZPositionForAllFieldsInWell(lWX, lWY, lZPos);
			}
			// Sets the focus plane for all fields and recomputes the AF offset as image plane
			// minus focus plane. Example: Z spin box 50 µm, stored image plane 53 µm, nonzero
			// offset: delta is 3 µm and numAFOffset shows 3. When the offset is 0, the image plane
			// is taken as the focus plane itself, so the offset stays 0.
			if ((b == btnSetFocusPlane) || (b == btnSetZCurrentToAll))
			{
				OnButtonSetZCurrentToAll(b, e);
				double lZPos = (double) numCurrentZPos.Value*MicronsToMeter;
				double lImgZ = lZPos;
				if (numAFOffset.Value != 0)
				{
					lImgZ = currentImagePlaneInMeter;
				}
				this.scanningTemplate.MatrixSetZPositionForAllFields(lZPos);
				currentFocusPlaneInMeter = lZPos;
				double lDelta = lImgZ - lZPos;	// Offset stored in microns
				double lDeltaInMikrons = lDelta*MeterToMicrons;
				numAFOffset.Value = (decimal) lDeltaInMikrons;

			} // b == btnSetZCurrentToAll
			
			if (b == btnSetImagePlane)
			{
				// The focus plane is read from the current BlinkerField rather than from the spin
				// box. The offset is the spin box position minus that field Z, and the spin box
				// position is remembered as the new image plane.
				double lZPos = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
				double lImgZ = (double) numCurrentZPos.Value*MicronsToMeter;
				double lDelta = lImgZ - lZPos;	// Offset stored in microns
				double lDeltaInMikrons = lDelta*MeterToMicrons;
				numAFOffset.Value = (decimal) lDeltaInMikrons;
				currentImagePlaneInMeter = lImgZ;
			} // b == btnSetImagePlane
			
			if (b == btnMoveToFocusPlane)
			{
				// Moves the stage to the field's stored Z and writes it back in microns to the
				// monitor text and the spin box. For example, 0.00005 in template units with a
				// factor of 1e6 would show "50.0 µm".
				double lZPos = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
				scanningTemplate.MoveToZ(lZPos);
				monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", lZPos * MeterToMicrons);
				numCurrentZPos.Value = (decimal) (lZPos * MeterToMicrons);
			}
			
			if (b == btnMoveToImagePlane)
			{
				// The target is the field Z plus the AF offset. Example: field at 50 µm with an
				// offset of 3 µm moves to 53 µm.
				double lZPos = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
				double lImgZ = (double) numAFOffset.Value*MicronsToMeter;
				lZPos += lImgZ;
				scanningTemplate.MoveToZ(lZPos);
				monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", lZPos * MeterToMicrons);
				numCurrentZPos.Value = (decimal) (lZPos * MeterToMicrons);
			}

			// After any Z change the focus map is rebuilt when it is shown, so its colours and LUT
			// limits follow the new values.
			if (this.chkShowFocusMap.Checked)
			{
				OnShowFocusMap(null, e);
			}
		}
		
		private void OnAutoStartAfterAF(object sender, EventArgs e)
		{}
		
		/// <summary>
		/// Eventhandling for setting pump points
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 1, Date = "25.08.2009")]
		private void OnBtnSetPumpPoint(object sender, EventArgs e)
		{
			// The shared click routine runs before the template is touched. Failures in the pump
			// assignment are logged rather than thrown.
			OnButtonSetPumpPointClick(sender, e);
			try
			{
				// Without a rubber-band selection only the blinking field is changed; with one,
				// every selected field receives the pump data.
				if (!this.scanningTemplate.EnableRubberBand)
				{
					bool lIsPumpField = this.scanningTemplate.BlinkerField.IsPumpScanField;
					// The field's 1-based slide, field and well numbers are turned into the
					// 0-based indices that SetPumpToField takes.
					int lSlideNo = this.scanningTemplate.BlinkerField.SlideNo - 1;
					int lFieldX = this.scanningTemplate.BlinkerField.FieldX - 1;
					int lFieldY = this.scanningTemplate.BlinkerField.FieldY - 1;
					int lWellX = this.scanningTemplate.BlinkerField.WellX - 1;
					int lWellY = this.scanningTemplate.BlinkerField.WellY - 1;
					if (lSlideNo < 0)
					{
						// A slide number of 0 or below would become negative, so it is clamped to
						// the first slide.
						lSlideNo = 0; // far WellPlates, only one slide available
					}
					
					// The last argument is true only for fields that are not pump fields.
					this.scanningTemplate.SetPumpToField(lSlideNo, lWellX, lWellY, lFieldX, lFieldY, !lIsPumpField);
				}
				else
				{
					this.scanningTemplate.AssignPumpDataToSelectedFields();
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				this.scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "", ex, new StackTrace(0, true));
			}
		}
		
		private void OnFocusMapPattern(object sender, EventArgs e)
		{
			Button b = (Button) sender;
			OnButtonFocusMapPatternClick(b, e);
			// The five pattern buttons act like a radio group: all are cleared, then only the
			// clicked one is lit.
			this.btnStandardAFScanFieldPattern.ButtonOn =
				this.btnCornerPointAFScanFieldPattern.ButtonOn =
				this.btnStandardAFWellPattern.ButtonOn =
				this.btnCornerPointAFWellPattern.ButtonOn =
				this.btnIndividualAFScanFieldPattern.ButtonOn = false;
			b.ButtonOn = true;
			
			// Standard matrix scan area
			if (b == this.btnStandardAFScanFieldPattern)
			{
				this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eStandardScanFieldPattern;
				// Only the two standard patterns take a point interval from numAFPointDesity. The
				// corner-point patterns leave the previous interval in place.
				this.scanningTemplate.AutoFocusScanFieldInterval = (int) this.numAFPointDesity.Value;
				EnableIndividualAFPoints(true);
			}
			if (b ==this.btnCornerPointAFScanFieldPattern)
			{
				this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eCornerPointPattern;
				EnableIndividualAFPoints(true);
			}
			
			// Standard matrix WellPlate area
			if (b == this.btnStandardAFWellPattern)
			{
				this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eStandardAutoFocus;
				this.scanningTemplate.AutoFocusScanFieldInterval = (int) this.numAFPointDesity.Value;
				EnableIndividualAFPoints(true);
			}
			if (b == this.btnCornerPointAFWellPattern)
			{
				this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eStandardCornerPointAutoFocus;
				EnableIndividualAFPoints(true);
			}
			
			// Individual Autofocus points
			if (b == this.btnIndividualAFScanFieldPattern)
			{
				this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eIndividualAFPoint;
				// The individual-point pattern is the only one that calls EnableIndividualAFPoints
				// with false.
				EnableIndividualAFPoints(false);
			}
		}
		
		#endregion
		
		#region btnWellPlate_Click Events

		/// <summary>
		/// Button for selecting a Multiwell-Plate
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 2, Date = "13.06.2009")]
		private void OnWellPlateSelect(object sender, EventArgs e)
		{
			Button b = (Button) sender;
			// isLoading stays set for the whole handler and is cleared at the end whether or not
			// the user confirmed.
			isLoading = true;
			DialogResult dlgResult = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);
			if ((dlgResult == DialogResult.Yes) || (dlgResult == DialogResult.OK))
			{
				// The parent is repainted so the closed dialog leaves no trace. Message boxes stay
				// suppressed while the new layout loads.
				this.Parent.Refresh();
				this.CanDoMsgBox = false;
				OnButtonSelectTemplateClick(b, e);
				// Clears every plate and chamber button, rubber band, autofocus and map flag, so
				// the new layout starts without stale overlays. Only then is the clicked button
				// lit.
				this.btnWellPlate1536.ButtonOn = this.btnWellPlate384.ButtonOn =
				this.btnWellPlate96.ButtonOn = this.btnWellPlate24.ButtonOn = this.btnWellPlate1.ButtonOn = false;
				this.btnLabTEK8.ButtonOn = this.btnLabTEK4.ButtonOn = this.btnLabTEK2.ButtonOn = this.btnLabTEK1.ButtonOn = false;
				this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand3.ButtonOn = this.btnEnableRubberBand.ButtonOn = false;
				this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn = false;
				this.scanningTemplate.EnableAutoFocusFieldMask = this.scanningTemplate.EnableLUTBarInAgenda = this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked = false;
				b.ButtonOn = true;
				if (b == this.btnWellPlate1536)
				{
					btnWellPlate1536_Load();
				}
				if (b == btnWellPlate384)
				{
					btnWellPlate384_Load();
				}
				if (b == btnWellPlate96)
				{
					btnWellPlate96_Load();
				}
				if (b == btnWellPlate24)
				{
					btnWellPlate24_Load();
				}
				if (b == btnWellPlate1)
				{
					// btnWellPlate1 loads no fixed layout and starts the free template design
					// instead.
					StartTemplateDesign();
				}
				if (b == btnLabTEK8)
				{
					btnLabTEK8_Load();
				}
				if (b == btnLabTEK4)
				{
					btnLabTEK4_Load();
				}
				if (b == btnLabTEK2)
				{
					btnLabTEK2_Load();
				}
				if (b == btnLabTEK1)
				{
					btnLabTEK1_Load();
				}
				// These steps run after the layout load, so the control, stage start point and
				// overlap all use the new template.
				InitControl();
				SetCurrentStagePositionToStartPosition();
				double height = (double)numSingleImgHeight.Value;
				double width = (double)numSingleImgWidth.Value;
				// Percent overlap is turned into pixels. Example: height 1000, width 800, 10 %:
				// tmpX is 100 and tmpY is 80, so numTileImgOverlapX gets 80 and numTileImgOverlapY
				// gets 100.
				int tmpTileImgOverlapX = Convert.ToInt32(Math.Round(height * (double)numTileImgOverlapPercent.Value / 100.0));
				int tmpTileImgOverlapY = Convert.ToInt32(Math.Round(width * (double)numTileImgOverlapPercent.Value / 100.0));
				numTileImgOverlapX.Value = tmpTileImgOverlapY;
				numTileImgOverlapY.Value = tmpTileImgOverlapX;
				// The mosaic size is reset through the calibration handler, as if
				// btnResetMosaicSize had been pressed.
				OnCalibrationButtonClick(btnResetMosaicSize, e);
			}
			else
			{
				// On cancel the clicked button is turned back off, so no layout button stays lit
				// without a load.
				b.ButtonOn = false;
			}
			this.isLoading = false;
			this.CanDoMsgBox = true;
		}
		#endregion

		#region Selection Events

		/// <summary>
		/// Deletes the Assigned Jobs from selection
		/// </summary>
		[Author("Alex Example", Version = 2, Date = "05.09.2009")]
		[IsTested]
		private void OnDeleteSelection(object sender, EventArgs e)
		{
			// Nothing is deleted unless the confirmation returns Yes or OK. Afterwards the job
			// counter shows the template's new total.
			DialogResult dlgResult = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
			if ((dlgResult == DialogResult.Yes) || (dlgResult == DialogResult.OK))
			{
				OnDeleteJobsFromSelectionClick(sender, e);
				this.scanningTemplate.DeleteAllJobsFromSelectedFields();
				this.CurrentAssignedJobs(this.scanningTemplate.TotalAssignedJobs);
			}
		}

		#endregion

		#region Overview TabPage Events

		/// <summary>
		/// Überladener TabPage_Changed Eventhandler für die geerbten Klasse MosaicApplication1
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 1, Date = "23.05.2009")]
		private void OnTabPageChanged(object sender, TabControlEventArgs e)
		{
			if (sender != null)
			{
				// The sender must be a TabsControl. A null sender is ignored and no page is shown.
				TabPage lPage = ((TabsControl) sender).SelectedTab;
				ShowPage(lPage);
			}
		}

		/// <summary>
		/// Start and Stop Buttons on OverView
		/// </summary>
		[Author("Alex Example", Version = 4, Date = "30.06.2010")]
		[IsTested]
		private void OnStartStopPause(object sender, EventArgs e)
		{
			Button b = (Button) sender;

			if (b == btnStart)
			{
				// Start is only issued when the template accepts every experiment setting.
				// Otherwise the Start button is switched back off so it does not look active.
				bool resultOfvalidation = this.scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);
				if (resultOfvalidation)
				{
					StartScan(b, e);
				}
				else
				{
					btnStart.ButtonOn = false;
				}
			}
			if (b == btnStop)
			{
				StopScan(b, e);
				// The flag is set after StopScan returns and marks the stop as a user request.
				this.userSetSTOPCommand = true;
			}
			if (b == btnPause)
			{
				PauseScan(b, e);
			}
		}

		#endregion

		#region Load Save Events

		/// <summary>
		/// Eventhandling for Button-Bar on Load/Save page
		/// </summary>
		[Author("Alex Example", Version = 1, Date = "24.05.2009")]
		[IsTested]
		private void OnLoadSaveClick(object sender, EventArgs e)
		{
			Button b = (Button) sender;
			// Suppress updating the controlls
			this.scanningTemplate.EnableControlRedraw = false;
			OnButtonLoadSavePrintClick(b, e);

			// Save-buttons
			if (b == btnSaveScreenShot2)
			{
				// Both copies of each Save, Print and Load button lead to the same routine.
				btnSaveScreenShot_Select(b);
			}
			if (b == btnSaveScreenShot)
			{
				btnSaveScreenShot_Select(b);
			}
			if (b == btnPrintTemplate2)
			{
				btnPrintTemplate_Select(b);
			}
			if (b == btnPrintTemplate)
			{
				btnPrintTemplate_Select(b);
			}
			if (b == btnSaveTemplate)
			{
				btnSaveTemplate_Select(b);
			}

			// Load-buttons
			if (b == btnLoadTemplate2)
			{
				btnLoadTemplate_Select(b);
			}
			if (b == btnLoadTemplate)
			{
				btnLoadTemplate_Select(b);
			}
			// The randomized test maps are switched off after every load, save or print, so a
			// loaded template is not shown with test data.
			this.scanningTemplate.DrawRandomizedTestHeatMap = false;
			this.scanningTemplate.DrawRandomizedTestFocusMap = false;
			this.scanningTemplate.EnableControlRedraw = true;
			this.scanningTemplate.Refresh();
		}
		#endregion

		#region Assigning Jobs to Agenda
		/// <summary>
		/// Assigns the Scan Job to Agenda-List
		/// </summary>
		[Author("Alex Example", Version = 3, Date = "24.06.2009")]
		[IsTested]
		private void OnAssignScanJob(object sender, EventArgs e)
		{
			// Nothing happens unless a job is selected in the list.
			if (jobListBox.SelectedIndices.Count > 0)
			{
				this.scanningTemplate.DeleteAllAssignedJobs(); // first delete all selected fields
				this.scanningTemplate.DeleteScanFieldsForMosaicCalibration(); // second remove all Mosaic calibration fields
				this.scanningTemplate.SelectAllScanFields(); // select all scan fields
				OnButtonAssignScanJobClick(sender, e); // third assign mosaic test job
				if (GlobalVariable.EnableAssignTestJobs)
				{
					// The selected job name and its index are assigned only when
					// EnableAssignTestJobs is set. Otherwise every scan field is left selected
					// with no job.
					this.scanningTemplate.AssignJobToSelectedFields(jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);
				}
			}
		}

		#endregion

		#region Overview Events

		/// <summary>
		/// Event-Handler for focus map
		/// </summary>
		private void OnShowFocusMap(object sender, EventArgs e)
		{
			// Redraw is suppressed so the heat map, LUT texts and flags appear in one repaint.
			this.scanningTemplate.EnableControlRedraw = false;
			if (chkShowFocusMap.Checked)
			{
				// The heat map is built from the matrix Z values. The LUT bar shows the maximum at
				// the top and the minimum at the bottom, formatted with one decimal, e.g. 12.345
				// gives "-- 12.3 µm".
				scanningTemplate.MakeHeatMapFromZValues();
				scanningTemplate.TextColorHeatMapDescription = Color.Black;
				scanningTemplate.LUTBarDescription = string.Format("Focus Map");
				scanningTemplate.LUTBarUpperText =
					string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMaximalZValue(true));
				scanningTemplate.LUTBarLowerText =
					string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMinimalZValue(true));
				scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
				scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
			}
			else
			{
				// Unchecking hides the map and LUT bar but leaves the computed heat map in the
				// template.
				scanningTemplate.EnableHeatMap = false;
				scanningTemplate.EnableLUTBarInAgenda = false;
			}
			this.scanningTemplate.EnableControlRedraw = true;
			this.scanningTemplate.Refresh();
		}

		#endregion

		#region Design Events

		/// <summary>
		/// Handling for Z-Pos updates between Autofocus and Well-Plate page
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 1, Date = "29.06.2009")]
		private void OnZPosChanged(object sender, EventArgs e)
		{
			// Keeps the Z spin boxes on the autofocus and well-plate pages equal. NumericUpDown
			// raises ValueChanged only when the value actually changes, so the mirrored assignment
			// does not loop.
			NumericUpDown c = (NumericUpDown) sender;

			if (c == numCurrentZPos3)
			{
				numCurrentZPos.Value = numCurrentZPos3.Value;
			}
			if (c == numCurrentZPos)
			{
				numCurrentZPos3.Value = numCurrentZPos.Value;
			}
		}

		#region OnControlLoad
		/// <summary>
		/// Loads the scanningtemplate-settings at first start
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 5, Date = "19.08.2010")]
		private void OnControlLoad(object sender, EventArgs e)
		{
			// The first block of template settings is applied with redraw off: colour design, LUT,
			// mosaic application and context type, context menu, inactive field colour.
			scanningTemplate.EnableControlRedraw = false;
			scanningTemplate.HoldSize = true;
			scanningTemplate.ColorDesign = ColorDesigns.eRedDesegn;
			scanningTemplate.HeatMapLUT = BELVIREX.eAutoDiscoveryLUT;
			scanningTemplate.DrawRandomizedTestHeatMap = false;
			scanningTemplate.DrawRandomizedTestFocusMap = false;
			scanningTemplate.ApplicationType = EAPPLICATIONTYPE.eMOSAIC;
			scanningTemplate.ContextType = ECONTEXTTYPE.eMosaicScanField;
			scanningTemplate.EnableContextMenu = true;
			scanningTemplate.ColorInActiveScanField = Color.Gray;
			scanningTemplate.EnableControlRedraw = true;
			// The job counter is filled right after the template is configured.
			CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			this.DisableButtonHandling = false;
			// All five mosaic image buttons get the same border colour for both pressed and
			// released states.
			mosImg1.BorderColorDown = Color.FromArgb(212, 211, 204);
			mosImg1.BorderColorUp = Color.FromArgb(212, 211, 204);
			mosImg2.BorderColorDown = Color.FromArgb(212, 211, 204);
			mosImg2.BorderColorUp = Color.FromArgb(212, 211, 204);
			mosImg3.BorderColorDown = Color.FromArgb(212, 211, 204);
			mosImg3.BorderColorUp = Color.FromArgb(212, 211, 204);
			mosImg4.BorderColorDown = Color.FromArgb(212, 211, 204);
			mosImg4.BorderColorUp = Color.FromArgb(212, 211, 204);
			mosImg5.BorderColorDown = Color.FromArgb(212, 211, 204);
			mosImg5.BorderColorUp = Color.FromArgb(212, 211, 204);
			// Field colours for refill, individual AF, drift compensation and mosaic test fields
			// come from the global settings.
			scanningTemplate.EnableControlRedraw = false;
			scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
			scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
			scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
			scanningTemplate.ColorScanFieldIsMosaicTestField = GlobalVariable.ColorForMosaicTestField;
			scanningTemplate.EnableControlRedraw = true;
			// The DZ-offset controls start disabled and unchecked. OnAFDZOffset enables them
			// together once chkDzOffset is checked.
			numAFOffset.Enabled = false; // Default of DzOffset is false..
			chkDzOffset.Checked = false;
			btnSetImagePlane.Enabled = false;
			btnSetFocusPlane.Enabled = false;
			btnMoveToImagePlane.Enabled = false;
			btnMoveToFocusPlane.Enabled = false;
			CanDoFlipImage = false;
			CheckWhatCanTheApplicationDo();
			// ***** Application for Mosaik-Scanning
			this.btnMoveToMosaicImgStartPoint.Visible = false;
			this.btnMoveToMosaicImgEndPoint.Visible = false;
			this.btnLearnCurrentXYZ2.Visible = false;
			this.btnSetRightBoundary.Visible = false;
			this.btnSetBottomBoundary.Visible = false;
			this.btnSetLeftBoundary.Visible = false;
			this.btnSetTopBoundary.Visible = false;
			this.btnWellPlate1536.Visible = false;
			this.HelpFileName = GlobalVariable.HelpFileLocation;
			LoadIndividualSystemData();
			// Setting all Z to zero is only offered when the template does not ignore Z, matching
			// the check in OnManualZAdjustment.
			btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EZUSEMODE.ZIGNORE);
			labelFlipImage.Visible = false;
			chkFlipImage.Visible = false;
			mosImg5.Visible = false;
			// mosImg1 is switched off unless the system data marks the X axis sign as negative.
			if (!scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative)
			{
				mosImg1.ButtonOn = false;
			}
			scanningTemplate.EnableDetailedErrorReport = GlobalVariable.EnableDetailedErrorReport;
			try
			{
				chkEnablePercent.Checked = true; // default x-y-overlap
				// The overlap and live-job handlers are called directly after their check boxes
				// are set, so their side effects run even if no change event fires.
				OnEnablePercentOverlap(chkEnablePercent, new EventArgs());
				// learn start position to x-y-stage
				OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
				// for the first execution of an handmade template, the scanjob must be a good template
				if (this.jobListBox.Items.Count > 0)
				{
					// The last job in the list becomes the default and is assigned to the fields.
					this.jobListBox.SelectedIndex = this.jobListBox.Items.Count - 1;
					AssignScanJobToFields();
				}
				SetCurrentStagePositionToStartPosition();
				// Both measuring points start at the current stage position and inactive. false &&
				// false keeps the mosaic buttons disabled until both points are set.
				mosaicMeasPt1 = GetCurrentStagePosition();
				mosaicMeasPt2 = GetCurrentStagePosition();
				mosaicMeasPt1Active = false;
				mosaicMeasPt2Active = false;
				EnableMosaicButtons(mosaicMeasPt1Active && mosaicMeasPt2Active);
				if (GlobalVariable.SetZUSEModeInApplication)
				{
					scanningTemplate.ZUseMode = 1; // Set ZUse to use Single Z-Planes
				}

				CheckSelectedItemsInListbox();

				// Live job display starts on, and its handler stores the state in
				// selectLiveJobChecked.
				chkShowLiveJob.Checked = true;
				OnSelectLiveJob(chkShowLiveJob, new EventArgs());
			}
			catch (Exception ex)
			{
				// Any failure in the startup sequence is logged with a stack trace, so the
				// remaining steps after it are skipped.
				Console.WriteLine(ex);
				this.scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "", ex, new StackTrace(0, true));
			}
		}
		#endregion

		/// <summary>
		/// Chooses in design mode Design or Annotation and Drawing or Text
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 3, Date = "31.05.2009")]
		private void OnDesignMode(object sender, EventArgs e)
		{
			Button b = (Button) sender;
			// Each toggle on any page runs its select routine, then copies the clicked button's
			// state to its copies on the other pages.
			OnButtonDesignModeClick(b, e);
			// Rubber Band Methode
			if (b == btnEnableRubberBand3)
			{
				btnEnableRubberBand_Select(b);
				btnEnableRubberBand.ButtonOn = btnEnableRubberBand3.ButtonOn;
				btnEnableRubberBand2.ButtonOn = btnEnableRubberBand3.ButtonOn;
			}

			if (b == btnEnableRubberBand2)
			{
				btnEnableRubberBand_Select(b);
				btnEnableRubberBand3.ButtonOn = btnEnableRubberBand2.ButtonOn;
				btnEnableRubberBand.ButtonOn = btnEnableRubberBand2.ButtonOn;
			}

			if (b == btnEnableRubberBand)
			{
				btnEnableRubberBand_Select(b);
				btnEnableRubberBand3.ButtonOn = btnEnableRubberBand.ButtonOn;
				btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
			}

			if (b == btnFlipWellText2)
			{
				btnFlipWellText_Select(b);
				btnFlipWellText.ButtonOn = btnFlipWellText2.ButtonOn;
			}
			if (b == btnFlipWellText)
			{
				btnFlipWellText_Select(b);
				btnFlipWellText2.ButtonOn = btnFlipWellText.ButtonOn;
			}

			if (b == btnEnableAF2)
			{
				btnEnableAF_Select(b);
				btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;
				// When autofocus is toggled while the focus map is shown, the heat map and LUT bar
				// are switched on again so they stay visible.
				if (chkShowFocusMap.Checked)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}
			if (b == btnEnableAF)
			{
				btnEnableAF_Select(b);
				btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn;
				if (chkShowFocusMap.Checked)
				{
					scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
					scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
				}
			}
		}

		/// <summary>
		/// Eventhandling for DzOffset with Autofocus
		/// </summary>
		private void OnAFDZOffset(object sender, EventArgs e)
		{
			// The template flag and all six offset controls follow the one check box, so they are
			// enabled and disabled together.
			scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
			btnSetImagePlane.Enabled = chkDzOffset.Checked;
			btnSetFocusPlane.Enabled = chkDzOffset.Checked;
			numAFOffset.Enabled = chkDzOffset.Checked;
			btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
			btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
		}

		/// <summary>
		/// Eventhandling for the live scan buttons
		/// </summary>
		[Author("Alex Example", Version = 3, Date = "29.06.2009")]
		[IsTested]
		private void OnBtnLive(object sender, EventArgs e)
		{
			Button b = (Button) sender;

			// btnLive is always passed to the shared routine, whichever copy was clicked. The
			// clicked copy's state is then copied to the other two.
			OnButtonLiveScanClick(btnLive, e);

			// synchronisiert Button auf beiden Page
			if (b == btnLive3)
			{
				btnLive.ButtonOn = btnLive3.ButtonOn;
				btnLive2.ButtonOn = btnLive3.ButtonOn;
			}
			if (b == btnLive2)
			{
				btnLive.ButtonOn = btnLive2.ButtonOn;
				btnLive3.ButtonOn = btnLive2.ButtonOn;
			}
			if (b == btnLive)
			{
				btnLive3.ButtonOn = btnLive.ButtonOn;
				btnLive2.ButtonOn = btnLive.ButtonOn;
			}
		}

		/// <summary>
		/// Event-Handler to show the help file.
		/// </summary>
		[IsTested]
		[Author("Alex Example", Version = 3, Date = "07.08.2009")]
		private void OnBtnHelp(object sender, EventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// Eventhandling for Pump
		/// </summary>
		private void OnSetPump(object sender, EventArgs e)
		{
			// Pump fields are shown and pumping is enabled together, and the pump controls follow
			// the same check box.
			this.scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
			this.scanningTemplate.EnablePump = chkPumpEnabled.Checked;
			EnablePumpControls(chkPumpEnabled.Checked);
		}

		/// <summary>
		/// Eventhandling for CAM (matrix software)
		/// </summary>
		private void OnSetCAM(object sender, EventArgs e)
		{
			this.scanningTemplate.EnableCAM = chkCAMEnabled.Checked;
		}

		#region OnTabsControlKey
		/// <summary>
		/// Eventhandling for User-control Keyboard events
		/// </summary>
		private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
		{
			// Key events of the tab control are forwarded unchanged to the scanning template.
			this.scanningTemplate.PassKeyPressEvent(e);
		}

		/// <summary>
		/// Eventhandling for User-control Keyboard events
		/// </summary>
		private void OnTabsControlKeyDown(object sender, KeyEventArgs e)
		{
			this.scanningTemplate.PassKeyDownEvent(e);
		}

		/// <summary>
		/// Eventhandling for User-control Keyboard events
		/// </summary>
		private void OnTabsControlKeyUp(object sender, KeyEventArgs e)
		{
			this.scanningTemplate.PassKeyUpEvent(e);
		}
		#endregion

		/// <summary>
		/// Eventhandling for enableding the x-y-overlap in percent 
		/// </summary>
		private void OnEnablePercentOverlap(object sender, EventArgs e)
		{
			// Percent and absolute overlap are mutually exclusive inputs. The pixel fields are
			// only recalculated while percent mode is on.
			numTileImgOverlapPercent.Enabled = chkEnablePercent.Checked;
			numTileImgOverlapX.Enabled = !chkEnablePercent.Checked;
			numTileImgOverlapY.Enabled = !chkEnablePercent.Checked;
			if (chkEnablePercent.Checked)
			{
				double height = (double)numSingleImgHeight.Value;
				double width = (double)numSingleImgWidth.Value;
				int tmpTileImgOverlapX = Convert.ToInt32(Math.Round(height * (double)numTileImgOverlapPercent.Value / 100.0));
				int tmpTileImgOverlapY = Convert.ToInt32(Math.Round(width * (double)numTileImgOverlapPercent.Value / 100.0));
				// Same swapped assignment as in OnWellPlateSelect: the height-based value goes to
				// numTileImgOverlapY and the width-based one to numTileImgOverlapX.
				numTileImgOverlapX.Value = tmpTileImgOverlapY;
				numTileImgOverlapY.Value = tmpTileImgOverlapX;
			}
		}

		/// <summary>
		/// Eventhandling for the live scanning scan-job selection
		/// </summary>
		[Author("Alex Example", Version = 4, Date = "20.09.2010")]
		[IsTested]
		private void OnSelectLiveJob(object sender, EventArgs e)
		{
			// The helper receives the template and the job-related controls by reference.
			MatrixHelper.OnMosaicJobSelected(ref this.scanningTemplate, 
				ref this.jobListBox, ref this.chkShowLiveJob,
				ref this.btnTestAutoFocus, ref this.comboBoxAFJob, ref this.numAFScanRange);
			// The live-job check state is remembered only while tabPage2 is not the selected tab.
			if (tabsControl.SelectedTab != this.tabPage2)
			{
				this.selectLiveJobChecked = chkShowLiveJob.Checked;
			}
		}
		#endregion

		#region FarMatrix Events
		/// <summary>
		/// Eventhandling for the normal scanning scan-job selection
		/// </summary>
		[Author("Alex Example", Version = 3, Date = "20.09.2010")]
		[IsTested]
		private void OnJobSelected(object sender, EventArgs e)
		{
			
			// If the list has items but none is selected, the first one is selected, so a job is
			// always active when one exists.
			if ((this.jobListBox.SelectedItems.Count == 0) && (this.jobListBox.Items.Count > 0))
			{
				this.jobListBox.SelectedIndex = 0;
			}
			if (this.jobListBox.SelectedItems.Count > 0)
			{
				OnScanJobSelected(sender, e);
				MatrixHelper.OnMosaicJobSelected(ref this.scanningTemplate, 
					ref this.jobListBox, ref this.chkShowLiveJob,
					ref this.btnTestAutoFocus, ref this.comboBoxAFJob, ref this.numAFScanRange);

				// The overlap is recomputed from the current image size before the mosaic is
				// rebuilt, using the same X/Y swap as OnEnablePercentOverlap.
				double height = (double) numSingleImgHeight.Value;
				double width = (double) numSingleImgWidth.Value;

				int tmpTileImgOverlapX =
					Convert.ToInt32(Math.Round(height*(double) numTileImgOverlapPercent.Value/100.0));
				int tmpTileImgOverlapY = Convert.ToInt32(Math.Round(width*(double) numTileImgOverlapPercent.Value/100.0));

				numTileImgOverlapX.Value = tmpTileImgOverlapY;
				numTileImgOverlapY.Value = tmpTileImgOverlapX;

				// The mosaic area is calculated first, then the GUI is updated, then the mosaic
				// itself is computed.
				CalculateRectangleMosaicArea();
				UpdateGUIElements();
				CalculateMosaic();
			}
		}
		#endregion
	}
}
