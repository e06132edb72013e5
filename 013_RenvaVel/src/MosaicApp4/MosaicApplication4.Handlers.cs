/*
 * Routes value changes from the numeric calibration, experiment and well-layout controls, and
 * clicks on the calibration buttons, into the shared scanning template, then copies derived values
 * back into other numeric controls. Writing a NumericUpDown's Value raises its ValueChanged event
 * again, so the handlers coordinate through shared flags. isLoading and
 * ignoreOnCalibrationValueChanged make such re-entrant calls return early, and updateMosImgWidth
 * and updateMosImgHeight decide whether widths and heights are written back. The four learn-point
 * flags set by the button handler let the calibration handler act on controls that do not have
 * focus. Calibration is applied either to all wells at once or, when individual mosaic sizes are
 * enabled, to the current well given by slide and well indices. Lengths from the controls are
 * multiplied by MicronsToMeter before they reach the template, and template values are multiplied
 * by MeterToMicrons on the way back.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using EvvaTra.Button;
using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;

namespace RenvaVel.MosaicApp4 {
    /// <summary>
    /// Die Ereignisroutinen behandeln die Ereignisse, die der Anwender auslösen kann und von
    /// der Applikation behandelt werden müssen.
    /// 
    /// Jedes Control der Applikation löst Ereignisse aus. Je nach den Anforderungen der
    /// Applikation können sie im Code dieser Datei behandelt werden.
    /// </summary>
    public partial class MosaicApplication4 : UserControl {
        /// <summary>
        /// Handles ValueChanged for the mosaic calibration controls. It finds out which control
        /// sent the event, writes its value into the template for all wells or for the current
        /// well, and keeps the dependent controls consistent: start and end, width and height,
        /// overlap and field distance.
        /// </summary>
        [Author("Jan Beispiel", Version=2, Date="30.06.2009")]
        [IsTested()]
        private void OnCalibrationValueChanged(object sender, EventArgs e) {
            // The protocol entry is written before the early-return checks, so every raised event
            // is logged, including those suppressed by loading or by the guard; the BEGIN and END
            // entries below are written only for events that get through.
            WriteToProtoclolWindow("OnCalibrationValueChanged", "+++");
            // isLoading is held true while code sets control values itself, as in the revert in
            // OnWellDesignValueChanged, so those assignments do not reach the template.
            if (isLoading) {
                return;
            }

            // This flag is raised around the multi-step updates in the per-well branch and in
            // OnExperimentValueChanged. While it is true, values written into other controls still
            // raise this event, but the call returns here, so a single user edit is handled in a
            // single pass.
            if (ignoreOnCalibrationValueChanged) {
                return;
            }

            // The cast assumes the handler is attached only to NumericUpDown controls; any other
            // sender throws InvalidCastException.
            NumericUpDown ctrl      = (NumericUpDown)sender;
            WriteToProtoclolWindow("BEGIN -- OnCalibrationValueChanged", ctrl.Name);

            // Slide and well numbers are lowered by one before they are used as template indices,
            // e.g. SlideNo 1 and curWellX 3 give _slide 0 and _i 2. Only the per-well branch uses
            // these indices.
            int _slide              = this.scanningTemplate.BlinkerField.SlideNo - 1;
            int _i                  = (this.curWellX) - 1;
            int _j                  = (this.curWellY)-1;

            // Unchecked: every value is pushed to all wells, and MosaicComputeCalibrationValues is
            // called with index 0 for slide and both well axes. No guard flag is set in this
            // branch, so values written into other controls re-enter this handler. The cases that
            // require ctrl.Focused skip those re-entries unless the changed control has focus.
            if (this.chkEnableIndividualMosaicSize.Checked == false) {

                // Kalibrierung nur auf Well Ebene

                if (ctrl == numMosaicImgStartX && ctrl.Focused) {
                    // Applies the new start X to every well, then reads the stored value back from
                    // the first well to refresh numStartPtX. numStartPtX therefore shows the value
                    // as the template holds it after the conversion to meters and back.
                    this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(
                        0,
                        (double)this.numMosaicImgStartX.Value * MicronsToMeter);
                    this.numStartPtX.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MeterToMicrons);
                    // Keeps the end at least one unit past the start. With start 100 and end 100,
                    // 100 > 99, so the end becomes 101. The width control is updated only when the
                    // gap is greater than 1, so this example leaves numMosaicImgWidth unchanged.
                    if (this.numMosaicImgStartX.Value > this.numMosaicImgEndX.Value - 1) {
                        this.numMosaicImgEndX.Value++;
                    }
                    decimal _width0 = Math.Abs(this.numMosaicImgEndX.Value - this.numMosaicImgStartX.Value);
                    if (_width0 > 1) {
                        this.numMosaicImgWidth.Value = _width0;
                    }
                }
                if (ctrl == numMosaicImgStartY && ctrl.Focused) {
                    this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(
                        0,
                        (double)this.numMosaicImgStartY.Value * MicronsToMeter);
                    // numStartPtY is refreshed from the first well's stored start Y, in the same
                    // way as X above.
                    this.numStartPtY.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MeterToMicrons);
                    // Same rule for Y: a start edit pushes the end upward when the two meet, and
                    // the height is written back only for gaps greater than 1.
                    if (this.numMosaicImgStartY.Value > this.numMosaicImgEndY.Value - 1) {
                        this.numMosaicImgEndY.Value++;
                    }
                    decimal _height = Math.Abs(this.numMosaicImgEndY.Value - this.numMosaicImgStartY.Value);
                    if (_height > 1) {
                        this.numMosaicImgHeight.Value = _height;
                    }
                }
                if (ctrl == numMosaicImgEndX && ctrl.Focused) {
                    // Moving the end onto or before start + 1 pulls the start down by one instead,
                    // e.g. start 50 and end 50 give start 49. The resulting width of 1 is again
                    // not written back.
                    this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(
                        0,
                        (double)this.numMosaicImgEndX.Value * MicronsToMeter);
                    if (this.numMosaicImgEndX.Value < this.numMosaicImgStartX.Value + 1) {
                        this.numMosaicImgStartX.Value--;
                    }
                    decimal _width1 = Math.Abs(this.numMosaicImgEndX.Value - this.numMosaicImgStartX.Value);
                    if (_width1 > 1) {
                        this.numMosaicImgWidth.Value = _width1;
                    }

                }
                // This case has no ctrl.Focused condition, so it also runs when numMosaicImgEndY
                // is changed from code, for instance by the increment in the start-Y case above.
                if (ctrl == numMosaicImgEndY) {
                    this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(
                        0,
                        (double)this.numMosaicImgEndY.Value * MicronsToMeter);
                    if (this.numMosaicImgEndY.Value < this.numMosaicImgStartY.Value + 1) {
                        this.numMosaicImgStartY.Value--;
                    }
                    decimal _height1 = Math.Abs(this.numMosaicImgEndY.Value - this.numMosaicImgStartY.Value);
                    if (_height1 > 1) {
                        this.numMosaicImgHeight.Value = _height1;
                    }
                }
                if (ctrl == numMosaicImgHeight && ctrl.Focused) {
                    // Height and width edits only store the size and recompute; unlike the
                    // per-well branch, the start and end controls are not adjusted here.
                    this.scanningTemplate.MosaicCalibrationImageHeightToAllWells(
                        0,
                        (double)this.numMosaicImgHeight.Value * MicronsToMeter);
                    this.MosaicComputeCalibrationValues(0, 0, 0);
                }
                if (ctrl == numMosaicImgWidth && ctrl.Focused) {
                    this.scanningTemplate.MosaicCalibrationImageWidthToAllWells(
                        0,
                        (double)this.numMosaicImgWidth.Value * MicronsToMeter);
                    this.MosaicComputeCalibrationValues(0, 0, 0);
                }
                // The overlap cases run whether or not the control has focus, so they also run
                // when the percent calculation below assigns new overlaps. Field distance is image
                // size minus overlap, e.g. width 512 with overlap 51 gives 461.
                if (ctrl == numTileImgOverlapX) {
                    this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(
                        0,
                        (double)this.numTileImgOverlapX.Value * MicronsToMeter);
                    this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
                    this.MosaicComputeCalibrationValues(0, 0, 0);
                }
                if (ctrl == numTileImgOverlapY) {
                    this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(
                        0,
                        (double)this.numTileImgOverlapY.Value * MicronsToMeter);
                    this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;
                    this.MosaicComputeCalibrationValues(0, 0, 0);
                }
                if (ctrl == numSingleImgHeight) {
                    // In percent mode both overlaps are derived from the image sizes: height 512
                    // at 10 % gives 512 / 100 * 10 = 51.2, which rounds to 51. When these
                    // assignments change the overlap controls' values, ValueChanged fires for them
                    // before the single-image height itself is stored.
                    if (this.chkEnablePercent.Checked) {
                        // Rechnerische Ermittlung des %-satzes bei Änderung/Angabe der Pixelwerte
                        Double _height0 = (double)this.numSingleImgHeight.Value;
                        Double _width0 = (double)this.numSingleImgWidth.Value;
                        // Math.Round rounds halves to the nearest even number here, so 50.5
                        // becomes 50 and 51.5 becomes 52.
                        Int32 _overlapY = Convert.ToInt32(Math.Round((_height0 / 100 * (double)this.numTileImgOverlapPercent.Value)));
                        Int32 _overlapX = Convert.ToInt32(Math.Round((_width0 / 100 * (double)this.numTileImgOverlapPercent.Value)));

                        this.numTileImgOverlapX.Value = (decimal)_overlapX;
                        this.numTileImgOverlapY.Value = (decimal)_overlapY;
                    }
                    this.scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(
                        0,
                        (double)this.numSingleImgHeight.Value * MicronsToMeter);
                    this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;
                    this.MosaicComputeCalibrationValues(0, 0, 0);

                }
                // Mirrors the height case: percent mode recomputes both overlaps, then the width
                // is stored for all wells and field distance X is refreshed.
                if (ctrl == numSingleImgWidth) {
                    if (this.chkEnablePercent.Checked) {
                        // Rechnerische Ermittlung des %-satzes bei Änderung/Angabe der Pixelwerte
                        Double _height1 = (double)this.numSingleImgHeight.Value;
                        Double _width1 = (double)this.numSingleImgWidth.Value;
                        Int32 _overlapY = Convert.ToInt32(Math.Round((_height1 / 100 * (double)this.numTileImgOverlapPercent.Value)));
                        Int32 _overlapX = Convert.ToInt32(Math.Round((_width1 / 100 * (double)this.numTileImgOverlapPercent.Value)));

                        this.numTileImgOverlapX.Value = (decimal)_overlapX;
                        this.numTileImgOverlapY.Value = (decimal)_overlapY;
                    }
                    this.scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(
                        0,
                        (double)this.numSingleImgWidth.Value * MicronsToMeter);
                    this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
                    this.MosaicComputeCalibrationValues(0, 0, 0);
                }
                if (ctrl == numScanImgRotation) {
                    // Rotation is passed on without MicronsToMeter scaling, unlike the length
                    // values.
                    this.scanningTemplate.MosaicCalibrationRotationValueToAllWells(
                        0,
                        (double)this.numScanImgRotation.Value);
                }

            } else {
                // Kalibrierung von Field bis Well Ebene

                // FÜLLT: TileImgOverlap XY
                if (ctrl == numTileImgOverlapPercent && ctrl.Focused) {
                    // The guard is raised first so that the overlap assignments below do not run
                    // the overlap-X and overlap-Y cases again; instead, the template is updated
                    // here for all wells with the new overlaps.
                    ignoreOnCalibrationValueChanged = true;

                    // Rechnerische Ermittlung des %-satzes bei Änderung/Angabe der Pixelwerte
                    Double _height = (double)this.numSingleImgHeight.Value;
                    Double _width = (double)this.numSingleImgWidth.Value;
                    // Both overlaps come from the same percentage, e.g. a width of 640 at 15 %
                    // gives 640 / 100 * 15 = 96.
                    Int32 _overlapY = Convert.ToInt32(Math.Round((_height / 100 * (double)this.numTileImgOverlapPercent.Value)));
                    Int32 _overlapX = Convert.ToInt32(Math.Round((_width / 100 * (double)this.numTileImgOverlapPercent.Value)));

                    this.numTileImgOverlapX.Value = (decimal)_overlapX;
                    this.numTileImgOverlapY.Value = (decimal)_overlapY;

                    // Width and height write-backs stay switched off while the overlaps, field
                    // distances, calibration and section recalculation run, and are switched back
                    // on afterwards.
                    this.updateMosImgWidth = false;
                    this.updateMosImgHeight = false;
                    this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(
                        0,
                        (double)this.numTileImgOverlapX.Value * MicronsToMeter);
                    this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(
                        0,
                        (double)this.numTileImgOverlapY.Value * MicronsToMeter);
                    this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
                    this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;
                    // Unlike the all-wells branch, the recompute uses the current slide and well
                    // indices, and MosaicRecalculateAllSections then receives the slide index so
                    // that the slide's sections are recalculated with the new overlap.
                    this.MosaicComputeCalibrationValues(_slide, _i, _j);
                    
                    this.scanningTemplate.MosaicRecalculateAllSections(_slide);
                    this.updateMosImgWidth = true;
                    this.updateMosImgHeight = true;

                    ignoreOnCalibrationValueChanged = false;
                }

                // (1) Kalibrierung (s. Button: > "Set Start Pt")
                if ((ctrl == numMosaicImgStartX && ctrl.Focused) || (ctrl == numMosaicImgStartX && this.onButtonLearnMosaicImgStartPointXCLicked ==true)) {
                    // Runs when the user edits start X, or when the learn-start button has set its
                    // flag and this control's value changes without focus. The start is stored for
                    // the current well, and end X is set to start plus width and stored as well,
                    // e.g. start 1000 and width 2000 give end 3000. The mosaic therefore moves and
                    // keeps its width.
                    ignoreOnCalibrationValueChanged = true;
                    this.scanningTemplate.MosaicCalibrationImageStartXToCurrentWell(
                        (double)this.numMosaicImgStartX.Value * MicronsToMeter);
                    // numStartPtX is read back from the first well, Well[0][0][0], not from the
                    // well at _slide, _i, _j.
                    this.numStartPtX.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MeterToMicrons);
                    this.numMosaicImgEndX.Value = this.numMosaicImgStartX.Value + this.numMosaicImgWidth.Value;
                    this.scanningTemplate.MosaicCalibrationImageEndXToCurrentWell(
                        (double)this.numMosaicImgEndX.Value * MicronsToMeter);
                    // ScanFieldStageStartPositionX receives the micrometre value from numStartPtX,
                    // without MicronsToMeter scaling.
                    this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;
                    MosaicComputeCalibrationValues(_slide, _i, _j);
                    // The learn flag is cleared only here, so it stays set until a matching value
                    // change reaches this case.
                    this.onButtonLearnMosaicImgStartPointXCLicked = false;
                    ignoreOnCalibrationValueChanged = false;
                }
                if ((ctrl == numMosaicImgStartY && ctrl.Focused) || (ctrl == numMosaicImgStartY && this.onButtonLearnMosaicImgStartPointYCLicked == true)) {
                    // Y counterpart of the start-X case: end Y becomes start Y plus height, and
                    // the stage start position Y is taken from numStartPtY.
                    ignoreOnCalibrationValueChanged = true;
                    this.scanningTemplate.MosaicCalibrationImageStartYToCurrentWell(
                        (double)this.numMosaicImgStartY.Value * MicronsToMeter);
                    this.numStartPtY.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MeterToMicrons);
                    this.numMosaicImgEndY.Value = this.numMosaicImgStartY.Value + this.numMosaicImgHeight.Value;
                    this.scanningTemplate.MosaicCalibrationImageEndYToCurrentWell(
                        (double)this.numMosaicImgEndY.Value * MicronsToMeter);
                    this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;
                    MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.onButtonLearnMosaicImgStartPointYCLicked = false;
                    ignoreOnCalibrationValueChanged = false;
                }

                // (2) Kalibrierung (s. Button: > "Set End Pt")
                if ((ctrl == numMosaicImgEndX && ctrl.Focused) || (ctrl == numMosaicImgEndX && this.onButtonLearnMosaicImgEndPointXCLicked == true)) {
                    // End edits keep the start one below the end when they meet, as in the
                    // all-wells branch. The width is written back for a gap of 1 or more, not only
                    // above 1, and only while updateMosImgWidth is true; e.g. start 50 and end 50
                    // give start 49 and width 1.
                    ignoreOnCalibrationValueChanged = true;
                    this.scanningTemplate.MosaicCalibrationImageEndXToCurrentWell(
                        (double)this.numMosaicImgEndX.Value * MicronsToMeter);
                    if (this.numMosaicImgEndX.Value < this.numMosaicImgStartX.Value + 1) {
                        this.numMosaicImgStartX.Value--;
                    }
                    decimal _width2 = Math.Abs(this.numMosaicImgEndX.Value - this.numMosaicImgStartX.Value);
                    if (_width2 >= 1 && this.updateMosImgWidth) {
                        this.numMosaicImgWidth.Value = _width2;
                    }
                    MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.onButtonLearnMosaicImgEndPointXCLicked = false;
                    ignoreOnCalibrationValueChanged = false;
                }

                if ((ctrl == numMosaicImgEndY && ctrl.Focused) || (ctrl == this.numMosaicImgEndY && this.onButtonLearnMosaicImgEndPointYCLicked == true)) {
                    // Y counterpart of the end-X case; the height is written back under the same
                    // conditions, controlled by updateMosImgHeight.
                    ignoreOnCalibrationValueChanged = true;
                    this.scanningTemplate.MosaicCalibrationImageEndYToCurrentWell(
                        (double)this.numMosaicImgEndY.Value * MicronsToMeter);
                    if (this.numMosaicImgEndY.Value < this.numMosaicImgStartY.Value + 1) {
                        this.numMosaicImgStartY.Value--;
                    }
                    decimal _height2 = Math.Abs(this.numMosaicImgEndY.Value - this.numMosaicImgStartY.Value);
                    if (_height2 >= 1 && this.updateMosImgHeight) {
                        this.numMosaicImgHeight.Value = _height2;
                    }
                    MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.onButtonLearnMosaicImgEndPointYCLicked = false;
                    ignoreOnCalibrationValueChanged = false;
                }
                if (ctrl == this.numMosaicImgHeight && ctrl.Focused) {
                    // Editing the height moves the end instead: end Y becomes height plus start Y,
                    // e.g. height 2000 and start 1000 give end 3000. updateMosImgHeight stays
                    // false until the recompute has finished.
                    ignoreOnCalibrationValueChanged = true;
                    this.updateMosImgHeight = false;
                    this.scanningTemplate.MosaicCalibrationImageHeightToWell(
                        _slide,
                        _i, 
                        _j,
                        (double)this.numMosaicImgHeight.Value * MicronsToMeter);
                    decimal _height3 = Math.Abs(this.numMosaicImgHeight.Value + this.numMosaicImgStartY.Value);
                    this.numMosaicImgEndY.Value = _height3;
                    MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.updateMosImgHeight = true;
                    ignoreOnCalibrationValueChanged = false;
                }
                if (ctrl == this.numMosaicImgWidth && ctrl.Focused) {
                    // Width counterpart: end X becomes width plus start X, and the width is stored
                    // for the given slide and well indices.
                    ignoreOnCalibrationValueChanged = true;
                    this.updateMosImgWidth = false;
                    this.scanningTemplate.MosaicCalibrationImageWidthToWell(
                        _slide,
                        _i,
                        _j,
                        (double)this.numMosaicImgWidth.Value * MicronsToMeter);
                    decimal _width3 = Math.Abs(this.numMosaicImgWidth.Value + this.numMosaicImgStartX.Value);
                    this.numMosaicImgEndX.Value = _width3;
                    MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.updateMosImgWidth = true;
                    ignoreOnCalibrationValueChanged = false;
                }

                if (ctrl == this.numTileImgOverlapX && ctrl.Focused) {
                    // Overlap X is still stored for all wells, but the recompute and the section
                    // recalculation use the current slide and well. The wait cursor and Refresh
                    // make the cursor change visible before the longer work. The cursor is set
                    // back after the shared AssignScanJobToFields call at the end of this branch.
                    ignoreOnCalibrationValueChanged = true;
                    this.updateMosImgWidth = false;
                    this.Cursor = Cursors.WaitCursor;
                    this.Refresh();
                    this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(
                        0,
                        (double)this.numTileImgOverlapX.Value * MicronsToMeter);
                    this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
                    this.MosaicComputeCalibrationValues(
                        _slide,
                        _i,
                        _j);
                    this.scanningTemplate.MosaicRecalculateAllSections(_slide);
                    this.updateMosImgWidth = true;
                    ignoreOnCalibrationValueChanged = false;
                }
                if (ctrl == this.numTileImgOverlapY && ctrl.Focused) {
                    // Y counterpart of the overlap-X case, switching off height write-back instead
                    // of width.
                    ignoreOnCalibrationValueChanged = true;
                    this.updateMosImgHeight = false;
                    this.Cursor = Cursors.WaitCursor;
                    this.Refresh();
                    this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(
                        0,
                        (double)this.numTileImgOverlapY.Value * MicronsToMeter);
                    this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;
                    this.MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.scanningTemplate.MosaicRecalculateAllSections(_slide);
                    this.updateMosImgHeight = true;
                    ignoreOnCalibrationValueChanged = false;
                }

                if (ctrl == this.numSingleImgHeight) {
                    // The single-image height case runs with or without focus. In percent mode the
                    // overlaps are recomputed from both sizes before the height is stored.
                    ignoreOnCalibrationValueChanged = true;
                    this.updateMosImgHeight = false;
                    // The overlap assignments in this case are not handled again because the guard
                    // is already set, so the new overlaps are written to the template directly
                    // here.
                    if (this.chkEnablePercent.Checked) {
                        // Rechnerische Ermittlung des %-satzes bei Änderung/Angabe der Pixelwerte
                        Double _height = (double)this.numSingleImgHeight.Value;
                        Double _width = (double)this.numSingleImgWidth.Value;
                        Int32 _overlapY = Convert.ToInt32(Math.Round((_height / 100 * (double)this.numTileImgOverlapPercent.Value)));
                        Int32 _overlapX = Convert.ToInt32(Math.Round((_width / 100 * (double)this.numTileImgOverlapPercent.Value)));

                        this.numTileImgOverlapX.Value = (decimal)_overlapX;
                        this.numTileImgOverlapY.Value = (decimal)_overlapY;
                        this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(
                            0,
                            (double)this.numTileImgOverlapX.Value * MicronsToMeter);
                        this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(
                            0,
                            (double)this.numTileImgOverlapY.Value * MicronsToMeter);
                    }
                    this.Cursor = Cursors.WaitCursor;
                    this.Refresh();
                    // The height is stored only for the current well, while
                    // MosaicRecalculateAllSections afterwards receives the slide index.
                    this.scanningTemplate.MosaicCalibrationSingleImageHeightToCurrentWell(
                        (double)this.numSingleImgHeight.Value * MicronsToMeter);
                    this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;
                    this.MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.scanningTemplate.MosaicRecalculateAllSections(_slide);
                    this.updateMosImgHeight = true;
                    ignoreOnCalibrationValueChanged = false;
                }
                if (ctrl == this.numSingleImgWidth) {
                    // Width counterpart of the single-image-height case; field distance X is
                    // refreshed from the new width and overlap X.
                    ignoreOnCalibrationValueChanged = true;
                    this.updateMosImgWidth = false;
                    if (this.chkEnablePercent.Checked) {
                        // Rechnerische Ermittlung des %-satzes bei Änderung/Angabe der Pixelwerte
                        Double _height = (double)this.numSingleImgHeight.Value;
                        Double _width = (double)this.numSingleImgWidth.Value;
                        Int32 _overlapY = Convert.ToInt32(Math.Round((_height / 100 * (double)this.numTileImgOverlapPercent.Value)));
                        Int32 _overlapX = Convert.ToInt32(Math.Round((_width / 100 * (double)this.numTileImgOverlapPercent.Value)));

                        this.numTileImgOverlapX.Value = (decimal)_overlapX;
                        this.numTileImgOverlapY.Value = (decimal)_overlapY;
                        this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(
                            0,
                            (double)this.numTileImgOverlapX.Value * MicronsToMeter);
                        this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(
                            0,
                            (double)this.numTileImgOverlapY.Value * MicronsToMeter);
                    }
                    this.Cursor = Cursors.WaitCursor;
                    this.Refresh();
                    this.scanningTemplate.MosaicCalibrationSingleImageWidthToCurrentWell(
                        (double)this.numSingleImgWidth.Value * MicronsToMeter);
                    this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
                    this.MosaicComputeCalibrationValues(_slide, _i, _j);
                    this.scanningTemplate.MosaicRecalculateAllSections(_slide);
                    this.updateMosImgWidth = true;
                    ignoreOnCalibrationValueChanged = false;
                }
                if (ctrl == this.numScanImgRotation) {
                    // Rotation is applied to all wells even in per-well mode.
                    this.scanningTemplate.MosaicCalibrationRotationValueToAllWells(
                        0,
                        (double)this.numScanImgRotation.Value);
                }


                // Runs after every value change in per-well mode, whatever the control. It
                // reassigns scan jobs and restores the default cursor that some cases set to
                // waiting.
                this.AssignScanJobToFields();
                this.Cursor = Cursors.Default;
                this.Refresh();
            }

            // Reached only for events that passed the early-return checks, so BEGIN and END
            // entries appear in pairs.
            this.WriteToProtoclolWindow("END -- OnCalibrationValueChanged", ctrl.Name);

        }

        /// <summary>
        /// Dispatches clicks from the calibration buttons; each case also requires that the clicked
        /// button has focus.
        /// </summary>
        [Author("Jan Beispiel", Version=1, Date="29.06.2009")]
        [IsTested()]
        private void OnCalibrationButtonClick(object sender, EventArgs e) {
            // The cast assumes the handler is attached only to the imported button type; clicks
            // from other controls throw InvalidCastException.
            EvvaTra.Button.Button   ctrl = (EvvaTra.Button.Button)sender;
            WriteToProtoclolWindow("BEGIN -- OnCalibrationButtonClick", ctrl.Name);

            if (ctrl == btnLearnMosaicImgStartPoint && ctrl.Focused) {
                // Both the X and Y learn flags are set before the click handler runs. The start-X
                // and start-Y cases of OnCalibrationValueChanged then accept the next value change
                // of those controls, even though the button rather than the numeric control has
                // focus.
                this.onButtonLearnMosaicImgStartPointXCLicked = true;
                this.onButtonLearnMosaicImgStartPointYCLicked = true;
                this.OnButtonLearnMosaicImgStartPointClick(ctrl, e);
            }

            if (ctrl == btnLearnMosaicImgEndPoint && ctrl.Focused) {
                // Same for the end point: the end-X and end-Y cases accept changes without focus
                // while these flags are set.
                this.onButtonLearnMosaicImgEndPointXCLicked = true;
                this.onButtonLearnMosaicImgEndPointYCLicked = true;
                this.OnButtonLearnMosaicImgEndPointClick(ctrl, e);
                
            }

            if (ctrl == btnMoveToMosaicImgStartPoint && ctrl.Focused) {
                this.OnButtonMoveToMosaicImgStartPointClick(ctrl, e);
            }

            if (ctrl == btnMoveToMosaicImgEndPoint && ctrl.Focused) {
                this.OnButtonMoveToMosaicImgEndPointClick(ctrl, e);
            }

            if (ctrl == btnLearnCurrentXYZ2 && ctrl.Focused) {
                // After the current XYZ is learned, the Z value in numCurrentZPos3 (micrometres)
                // is converted to meters and passed to MatrixSetZPositionForAllFieldsInWell. The
                // well is taken from BlinkerField.WellX and WellY rather than from curWellX and
                // curWellY.
                this.OnButtonLearnCurrentXYZClick(ctrl, e);

                double _zPos = ((double)this.numCurrentZPos3.Value) * MicronsToMeter;
                int _x = this.scanningTemplate.BlinkerField.WellX;
                int _y = this.scanningTemplate.BlinkerField.WellY;

                this.scanningTemplate.MatrixSetZPositionForAllFieldsInWell(_x, _y, _zPos);
            }

            this.WriteToProtoclolWindow("END -- OnCalibrationButtonClick", ctrl.Name);
        }

        /// <summary>
        /// Writes experiment settings (trigger, pump, drift, autofocus, start point, distances,
        /// loop count and repeat time) from the sending control into the template. It checks only
        /// ignoreOnCalibrationValueChanged, not isLoading, so values set while loading still reach
        /// the template.
        /// </summary>
        [Author("Jan Beispiel", Version=4, Date="29.09.2009")]
        [IsTested()]
        private void OnExperimentValueChanged(object sender, EventArgs e) {
            NumericUpDown ctrl      = (NumericUpDown)sender;

            if (ignoreOnCalibrationValueChanged) {
                return;
            }

            // Same index shift as in OnCalibrationValueChanged; only the SetStartCoordinateXY
            // calls use these indices.
            int     _slide          = this.scanningTemplate.BlinkerField.SlideNo - 1;
            int _i                  = (this.curWellX) - 1;
            int _j                  = (this.curWellY)-1;

            #region  -- TriggerRepeatCycles, PumpRepeatInterval, DriftRepeatInterval --
            if (ctrl == numTriggerRepeatCycles) {
                // Casting a decimal Value to int truncates toward zero, e.g. 2.7 becomes 2;
                // whole-number spinners are not affected.
                this.scanningTemplate.TriggerRepeatCycles = (int)ctrl.Value;
            }

            if (ctrl == numPumpDelay) {
                this.scanningTemplate.PumpDelay = (int)ctrl.Value;
            }

            if (ctrl == numPumpTime) {
                this.scanningTemplate.PumpTime = (int)ctrl.Value;
            }

            if (ctrl == numPumpRepeatInterval) {
                this.scanningTemplate.PumpRepeatInterval = (int)ctrl.Value;
            }

            if (ctrl == numDriftCountSlices) {
                // The slice distance is recomputed from both drift controls whenever either one
                // changes, and shown with one decimal. The format #0.0 keeps a leading zero, so
                // 12.345 is shown as 12.3 and 0.04 as 0.0.
                this.scanningTemplate.DriftSliceCount = (int)ctrl.Value;
                Double _dz = MatrixHelper.GetSliceDistance(this.numDriftScanRange.Value, this.numDriftCountSlices.Value);
                lbldzDrift.Text = "dz = " + String.Format("{0:#0.0} µm", _dz);
            }

            if (ctrl == numDriftScanRange) {
                // The drift scan range is stored as a double without MicronsToMeter scaling.
                this.scanningTemplate.DriftScanRange = (Double)ctrl.Value;
                Double _dz = MatrixHelper.GetSliceDistance(this.numDriftScanRange.Value, this.numDriftCountSlices.Value);
                lbldzDrift.Text = "dz = " + String.Format("{0:#0.0} µm", _dz);
            }

            if (ctrl == numAFOffset) {
                this.scanningTemplate.AutoFocusDzOffset = (double)ctrl.Value;
            }

            if (ctrl == numDriftCompensationRepeatInterval) {
                this.scanningTemplate.DriftRepeatInterval = (int)ctrl.Value;
            }
            #endregion

            #region  -- StartPointX, StartPointY --

            if (ctrl == numStartPtX && ctrl.Focused) {
                // Start point edits are passed on together as an X/Y pair, and only an edit in the
                // focused control triggers this. While the guard is up, any ValueChanged raised
                // during the call returns early here and in OnCalibrationValueChanged.
                ignoreOnCalibrationValueChanged = true;
                this.SetStartCoordinateXY(
                    _slide,
                    _i,
                    _j,
                    (double)this.numStartPtX.Value,
                    (double)this.numStartPtY.Value);
                ignoreOnCalibrationValueChanged = false;
            }

            if (ctrl == numStartPtY && ctrl.Focused) {
                ignoreOnCalibrationValueChanged = true;
                this.SetStartCoordinateXY(
                    _slide,
                    _i,
                    _j,
                    (double)this.numStartPtX.Value,
                    (double)this.numStartPtY.Value);
                ignoreOnCalibrationValueChanged = false;
            }

            if (ctrl == numStartPtX2 && ctrl.Focused) {
                // The second start-X control updates the first one and the mosaic start X. The end
                // is then placed at start plus width and stored for all wells, so the mosaic moves
                // without being resized, e.g. start 500 and width 2000 give end 2500.
                ignoreOnCalibrationValueChanged = true;
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX2.Value;
                this.numStartPtX.Value = this.numStartPtX2.Value;
                this.numMosaicImgStartX.Value = this.numStartPtX2.Value;
                this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(
                    0,
                    (double)this.numMosaicImgStartX.Value * MicronsToMeter);
                this.numMosaicImgEndX.Value = this.numMosaicImgStartX.Value + this.numMosaicImgWidth.Value;
                this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(
                    0,
                    (double)this.numMosaicImgEndX.Value * MicronsToMeter);
                this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;
                // The parameterless MosaicComputeCalibrationValues overload is used here, unlike
                // the indexed calls in OnCalibrationValueChanged.
                MosaicComputeCalibrationValues();
                ignoreOnCalibrationValueChanged = false;
            }

            if (ctrl == numStartPtY2 && ctrl.Focused) {
                // Y counterpart of the second start-X case: end Y becomes start Y plus height,
                // stored for all wells.
                ignoreOnCalibrationValueChanged = true;
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY2.Value;
                this.numStartPtY.Value = this.numStartPtY2.Value;
                this.numMosaicImgStartY.Value = this.numStartPtY2.Value;
                this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(
                    0,
                    (double)this.numMosaicImgStartY.Value * MicronsToMeter);
                this.numMosaicImgEndY.Value = this.numMosaicImgStartY.Value + this.numMosaicImgHeight.Value;
                this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(
                    0,
                    (double)this.numMosaicImgEndY.Value * MicronsToMeter);
                this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;
                MosaicComputeCalibrationValues();
                ignoreOnCalibrationValueChanged = false;
            }
            #endregion

            // The distance cases have no focus condition and store values without scaling. Field
            // distances computed in the all-wells branch of OnCalibrationValueChanged therefore
            // reach the template through here, while those assigned while the guard is up return
            // early above.
            if (ctrl == numDistanceWellX) {
                scanningTemplate.ScanWellStageDistanceX = (double)ctrl.Value;
            }

            if (ctrl == numDistanceWellY) {
                scanningTemplate.ScanWellStageDistanceY = (double)ctrl.Value;
            }

            if (ctrl == numDistanceFieldX) {
                scanningTemplate.ScanFieldStageDistanceX = (double)ctrl.Value;
            }

            if (ctrl == numDistanceFieldY) {
                scanningTemplate.ScanFieldStageDistanceY = (double)ctrl.Value;
            }

            if (ctrl == numCountLoops) {
                // The loop count updates the monitor's loop bar only when monitor updates are
                // enabled, setting progress back to 0 against the new maximum, and then refreshes
                // the estimated run time.
                scanningTemplate.ExperimentLoopCount = (int)ctrl.Value;
                if (monitor.MonitorUpdateEnabled) { monitor.LoopStatusBarMaximum = (double)ctrl.Value; }
                if (monitor.MonitorUpdateEnabled) { monitor.LoopStatusBarValue = 0; }
                this.SetEstimatedRunTimeToMonitor();
            }

            if (ctrl == numTimeRepeatH || ctrl == numTimeRepeatM || ctrl == numTimeRepeatS) {
                // Any of the three time fields recomputes the total in seconds: 1 h 2 min 3 s
                // gives 3600 + 120 + 3 = 3723. The int cast drops any fraction.
                this.scanningTemplate.ExperimenTimeDistance = (int)(
                    this.numTimeRepeatH.Value * 3600 +
                    this.numTimeRepeatM.Value * 60 +
                    this.numTimeRepeatS.Value);
                this.SetEstimatedRunTimeToMonitor();
            }

            if (ctrl == numAFPointDesity && ctrl.Focused) {
                // The autofocus cases require focus, so value changes made from code leave the
                // template untouched. Range and slice count both refresh the dz label from the two
                // controls.
                this.scanningTemplate.AutoFocusScanFieldInterval = (int)ctrl.Value;
            }
            if (ctrl == numAFScanRange && ctrl.Focused) {
                this.scanningTemplate.AutoFocusScanRange = (Double)ctrl.Value;
                Double _dz = MatrixHelper.GetSliceDistance(this.numAFScanRange.Value, this.numAFCountSlices.Value);
                lbldz.Text = "dz = " + String.Format("{0:#0.0} µm", _dz);
            }
            if (ctrl == numAFCountSlices && ctrl.Focused) {
                this.scanningTemplate.AutoFocusSliceCount = (int)ctrl.Value;
                Double _dz2 = MatrixHelper.GetSliceDistance(this.numAFScanRange.Value, this.numAFCountSlices.Value);
                lbldz.Text = "dz = " + String.Format("{0:#0.0} µm", _dz2);
                
            }

        }

        /// <summary>
        /// Applies plate layout values. Changes to field or well counts must be confirmed in a
        /// dialog, and other dimensions are stored directly. Every call that gets past isLoading
        /// finishes by resetting the rubber band state.
        /// </summary>
        [Author("Jan Beispiel", Version=3, Date="01.06.2009")]
        [IsTested()]
        private void OnWellDesignValueChanged(object sender, EventArgs e) {
            // isLoading also protects the revert below: the assignment that restores the value
            // raises this event again, and that call returns here instead of asking a second time.
            if (isLoading) {
                return;
            }

            NumericUpDown _ctrl = (NumericUpDown)sender;

            // WENN Zahl der Scanfelder geändert wurde, 
            // frage nach, ob Zahl wirklich geändert werden soll
            if (_ctrl == numCountFieldsX) {
                DialogResult _dlgResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
                // Yes or OK accepts the new count; any other result puts the control back to the
                // template's count.
                if (_dlgResult == DialogResult.Yes || _dlgResult == DialogResult.OK) {
                    scanningTemplate.CountOfScanFieldsX = (Int32)_ctrl.Value;
                }
                else {
                    isLoading = true; 
                    _ctrl.Value = scanningTemplate.CountOfScanFieldsX;
                    isLoading = false;
                }
            }
            if (_ctrl == numCountFieldsY) {
                // Y counterpart: the field count Y is confirmed with the same dialog design, or
                // reverted.
                DialogResult _dlgResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged, false);
                if (_dlgResult == DialogResult.Yes || _dlgResult == DialogResult.OK) {
                    scanningTemplate.CountOfScanFieldsY = (Int32)_ctrl.Value;
                }
                else {
                    isLoading = true;
                    _ctrl.Value = scanningTemplate.CountOfScanFieldsY;
                    isLoading = false;
                }
            }

            // WENN Zahl der Wells geändert wurde, 
            // frage nach, ob Zahl wirklich geändert werden soll
            if (_ctrl == numCountWellsX) {
                // Well counts follow the same confirm-or-revert pattern, using the well-count
                // dialog design.
                DialogResult _dlgResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);
                if (_dlgResult == DialogResult.Yes || _dlgResult == DialogResult.OK) {
                    scanningTemplate.CountOfWellsX = (Int32)_ctrl.Value;
                }
                else {
                    isLoading = true;
                    _ctrl.Value = scanningTemplate.CountOfWellsX;
                    isLoading = false;
                }
            }
            if (_ctrl == numCountWellsY) {
                DialogResult _dlgResult = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged, false);
                if (_dlgResult == DialogResult.Yes || _dlgResult == DialogResult.OK) {
                    scanningTemplate.CountOfWellsY = (Int32)_ctrl.Value;
                }
                else {
                    isLoading = true;
                    _ctrl.Value = scanningTemplate.CountOfWellsY;
                    isLoading = false;
                }
            }

            // Wenn anderer Wert geändert wurde, dann
            if (_ctrl == numWellDistanceX) {
                // Distances and fixed well sizes are truncated to whole numbers by the Int32 cast
                // and stored without confirmation.
                scanningTemplate.WellsDistanceX = (Int32)_ctrl.Value;
            }
            if (_ctrl == numWellDistanceY) {
                scanningTemplate.WellsDistanceY = (Int32)_ctrl.Value;
            }
            if (_ctrl == numWellHeight) {
                scanningTemplate.FixHeigthOfWell = (Int32)_ctrl.Value;
            }
            if (_ctrl == numWellWidth) {
                scanningTemplate.FixWidthOfWell = (Int32)_ctrl.Value;
            }

            // Runs for every event that gets past isLoading, including a cancelled count change.
            // Rubber band selection is enabled in the template, and all three rubber band buttons
            // are shown as off but left enabled.
            scanningTemplate.EnableRubberBand = true;
            btnEnableRubberBand3.ButtonOn = false;
            btnEnableRubberBand2.ButtonOn = false;
            btnEnableRubberBand.ButtonOn = false;
            btnEnableRubberBand3.Enabled = true;
            btnEnableRubberBand2.Enabled = true;
            btnEnableRubberBand.Enabled = true;
        }
    }
}
