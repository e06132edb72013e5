/*
 * Event handlers for a scan-matrix user control. They turn WinForms input (numeric boxes, toggle
 * buttons, tab changes, key presses) and notifications from the shared scanningTemplate into
 * template updates, calls to the matching ...Click notification methods, and monitor text.
 * Positions are held in the template in meters and shown in the boxes in microns, converted with
 * MeterToMicrons and MicronsToMeter. The handlers share instance state: isLoading mutes
 * value-change handling while controls are set from code, CanDoMsgBox blocks nested dialogs, and
 * autoStartAfterAFFlagSet, userSetSTOPCommand and the current focus and image planes carry results
 * from one handler to the next. OnMatrixTemplateAction handles CAM commands on their own path and
 * routes every other template action through OnActionEvent before updating the UI.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using EvvaTra;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using EvvaTra.TabsControl;


using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;

using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp0

{
	/// <summary>
	/// Kern-Klasse der User Control
	/// </summary>
	public partial class MatrixApplication0: System.Windows.Forms.UserControl
	{

		/// <summary>
		/// Applies a change from one of the well-design numeric boxes. Count changes need
		/// confirmation and then re-learn the start point. A declined count change puts the box
		/// back to the template's value. Distance and diameter changes take effect at once.
		/// </summary>
		[Author("Alex Sample", Version=4, Date="29.06.2009"),
		 IsTested]
		private void OnWellDesignValueChanged(object sender, System.EventArgs e)
		{
			//isLoading muß hier vor geschaltet sein, sonst schaltet isLoading immer vor :-( 
			if(isLoading) return;
			
			// Only NumericUpDown senders are expected here; any other sender makes this cast throw
			// InvalidCastException.
			NumericUpDown numCtrl = (NumericUpDown)sender;
			DialogResult dlgResult;
		
			if(numCtrl==this.numCountFieldsX) // Count Scanfields X
			{
				dlgResult = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
				// Either Yes or OK counts as consent, so the check works with whichever button set
				// the message box design shows.
				if(dlgResult==DialogResult.Yes || dlgResult==DialogResult.OK)
				{
					scanningTemplate.CountOfScanFieldsX = (int)numCtrl.Value;
					// Re-runs the Learn Start Point path so the origin field is rebuilt for the
					// new count from the current stage position.
					this.OnExperimentButtonClick(this.btnLearnStartPtXY, new System.EventArgs());
				}	
				else 
				{
					// Writing Value raises ValueChanged again when the value differs. With
					// isLoading set, the early return at the top swallows that re-entry, so the
					// user is not asked a second time.
					isLoading = true;
					numCtrl.Value = scanningTemplate.CountOfScanFieldsX;
					isLoading = false;
				}
			}

			if(numCtrl==this.numCountFieldsY) // Count Scanfields Y
			{
				dlgResult = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
				if(dlgResult==DialogResult.Yes || dlgResult==DialogResult.OK)
				{
					scanningTemplate.CountOfScanFieldsY = (int)numCtrl.Value;
					this.OnExperimentButtonClick(this.btnLearnStartPtXY, new System.EventArgs());
				}	
				else 
				{
					isLoading = true;
					numCtrl.Value = scanningTemplate.CountOfScanFieldsY;
					isLoading = false;
				}
			}

			// No confirmation is needed here. The decimal box value is cut to int, so 12.7 becomes
			// 12.
			if(numCtrl==this.numFieldDistanceX) // ScanField distance X
			{
				scanningTemplate.ScanFieldDistanceX = (int)numCtrl.Value;
			}
			if(numCtrl==this.numFieldDistanceY) // ScanField distance Y
			{
				scanningTemplate.ScanFieldDistanceY = (int)numCtrl.Value;
			}
			if(numCtrl==this.numFieldDiameter)  // ScanField Diameter
			{
				scanningTemplate.ScanFieldDiameter = (int)numCtrl.Value;
			}

			// Runs for every sender, including declined count changes. It turns template
			// rubber-band selection on and leaves both rubber-band buttons off but clickable.
			scanningTemplate.EnableRubberBand = true;
			this.btnEnableRubberBand2.ButtonOn = false;
			this.btnEnableRubberBand.ButtonOn = false;
			this.btnEnableRubberBand2.Enabled = true;
			this.btnEnableRubberBand.Enabled = true;

		}

		/// <summary>
		/// Dispatches each experiment button by reference. Each branch notifies the matching
		/// ...Click method first and then adjusts the template.
		/// </summary>
		[Author("Alex Sample", Version=1, Date="23.05.2009"),
		IsTested]
		private void OnExperimentButtonClick(object sender, System.EventArgs e)
		{
			Button ctrl = (Button)sender;
			if(ctrl==this.btnLearnStartPtXY)
			{
				// Learn sequence: notify, move the stage start to the current position, then read
				// the stage back so Pos holds fresh X/Y values in meters.
				OnButtonLearnMoveStartPtClick(ctrl, e);
				SetCurrentStagePositionToStartPosition();
				scanningTemplate.GetCurrentStagePosition();
				EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition Pos = scanningTemplate.CurrentStagePositionXYZ;
 
				// The decimal cast throws OverflowException for values outside decimal range.
				// Assigning a NumericUpDown.Value outside Minimum..Maximum throws
				// ArgumentOutOfRangeException.
				decimal stPosX_Micron = (decimal)((Pos.XPosition * MeterToMicrons) );	
				decimal stPosY_Micron = (decimal)((Pos.YPosition * MeterToMicrons) );	
				// The template's start position is stored in microns, while the origin field of
				// Matrix.Data keeps the raw meter values.
				scanningTemplate.ScanFieldStageStartPositionX = Pos.XPosition * MeterToMicrons;
				scanningTemplate.ScanFieldStageStartPositionY = Pos.YPosition * MeterToMicrons;		
				scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = Pos.XPosition;
				scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = Pos.YPosition;
				// Makes the origin field (all indices 0) the current scan field.
				scanningTemplate.SetCurrentScanField(0,0,0,0,0);

				// Both pairs of start-point boxes are written so the two pages that show the start
				// point agree.
				numStartPtX2.Value = stPosX_Micron;
				numStartPtY2.Value = stPosY_Micron;										
				this.numStartPtX.Value = stPosX_Micron;
				this.numStartPtY.Value = stPosY_Micron;										
				scanningTemplate.Refresh();

			}

			if(ctrl==this.btnMoveToStartPtXY)
			{
				// The move itself is left to OnButtonLearnMoveStartPtClick. This handler only
				// reselects the origin field afterwards.
				OnButtonLearnMoveStartPtClick(ctrl, e);
				scanningTemplate.SetCurrentScanField(0,0,0,0,0);
			}
		
			// Same as the first learn branch, except the origin field is selected after the boxes
			// are written and no Refresh follows.
			if(ctrl==this.btnLearnStartPtXY2)
			{
				OnButtonLearnMoveStartPtClick(ctrl, e);
				SetCurrentStagePositionToStartPosition();
				scanningTemplate.GetCurrentStagePosition();
				EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition Pos = scanningTemplate.CurrentStagePositionXYZ;
 
				decimal stPosX_Micron = (decimal)((Pos.XPosition * MeterToMicrons) );	
				decimal stPosY_Micron = (decimal)((Pos.YPosition * MeterToMicrons) );	
				scanningTemplate.ScanFieldStageStartPositionX = Pos.XPosition * MeterToMicrons;
				scanningTemplate.ScanFieldStageStartPositionY = Pos.YPosition * MeterToMicrons;		
				scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = Pos.XPosition;
				scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = Pos.YPosition;

				numStartPtX2.Value = stPosX_Micron;
				numStartPtY2.Value = stPosY_Micron;										
				this.numStartPtX.Value = stPosX_Micron;
				this.numStartPtY.Value = stPosY_Micron;										
				
				scanningTemplate.SetCurrentScanField(0,0,0,0,0);

			}

			if(ctrl==this.btnMoveToStartPtXY2)
			{
				OnButtonLearnMoveStartPtClick(ctrl, e);
				scanningTemplate.SetCurrentScanField(0,0,0,0,0);
			}
			
			if(ctrl==this.btnLearnDistanceFieldsXY)
			{
				OnButtonLearnMoveFieldDistanceClick(ctrl, e);
			}

			if(ctrl==this.btnMoveToFieldXY)
			{
				OnButtonLearnMoveFieldDistanceClick(ctrl, e);
				// Selects the field whose last two indices are 1, not the all-zero origin used by
				// the start-point buttons.
				scanningTemplate.SetCurrentScanField(0, 0, 0, 1, 1);
			}
			if(ctrl==this.btnLearnCurrentXYZ)
			{
				OnButtonLearnCurrentXYZClick(ctrl, e);
			}
	
			if(ctrl==this.btnTestAutoFocus)
			{
				OnButtonTestAutofocusClick(ctrl, e);
			}

		}

		/// <summary>
		/// Central handler for template notifications. It always refreshes the assigned-job count
		/// and the blinker-field text first. CAM command notifications are handled and then return
		/// early. Every other action goes to the state machine and then to the matching UI update
		/// branches below.
		/// </summary>
		[IsTested,
		 Author("Alex Sample", Version=5, Date="08.09.2010")]
		private void OnMatrixTemplateAction(object sender, MatrixActionArgs e)
		{
			// User Events for Monitor and Test GUI

			CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			// These strings are captured before OnActionEvent runs, so the "assigned / total"
			// monitor text further down shows the values from before the state machine acted.
			string assignedJobs = scanningTemplate.TotalAssignedJobs.ToString();
			string totalCountOfFields = scanningTemplate.TotalCountOfFields.ToString();
			int blinkField_FieldX = scanningTemplate.BlinkerField.FieldX;
			int blinkField_FieldY = scanningTemplate.BlinkerField.FieldY;
			int blinkField_WellX =  scanningTemplate.BlinkerField.WellX;
			int blinkField_WellY =  scanningTemplate.BlinkerField.WellY;
			// For example, FieldX 3 and FieldY 2 give "[x, y] = [3, 2]".
			monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]",blinkField_FieldX,blinkField_FieldY);
			monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]",blinkField_WellX,blinkField_WellY);
			
			if(e.MatrixAction == EMatrixAction.eUpdateRotateSlideOnOff) 
			{
				monitor.ActivateMatrixRotation = e.MatrixActionData.OnRotationEnabled;
			}

			//---------------------------------------------------------------------			
			// Call CAM, and start CAM commands for scanning process.
			//---------------------------------------------------------------------

			if (e.MatrixAction == EMatrixAction.eUpdateLastExecutedSPECCommand)
			{
				// With CAM disabled the command is ignored, but free drive space is still
				// refreshed and the method still returns.
				if (chkCAMEnabled.Checked)
				{
					// Each CAM command is logged before it is acted on.
					scanningTemplate.CAMLogger.AppendCAMDataToLog(e);

					if(e.MatrixActionData.OnCAMCommand.ToDo == EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.eAssignJob)
					{
						// The job is selected by name through MatrixHelper, which reports success
						// through OnSelectJobOk. The scan job is assigned only on success. Because
						// eAssignJob is neither AF start nor pause, it is also forwarded to
						// OnActionEvent below.
						string selectJob = e.MatrixActionData.OnCAMCommand.AssignJobObject.Jobname;
						bool OnSelectJobOk = false;
						MatrixHelper.OnSelectJob(ref OnSelectJobOk, ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref this.btnTestAutoFocus, ref comboBoxAFJob, ref this.numAFScanRange, selectJob);
						if(OnSelectJobOk)
						{
							OnAssignScanJob(sender, new EventArgs());
						}
					}		

					// AF start and pause are handled here by simulating button presses; every
					// other CAM command goes to the state machine.
					if(e.MatrixActionData.OnCAMCommand.ToDo != EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.eStartAutoFocusProcess && 
						e.MatrixActionData.OnCAMCommand.ToDo != EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.ePauseScanningProcess)
					{
						OnActionEvent(e.MatrixAction, e.MatrixActionData);
					}
					else
					{
						if(e.MatrixActionData.OnCAMCommand.ToDo == EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.eStartAutoFocusProcess)
						{
							// ButtonOn is set before the call because OnButtonCreateFocusMap reads
							// it to choose between starting and cancelling.
							if(btnCreateFocusMap.Enabled)
							{
								btnCreateFocusMap.ButtonOn = true;
								EventArgs CamCommandEventArgs = new EventArgs();	
								OnButtonCreateFocusMap(btnCreateFocusMap, CamCommandEventArgs);		
							}

						}
						else
						{
							if(e.MatrixActionData.OnCAMCommand.ToDo == EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.ePauseScanningProcess)
							{
								// A pause command is ignored while focus-map creation is running.
								// Otherwise it flips the pause button, so a second pause command
								// resumes the scan, since OnStartStopPause reads ButtonOn to
								// choose the pause state.
								if(!this.btnCreateFocusMap.ButtonOn)
								{
									if(btnPause.Enabled)
									{
										EventArgs CamCommandEventArgs = new EventArgs();
										btnPause.ButtonOn = !btnPause.ButtonOn;
										OnStartStopPause(this.btnPause, CamCommandEventArgs);	
									}
								}
							}
						}
					} 
				}

				// Returning here keeps CAM notifications away from the state machine call and the
				// UI branches below.
				SetFreeSpaceOnDriveToMonitor(this.mediaPath);
				return;
			}
			else
			{
				//---------------------------------------------------------------------			
				// Call state machine
				//---------------------------------------------------------------------
				OnActionEvent(e.MatrixAction, e.MatrixActionData);		
			}	

			if (e.MatrixAction == EMatrixAction.eUpdateSelectWellPlateType)
			{
				// Setting all Z to zero is blocked in focus-plane-map mode. Every field then gets
				// the stage's current Z.
				this.btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EZUSEMODE.eFocusPlaneMap);
				scanningTemplate.GetCurrentStagePosition();
				EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition Pos = scanningTemplate.CurrentStagePositionXYZ;
				scanningTemplate.MatrixSetZPositionForAllFields(Pos.ZPosition);
			} // end Select

			if(e.MatrixAction == EMatrixAction.eUpdateNewStartCoordinates)
			{
				// These coordinates arrive already in microns, so unlike the XYZ branch below they
				// are not converted.
				decimal stPosX_Micron = (decimal)((e.MatrixActionData.OnNewStartCoordinates.StartCoordinateX) );	
				decimal stPosY_Micron = (decimal)((e.MatrixActionData.OnNewStartCoordinates.StartCoordinateY) );	

				numStartPtX2.Value =  stPosX_Micron;
				numStartPtY2.Value = stPosY_Micron;		
				numStartPtX.Value =  stPosX_Micron;
				numStartPtY.Value = stPosY_Micron;																

			}

			if(e.MatrixAction == EMatrixAction.eUpdateCurrentXYZPosition)
			{	
				// Field coordinates arrive in meters and are converted to microns for the boxes.
				decimal currentXMicrons = (decimal)(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
				decimal currentYMicrons = (decimal)(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
				decimal currentZMicrons = (decimal)(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);
					
				this.numCurrentXPos.Value = currentXMicrons;
				this.numCurrentYPos.Value = currentYMicrons;
				this.numCurrentZPos.Value = currentZMicrons;
				if(monitor.MonitorUpdateEnabled)
				{
					// "{0:#0.0}" keeps one decimal place: 1234.56 shows as "1234.6 µm" and 0.04 as
					// "0.0 µm".
					monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm",this.numCurrentXPos.Value);
					monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm",this.numCurrentYPos.Value);
					monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm",this.numCurrentZPos.Value);

				}

				SetFreeSpaceOnDriveToMonitor(this.mediaPath);

			}
			if(e.MatrixAction == EMatrixAction.eUpdateTestJobByLiveView)
			{
				MatrixHelper.SelectJobInList(ref jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
			}
			if(e.MatrixAction == EMatrixAction.eUpdateMakeIndividualSlices)
			{
				// The slice-count box is usable only while the high-speed AF flag is set.
				this.numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
			}

			if(e.MatrixAction == EMatrixAction.eUpdateOnNewAFDriveLimits)
			{
				// The limits come in meters. NumericUpDown clamps its current Value into the new
				// range, and setting Minimum above Maximum raises Maximum to match.
				this.numAFScanRange.Minimum = (decimal) (e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons); 
				this.numAFScanRange.Maximum = (decimal) (e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons); 
			}

			// All five select-all actions reset the monitor the same way. For example, 12 assigned
			// of 96 gives "12 assigned / 96 total", with the progress bar running from 0 to 12 and
			// set back to 0.
			if(monitor.MonitorUpdateEnabled)
			{
				if(e.MatrixAction == EMatrixAction.eSelectAllTransmissionFields)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",assignedJobs,totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if(e.MatrixAction == EMatrixAction.eSelectAllFluorescenceFields)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",assignedJobs,totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if(e.MatrixAction == EMatrixAction.eSelectAllFRETFields)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",assignedJobs,totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if(e.MatrixAction == EMatrixAction.eSelectAllTransmissionFluorescence)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",assignedJobs,totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				if(e.MatrixAction == EMatrixAction.eSelectAllUnAssignedFields)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total",assignedJobs,totalCountOfFields);
					monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}

				// Re-sends the job count now that the state machine has run.
				CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			}
		}

		/// <summary>
		/// A single checkbox drives the enabled state of the four drift controls and whether the
		/// template draws drift-compensation fields.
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
		/// Deletes jobs from the selected fields only after confirmation. Listeners are notified
		/// before the template removes the jobs, and the job count is refreshed afterwards.
		/// </summary>
		[Author("Alex Sample", Version=2, Date="05.09.2009"),
		IsTested]
		private void OnDeleteSelection(object sender, System.EventArgs e)
		{
			DialogResult dlgResult = this.ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
			if(dlgResult==DialogResult.Yes || dlgResult==DialogResult.OK)
			{
				OnDeleteJobsFromSelectionClick(sender, e);
				scanningTemplate.DeleteAllJobsFromSelectedFields();
				CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			}
		}

		[Author("Alex Sample", Version=1, Date="05.07.2009"),
		IsTested]
		private void OnLoopCountClick(object sender, System.EventArgs e)
		{
			SetTotalRunTime();
		}

		/// <summary>
		/// The sender must be a TabsControl. It is viewed as a TabControl to read SelectedTab,
		/// which is null when no tab is selected and is passed on as-is. A null sender is ignored.
		/// </summary>
		[Author("Alex Sample", Version=1, Date="23.05.2009"),
		IsTested]
		private void OnTabPageChanged(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			if(sender!=null)
			{
				TabPage tabPage = ((System.Windows.Forms.TabControl)(TabsControl)sender).SelectedTab;
				ShowPage(tabPage);
			}
		}

		/// <summary>
		/// Event is only running when carriage return key is pressed!
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[Author("Alex Sample", Version=1, Date="05.07.2009"),
		IsTested]
		private void OnLoopCountKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Only Enter (carriage return) recomputes the run time; other keys are passed through
			// untouched.
			if(e.KeyChar=='\r')  // carriage return key
			{
				SetTotalRunTime();
			}
		}

		/// <summary>
		/// Switches between the well-plate and LabTEK templates after confirmation. isLoading stays
		/// true for the whole handler so value-change events raised while controls reload are
		/// ignored. CanDoMsgBox is false during template selection to block nested dialogs.
		/// </summary>
		[Author("Alex Sample", Version=2, Date="13.06.2009"),
		IsTested]
		private void OnWellPlateSelect(object sender, System.EventArgs e)
		{
			Button ctrl = (Button)sender;
			isLoading = true;

			// This overload takes no focus flag, unlike the other ShowMessageBox calls in this
			// class.
			DialogResult dlgResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);
			if(dlgResult==DialogResult.Yes || dlgResult==DialogResult.OK)
			{
				// Repaints the parent once the dialog closes, before the slower template reload
				// starts.
				Parent.Refresh();
				CanDoMsgBox = false; // Matrix Event MsgBox
				OnButtonSelectTemplateClick(ctrl, e); // Matrix Event
				// Both plate buttons, the rubber-band and AF buttons, and every focus-map overlay
				// are switched off. Only the clicked button is then turned back on, so the pair
				// behaves like radio buttons.
				btnWellPlate1.ButtonOn = false;
				btnLabTEK1.ButtonOn = false;
				this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand.ButtonOn = false;
				this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn = false;
				this.scanningTemplate.EnableAutoFocusFieldMask = this.scanningTemplate.EnableLUTBarInAgenda = this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked = false;
				
				ctrl.ButtonOn = true;

				if(ctrl==this.btnWellPlate1)
				{
					StartTemplateDesign();
				}

				if(ctrl==this.btnLabTEK1)
				{
					btnLabTEK1_Load();
				}

				// Runs after the chosen design has loaded so the controls pick up the new
				// template.
				InitControl();
    
			}
			else
			{
				ctrl.ButtonOn = false;
			}

			// Both flags are restored on either path.
			isLoading = false;
			CanDoMsgBox = true;
		}

		/// <summary>
		/// Start AF
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[Author("Alex Sample", Version=2, Date="31.05.2009"),
		IsTested]
		private void OnButtonCreateFocusMap(object sender, System.EventArgs e)
		{
			// Cleared on every call, so a cancel or a failed validation never leaves auto-start
			// armed.
			this.autoStartAfterAFFlagSet = false;

			if(!this.btnCreateFocusMap.ButtonOn)
			{
				// implicit CANCEL
				this.btnEnableAF.ButtonOn = false;
				// The AF and rubber-band buttons are turned off and then applied through
				// OnDesignMode before the cancel is reported.
				this.btnEnableRubberBand.ButtonOn = false;
				this.btnEnableRubberBand2.ButtonOn = false;
				this.OnDesignMode(btnEnableAF, e);
				this.OnDesignMode(this.btnEnableRubberBand, e);
				this.OnDesignMode(this.btnEnableRubberBand2, e);			
				
				this.OnButtonCreateFocusMapClick(sender, e);


			}
			else
			{
				// The auto-start choice is captured only when validation passes. A failed
				// validation turns the button back off.
				bool validated = scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings,GlobalVariable.SimulateRange);

				if(validated)
				{
					this.autoStartAfterAFFlagSet = this.chkAutoStartAfterAF.Checked;
					this.chkShowFocusMap.Checked = false; // If we do not uncheck before creating the FocusMap, the count of checked tiles would be 0!
					this.OnShowFocusMap(sender, e);
					this.btnEnableAF.ButtonOn = true; // if we do not activate this, the amount of checked tiles is 0!
					this.btnEnableRubberBand.ButtonOn = true;
					this.btnEnableRubberBand2.ButtonOn = true;
					this.OnDesignMode(btnEnableAF, e);
					this.OnDesignMode(this.btnEnableRubberBand, e);
					this.OnDesignMode(this.btnEnableRubberBand2, e);

					this.OnButtonCreateFocusMapClick(sender, e);
				}
				else
				{
					this.btnCreateFocusMap.ButtonOn = false;
				}
			}
		}

		/// <summary>
		/// Z Adjustment
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[Author("Alex Sample", Version=6, Date="25.03.2011"),
		IsTested]
		private void OnManualZAdjustment(object sender, System.EventArgs e)
		{
			Button ctrl = (Button)sender;

			if(ctrl==btnLearnCurrentXYZ)
			{
				OnLearnCurrentXYZClick(ctrl, e);				
				// The current X/Y/Z boxes are converted to meters and written into the current
				// scan field.
				this.scanningTemplate.MatrixSetXYZValueToCurrentScanField( (double)this.numCurrentXPos.Value * MicronsToMeter,
																		   (double)this.numCurrentYPos.Value * MicronsToMeter,
																		   (double)this.numCurrentZPos.Value * MicronsToMeter);
			}
			

			// SET ALL Z ZERO
			if(ctrl==this.btnSetAllZZero && this.scanningTemplate.ZUseModus!=EZUSEMODE.eFocusPlaneMap)
			{
				OnButtonSetAllZZeroClick(ctrl, e);
				scanningTemplate.MatrixSetZPositionForAllFields(0.0);
			}
			
			// SET ALL Z CURRENT
			if(ctrl==this.btnSetZCurrentToAll)
			{
				OnButtonSetZCurrentToAll(ctrl, e);
				double Zpos = (double)this.numCurrentZPos.Value * MicronsToMeter;
				scanningTemplate.MatrixSetZPositionForAllFields(Zpos);
			}

			// SET FOCUS PLANE ->FORWARD
			// Learn Current Z and set it as focus plane. 
			// Add offset to Z
			if(ctrl==this.btnSetFocusPlane || ctrl == this.btnSetZCurrentToAll)
			{
				OnButtonSetZCurrentToAll(ctrl, e);
				double focusPlaneBefore =  (double)this.numCurrentZPos.Value * MicronsToMeter;
				double imagePlaneBefore = focusPlaneBefore;

				// With a zero offset the image plane is taken to equal the focus plane, so the
				// offset stays 0. Otherwise the stored image plane is kept. For example, focus at
				// 100 µm with a stored image plane at 120 µm gives an offset of 20 µm.
				if(this.numAFOffset.Value!=0)
				{
					imagePlaneBefore = this.currentImagePlaneInMeter;
				}

				scanningTemplate.MatrixSetZPositionForAllFields( focusPlaneBefore );
				this.currentFocusPlaneInMeter = focusPlaneBefore;
				double imagePlaneAfter = imagePlaneBefore - focusPlaneBefore;				
				double offset = imagePlaneAfter * MeterToMicrons;
				this.numAFOffset.Value = (decimal)offset;
			}

			// SET IMAGE PLANE ->BACKWARD
			if(ctrl==this.btnSetImagePlane)
			{ 
				// Offset = current Z − blinker field Z. A field at 100 µm with the stage at 115 µm
				// gives 15 µm. Current Z is kept as the image plane for later focus-plane updates.
				double focusPlane = this.scanningTemplate.BlinkerField.FieldZCoordinate; // [m]
				double lightCameraztubeCombination = (double)this.numCurrentZPos.Value * MicronsToMeter;
				double manipulatedOffset = (lightCameraztubeCombination - focusPlane);
				double offset = manipulatedOffset * MeterToMicrons;
				this.numAFOffset.Value = (decimal)offset;
				this.currentImagePlaneInMeter = lightCameraztubeCombination;
			}

			// MOVE TO Focus Plane
			if(ctrl==this.btnMoveToFocusPlane)
			{
				// Moves the stage to the blinker field's Z and mirrors it in the monitor and the Z
				// box.
				double focusPlane = this.scanningTemplate.BlinkerField.FieldZCoordinate; // [m]
				this.scanningTemplate.MoveToZ(focusPlane);
				this.monitor.ValueCurrentZPosition  = string.Format("{0:#0.0} µm",focusPlane*MeterToMicrons);
				this.numCurrentZPos.Value = (decimal)(focusPlane*MeterToMicrons);
			}

			// MOVE TO Image Plane (or back to starting position)
			if(ctrl==this.btnMoveToImagePlane)
			{
				// The inverse of the image-plane branch: a field at 100 µm plus an offset of 15 µm
				// moves the stage to 115 µm.
				double focusPlane = this.scanningTemplate.BlinkerField.FieldZCoordinate;
				double offset = (double)this.numAFOffset.Value * MicronsToMeter;
				double lightCameraztubeCombination =  focusPlane + offset;
				this.scanningTemplate.MoveToZ(lightCameraztubeCombination); 
				this.monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm",lightCameraztubeCombination*MeterToMicrons);
				this.numCurrentZPos.Value = (decimal)(lightCameraztubeCombination*MeterToMicrons);
			}
			

			// ShowFocusPlaneMap update
			if(this.chkShowFocusMap.Checked==true)
			{
				// Redraws the focus map so it reflects the new Z values. The null sender marks the
				// call as internal.
				OnShowFocusMap(null, e);
			}
		}		

		private void OnAutoStartAfterAF(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Notifies listeners first. Without rubber band it toggles the drift flag on the blinker
		/// field; with rubber band it assigns drift compensation to every selected field.
		/// </summary>
		[Author("Alex Sample", Version=1, Date="24.05.2009"),
		IsTested]
		private void OnBtnDriftCompensation(object sender, System.EventArgs e)
		{
			OnButtonDriftCompensationClick(sender, e);
			try
			{
				if( !scanningTemplate.EnableRubberBand)
				{
					bool isDriftCompensationField = scanningTemplate.BlinkerField.IsDriftCompensationField;
					// Blinker indices are 1-based and converted to 0-based. Only the slide is
					// clamped, so SlideNo 0 becomes −1 and then 0.
					int slideNo = scanningTemplate.BlinkerField.SlideNo-1;
					int fieldX = scanningTemplate.BlinkerField.FieldX-1;
					int fieldY = scanningTemplate.BlinkerField.FieldY-1;
					int wellX = scanningTemplate.BlinkerField.WellX-1;
					int wellY = scanningTemplate.BlinkerField.WellY-1;
					if(slideNo<0) slideNo=0; 
					scanningTemplate.SetDriftCompensationToField(slideNo,wellX, wellY, fieldX, fieldY, !isDriftCompensationField);
				}
				else
				{
					scanningTemplate.AssignDriftCompensationToSelectedFields();
				}
			}
			catch(Exception ex)
			{
				// Failures are written to the console and to the template log at fatal level with
				// the current stack trace; the exception is not rethrown.
				Console.WriteLine(ex);
				scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.fatal, "", ex, new StackTrace(0, true)); 
			}
		}

		/// <summary>
		/// Same toggle-or-assign pattern as drift compensation, for the individual AF flag.
		/// Exceptions are only written to the console.
		/// </summary>
		[Author("Alex Sample", Version=1, Date="25.08.2009"),
		IsTested]
		private void OnBtnIndividualAFPoint(object sender, System.EventArgs e)
		{
			OnBtnIndividualAFPointClick(sender, e);
			try
			{
				if( !scanningTemplate.EnableRubberBand)
				{
					bool isIndividualAFField = scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
					int slideNo = scanningTemplate.BlinkerField.SlideNo-1;
					int fieldX = scanningTemplate.BlinkerField.FieldX-1;
					int fieldY = scanningTemplate.BlinkerField.FieldY-1;
					int wellX = scanningTemplate.BlinkerField.WellX-1;
					int wellY = scanningTemplate.BlinkerField.WellY-1;
					if(slideNo<0) slideNo=0; 
					scanningTemplate.SetIndividualAFToField(slideNo,wellX, wellY, fieldX, fieldY, !isIndividualAFField);
				}
				else
				{
					scanningTemplate.AssignIndividualAFToSelectedFields();
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Same pattern for the pump flag. It notifies through OnBtnIndividualAFPointClick, the
		/// same call the individual AF handler uses.
		/// </summary>
		[Author("Alex Sample", Version=1, Date="25.08.2009"),
		IsTested]
		private void OnBtnSetPumpPoint(object sender, System.EventArgs e)
		{
			OnBtnIndividualAFPointClick(sender, e);
			try
			{
				if( !scanningTemplate.EnableRubberBand)
				{
					bool isPumpField = scanningTemplate.BlinkerField.IsPumpScanField;
					int slideNo = scanningTemplate.BlinkerField.SlideNo-1;
					int fieldX = scanningTemplate.BlinkerField.FieldX-1;
					int fieldY = scanningTemplate.BlinkerField.FieldY-1;
					int wellX = scanningTemplate.BlinkerField.WellX-1;
					int wellY = scanningTemplate.BlinkerField.WellY-1;
					if(slideNo<0) slideNo=0; 
					scanningTemplate.SetPumpToField(slideNo,wellX, wellY, fieldX, fieldY, !isPumpField);
				}
				else
				{
					scanningTemplate.AssignPumpDataToSelectedFields();
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// Selects the AF scan field pattern and enables or disables individual AF points.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnFocusMapPattern(object sender, System.EventArgs e)
		{
			// Radio-style choice among three AF patterns. All three buttons are cleared and then
			// the clicked one is set.
			Button ctrlSelected = (Button)sender;
			OnButtonFocusMapPatternClick(ctrlSelected, e);
    
			btnStandardAFScanFieldPattern.ButtonOn = 
				btnCornerPointAFScanFieldPattern.ButtonOn =
				btnIndividualAFScanFieldPattern.ButtonOn = 
				false;
 
			ctrlSelected.ButtonOn = true;  // Set to active

			if(ctrlSelected==btnStandardAFScanFieldPattern)
			{
				scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eStandardAFScanFieldPattern;
				// Only the standard pattern copies the density box into the interval, cut to int.
				// EnableIndividualAFPoints gets true for the standard and corner patterns and
				// false for the individual pattern.
				scanningTemplate.AutoFocusScanFieldInterval = (int) numAFPointDesity.Value; 
				EnableIndividualAFPoints(true);
			}
			
			if(ctrlSelected==btnCornerPointAFScanFieldPattern)
			{
				scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eCornerPointAFScanFieldPattern;
				EnableIndividualAFPoints(true);
			}
			
			if(ctrlSelected==btnIndividualAFScanFieldPattern)
			{
				scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.eIndividualAFScanFieldPattern;
				EnableIndividualAFPoints(false);
			}
		}

		/// <summary>
		/// Handles pause, stop and start by button identity. Pause relies on the button's
		/// already-toggled ButtonOn; stop needs confirmation; start needs validation.
		/// </summary>
		[Author("Alex Sample", Version=3, Date="30.06.2010"),
		IsTested]
		private void OnStartStopPause(object sender, System.EventArgs e)
		{
			Button ctrl = (Button)sender;

			if(ctrl==this.btnPause)
			{
				OnButtonPauseScanClick(ctrl, e);

				EnableControlsIfPause(btnPause.ButtonOn);

				// State machine transitions
				if(btnPause.ButtonOn==false)  
				{
					SetPauseStatus(Enumerations.EPauseState.ePauseNone);
				}

				if(btnPause.ButtonOn==true)  
				{
					// Pressing pause only requests a pause; releasing it clears the pause state.
					SetPauseStatus(Enumerations.EPauseState.ePauseRequested);
				}
			}

			if(ctrl==this.btnStop)  // Stop the scan process
			{
				// btnStop.Focused is passed as the message box's second argument.
				DialogResult dlgResult = this.ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, btnStop.Focused);
				if(dlgResult==DialogResult.Yes || dlgResult==DialogResult.OK)
				{
					OnButtonStopScanClick(ctrl, e);
					// Also stops any self-test scan, re-applies design mode to the rubber-band and
					// AF buttons, and records that the user issued the stop.
					this.scanningTemplate.StopSelfTestScan = true;
					this.OnDesignMode(btnEnableRubberBand, e);
					this.OnDesignMode(btnEnableAF, e);
					this.OnDesignMode(btnEnableRubberBand, e);
					this.OnDesignMode(btnEnableRubberBand2, e);
					userSetSTOPCommand = true;
				}
			}
            
			if(ctrl==this.btnStart)  // Start the scane process
			{
				// Validate setting
				bool validatedStart = scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings,GlobalVariable.SimulateRange);
				if(validatedStart)
				{
					// The scan starts from the origin field. CheckScanningTemplateSaved takes the
					// template by ref, so it may replace it before the start is reported. A failed
					// validation turns the start button back off.
					scanningTemplate.SetCurrentScanField(0,0,0,0,0);
					CheckScanningTemplateSaved(ref scanningTemplate);			
					OnButtonStartScanClick(ctrl, e);
					this.OnDesignMode(btnEnableRubberBand, e);
				}
				else
				{
					this.btnStart.ButtonOn = false;
				}
			}
		}
	} // Matrix Application
} // Name Space 
