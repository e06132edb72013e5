using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EvvaTra.Button;
using RenvaVel.Common;
using EvvaTra.ScanningTemplate;
using EvvaTra.TabsControl;
using Button = EvvaTra.Button.Button;

namespace RenvaVel.MosaicApp0
{
    /// <summary>Is showing the UserControl for performing a mosaic application.</summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication0 : System.Windows.Forms.UserControl
    {
        #region private events --> Auto focus
        #region OnManualZAdjustment
        /// <summary>Is called whenever the "Z adjustment" is done manually.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 6, Date = "25.03.2011")]
        [IsTested()]
        private void OnManualZAdjustment(object sender, EventArgs e)
        {
            // The sender must be a EvvaTra Button, because any other type makes this cast
            // throw. Each matching branch first raises its public click event and then changes the
            // template.
            Button button = (Button)sender;

            if (button == btnLearnCurrentXYZ2)
            {
                this.OnLearnCurrentXYZClick(button, e);
                // numCurrentZPos3 is kept equal to numCurrentZPos by OnZPosChanged, so both learn
                // buttons write the same Z into every field of the blinker field's well.
                Double currentZ = (Double)numCurrentZPos3.Value * RenvaVel.MosaicApp0.MosaicApplication0.MicronsToMeter;
                int wX = this.scanningTemplate.BlinkerField.WellX;
                int wY = this.scanningTemplate.BlinkerField.WellY;
                this.scanningTemplate.MatrixSetZPositionForAllFieldsInWell(wX, wY, currentZ);
            }
            if (button == btnLearnCurrentXYZ)
            {
                this.OnLearnCurrentXYZClick(button, e);
                Double currentZ = (Double)numCurrentZPos.Value * RenvaVel.MosaicApp0.MosaicApplication0.MicronsToMeter;
                int wX = this.scanningTemplate.BlinkerField.WellX;
                int wY = this.scanningTemplate.BlinkerField.WellY;
                this.scanningTemplate.MatrixSetZPositionForAllFieldsInWell(wX, wY, currentZ);
            }
            if (button == btnSetAllZZero)
            {
                // Setting all fields to zero is skipped in fsUSEUPDATE mode. The button is also
                // disabled for that mode in OnControlLoad.
                if (scanningTemplate.ZUseModus != EZUSEMODE.fsUSEUPDATE)
                {
                    this.OnButtonSetAllZZeroClick(button, e);
                    scanningTemplate.MatrixSetZPositionForAllFields(0);
                }
            }
            if (button == btnSetZCurrentToAll)
            {
                this.OnButtonSetZCurrentToAll(button, e);
                Double currentZ = (Double)numCurrentZPos.Value * RenvaVel.MosaicApp0.MosaicApplication0.MicronsToMeter;
                scanningTemplate.MatrixSetZPositionForAllFields(currentZ);
            }
            // Both this block and the previous one run when the sender is btnSetZCurrentToAll, so
            // OnButtonSetZCurrentToAll is raised twice and every field's Z is set twice for a
            // single click.
            if ((button == btnSetFocusPlane) || (button == btnSetZCurrentToAll))
            {
                this.OnButtonSetZCurrentToAll(button, e);
                Double currentZ = (Double)numCurrentZPos.Value * RenvaVel.MosaicApp0.MosaicApplication0.MicronsToMeter;

                // The image plane falls back to the current Z, so with a zero offset the new
                // offset written below comes out as zero. Example: current Z 120 µm with offset 0
                // gives 120 - 120 = 0.
                Double imagePlaneInMeter = currentZ;
                // A nonzero offset means an image plane was stored earlier by btnSetImagePlane.
                // The offset is then recomputed against the new focus plane, so the image plane
                // stays at its absolute Z.
                if (this.numAFOffset.Value != 0)
                {
                    imagePlaneInMeter = this.currentImagePlaneInMeter;
                }
                scanningTemplate.MatrixSetZPositionForAllFields(currentZ);
                currentFocusPlaneInMeter = currentZ;

                // The offset is the image plane minus the focus plane, in microns. Example: image
                // plane 125 µm and focus plane 120 µm give numAFOffset = 5.
                Double difference1 = imagePlaneInMeter - currentZ;
                Double dif = difference1 * RenvaVel.MosaicApp0.MosaicApplication0.MeterToMicrons;
                this.numAFOffset.Value = (decimal)dif;                
            }
            if (button == btnSetImagePlane)
            {
                Double currentFocusPlane = (Double)this.scanningTemplate.BlinkerField.FieldZCoordinate;
                Double currentZ = (Double)numCurrentZPos.Value * RenvaVel.MosaicApp0.MosaicApplication0.MicronsToMeter;
                // The offset is measured from the Z of the blinker field, not from
                // currentFocusPlaneInMeter. Example: field at 120 µm and current Z 118 µm give
                // numAFOffset = -2.
                Double difference = currentZ - currentFocusPlane;
                Double dif = difference * RenvaVel.MosaicApp0.MosaicApplication0.MeterToMicrons;
                this.numAFOffset.Value = (decimal)dif;
                // Keep this stored image plane in meters, because btnSetFocusPlane later reads it
                // to rebuild the offset.
                currentImagePlaneInMeter = currentZ;
            }
            if (button == btnMoveToFocusPlane)
            {
                Double currentFocusPlane = (Double)this.scanningTemplate.BlinkerField.FieldZCoordinate;
                this.scanningTemplate.MoveToZ(currentFocusPlane);                
                
                // The monitor text and numCurrentZPos are updated only on this side, after
                // MoveToZ, and both are shown in microns.
                this.monitor.ValueCurrentZPosition = string.Format("{0:#0.0} \u00B5m", (Double)(currentFocusPlane * RenvaVel.MosaicApp0.MosaicApplication0.MeterToMicrons));
                numCurrentZPos.Value = (decimal)(currentFocusPlane * RenvaVel.MosaicApp0.MosaicApplication0.MeterToMicrons);
            }
            if (button == btnMoveToImagePlane)
            {
                Double currentFocusPlane = (Double)this.scanningTemplate.BlinkerField.FieldZCoordinate;
                // The image plane is the blinker field's Z plus the offset converted from microns.
                // Example: 120 µm + 5 µm moves the stage to 125 µm.
                Double currentDz = (Double)numAFOffset.Value *RenvaVel.MosaicApp0.MosaicApplication0.MicronsToMeter;
                Double difference = currentFocusPlane + currentDz;
                
                this.scanningTemplate.MoveToZ(difference);                
                            
                this.monitor.ValueCurrentZPosition = string.Format("{0:#0.0} \u00B5m", (Double)(difference * RenvaVel.MosaicApp0.MosaicApplication0.MeterToMicrons));
                numCurrentZPos.Value = (decimal)(difference * RenvaVel.MosaicApp0.MosaicApplication0.MeterToMicrons);
            }
            // The focus map is rebuilt after every Z change, so the heat map and its LUT min/max
            // texts show the new field Z values.
            if (this.chkShowFocusMap.Checked)
            {
                OnShowFocusMap(null, e);
            }
        }
        #endregion
        #region OnAutoStartAfterAF
        /// <summary>Is called whenever a auto start should be done after an autofocus.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnAutoStartAfterAF(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
        #region private events --> Button Events
        #region OnBtnSetPumpPoint
        /// <summary>Is called whenever the install pump position button is pressed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 1, Date = "25.08.2009")]
        [IsTested()]
        private void OnBtnSetPumpPoint(object sender, EventArgs e)
        {
            OnButtonSetPumpPointClick(sender, e);
            try
            {
                if (!this.scanningTemplate.EnableRubberBand)
                {
                    Boolean isPumpFieldPresent = this.scanningTemplate.BlinkerField.IsPumpScanField;
                    // The blinker field is numbered from 1 while SetPumpToField takes indices from
                    // 0. A slide number of 0 is clamped to index 0.
                    Int32 actWell = this.scanningTemplate.BlinkerField.SlideNo - 1;
                    Int32 actLabTEKX = this.scanningTemplate.BlinkerField.FieldX - 1;
                    Int32 actLabTEKY = this.scanningTemplate.BlinkerField.FieldY - 1;
                    Int32 wX = this.scanningTemplate.BlinkerField.WellX - 1;
                    Int32 wY = this.scanningTemplate.BlinkerField.WellY - 1;
                    if (actWell < 0)
                        actWell = 0;
                    // The last argument is false on a pump field.
                    this.scanningTemplate.SetPumpToField(actWell, wX, wY, actLabTEKX, actLabTEKY, !isPumpFieldPresent);
                }
                else
                {
                    // In rubber band mode the pump data goes to every selected field instead of
                    // only the blinker field.
                    this.scanningTemplate.AssignPumpDataToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                this.scanningTemplate.OnLogDetailsEvent(ELogLevel.fseLogLevelError, "", ex, new System.Diagnostics.StackTrace(0, true));
            }       
        }
        #endregion
        #region OnFocusMapPattern
        /// <summary>Is called whenever the AF scanfield pattern was changed via mouse or virtual stick.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnFocusMapPattern(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            OnButtonFocusMapPatternClick(button, e);
            // The three pattern buttons act as a radio group. All are cleared first, then the
            // pressed one is set.
            btnStandardAFScanFieldPattern.ButtonOn = btnCornerPointAFScanFieldPattern.ButtonOn = btnIndividualAFScanFieldPattern.ButtonOn = false;
            button.ButtonOn = true;

            if (button == btnStandardAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.fseStandardPattern;
                // Only the standard pattern reads the interval from numAFPointDesity. The other
                // patterns leave the last interval unchanged.
                this.scanningTemplate.AutoFocusScanFieldInterval = (Int32)numAFPointDesity.Value;
                EnableIndividualAFPoints(true);
            }
            if (button == btnCornerPointAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.fseCornerPattern;
                EnableIndividualAFPoints(true);
            }
            if (button == btnIndividualAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = AutoFocusPatternMethod.fseIndividualPattern;
                // Individual AF point controls are disabled only for the individual pattern.
                EnableIndividualAFPoints(false);
            }
        }
        #endregion
        #region OnWellPlateSelect
        /// <summary>Is called whenever the well plate setting button was pressed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 2, Date = "13.06.2009")]
        [IsTested()]
        private void OnWellPlateSelect(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // isLoading and CanDoMsgBox are restored at the end on both paths. An exception in
            // between would leave them set, because there is no finally.
            isLoading = true;
            System.Windows.Forms.DialogResult result = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect, button.Focused);
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                CanDoMsgBox = false;
                this.OnButtonSelectTemplateClick(button, e);
                btnWellPlate1.ButtonOn = false;
                btnLabTEK1.ButtonOn = false;
                // Rubber band, autofocus and the focus map are switched off in every copy of their
                // buttons before a new plate layout loads.
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand3.ButtonOn = this.btnEnableRubberBand.ButtonOn = false;
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = scanningTemplate.EnableLUTBarInAgenda = scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked = false;
                button.ButtonOn = true;
                if (button == btnWellPlate1)
                {
                    this.StartTemplateDesign();
                }
                if (button == btnLabTEK1)
                {
                    this.btnLabTEK1_Load();
                }
                // InitControl and the start position must run after the template is built, and the
                // overlap is recomputed only after that.
                InitControl();
                this.SetCurrentStagePositionToStartPosition();
                //Reset the overlap
                Double imageHeight = (double)numSingleImgHeight.Value;
                Double imageWidth = (double)numSingleImgWidth.Value;
                // The overlap in pixels is the image size times the percent. Example: 1024 × 10 /
                // 100 = 102.4, which rounds to 102. Math.Round rounds halves to even, so 2.5
                // becomes 2.
                int overlapY = Convert.ToInt32(Math.Round(imageHeight * (double)numTileImgOverlapPercent.Value / 100));
                int overlapX = Convert.ToInt32(Math.Round(imageWidth * (double)numTileImgOverlapPercent.Value / 100));

                numTileImgOverlapX.Value = overlapX;
                numTileImgOverlapY.Value = overlapY;
                //Reset the mosaic size
                OnCalibrationButtonClick(btnResetMosaicSize, e);
                

            }
            else
            {
                // On cancel, only the pressed button is turned off and the earlier plate state is
                // kept.
                button.ButtonOn = false;
            }
            isLoading = false;
            CanDoMsgBox = true;
        }
        #endregion
        #region OnDeleteSelection
        /// <summary>Is called whenever all scanfields should be deleted</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 2, Date = "05.09.2009")]
        [IsTested()]
        private void OnDeleteSelection(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult result = ShowMessageBox(Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
            if (result == DialogResult.Yes || result == DialogResult.OK)
            {
                OnDeleteJobsFromSelectionClick(sender, e);
                // The public event is raised before the jobs are deleted. The count display is
                // refreshed after.
                scanningTemplate.DeleteAllJobsFromSelectedFields();
                this.CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            }
        }
        #endregion
        #region OnTabPageChanged
        /// <summary>Is called whenever the tab page are changed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        private void OnTabPageChanged(object sender, TabControlEventArgs e)
        {
            if (sender != null)
            {
                // The sender is cast to TabsControl, so this handler must only be wired to that
                // control.
                TabPage tabPage = ((TabsControl)sender).SelectedTab;
                this.ShowPage(tabPage);
            }
        }
        #endregion
        #region OnStartStopPause
        /// <summary>Is called whenever the start stop pause button was pressed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 4, Date = "30.06.2010")]
        [IsTested()]
        private void OnStartStopPause(object sender, EventArgs e)
        {
            Button button = (Button)sender;

            //Call scan events
            if (button == btnStart)
            {
                // The start only happens if validation passes. On failure the toggle is reset so
                // the button does not stay pressed.
                Boolean ret = scanningTemplate.ValidateAllExperimentSettingsForStart(
                    RenvaVel.Common.GlobalVariable.ValidateAllExperimentSettings, 
                    RenvaVel.Common.GlobalVariable.SimulateRange);
                if (ret)
                {
                    this.StartScan(button, e);
                }
                else
                {
                    btnStart.ButtonOn = false;
                }
            }
            if (button == btnStop)
            {
                this.StopScan(button, e);
                // The flag is set after StopScan returns, so code running inside StopScan still
                // sees the value from before.
                userSetSTOPCommand = true;
            }
            if (button == btnPause)
            {
                this.PauseScan(button, e);
            }

        }
        #endregion
        #region OnLoadSaveClick
        /// <summary>Is called whenever the load or save button was pressed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        private void OnLoadSaveClick(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // Redraw is held off while saving, printing or loading, and is turned back on with one
            // Refresh at the end.
            scanningTemplate.EnableControlRedraw = false;
            OnButtonLoadSavePrintClick(button, e);
            if (button == btnSaveScreenShot2)
            {
                this.btnSaveScreenShot_Select(button);
            }
            if (button == btnSaveScreenShot)
            {
                this.btnSaveScreenShot_Select(button);
            }
            if (button == btnPrintTemplate2)
            {
                this.btnPrintTemplate_Select(button);
            }
            if (button == btnPrintTemplate)
            {
                this.btnPrintTemplate_Select(button);
            }
            if (button == btnSaveTemplate)
            {
                this.btnSaveTemplate_Select(button);
            }
            if (button == btnLoadTemplate2)
            {
                this.btnLoadTemplate_Select(button);
            }
            if (button == btnLoadTemplate)
            {
                this.btnLoadTemplate_Select(button);
            }
            // The randomized test maps are cleared after every load or save, so a loaded template
            // never draws test data.
            scanningTemplate.DrawRandomizedTestHeatMap = false;
            scanningTemplate.DrawRandomizedTestFocusMap = false;
            scanningTemplate.EnableControlRedraw = true;
            this.scanningTemplate.Refresh();
        }
        #endregion
        #region OnAssignScanJob
        /// <summary>Is called whenever a job of the jobListBox should be assigned to the scan fields.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [IsTested()]
        [Author("Jordan Miller", Version = 3, Date = "24.06.2009")]
        private void OnAssignScanJob(object sender, EventArgs e)
        {
            if (jobListBox.SelectedIndices.Count > 0)
            {
                // All existing jobs and calibration fields are removed, and every field is
                // selected, so the chosen job replaces the assignment across the whole template.
                scanningTemplate.DeleteAllAssignedJobs();
                scanningTemplate.DeleteScanFieldsForMosaicCalibration();                

                scanningTemplate.SelectAllScanFields();
                this.OnButtonAssignScanJobClick(sender, e);
                if (GlobalVariable.EnableAssignTestJobs)
                {
                    // The actual assignment only happens when GlobalVariable.EnableAssignTestJobs
                    // is set. Without it, the effect is only the clearing and the raised event.
                    scanningTemplate.AssignJobToSelectedFields(jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);
                }
            }
        }
        #endregion
        #region OnShowFocusMap
        /// <summary>Is called whenever the show focus map checkbox was changed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnShowFocusMap(object sender, EventArgs e)
        {
            scanningTemplate.EnableControlRedraw = false;
            if (this.chkShowFocusMap.Checked)
            {
                // The heat map is built from the field Z values before the LUT texts read the
                // maximum and minimum Z.
                scanningTemplate.MakeHeatMapFromZValues();
                scanningTemplate.TextColorHeatMapDescription = Color.Black;
                scanningTemplate.LUTBarDescription = string.Format("Focus Map");
                scanningTemplate.LUTBarUpperText = string.Format("-- {0:#0.0} \u00B5m", scanningTemplate.MatrixGetMaximalZValue(true));
                scanningTemplate.LUTBarLowerText = string.Format("-- {0:#0.0} \u00B5m", scanningTemplate.MatrixGetMinimalZValue(true));
                scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
            }
            else
            {
                scanningTemplate.EnableHeatMap = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
            }
            scanningTemplate.EnableControlRedraw = true;
            this.scanningTemplate.Refresh();
        }
        #endregion
        #region OnZPosChanged
        /// <summary>Is called whenever the current z position was changed (NumericUpDown Control).</summary> 
        /// <param name="sender">Is the object which sended/called the event.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        private void OnZPosChanged(object sender, EventArgs e)
        {
            NumericUpDown control = (NumericUpDown)sender;
            if (control == numCurrentZPos3)
            {
                // The two Z boxes mirror each other. A second ValueChanged from the copy sets an
                // equal value, which NumericUpDown does not raise again, so this does not loop.
                numCurrentZPos.Value = numCurrentZPos3.Value;
            }
            if (control == numCurrentZPos)
            {
                numCurrentZPos3.Value = numCurrentZPos.Value;
            }
        }
        #endregion
        #endregion
        #region Control load
        #region OnControlLoad
        /// <summary>Is called whenever the control is loaded.</summary> 
        /// <param name="sender">Is the object who called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 5, Date = "19.08.2010")]
        [IsTested()]
        private void OnControlLoad(object sender, EventArgs e)
        {
            // Template styling is done with redraw off and redraw is turned back on after, so the
            // control is not repainted for each property.
            scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.HoldSize = true;
            scanningTemplate.ColorDesign = ColorDesigns.fsLightGray;
            scanningTemplate.HeatMapLUT = BELVIREX.fseLUTBlueToRed;
            scanningTemplate.DrawRandomizedTestHeatMap = false;
            scanningTemplate.DrawRandomizedTestFocusMap = false;
            scanningTemplate.ApplicationType = EAPPLICATIONTYPE.fseMosaicScan;
            scanningTemplate.ContextType = ECONTEXTTYPE.fseFlyback;
            scanningTemplate.EnableContextMenu = true;
            scanningTemplate.ColorInActiveScanField = Color.Gray;

            scanningTemplate.EnableControlRedraw = true;
            this.CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            this.DisableButtonHandling = false;
            mosImg1.BorderColorDown = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg1.BorderColorUp = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg2.BorderColorDown = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg2.BorderColorUp = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg3.BorderColorDown = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg3.BorderColorUp = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg4.BorderColorDown = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg4.BorderColorUp = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg5.BorderColorDown = System.Drawing.Color.FromArgb(212, 211, 204);
            mosImg5.BorderColorUp = System.Drawing.Color.FromArgb(212, 211, 204);

            scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
            scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
            scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
            scanningTemplate.ColorScanFieldIsMosaicTestField = GlobalVariable.ColorForMosaicTestField;
            scanningTemplate.EnableControlRedraw = true;

            // The dz offset controls start disabled with the checkbox cleared, matching the state
            // OnAFDZOffset sets for an unchecked box.
            this.numAFOffset.Enabled = false;
            this.chkDzOffset.Checked = false;
            this.btnSetImagePlane.Enabled = false;
            this.btnSetFocusPlane.Enabled = false;
            this.btnMoveToImagePlane.Enabled = false;
            this.btnMoveToFocusPlane.Enabled = false;

            CanDoFlipImage = false;
            CheckWhatCanTheApplicationDo();
            //Some new parameters
            btnMoveToMosaicImgStartPoint.Visible = false;
            btnMoveToMosaicImgEndPoint.Visible = false;
            btnLearnCurrentXYZ2.Visible = false;
            btnSetRightBoundary.Visible = false;
            btnSetBottomBoundary.Visible = false;
            btnSetLeftBoundary.Visible = false;
            btnSetTopBoundary.Visible = false;
            HelpFileName = GlobalVariable.HelpFileLocation;
            scanningTemplate.EnableDetailedErrorReport = GlobalVariable.EnableDetailedErrorReport;
            LoadIndividualSystemData();

            btnSetAllZZero.Enabled = scanningTemplate.ZUseModus != EZUSEMODE.fsUSEUPDATE;
            this.labelFlipImage.Visible = false;
            this.chkFlipImage.Visible = false;
            this.mosImg5.Visible = false;
            if (!scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative)
            {
                mosImg1.ButtonOn = false;
            }
            // The startup steps below are inside a try. A failure is logged and the remaining
            // steps after it are skipped.
            try
            {
                chkEnablePercent.Checked = true;
                this.OnEnablePercentOverlap(chkEnablePercent, new EventArgs());
                this.OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
                if (jobListBox.Items.Count != 0)
                {
                    // The last job in the list is selected and assigned at load. With an empty
                    // list nothing is assigned.
                    jobListBox.SelectedIndex = jobListBox.Items.Count - 1;
                    AssignScanJobToFields();
                }
                SetCurrentStagePositionToStartPosition();
                // Both measuring points start at the current stage position and inactive, so the
                // mosaic buttons stay disabled until both are set.
                mosaicMeasPt1 = GetCurrentStagePosition();
                mosaicMeasPt2 = GetCurrentStagePosition();
                mosaicMeasPt1Active = false;
                mosaicMeasPt2Active = false;

                EnableMosaicButtons(mosaicMeasPt1Active && mosaicMeasPt2Active);
                if (GlobalVariable.SetZUSEModeInApplication)
                {
                    // The Z use mode is forced to 1 only when the global setting asks for it. This
                    // happens after btnSetAllZZero.Enabled was already set from the earlier mode.
                    scanningTemplate.ZUseMode = 1;
                }
                Double imageHeight = (double)numSingleImgHeight.Value;
                Double imageWidth = (double)numSingleImgWidth.Value;
                int overlapY = Convert.ToInt32(Math.Round(imageHeight * (double)numTileImgOverlapPercent.Value / 100));
                int overlapX = Convert.ToInt32(Math.Round(imageWidth * (double)numTileImgOverlapPercent.Value / 100));

                numTileImgOverlapX.Value = overlapX;
                numTileImgOverlapY.Value = overlapY;

                this.CheckSelectedItemsInListbox();
                chkShowLiveJob.Checked = true;
                this.OnSelectLiveJob(chkShowLiveJob, new EventArgs());
            }
            catch (Exception tryException)
            {
                Console.WriteLine(tryException);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.fseLogLevelError, "", tryException, new System.Diagnostics.StackTrace(0, true));
            }        
        }
        #endregion
        #region OnDesignMode
        /// <summary>Is called whenever the "design template" button was pressed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [IsTested()]
        [Author("Jordan Miller", Version = 3, Date = "31.05.2009")]
        private void OnDesignMode(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            OnButtonDesignModeClick(button, e);

            // The three rubber band buttons mirror the pressed one, so every tab shows the same
            // state.
            if (button == btnEnableRubberBand3)
            {
                this.btnEnableRubberBand_Select(button);
                this.btnEnableRubberBand.ButtonOn = (this.btnEnableRubberBand3.ButtonOn);
                this.btnEnableRubberBand2.ButtonOn = (this.btnEnableRubberBand3.ButtonOn);
            }
            if (button == btnEnableRubberBand2)
            {
                this.btnEnableRubberBand_Select(button);
                this.btnEnableRubberBand3.ButtonOn = (this.btnEnableRubberBand2.ButtonOn);
                this.btnEnableRubberBand.ButtonOn = (this.btnEnableRubberBand2.ButtonOn);
            }
            if (button == btnEnableRubberBand)
            {
                this.btnEnableRubberBand_Select(button);
                this.btnEnableRubberBand3.ButtonOn = (this.btnEnableRubberBand.ButtonOn);
                this.btnEnableRubberBand2.ButtonOn = (this.btnEnableRubberBand.ButtonOn);
            }
            if (button == this.btnFlipWellText2)
            {
                this.btnFlipWellText_Select(button);
                this.btnFlipWellText.ButtonOn = (this.btnFlipWellText2.ButtonOn);
            }
            if (button == this.btnFlipWellText)
            {
                this.btnFlipWellText_Select(button);
                this.btnFlipWellText2.ButtonOn = (this.btnFlipWellText.ButtonOn);
            }
            if (button == btnEnableAF2)
            {
                this.btnEnableAF_Select(button);
                this.btnEnableAF.ButtonOn = (this.btnEnableAF2.ButtonOn);
                // After autofocus is toggled, a checked focus map has its heat map and LUT bar
                // enabled again.
                if (this.chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }
            if (button == btnEnableAF)
            {
                this.btnEnableAF_Select(button);
                this.btnEnableAF2.ButtonOn = (this.btnEnableAF.ButtonOn);
                if (this.chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }
        }
        #endregion
        #region OnAFDZOffset
        /// <summary>Is called whenever the af dz offset was changed.</summary> 
        /// <param name="sender">Is the object which sended/called the event.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnAFDZOffset(object sender, EventArgs e)
        {
            // One checkbox switches the dz offset in the template together with all its plane
            // buttons and the offset box.
            scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
            btnSetImagePlane.Enabled = chkDzOffset.Checked;
            btnSetFocusPlane.Enabled = chkDzOffset.Checked;
            numAFOffset.Enabled = chkDzOffset.Checked;
            btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
            btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
        }
        #endregion
        #region OnBtnLive
        /// <summary>Is called whenever the live button was pressed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [Author("Jordan Miller", Version = 3, Date = "29.06.2009")]
        [IsTested()]
        private void OnBtnLive(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            // The event always passes btnLive as the sender, whichever live button was pressed.
            OnButtonLiveScanClick(btnLive, e);
            if (button == btnLive3)
            {
                btnLive.ButtonOn = (btnLive3.ButtonOn);
                btnLive2.ButtonOn = (btnLive3.ButtonOn);
            }
            if (button == btnLive2)
            {
                btnLive.ButtonOn = (btnLive2.ButtonOn);
                btnLive3.ButtonOn = (btnLive2.ButtonOn);
            }
            if (button == btnLive)
            {
                btnLive3.ButtonOn = (btnLive.ButtonOn);
                btnLive2.ButtonOn = (btnLive.ButtonOn);
            }
            // Other controls are disabled while live view is on.
            this.EnableControlsIfScanLife(!button.ButtonOn);
        }
        #endregion
        #region OnBtnHelp
        /// <summary>Is called whenever the user want to call the help file via the user interface.</summary>
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [IsTested()]
        [Author("Jordan Miller", Version = 3, Date = "07.08.2009")]
        private void OnBtnHelp(object sender, EventArgs e)
        {
            ShowHelp();
        }
        #endregion
        #region OnSetPump
        /// <summary>Is called whenever a pump button is pressed.</summary>
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnSetPump(object sender, EventArgs e)
        {
            // Pump field display and pump use follow the same checkbox.
            scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
            scanningTemplate.EnablePump = chkPumpEnabled.Checked;
            this.EnablePumpControls(chkPumpEnabled.Checked);
        }
        #endregion
        #region OnSetCAM
        /// <summary>Is called whenever a cam button is pressed.</summary>
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnSetCAM(object sender, EventArgs e)
        {
            scanningTemplate.EnableCAM = chkCAMEnabled.Checked;
        }
        #endregion
        #region OnTabsControlKeyPress
        /// <summary>Is called whenever the keyboard key is pressed.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
        {
            this.scanningTemplate.PassKeyPressEvent(e);
        }
        #endregion
        #region OnTabsControlKeyDown
        /// <summary>Is called whenever the keyboard key is down.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnTabsControlKeyDown(object sender, KeyEventArgs e)
        {
            this.scanningTemplate.PassKeyDownEvent(e);
        }
        #endregion
        #region OnTabsControlKeyUp
        /// <summary>Is called whenever the keyboard key is released.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnTabsControlKeyUp(object sender, KeyEventArgs e)
        {
            this.scanningTemplate.PassKeyUpEvent(e);
        }
        #endregion
        #region OnEnablePercentOverlap
        /// <summary>Is called whenever the enable percent method was used.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnEnablePercentOverlap(object sender, EventArgs e)
        {
            numTileImgOverlapPercent.Enabled = chkEnablePercent.Checked;
            // Percent entry and pixel entry are mutually exclusive. Only the percent path
            // recomputes the pixel values.
            numTileImgOverlapX.Enabled = !chkEnablePercent.Checked;
            numTileImgOverlapY.Enabled = !chkEnablePercent.Checked;
            if (chkEnablePercent.Checked)
            {
                Double imageHeight = (double)numSingleImgHeight.Value;
                Double imageWidth = (double)numSingleImgWidth.Value;
                int overlapY = Convert.ToInt32(Math.Round(imageHeight * (double)numTileImgOverlapPercent.Value / 100));
                int overlapX = Convert.ToInt32(Math.Round(imageWidth * (double)numTileImgOverlapPercent.Value / 100));

                numTileImgOverlapX.Value = overlapX;
                numTileImgOverlapY.Value = overlapY;
            }
        }
        #endregion
        #region OnTest
        /// <summary>Is called whenever something can be tested.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        private void OnTest(object sender, EventArgs e)
        {
        }
        #endregion
        #region OnSelectLiveJob
        /// <summary>Is called whenever the job selection changes via the mouse.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [IsTested()]
        [Author("Jordan Miller", Version = 4, Date = "20.09.2010")]
        private void OnSelectLiveJob(object sender, EventArgs e)
        {
            RenvaVel.Common.MatrixHelper.OnMosaicJobSelected(
                ref scanningTemplate,
                ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
            // The live-job state is not stored while tabPage2 is selected.
            if (tabsControl.SelectedTab != this.tabPage2)
            {
                selectLiveJobChecked = chkShowLiveJob.Checked;
            }
        }
        #endregion
        #region OnJobSelected
        /// <summary>Is called whenever the user select an item in the list via keyboard.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [IsTested()]
        [Author("Jordan Miller", Version = 3, Date = "20.09.2010")]
        private void OnJobSelected(object sender, EventArgs e)
        {
            if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
            {
                // This assigns the object 0 to SelectedItem and not an index. Selection only
                // changes if the list holds an equal item.
                jobListBox.SelectedItem = 0;
            }
            if (jobListBox.SelectedItems.Count > 0)
            {
                this.OnScanJobSelected(sender, e);
                RenvaVel.Common.MatrixHelper.OnMosaicJobSelected(
                    ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
                //Set new overlap
                Double imageHeight = (double)numSingleImgHeight.Value;
                Double imageWidth = (double)numSingleImgWidth.Value;
                int overlapY = Convert.ToInt32(Math.Round(imageHeight * (double)numTileImgOverlapPercent.Value / 100));
                int overlapX = Convert.ToInt32(Math.Round(imageWidth * (double)numTileImgOverlapPercent.Value / 100));

                numTileImgOverlapX.Value = overlapX;
                numTileImgOverlapY.Value = overlapY;
                //// Calculate the rectangle area by using the worst case scenario (worst overlap X or Y) 
                CalculateRectangleMosaicArea();
                //Update Gui Elements
                UpdateGUIElements();
                CalculateMosaic();
            }
        }
        #endregion
        #region OnTimer
        /// <summary>Is called whenever the timer specified in the GlobalVariable class for checking the current job are done.</summary> 
        /// <param name="sender">Is the object which has called this method.</param> 
        /// <param name="e">Holds the event information.</param>
        [IsTested()]
        [Author("Jordan Miller", Version = 2, Date = "20.09.2010")]
        private void OnTimer(object sender, EventArgs e)
        {
            if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
            {
                jobListBox.SelectedItem = 0;
            }
            if (jobListBox.SelectedItems.Count > 0)
            {
                RenvaVel.Common.MatrixHelper.OnMosaicJobSelected(
                    ref scanningTemplate,
                    ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
                //Set new overlap
                timer.Enabled = false;
                Double imageHeight = (double)numSingleImgHeight.Value;
                Double imageWidth = (double)numSingleImgWidth.Value;
                int overlapY = Convert.ToInt32(Math.Round(imageHeight * (double)numTileImgOverlapPercent.Value / 100));
                int overlapX = Convert.ToInt32(Math.Round(imageWidth * (double)numTileImgOverlapPercent.Value / 100));

                numTileImgOverlapX.Value = overlapX;
                numTileImgOverlapY.Value = overlapY;
                //// Calculate the rectangle area by using the worst case scenario (worst overlap X or Y) 
                CalculateRectangleMosaicArea();
                //Update Gui Elements
                UpdateGUIElements();
                CalculateMosaic();
                if (tabsControl.SelectedTab != this.tabPage2)
                {
                    selectLiveJobChecked = chkShowLiveJob.Checked;
                }
            }
        }
        #endregion
        #endregion
        #region IsControlVersion
        #region VersionRenvaVel
        /// <summary>Is returning the assembly version as string.</summary>
        [IsTested()]
        [Browsable(true)]
        [Description("Is showing the version of the current control")]
        [Category("(A Application Version)")]
        [Author("Jordan Miller", Version = 1, Date = "10.03.2009")]
        public string VersionRenvaVel
        {
            get
            {
                string retVal = string.Format("RenvaVel Version: {0} -- {1}", RenvaVel.Common.ControlVersion.VersionAsNumber(), RenvaVel.Common.ControlVersion.AssemblyDescription());
                return retVal;
            }
        }
        #endregion
        #region VersionEvvaTra
        /// <summary>Is returning the assembly version as string.</summary>
        [IsTested()]
        [Browsable(true)]
        [Description("Is showing the version of the current control")]
        [Category("(A Application Version)")]
        [Author("Jordan Miller", Version = 1, Date = "10.03.2009")]
        public string VersionEvvaTra
        {
            get
            {
                string retVal = string.Format("EvvaTra Version: {0} -- {1}", EvvaTra.Common.ControlVersion.VersionAsNumber(), EvvaTra.Common.ControlVersion.AssemblyDescription());
                return retVal;
            }
        }
        #endregion
        #endregion IsControlVersion

    }
}
