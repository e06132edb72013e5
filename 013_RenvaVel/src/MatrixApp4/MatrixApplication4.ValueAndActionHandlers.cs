/*
 * Event handlers that copy edits from numeric inputs and button clicks into the scanning template,
 * and that update this control when the template raises matrix actions. Value handlers find the
 * sending control by reference, write its value to a template property, and refresh dependent
 * labels and monitor fields. Button clicks pass to learn and move handlers first, then select the
 * scan field that matches the start or distance just used. Template actions refresh the monitor,
 * start-point inputs and tooltips, are forwarded through OnActionEvent, and are logged through the
 * CAM logger. The isLoading flag is shared by these handlers: it keeps writes made by the code
 * itself from re-entering the confirmation logic.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Resources;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
using EvvaTra.GUILibrary.ScanningTemplate;
using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;
using System.Diagnostics;
using System.Media;



namespace RenvaVel.MatrixApp4
{
	public partial class MatrixApplication4 : System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Applies well and scan-field geometry edits to the template. Most branches also require
		/// Focused, so values set by code do not reach the template. Count changes ask for
		/// confirmation first, and a refusal puts the control back to the template's current value.
		/// Every call that gets past the isLoading check ends by turning the rubber band on and
		/// resetting its two buttons to off.
		/// </summary>
		[IsTested()]
		[Author("Alex Example", Version = 4, Date = "29.06.2009")]
		private void OnWellDesignValueChanged(object sender, System.EventArgs e)
		{
			// isLoading is raised while this class writes a control itself. The ValueChanged event
			// caused by that write stops here instead of showing the dialog again.
			if (isLoading)
			{
				return;
			}

			// The cast throws InvalidCastException if this handler is attached to anything other
			// than a NumericUpDown.
			NumericUpDown currentValue = (NumericUpDown)sender;

			if (currentValue == numCountFieldsX && currentValue.Focused)
			{
				// Both Yes and OK count as consent, so the check works with either button set the
				// message box design may show.
				DialogResult result = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
				if (result == DialogResult.Yes || result == DialogResult.OK)
				{
					scanningTemplate.CountOfScanFieldsX = (int)currentValue.Value;
					// After a new count, every field is enabled, random placement is switched off
					// and the stage position is reset to the start.
					scanningTemplate.EnableAllScanFields(true);
					scanningTemplate.DrawRandomScanFields = false;
					SetCurrentStagePositionToStartPosition();
					if (!scanningTemplate.EnableIndividualWellScanFieldCount)
					{
						// With one shared field count, the clipping count cannot exceed the fields
						// per well. For example, 3 fields in X by 4 in Y gives a maximum of 12.
						// With individual counts, a fixed maximum of 49 applies instead.
						numClippingAreaScanFieldCount.Maximum = (decimal)(scanningTemplate.CountOfScanFieldsX * scanningTemplate.CountOfScanFieldsY);
					}
					else
					{
						numClippingAreaScanFieldCount.Maximum = 49;
					}
				}
				else
				{
					// The rollback is written under isLoading, so its own ValueChanged event
					// returns at the top and does not ask again.
					isLoading = true;
					currentValue.Value = scanningTemplate.CountOfScanFieldsX;
					isLoading = false;
				}
			}
			// Same sequence as the X branch, applied to the Y field count.
			if (currentValue == numCountFieldsY && currentValue.Focused)
			{
				DialogResult result = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
				if (result == DialogResult.Yes || result == DialogResult.OK)
				{
					scanningTemplate.CountOfScanFieldsY = (int)currentValue.Value;
					scanningTemplate.EnableAllScanFields(true);
					scanningTemplate.DrawRandomScanFields = false;
					SetCurrentStagePositionToStartPosition();
					if (!scanningTemplate.EnableIndividualWellScanFieldCount)
					{
						numClippingAreaScanFieldCount.Maximum = (decimal)(scanningTemplate.CountOfScanFieldsX * scanningTemplate.CountOfScanFieldsY);
					}
					else
					{
						numClippingAreaScanFieldCount.Maximum = 49;
					}
				}
				else
				{
					isLoading = true;
					currentValue.Value = scanningTemplate.CountOfScanFieldsY;
					isLoading = false;
				}
			}
			if (currentValue == numCountWellsX && currentValue.Focused)
			{
				DialogResult result = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);
				// Exceptions from applying or restoring the well count are logged here, so they do
				// not escape the event handler.
				try
				{
					if (result == DialogResult.Yes || result == DialogResult.OK)
					{
						scanningTemplate.CountOfWellsX = (int)currentValue.Value;
						SetCurrentStagePositionToStartPosition();
					}
					else
					{
						isLoading = true;
						currentValue.Value = scanningTemplate.CountOfWellsX;
						isLoading = false;
					}
				}
				catch (System.Exception exc)
				{
					Console.WriteLine(exc);
					// StackTrace(0, true) captures the current frames, with file and line
					// information where it is available.
					scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "numCountWellsX", exc, new StackTrace(0, true));
				}
			}
			if (currentValue == numCountWellsY && currentValue.Focused)
			{
				DialogResult result = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);
				try
				{
					if (result == DialogResult.Yes || result == DialogResult.OK)
					{
						scanningTemplate.CountOfWellsY = (int)currentValue.Value;
						SetCurrentStagePositionToStartPosition();
					}
					else
					{
						isLoading = true;
						currentValue.Value = scanningTemplate.CountOfWellsY;
						isLoading = false;
					}
				}
				catch (System.Exception exc)
				{
					Console.WriteLine(exc);
					scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "numCountWellsY", exc, new StackTrace(0, true));
				}
			}
			if (currentValue == numFieldDistanceX && currentValue.Focused)
			{
				// Distances and well sizes apply without confirmation. The cast from decimal to
				// int truncates toward zero, so 12.7 becomes 12.
				scanningTemplate.ScanFieldDistanceX = (int)currentValue.Value;
			}
			if (currentValue == numFieldDistanceY && currentValue.Focused)
			{
				scanningTemplate.ScanFieldDistanceY = (int)currentValue.Value;
			}
			if (currentValue == numWellDistanceX && currentValue.Focused)
			{
				scanningTemplate.WellsDistanceX = (int)currentValue.Value;
			}
			if (currentValue == numWellDistanceY && currentValue.Focused)
			{
				scanningTemplate.WellsDistanceY = (int)currentValue.Value;
			}
			if (currentValue == numWellHeight && currentValue.Focused)
			{
				scanningTemplate.FixHeigthOfWell = (int)currentValue.Value;
			}
			if (currentValue == numWellWidth && currentValue.Focused)
			{
				scanningTemplate.FixWidthOfWell = (int)currentValue.Value;
			}
			// This runs for every sender, even when no branch above matched.
			scanningTemplate.EnableRubberBand = true;
			btnEnableRubberBand2.ButtonOn = false;
			btnEnableRubberBand.ButtonOn = false;
			btnEnableRubberBand2.Enabled = true;
			btnEnableRubberBand.Enabled = true;
		}



		/// <summary>
		/// Copies experiment, pump, drift, tracking, autofocus, loop and timing inputs into the
		/// template. Unlike the geometry handler, there is no isLoading check, and many branches do
		/// not test Focused, so values set by code also reach the template. The two start-point
		/// control pairs are kept in step with each other.
		/// </summary>
		[IsTested()]
		[Author("Alex Example", Version = 4, Date = "18.08.2009")]
		private void OnExperimentValueChanged(object sender, System.EventArgs e)
		{
			NumericUpDown currentValue = (NumericUpDown)sender;
			if (currentValue == numTriggerRepeatCycles)
			{
				scanningTemplate.TriggerRepeatCycles = (int)currentValue.Value;
			}
			if (currentValue == numPumpDelay)
			{
				scanningTemplate.PumpDelay = (int)currentValue.Value;
			}
			if (currentValue == numPumpTime)
			{
				scanningTemplate.PumpTime = (int)currentValue.Value;
			}
			if (currentValue == numPumpRepeatInterval)
			{
				scanningTemplate.PumpRepeatInterval = (int)currentValue.Value;
			}
			if (currentValue == numDriftCountSlices)
			{
				scanningTemplate.DriftSliceCount = (int)currentValue.Value;
				// The slice distance is recomputed from the current range and slice count,
				// whichever of the two changed. The "#0.0" format shows one decimal and at least
				// one integer digit, so 0.5 is shown as "0.5".
				double dz = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
				lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
			}
			if (currentValue == numDriftScanRange)
			{
				scanningTemplate.DriftScanRange = (double)currentValue.Value;
				double dz = MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
				lbldzDrift.Text = string.Format("dz = {0:#0.0} µm", dz);
			}
			if (currentValue == numTrackRepeatInterval)
			{
				scanningTemplate.TrackRepeatInterval = (int)currentValue.Value;
			}
			if (currentValue == numTrackAdaptiveThreshold)
			{
				scanningTemplate.TrackAdaptiveThreshold = (int)numTrackAdaptiveThreshold.Value;
			}
			if (currentValue == numTrackSmallObjects)
			{
				scanningTemplate.TrackSizeOfSmallObject = (int)numTrackSmallObjects.Value;
			}
			if (currentValue == numAFOffset)
			{
				scanningTemplate.AutoFocusDzOffset = (double)currentValue.Value;
			}
			if (currentValue == numDriftCompensationRepeatInterval)
			{
				scanningTemplate.DriftRepeatInterval = (int)currentValue.Value;
			}
			if (currentValue == numStartPtX && currentValue.Focused)
			{
				scanningTemplate.ScanFieldStageStartPositionX = (double)currentValue.Value;
				// The mirrored control is not focused, so its own branch below does not copy the
				// value back, and the two controls do not loop.
				this.numStartPtX2.Value = currentValue.Value;
			}
			if (currentValue == numStartPtY && currentValue.Focused)
			{
				scanningTemplate.ScanFieldStageStartPositionY = (double)currentValue.Value;
				this.numStartPtY2.Value = currentValue.Value;
			}
			// The second pair drives the shared start position only while individual start
			// coordinates are off. When they are on, these controls show the selected well's
			// start, which OnMatrixTemplateAction writes.
			if (currentValue == numStartPtX2 && currentValue.Focused && !chkEnableIndividualStartCoordinates.Checked)
			{
				scanningTemplate.ScanFieldStageStartPositionX = (double)currentValue.Value;
				this.numStartPtX.Value = currentValue.Value;
			}
			if (currentValue == numStartPtY2 && currentValue.Focused && !chkEnableIndividualStartCoordinates.Checked)
			{
				scanningTemplate.ScanFieldStageStartPositionY = (double)currentValue.Value;
				this.numStartPtY.Value = currentValue.Value;
			}
			if (currentValue == numDistanceWellX && currentValue.Focused)
			{
				scanningTemplate.ScanWellStageDistanceX = (double)currentValue.Value;
			}
			if (currentValue == numDistanceWellY && currentValue.Focused)
			{
				scanningTemplate.ScanWellStageDistanceY = (double)currentValue.Value;
			}
			if (currentValue == numDistanceFieldX && currentValue.Focused)
			{
				scanningTemplate.ScanFieldStageDistanceX = (double)currentValue.Value;
			}
			if (currentValue == numDistanceFieldY && currentValue.Focused)
			{
				scanningTemplate.ScanFieldStageDistanceY = (double)currentValue.Value;
			}
			if (currentValue == numCountLoops)
			{
				scanningTemplate.ExperimentLoopCount = (int)currentValue.Value;
				// The loop progress bar takes the loop count as its maximum and is reset to zero,
				// but only while monitor updates are enabled.
				if (monitor.MonitorUpdateEnabled)
				{
					monitor.LoopStatusBarMaximum = (double)currentValue.Value;
				}
				if (monitor.MonitorUpdateEnabled) { monitor.LoopStatusBarValue = 0; }
				SetEstimatedRestTimeToMonitor();
				SetTotalRunTimeToMonitor();
			}
			if ((currentValue == numTotalRunTimeH) || (currentValue == numTotalRunTimeM) || (currentValue == numTotalRunTimeS))
			{
				// A changed total run time recomputes the loop count, then refreshes the remaining
				// and total times on the monitor.
				SetCountOfLoops();
				SetEstimatedRestTimeToMonitor();
				SetTotalRunTimeToMonitor();
			}

			if ((currentValue == numTimeRepeatH) || (currentValue == numTimeRepeatM) || (currentValue == numTimeRepeatS))
			{
				// The repeat interval is stored in whole seconds. For example, 1 h 2 min 5 s gives
				// 3600 + 120 + 5 = 3725. SetTotalRunTime then recalculates the total from this
				// interval.
				scanningTemplate.ExperimenTimeDistance = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
				SetTotalRunTime();
				SetEstimatedRestTimeToMonitor();
				SetTotalRunTimeToMonitor();
			}
			if (currentValue == numAFPointDesity && currentValue.Focused)
			{
				scanningTemplate.AutoFocusScanFieldInterval = (int)currentValue.Value;
			}
			if (currentValue == numAFScanRange && currentValue.Focused)
			{
				scanningTemplate.AutoFocusScanRange = (double)currentValue.Value;
				double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
				lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
			}
			if (currentValue == numAFCountSlices && currentValue.Focused)
			{
				scanningTemplate.AutoFocusSliceCount = (int)currentValue.Value;
				double dz = MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
				lbldz.Text = string.Format("dz = {0:#0.0} µm", dz);
			}

		}


		


		/// <summary>
		/// Dispatches the learn and move buttons by sender. Each branch calls its specific handler
		/// first, then selects the matching scan field. The well indices u and v come from the
		/// blinker field and are used as one-based values, so u - 1 and v - 1 are the array
		/// indices.
		/// </summary>
		[IsTested()]
		[Author("Alex Example", Version = 2, Date = "29.10.2009")]
		private void OnExperimentButtonClick(object sender, System.EventArgs e)
		{
			EvvaTra.Button.Button currentButton = (EvvaTra.Button.Button)sender;
			int u = scanningTemplate.BlinkerField.WellX;
			int v = scanningTemplate.BlinkerField.WellY;
			if (currentButton == btnLearnStartPtXY)
			{
				OnButtonLearnMoveStartPtClick(currentButton, e);
				// After the learn handler, the stage is read back. The position is stored on the
				// template multiplied by MeterToMicrons, while the first field of the first well
				// keeps the unscaled stage value. That field is then selected and the template
				// redrawn.
				SetCurrentStagePositionToStartPosition();
				scanningTemplate.GetCurrentStagePosition();
				StagePosition stagePosition = scanningTemplate.CurrentStagePositionXYZ;
				scanningTemplate.ScanFieldStageStartPositionX = stagePosition.XPosition * MeterToMicrons;
				scanningTemplate.ScanFieldStageStartPositionY = stagePosition.YPosition * MeterToMicrons;
				scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = stagePosition.XPosition;
				scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = stagePosition.YPosition;
				scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
				scanningTemplate.Refresh();

			}
			if (currentButton == btnMoveToStartPtXY)
			{
				OnButtonLearnMoveStartPtClick(currentButton, e);
				scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
			}
			if (currentButton == btnLearnStartPtXY2)
			{
				OnButtonLearnMoveStartPtClick(currentButton, e);
				scanningTemplate.GetCurrentStagePosition();
				StagePosition stagePosition = scanningTemplate.CurrentStagePositionXYZ;

				// The values are converted to decimal because the NumericUpDown controls take
				// decimal.
				decimal xposition = (decimal)(stagePosition.XPosition * MeterToMicrons);
				decimal yposition = (decimal)(stagePosition.YPosition * MeterToMicrons);

				if (chkEnableIndividualStartCoordinates.Checked)
				{
					// With individual start coordinates, the field positions in the well are
					// recomputed first. The learned position then becomes the first field of the
					// current well only, and the shared template start position is left unchanged.
					ComputeNewScanMatrixFieldPositionsInWell();
					scanningTemplate.Matrix.Data[0][u - 1][v - 1][0][0].FieldXCoordinate = stagePosition.XPosition;
					scanningTemplate.Matrix.Data[0][u - 1][v - 1][0][0].FieldYCoordinate = stagePosition.YPosition;
					// These controls are written by code while the button has focus. Their Focused
					// checks in OnExperimentValueChanged fail, so nothing is written back to the
					// template.
					this.numStartPtX2.Value = xposition;
					this.numStartPtY2.Value = yposition;

					this.numStartPtX.Value = xposition;
					this.numStartPtY.Value = yposition;
					scanningTemplate.SetCurrentScanField(0, u - 1, v - 1, 0, 0);
				}
				else
				{
					scanningTemplate.ScanFieldStageStartPositionX = stagePosition.XPosition * MeterToMicrons;
					scanningTemplate.ScanFieldStageStartPositionY = stagePosition.YPosition * MeterToMicrons;
					scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = stagePosition.XPosition;
					scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = stagePosition.YPosition;

					this.numStartPtX2.Value = xposition;
					this.numStartPtY2.Value = yposition;

					this.numStartPtX.Value = xposition;
					this.numStartPtY.Value = yposition;
					scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
				}

			}
			if (currentButton == btnMoveToStartPtXY2)
			{
				OnButtonLearnMoveStartPtClick(currentButton, e);

				// Moves to the first field of the selected well or of well [0][0], following the
				// same choice as the learn branch.
				if (chkEnableIndividualStartCoordinates.Checked)
				{
					scanningTemplate.SetCurrentScanField(0, u - 1, v - 1, 0, 0);
				}
				else
				{
					scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
				}
			}
			if (currentButton == btnLearnDistanceWellsXY)
			{
				OnButtonLearnMoveWellDistanceClick(currentButton, e);
			}
			if (currentButton == btnMoveToWellXY)
			{
				OnButtonLearnMoveWellDistanceClick(currentButton, e);
				// Selects the first field of the well at index [1][1], one well along in both X
				// and Y from the start well.
				scanningTemplate.SetCurrentScanField(0, 1, 1, 0, 0);
			}
			if (currentButton == btnLearnDistanceFieldsXY)
			{
				OnButtonLearnMoveFieldDistanceClick(currentButton, e);
			}
			if (currentButton == btnMoveToFieldXY)
			{
				OnButtonLearnMoveFieldDistanceClick(currentButton, e);
				// Selects the field at index [1][1] inside the first well, one field along in both
				// X and Y.
				scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
			}
			if (currentButton == btnLearnCurrentXYZ)
			{
				OnButtonLearnCurrentXYZClick(currentButton, e);
			}
			if (currentButton == btnTestAutoFocus)
			{
				OnButtonTestAutofocusClick(currentButton, e);
			}
		}



		/// <summary>
		/// Handles matrix actions raised by the template. Every action first refreshes the
		/// assigned-job count, the clipping check and the current field and well text. CAM commands
		/// are handled on their own path and return early. All other actions go through
		/// OnActionEvent, then through the specific cases below. Move actions log their targets and
		/// return. Every other non-CAM action ends with a generic progress log entry.
		/// </summary>
		[IsTested()]
		[Author("Alex Example", Version = 5, Date = "08.09.2010")]
		private void OnMatrixTemplateAction(object sender, MatrixActionArgs e)
		{
			if (ignoreActionEvents) return;
			this.CurrentAssignedJobs(this.scanningTemplate.TotalAssignedJobs);

			// Both counts are read as text on entry, so the monitor strings set further down show
			// the values from the start of the call.
			string assignedJobs = scanningTemplate.TotalAssignedJobs.ToString();
			string totalCountOfFields = this.scanningTemplate.TotalCountOfFields.ToString();
			int internalFieldPos_x = scanningTemplate.BlinkerField.FieldX;
			int internalFieldPos_y = scanningTemplate.BlinkerField.FieldY;
			int u = scanningTemplate.CurrentSelectedScanWell.WellX;
			int v = scanningTemplate.CurrentSelectedScanWell.WellY;
			this.CheckClippingCapability();
			monitor.ValueCurrentField = String.Format("[x, y] = [{0}, {1}]", internalFieldPos_x, internalFieldPos_y);
			monitor.ValueCurrentWell = String.Format("[u, v] = [{0}, {1}]", u, v);

			if (e.MatrixAction == EMatrixAction.eMarkupInstantRotation)
			{
				monitor.ActivateMatrixRotation = e.MatrixActionData.OnRotationEnabled;
			}

			// CAM
			// ------------------------------------
			if (e.MatrixAction == EMatrixAction.eCAMCOMMAND)
			{
				scanningTemplate.CAMLogger.AppendCAMDataToLog(e);
				if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eAssignJob)
				{
					string jobname = e.MatrixActionData.OnCAMCommand.AssignJobObject.Jobname;
					bool selected = false;
					// OnSelectJob looks up the job by name and sets selected to true on a match.
					// The job is assigned only if a match is found.
					MatrixHelper.OnSelectJob(ref selected, ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange, jobname);
					if (selected)
					{
						this.OnAssignScanJob(sender, new System.EventArgs());
					}
				}
				// Every CAM command except focus-map creation and pause is forwarded. Those two
				// instead press the matching button in code, and only while that button is
				// enabled.
				if (e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.eCreateFocusMap
					&& e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.ePause)
				{
					OnActionEvent(e.MatrixAction, e.MatrixActionData);
				}
				else if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eCreateFocusMap)
				{
					if (btnCreateFocusMap.Enabled)
					{
						EventArgs args = new EventArgs();
						btnCreateFocusMap.ButtonOn = true;
						OnButtonCreateFocusMap(btnCreateFocusMap, args);
					}
				}
				else if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.ePause)
				{
					// Pause flips the button state, so repeated pause commands alternate between
					// pausing and resuming. Pause is ignored while a focus map is being created.
					if (btnPause.Enabled && !btnCreateFocusMap.ButtonOn)
					{
						EventArgs args = new EventArgs();
						btnPause.ButtonOn = !btnPause.ButtonOn;
						OnStartStopPause(btnPause, args);
					}
				}

				SetFreeSpaceOnDriveToMonitor(mediaPath);

				// The CAM path stops here and skips the generic forwarding and logging below.
				return;
			}

			// Field chanced...
			//-----------------------------------------------
			if (e.MatrixAction == EMatrixAction.eScanFieldSeted)
			{
				// Coordinates are shown in microns. Setting Value outside the control's Minimum
				// and Maximum throws ArgumentOutOfRangeException, so these control ranges must
				// cover every field position.
				this.numCurrentXPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
				this.numCurrentYPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
				this.numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);
				if (monitor.MonitorUpdateEnabled)
				{
					monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm", this.numCurrentXPos.Value);
					monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm", this.numCurrentYPos.Value);
					monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", this.numCurrentZPos.Value);
				}
				SetFreeSpaceOnDriveToMonitor(mediaPath);
			}
			// set ACTION EVENT
			//-----------------------------------------------
			OnActionEvent(e.MatrixAction, e.MatrixActionData);
			// z-Modus
			//-----------------------------------------------
			if (e.MatrixAction == EMatrixAction.eZModusSeted)
			{
				// The set-all-Z-to-zero button is available in every Z mode except
				// relative-to-current-Z. Every field's Z is then set to the current stage Z.
				this.btnSetAllZZero.Enabled = (scanningTemplate.ZUseModus != EZUSEMODE.eRelativToCurrentZ);
				scanningTemplate.GetCurrentStagePosition();
				StagePosition position = scanningTemplate.CurrentStagePositionXYZ;
				scanningTemplate.MatrixSetZPositionForAllFields(position.ZPosition);
			}

			// new start coordinates
			if (e.MatrixAction == EMatrixAction.eNewStartCoordinateOccurs)
			{
				decimal xposition = (decimal)e.MatrixActionData.OnNewStartCoordinates.StartCoordinateX;
				decimal yposition = (decimal)e.MatrixActionData.OnNewStartCoordinates.StartCoordinateY;
				this.numStartPtX2.Value = xposition;
				this.numStartPtY2.Value = yposition;
				this.numStartPtX.Value = xposition;
				this.numStartPtY.Value = yposition;
			}


			// Positions...
			//-----------------------------------------------
			if (e.MatrixAction == EMatrixAction.eCurrentXYZPositionReceived)
			{
				StagePosition stagePosition = e.MatrixActionData.OnCurrentStagePosition;
			}

			// This runs for every non-CAM action that reaches it. It refreshes the label, the
			// second start-point pair and the button tooltips from the selected well, or from well
			// [1,1] when individual start coordinates are off.
			if (chkEnableIndividualStartCoordinates.Checked)
			{
				this.lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", u, v);
				this.numStartPtX2.Value = (decimal)((scanningTemplate.Matrix.Data[0][u - 1][v - 1][0][0]).FieldXCoordinate * MeterToMicrons);
				this.numStartPtY2.Value = (decimal)((scanningTemplate.Matrix.Data[0][u - 1][v - 1][0][0]).FieldYCoordinate * MeterToMicrons);
				string toolTipString1 = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", u, v);
				string toolTipString2 = "The current Well position will used for the first, upper, left scan field as start position for the scan matrix";
				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY2, toolTipString1);
				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY2, toolTipString2);

			}
			else
			{
				this.lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", 1, 1);
				this.numStartPtX2.Value = (decimal)((scanningTemplate.Matrix.Data[0][0][0][0][0]).FieldXCoordinate * MeterToMicrons);
				this.numStartPtY2.Value = (decimal)((scanningTemplate.Matrix.Data[0][0][0][0][0]).FieldYCoordinate * MeterToMicrons);
				string toolTipString1 = string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]", 1, 1);
				string toolTipString2 = "The current Well position will used for the first, upper, left scan field as start position for the scan matrix";
				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY2, toolTipString1);
				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY2, toolTipString2);
			}



			// ScanWell doubleclicked
			//-----------------------------------------------
			if (e.MatrixAction == EMatrixAction.eScanWellDoubleCLick)
			{
				// The scan fields of the double-clicked well are added to the list only on a Yes
				// answer.
				DialogResult dresult = scanningTemplate.MsgBoxMarkAndFindTransferPositionsToList();
				if (dresult == DialogResult.Yes)
				{
					AddWellScanFieldsToList(e.MatrixActionData.OnScanWellDoubleCLick);
				}
			}

			// scanwell changed
			if (e.MatrixAction == EMatrixAction.eScanWellStructureSeted)
			{
				if (chkEnableIndividualFieldCount.Checked)
				{
					// With individual field counts, the count controls show the selected well's
					// structure. isLoading keeps these writes out of the confirmation logic in
					// OnWellDesignValueChanged.
					isLoading = true;
					numCountFieldsX.Value = e.MatrixActionData.OnScanWell.XCountOfFields;
					numCountFieldsY.Value = e.MatrixActionData.OnScanWell.YCountOfFields;
					isLoading = false;
				}
			}

			//if job selected
			if (e.MatrixAction == EMatrixAction.eJobSelected)
			{
				MatrixHelper.SelectJobInList(ref jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
			}

			//if auto focus ishighspeed
			if (e.MatrixAction == EMatrixAction.eAutoFocusIsHighSpeed)
			{
				numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
			}

			//if auto focus drive area limits
			if (e.MatrixAction == EMatrixAction.eAutoFocusDriveLimits)
			{
				// The autofocus range limits follow the drive limits, converted to microns.
				// NumericUpDown moves its current Value into the new bounds if that value falls
				// outside them.
				numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
				numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);

			}

			if( monitor.MonitorUpdateEnabled )
			{ 
				// All five transfer-position actions refresh the assigned/total text and reset the
				// current progress bar, using 0 to the assigned-job count as its range.
				if(e.MatrixAction == EMatrixAction.eTransferPositionChanged )
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				if(e.MatrixAction == EMatrixAction.eTransferPositionAppend )
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				if(e.MatrixAction == EMatrixAction.eTransferPositionDublicateChanged )
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				if(e.MatrixAction == EMatrixAction.eTransferPositionDublicateAppend )
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				if( e.MatrixAction == EMatrixAction.eTransferPositionRemoved )
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
			}
			else
			{
				// When monitor updates are off, the selected well is selected again using
				// zero-based indices.
				scanningTemplate.SelectWell(u -1, v -1);
			}

			if (e.MatrixAction == EMatrixAction.eMatrixMoveToXYZAPosition)
			{
				// Move actions log their target position and return, which skips the generic log
				// line at the end. Z is logged with six decimals.
				string position = string.Format("xpos = {0} µm, ", e.MatrixActionData.OnMoveToXYZAPosition.XPosition);
				position += string.Format("ypos = {0} µm, ", e.MatrixActionData.OnMoveToXYZAPosition.YPosition);
				position += string.Format("zpos = {0:0.000000} µm", e.MatrixActionData.OnMoveToXYZAPosition.ZPosition);
				scanningTemplate.CAMLogger.AppendProgramProgressData("OnMatrixTemplateAction = OnMoveToXYZAPosition", position, true);
				return;
			}

			if (e.MatrixAction == EMatrixAction.eMatrixMoveToXYZPosition)
			{
				string position = string.Format("xpos = {0} µm, ", e.MatrixActionData.OnMoveToXYZPosition.XPosition);
				position += string.Format("ypos = {0} µm, ", e.MatrixActionData.OnMoveToXYZPosition.YPosition);
				position += string.Format("zpos = {0:0.000000} µm", e.MatrixActionData.OnMoveToXYZPosition.ZPosition);
				scanningTemplate.CAMLogger.AppendProgramProgressData("OnMatrixTemplateAction = OnMoveToXYZPosition", position, true);
				return;
			}

			if (e.MatrixAction == EMatrixAction.eMatrixMoveToXYPosition)
			{
				string position = string.Format("xpos = {0} µm, ", e.MatrixActionData.OnMoveToXYPosition.XPosition);
				position += string.Format("ypos = {0} µm", e.MatrixActionData.OnMoveToXYPosition.YPosition);
				scanningTemplate.CAMLogger.AppendProgramProgressData("OnMatrixTemplateAction = OnMoveToXYPosition", position, true);
				return;
			}

			if (e.MatrixAction == EMatrixAction.eMatrixMoveToZPosition)
			{
				string position = string.Format("zpos = {0} µm, ", e.MatrixActionData.OnMoveToZPosition);
				scanningTemplate.CAMLogger.AppendProgramProgressData("OnMatrixTemplateAction = OnMoveToZPosition", position, true);
				return;
			}

			// All remaining actions are logged with their name and the current Z use mode.
			scanningTemplate.CAMLogger.AppendProgramProgressData("OnMatrixTemplateAction", string.Format("Action = {0}; ZUseMode = {1}", e.MatrixAction.ToString(), scanningTemplate.ZUseMode), true);	
		}


		/// <summary>
		/// Enables the drift interval, drift point, slice count and scan range controls, and the
		/// display of drift fields on the template, all from the drift checkbox state.
		/// </summary>
		private void OnSetDriftCompensation(object sender, System.EventArgs e)
		{
			numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
			btnSetDriftCompensationPoint.Enabled = chkEnableDriftCompensation.Checked;
			scanningTemplate.ShowDriftCompensationFields = chkEnableDriftCompensation.Checked;
			numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
			numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;
		}
	}
}
