/*
 * Handles events for a scan-matrix user control: matrix template actions update the monitor,
 * status bar and coordinate inputs, and button clicks become calls on the shared scanningTemplate.
 * OnMatrixTemplateAction is the central dispatcher. It logs CAM commands, sends them to the same
 * handlers the buttons use, then returns early. Other actions go to OnActionEvent before the local
 * UI updates. Most button handlers call a matching ...Click method first, then change template
 * state, and pick the button by comparing sender by reference. Lengths move between micron inputs
 * and meter template values through MicronsToMeter and MeterToMicrons.
 */
using Enumerations = RenvaVel.Common.Enumerations;
namespace RenvaVel.MatrixApp3
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using EvvaTra.ScanningTemplate;
    using RenvaVel.Common;   


    public partial class MatrixApplication3 : System.Windows.Forms.UserControl

    {

		[Author("Robin Hale", Version=5, Date="08.09.2010"), IsTested()] private void OnMatrixTemplateAction(object sender, MatrixActionArgs e)
		{
			// Refreshes the assigned-job display before anything else, so it reflects the template
			// as it was when the action arrived.
			CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

			// Status Bar
			string count = scanningTemplate.TotalAssignedJobs.ToString();
			// count and total are captured here, before OnActionEvent runs, and are reused by the
			// status-bar branches at the end of the method.
			string total = scanningTemplate.TotalCountOfFields.ToString();

			// The blinker field is the currently highlighted field; its FieldX/FieldY and
			// WellX/WellY are shown on the monitor and are later used as 1-based well indices.
			int slide = scanningTemplate.BlinkerField.FieldX;
			int well = scanningTemplate.BlinkerField.FieldY;

			int wellRow = scanningTemplate.BlinkerField.WellX;
			int wellColumn = scanningTemplate.BlinkerField.WellY;

			monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", slide, well);
			monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", wellRow, wellColumn);

			// Actions are tested with independent ifs rather than else-if, so every matching block
			// runs for one action.
			if (e.MatrixAction == EMatrixAction.eIsEventSwitchRotationOnOff)
			{
			    monitor.ActivateMatrixRotation = e.MatrixActionData.OnRotationEnabled;
            }

			// CAM commands take a separate path: they are logged, routed and then end the method
			// at the return below, skipping all general handling.
			if (e.MatrixAction == EMatrixAction.eIsEventCAMCommand) 
			{
				scanningTemplate.CAMLogger.AppendCAMDataToLog(e);
				
				if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eIsAssignJob)
				{
                    string albName = e.MatrixActionData.OnCAMCommand.AssignJobObject.Jobname;
					bool isYesNo = false;
		        
					// The helper receives the controls by ref and sets isYesNo; only when it comes
					// back true is the named job assigned through the normal assign-job handler.
					MatrixHelper.OnSelectJob(ref isYesNo, ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange, albName);
					
					if (isYesNo)
					{
						OnAssignScanJob(sender, new System.EventArgs());
					}
				}
                
				// CreateFocusMap and PauseToggle commands are not forwarded to OnActionEvent;
				// instead they drive the real buttons so the same checks and side effects apply as
				// for a click.
				if (!(e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eIsCreateFocusMap
				    || e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eIsPauseToggle)
				) {
					OnActionEvent(e.MatrixAction, e.MatrixActionData);
				} else if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eIsCreateFocusMap) {
					if (btnCreateFocusMap.Enabled)
					{
						EventArgs er = new System.EventArgs();
						// ButtonOn is set to true first because OnButtonCreateFocusMap branches on
						// it, and only the true branch validates settings and starts the focus
						// map.
						btnCreateFocusMap.ButtonOn = true;
						OnButtonCreateFocusMap(btnCreateFocusMap, er);
					}
				} else if (e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eIsPauseToggle && btnPause.Enabled && !btnCreateFocusMap.ButtonOn) {
					EventArgs er = new System.EventArgs();
					// The pause button state is flipped before the call, because OnStartStopPause
					// reads btnPause.ButtonOn to choose between ePauseNone and ePauseRequested.
					btnPause.ButtonOn = !btnPause.ButtonOn;
					OnStartStopPause(btnPause, er);
					
				}
				// END CAM command
		        SetFreeSpaceOnDriveToMonitor(mediaPath);
				// Returning here keeps CAM commands out of the OnActionEvent call and the UI
				// updates below.
				return;

			}
			
			OnActionEvent(e.MatrixAction, e.MatrixActionData);
			
			// When new focus settings are applied, the set-all-Z-to-zero button is disabled in
			// absolute Z mode, and the current stage Z is written to every field.
			if (e.MatrixAction == EMatrixAction.eIsApplyNewFocusSettings)
			{
				btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EZUSEMODE.eIsAbsolute);
				// The stage position is read first so that CurrentStagePositionXYZ holds the fresh
				// value used on the next lines.
				scanningTemplate.GetCurrentStagePosition();
				EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition XYZPositions = scanningTemplate.CurrentStagePositionXYZ;
				scanningTemplate.MatrixSetZPositionForAllFields(XYZPositions.ZPosition);
			}

			if (e.MatrixAction == EMatrixAction.eIsNewStartPositionSetCommand)
			{
				// New start coordinates are copied into both pairs of start-point inputs, so the
				// two sets of controls stay the same.
				decimal x = (decimal) e.MatrixActionData.OnNewStartCoordinates.StartCoordinateX;
				decimal y = (decimal) e.MatrixActionData.OnNewStartCoordinates.StartCoordinateY;
				
				numStartPtX2.Value = x;
				numStartPtY2.Value = y;

				numStartPtX.Value = x;
				numStartPtY.Value = y;
			}
			
			if (e.MatrixAction == EMatrixAction.eIsCurrentMeasurementStagePosition) {
				var xyzPos = e.MatrixActionData.OnCurrentStagePosition;
			}
			
			// With individual start coordinates enabled, the second start-point inputs show the
			// first field of the blinker's well; otherwise they show well [1,1]. Either way, they
			// are overwritten on every non-CAM action.
			if (chkEnableIndividualStartCoordinates.Checked) {
				
				lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", wellRow, wellColumn);
				
				// Well numbers are 1-based, and Data is indexed 0-based, so well [2,3] reads
				// Data[0][1][2][0][0]. Its meter coordinate is converted with MeterToMicrons for
				// the micron input.
				numStartPtX2.Value =
					(decimal) (scanningTemplate.Matrix.Data[0][wellRow - 1][wellColumn - 1][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY2.Value =
					(decimal) (scanningTemplate.Matrix.Data[0][wellRow - 1][wellColumn - 1][0][0].FieldYCoordinate * MeterToMicrons);

				string toolTipMatrixMoveToPointXY = string.Format(
					"The current stage position will used for the first, upper, left scan field in Well [{0},{1}]",
					wellRow, wellColumn
				);
				string toolTipMatrixLearnCurrentPointXY =
					"The current Well position will used for the first, upper, left scan field as start position for the scan matrix";

				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY2, toolTipMatrixMoveToPointXY);
				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY2, toolTipMatrixLearnCurrentPointXY);
				
			} else {
				
				lblStartCoordinateForWell.Text = string.Format("For Well [{0},{1}]", 1, 1);

				numStartPtX2.Value =
					(decimal) (scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate * MeterToMicrons);
				numStartPtY2.Value =
					(decimal) (scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate * MeterToMicrons);

				string toolTipMatrixMoveToPointXY =
					string.Format("The current stage position will used for the first, upper, left scan field in Well [{0},{1}]",
					              1, 1);
				string toolTipMatrixLearnCurrentPointXY =
					"The current Well position will used for the first, upper, left scan field as start position for the scan matrix";

				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnLearnStartPtXY2, toolTipMatrixMoveToPointXY);
				MatrixHelper.SetToolTipToButton(ref toolTip, ref btnMoveToStartPtXY2, toolTipMatrixLearnCurrentPointXY);
				
			}

		    // Field counts from the well event are copied only when individual field counts are
		    // enabled; isLoading is raised around the two writes and lowered after them.
		    if (e.MatrixAction == EMatrixAction.eIsEventWellScanningParameterChanged) {
		        if (chkEnableIndividualFieldCount.Checked)
		        {
		            isLoading = true;
		            numCountFieldsX.Value = e.MatrixActionData.OnScanWell.XCountOfFields;
		            numCountFieldsY.Value = e.MatrixActionData.OnScanWell.YCountOfFields;
		            isLoading = false;
		        }
			}
		    
			// Scanning-parameter changes update the current-position inputs in microns; the
			// monitor gets one-decimal text only while monitor updates are enabled.
			if (e.MatrixAction == EMatrixAction.eIsEventScanningParameterChanged)
			{
				numCurrentXPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
				numCurrentYPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
				numCurrentZPos.Value = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);

				if (monitor.MonitorUpdateEnabled)
				{
					monitor.ValueCurrentXPosition = String.Format("{0:#0.0} µm", numCurrentXPos.Value);
					monitor.ValueCurrentYPosition = String.Format("{0:#0.0} µm", numCurrentYPos.Value);
					monitor.ValueCurrentZPosition = String.Format("{0:#0.0} µm", numCurrentZPos.Value);
				}

				SetFreeSpaceOnDriveToMonitor(mediaPath);
			}

			if (e.MatrixAction == EMatrixAction.eIsEventReceivedCurrentSelectedJob)
			{
				MatrixHelper.SelectJobInList(ref jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
			}

			if (e.MatrixAction == EMatrixAction.eIsEventCAMHighSpeedStateChanged)
			{
				// The autofocus slice-count input is usable only while the CAM high-speed state is
				// on.
				numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
			}

			if (e.MatrixAction == EMatrixAction.eIsEventAutoFocusZDriveLimitValueChanged)
			{
				// The autofocus scan-range input's limits follow the Z-drive limits, converted
				// from meters to microns.
				numAFScanRange.Minimum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
				numAFScanRange.Maximum = (decimal)(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);
			}
			
			// The five status actions below all reset the status bar the same way: maximum becomes
			// the assigned-job count and value and minimum become 0.
			if (monitor.MonitorUpdateEnabled)
			{
				if (e.MatrixAction == EMatrixAction.eIsMapReset)
				{
					monitor.ValueTotalCountOfFields = String.Format("{0} assigned / {1} total", count, total);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if (e.MatrixAction == EMatrixAction.eIsDoBeforeStart)
				{
					monitor.ValueTotalCountOfFields = String.Format("{0} assigned / {1} total", count, total);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if (e.MatrixAction == EMatrixAction.eIsStarted)
				{
					monitor.ValueTotalCountOfFields = String.Format("{0} assigned / {1} total", count, total);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if (e.MatrixAction == EMatrixAction.eIsFinished)
				{
					monitor.ValueTotalCountOfFields = String.Format("{0} assigned / {1} total", count, total);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if (e.MatrixAction == EMatrixAction.eimIsScanFieldDataChanged)
				{
					monitor.ValueTotalCountOfFields = String.Format("{0} assigned / {1} total", count, total);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
			}
			else
				{
					// When monitor updates are off, the blinker's well is selected instead,
					// converting its 1-based indices to 0-based, e.g. well [2,3] becomes
					// SelectWell(1, 2).
					scanningTemplate.SelectWell(wellRow -1, wellColumn -1);
				}

        }
		
		
		/// <summary>
		/// Mirrors the drift-compensation checkbox into the interval, point button, slice-count and
		/// scan-range inputs and into the template's display of drift fields.
		/// </summary>
		private void OnSetDriftCompensation(object sender, System.EventArgs e)
		{
			numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
			btnSetDriftCompensationPoint.Enabled = chkEnableDriftCompensation.Checked;

			scanningTemplate.ShowDriftCompensationFields = chkEnableDriftCompensation.Checked;
			
			numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
			numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;

		}
		

		/// <summary>
		/// When rubber band selection is off, it toggles drift compensation on the single blinker
		/// field; when it is on, it assigns drift compensation to all selected fields.
		/// </summary>
		[IsTested(), Author("Robin Hale", Version = 1, Date = "24.05.2009")] private void OnBtnDriftCompensation(object sender, System.EventArgs e)
		{
			OnButtonDriftCompensationClick(sender, e);

			try
			{
				if (!scanningTemplate.EnableRubberBand)
				{
					var isDriftCompensationField = scanningTemplate.BlinkerField.IsDriftCompensationField;
                    // Blinker indices are 1-based and are turned into 0-based indices here; a
                    // slide number of 0 would become -1, so it is clamped to 0.
                    var slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
					var fieldX = scanningTemplate.BlinkerField.FieldX - 1;
					var fieldY = scanningTemplate.BlinkerField.FieldY - 1;
					var wellX = scanningTemplate.BlinkerField.WellX - 1;
					var wellY = scanningTemplate.BlinkerField.WellY - 1;

				    if (slideNo < 0)
				    {
				        slideNo = 0;
				    }

				    // The negated flag is passed, so each click turns the field's drift
				    // compensation into the opposite of its current state.
				    scanningTemplate.SetDriftCompensationToField(slideNo, wellX, wellY, fieldX, fieldY, (!isDriftCompensationField));
				}
				else
					scanningTemplate.AssignDriftCompensationToSelectedFields();
			}
            catch (Exception ex)
			{
				Console.WriteLine(ex);
				// Failures are written to the console and also logged at error level with a stack
				// trace of this point; the exception does not propagate.
				scanningTemplate.OnLogDetailsEvent(ELogLevel.ELLERR, "", ex, new StackTrace(0, true));
			}
		}
		
		
		/// <summary>
		/// Works like the drift-compensation handler but for individual autofocus: toggles the
		/// blinker field, or assigns to the selection when rubber band selection is on. Errors only
		/// reach the console.
		/// </summary>
		[Author("Robin Hale", Version = 1, Date = "25.08.2009"), IsTested()] private void OnBtnIndividualAFPoint(object sender, System.EventArgs e)
		{
			OnBtnIndividualAFPointClick(sender, e);

			try
			{
				if (!scanningTemplate.EnableRubberBand)
				{
					var isIndividualAFField = scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;

					var slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
					var fieldX = scanningTemplate.BlinkerField.FieldX - 1;
					var fieldY = scanningTemplate.BlinkerField.FieldY - 1;
					var wellX = scanningTemplate.BlinkerField.WellX - 1;
					var wellY = scanningTemplate.BlinkerField.WellY - 1;

				    if (slideNo < 0)
				    {
				        slideNo = 0;
				    }

				    // The toggle value is the negated individual autofocus flag.
				    scanningTemplate.SetIndividualAFToField(slideNo, wellX, wellY, fieldX, fieldY, (!isIndividualAFField));
				}
				else
					scanningTemplate.AssignIndividualAFToSelectedFields();
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex);
			}

		}
		
		
		/// <summary>
		/// The auto-start flag is cleared on every call and set again only after a successful
		/// start, so a cancelled or failed start never leaves it set.
		/// </summary>
		[Author("Robin Hale", Version = 2, Date = "31.05.2009"), IsTested()] private void OnButtonCreateFocusMap(object sender, System.EventArgs e)
		{
			autoStartAfterAFFlagSet = false;

			// Turning the button off also turns off autofocus and both rubber band buttons;
			// OnDesignMode is called for each so that their new states take effect.
			if (!btnCreateFocusMap.ButtonOn)
			{
				btnEnableAF.ButtonOn = false;
				btnEnableRubberBand.ButtonOn =
						btnEnableRubberBand2.ButtonOn = false;

				OnDesignMode(btnEnableAF, e);
				OnDesignMode(btnEnableRubberBand, e);
				OnDesignMode(btnEnableRubberBand2, e);
				
				OnButtonCreateFocusMapClick(sender, e);
				return;
			}

			// Settings are validated before the focus map starts; if validation fails, the button
			// is switched back off and nothing else changes.
			var canContinue =
					scanningTemplate.ValidateAllExperimentSettingsForStart(
							GlobalVariable.ValidateAllExperimentSettings,
							GlobalVariable.SimulateRange
					);

			if (canContinue)
			{
				autoStartAfterAFFlagSet = chkAutoStartAfterAF.Checked;
				
				// The focus-map view is unchecked and refreshed before autofocus and rubber band
				// selection are switched on.
				chkShowFocusMap.Checked = false;
				OnShowFocusMap(sender, e);

			    btnEnableAF.ButtonOn = true;
			    btnEnableRubberBand.ButtonOn =
			        btnEnableRubberBand2.ButtonOn = true;

			    OnDesignMode(btnEnableAF, e);
			    OnDesignMode(btnEnableRubberBand, e);
			    OnDesignMode(btnEnableRubberBand2, e);
				
				OnButtonCreateFocusMapClick(sender, e);
			}
			else
				btnCreateFocusMap.ButtonOn = false;

		}
		
		
		
		[Author("Robin Hale", Version = 1, Date = "04.07.2009"), IsTested()] private void OnLoopCountKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only the Enter key ('\r') recalculates the total run time; other keys are left to
			// the control.
			if (e.KeyChar == '\r')
			{
				SetTotalRunTime();
			}
		}
		
		
		/// <summary>
		/// The branches are independent ifs, and the sender is compared by reference with each
		/// button. Other code can call this handler directly; a null sender reaches none of the
		/// branches.
		/// </summary>
		[Author("Robin Hale", Version = 6, Date = "25.03.2011"), IsTested()] private void OnManualZAdjustment(object sender, System.EventArgs e)
		{
			// Every branch below compares by reference against a specific button. The sender must
			// be an EvvaTra button, or the cast throws.
			var btn = (EvvaTra.Button.Button) sender;
			
			if (btn == btnLearnCurrentXYZ)
			{
			    OnLearnCurrentXYZClick(btn, e);
				// The current X, Y and Z inputs are in microns and are converted to meters before
				// they are stored on the current scan field.
				scanningTemplate.MatrixSetXYZValueToCurrentScanField((double) numCurrentXPos.Value * MicronsToMeter, (double) numCurrentYPos.Value * MicronsToMeter, (double) numCurrentZPos.Value * MicronsToMeter);
			}

			// Zeroing all Z values is refused in absolute Z mode, in line with the disabled button
			// state set in OnMatrixTemplateAction.
			if (btn == btnSetAllZZero && scanningTemplate.ZUseModus != EZUSEMODE.eIsAbsolute)
			{
				OnButtonSetAllZZeroClick(btn, e);
				scanningTemplate.MatrixSetZPositionForAllFields(0);
			}
			
			if (btn == btnSetZCurrentToAll)
			{
				OnButtonSetZCurrentToAll(btn, e);
				
				var slideZPos = (double) numCurrentZPos.Value * MicronsToMeter;
				scanningTemplate.MatrixSetZPositionForAllFields(slideZPos);
				
			}
			
			if (btn == btnSetZCurrentToWell)
			{
				
				OnButtonSetZCurrentToWell(btn, e);
				
				var slideZPos = (double) numCurrentZPos.Value * MicronsToMeter;

				// Despite the variable names, these are the blinker's well indices, passed as they
				// are to set Z for every field of that well.
				var fieldX = scanningTemplate.BlinkerField.WellX;
				var fieldY = scanningTemplate.BlinkerField.WellY;
				
				scanningTemplate.MatrixSetZPositionForAllFieldsInWell(fieldX, fieldY, slideZPos);
				
			}
			
			// btnSetZCurrentToAll matches this block too, so that button also runs
			// OnButtonSetZCurrentToAll and the focus-plane offset update.
			if ((btn == btnSetFocusPlane) || (btn == btnSetZCurrentToAll))
			{
				OnButtonSetZCurrentToAll(btn, e);

				var currentZPos = (double) numCurrentZPos.Value * MicronsToMeter;

				// The new offset is the stored image plane minus the new focus plane when an AF
				// offset is already set, and 0 when it is 0. Example: image plane 0.0021 m, focus
				// plane 0.0020 m, offset 0.0001 m, which is converted to microns for numAFOffset.
				var offset = currentZPos;
				if (numAFOffset.Value != 0)
					offset = this.currentImagePlaneInMeter;
				
				scanningTemplate.MatrixSetZPositionForAllFields(currentZPos);
				currentFocusPlaneInMeter = currentZPos;
				
				var offsetInMeter = offset - currentZPos;
				var offsetInMicrons = offsetInMeter * MeterToMicrons;
				
				numAFOffset.Value = (decimal) offsetInMicrons;
				
			}
			
			if (btn == btnSetImagePlane)
			{

				// Here the offset is measured the other way: current Z minus the blinker field's
				// focus Z. The current Z is remembered as the image plane for later focus-plane
				// updates.
				var fieldFocusPos = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
				var currentZPos = (double) numCurrentZPos.Value * MicronsToMeter;

				var offsetInMeter = currentZPos - fieldFocusPos;
				var offsetInMicrons = offsetInMeter * MeterToMicrons;

				numAFOffset.Value = (decimal) offsetInMicrons;
				currentImagePlaneInMeter = currentZPos;
			}
			
			// Moves the stage to the blinker field's focus Z and copies that position, in microns,
			// to the monitor and the current-Z input.
			if (btn == btnMoveToFocusPlane)
			{
				var slideZPos = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
				scanningTemplate.MoveToZ(slideZPos);
				
				monitor.ValueCurrentZPosition = String.Format("{0:#0.0} µm", slideZPos * MeterToMicrons);
				numCurrentZPos.Value = (decimal) (slideZPos * MeterToMicrons);
			} 
			
			if (btn == btnMoveToImagePlane)
			{
				// The image plane is the field's focus Z plus the AF offset, converted from
				// microns to meters; e.g. focus 0.0020 m with offset input 100 becomes 0.0020 m
				// plus 100 × MicronsToMeter.
				var zFocusPos = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
				var zoffsetPos = (double) numAFOffset.Value * MicronsToMeter;
				var zImagePos = zFocusPos + zoffsetPos;
				
				scanningTemplate.MoveToZ(zImagePos);
				
				monitor.ValueCurrentZPosition = String.Format("{0:#0.0} µm", zImagePos * MeterToMicrons);
				numCurrentZPos.Value = (decimal) (zImagePos * MeterToMicrons);
				
			}

			// A visible focus map is redrawn after any Z change so that it matches the new values.
			if (chkShowFocusMap.Checked)
			{
				OnShowFocusMap(null, e);
			}
		}
		
		
		private void OnAutoStartAfterAF(object sender, System.EventArgs e)
		{
		}
		
		
		/// <summary>
		/// Toggles pump data on the blinker field the same way the autofocus and drift handlers do,
		/// or assigns it to the selection when rubber band selection is on.
		/// </summary>
		[IsTested(), Author("Robin Hale", Version = 1, Date = "25.08.2009")] private void OnBtnSetPumpPoint(object sender, System.EventArgs e)
		{
			OnBtnIndividualAFPointClick(sender, e);

			try
			{
				if (!scanningTemplate.EnableRubberBand)
				{
					var isPumpField = scanningTemplate.BlinkerField.IsPumpScanField;

					var slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
					var fieldX = scanningTemplate.BlinkerField.FieldX - 1;
					var fieldY = scanningTemplate.BlinkerField.FieldY - 1;
					var wellX = scanningTemplate.BlinkerField.WellX - 1;
					var wellY = scanningTemplate.BlinkerField.WellY - 1;

				    // The same 1-based to 0-based conversion as above, with slide number 0 clamped
				    // so it never goes below 0.
				    if (slideNo < 0)
				    {
				        slideNo = 0;
				    }

				    scanningTemplate.SetPumpToField(slideNo, wellX, wellY, fieldX, fieldY, (!isPumpField));
				}
				else
					scanningTemplate.AssignPumpDataToSelectedFields();
			}
			catch (System.Exception ex)
			{
				Console.WriteLine(ex);
			}

		}
		
		
		/// <summary>
		/// The five pattern buttons act as a group where only one can be on: all are switched off
		/// and then only the clicked button is switched back on.
		/// </summary>
		private void OnFocusMapPattern(object sender, System.EventArgs e)
		{
			var btn = (EvvaTra.Button.Button)sender;
			OnButtonFocusMapPatternClick(btn, e);

		    btnStandardAFScanFieldPattern.ButtonOn =
		        btnCornerPointAFScanFieldPattern.ButtonOn =
		        btnStandardAFWellPattern.ButtonOn =
		        btnCornerPointAFWellPattern.ButtonOn =
		        btnIndividualAFScanFieldPattern.ButtonOn = false;
		    btn.ButtonOn = true;

		    if (btn == btnStandardAFScanFieldPattern)
			{
				// The two standard patterns also take the point-density input as the scan-field
				// interval; the corner patterns leave the interval unchanged.
				scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eisNone;
				scanningTemplate.AutoFocusScanFieldInterval = (int) numAFPointDesity.Value;
				EnableIndividualAFPoints(true);
			}
			
			if (btn == btnCornerPointAFScanFieldPattern)
			{
				scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eisCornerPoints;
				EnableIndividualAFPoints(true);
			}
			
			if (btn == btnStandardAFWellPattern)
			{
				scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eisWell;
				scanningTemplate.AutoFocusScanFieldInterval = (int) numAFPointDesity.Value;
				EnableIndividualAFPoints(true);
			}
			
			if (btn == btnCornerPointAFWellPattern)
			{
				scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eisCornerWells;
				EnableIndividualAFPoints(true);
			}
			
			// Only the individual pattern disables individual AF points; every other pattern
			// enables them.
			if (btn == btnIndividualAFScanFieldPattern)
			{
				scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eisIndividual;
				EnableIndividualAFPoints(false);
			}

		}
		
		
		/// <summary>
		/// isLoading stays raised for the whole selection and is lowered on both the confirmed and
		/// the cancelled path.
		/// </summary>
		[Author("Robin Hale", Version = 2, Date = "13.06.2009"), IsTested()] private void OnWellPlateSelect(object sender, System.EventArgs e)
		{
			var btn = (EvvaTra.Button.Button)sender;
			
			isLoading = true;

			var sureToLoad = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);
			
			// Only OK or Yes loads a new plate; any other answer switches the clicked button back
			// off and leaves the template unchanged.
			if (sureToLoad == DialogResult.OK || sureToLoad == DialogResult.Yes)
			{
				this.Parent.Refresh();
				// Message boxes are blocked while the plate loads and allowed again at the end of
				// the method.
				CanDoMsgBox = false;

				OnButtonSelectTemplateClick(btn, e);
				
				// Every plate and chamber-slide button, both rubber band buttons and both
				// autofocus buttons are reset, along with the template's mask, LUT bar and heat
				// map, before the chosen loader runs.
				btnWellPlate1536.ButtonOn =
						btnWellPlate384.ButtonOn =
						btnWellPlate96.ButtonOn =
						btnWellPlate24.ButtonOn =
						btnWellPlate1.ButtonOn = false;

				btnLabTEK8.ButtonOn =
						btnLabTEK4.ButtonOn =
						btnLabTEK2.ButtonOn =
						btnLabTEK1.ButtonOn = false;
				
				btnEnableRubberBand2.ButtonOn =
						btnEnableRubberBand.ButtonOn = false;

				btnEnableAF2.ButtonOn =
						btnEnableAF.ButtonOn = false;

				scanningTemplate.EnableAutoFocusFieldMask =
						scanningTemplate.EnableLUTBarInAgenda =
						scanningTemplate.EnableHeatMap =
						chkShowFocusMap.Checked = false;

				btn.ButtonOn = true;

				if (btn == btnWellPlate1536)
						btnWellPlate1536_Load();
						
				if (btn == btnWellPlate384)
						btnWellPlate384_Load();
						
				if (btn == btnWellPlate96)
						btnWellPlate96_Load();
						
				if (btn == btnWellPlate24)
						btnWellPlate24_Load();
						
				// btnWellPlate1 has no loader of its own; it starts template design instead.
				if (btn == btnWellPlate1)
						StartTemplateDesign();

				if (btn == btnLabTEK8)
						btnLabTEK8_Load();
						
				if (btn == btnLabTEK4)
						btnLabTEK4_Load();
						
				if (btn == btnLabTEK2)
						btnLabTEK2_Load();
						
				if (btn == btnLabTEK1)
						btnLabTEK1_Load();

				// InitControl runs after whichever loader was chosen, so the control is built from
				// the new template.
				InitControl();
				
			} 
			else 
			{
				btn.ButtonOn = false;
			}

			isLoading = false;
			CanDoMsgBox = true;
		}
		
		
		[Author("Robin Hale", Version = 2, Date = "05.09.2009"), IsTested()] private void OnDeleteSelection(object sender, System.EventArgs e)
		{
			// Jobs are removed from the selected fields only after a Yes or OK confirmation, and
			// the assigned-job display is refreshed afterwards.
			DialogResult sureToDelete = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
			if (sureToDelete == DialogResult.Yes || sureToDelete == DialogResult.OK)
			{
				OnDeleteJobsFromSelectionClick(sender, e);
				scanningTemplate.DeleteAllJobsFromSelectedFields();

				CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			}
		}
		
		
		[IsTested(), Author("Robin Hale", Version = 1, Date = "04.07.2009")] private void OnLoopCountClick(object sender, System.EventArgs e)
		{
			SetTotalRunTime();
		}
		
		
		[IsTested(), Author("Robin Hale", Version = 1, Date = "23.05.2009")] private void OnTabPageChanged(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			if (sender != null)
			{
			    // The sender is cast through TabsControl to TabControl to read the selected tab; a
			    // null sender skips the page change.
			    var page = ((TabControl)(EvvaTra.TabsControl.TabsControl) sender).SelectedTab;
			    ShowPage(page);
			}
		}
		
		
		[Author("Robin Hale", Version = 3, Date = "30.06.2010"), IsTested()] private void OnStartStopPause(object sender, System.EventArgs e)
		{
			EvvaTra.Button.Button btn = (EvvaTra.Button.Button)sender;
			
			if (btn == btnPause)
			{
				OnButtonPauseScanClick(btn, e);
				// The pause state follows the button: on means ePauseRequested, off means
				// ePauseNone.
				EnableControlsIfPause(btnPause.ButtonOn);

				if (!btnPause.ButtonOn) SetPauseStatus(Enumerations.EPauseState.ePauseNone);
			    if (btnPause.ButtonOn) SetPauseStatus(Enumerations.EPauseState.ePauseRequested);
			}
			
			if (btn == btnStop)
			{
				// Stopping needs confirmation; the dialog receives whether the stop button has
				// focus. userSetSTOPCommand records that the user asked for the stop.
				var sureToStop = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, ((Control) btn).Focused);
				if (sureToStop == DialogResult.OK || sureToStop == DialogResult.Yes)
				{
					
					OnButtonStopScanClick(btn, e);
					
					OnDesignMode(btnEnableRubberBand, e);
					OnDesignMode(btnEnableAF, e);
                    OnDesignMode(btnEnableRubberBand, e);
                    OnDesignMode(btnEnableRubberBand2, e);

					userSetSTOPCommand = true;
				}
			}
			
			if (btn == btnStart)
			{

				bool canContinue = 
						scanningTemplate.ValidateAllExperimentSettingsForStart(
								GlobalVariable.ValidateAllExperimentSettings,
								GlobalVariable.SimulateRange
						);

				// A valid start resets the current scan field to the first index in every
				// dimension and checks that the template is saved before the scan starts; a failed
				// validation switches the start button back off.
				if (canContinue)
				{
					scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
					CheckScanningTemplateSaved(ref scanningTemplate);
					
					OnButtonStartScanClick(btn, e);
					
					OnDesignMode(btnEnableRubberBand, e);
				}
				else
					btnStart.ButtonOn = false;
			}
		}
		
		
		[Author("Robin Hale", Version = 1, Date = "24.05.2009"), IsTested()] private void OnLoadSaveClick(object sender, System.EventArgs e)
		{
			// Each action has two buttons that run the same select method; after any of these
			// buttons, the randomized test heat map and focus map are turned off.
			var btn = (EvvaTra.Button.Button)sender;
			
			OnButtonLoadSavePrintClick(btn, e);
			
			if (btn == btnSaveScreenShot2)
				btnSaveScreenShot_Select(btn);
				
			if (btn == btnSaveScreenShot)
				btnSaveScreenShot_Select(btn);
				
			if (btn == btnPrintTemplate2)
				btnPrintTemplate_Select(btn);
				
			if (btn == btnPrintTemplate)
				btnPrintTemplate_Select(btn);
				
			if (btn == btnSaveTemplate)
				btnSaveTemplate_Select(btn);
				
			if (btn == btnLoadTemplate2)
				btnLoadTemplate_Select(btn);
				
			if (btn == btnLoadTemplate)
				btnLoadTemplate_Select(btn);
			
			
			scanningTemplate.DrawRandomizedTestHeatMap  = false;
			scanningTemplate.DrawRandomizedTestFocusMap = false;

		}
		
		
		[Author("Robin Hale", Version = 3, Date = "24.06.2009"), IsTested()] private void OnAssignScanJob(object sender, EventArgs e)
		{
			// Nothing happens unless a job is selected in the list. When test-job assignment is
			// enabled, the selected job is also assigned to the selected fields with its list
			// index.
			if (jobListBox.SelectedIndices.Count > 0)
			{
				OnButtonAssignScanJobClick(sender, e);
				CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

                if (GlobalVariable.EnableAssignTestJobs)
                {
					scanningTemplate.AssignJobToSelectedFields("C\\Pattern.xyz", jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);
                }
			}

		}
		
		
	}
	
}
