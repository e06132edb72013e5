/*
 * Event handlers for the mosaic control, connecting the scanning template's matrix and log events
 * and the panel's buttons and numeric fields to the template, the monitor display and the scan
 * start, stop and pause logic. OnMatrixTemplateAction is the main entry for template events: it
 * refreshes the monitor and then branches on the action, handling pump-cycle commands separately
 * and returning early. Per-field toggle buttons share one pattern: without rubber-band selection
 * they flip a flag on the blinking field, otherwise they apply to all selected fields. Z-plane
 * buttons keep the focus plane, the image plane and the AF offset consistent, converting between
 * metres and micrometres. Several handlers suspend template redraw while they change it, then
 * re-enable it and refresh.
 */
#region Using directives

using System;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Resources;

using EvvaTra.TabsControl;
using EvvaTra.ScanningTemplate;

using RenvaVel.Common;
using RenvaVel.Common.Enumerations;
#endregion

namespace RenvaVel.MosaicApp2
{
	public partial class MosaicApplication2 : System.Windows.Forms.UserControl
	{
		#region *** EVENTS AND EVENTHANDLERS ***
		
		#region *** OnMATRIXTemplateAction ***
		[Author("Alex Example", Version=6, Date="26.06.2011")]
        [IsTested()]
        private void OnMatrixTemplateAction( object sender, MatrixActionArgs e )
		{
			
			EMatrixAction anAction = e.MatrixAction;
			CurrentAssignedJobs( scanningTemplate.TotalAssignedJobs );

			int jobsAssigned					= scanningTemplate.TotalAssignedJobs;
			String assignedJobs				= jobsAssigned.ToString();
			String totalCountOfFields	= scanningTemplate.TotalCountOfFields.ToString();

			// Each blinker coordinate is reduced by one before display and selection. SlideNo is
			// clamped so a slide number of 0 gives 0 rather than -1.
			int x		= scanningTemplate.BlinkerField.FieldX-1;
			int y		= scanningTemplate.BlinkerField.FieldY-1; 
			int z		= scanningTemplate.BlinkerField.SlideNo-1;
			int u		= scanningTemplate.BlinkerField.WellX-1; 
			int v		= scanningTemplate.BlinkerField.WellY-1;
			if (z<0)
			{
				z = 0;
			}
			monitor.ValueCurrentField	= String.Format("[x, y] = [{0}, {1}]", x, y);
			monitor.ValueCurrentWell	= String.Format("[u, v] = [{0}, {1}]", u, v);

			//blinking current field to select relevant parameter in the given layput
				scanningTemplate.SelectWell(u, v);

			// Pump-cycle actions return early, so the forwardOnActionEvent relay and every branch
			// below are skipped for them. Commands other than TEST and PAUSE blocks are passed to
			// OnActionEvent whether or not forwarding is enabled.
			if (anAction == EMatrixAction.OnMakePumpCycle)
			{
				scanningTemplate.CAMLogger.AppendCAMDataToLog(e);
				if ( (e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.eCommandTESTBlock) &&
					 (e.MatrixActionData.OnCAMCommand.ToDo != ECAMCOMMANDTYPE.eCommandPAUSEBlock) )
				{
					OnActionEvent( anAction, e.MatrixActionData );
				}
				else
				{
					if ( e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eCommandTESTBlock )
					{
						// A TEST block starts the focus map only if its button is enabled.
						// ButtonOn is set first because OnButtonCreateFocusMap reads it to choose
						// the start branch.
						if ( btnCreateFocusMap.Enabled == true )
						{
							btnCreateFocusMap.ButtonOn = true;
							this.OnButtonCreateFocusMap(btnCreateFocusMap, new EventArgs());
						}
					}
					else if ( e.MatrixActionData.OnCAMCommand.ToDo == ECAMCOMMANDTYPE.eCommandPAUSEBlock )
					{
						// A PAUSE block is ignored while a focus map is running. ButtonOn is
						// inverted before the handler is called, so PauseScan sees the new state.
						if ( (btnPause.Enabled == true) && (btnCreateFocusMap.ButtonOn == false) )
						{
							btnPause.ButtonOn = !btnPause.ButtonOn;
							this.OnStartStopPause(btnPause, new EventArgs());
						}
					}
				}

				this.SetFreeSpaceOnDriveToMonitor(mediaPath);
				return;
			}
				
			// forward event for user specific needs
			if (forwardOnActionEvent)
			{
				OnActionEvent( anAction, e.MatrixActionData );
			}

			// computed new XYZ position for current field
			if (anAction == EMatrixAction.OnSetXYZPosition)
			{
				// Field coordinates arrive in metres and the numeric fields hold micrometres.
				// Assigning a NumericUpDown value outside its Minimum..Maximum range throws
				// ArgumentOutOfRangeException.
				numCurrentXPos.Value = (decimal) (e.MatrixActionData.OnScanField.FieldXCoordinate * MeterToMicrons);
				numCurrentYPos.Value = (decimal) (e.MatrixActionData.OnScanField.FieldYCoordinate * MeterToMicrons);
				numCurrentZPos.Value = (decimal) (e.MatrixActionData.OnScanField.FieldZCoordinate * MeterToMicrons);

				if (monitor.MonitorUpdateEnabled ==true)
				{
					// "{0:#0.0}" keeps one decimal, so 12.345 shows as "12.3 µm". The decimal
					// separator follows the current culture.
					monitor.ValueCurrentXPosition	= string.Format("{0:#0.0} µm", this.numCurrentXPos.Value);
					monitor.ValueCurrentYPosition	= string.Format("{0:#0.0} µm", this.numCurrentYPos.Value);
					monitor.ValueCurrentZPosition	= string.Format("{0:#0.0} µm", this.numCurrentZPos.Value);
				}
				this.SetFreeSpaceOnDriveToMonitor(mediaPath);
			}
			
			if ( anAction == EMatrixAction.OnCalibrationChanged )
			{
				// The calibration button is only re-evaluated while idle. During a scan its
				// enabled state is left as it is.
				if (curScanState == EScanState.eIdle)
				{
					if ( scanningTemplate.TotalCountOfCalibrationFields == 0 )
					{
						btnStartCalibration.Enabled = false;
					}
					else
					{
						btnStartCalibration.Enabled = true;
					}
				}
			}
			if ( anAction == EMatrixAction.OnMosaicCalibration )
			{
				decimal m1 = (decimal) e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInX;
				decimal n1 = (decimal) e.MatrixActionData.OnMosaicCalibration.CountOfFieldsNeedInY;

				// Only counts of at least 1 are applied. A zero or negative count from the
				// calibration leaves the field count unchanged.
				if (m1 >= 1)
					this.numCountFieldsX.Value = m1;

				if (n1 >= 1)
					this.numCountFieldsY.Value = n1;
			}

			if ( anAction == EMatrixAction.OnSetCurrentJob )
			{
				MatrixHelper.SelectJobInList(ref this.jobListBox, e.MatrixActionData.OnCurrentSelectedJobData.JobName);
			}

			if ( anAction == EMatrixAction.OnGetAutoFocusIsHighSpeed )
			{
				this.numAFCountSlices.Enabled = e.MatrixActionData.OnAutoFocusIsHighSpeed;
			}
			
			if ( anAction == EMatrixAction.OnGetAutoFocusLimits )
			{
				// The AF scan range limits come from the drive in metres and are stored in
				// micrometres.
				this.numAFScanRange.Minimum = (decimal) (e.MatrixActionData.OnAutoFocusDriveLimits.MinValue * MeterToMicrons);
				this.numAFScanRange.Maximum = (decimal) (e.MatrixActionData.OnAutoFocusDriveLimits.MaxValue * MeterToMicrons);
			}
			
			// monitor update (events)			
			if (monitor.MonitorUpdateEnabled == true)
			{
				// All five field-count actions set the same text, for example "12 assigned / 96
				// total", and rescale the status bar to run from 0 to the assigned job count with
				// its value reset to 0. None of them runs while monitor updates are disabled.
				if ( anAction == EMatrixAction.OnCountOfFieldsToDel)
				{
					monitor.ValueTotalCountOfFields		= string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
				
					monitor.CurrentStatusBarMaximum		= scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum		= 0; 
					monitor.CurrentStatusBarValue		= 0; 
				}
			
				if (anAction == EMatrixAction.OnCountOfFieldsDeleted)
				{
					monitor.ValueTotalCountOfFields		= string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					
					monitor.CurrentStatusBarMaximum		= scanningTemplate.TotalAssignedJobs;
					monitor.CurrentStatusBarMinimum		= 0; 
					monitor.CurrentStatusBarValue		= 0; 
				}
			
				if (anAction == EMatrixAction.OnCountOfFieldsToReset)
				{
					monitor.ValueTotalCountOfFields		= string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					
					monitor.CurrentStatusBarMaximum		= scanningTemplate.TotalAssignedJobs; 
					monitor.CurrentStatusBarMinimum		= 0; 
					monitor.CurrentStatusBarValue		= 0; 
				}
			
				if (anAction == EMatrixAction.OnCountOfFieldsReseted)
				{
					monitor.ValueTotalCountOfFields		= string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					
					monitor.CurrentStatusBarMaximum		= scanningTemplate.TotalAssignedJobs; 
					monitor.CurrentStatusBarMinimum		= 0; 
					monitor.CurrentStatusBarValue		= 0; 
				}
			
				if (anAction == EMatrixAction.OnCountOfFieldsChanged)
				{
					monitor.ValueTotalCountOfFields		= string.Format("{0} assigned / {1} total", assignedJobs, totalCountOfFields);
					
					monitor.CurrentStatusBarMaximum		= scanningTemplate.TotalAssignedJobs; 
					monitor.CurrentStatusBarMinimum		= 0; 
					monitor.CurrentStatusBarValue		= 0; 
				}
			}
		}
		#endregion

