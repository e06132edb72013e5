/*
 * Event handlers of the mosaic scanning control that carry user edits and button clicks into the
 * shared scanningTemplate object, and carry matrix-template events back into the controls and the
 * monitor display. Numeric edits are routed by comparing the sender with known controls.
 * Start-point edits are mirrored across paired controls, and mosaic calibration is then
 * recomputed. Matrix actions update the monitor text, dispatch focus-map and pause commands, and
 * write a progress log entry. Positions are held in the controls in microns and are scaled by
 * MicronsToMeter before being written to the matrix fields.
 */
using System;
using System.Drawing.Imaging;
using RenvaVel.Common;
namespace RenvaVel.MosaicApp0
{
	public partial class MosaicApplication0 : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Shared ValueChanged handler for the experiment NumericUpDown controls. The sender is
		/// cast directly, so wiring it to any other control type throws InvalidCastException. The
		/// branches are independent ifs, but since the sender is a single control, only one of them
		/// matches.
		/// </summary>
		[Author("Alex Berger", Version = 1, Date = "23.05.2009")]
        [IsTested]
        private void OnExperimentValueChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.NumericUpDown cType = (System.Windows.Forms.NumericUpDown) sender;

			//Change Pump Delay
			if (cType == numPumpDelay)
			{
				// The cast from decimal to int truncates toward zero, so a value of 2.7 is stored
				// as 2.
				scanningTemplate.PumpDelay = (int)cType.Value;
			}

			//Change Pump Time
			if (cType == numPumpTime)
			{
				scanningTemplate.PumpTime = (int)cType.Value;
			}

			//Change Pump Repeat Interval
			if (cType == numPumpRepeatInterval)
			{
				scanningTemplate.PumpRepeatInterval = (int)cType.Value;
			}
			//Change Drift Slice Count
			if (cType == numDriftCountSlices)
			{
				scanningTemplate.DriftSliceCount = (int)cType.Value;
				// dz is computed from both the range control and the slice-count control, not from
				// cType alone, so the label stays correct whichever of the two changed.
				double sliceDistance = RenvaVel.Common.MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
				lbldzDrift.Text = String.Format("dz = {0:#0.0} µm", sliceDistance);
			}
			//Change Drift Scan Range
			if (cType == numDriftScanRange)
			{
				scanningTemplate.DriftScanRange = Convert.ToDouble(cType.Value);
				double sliceDistance = RenvaVel.Common.MatrixHelper.GetSliceDistance(numDriftScanRange.Value, numDriftCountSlices.Value);
				lbldzDrift.Text = String.Format("dz = {0:#0.0} µm", sliceDistance);
			}

			//Change AutoFocus Offset Range
			if (cType == numAFOffset)
			{
				scanningTemplate.AutoFocusDzOffset = Convert.ToDouble(cType.Value);
			}
			//Change Drift Repeat Interval
			if (cType == numDriftCompensationRepeatInterval)
			{
				scanningTemplate.DriftRepeatInterval = (int)cType.Value;
			}
			//Change Start Pt X
			if (cType == numStartPtX)
			{
				// The Focused guard lets only user edits propagate. When the numStartPtX2 branch
				// assigns numStartPtX.Value, this control is not focused, so the branch is skipped
				// and the two paired controls cannot keep updating each other.
				if (cType.Focused)
				{
					scanningTemplate.ScanFieldStageStartPositionX = Convert.ToDouble(cType.Value);
					numStartPtX2.Value = cType.Value;

					// The mosaic image start follows the start point, and its end is start plus
					// width. For example, start 1000 and width 500 give an end of 1500. Both
					// values are scaled by MicronsToMeter before they are sent to the template.
					numMosaicImgStartX.Value = cType.Value;
					scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, Convert.ToDouble(numMosaicImgStartX.Value) * MicronsToMeter);
					numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
					scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, Convert.ToDouble(numMosaicImgEndX.Value) * MicronsToMeter);

