/*
 * Connects the control's buttons, check boxes, numeric fields and tab control to the scanning
 * template, so each click becomes template settings, stage moves, redraws or dialog prompts.
 * Several handlers cast the sender to the EvvaTra Button type and compare it with specific button
 * fields, so one handler serves several buttons. Copies of the same button are kept in the same
 * on/off state. Template-wide changes are usually made between EnableControlRedraw = false and
 * true and then shown with Refresh. Stage positions move between the micrometre numeric controls
 * and the template's meter values through MicronsToMeter and MeterToMicrons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using List_ = System.Collections.ArrayList;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

using Button = EvvaTra.Button.Button;

namespace RenvaVel.MosaicApp3
{
    /// <summary>
    /// Delegate type taking a sender and a System.EventArgs, the same shape as the click handlers
    /// below.
    /// </summary>
    public delegate void ButtonSetSignOfXAxisEventHandler(object sender, System.EventArgs e);
    /// <summary>
    /// Same signature as the X-axis delegate above.
    /// </summary>
    public delegate void ButtonSetSignOfYAxisEventHandler(object sender, System.EventArgs e);

    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication3 : System.Windows.Forms.UserControl
    {
        #region Button Event Handlers

        /// <summary>
        /// Forwards every log event to OnLogEvent. Only when
        /// GlobalVariable.ShowErrorLogAsMessageBox is true and the level is Error or Fatal does it
        /// also show a modal error box owned by this control and then save the entry through
        /// MatrixHelper.SaveLOGData. Lower levels, or a cleared flag, produce no dialog and no
        /// saved entry here.
        /// </summary>
        [Author("John Doe", Version = 1, Date = "12.08.2009"), IsTested()]
        private void OnMatrixLoggerEvent(Object sender, EvvaTra.ScanningTemplate.LogEventArgs e)
        {
            OnLogEvent(e.LogLevel, e.LogMessage, e.LogException);

            if (GlobalVariable.ShowErrorLogAsMessageBox == true)
            {
                if (e.LogLevel == EvvaTra.ScanningTemplate.ELogLevel.Error
                    || e.LogLevel == EvvaTra.ScanningTemplate.ELogLevel.Fatal)
                {
                    String MessageLogErrorLogLevelString;

                    // Builds a three-part text with blank lines between level, exception and
                    // message; a null exception is formatted as an empty string.
                    MessageLogErrorLogLevelString = String.Format(
                        "LogLevel: {0}" +
                        "\n\nLogException: {1}" +
                        "\n\n LogMessage: {2}",
                        e.LogLevel, e.LogException, e.LogMessage);

                    // MessageBox.Show blocks until the user presses OK, so SaveLOGData runs only
                    // after the dialog has been closed.
                    MessageBox.Show(this, MessageLogErrorLogLevelString, GlobalVariable.ErrorLogMsgBoxCaption,
                                                                          MessageBoxButtons.OK, MessageBoxIcon.Error);

                    MatrixHelper.SaveLOGData(e.LogLevel, e.LogException, e.LogMessage);
                }
            }
        }

        /// <summary>
        /// Saves the current stage position. So that the mosaic can be relocalized.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 1, Date = "02.07.2009"), IsTested()]
        private void OnSetMosaicPosition(object sender, EventArgs e)
        {
            // Get slide No, field and well numbers of the current field.
            Int32 SlideNo = scanningTemplate.BlinkerField.SlideNo;
            Int32 FieldX = scanningTemplate.BlinkerField.FieldX;
            Int32 FieldY = scanningTemplate.BlinkerField.FieldY;
            Int32 WellX = scanningTemplate.BlinkerField.WellX;
            Int32 WellY = scanningTemplate.BlinkerField.WellY;

            // Determine the new position of the current device stage, where the displayed matrix should be reinserted.
            double newPosXInMeters = (Double)numCurrentXPos.Value * MicronsToMeter;
            // This Z value is reused at the end of the method to set every field of the current
            // well to the same height.
            double newPosYInMeters = (Double)numCurrentYPos.Value * MicronsToMeter;
            double newPosZInMeters = (Double)numCurrentZPos.Value * MicronsToMeter;

            // and now we build the vector from the first Scan Field to the stage position
            // Get distances between 2 scan fields and calculate differences from center of the current scan field to the device stage coordinates
            double vectorX = (Double)scanningTemplate.ScanFieldStageDistanceX * MicronsToMeter;
            // These distances are scaled by the same factor as the stage position, so both reach
            // MosaicComputeNewMosaicPosition in the same unit.
            double vectorY = (Double)scanningTemplate.ScanFieldStageDistanceY * MicronsToMeter;

            // Compute new position of mosaic template in the stage coordinate system, so that
            // device stage and mosaic superpose.
            scanningTemplate.MosaicComputeNewMosaicPosition(SlideNo, WellX, WellY, FieldX, FieldY,
                                                            newPosXInMeters, newPosYInMeters, newPosZInMeters,
                                                            vectorX, vectorY);

            // Get the image start values.
            const int FIELD_X_COORD = 0;
            // These zero indices address the first slide, first well and first field in
            // Matrix.Data; the third index is also fixed at 0 in both reads below.
            const int FIELD_Y_COORD = 0;
            const int SLIDE_NO = 0;
            const int WELL_NO = 0;

            // The coordinates are read only after MosaicComputeNewMosaicPosition has run, so the
            // start fields show the moved template and not its previous position.
            double fieldXCoord, fieldYCoord;
            fieldXCoord = scanningTemplate.Matrix.Data[SLIDE_NO][WELL_NO][0][FIELD_X_COORD][FIELD_Y_COORD].FieldXCoordinate;
            fieldYCoord = scanningTemplate.Matrix.Data[SLIDE_NO][WELL_NO][0][FIELD_X_COORD][FIELD_Y_COORD].FieldYCoordinate;

            // The same start coordinate goes into three pairs of numeric controls so they agree;
            // each Value setter throws ArgumentOutOfRangeException if the converted number lies
            // outside that control's Minimum and Maximum.
            numMosaicImgStartX.Value = (decimal)(fieldXCoord * MeterToMicrons);
            numMosaicImgStartY.Value = (decimal)(fieldYCoord * MeterToMicrons);
            numStartPtX.Value = (decimal)(fieldXCoord * MeterToMicrons);
            numStartPtY.Value = (decimal)(fieldYCoord * MeterToMicrons);
            numStartPtX2.Value = (decimal)(fieldXCoord * MeterToMicrons);
            numStartPtY2.Value = (decimal)(fieldYCoord * MeterToMicrons);

            // The last field sits at count minus one in each direction; for a 10 by 8 grid the end
            // point is read from Data[0][0][0][9][7].
            Int32 LastFieldX = scanningTemplate.CountOfScanFieldsX - 1;
            Int32 LastFieldY = scanningTemplate.CountOfScanFieldsY - 1;
            // Get the image end of mosaic template.
            fieldXCoord = scanningTemplate.Matrix.Data[SLIDE_NO][WELL_NO][0][LastFieldX][LastFieldY].FieldXCoordinate;
            fieldYCoord = scanningTemplate.Matrix.Data[SLIDE_NO][WELL_NO][0][LastFieldX][LastFieldY].FieldYCoordinate;

            numMosaicImgEndX.Value = (decimal)(fieldXCoord * MeterToMicrons);
            numMosaicImgEndY.Value = (decimal)(fieldYCoord * MeterToMicrons);

            // Set the same ZPosition to all fields within this Well
            scanningTemplate.MatrixSetZPositionForAllFieldsInWell(WellX, WellY, newPosZInMeters);

            // Show in Focusmap
            if (chkShowFocusMap.Checked == true)
            {
                // The focus map is rebuilt only while its check box is on, so the new Z values
                // appear at once; a null sender is acceptable because OnShowFocusMap never reads
                // it.
                OnShowFocusMap(null, e);
            }
        }

        /// <summary>
        /// Handles all Z-plane buttons by comparing the sender with each button in turn. The checks
        /// are separate ifs, not else-ifs, so a button that matches two conditions runs both
        /// blocks. Whatever button was pressed, the focus map is refreshed at the end while its
        /// check box is on.
        /// </summary>
        [Author("John Doe", Version = 5, Date = "25.03.2011"), IsTested()]
        private void OnManualZAdjustment(object sender, EventArgs e)
        {
            Button button = (Button)sender; // Determine the sender button
            if (button == btnSetZCurrentToAll) // Set the current Z position to all other Z position
            {
                // The click notification runs first, then the current Z from numCurrentZPos,
                // converted to meters, is written into every field of the matrix.
                OnButtonSetZCurrentToAll(button, e);
                double newPosZInMeters = (Double)numCurrentZPos.Value * MicronsToMeter;
                scanningTemplate.MatrixSetZPositionForAllFields(newPosZInMeters);
            }
            if (button == btnSetZCurrentToWell) // Set the current Z position to all other Z position
            {
                // Only the fields of the well that holds BlinkerField get the new Z; other wells
                // keep their values.
                OnButtonSetZCurrentToWell(button, e);
                double newPosZInMeters = (Double)numCurrentZPos.Value * MicronsToMeter;
                Int32 WellX = scanningTemplate.BlinkerField.WellX;
                Int32 WellY = scanningTemplate.BlinkerField.WellY;
                // Set the same ZPosition to all fields within this Well
                scanningTemplate.MatrixSetZPositionForAllFieldsInWell(WellX, WellY, newPosZInMeters);
            }
            // This block also matches btnSetZCurrentToAll, so for that button the notification and
            // the write to all fields run a second time after the block above, and the offset is
            // recomputed.
            if (button == btnSetFocusPlane || button == btnSetZCurrentToAll) // Set the focus plane here.
            {
                OnButtonSetZCurrentToAll(button, e);
                double newPosZInMeters = (Double)numCurrentZPos.Value * MicronsToMeter;
                double currentMeasuredImgPlaneIn = newPosZInMeters;
                // With a zero offset the measured plane equals the new focus plane, so the
                // difference below is 0 and the offset stays 0. With a nonzero offset the image
                // plane stored by btnSetImagePlane is used instead.
                if (numAFOffset.Value != 0)
                {
                    currentMeasuredImgPlaneIn = currentImagePlaneInMeter;
                }
                scanningTemplate.MatrixSetZPositionForAllFields(newPosZInMeters);
                currentFocusPlaneInMeter = newPosZInMeters;
                // Offset is image plane minus focus plane. An image plane stored at 1520 µm and a
                // new focus plane at 1500 µm give 20, which is written back to numAFOffset.
                double differenceToFocusPlane = currentMeasuredImgPlaneIn - newPosZInMeters;
                Double AFOffset = differenceToFocusPlane * MeterToMicrons;
                numAFOffset.Value = (decimal)AFOffset;
            }
            if (button == btnSetImagePlane) // Set the current Imaging plane here.
            {
                // The blinker field's stored Z coordinate is the reference. The offset is the
                // current stage Z minus that value, and the current Z is kept in
                // currentImagePlaneInMeter for later use by btnSetFocusPlane.
                Double ZUnloadPlatePosition = (Double)scanningTemplate.BlinkerField.FieldZCoordinate;
                Double currentZImgPlaneInMeters = (Double)numCurrentZPos.Value * MicronsToMeter;
                Double differenceToFocusPlane = currentZImgPlaneInMeters - ZUnloadPlatePosition;
                Double AFOffset = differenceToFocusPlane * MeterToMicrons;
                numAFOffset.Value = (decimal)AFOffset;
                currentImagePlaneInMeter = currentZImgPlaneInMeters;
            }
            if (button == btnMoveToFocusPlane) // go to focus plane
            {
                // Moves the stage to the blinker field's stored Z, then shows that value in
                // micrometres with one decimal in the monitor text and in numCurrentZPos.
                double currentZFocusPlaneInMeters = (Double)scanningTemplate.BlinkerField.FieldZCoordinate;
                scanningTemplate.MoveToZ(currentZFocusPlaneInMeters);
                monitor.ValueCurrentZPosition = String.Format("{0:#0.0} µm", currentZFocusPlaneInMeters
                                                                            * MeterToMicrons);

                numCurrentZPos.Value = (Decimal)(currentZFocusPlaneInMeters
                                                * MeterToMicrons);
            }
            if (button == btnMoveToImagePlane) // go to imaging plane
            {
                // Target Z is the blinker field's Z plus numAFOffset. A stored 1500 µm and an
                // offset of 20 give a move to 1520 µm, shown on the monitor as "1520.0 µm".
                Double ZUnloadPlatePosition = (Double)scanningTemplate.BlinkerField.FieldZCoordinate;
                Double currentAFOffset = (Double)numAFOffset.Value * MicronsToMeter;
                Double currentZImgPlaneInMeters = ZUnloadPlatePosition + currentAFOffset;
                scanningTemplate.MoveToZ(currentZImgPlaneInMeters);
                monitor.ValueCurrentZPosition = String.Format("{0:#0.0} µm", currentZImgPlaneInMeters
                                                                            * MeterToMicrons);
                numCurrentZPos.Value = (Decimal)(currentZImgPlaneInMeters
                                                * MeterToMicrons);
            }
            if (chkShowFocusMap.Checked == true)
            {
                OnShowFocusMap(null, e);
            }
        }

        /// <summary>
        /// Has no body, so raising this event changes nothing.
        /// </summary>
        private void OnAutoStartAfterAF(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raises the click notification first. It then either toggles the pump flag on the single
        /// blinker field or, when rubber-band selection is on, assigns pump data to every selected
        /// field. An exception inside the try block is written to the console and logged at Error
        /// level with a stack trace of this frame instead of leaving the handler.
        /// </summary>
        [Author("John Doe", Version = 1, Date = "25.08.2009"), IsTested()]
        private void OnBtnSetPumpPoint(object sender, EventArgs e)
        {
            this.OnButtonSetPumpPointClick(sender, e);
            try
            {
                if (scanningTemplate.EnableRubberBand == false)
                {
                    // The field's current pump state is read first and passed negated, so pressing
                    // the button on a pump field clears it and on any other field sets it.
                    Boolean isPumpField = scanningTemplate.BlinkerField.IsPumpScanField;

                    // BlinkerField numbers are reduced by one before being passed on. Only the
                    // slide index is clamped, so a slide number of 0 still maps to index 0, while
                    // field and well indices are passed unclamped.
                    Int32 CurrentSlideNumberOnDevice = scanningTemplate.BlinkerField.SlideNo - 1;

                    Int32 currentFieldX = scanningTemplate.BlinkerField.FieldX - 1;
                    Int32 currentFieldY = scanningTemplate.BlinkerField.FieldY - 1;
                    Int32 currentWellX = scanningTemplate.BlinkerField.WellX - 1;
                    Int32 currentWellY = scanningTemplate.BlinkerField.WellY - 1;

                    if (CurrentSlideNumberOnDevice < 0)
                    {
                        CurrentSlideNumberOnDevice = 0;
                    }

                    // Set pump field
                    scanningTemplate.SetPumpToField(CurrentSlideNumberOnDevice,
                                                    currentWellX, currentWellY,
                                                    currentFieldX, currentFieldY,
                                                    ! isPumpField);
                }
                else
                {
                    // Set pump for all selected fields.
                    scanningTemplate.AssignPumpDataToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.Error, "", ex, new System.Diagnostics.StackTrace(0, true));
            }
        }

        /// <summary>
        /// Treats the five autofocus pattern buttons as one radio group: all are switched off, then
        /// only the sender is switched back on and the matching pattern is set on the template. The
        /// two standard patterns also copy numAFPointDesity into AutoFocusScanFieldInterval; the
        /// int cast truncates, so 3.7 becomes 3. The corner-point patterns leave the interval
        /// unchanged.
        /// </summary>
        private void OnFocusMapPattern(object sender, EventArgs e)
        {
            Button button = (Button)sender; // Determine the sender button
            OnButtonFocusMapPatternClick(button,e);
            btnStandardAFScanFieldPattern.ButtonOn = 
            btnCornerPointAFScanFieldPattern.ButtonOn =
            btnStandardAFWellPattern.ButtonOn = 
            btnCornerPointAFWellPattern.ButtonOn = 
            btnIndividualAFScanFieldPattern.ButtonOn = false;

            button.ButtonOn = true;

            if (button == btnStandardAFScanFieldPattern)
            {
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.StandardScanField;
                scanningTemplate.AutoFocusScanFieldInterval = (int)numAFPointDesity.Value;
                EnableIndividualAFPoints(true);
            }
            if (button == btnCornerPointAFScanFieldPattern)
            {
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.CornerPointsScanField;
                EnableIndividualAFPoints(true);
            }
            if (button == btnStandardAFWellPattern)
            {
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.StandardWell;
                scanningTemplate.AutoFocusScanFieldInterval = (int)numAFPointDesity.Value;
                EnableIndividualAFPoints(true);
            }
            if (button == btnCornerPointAFWellPattern)
            {
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.CornerPointsWell;
                EnableIndividualAFPoints(true);
            }
            if (button == btnIndividualAFScanFieldPattern)
            {
                // Only the individual pattern passes false to EnableIndividualAFPoints; each of
                // the other four patterns passes true.
                scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.IndividualScanField;
                EnableIndividualAFPoints(false);
            }
        }

        /// <summary>
        /// Event Handler for the following buttons:
        /// btnWellPlate1536, btnWellPlate384, btnWellPlate96, btnWellPlate24, btnWellPlate1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 2, Date = "13.06.2009"), IsTested()]
        private void OnWellPlateSelect(object sender, EventArgs e)
        {
            // The plate buttons and the LabTEK buttons all arrive here. isLoading stays true for
            // the whole handler and CanDoMsgBox is false during the rebuild; both are reset at the
            // end on either path.
            Button button = (Button)sender; // Determine the sender button
            isLoading = true;

            // A Yes or OK answer proceeds. Any other result, such as No or Cancel, only switches
            // the sender off again.
            DialogResult isMsgBoxActivate = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);
            if (isMsgBoxActivate == DialogResult.Yes || isMsgBoxActivate == DialogResult.OK)
            {
                // The host is repainted after the dialog closes and before the rebuild starts.
                this.Parent.Refresh();
                CanDoMsgBox = false;
                // Set the button selection.
                OnButtonSelectTemplateClick(button, e);
                // Every layout button is switched off, together with rubber band, autofocus, heat
                // map, LUT bar, autofocus field mask and the focus map check box, so the new
                // layout starts with none of these active. The sender is then switched back on.
                btnWellPlate1536.ButtonOn = btnWellPlate384.ButtonOn =
                btnWellPlate96.ButtonOn = btnWellPlate24.ButtonOn =
                btnWellPlate1.ButtonOn = false;

                btnLabTEK8.ButtonOn = btnLabTEK4.ButtonOn = 
                btnLabTEK2.ButtonOn = btnLabTEK1.ButtonOn = false;

                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand3.ButtonOn = btnEnableRubberBand.ButtonOn = false;
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn = false;
                scanningTemplate.EnableAutoFocusFieldMask = scanningTemplate.EnableLUTBarInAgenda = scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked = false;
                
                button.ButtonOn = true;
                // One branch below matches the sender. btnWellPlate1 starts the template designer
                // instead of loading a fixed layout.
                if (button == btnWellPlate1536)
                {
                    btnWellPlate1536_Load();
                }
                if (button == btnWellPlate384)
                {
                    btnWellPlate384_Load();
                }
                if (button == btnWellPlate96)
                {
                    btnWellPlate96_Load();
                }
                if (button == btnWellPlate24)
                {
                    btnWellPlate24_Load();
                }
                if (button == btnWellPlate1)
                {
                    this.StartTemplateDesign();
                }
                if (button == btnLabTEK8)
                {
                    btnLabTEK8_Load();
                }
                if (button == btnLabTEK4)
                {
                    btnLabTEK4_Load();
                }
                if (button == btnLabTEK2)
                {
                    btnLabTEK2_Load();
                }
                if (button == btnLabTEK1)
                {
                    btnLabTEK1_Load();
                }
                // InitControl and the stage start position are applied after the layout has
                // loaded, and then tile overlaps are recomputed from the current single-image
                // size.
                this.InitControl();
                SetCurrentStagePositionToStartPosition();

                double marginde = (double)numSingleImgHeight.Value;
                double marginre = (double)numSingleImgWidth.Value;

                // Overlap is size times percent over 100, rounded. A 1000 high, 1200 wide image at
                // 10 % gives overlapY 100 and overlapX 120. Math.Round uses banker's rounding, so
                // 12.5 becomes 12.
                int overlapY = Convert.ToInt32(Math.Round(marginde * (double)numTileImgOverlapPercent.Value / 100.0));
                int overlapX = Convert.ToInt32(Math.Round(marginre * (double)numTileImgOverlapPercent.Value / 100.0));
                numTileImgOverlapX.Value = overlapX;
                numTileImgOverlapY.Value = overlapY;
                // Resets the mosaic size through the calibration handler, as if btnResetMosaicSize
                // had been clicked.
                OnCalibrationButtonClick(btnResetMosaicSize, e);
            }
            else
            {
                button.ButtonOn = false;
            }
            isLoading = false;
            CanDoMsgBox = true;
        }

        /// <summary>
        /// Deletes jobs only after the user confirms. The click notification is raised before the
        /// template deletes the jobs of the selected fields, and the job counter is then refreshed
        /// from TotalAssignedJobs.
        /// </summary>
        [Author("John Doe", Version = 2, Date = "05.09.2009"), IsTested()]
        private void OnDeleteSelection(object sender, EventArgs e)
        {
            DialogResult isMsgBoxActivate = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
            if (isMsgBoxActivate == DialogResult.Yes || isMsgBoxActivate == DialogResult.OK)
            {
                OnDeleteJobsFromSelectionClick(sender, e);
                scanningTemplate.DeleteAllJobsFromSelectedFields();
                CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            }
        }

        /// <summary>
        /// Event Handler for the following buttons:
        /// btnPageDesign, btnPageExperiment, btnPageAgenda
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 1, Date = "23.05.2009"), IsTested()]
        private void OnTabPageChanged(object sender, TabControlEventArgs e)
        {
            // A null sender is ignored. Otherwise the sender is taken as the EvvaTra TabsControl,
            // and its selected tab is handed to ShowPage.
            if (sender != null)
            {
                TabPage tab = ((EvvaTra.TabsControl.TabsControl)sender).SelectedTab;
                ShowPage(tab);
            }
        }

        /// <summary>
        /// Event Handler for the following buttons:
        /// btnStart, btnStop, btnPause
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 4, Date = "30.06.2010"), IsTested()]
        private void OnStartStopPause(object sender, EventArgs e)
        {
            // Start runs only after ValidateAllExperimentSettingsForStart passes with the global
            // validation flag and simulation range. If validation fails, btnStart is switched off
            // again and no scan starts.
            Button button = (Button)sender; // Determine the sender button
            if (button == btnStart)
            {
                Boolean isValidStart = scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);
                if (isValidStart == true)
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
                StopScan(button, e);
                // The user's stop is recorded in userSetSTOPCommand only after StopScan has
                // returned.
                userSetSTOPCommand = true;
            }
            if (button == btnPause)
            {
                this.PauseScan(button, e);
            }
        }
        /// <summary>
        /// Event Handler for the following buttons:
        /// btnLoadTemplate, btnSaveTemplate, btnPrintTemplate, btnSaveScreenShot
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 1, Date = "24.05.2009"), IsTested()]
        private void OnLoadSaveClick(object sender, EventArgs e)
        {
            // Redraw is suspended before the click is forwarded and the load, save, print or
            // screenshot action runs. The second copies of the load, print and screenshot buttons
            // call the same action as their originals. Afterwards both randomized test maps are
            // switched off, redraw is re-enabled and the template is refreshed once.
            Button button = (Button)sender; // Determine the sender button
            scanningTemplate.EnableControlRedraw = false;
            OnButtonLoadSavePrintClick(button, e);

            if (button == btnSaveScreenShot2)
            {
                btnSaveScreenShot_Select(button);
            }
            if (button == btnSaveScreenShot)
            {
                btnSaveScreenShot_Select(button);
            }
            if (button == btnPrintTemplate2)
            {
                btnPrintTemplate_Select(button);
            }
            if (button == btnPrintTemplate)
            {
                btnPrintTemplate_Select(button);
            }
            if (button == btnSaveTemplate)
            {
                btnSaveTemplate_Select(button);
            }
            if (button == btnLoadTemplate2)
            {
                btnLoadTemplate_Select(button);
            }
            if (button == btnLoadTemplate)
            {
                btnLoadTemplate_Select(button);
            }
            scanningTemplate.DrawRandomizedTestHeatMap = false;
            scanningTemplate.DrawRandomizedTestFocusMap = false;
            scanningTemplate.EnableControlRedraw = true;
            this.scanningTemplate.Refresh();
        }

        /// <summary>
        /// Event Handler for the following button:
        /// btnAssignScanJob
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 4, Date = "04.07.2009"), IsTested()]
        private void OnAssignScanJob(object sender, EventArgs e)
        {
            // Nothing happens unless at least one job is selected. Existing assignments and mosaic
            // calibration fields are cleared and all scan fields are selected before the click is
            // forwarded, so the whole template starts from no jobs.
            if (jobListBox.SelectedIndices.Count != 0)
            {
                scanningTemplate.DeleteAllAssignedJobs();
                scanningTemplate.DeleteScanFieldsForMosaicCalibration();
                scanningTemplate.SelectAllScanFields();
                this.OnButtonAssignScanJobClick(sender, e);

                // The job is assigned by display text and index only when
                // GlobalVariable.EnableAssignTestJobs is true; with several entries selected,
                // SelectedItem and SelectedIndex refer to the first one.
                if (GlobalVariable.EnableAssignTestJobs == true)
                {
                    scanningTemplate.AssignJobToSelectedFields(jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);
                }
            }
        }

        /// <summary>
        /// Event Handler for the following button:
        /// chkShowFocusMap
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnShowFocusMap(object sender, EventArgs e)
        {
            // Also called with a null sender from the Z handlers, so it reads only
            // chkShowFocusMap. When checked, it rebuilds the heat map from the matrix Z values and
            // labels the LUT bar with the largest and smallest Z, so 1520.04 is shown as "--
            // 1520.0 µm". When unchecked, it only hides the heat map and the LUT bar.
            scanningTemplate.EnableControlRedraw = false;
            if (chkShowFocusMap.Checked == true)
            {
                scanningTemplate.MakeHeatMapFromZValues();
                scanningTemplate.TextColorHeatMapDescription = Color.Black;
                
                scanningTemplate.LUTBarDescription = String.Format(
                                                        "Focus Map");
                scanningTemplate.LUTBarUpperText = String.Format("-- {0:#0.0} µm"
                                               , scanningTemplate.MatrixGetMaximalZValue(true));

                scanningTemplate.LUTBarLowerText = String.Format("-- {0:#0.0} µm"
                                                   , scanningTemplate.MatrixGetMinimalZValue(true));
                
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

        /// <summary>
        /// Event Handler for the following button:
        /// numCurrentZPos3.ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 1, Date = "29.06.2009"), IsTested()]
        private void OnZPosChanged(object sender, EventArgs e)
        {
            // Keeps numCurrentZPos and numCurrentZPos3 equal. NumericUpDown raises ValueChanged
            // only when the value actually changes, so the copy back from the other control ends
            // after one round instead of looping.
            NumericUpDown numericUpDownNumber = (NumericUpDown)sender; // Determine the sender Numeric button

            if (numericUpDownNumber == numCurrentZPos3)
            {
                numCurrentZPos.Value = numCurrentZPos3.Value;
            }
            if (numericUpDownNumber == numCurrentZPos)
            {
                numCurrentZPos3.Value = numCurrentZPos.Value;
            }
        }

        /// <summary>
        /// Event Handler for the following events:
        /// MosaicApp3.Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 5, Date = "19.08.2010"), IsTested()]
        private void OnControlLoad(Object sender, EventArgs e)
        {
            // Sets the template's look and behaviour with redraw suspended, then sets up control
            // states, the help file, system data and the job selection. Inside the try, the steps
            // run in order: overlap fields are computed, the start point is learned, the last job
            // is selected and assigned, and both mosaic measurement points are reset. An exception
            // there is written to the console and logged at Error level instead of leaving the
            // load handler.
            scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.HoldSize = true;
            scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.Custom1;
            scanningTemplate.HeatMapLUT = EvvaTra.ScanningTemplate.BELVIREX.JetLightHeatmap;
            scanningTemplate.DrawRandomizedTestHeatMap = false;
            scanningTemplate.DrawRandomizedTestFocusMap = false;
            scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.appMatrixScreenIntelligent;
            scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.cForeignControlContext;
            scanningTemplate.EnableContextMenu = true;
            scanningTemplate.ColorInActiveScanField = Color.Gray;
            scanningTemplate.DrawWellOutlineIfSelected = false;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.EnableControlRedraw = true;
            // The job counter is shown once the template settings are in place.
            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            this.DisableButtonHandling = false;
            // All ten border colours of the five mosaic image buttons get the same grey in one
            // chained assignment.
            mosImg1.BorderColorDown = mosImg1.BorderColorUp = mosImg2.BorderColorDown = mosImg2.BorderColorUp = mosImg3.BorderColorDown = mosImg3.BorderColorUp =
            mosImg4.BorderColorDown = mosImg4.BorderColorUp = mosImg5.BorderColorDown = mosImg5.BorderColorUp = Color.FromArgb(212, 211, 204);

            scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
            scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
            scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
            scanningTemplate.ColorScanFieldIsMosaicTestField = GlobalVariable.ColorForMosaicTestField;
            scanningTemplate.EnableControlRedraw = true;

            // The autofocus offset field and the four plane buttons start disabled with the check
            // box cleared; OnAFDZOffset enables them together when chkDzOffset is checked.
            numAFOffset.Enabled = false;
            chkDzOffset.Checked = false;
            btnSetImagePlane.Enabled = false;
            btnSetFocusPlane.Enabled = false;
            btnMoveToImagePlane.Enabled = false;
            btnMoveToFocusPlane.Enabled = false;
            
            CanDoFlipImage = false;
            
            CheckWhatCanTheApplicationDo();

            btnMoveToMosaicImgStartPoint.Visible = false;
            btnMoveToMosaicImgEndPoint.Visible = false;
            btnLearnCurrentXYZ2.Visible = false;
            btnSetRightBoundary.Visible = false;
            btnSetBottomBoundary.Visible = false;
            btnSetLeftBoundary.Visible = false;
            btnSetTopBoundary.Visible = false;
            btnWellPlate1536.Visible = false;
            
            HelpFileName = GlobalVariable.HelpFileLocation;
            this.SetCurrentStagePositionToStartPosition();
            LoadIndividualSystemData();
            labelFlipImage.Visible = false;
            chkFlipImage.Visible = false;
            mosImg5.Visible = false;
            // mosImg1 is switched off when the stored X axis sign is not negative; otherwise its
            // state is left unchanged.
            if (scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative == false)
            {
                mosImg1.ButtonOn = false;
            }
            scanningTemplate.EnableDetailedErrorReport = GlobalVariable.EnableDetailedErrorReport;

            try
            {
                chkEnablePercent.Checked = true;
                // The handler is called directly after setting Checked, so the overlap values are
                // computed from the current image size right away.
                OnEnablePercentOverlap(this.chkEnablePercent, new System.EventArgs());
                OnExperimentButtonClick(this.btnLearnStartPtXY, new System.EventArgs());

                if (this.jobListBox.Items.Count != 0)
                {
                    // With a non-empty job list the last entry is selected and assigned; an empty
                    // list skips the assignment.
                    this.jobListBox.SelectedIndex = jobListBox.Items.Count - 1;
                    this.AssignScanJobToFields();
                }
                SetCurrentStagePositionToStartPosition();
                mosaicMeasPt1 = this.GetCurrentStagePosition();
                mosaicMeasPt2 = this.GetCurrentStagePosition();
                mosaicMeasPt1Active = false;
                mosaicMeasPt2Active = false;
                // Both points are inactive, so false && false passes false and the mosaic buttons
                // start disabled.
                this.EnableMosaicButtons(mosaicMeasPt1Active && mosaicMeasPt2Active);
                if (GlobalVariable.SetZUSEModeInApplication == true)
                {
                    // ZUseMode is set to 1 only when the global flag asks for it; otherwise the
                    // template keeps its current mode.
                    scanningTemplate.ZUseMode = 1;
                }
                CheckSelectedItemsInListbox();
                chkShowLiveJob.Checked = true;
                OnSelectLiveJob(chkShowLiveJob, new System.EventArgs());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.Error, "", ex, new System.Diagnostics.StackTrace(0, true));
            }
        }

        /// <summary>
        /// Event Handler for the following buttons:
        /// btnEnableRubberBand, btnEnableRubberBand2, btnEnableRubberBand3
        /// btnFlipWellText, btnFlipWellText2
        /// btnEnableAF, btnEnableAF2
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 3, Date = "31.05.2009"), IsTested()]
        private void OnDesignMode(object sender, EventArgs e)
        {
            // Keeps the three rubber-band buttons, the two well-text flip buttons and the two
            // autofocus buttons in step. The sender's select routine runs first, then its new
            // ButtonOn state is copied to its twins. A rubber-band change also switches fine
            // mosaic positioning to the same state.
            Button button = (Button)sender; // Determine the sender button

            this.OnButtonDesignModeClick(button, e);
            if (button == btnEnableRubberBand3)
            {
                btnEnableRubberBand_Select(button);
                btnEnableRubberBand.ButtonOn = btnEnableRubberBand3.ButtonOn;
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand3.ButtonOn;
                EnableMosaicFinePosition(button.ButtonOn);
            }
            if (button == btnEnableRubberBand2)
            {
                btnEnableRubberBand_Select(button);
                btnEnableRubberBand3.ButtonOn = btnEnableRubberBand2.ButtonOn;
                btnEnableRubberBand.ButtonOn = btnEnableRubberBand2.ButtonOn;
                EnableMosaicFinePosition(button.ButtonOn);
            }
            if (button == btnEnableRubberBand)
            {
                btnEnableRubberBand_Select(button);
                btnEnableRubberBand3.ButtonOn = btnEnableRubberBand.ButtonOn;
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
                EnableMosaicFinePosition(button.ButtonOn);
            }
            if (button == btnFlipWellText2)
            {
                btnFlipWellText_Select(button);
                btnFlipWellText.ButtonOn = btnFlipWellText2.ButtonOn;
            }
            if (button == btnFlipWellText)
            {
                btnFlipWellText_Select(button);
                btnFlipWellText2.ButtonOn = btnFlipWellText.ButtonOn;
            }
            if (button == btnEnableAF2)
            {
                btnEnableAF_Select(button);
                btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;
                // While the focus map check box is on, heat map and LUT bar are set on again after
                // the autofocus select routine.
                if (chkShowFocusMap.Checked == true)
                {
                    scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }

            if (button == btnEnableAF)
            {
                btnEnableAF_Select(button);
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
            // One check box sets the template's autofocus Z-offset flag and enables or disables
            // the offset field and all four plane buttons together.
            scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
            btnSetImagePlane.Enabled = chkDzOffset.Checked;
            btnSetFocusPlane.Enabled = chkDzOffset.Checked;
            numAFOffset.Enabled = chkDzOffset.Checked;
            
            btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
            btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
        }

        /// <summary>
        /// Event Handler for the following buttons:
        /// btnLive, btnLive2, btnLive3
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 3, Date = "29.06.2009"), IsTested()]
        private void OnBtnLive(object sender, EventArgs e)
        {
            // Whichever copy was pressed, the notification is raised with btnLive as sender. The
            // pressed button's state is then copied to the other two, and the other controls are
            // enabled only while live scanning is off.
            Button button = (Button)sender; // Determine the sender button
            OnButtonLiveScanClick(btnLive, e);
            if (button == btnLive3)
            {
                btnLive.ButtonOn = btnLive3.ButtonOn;
                btnLive2.ButtonOn = btnLive3.ButtonOn;
            }
            if (button == btnLive2)
            {
                btnLive.ButtonOn = btnLive2.ButtonOn;
                btnLive3.ButtonOn = btnLive2.ButtonOn;
            }
            if (button == btnLive)
            {
                btnLive3.ButtonOn = btnLive.ButtonOn;
                btnLive2.ButtonOn = btnLive.ButtonOn;
            }
            EnableControlsIfScanLife(!button.ButtonOn);
        }

        /// <summary>
        /// Event Handler for the help button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [Author("John Doe", Version = 3, Date = "07.08.2009"), IsTested()]
        private void OnBtnHelp(object sender, EventArgs e)
        {
            // Shows help; HelpFileName is set from GlobalVariable.HelpFileLocation in
            // OnControlLoad.
            ShowHelp();
        }

        private void OnSetPump(object sender, EventArgs e)
        {
            // Showing pump fields, using the pump and the pump controls all follow the one check
            // box.
            scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
            scanningTemplate.EnablePump = chkPumpEnabled.Checked;
            EnablePumpControls(chkPumpEnabled.Checked);
        }


        private void OnSetCAM(object sender, EventArgs e)
        {
            // The template's CAM flag mirrors chkCAMEnabled; nothing else changes.
            scanningTemplate.EnableCAM = chkCAMEnabled.Checked;
        }
        #endregion
        #region Event Pass forewarders

        private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
        {
            // Key events raised on the tabs control are passed unchanged to the scanning template,
            // as are the key-down and key-up events below.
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

        #region Auxilliary Event Handler Code
        private void OnEnablePercentOverlap(object sender, EventArgs e)
        {
            // The percentage input and the absolute X and Y inputs are mutually exclusive:
            // checking the box enables the percentage and disables X and Y. Only when it is
            // checked are X and Y recomputed, with the same rounding as in OnWellPlateSelect, so a
            // height of 512 at 15 % gives 76.8, rounded to 77.
            numTileImgOverlapPercent.Enabled = chkEnablePercent.Checked;
            numTileImgOverlapX.Enabled = ! chkEnablePercent.Checked;
            numTileImgOverlapY.Enabled = ! chkEnablePercent.Checked;

            if (chkEnablePercent.Checked == true)
            {
                double marginde = (double)numSingleImgHeight.Value;
                double marginre = (double)numSingleImgWidth.Value;
                
                int overlapY = Convert.ToInt32(Math.Round(marginde * (double)numTileImgOverlapPercent.Value / 100.0));
                int overlapX = Convert.ToInt32(Math.Round(marginre * (double)numTileImgOverlapPercent.Value / 100.0));
                numTileImgOverlapX.Value = overlapX;
                numTileImgOverlapY.Value = overlapY;
            }
        }
        #endregion
    }
}