        #region *** OnSetDriftCompensation ***
		
        /// <summary>
        /// Enables the drift interval, slice count, scan range and set-point controls, and shows
        /// the template's drift fields, only while the drift checkbox is ticked.
        /// </summary>
        private void OnSetDriftCompensation(object sender, EventArgs e)
        {
            numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
            btnSetDriftCompensationPoint.Enabled       = chkEnableDriftCompensation.Checked;
            scanningTemplate.ShowDriftCompensationFields  = chkEnableDriftCompensation.Checked;
            numDriftCountSlices.Enabled                = chkEnableDriftCompensation.Checked;
            numDriftScanRange.Enabled                  = chkEnableDriftCompensation.Checked;
        }
		#endregion
		
		#region *** OnBtnDriftCompensation ***
		
        [Author("Alex Example", Version=1, Date="24.05.2009")]
        [IsTested()]
        private void OnBtnDriftCompensation(object sender, EventArgs e)
        {
            // The click handler runs before the matrix is changed. A failure while changing the
            // matrix is written to the console and logged as an error rather than thrown.
            this.OnButtonDriftCompensationClick(sender, e);

            try
            {
                if (this.scanningTemplate.EnableRubberBand == false)
                {
                    // Without rubber-band selection, the drift flag of the blinking field is
                    // inverted. With it, drift compensation is assigned to every selected field
                    // instead of toggled.
                    bool   IsDrift = this.scanningTemplate.BlinkerField.IsDriftCompensationField;
                    int    z       = scanningTemplate.BlinkerField.SlideNo  - 1; if (z < 0) {z = 0;}
                    int    x       = scanningTemplate.BlinkerField.FieldX - 1;
                    int    y       = scanningTemplate.BlinkerField.FieldY - 1; 
                    int    u       = scanningTemplate.BlinkerField.WellX - 1;
                    int    v       = scanningTemplate.BlinkerField.WellY - 1;
                    scanningTemplate.SetDriftCompensationToField(z, u, v, x, y, !(IsDrift));
                }
                else
                {
                    scanningTemplate.AssignDriftCompensationToSelectedFields();
                }
            }
            catch (Exception theException)
            {
                Console.WriteLine(theException);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "", theException, new System.Diagnostics.StackTrace(0, true));
            }
        }
        #endregion
		