					scanningTemplate.ScanFieldStageStartPositionX = Convert.ToDouble(numStartPtX.Value);

					// Calibration is recomputed last, so it sees the new start, end and stage
					// start values together.
					MosaicComputeCalibrationValues();
				}
			}
			//Change Start Pt Y
			if (cType == numStartPtY)
			{
				// Same Focused guard as for X, so that numStartPtY and numStartPtY2 do not echo
				// each other.
				if (cType.Focused)
				{
					scanningTemplate.ScanFieldStageStartPositionY = Convert.ToDouble(cType.Value);
					numStartPtY2.Value = cType.Value;

					numMosaicImgStartY.Value = cType.Value;
					scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, Convert.ToDouble(numMosaicImgStartY.Value) * MicronsToMeter);
					numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
					scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, Convert.ToDouble(numMosaicImgEndY.Value) * MicronsToMeter);

					scanningTemplate.ScanFieldStageStartPositionY = Convert.ToDouble(numStartPtY.Value);

					MosaicComputeCalibrationValues();
				}
			}
			//Change Start Pt X
			if (cType == numStartPtX2)
			{
				// Mirror of the numStartPtX branch for its paired control. It copies the value
				// back into numStartPtX, which is not focused and so does not re-run its own
				// branch.
				if (cType.Focused)
				{
					scanningTemplate.ScanFieldStageStartPositionX = Convert.ToDouble(cType.Value);
					numStartPtX.Value = cType.Value;

					numMosaicImgStartX.Value = cType.Value;
					scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, Convert.ToDouble(numMosaicImgStartX.Value) * MicronsToMeter);
					numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
					scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, Convert.ToDouble(numMosaicImgEndX.Value) * MicronsToMeter);

					scanningTemplate.ScanFieldStageStartPositionX = Convert.ToDouble(numStartPtX.Value);

					MosaicComputeCalibrationValues();
				}
			}
			//Change Start Pt Y
			if (cType == numStartPtY2)
			{
				if (cType.Focused)
				{
					scanningTemplate.ScanFieldStageStartPositionY = Convert.ToDouble(cType.Value);
					numStartPtY.Value = cType.Value;

					numMosaicImgStartY.Value = cType.Value;
					scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, Convert.ToDouble(numMosaicImgStartY.Value) * MicronsToMeter);
					numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
					scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, Convert.ToDouble(numMosaicImgEndY.Value) * MicronsToMeter);
					
					scanningTemplate.ScanFieldStageStartPositionY = Convert.ToDouble(numStartPtY.Value);
					
					MosaicComputeCalibrationValues();
				}
			}
			//Change Field Distance X
			if (cType == numDistanceFieldX)
			{
				scanningTemplate.ScanFieldStageDistanceX = Convert.ToDouble(cType.Value);
			}
			//Change Field Distance Y
			if (cType == numDistanceFieldY)
			{
				scanningTemplate.ScanFieldStageDistanceY = Convert.ToDouble(cType.Value);
			}
			//Change Loop Count
			if (cType == numCountLoops)
			{
				// A new loop count also resets the monitor's loop progress bar: the maximum
				// becomes the count and the value returns to 0. The monitor is only touched while
				// MonitorUpdateEnabled is set.
				scanningTemplate.ExperimentLoopCount = (int)cType.Value;

				if (monitor.MonitorUpdateEnabled)
					monitor.LoopStatusBarMaximum = Convert.ToDouble(cType.Value);
				if (monitor.MonitorUpdateEnabled)
					monitor.LoopStatusBarValue = 0;

				SetEstimatedRunTimeToMonitor();
			}
			//Change Time Repeat h, m, s
			if (cType == numTimeRepeatH || cType == numTimeRepeatM || cType == numTimeRepeatS)
			{
				// All three fields are read whichever one changed, and summed into seconds. For
				// example, 1 h 2 m 3 s gives 3600 + 120 + 3 = 3723.
				scanningTemplate.ExperimenTimeDistance = (int)(numTimeRepeatH.Value * new decimal(3600) + numTimeRepeatM.Value * new decimal(60) + numTimeRepeatS.Value);
				SetEstimatedRunTimeToMonitor();
			}
			//Change AF Point Density
			if (cType == numAFPointDesity)
			{
				// AF point density is only written for a focused, user-driven edit.
				if (cType.Focused)
				{
					scanningTemplate.AutoFocusScanFieldInterval = (int)cType.Value;
				}
			}
			//Change AF Scan Range
			if (cType == numAFScanRange)
			{
				if (cType.Focused)
				{
					scanningTemplate.AutoFocusScanRange = Convert.ToDouble(cType.Value);
					double sliceDistance = RenvaVel.Common.MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
					lbldz.Text = String.Format("dz = {0:#0.0} µm", sliceDistance);
				}
			}
			//Change AF Slice Count
			if (cType == numAFCountSlices)
			{
				if (cType.Focused)
				{
					scanningTemplate.AutoFocusSliceCount = (int)cType.Value;
					double sliceDistance = RenvaVel.Common.MatrixHelper.GetSliceDistance(numAFScanRange.Value, numAFCountSlices.Value);
					lbldz.Text = String.Format("dz = {0:#0.0} µm", sliceDistance);
				}
			}
		}




        [Author("Alex Berger", Version = 3, Date = "01.06.2009")]
        [IsTested]
        private void OnWellDesignValueChanged(object sender, System.EventArgs e)
		{
			// While isLoading is set, the controls are being filled in code, so no confirmation
			// dialogs are shown and no template writes are made.
			if (isLoading)
			{
				return;
			}

			System.Windows.Forms.NumericUpDown numCtlrl = (System.Windows.Forms.NumericUpDown) sender;

			if (numCtlrl == numCountFieldsX) 
			{
				// Only a Yes or OK answer commits the new count. On any other answer the template
				// count stays as it was, while the control keeps the new value.
				System.Windows.Forms.DialogResult answer = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
				if (answer == System.Windows.Forms.DialogResult.Yes  ||  answer == System.Windows.Forms.DialogResult.OK)
				{
					// Count of ScanFields changed
					scanningTemplate.CountOfScanFieldsX = (int)numCtlrl.Value;
				}
			}

			if (numCtlrl == numCountFieldsY) 
			{
				System.Windows.Forms.DialogResult answer = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
				if (answer == System.Windows.Forms.DialogResult.Yes  ||  answer == System.Windows.Forms.DialogResult.OK)
				{
					// Count of ScanFields changed
					scanningTemplate.CountOfScanFieldsY = (int)numCtlrl.Value;
				}
			}

			if (numCtlrl == numWellHeight) 
			{
				scanningTemplate.FixHeigthOfWell = (int)numCtlrl.Value;
			}

			if (numCtlrl == numWellWidth) 
			{
				scanningTemplate.FixWidthOfWell = (int)numCtlrl.Value;
			}
			
			// This step runs after any well-design change, whatever the dialog answer, unless a
			// continuous scan is in progress. It turns rubber-band selection on in the template
			// and resets the three toggle buttons to off but enabled.
			if (curScanState != RenvaVel.Common.Enumerations.EScanState.eScanContinuous)
			{
				scanningTemplate.EnableRubberBand = true;
				btnEnableRubberBand3.ButtonOn = false;
				btnEnableRubberBand2.ButtonOn = false;
				btnEnableRubberBand.ButtonOn = false;
				btnEnableRubberBand3.Enabled = true;
				btnEnableRubberBand2.Enabled = true;
				btnEnableRubberBand.Enabled = true;
			}
		}


        [Author("Alex Berger", Version = 3, Date = "08.09.2010")]
        [IsTested]
        private void OnExperimentButtonClick(object sender, System.EventArgs e)
		{
			// The sender is cast to the custom button type, then cast to Control to read Focused.
			// The branches form an else-if chain, so each click runs at most one action.
			EvvaTra.Button.Button cC = (EvvaTra.Button.Button) sender;

			if (cC == btnLearnStartPtXY)
			{
				// The Focused guard keeps programmatic clicks from learning a position.
				if (((System.Windows.Forms.Control) cC).Focused)
				{
					OnButtonLearnMoveStartPtClick(cC, e);
					//Big Mosaic
					mosaicMeasPt1 = this.GetCurrentStagePosition();
					scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
					scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;
					scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
					scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
					scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

					//Big Mosaic
					double distY = (Convert.ToDouble(numSingleImgHeight.Value) - Convert.ToDouble(numTileImgOverlapY.Value));
					// The tile pitch is the image size minus the overlap. With width 500 and
					// overlap 50 the pitch is 450, so 4 fields in X put mosaicMeasPt2.X at
					// mosaicMeasPt1.X + 1800.
					double distX = (Convert.ToDouble(numSingleImgWidth.Value) - Convert.ToDouble(numTileImgOverlapX.Value));
					double cY = Convert.ToDouble(scanningTemplate.CountOfScanFieldsY);
					double cX = Convert.ToDouble(scanningTemplate.CountOfScanFieldsX);
					mosaicMeasPt2.X = mosaicMeasPt1.X + (cX * distX);
					mosaicMeasPt2.Y = mosaicMeasPt1.Y + (cY * distY);
					// CalculateRectangleMosaicArea reads both corners, so it must run after
					// mosaicMeasPt2 is set. The GUI is refreshed afterwards.
					CalculateRectangleMosaicArea();

					UpdateGUIElements();
				}
			}
			else if (cC == btnMoveToStartPtXY)
			{
				if (((System.Windows.Forms.Control) cC).Focused)
				{
					OnButtonLearnMoveStartPtClick(cC, e);

					// Moves to the coordinates stored in the first matrix field, which the learn
					// branch wrote in the matrix unit, and then marks that field as current.
					double cX = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
					double cY = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;

					scanningTemplate.MoveToXY(cX, cY);
					scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
				}
			}

			else if (cC == btnLearnStartPtXY2)
			{
				if (((System.Windows.Forms.Control) cC).Focused)
				{
					// Duplicate of the btnLearnStartPtXY branch for the second learn button. Both
					// must stay in step.
					OnButtonLearnMoveStartPtClick(cC, e);

					//Big Mosaic
					mosaicMeasPt1 = this.GetCurrentStagePosition();
					scanningTemplate.ScanFieldStageStartPositionX = mosaicMeasPt1.X;
					scanningTemplate.ScanFieldStageStartPositionY = mosaicMeasPt1.Y;
					scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaicMeasPt1.X * MicronsToMeter;
					scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaicMeasPt1.Y * MicronsToMeter;
					scanningTemplate.SetCurrentScanField(0,0,0,0,0);

					//Big Mosaic
					double distY = (Convert.ToDouble(numSingleImgHeight.Value)- Convert.ToDouble(numTileImgOverlapY.Value));
					double distX = (Convert.ToDouble(numSingleImgWidth.Value) - Convert.ToDouble(numTileImgOverlapX.Value));
					double cY = Convert.ToDouble(scanningTemplate.CountOfScanFieldsY);
					double cX = Convert.ToDouble(scanningTemplate.CountOfScanFieldsX);
					mosaicMeasPt2.X = mosaicMeasPt1.X + (cX*distX);
					mosaicMeasPt2.Y = mosaicMeasPt1.Y + (cY * distY);
					CalculateRectangleMosaicArea();

					UpdateGUIElements();
				}
			}
			else if (cC == btnMoveToStartPtXY2)
			{
				if (((System.Windows.Forms.Control) cC).Focused)
				{
					// Duplicate of the btnMoveToStartPtXY branch for the second move button.
					OnButtonLearnMoveStartPtClick(cC, e);

					double cX = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
					double cY = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;

					scanningTemplate.MoveToXY(cX, cY);
					scanningTemplate.SetCurrentScanField(0, 0,0,0,0);
				}
			}

			else if (cC == btnMoveToFieldXY)
			{
				// This button has no Focused guard, so it also acts when clicked programmatically.
				OnButtonLearnMoveFieldDistanceClick(cC, e);
				scanningTemplate.SetCurrentScanField(0,0,0,1,1);
			}


			else if (cC == btnLearnCurrentXYZ)
			{
				OnButtonLearnCurrentXYZClick(cC, e);
			}

			else if (cC == btnTestAutoFocus)
			{
				OnButtonTestAutofocusClick(cC, e);
			}
		}









        [Author("Alex Berger", Version = 6, Date = "26.06.2011")]
        [IsTested]
        private void OnMatrixTemplateAction(object sender, EvvaTra.ScanningTemplate.MatrixActionArgs e)
		{
			// Central handler for matrix-template events. BlinkerField indices are 1-based and are
			// converted to zero-based here, so FieldX 3 is shown as 2. The well under the blinker
			// is selected on every event.
			CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
			string totalAssignedJobs = Convert.ToString(scanningTemplate.TotalAssignedJobs);
			string totalCountOfFields = Convert.ToString(scanningTemplate.TotalCountOfFields);

			int blinkerFieldX = scanningTemplate.BlinkerField.FieldX - 1;
			int blinkerFieldY = scanningTemplate.BlinkerField.FieldY - 1;
			int blinkerFieldZ = scanningTemplate.BlinkerField.SlideNo - 1;
			int blinkerFieldWellX = scanningTemplate.BlinkerField.WellX - 1;
			int blinkerFieldWellY = scanningTemplate.BlinkerField.WellY - 1;
			// Only the slide index is clamped. A SlideNo of 0 would otherwise give -1. The field
			// and well indices are used as computed.
			if (blinkerFieldZ < 0)
			{
				blinkerFieldZ = 0;
			}
			this.monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", blinkerFieldX, blinkerFieldY);
			this.monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", blinkerFieldWellX, blinkerFieldWellY);
			scanningTemplate.SelectWell(blinkerFieldWellX, blinkerFieldWellY);



			//SmartShutter
			if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eSmartShutter)
			{
				// SmartShutter commands are logged first. Any command other than focus map or
				// pause is forwarded to OnActionEvent, whatever forwardOnActionEvent says. The
				// early return skips all normal handling and the progress log at the end of the
				// method.
				scanningTemplate.CAMLogger.AppendCAMDataToLog(e);

				//SmartShutter
				if (e.MatrixActionData.OnCAMCommand.ToDo != EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.eFocusMap && e.MatrixActionData.OnCAMCommand.ToDo != EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.ePause)
				{
					//SmartShutter
					OnActionEvent(e.MatrixAction, e.MatrixActionData);
				}
				else if (e.MatrixActionData.OnCAMCommand.ToDo == EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.eFocusMap)
				{
					if (this.btnCreateFocusMap.Enabled == true)
					{
						EventArgs ee = new System.EventArgs();
						// ButtonOn is set to true first, so that OnButtonCreateFocusMap takes its
						// validating start branch.
						btnCreateFocusMap.ButtonOn = true;
						OnButtonCreateFocusMap(this.btnCreateFocusMap, ee);
					}
				}
				else if (e.MatrixActionData.OnCAMCommand.ToDo == EvvaTra.ScanningTemplate.ECAMCOMMANDTYPE.ePause)
				{
					// A pause is ignored while a focus map is running. Otherwise the button state
					// is flipped before the pause handler runs.
					if (this.btnPause.Enabled == true  &&  ! btnCreateFocusMap.ButtonOn)
					{
						EventArgs ee = new System.EventArgs();
						btnPause.ButtonOn = ! btnPause.ButtonOn;
						OnStartStopPause(this.btnPause, ee);
					}
				}
				
				this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
				return;
			}


			//Normal Action Events
			if (forwardOnActionEvent)
			{
				// Normal actions reach OnActionEvent only while forwardOnActionEvent is set.
				OnActionEvent(e.MatrixAction, e.MatrixActionData);
			}



			//First time check()
			if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eFirstTimeCheck)
			{
				// In soft-surface Z mode the "set all Z to zero" button is disabled. The current
				// stage Z is then copied to every field as its starting Z.
				this.btnSetAllZZero.Enabled = scanningTemplate.ZUseModus != EvvaTra.ScanningTemplate.EZUSEMODE.eZUSEMODE_SOFT_SURFACE;

				// The call comes before CurrentStagePositionXYZ is read. Its own return value is
				// not used.
				scanningTemplate.GetCurrentStagePosition();
				EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition curPos = scanningTemplate.CurrentStagePositionXYZ;
				scanningTemplate.MatrixSetZPositionForAllFields(curPos.ZPosition);
			}

			//Abfrage Well Position
			else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eCurrentStagePosition)
			{
				// Matrix coordinates are converted back to microns. NumericUpDown.Value throws
				// ArgumentOutOfRangeException if the converted value lies outside the control's
				// Minimum and Maximum.
				numCurrentXPos.Value = Convert.ToDecimal(e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
				numCurrentYPos.Value = Convert.ToDecimal(e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
				numCurrentZPos.Value = Convert.ToDecimal(e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);

				if (monitor.MonitorUpdateEnabled)
					monitor.ValueCurrentXPosition = string.Format("{0:#0.0} µm", numCurrentXPos.Value);
				if (monitor.MonitorUpdateEnabled)
					monitor.ValueCurrentYPosition = string.Format("{0:#0.0} µm", numCurrentYPos.Value);
				if (monitor.MonitorUpdateEnabled)
					monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", numCurrentZPos.Value);

				SetFreeSpaceOnDriveToMonitor(this.mediaPath);
			}

			//Abfrage Test
			else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eCalibrationDataChanged)
			{
				// The calibration button is only changed in init mode, and is enabled only when at
				// least one calibration field exists.
				if (curScanState == RenvaVel.Common.Enumerations.EScanState.eScanModeInit)
				{
					if (scanningTemplate.TotalCountOfCalibrationFields == 0)
						btnStartCalibration.Enabled = false;
					else
						btnStartCalibration.Enabled = true;
				}
			}

			//Abfrage Test
			else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eCountingInRowColForMosaicCalibrationShouldBeCalculated)
			{
				decimal countX = Convert.ToDecimal( e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInX);
				decimal countY = Convert.ToDecimal(e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInY);
				// A count below 1 is ignored, so the field-count controls are never set to zero
				// from this event.
				if(countX >= 1)
					this.numCountFieldsX.Value = countX;

				if (countY>=1)
					this.numCountFieldsY.Value = countY;
			}

			//Abfrage Test
			else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eSelectCalibrationJob)
			{
				RenvaVel.Common.MatrixHelper.SelectJobInList(ref jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
			}

			else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eEnableHighFocusSpeed)
			{
				// The AF slice count can only be edited while high-speed autofocus is reported.
				this.numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
			}
			else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eAutoFocusMoveLimitsChanged)
			{
				// The drive limits arrive in the matrix unit and are converted to microns.
				// WinForms clamps the current Value into the new range.
				this.numAFScanRange.Minimum = Convert.ToDecimal(e.MatrixActionData.OnAutoFocusDriveLimits.MinValue *MeterToMicrons);
				this.numAFScanRange.Maximum = Convert.ToDecimal(e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue *MeterToMicrons);
			}


			// All five job and loop events below refresh the field totals and reset the current
			// progress bar to 0, with the total assigned jobs as its maximum. Each one only does
			// so while monitor updates are enabled.
			if (monitor.MonitorUpdateEnabled)
			{
				if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eJobFinished)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", totalAssignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = System.Convert.ToDouble(scanningTemplate.TotalAssignedJobs);
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eJobNeedNextRun)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", totalAssignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = System.Convert.ToDouble(scanningTemplate.TotalAssignedJobs);
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eLoopFinished)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", totalAssignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = System.Convert.ToDouble(scanningTemplate.TotalAssignedJobs);
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eLoopNeedNextRun)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", totalAssignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = System.Convert.ToDouble(scanningTemplate.TotalAssignedJobs);
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
				else if (e.MatrixAction == EvvaTra.ScanningTemplate.EMatrixAction.eCountingFieldByFieldNeedNextRun)
				{
					monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", totalAssignedJobs, totalCountOfFields);
					monitor.CurrentStatusBarMaximum = System.Convert.ToDouble(scanningTemplate.TotalAssignedJobs);
					monitor.CurrentStatusBarMinimum = 0;
					monitor.CurrentStatusBarValue = 0;
				}
			}
			// Every event that did not take the SmartShutter early return is recorded here by
			// name.
			scanningTemplate.CAMLogger.AppendProgramProgressData("OnMatrixTemplateAction", e.MatrixAction.ToString(), true);
		}


		/// <summary>
		/// The drift-compensation checkbox enables or disables all drift controls together and sets
		/// whether the template shows drift fields.
		/// </summary>
		private void OnSetDriftCompensation(object sender, System.EventArgs e)
		{
			numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
			btnSetDriftCompensationPoint.Enabled = chkEnableDriftCompensation.Checked;
			scanningTemplate.ShowDriftCompensationFields = chkEnableDriftCompensation.Checked;
			numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
			numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;
		}



        //Test Drift Comp
        [Author("Alex Berger", Version = 1, Date = "24.05.2009")]
        [IsTested]
        private void OnBtnDriftCompensation(object sender, System.EventArgs e)
		{
          
			// The generic click handler runs first. Without rubber-band selection, the drift flag
			// of the blinker field is inverted, using zero-based indices with the slide clamped at
			// 0. With rubber-band selection on, drift is assigned to all selected fields instead.
			// Exceptions are printed and logged with a stack trace, and are not rethrown.
			OnButtonDriftCompensationClick(sender, e);
			try
			{
				if (scanningTemplate.EnableRubberBand == false)
				{
					bool oldValue = scanningTemplate.BlinkerField.IsDriftCompensationField;
					int slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
					int x = scanningTemplate.BlinkerField.FieldX - 1;
					int y = scanningTemplate.BlinkerField.FieldY - 1;
					int wellX = scanningTemplate.BlinkerField.WellX - 1;
					int wellY = scanningTemplate.BlinkerField.WellY - 1;
					if (slideNo < 0)
					{
						slideNo = 0;
					}

					scanningTemplate.SetDriftCompensationToField(slideNo, wellX, wellY, x, y, !oldValue);
				}
				else
				{
					scanningTemplate.AssignDriftCompensationToSelectedFields();
				}
			}
			catch (Exception ErrExp)
			{
                Console.WriteLine(ErrExp);
				scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "", ErrExp, new System.Diagnostics.StackTrace(0, true));
			}
		}

        [Author("Alex Berger", Version = 2, Date = "18.08.2009")]
        [IsTested]
        private void OnBtnIndividualAFPoint(object sender, System.EventArgs e)
		{
			// Same pattern as drift compensation, but for the individual-autofocus flag: invert it
			// on the blinker field, or assign it to the selection when rubber-band selection is
			// on.
			OnButtonIndividualAFPointClick(sender, e);
			try
			{
				if (scanningTemplate.EnableRubberBand == false)
				{
					bool oldValue = scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
					int slideNo = scanningTemplate.BlinkerField.SlideNo - 1;
					int x = scanningTemplate.BlinkerField.FieldX - 1;
					int y = scanningTemplate.BlinkerField.FieldY - 1;
					int wellX = scanningTemplate.BlinkerField.WellX - 1;
					int wellY = scanningTemplate.BlinkerField.WellY - 1;
					if (slideNo < 0)
					{
						slideNo = 0;
					}

					scanningTemplate.SetIndividualAFToField(slideNo, wellX, wellY, x, y, !oldValue);
				}
				else
				{
					scanningTemplate.AssignIndividualAFToSelectedFields();
				}
			}
			catch (Exception ErrExp)
			{
                Console.WriteLine(ErrExp);
				scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "", ErrExp, new System.Diagnostics.StackTrace(0, true));
			}
		}




        [Author("Alex Berger", Version = 2, Date = "31.05.2009")]
        [IsTested]
        private void OnButtonCreateFocusMap(object sender, System.EventArgs e)
		{
			// The auto-start flag is cleared on every call. If the button is off, a focus map is
			// being stopped: the AF and rubber-band toggles are switched off, design mode is
			// applied to each, and then the click handler runs.
			autoStartAfterAFFlagSet = false;
			if (btnCreateFocusMap.ButtonOn == false)
			{
				btnEnableAF.ButtonOn = false;
				btnEnableRubberBand.ButtonOn = false;
				btnEnableRubberBand2.ButtonOn = false;
				btnEnableRubberBand3.ButtonOn = false;
				OnDesignMode(btnEnableAF, e);
				OnDesignMode(btnEnableRubberBand, e);
				OnDesignMode(btnEnableRubberBand2, e);
				OnDesignMode(btnEnableRubberBand3, e);
				OnButtonCreateFocusMapClick(sender, e);
			}
			else
			{
				// Starting requires all experiment settings to validate. On failure the button is
				// reset to off and nothing else happens.
				bool b = scanningTemplate.ValidateAllExperimentSettingsForStart(RenvaVel.Common.GlobalVariable.ValidateAllExperimentSettings, RenvaVel.Common.GlobalVariable.SimulateRange);
				if (b == true)
				{
					// The auto-start choice is captured only after validation succeeds. The
					// focus-map display is turned off before the toggles are switched on and the
					// click handler runs.
					autoStartAfterAFFlagSet = chkAutoStartAfterAF.Checked;

                    //SRS 12: Ständiges Neustarten mit aktivierter "FocusMap" ausschalten
                        chkShowFocusMap.Checked = false;
                        OnShowFocusMap(sender, e);

					btnEnableAF.ButtonOn = true;
					btnEnableRubberBand.ButtonOn = true;
					btnEnableRubberBand2.ButtonOn = true;
					btnEnableRubberBand3.ButtonOn = true;
					OnDesignMode(btnEnableAF, e);
					OnDesignMode(btnEnableRubberBand, e);
					OnDesignMode(btnEnableRubberBand2, e);
					OnDesignMode(btnEnableRubberBand3, e);
					OnButtonCreateFocusMapClick(sender, e);
				}
				else
				{
					btnCreateFocusMap.ButtonOn = false;
				}
			}
		}

        [Author("Alex Berger", Version = 1, Date = "12.08.2009")]
        [IsTested]
        private void OnMatrixLoggerEvent(object sender, EvvaTra.ScanningTemplate.LogEventArgs e)
		{
			// Every log event is forwarded. If the global switch is set, errors and exceptions
			// also open a modal message box and are saved through SaveLOGData. Other levels are
			// not saved there.
			this.OnLogEvent(e.LogLevel, e.LogMessage, e.LogException);
			if (RenvaVel.Common.GlobalVariable.ShowErrorLogAsMessageBox)
			{
				if (e.LogLevel == EvvaTra.ScanningTemplate.ELogLevel.eError || e.LogLevel == EvvaTra.ScanningTemplate.ELogLevel.eException)
				{
					string totalString = String.Format("LogLevel: {0}\n\nLogException: {1}\n\n LogMessage: {2}", e.LogLevel, e.LogException, e.LogMessage);
					System.Windows.Forms.MessageBox.Show(this, totalString, RenvaVel.Common.GlobalVariable.ErrorLogMsgBoxCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					RenvaVel.Common.MatrixHelper.SaveLOGData(e.LogLevel, e.LogException,e.LogMessage);
				}
			}
		}
	}
}
