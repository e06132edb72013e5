using System;
using System.Drawing;
using System.Windows.Forms;
using RenvaVel.Common;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MosaicApp4
{
    /// <summary>
    /// Diese Klasse ist die erste MosaicApp. Sie erzeugt Startpositionen und zugehörige Dz-Werte beim Start.
    /// Zusätzlich kann ein Kalibrationslauf gestartet werden, mit Starten von 4 und auch 8,10 Feldern, wo rechts von den 
    /// teilnehmenden Wellen Felder und Positionen bestimmt werden, wo der Focus am Wellenrand scharf bzw unscharf ist.
    /// Mit der Mosaic-Wave-Application wird durch diese Daten auch der Drift entlang des gemessenen Bereichs gemessen werden.
    /// </summary>
    public partial class MosaicApplication4 : UserControl
    {
        /// <summary>
        /// Diese Methode initialisiert das Control für die MosaicApplication4.
        /// </summary>
        [Author("Max Beispiel", Version=3, Date="17.03.2010"), IsTested]
        public void InitControl()
        {
            try
            {
                // Redraw stays off while dozens of properties change, so the template does not
                // repaint with half-set values. The catch block re-enables it after an exception.
                scanningTemplate.EnableControlRedraw = false;
                scanningTemplate.ScanningTemplateType = ESCANTYPE.WAVE;
                scanningTemplate.EnableIndividualWellScanFieldCount = true;
                curWellX = 1;
                curWellY = 1;
                scanningTemplate.MatrixMainAppType = EMATRIXMAINAPPTYPE.MosaicApplication3;
                // Resets the calibration fields to zero before the template values are loaded.
                // CalibrationNumFieldsToScanningTemplate later writes the control values back into
                // the template.
                CalibrationDataToNumFields(0, 0, 0);

                numCountFieldsX.Value = scanningTemplate.CountOfScanFieldsX;
                numCountFieldsY.Value = scanningTemplate.CountOfScanFieldsY;
                numCountWellsX.Value = scanningTemplate.CountOfWellsX;
                numCountWellsY.Value = scanningTemplate.CountOfWellsY;
                // Field spacing is forced to 0 here. Positions come from the stage distances
                // passed to MatrixComputeScanMatrixFieldPositions instead.
                scanningTemplate.ScanFieldDistanceX = 0;
                scanningTemplate.ScanFieldDistanceY = 0;
                numWellDistanceX.Value = scanningTemplate.WellsDistanceX;
                numWellDistanceY.Value = scanningTemplate.WellsDistanceY;
                numWellHeight.Value = scanningTemplate.FixHeigthOfWell;
                numWellWidth.Value = scanningTemplate.FixWidthOfWell;
                numStartPtX.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;
                numStartPtX2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;
                numDistanceWellX.Value = (decimal)scanningTemplate.ScanWellStageDistanceX;
                numDistanceWellY.Value = (decimal)scanningTemplate.ScanWellStageDistanceY;
                numDistanceFieldX.Value = (decimal)scanningTemplate.ScanFieldStageDistanceX;
                numDistanceFieldY.Value = (decimal)scanningTemplate.ScanFieldStageDistanceY;
                //Drift Compensation
                decimal driftCompensationRepeatInterval = scanningTemplate.DriftRepeatInterval;
                // A repeat interval of 0 is never written to the control. The fallback value 1
                // keeps the saved setting away from index 0 when the XML data is stored or read
                // back.
                if(driftCompensationRepeatInterval != 0) // sonst wird break point fired auf Index 0 bei SaveRetrieveXmlData.cs
                {
                    numDriftCompensationRepeatInterval.Value = driftCompensationRepeatInterval;
                }
                else
                {
                    numDriftCompensationRepeatInterval.Value = 1; // production
                }
                //Pumping
                numPumpDelay.Value = scanningTemplate.PumpDelay;
                numPumpTime.Value = scanningTemplate.PumpTime;
                int numPumpRepeatIntervalInternal = scanningTemplate.PumpRepeatInterval;
                // Same rule as for the drift interval: a pump repeat interval of 0 is replaced by
                // 1 before it reaches the control.
                if (numPumpRepeatIntervalInternal != 0) // sonst wird break point fired auf Index 0 bei SaveRetrieveXmlData.cs
                {
                    numPumpRepeatInterval.Value = scanningTemplate.PumpRepeatInterval;
                }
                else
                {
                    numPumpRepeatInterval.Value = 1;
                }

                // Values below the control's Minimum are clamped up to Minimum. Assigning them
                // directly to a NumericUpDown would throw ArgumentOutOfRangeException and abort
                // the rest of InitControl.
                if (scanningTemplate.DriftSliceCount >= (double)numDriftCountSlices.Minimum)
                {
                    numDriftCountSlices.Value = scanningTemplate.DriftSliceCount;
                }
                else
                {
                    numDriftCountSlices.Value = numDriftCountSlices.Minimum;
                }
                // Same lower clamp for the drift scan range. The double value is compared against
                // the decimal Minimum cast to double.
                if (scanningTemplate.DriftScanRange >= (double)numDriftScanRange.Minimum)
                {
                    numDriftScanRange.Value = (decimal)scanningTemplate.DriftScanRange;
                }
                else
                {
                    numDriftScanRange.Value = numDriftScanRange.Minimum;
                }

                // fixed --> kann eingestellt werden
                if (canDoCAM)
                {
                    // The CAM and pump checkboxes are loaded only when the capability flags allow
                    // them. Otherwise they keep their designer value, which then drives
                    // EnablePumpControls.
                    chkCAMEnabled.Checked = scanningTemplate.EnableCAM;
                }
                // fixed --> kann eingestellt werden
                if (canDoPump)
                {
                    chkPumpEnabled.Checked = scanningTemplate.EnablePump;
                }
                // pumping controls enable/disable
                EnablePumpControls(chkPumpEnabled.Checked);

                // Only the Individual pattern changes the buttons. For any other pattern the
                // designer defaults stay as they are.
                if (scanningTemplate.AutoFocusPattern == AutoFocusPatternMethod.Individual)
                {
                    btnStandardAFScanFieldPattern.ButtonOn = btnCornerPointAFScanFieldPattern.ButtonOn = btnStandardAFWellPattern.ButtonOn = btnCornerPointAFWellPattern.ButtonOn = false;
                    btnIndividualAFScanFieldPattern.ButtonOn = true;
                    EnableIndividualAFPoints(false);
                }

                numCountLoops.Value = scanningTemplate.ExperimentLoopCount;
                numAFPointDesity.Value = scanningTemplate.AutoFocusScanFieldInterval;
                numAFCountSlices.Value = scanningTemplate.AutoFocusSliceCount;
                numAFScanRange.Value = (decimal)scanningTemplate.AutoFocusScanRange;
                numAFOffset.Value = (decimal)scanningTemplate.AutoFocusDzOffset;
                chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;

                scanningTemplate.ContextType = ECONTEXTTYPE.Show;
                scanningTemplate.EnableContextMenu = true;
                scanningTemplate.ColorInActiveScanField = Color.Gray;
                scanningTemplate.DrawWellOutlineIfSelected = true;
                scanningTemplate.ColorWellOutlineSelected = Color.Lime;
                string totalAssignedFields = scanningTemplate.TotalAssignedJobs.ToString();
                string totalCountOfFields = scanningTemplate.TotalCountOfFields.ToString();
                monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", totalAssignedFields, totalCountOfFields);
                monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;

                // Writes the X start point back from the control. NumericUpDown may have clamped
                // or rounded the value, so the template and the control end up agreeing. Y is not
                // written back this way.
                scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
                // rectangle auch in diesem Draw-Panel fixed bei 0/0er Startbedingungen
                scanningTemplate.AgendaYPosition = 0; // in mtron
                // ensure setting of EnableRubberBand, FlipText, DriftComp, Destination Rectangle and refreshing the scan field extensions must be done after setting of values above!!
                if (scanningTemplate.FlipText == false)
                {
                    btnFlipWellText2.ButtonOn = false;
                    btnFlipWellText.ButtonOn = false;
                }
                else
                {
                    btnFlipWellText2.ButtonOn = true;
                    btnFlipWellText.ButtonOn = true;
                }

                // Rubber band stays enabled on the template while all three toggle buttons start
                // off. The buttons are enabled again after the trigger setup.
                scanningTemplate.EnableRubberBand = true;
                btnEnableRubberBand3.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand3.Enabled = true;
                btnEnableRubberBand2.Enabled = true;
                btnEnableRubberBand.Enabled = true;

                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                // ExperimenTimeDistance is taken as seconds and split into hours, minutes and
                // seconds, e.g. 3725 s gives 1 h, 2 min, 5 s. TimeSpan.Hours drops whole days, so
                // 90000 s shows as 1 h, not 25 h.
                double seconds = Convert.ToDouble(scanningTemplate.ExperimenTimeDistance);
                TimeSpan time = TimeSpan.FromSeconds(seconds);
                numTimeRepeatH.Value = time.Hours;
                numTimeRepeatM.Value = time.Minutes;
                numTimeRepeatS.Value = time.Seconds;

                // Drift Compensation controls enable/disable
                btnSetDriftCompensationPoint.Enabled = scanningTemplate.ShowDriftCompensationFields;
                numDriftCompensationRepeatInterval.Enabled = scanningTemplate.ShowDriftCompensationFields;
                chkEnableDriftCompensation.Checked = scanningTemplate.ShowDriftCompensationFields;
                // The slice and range controls follow the checkbox state just set from
                // ShowDriftCompensationFields. The order matters because the checkbox assignment
                // may also raise its own handler.
                numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
                numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;

                // DzOffset controls enable/disable
                numAFOffset.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;
                btnSetImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnSetFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;

                // trigger
                if (scanningTemplate.TriggerRepeatCycles >= (int)numTriggerRepeatCycles.Minimum && scanningTemplate.TriggerRepeatCycles <= (int)numTriggerRepeatCycles.Maximum)
                {
                    numTriggerRepeatCycles.Value = (decimal)scanningTemplate.TriggerRepeatCycles;
                }
                chkTriggerEnabled.Checked = scanningTemplate.EnableTrigger;
                EnableTriggerControls(chkTriggerEnabled.Checked);

                btnEnableRubberBand.Enabled = true;
                btnEnableRubberBand2.Enabled = true;
                btnEnableRubberBand3.Enabled = true;

                // Slice spacing is scan range divided by slice count, e.g. 20 µm / 40 slices = 0.5
                // µm. A slice count of 0 throws DivideByZeroException for decimal, which is caught
                // below.
                double ddz = Convert.ToDouble(numAFScanRange.Value / numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", ddz);

                SetFreeSpaceOnDriveToMonitor(mediaPath);
                SetEstimatedRunTimeToMonitor();
                
                // fixed --> kann eingestellt werden
                CalibrationNumFieldsToScanningTemplate();
                // for solving center well bug, well spacing must be set in ScanningTemplate!
                scanningTemplate.MatrixComputeScanMatrixFieldPositions(
                    Convert.ToDouble(numStartPtX.Value), 
                    Convert.ToDouble(numStartPtY.Value),
                    Convert.ToDouble(numDistanceFieldX.Value), 
                    Convert.ToDouble(numDistanceFieldY.Value),
                    Convert.ToDouble(numDistanceWellX.Value), 
                    Convert.ToDouble(numDistanceWellY.Value)
                );
                scanningTemplate.EnableControlRedraw = true;
                // Refresh must run after redraw is re-enabled and after the field positions are
                // computed above. Otherwise SetCurrentScanFieldMarkup meets an empty rectangle and
                // throws.
                scanningTemplate.Refresh(); // ganz wichtig, sonst gibts ne schwarze Exception bei SetCurrentScanFieldMarkup, weil rectangle leer ist.
                if (GlobalVariable.SetZUSEModeInApplication == true)
                {
                    scanningTemplate.ZUseMode = 1;
                }
            }
            catch (System.Exception exep)
            {
                // Any failure is logged as a warning and swallowed. The control then stays partly
                // initialised.
                Console.WriteLine(exep);
                scanningTemplate.OnLogDetailsEvent(
                    ELogLevel.Warning,
                    "InitControl",
                    exep,
                    new System.Diagnostics.StackTrace(0, true)
                );
                scanningTemplate.EnableControlRedraw = true;
            }
        }

        /// <summary>
        /// Diese Methode aktualisiert den Monitor mit den aktuellen Daten der abgearbeiteten Prozesse des Experiments.
        /// </summary>
        /// <param name="slideNo">Dieser Parameter bestimmt den Slide der aktuell in Messung ist.</param>
        /// <param name="xWell">Dieser Parameter bestimmt die X-Koordinate der Well, die in Messung ist.</param>
        /// <param name="yWell">Dieser Parameter bestimmt die Y-Koordinate der Well, die in Messung ist.</param>
        /// <param name="xField">Dieser Parameter bestimmt die X-Koordinate des Fields, das in Messung ist.</param>
        /// <param name="yField">Dieser Parameter bestimmt die Y-Koordinate des Fields, das in Messung ist.</param>
        /// <param name="status">Dieser Parameter bestimmt den Status der aktuellen Messung.</param>
        /// <param name="loop">Dieser Parameter bestimmt die Loop-Nummer des aktuellen Experiments.</param>
        /// <param name="totalCountOfFrames">Dieser Parameter bestimmt die Anzahl der absolut zu messenden Bilder.</param>
        /// <param name="countOfFramesAcquired">Dieser Parameter bestimmt die Anzahl der bisher bereits gemessenen Felder
        /// während des Experiments inder akutellen Loop.</param>
        [IsTested, Author("Max Beispiel", Version=2, Date="04.06.2009")]
        public void SetCurrentScanFieldMonitor(
            int slideNo,
            int xWell, 
            int yWell, 
            int xField, 
            int yField, 
            string status, 
            int loop, 
            int totalCountOfFrames, 
            int countOfFramesAcquired
            )
        {
            try
            {
                // The five indexes must lie within Matrix.Data. An invalid index, or any other
                // error, is silently ignored by the empty catch, and the monitor keeps its last
                // values.
                ScanField field = scanningTemplate.Matrix.Data[slideNo][xWell][yWell][xField][yField];
                // The field lookup runs even when monitor updates are disabled. A bad index is
                // therefore swallowed whether or not anything is shown.
                if (monitor.MonitorUpdateEnabled)
                {
                    monitor.ValueScanStatus = status;
                    monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", field.FieldX, field.FieldY);
                    monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", field.WellX, field.WellY);
                    monitor.ValueScanJob = string.Format("{0}", field.JobName);
                    // Field coordinates are stored in metres and shown in µm, e.g. 0.0125 m ×
                    // MeterToMicrons gives 12500 µm when the factor is 1e6.
                    monitor.ValueCurrentXPosition = string.Format("{0} µm", field.FieldXCoordinate * MeterToMicrons);
                    monitor.ValueCurrentYPosition = string.Format("{0} µm", field.FieldYCoordinate * MeterToMicrons);
                    monitor.ValueCurrentZPosition = string.Format("{0} µm", field.FieldZCoordinate * MeterToMicrons);
                    monitor.ValueTotalCountOfImages = string.Format(
                        "{0} / {1}", countOfFramesAcquired, totalCountOfFrames);

                    // The loop bar maximum is read from the form's loop count, not from the
                    // running experiment. Editing the control during a run changes the scale.
                    monitor.LoopStatusBarMaximum = (double)numCountLoops.Value;
                    monitor.LoopStatusBarMinimum = 0;
                    monitor.LoopStatusBarValue = loop;
                    monitor.LoopStatusBarShowPercent = false;

                    monitor.WholeStatusBarMaximum = totalCountOfFrames;
                    monitor.WholeStatusBarMinimum = 0;
                    monitor.WholeStatusBarValue = countOfFramesAcquired;
                    monitor.WholeStatusBarShowPercent = true;

                    SetFreeSpaceOnDriveToMonitor(mediaPath);
                }
            }
            catch { }
        }

        /// <summary>
        /// Mit dem Ereigniss wird die Flux-Stage an die Stelle des Focus-Startpunktes oder zum End-Punkt
        /// zum Experiment in Messung gebracht.
        /// </summary>
        /// <param name="sender">Dieser Parameter repräsentiert die Senderkomponente als Objekt, z.B eine Taste.</param>
        /// <param name="e">Dieser Parameter repräsentiert die Argumente-Klasse ohne weitere Informationen.</param>
        [Author("Max Beispiel", Version = 1, Date="10.08.2009"), IsTested]
        private void OnMoveToMosaicSectionStartOrEndPoint(object sender, EventArgs e)
        {
            // The start and end buttons are kept mutually exclusive: turning one on turns the
            // other off. When both are off nothing changes, so both may be off at once.
            if (btnMoveToMosaicSectionStartPoint.ButtonOn || btnMoveToMosaicSectionEndPoint.ButtonOn)
            {
                // The cast assumes the handler is wired only to EvvaTra buttons. Any other
                // sender throws InvalidCastException.
                EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;
                if (button == btnMoveToMosaicSectionStartPoint)
                {
                    btnMoveToMosaicSectionEndPoint.ButtonOn = !btnMoveToMosaicSectionStartPoint.ButtonOn;
                }
                if (button == btnMoveToMosaicSectionEndPoint)
                {
                    btnMoveToMosaicSectionStartPoint.ButtonOn = !btnMoveToMosaicSectionEndPoint.ButtonOn;
                }
            }
        }

        /// <summary>
        /// Mit diesem Ereigniss wird die Autofokus-Position je nach Einstellung des 
        /// Benutzers geändert. Der Standard Autofokus wird voreingestellt.
        /// </summary>
        /// <param name="sender">Dieser Parameter repräsentiert die aufrufende Komponente, z.B Button.</param>
        /// <param name="e">Dieser Parameter ist die Weiterleitung der Argumenten-Klasse ohne Zusatzinformationen.</param>
        [Author("Max Beispiel", Version = 1, Date="24.05.2009"), IsTested]
        private void OnAutofocusJobSelection(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Mit diesem Ereigniss wird je nach Eingabetaste das Experiment gestartet, stoppt oder pausiert.
        /// </summary>
        /// <param name="sender">Dieser Parameter repräsentiert die Taste, die mit diesem Event verbunden ist.</param>
        /// <param name="e">Dieser Parameter ist die Weiterleitung der Argumente-Klasse ohne weiter Informationen.</param>
        [IsTested, Author("Max Beispiel", Version = 1, Date="29.06.2009")]
        private void OnStartStopPauseCalibration(object sender, EventArgs e)
        {
            // One handler serves three buttons. A sender that matches none of them is ignored.
            EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;
            if (button == btnStartCalibration)
            {
                StartCalibrationScan(button, e);
            }
            if (button == btnStop2)
            {
                StopCalibrationScan(button, e);
            }
            if (button == btnPause2)
            {
                PauseCalibrationScan(button, e);
            }
        }

        /// <summary>
        /// Dieses Ereigniss wird bei einer Änderung in den Kontrollkästchen ausgelöst, wenn der Benutzer das Bild
        /// spiegeln wollte. Dieses Ereigniss synchronisiert alle anderen anderen Kontrollkästchen mit der geänderten
        /// Einstellung, da dieses Ereigniss selbst Zuweisungen an andere Kontrollkästchen vornimmt.
        /// </summary>
        /// <param name="sender">Dieser Parameter repräsentiert das Kontrollkästchen, das für die Paramteränderung verantwortlich ist.</param>
        /// <param name="e">Dieser Parameter ist der Argumentenrahmen aber hier uninteressant.</param>
        [IsTested, Author("Max Beispiel", Version = 1, Date="30.06.2009")]
        private void OnCalibrationValueChanged2(object sender, EventArgs e)
        {
            // Changes made while values are loading are ignored, so filling the form does not push
            // flip settings to every well.
            if (isLoading == true)
            {
                return;
            }

            // Only checkbox senders are expected. A different sender type throws on the cast.
            CheckBox cb = (CheckBox)sender;

            if (cb == chkFlipImage)
            {
                // Applies the flip state to all wells. The first argument is fixed at 0.
                scanningTemplate.MosaicCalibrationFlipImageToAllWells(0, chkFlipImage.Checked);
            }
        }
    }
}