		#region *** OnBtnIndividualAFPoint ***
		
        [IsTested()]
        [Author("Alex Example", Version=2, Date="18.08.2009")]
        private void OnBtnIndividualAFPoint(object sender, EventArgs e)
        {
            // Same toggle pattern as drift compensation, applied to the individual autofocus flag.
            this.OnButtonIndividualAFPointClick(sender, e);

            try
            {
                if (this.scanningTemplate.EnableRubberBand == false)
                {
                    // The toggle reads IsIndividualAutofocusScanField as the current state before
                    // inverting it.
                    bool    IsAFPointField = this.scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
                    int    z               = scanningTemplate.BlinkerField.SlideNo  - 1; if (z < 0) {z = 0;}
                    int    x               = scanningTemplate.BlinkerField.FieldX - 1;
                    int    y               = scanningTemplate.BlinkerField.FieldY - 1; 
                    int    u               = scanningTemplate.BlinkerField.WellX - 1;
                    int    v               = scanningTemplate.BlinkerField.WellY - 1;
                    scanningTemplate.SetIndividualAFToField(z, u, v, x, y, !(IsAFPointField));
                }
                else
                {
                    scanningTemplate.AssignIndividualAFToSelectedFields();
                }
            }
            catch (Exception theException)
            {
                Console.WriteLine(theException);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "", theException, new System.Diagnostics.StackTrace(0, true));
            }
        }
        #endregion
		
		#region *** OnBtnCreateFocusMap ***
		
		[Author("Alex Example", Version=2, Date="31.05.2009")]
		[IsTested()]
		private void OnButtonCreateFocusMap(object sender, System.EventArgs e)
		{
			// The auto-start flag is cleared first, so it can only be set again by a start that
			// passes validation.
			this.autoStartAfterAFFlagSet = false;

			// ButtonOn already holds the new state when this runs. Off means the focus map is
			// being stopped, so all design-mode buttons are switched off and re-applied through
			// OnDesignMode before the click handler runs.
			if (this.btnCreateFocusMap.ButtonOn == false)
			{
				this.btnEnableAF.ButtonOn			= false;
				this.btnEnableRubberBand.ButtonOn	= false;
				this.btnEnableRubberBand2.ButtonOn	= false;
				this.btnEnableRubberBand3.ButtonOn	= false;
				this.OnDesignMode( this.btnEnableAF , e );
				this.OnDesignMode( this.btnEnableRubberBand , e );
				this.OnDesignMode( this.btnEnableRubberBand2 , e );
				this.OnDesignMode( this.btnEnableRubberBand3 , e );
				this.OnButtonCreateFocusMapClick(sender, e);
			}
			else
			{
				// before start Focus Map settings of user controls are validated
				bool msgBoxContinue = this.scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);
				
				// After validation passes, the heat-map view is switched off before the focus map
				// starts. The design-mode buttons are then switched on and re-applied, and the
				// click handler starts the map.
				if (msgBoxContinue == true)
				{
					// reset the status
					this.autoStartAfterAFFlagSet = this.chkAutoStartAfterAF.Checked;
					this.chkShowFocusMap.Checked	=	false;
					this.OnShowFocusMap( sender, e );

					// set the button states to on
					this.btnEnableAF.ButtonOn			= true;
					this.btnEnableRubberBand.ButtonOn	= true;
					this.btnEnableRubberBand2.ButtonOn	= true;
					this.btnEnableRubberBand3.ButtonOn	= true;
					this.OnDesignMode( this.btnEnableAF , e );
					this.OnDesignMode( this.btnEnableRubberBand , e );
					this.OnDesignMode( this.btnEnableRubberBand2 , e );
					this.OnDesignMode( this.btnEnableRubberBand3 , e );

					this.OnButtonCreateFocusMapClick(sender, e);
				}
				else
				{
					// A rejected validation turns the button back off, so it does not show a focus
					// map that never started.
					this.btnCreateFocusMap.ButtonOn = false;
				}			
			}
		}
		#endregion
		
		#region *** OnMatrixLoggerEvent ***
		
		[IsTested()]
		[Author("Alex Example", Version=1, Date="12.08.2009")]
		private void OnMatrixLoggerEvent( object sender, LogEventArgs e )
		{
			// Every log event is forwarded. The message box and SaveLOGData happen only for Error
			// or Fatal levels when the global flag is set, and MessageBox.Show blocks until the
			// user closes it.
			this.OnLogEvent(e.LogLevel, e.LogMessage, e.LogException);
			if (GlobalVariable.ShowErrorLogAsMessageBox== true)
			{
				if ( (e.LogLevel == ELogLevel.eError) || (e.LogLevel == ELogLevel.eFatal) )
				{
					string msgBoxMessage = string.Format("LogLevel: {0}\n\nLogException: {1}\n\n LogMessage: {2}", e.LogLevel, e.LogException, e.LogMessage);
					MessageBox.Show(this, msgBoxMessage, GlobalVariable.ErrorLogMsgBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					MatrixHelper.SaveLOGData(e.LogLevel, e.LogException, e.LogMessage);
				}
			}
		}
		#endregion
		
		#region *** OnSetMosaicPosition ***
		/// <summary>
		/// After OnSetMosaicPosition the resulting x1, y1 coordinates (tilelist order) 
		/// may be different from the mosaic origin because of the following reasons:
		/// x1 ==  x0 + (plate column_1)*(stage-field-distance X) - (stage-field-distance X)/2 
		///        + (centering scalfields in x-direction);
		/// y1 = y0 + (plate row_1)*(stage-field-distance Y) - (stage-field-distance Y)/2 
		///        + (centering scalfields in y-direction);
		/// scan field width <| stage-field-distance X 
		/// scan field height <| stage-field-distance Y 
		///
		/// x1 > x0 means scanning direction (column_1) --> (column_N)
		/// y1 > y0 means scanning direction (row_1) --> (row_M)
		/// </summary>
		[IsTested()]
		[Author("Alex Example", Version=2, Date="08.06.2009")]
		private void OnSetMosaicPosition(object sender, System.EventArgs e)
		{
			// These blinker coordinates are passed without subtracting one, unlike the per-field
			// toggle handlers.
			int z		= scanningTemplate.BlinkerField.SlideNo;
			int x		= scanningTemplate.BlinkerField.FieldX;
			int y		= scanningTemplate.BlinkerField.FieldY; 
			int u		= scanningTemplate.BlinkerField.WellX;
			int v		= scanningTemplate.BlinkerField.WellY;

			// input parameter
			double x0	= (double) this.numCurrentXPos.Value*MicronsToMeter;
			// The current stage position and the stage field distances are converted from
			// micrometres to metres before the new mosaic position is computed.
			double y0	= (double) this.numCurrentYPos.Value*MicronsToMeter;
			double z1	= (double) this.numCurrentZPos.Value*MicronsToMeter;
			double dx	= scanningTemplate.ScanFieldStageDistanceX * MicronsToMeter;
			double dy	= scanningTemplate.ScanFieldStageDistanceY * MicronsToMeter;
			
			// SlideNo starts with 1
			this.scanningTemplate.MosaicComputeNewMosaicPosition(z, u, v, x, y, x0, y0, z1, dx, dy);
			
			// After recomputation, field [0][0] of the first slide and well gives the mosaic
			// start. It is copied into all three start-point field pairs, so they always show the
			// same value.
			double x1 = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate;
			double y1 = scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate;
			
			this.numMosaicImgStartX.Value	= (decimal)(x1*MeterToMicrons);
			this.numMosaicImgStartY.Value	= (decimal)(y1*MeterToMicrons);
			this.numStartPtX.Value			= (decimal)(x1*MeterToMicrons);
			this.numStartPtY.Value			= (decimal)(y1*MeterToMicrons);
			this.numStartPtX2.Value			= (decimal)(x1*MeterToMicrons);
			this.numStartPtY2.Value			= (decimal)(y1*MeterToMicrons);

			// The last field index is the count minus one in each direction. With 4 by 3 fields,
			// the end point is read from field [3][2].
			int i1 = scanningTemplate.CountOfScanFieldsX-1;
			int j1 = scanningTemplate.CountOfScanFieldsY-1;

			double x2 = scanningTemplate.Matrix.Data[0][0][0][i1][j1].FieldXCoordinate;
			double y2 = scanningTemplate.Matrix.Data[0][0][0][i1][j1].FieldYCoordinate;
			
			this.numMosaicImgEndX.Value	= (decimal)(x2*MeterToMicrons);
			this.numMosaicImgEndY.Value	= (decimal)(y2*MeterToMicrons);

			// refresh heat map
			if (chkShowFocusMap.Checked)
			{
				// The heat map is rebuilt from the changed Z values only if it is currently shown.
				this.OnShowFocusMap( null, e );
			}
		}
		#endregion
		
		#region *** OnManualZAdjustment ***
		[IsTested()]
		[Author("Alex Example", Version=5, Date="25.03.2011")]
        private void OnManualZAdjustment(object sender, System.EventArgs e)
		{
			// One handler serves several Z buttons, and each branch checks which button was the
			// sender. The sender must be an EvvaTra button, or the cast throws.
			EvvaTra.Button.Button sdr = (EvvaTra.Button.Button) sender;

			if (sdr == btnSetZCurrentToAll)
			{
				this.OnButtonSetZCurrentToAll( sdr, e );

				// Z-Position in stage coordinate (meter)
				double zf = (double) this.numCurrentZPos.Value * MicronsToMeter;

				this.scanningTemplate.MatrixSetZPositionForAllFields(zf);
			}

			// Moving the focus plane keeps the image plane fixed. The offset becomes image minus
			// focus. For example, with the image plane at 105 and a new focus plane at 102, the
			// offset is 3 (in micrometres after conversion). An offset of zero means no image
			// plane is set, so zi equals zb and the offset stays 0.
			if ( (sdr == this.btnSetFocusPlane) || (sdr == this.btnSetZCurrentToAll) )
			{
				this.OnButtonSetZCurrentToAll( sdr, e );

				double zb = (double) this.numCurrentZPos.Value * MicronsToMeter;
				double zi = zb;

				if (this.numAFOffset.Value != 0)
                {
					zi = this.currentImagePlaneInMeter;
				}
				
				this.scanningTemplate.MatrixSetZPositionForAllFields(zb);
				this.currentFocusPlaneInMeter = zb;
	
				double zo = zi - zb;
				double zt = zo * MeterToMicrons;
				this.numAFOffset.Value = (decimal)zt;
			}

			// Takes the blinking field's Z as the focus plane and the current Z as the image
			// plane. For example, a focus at 100 and a current Z of 105 give an offset of 5, and
			// the image plane is stored for later focus-plane changes.
			if ( sdr == this.btnSetImagePlane )
			{
				double zb = scanningTemplate.BlinkerField.FieldZCoordinate;
				double zi = (double) this.numCurrentZPos.Value * MicronsToMeter;
				
				double zo = zi - zb;
				double zt = zo * MeterToMicrons;
				this.numAFOffset.Value = (decimal)zt;

				this.currentImagePlaneInMeter = zi;
			}
			
			if ( (sdr == this.btnMoveToFocusPlane ) )
			{
				// Moves the stage to the blinking field's stored Z and mirrors that position into
				// the monitor and the current-Z field.
				double to = scanningTemplate.BlinkerField.FieldZCoordinate;
				this.scanningTemplate.MoveToZ(to);

				this.monitor.ValueCurrentZPosition	= string.Format("{0:#0.0} µm", to * MeterToMicrons);
				this.numCurrentZPos.Value			= (decimal)    (to * MeterToMicrons);
			}

			if ( (sdr == this.btnMoveToImagePlane ) )
			{
				// The image plane is recomputed as focus plus offset, so with 100 and 5 the stage
				// moves to 105. currentImagePlaneInMeter is not read here.
				double zb = scanningTemplate.BlinkerField.FieldZCoordinate;
				double zo = (double) this.numAFOffset.Value * MicronsToMeter;
				double zi = zb + zo;
				this.scanningTemplate.MoveToZ(zi);

				this.monitor.ValueCurrentZPosition	= string.Format("{0:#0.0} µm", zi * MeterToMicrons);
				this.numCurrentZPos.Value			= (decimal)    (zi * MeterToMicrons);
			}

			// refresh heat map
			if (chkShowFocusMap.Checked)
			{
				this.OnShowFocusMap( null, e );
			}
		}

        #region *** OnAutoStartAfterAF ***
		
        private void OnAutoStartAfterAF(object sender, EventArgs e)
        {
        }
		#endregion

		#endregion

		#region *** OnBtnSetPumpPoint ***
		
        [IsTested()]
        [Author("Alex Example", Version=1, Date="25.08.2009")]
        private void OnBtnSetPumpPoint(object sender, EventArgs e)
        {
            // Same toggle pattern as drift compensation, applied to the pump flag of the blinking
            // field or of the selected fields.
            this.OnButtonSetPumpPointClick(sender, e);

            try
            {
                if (this.scanningTemplate.EnableRubberBand == false)
                {
                    bool   IsPumpDataField = scanningTemplate.BlinkerField.IsPumpScanField;
                    int    z               = scanningTemplate.BlinkerField.SlideNo  - 1; if (z < 0) {z = 0;}
                    int    x               = scanningTemplate.BlinkerField.FieldX - 1;
                    int    y               = scanningTemplate.BlinkerField.FieldY - 1; 
                    int    u               = scanningTemplate.BlinkerField.WellX - 1;
                    int    v               = scanningTemplate.BlinkerField.WellY - 1;
                    scanningTemplate.SetPumpToField(z, u, v, x, y, !(IsPumpDataField));
                }
                else
                {
                    scanningTemplate.AssignPumpDataToSelectedFields();
                }
            }
            catch (Exception theException)
            {
                Console.WriteLine(theException);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eError, "", theException, new System.Diagnostics.StackTrace(0, true));
            }
        }
		#endregion
		
		#region *** OnFocusMapPattern ***
        private void OnFocusMapPattern(object sender, EventArgs e)
        {
            EvvaTra.Button.Button sdr = (EvvaTra.Button.Button) sender;
            this.OnButtonFocusMapPatternClick(sdr, e);

            // The three pattern buttons act as a radio group: all are switched off, then only the
            // sender is switched on. Standard and corner patterns pass true to
            // EnableIndividualAFPoints, and the individual pattern passes false.
            this.btnStandardAFScanFieldPattern.ButtonOn = this.btnCornerPointAFScanFieldPattern.ButtonOn = this.btnIndividualAFScanFieldPattern.ButtonOn = false;
            sdr.ButtonOn = true;

            if (sdr == btnStandardAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.standard;
                this.EnableIndividualAFPoints(true);
            }
            
            if (sdr == btnCornerPointAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.corner;
                this.EnableIndividualAFPoints(true);;
            }
            
            if (sdr == btnIndividualAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.individual;
                this.EnableIndividualAFPoints(false);
            }
        }
		#endregion

        #region *** OnWellPlateSelect ***
		
        [Author("Alex Example", Version=2, Date="13.06.2009")]
		[IsTested()]
        private void OnWellPlateSelect(object sender, System.EventArgs e)
        {
            // isLoading and CanDoMsgBox are restored on both the confirm and the cancel path. A
            // cancelled choice turns the pressed button back off.
            EvvaTra.Button.Button sdr = (EvvaTra.Button.Button) sender;
			this.isLoading = true;
			DialogResult answer = this.ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);

			if ((answer == DialogResult.Yes) || (answer == DialogResult.OK))
			{
				this.Parent.Refresh();
				this.CanDoMsgBox = false;
            
				this.OnButtonSelectTemplateClick(sdr, e);
				// All template and design-mode buttons and the heat-map display are reset before
				// the chosen template is loaded. The pressed button is then turned back on.
				this.btnWellPlate1.ButtonOn = this.btnLabTEK1.ButtonOn = false;
				this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand3.ButtonOn = this.btnEnableRubberBand.ButtonOn = false;
				this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn = false;
				this.scanningTemplate.EnableAutoFocusFieldMask = this.scanningTemplate.EnableLUTBarInAgenda = this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked = false;
            
				sdr.ButtonOn = true;
				if (sdr == btnWellPlate1)
				{
					this.StartTemplateDesign();
				}
				if (sdr == btnLabTEK1)
				{
					this.btnLabTEK1_Load();
				}
			
				this.InitControl();
				this.SetCurrentStagePositionToStartPosition();

				double hi = (double) this.numSingleImgHeight.Value;
				double wi = (double) this.numSingleImgWidth.Value;
	
				// The overlap in pixels is the image size times the percentage, rounded. For
				// example, a width of 512 at 10% gives Math.Round(51.2) = 51. Math.Round uses
				// banker's rounding by default, so 12.5 becomes 12.
				int y1 = System.Convert.ToInt32(System.Math.Round(hi * (double) this.numTileImgOverlapPercent.Value/100.0));
				int x1 = System.Convert.ToInt32(System.Math.Round(wi * (double) this.numTileImgOverlapPercent.Value/100.0));
				this.numTileImgOverlapX.Value = x1;
				this.numTileImgOverlapY.Value = y1;
			
			
				// The mosaic size is reset through the calibration handler once the overlap values
				// are in place.
				this.OnCalibrationButtonClick(this.btnResetMosaicSize, e);
				this.isLoading = false;
				this.CanDoMsgBox = true;
			}
			else
			{
				sdr.ButtonOn = false;
				this.isLoading = false;
				this.CanDoMsgBox = true;
			}
        }
		#endregion
		
		#region *** Button Test/IsTest ***
		
		[Author("Alex Example", Version=2, Date="05.09.2009")]
		[IsTested()]
		private void OnDeleteSelection(object sender, System.EventArgs e)
		{
			// Jobs are deleted only if the user confirms with Yes or OK. The assigned-job count is
			// then refreshed from the template.
			DialogResult answer = this.ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
			if ((answer == DialogResult.Yes) || (answer == DialogResult.OK))
			{
				this.OnDeleteJobsFromSelectionClick(sender, e);
				scanningTemplate.DeleteAllJobsFromSelectedFields();

				CurrentAssignedJobs( scanningTemplate.TotalAssignedJobs );
			}
		}
		#endregion
	
		#region *** OnTabControl ***
		[IsTested()]
		[Author("Alex Example", Version=1, Date="23.05.2009")]
        private void OnTabPageChanged(object sender, System.Windows.Forms.TabControlEventArgs e)
		{
			if (sender!=null)
			{				
				// The sender is cast through TabsControl to its TabControl base to read the
				// selected page, which is then shown.
				TabPage aPage = ((TabControl)((EvvaTra.TabsControl.TabsControl)sender) ).SelectedTab;
				this.ShowPage(aPage);
			}
		}
		#endregion
		
		#region *** Button Start,Stop, Pause ***
		
		[Author("Alex Example", Version=4, Date="30.06.2010")]
		[IsTested()]
        private void OnStartStopPause(object sender, System.EventArgs e)
        {
			EvvaTra.Button.Button sdr = (EvvaTra.Button.Button) sender;
        
			// Start only goes ahead after validation passes. Otherwise the start button is turned
			// back off.
			if (sdr == btnStart)
			{
				
				// before start scanning settings of user controls are validated
				bool msgBoxContinue = scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);

				if (msgBoxContinue == true)
				{
					this.StartScan(sdr, e);
				}
				else
				{
					this.btnStart.ButtonOn = false;
				}
			}
						
			if (sdr == btnStop)
			{
				this.StopScan(sdr, e);
				// The flag is set after StopScan returns, so it only marks stops that the user
				// requested.
				this.userSetSTOPCommand = true;
			}
			
			if (sdr == btnPause)
			{
				this.PauseScan(sdr, e);
			}
        }
		#endregion

		#region *** OnLoadSave ***
	    
        [IsTested()]
        [Author("Alex Example", Version=1, Date="24.05.2009")]
        private void OnLoadSaveClick(object sender, System.EventArgs e)
		{
			EvvaTra.Button.Button sdr = (EvvaTra.Button.Button) sender;
			// Redraw is off while any load, save, print or screenshot action runs. Paired buttons
			// (for example btnSaveScreenShot and btnSaveScreenShot2) lead to the same action.
			scanningTemplate.EnableControlRedraw = false; 
			this.OnButtonLoadSavePrintClick(sdr, e);

			if (sdr == btnSaveScreenShot2)
			{
				this.btnSaveScreenShot_Select(sdr);
			}
			if (sdr == btnSaveScreenShot)
			{
				this.btnSaveScreenShot_Select(sdr);
			}
			if (sdr == btnPrintTemplate2)
			{
				this.btnPrintTemplate_Select(sdr);
			}
			if (sdr == btnPrintTemplate)
			{
				this.btnPrintTemplate_Select(sdr);
			}
			if (sdr == btnSaveTemplate)
			{
				this.btnSaveTemplate_Select(sdr);
			}
			if (sdr == btnLoadTemplate2)
			{
				this.btnLoadTemplate_Select(sdr);
			}
			if (sdr == btnLoadTemplate)
			{
				this.btnLoadTemplate_Select(sdr);
			}
			
			// reset the status
			scanningTemplate.DrawRandomizedTestHeatMap = false;
			scanningTemplate.DrawRandomizedTestFocusMap = false;
			scanningTemplate.EnableControlRedraw = true;
			((System.Windows.Forms.Control)scanningTemplate).Refresh();
		}
		#endregion

		#region *** OnAssignScanJob ***
	
        [Author("Alex Example", Version=3, Date="24.06.2009")]
        [IsTested()]
        private void OnAssignScanJob(object sender, System.EventArgs e)
		{
			// Nothing happens unless a job is selected. The order matters: existing jobs and
			// calibration fields are cleared, then every scan field is selected, so the user can
			// exclude fields from the full selection.
			if ( jobListBox.SelectedIndices.Count != 0 )
			{
				//first clear all Selections in the Matrix
				this.scanningTemplate.DeleteAllAssignedJobs();
				//then delete the scanfields for the calibration
				this.scanningTemplate.DeleteScanFieldsForMosaicCalibration();
				scanningTemplate.SelectAllScanFields();

				// after Assign-Button-Click all ScanFields are selected and the user can
				// manually exclude single, individual ScanFields from Job-Scanning 
				this.OnButtonAssignScanJobClick(sender, e);

				// Only when the global flag is set is the job applied to the selected fields. In a
				// multi-select list, SelectedItem and SelectedIndex refer to the first selected
				// entry.
				if (GlobalVariable.EnableAssignTestJobs)
				{
					// assign selected job to all selected ScanFields
					scanningTemplate.AssignJobToSelectedFields(jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);
				}
			}
		}
		#endregion
		
		#region *** OnShowFocusMap ***
		
        private void OnShowFocusMap(object sender, System.EventArgs e)
        {
            // Redraw is suspended while the heat map and LUT bar change, then re-enabled and
            // repainted in one step.
            scanningTemplate.EnableControlRedraw = false; 
			if (chkShowFocusMap.Checked)
			{
				// The heat map is built from the current Z values before the LUT bar texts read
				// the maximal and minimal Z.
				scanningTemplate.MakeHeatMapFromZValues();
				scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.Black;
				scanningTemplate.LUTBarDescription = string.Format("Focus Map", new object[]{});
				scanningTemplate.LUTBarUpperText = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMaximalZValue(true));
				scanningTemplate.LUTBarLowerText = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMinimalZValue(true) );
				scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
				scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
			}
			else
			{
				scanningTemplate.EnableHeatMap = false;
				scanningTemplate.EnableLUTBarInAgenda = false;
			}
			scanningTemplate.EnableControlRedraw = true; 
			((System.Windows.Forms.Control)scanningTemplate).Refresh();
        }
		#endregion

        #region *** OnZPosChanged ***
        
        [Author("Alex Example", Version=1, Date="29.06.2009")]
        [IsTested()]
        private void OnZPosChanged(object sender, System.EventArgs e)
        {
            // Keeps the two current-Z fields in sync in both directions. NumericUpDown raises
            // ValueChanged only when the value actually changes, so the mirrored assignment does
            // not loop.
            NumericUpDown sdr = (NumericUpDown) sender;

            if (sdr == this.numCurrentZPos3)
            {
                this.numCurrentZPos.Value = this.numCurrentZPos3.Value;
            }
			
            if (sdr == this.numCurrentZPos)
            {
                this.numCurrentZPos3.Value = this.numCurrentZPos.Value;
            }
        }
	
		#endregion
		#endregion
    }
}
