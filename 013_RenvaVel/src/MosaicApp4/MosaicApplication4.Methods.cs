/*
 * Moves mosaic section geometry between a list view, the numeric input controls and the scanning
 * template. The input controls hold values in microns, while the template and the ScanWell objects
 * stored in list item tags hold meters, so every transfer multiplies by MeterToMicrons or
 * MicronsToMeter. Sections are built into the list from stage or pixel coordinates and later
 * written to one well or to a run of wells. After the template data changes, the calibration
 * values are recomputed from the tile controls and, on the assign path, the scan field positions
 * are rebuilt. The remaining members load system settings, seed default template values, read the
 * stage position and show message boxes or help.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MosaicApp4
{
    public partial class MosaicApplication4 : UserControl
    {
        /// <summary>
        /// Writes each selected list section to successive wells, starting at the given well and
        /// advancing through the template. For each selected item it fills the mosaic controls,
        /// stores the same meter values in the well, recomputes calibration and field positions,
        /// then moves to the next well. Wells are walked along X first and then down Y. For
        /// example, with CountOfWellsX = 3, a section applied at xWell 2 sends the next one to
        /// xWell 0 of the next row. When the last well is filled, the remaining selected items are
        /// skipped.
        /// </summary>
        public void AssignAllSelectedMosaicSection(int slideNo, int xWell, int yWell)
        {
            // Any negative index ends the call before anything is touched, since the indices
            // address the template's well arrays.
            if (slideNo < 0) return;
            if (xWell < 0) return;
            if (yWell < 0) return;
            ScanWell sw = new ScanWell();
            for (int i = 0; i < listOfMosaicSections.Items.Count; i++)
            {
                if (listOfMosaicSections.Items[i].Selected == true)
                {
                    // The Tag must be a ScanWell, as set by AddMosaicSectionDataToList; any other
                    // tag type makes this cast throw.
                    sw = (ScanWell)(this.listOfMosaicSections.Items[i]).Tag;
                    // isLoading stays true while the controls and the well are written. It is
                    // cleared before MosaicComputeCalibrationValues reads those controls back.
                    isLoading = true;
                    // NumericUpDown.Value throws if the converted micron value falls outside the
                    // control's Minimum to Maximum, so section coordinates must fit the control
                    // ranges.
                    this.numMosaicImgStartX.Value = (decimal)sw.MosaicImageStartX * (decimal)MeterToMicrons;
                    this.numMosaicImgStartX.Refresh();
                    this.numMosaicImgStartY.Value = (decimal)sw.MosaicImageStartY * (decimal)MeterToMicrons;
                    this.numMosaicImgStartY.Refresh();
                    this.numMosaicImgEndX.Value = (decimal)sw.MosaicImageEndX * (decimal)MeterToMicrons;
                    this.numMosaicImgEndX.Refresh();
                    this.numMosaicImgEndY.Value = (decimal)sw.MosaicImageEndY * (decimal)MeterToMicrons;
                    this.numMosaicImgEndY.Refresh();
                    this.numMosaicImgWidth.Value = (decimal)sw.MosaicImageWidth * (decimal)MeterToMicrons;
                    this.numMosaicImgWidth.Refresh();
                    this.numMosaicImgHeight.Value = (decimal)sw.MosaicImageHeight * (decimal)MeterToMicrons;
                    this.numMosaicImgHeight.Refresh();
                    // The template receives the meter values from the ScanWell directly, without
                    // passing through the micron controls.
                    this.scanningTemplate.MosaicCalibrationImageStartXToWell(slideNo, xWell, yWell,
                        sw.MosaicImageStartX);
                    this.scanningTemplate.MosaicCalibrationImageStartYToWell(slideNo, xWell, yWell,
                        sw.MosaicImageStartY);
                    this.scanningTemplate.MosaicCalibrationImageEndXToWell(slideNo, xWell, yWell,
                        sw.MosaicImageEndX);
                    this.scanningTemplate.MosaicCalibrationImageEndYToWell(slideNo, xWell, yWell,
                        sw.MosaicImageEndY);
                    this.scanningTemplate.MosaicCalibrationImageHeightToWell(slideNo, xWell, yWell,
                        sw.MosaicImageHeight);
                    this.scanningTemplate.MosaicCalibrationImageWidthToWell(slideNo, xWell, yWell,
                        sw.MosaicImageWidth);
                    isLoading = false;
                    // This call reads the width and height controls just filled above, so it must
                    // come after them.
                    MosaicComputeCalibrationValues(slideNo, xWell, yWell);
                    // Field positions are rebuilt from the start point and the field and well
                    // distance controls after each well, so later wells see the updated matrix.
                    this.scanningTemplate.MatrixComputeScanMatrixFieldPositions(
                        (double)this.numStartPtX.Value,
                        (double)this.numStartPtY.Value,
                        (double)this.numDistanceFieldX.Value,
                        (double)this.numDistanceFieldY.Value,
                        (double)this.numDistanceWellX.Value,
                        (double)this.numDistanceWellY.Value);
                    // Steps to the next well in X, or wraps to column 0 of the next row. Past the
                    // last row it returns, and curWellX, curWellY and the template selection stay
                    // on the last well written.
                    if (xWell + 1 < this.scanningTemplate.CountOfWellsX)
                        xWell++;
                    else
                    {
                        xWell = 0;
                        if (yWell + 1 < this.scanningTemplate.CountOfWellsY)
                            yWell++;
                        else
                            return;
                    }
                    // curWellX and curWellY are one-based, while xWell and yWell are zero-based
                    // template indices.
                    this.curWellX = xWell + 1;
                    this.curWellY = yWell + 1;
                    this.scanningTemplate.SelectWell(xWell, yWell);
                    this.scanningTemplate.Refresh();
                }
            }
        }

        /// <summary>
        /// Writes only the first selected list section to the given well, then recomputes that
        /// well's calibration and the scan field positions. The steps match one pass of
        /// AssignAllSelectedMosaicSection's loop, without advancing to another well.
        /// </summary>
        public void AssignSelectedMosaicSection(int slideNo, int xWell, int yWell)
        {
            if (slideNo < 0) return;
            if (xWell < 0) return;
            if (yWell < 0) return;
            // If no item is selected, sw stays this new ScanWell and its own property values are
            // written to the controls and the well.
            ScanWell sw = new ScanWell();
            for (int i = 0; i < listOfMosaicSections.Items.Count; i++)
            {
                if (listOfMosaicSections.Items[i].Selected == true)
                {
                    sw = (ScanWell)(this.listOfMosaicSections.Items[i]).Tag;
                    // The loop stops at the first selected item, so any further selections are
                    // ignored.
                    break;
                }
            }
            isLoading = true;
            this.numMosaicImgStartX.Value = (decimal)sw.MosaicImageStartX * (decimal)MeterToMicrons;
            this.numMosaicImgStartX.Refresh();
            this.numMosaicImgStartY.Value = (decimal)sw.MosaicImageStartY * (decimal)MeterToMicrons;
            this.numMosaicImgStartY.Refresh();
            this.numMosaicImgEndX.Value = (decimal)sw.MosaicImageEndX * (decimal)MeterToMicrons;
            this.numMosaicImgEndX.Refresh();
            this.numMosaicImgEndY.Value = (decimal)sw.MosaicImageEndY * (decimal)MeterToMicrons;
            this.numMosaicImgEndY.Refresh();
            this.numMosaicImgWidth.Value = (decimal)sw.MosaicImageWidth * (decimal)MeterToMicrons;
            this.numMosaicImgWidth.Refresh();
            this.numMosaicImgHeight.Value = (decimal)sw.MosaicImageHeight * (decimal)MeterToMicrons;
            this.numMosaicImgHeight.Refresh();
            this.scanningTemplate.MosaicCalibrationImageStartXToWell(slideNo, xWell, yWell,
                sw.MosaicImageStartX);
            this.scanningTemplate.MosaicCalibrationImageStartYToWell(slideNo, xWell, yWell,
                sw.MosaicImageStartY);
            this.scanningTemplate.MosaicCalibrationImageEndXToWell(slideNo, xWell, yWell,
                sw.MosaicImageEndX);
            this.scanningTemplate.MosaicCalibrationImageEndYToWell(slideNo, xWell, yWell,
                sw.MosaicImageEndY);
            this.scanningTemplate.MosaicCalibrationImageHeightToWell(slideNo, xWell, yWell,
                sw.MosaicImageHeight);
            this.scanningTemplate.MosaicCalibrationImageWidthToWell(slideNo, xWell, yWell,
                sw.MosaicImageWidth);
            isLoading = false;
            MosaicComputeCalibrationValues(slideNo, xWell, yWell);
            this.scanningTemplate.MatrixComputeScanMatrixFieldPositions((double)this.numStartPtX.Value,
                                                                    (double)this.numStartPtY.Value,
                                                                    (double)this.numDistanceFieldX.Value,
                                                                    (double)this.numDistanceFieldY.Value,
                                                                    (double)this.numDistanceWellX.Value,
                                                                    (double)this.numDistanceWellY.Value);
        }

        /// <summary>
        /// Clears only the list's display items. Data already written to template wells is left as
        /// it is.
        /// </summary>
        public void DeleteMosaicSectionDataList()
        {
            this.listOfMosaicSections.Items.Clear();
        }

        /// <summary>
        /// Turns a rectangle given in pixels into stage coordinates and adds it as the next list
        /// row. Each corner is the stage position plus the pixel offset times the pixel size. For
        /// example, curStagePosX 0.01, pxs 100 and pxSizeX 0.000001 give xs = 0.0101. The result is
        /// passed on as meters, so the stage position and pixel size must already be in meters.
        /// </summary>
        public void AddMosaicSectionDataToList(double pxSizeX, double pxSizeY, 
            double curStagePosX, double curStagePosY, 
            double pxs, double pys, double pxe, double pye)
        {
            // The new row's number is the current item count, so rows are numbered 0, 1, 2 and so
            // on, as long as no rows are removed between adds.
            int i = this.listOfMosaicSections.Items.Count;
            double xs = curStagePosX + pxs * pxSizeX;
            double ys = curStagePosY + pys * pxSizeY;
            double xe = curStagePosX + pxe * pxSizeX;
            double ye = curStagePosY + pye * pxSizeY;
            AddMosaicSectionDataToList(ref this.listOfMosaicSections, i, EUnit.eMeter,
                xs, ys, xe, ye);
        }
        /// <summary>
        /// Adds a rectangle whose corners are already in meters as the next numbered row of
        /// listOfMosaicSections.
        /// </summary>
        public void AddMosaicSectionDataToList(double xs, double ys, double xe, double ye)
        {
            int i = this.listOfMosaicSections.Items.Count;
            AddMosaicSectionDataToList(ref this.listOfMosaicSections, i,
                EUnit.eMeter,
                xs, ys, xe, ye);
        }
        /// <summary>
        /// Builds one list row and its ScanWell tag from two corner points. The row shows the
        /// corners in microns with one decimal, and the tag stores them in meters together with
        /// width and height. Corners are first reordered so that start is never greater than end. A
        /// rectangle with zero width or height, or an unknown unit, adds nothing.
        /// </summary>
        public void AddMosaicSectionDataToList(ref ListView listView, int listItem, EUnit unit, double xs, double ys, double xe, double ye)
        {
            if (unit == EUnit.eUnknown) return;
            // Exact equality is tested, so a rectangle that differs only by a tiny amount is still
            // accepted.
            if (xs == xe) return;
            if (ys == ye) return;
            double xwork;
            double ywork;
            // Swaps so that xs <= xe. For example, xs = 5 and xe = 2 become xs = 2 and xe = 5. The
            // same is done for Y below, so the stored start is the smaller corner.
            if (xe < xs)
            {
                xwork = xe;
                xe = xs;
                xs = xwork;
            }
            if (ye < ys)
            {
                ywork = ye;
                ye = ys;
                ys = ywork;
            }
            // These defaults stay only if the unit is neither eMeter nor eMicron. In that case the
            // row shows "0.0" and the ScanWell coordinates keep their initial values.
            string sxs = "0.0";
            string sys = "0.0";
            string sxe = "0.0";
            string sye = "0.0";
            if (unit == EUnit.eMeter)
            {
                // "{0:#0.0}" always prints at least one integer digit and one decimal, so 3.14159
                // shows as "3.1" and 0.04 as "0.0".
                sxs = String.Format("{0:#0.0}", xs * MeterToMicrons);
                sys = String.Format("{0:#0.0}", ys * MeterToMicrons);
                sxe = String.Format("{0:#0.0}", xe * MeterToMicrons);
                sye = String.Format("{0:#0.0}", ye * MeterToMicrons);
            }
            if (unit == EUnit.eMicron)
            {
                sxs = String.Format("{0:#0.0}", xs);
                sys = String.Format("{0:#0.0}", ys);
                sxe = String.Format("{0:#0.0}", xe);
                sye = String.Format("{0:#0.0}", ye);
            }
            ListViewItem lvi;
            ScanWell sw;
            // Columns are, in order: row number, start X, start Y, end X, end Y. The image index
            // -1 means the row has no image.
            lvi = new ListViewItem(new string[] { listItem.ToString(), sxs, sys, sxe, sye }, -1);
            sw = new ScanWell();
            sw.Item = listItem;
            if (unit == EUnit.eMeter)
            {
                sw.MosaicImageStartX = xs;
                sw.MosaicImageStartY = ys;
                sw.MosaicImageEndX = xe;
                sw.MosaicImageEndY = ye;
            }
            if (unit == EUnit.eMicron)
            {
                sw.MosaicImageStartX = xs * MicronsToMeter;
                sw.MosaicImageStartY = ys * MicronsToMeter;
                sw.MosaicImageEndX = xe * MicronsToMeter;
                sw.MosaicImageEndY = ye * MicronsToMeter;
            }
            // The corners are already ordered, so Math.Abs does not change these differences. For
            // example, start 0.002 and end 0.005 give a width of 0.003.
            sw.MosaicImageWidth = Math.Abs(sw.MosaicImageEndX - sw.MosaicImageStartX);
            sw.MosaicImageHeight = Math.Abs(sw.MosaicImageEndY - sw.MosaicImageStartY);
            lvi.Tag = sw;
            listView.Items.Add(lvi);
        }

        /// <summary>
        /// Copies the stored mosaic rectangle of one well, and the Z of its first field, into the
        /// numeric controls in microns. Each value is applied only if it lies strictly between the
        /// control's Minimum and Maximum. A value outside the range, or equal to a bound, leaves
        /// that control unchanged instead of throwing.
        /// </summary>
        public void SetWellValuesToGUI(int slideNo, int xWell, int yWell)
        {
            // The log entry is written before the index checks, so it also appears for calls that
            // return early.
            WriteToProtoclolWindow("SetWellValuesToGUI", "NONE");
            if (slideNo < 0) return;
            if (xWell < 0) return;
            if (yWell < 0) return;
            this.isLoading = true;
            decimal zsx = (decimal)this.scanningTemplate.Matrix.Well[slideNo][xWell][yWell].MosaicImageStartX * (decimal)MeterToMicrons;
            decimal zsy = (decimal)this.scanningTemplate.Matrix.Well[slideNo][xWell][yWell].MosaicImageStartY * (decimal)MeterToMicrons;
            decimal zex = (decimal)this.scanningTemplate.Matrix.Well[slideNo][xWell][yWell].MosaicImageEndX * (decimal)MeterToMicrons;
            decimal zey = (decimal)this.scanningTemplate.Matrix.Well[slideNo][xWell][yWell].MosaicImageEndY * (decimal)MeterToMicrons;
            decimal zwi = (decimal)this.scanningTemplate.Matrix.Well[slideNo][xWell][yWell].MosaicImageWidth * (decimal)MeterToMicrons;
            decimal zhi = (decimal)this.scanningTemplate.Matrix.Well[slideNo][xWell][yWell].MosaicImageHeight * (decimal)MeterToMicrons;
            // The Z position comes from field [0][0] of the well's data, which is the well's first
            // scan field.
            decimal currZ = (decimal)this.scanningTemplate.Matrix.Data[slideNo][xWell][yWell][0][0].FieldZCoordinate * (decimal)MeterToMicrons;
            if (zsx < this.numMosaicImgStartX.Maximum && zsx > this.numMosaicImgStartX.Minimum)
                this.numMosaicImgStartX.Value = zsx;
            if (zsy < this.numMosaicImgStartY.Maximum && zsy > this.numMosaicImgStartY.Minimum)
                this.numMosaicImgStartY.Value = zsy;
            if (zex < this.numMosaicImgEndX.Maximum && zex > this.numMosaicImgEndX.Minimum)
                this.numMosaicImgEndX.Value = zex;
            if (zey < this.numMosaicImgEndY.Maximum && zey > this.numMosaicImgEndY.Minimum)
                this.numMosaicImgEndY.Value = zey;
            if (zwi < this.numMosaicImgWidth.Maximum && zwi > this.numMosaicImgWidth.Minimum)
                this.numMosaicImgWidth.Value = zwi;
            if (zhi < this.numMosaicImgHeight.Maximum && zhi > this.numMosaicImgHeight.Minimum)
                this.numMosaicImgHeight.Value = zhi;
            if (currZ < this.numCurrentZPos3.Maximum && currZ > this.numCurrentZPos3.Minimum)
                this.numCurrentZPos3.Value = currZ;
            this.isLoading = false;
        }

        #region LoadIndividualSystemData
        /// <summary>
        /// Loads the individual system data file and, if loading reports success, copies the sound
        /// setting and system ID into the template and turns tooltips on or off. Any exception is
        /// caught and ignored, so a failed load leaves the earlier settings in place.
        /// </summary>
        public void LoadIndividualSystemData()
        {
            try
            {
                if (scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile() == true)
                {
                    this.scanningTemplate.EnableSoundprogress = this.scanningTemplate.IndividualSystemData.EnableSoundprogress;
                    this.scanningTemplate.SystemID = this.scanningTemplate.IndividualSystemData.SystemID;
                    this.ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region StartTemplateDesign

        /// <summary>
        /// Sets the template to a single 600 by 400 well with plain styling, then writes default
        /// mosaic calibration values to all wells of slide 0. The defaults, in microns before
        /// conversion to meters, are a 2500 by 1500 mosaic from origin 0,0, a 10 overlap in both
        /// directions and a 140 by 130 single image. Rotation is 0.
        /// </summary>
        private void StartTemplateDesign()
        {
            // Redraw is turned off while the layout properties change and turned back on after the
            // last one.
            scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.FixHeigthOfWell = 400;
            scanningTemplate.FixWidthOfWell = 600;
            scanningTemplate.CountOfWellsX = 1;
            scanningTemplate.CountOfWellsY = 1;
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.eNone;
            scanningTemplate.WellsDistanceX = 2;
            scanningTemplate.WellsDistanceY = 2;
            scanningTemplate.TextFont = new Font("Arial", 12f, FontStyle.Bold);
            scanningTemplate.DrawText = false;
            scanningTemplate.FlipText = false;
            scanningTemplate.EnableDescription = true;
            scanningTemplate.Description = "Wellplate like Basistemplate";
            scanningTemplate.EnableControlRedraw = true;
            isLoading = true;
            // The given width and height equal the end values because the start is 0, for example
            // 2500 - 0 = 2500.
            scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, 
                (double)0.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, 
                (double)0.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, 
                (double)2500.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, 
                (double)1500.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, 
                (double)2500.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, 
                (double)1500.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, 
                (double)10.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, 
                (double)10.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, 
                (double)130.0 * MicronsToMeter);
            scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0,
                (double)140.0 * MicronsToMeter);
            // Rotation is passed with no unit conversion, unlike the length values.
            scanningTemplate.MosaicCalibrationRotationValueToAllWells(0,
                (double)0.0);
            isLoading = false;
        }
        #endregion

        #region GetCurrentStagePosition
        /// <summary>
        /// Reads the current stage position and uses it as the scan start. Field [0][0] of slide 0,
        /// well 0,0 gets the position in meters. The template's stage start position and both pairs
        /// of start point controls get it in microns. A control is updated only if the micron value
        /// lies strictly inside its range.
        /// </summary>
        [Author("Max Example", Version = 1, Date = "23.10.2009")]
        [IsTested]
        public void SetCurrentStagePositionToStartPosition()
        {
            // Get current Stageposition from System
            scanningTemplate.GetCurrentStagePosition();
            EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition sd = scanningTemplate.CurrentStagePositionXYZ;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = sd.XPosition;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = sd.YPosition;
            decimal sx2 = (decimal)(sd.XPosition * MeterToMicrons);
            decimal sy2 = (decimal)(sd.YPosition * MeterToMicrons);
            scanningTemplate.ScanFieldStageStartPositionX = sd.XPosition * MeterToMicrons;
            scanningTemplate.ScanFieldStageStartPositionY = sd.YPosition * MeterToMicrons;
            if (sx2 > this.numStartPtX2.Minimum && sx2 < this.numStartPtX2.Maximum)
                this.numStartPtX2.Value = sx2;
            if (sy2 > this.numStartPtY2.Minimum && sy2 < this.numStartPtY2.Maximum)
                this.numStartPtY2.Value = sy2;
            if (sx2 > this.numStartPtX.Minimum && sx2 < this.numStartPtX.Maximum)
                this.numStartPtX.Value = sx2;
            if (sy2 > this.numStartPtY.Minimum && sy2 < this.numStartPtY.Maximum)
                this.numStartPtY.Value = sy2;
        }
        #endregion

        #region Messages-Functions
        /// <summary>
        /// Shows a message box through MatrixHelper when GlobalVariable.EnableLASAFMsgBoxes is set,
        /// and otherwise through the standard MessageBox owned by this control. When CanDoMsgBox is
        /// false nothing is shown and OK is returned, so callers that wait for OK carry on.
        /// </summary>
        [Author("Max Example", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb,
            MessageBoxIcon mbi)
        {
            if (!CanDoMsgBox) return DialogResult.OK;
            if (GlobalVariable.EnableLASAFMsgBoxes)
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            else
                return MessageBox.Show(this, text, caption, mbb, mbi);
        }
        [IsTested]
        [Author("Max Example",
        Version = 1,
        Date = "02.09.2009")]
        public DialogResult ShowMessageBox(EMsgBoxDesigns mbd)
        {
            // Looks up the text, caption, buttons and icon stored for the given design.
            // GetMsgBoxData is called once per field. The outcome matches the overload above: with
            // CanDoMsgBox false it returns OK without showing anything.
            MsgBoxes msgBoxes = new MsgBoxes();
            string text = msgBoxes.GetMsgBoxData(mbd).Text;
            string caption = msgBoxes.GetMsgBoxData(mbd).Caption;
            MessageBoxButtons mbb = msgBoxes.GetMsgBoxData(mbd).Mbb;
            MessageBoxIcon mbi = msgBoxes.GetMsgBoxData(mbd).Mbi;
            if (GlobalVariable.EnableLASAFMsgBoxes && CanDoMsgBox)
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            else
            {
                if (!CanDoMsgBox) return DialogResult.OK;
                return MessageBox.Show(this, text, caption, mbb, mbi);
            }
        }
        [Author("Max Example",
        Version = 1,
        Date = "05.09.2009")]
        [IsTested]
        public DialogResult ShowMessageBox(EMsgBoxDesigns mbd, bool show)
        {
            // When show is false, Yes is returned without a dialog, so a caller that checks for
            // Yes proceeds as if the user had agreed.
            if (!show) return DialogResult.Yes;
            return ShowMessageBox(mbd);
        }
        [IsTested]
        [Author("Max Example",
        Version = 1,
        Date = "07.08.2009")]
        public void ShowHelpFileTopic(string helpFileTopic)
        {
            // Opens the given help topic through MatrixHelper, with this control and thisApp as
            // context.
            MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
        }
        [IsTested()]
        [Author("Max Example",
        Version = 1,
        Date = "07.08.2009")]
        public void ShowHelp()
        {
            // Opens help with no topic given, through the same MatrixHelper route as
            // ShowHelpFileTopic.
            MatrixHelper.ShowHelpFileTopic(this, thisApp);
        }
        #endregion

        #region SetPauseStatus
        /// <summary>
        /// Both pause buttons get the same state, so the two views of the control always show the
        /// same pause status.
        /// </summary>
        private void SetPauseStatus(EPauseState ePauseState)
        {
            MatrixHelper.SetPauseButtonStatus(ref this.btnPause2, ePauseState);
            MatrixHelper.SetPauseButtonStatus(ref this.btnPause, ePauseState);
        }
        #endregion

        #region SetStartCoordinateXY
        /// <summary>
        /// Sets a new mosaic start point, given in microns, and rebuilds the whole section layout.
        /// End is start plus the current width and height controls, for example start X 1000 with
        /// width 2500 gives end X 3500. Start, end, overlap and single image size are stored in
        /// meters for all wells of slide 0. The field step is the single image size minus overlap,
        /// for example 140 - 10 = 130. Finally MosaicRecalculateAllSections runs for the given
        /// slide.
        /// </summary>
        [Author("Max Example", Version = 1, Date = "23.10.2009")]
        [IsTested]
        public void SetStartCoordinateXY(int slide, int xWell, int yWell, double startXPosition, double startYPosition)
        {
            this.scanningTemplate.ScanFieldStageStartPositionX = startXPosition;
            this.scanningTemplate.ScanFieldStageStartPositionY = startYPosition;
            // These assignments are not range checked, so a start or computed end outside a
            // control's range makes NumericUpDown throw.
            this.numMosaicImgStartX.Value = ((decimal)startXPosition);
            this.numMosaicImgStartY.Value = ((decimal)startYPosition);
            this.numMosaicImgEndX.Value = ((decimal)startXPosition) + this.numMosaicImgWidth.Value;
            this.numMosaicImgEndY.Value = ((decimal)startYPosition) + this.numMosaicImgHeight.Value;
            this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(0,
                startXPosition * MicronsToMeter);
            this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(0,
                startYPosition * MicronsToMeter);
            // The end values are read back from the controls just set, so they match what the user
            // sees.
            this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0,
                (double)this.numMosaicImgEndX.Value * MicronsToMeter);
            this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0,
                (double)this.numMosaicImgEndY.Value * MicronsToMeter);
            this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0,
                (double)this.numTileImgOverlapX.Value * MicronsToMeter);
            this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0,
                (double)this.numTileImgOverlapY.Value * MicronsToMeter);
            this.scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0,
                (double)this.numSingleImgHeight.Value * MicronsToMeter);
            this.scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0,
                (double)this.numSingleImgWidth.Value * MicronsToMeter);
            // Calibration is computed for slide 0, well 0,0 only, from the control values written
            // above.
            MosaicComputeCalibrationValues();
            numDistanceFieldX.Value = numSingleImgWidth.Value - numTileImgOverlapX.Value;
            numDistanceFieldY.Value = numSingleImgHeight.Value - numTileImgOverlapY.Value;
            // The template's field and well distances are given in microns, straight from the
            // controls, unlike the calibration values.
            scanningTemplate.ScanFieldStageDistanceX = (double)numDistanceFieldX.Value;
            scanningTemplate.ScanFieldStageDistanceY = (double)numDistanceFieldY.Value;
            scanningTemplate.ScanWellStageDistanceX = (double)numDistanceWellX.Value;
            scanningTemplate.ScanWellStageDistanceY = (double)numDistanceWellY.Value;
            // This runs last so that it sees every start, end, distance and calibration value set
            // above.
            scanningTemplate.MosaicRecalculateAllSections(slide);
        }
        #endregion

        #region CalibrationValues
        /// <summary>
        /// Recomputes calibration for every well of one slide. Overlap and single image size come
        /// from the controls and are shared by all wells. The mosaic width and height come from
        /// each well's own stored data in meters. Wells are visited row by row, Y outer and X
        /// inner.
        /// </summary>
        private void MosaicComputeCalibrationValuesForAllWells(int slideNo)
        {
            double to = (double)numTileImgOverlapX.Value * MicronsToMeter;
            double to2 = (double)numTileImgOverlapY.Value * MicronsToMeter;
            double sih = (double)numSingleImgHeight.Value * MicronsToMeter;
            double siw = (double)numSingleImgWidth.Value * MicronsToMeter;
            for (int yi = 0; yi < this.scanningTemplate.CountOfWellsY; yi++)
            {
                for (int xi = 0; xi < scanningTemplate.CountOfWellsX; xi++)
                {
                    double mih = this.scanningTemplate.Matrix.Well[slideNo][xi][yi].MosaicImageHeight;
                    double miw = this.scanningTemplate.Matrix.Well[slideNo][xi][yi].MosaicImageWidth;
                    scanningTemplate.MosaicComputeCalibrationValues(slideNo, xi, yi,
                        to, to2, sih, siw, mih, miw);
                }
            }
        }

        /// <summary>
        /// Writes every calibration control to all wells of slide 0 in one call, converting lengths
        /// from microns to meters. Rotation and the flip flag are passed unchanged. The argument
        /// order must match MosaicCalibrationDataToAllWells: rotation, overlaps, start and end
        /// corners, mosaic height and width, single image height and width, then flip.
        /// </summary>
        private void CalibrationNumFieldsToScanningTemplate()
        {
            double wsih = (double)this.numSingleImgHeight.Value * MicronsToMeter;
            double wsiw = (double)numSingleImgWidth.Value * MicronsToMeter;
            double wmisx = (double)numMosaicImgStartX.Value * MicronsToMeter;
            double wmisy = (double)numMosaicImgStartY.Value * MicronsToMeter;
            double wmiex = (double)numMosaicImgEndX.Value * MicronsToMeter;
            double wmiey = (double)numMosaicImgEndY.Value * MicronsToMeter;
            double wmih = (double)numMosaicImgHeight.Value * MicronsToMeter;
            double wmiw = (double)numMosaicImgWidth.Value * MicronsToMeter;
            double wto = (double)numTileImgOverlapX.Value * MicronsToMeter;
            double wto2 = (double)numTileImgOverlapY.Value * MicronsToMeter;
            double wsi = (double)numScanImgRotation.Value;
            bool wfp = chkFlipImage.Checked;
            scanningTemplate.MosaicCalibrationDataToAllWells(0, wsi,wto, wto2, 
                wmisx, wmisy, wmiex, wmiey, wmih, wmiw, 
                wsih, wsiw, wfp);
        }

        /// <summary>
        /// Recomputes calibration only for slide 0, well 0,0, using the mosaic size from the
        /// controls instead of from a stored well.
        /// </summary>
        private void MosaicComputeCalibrationValues()
        {
            double to = (double)numTileImgOverlapX.Value * MicronsToMeter;
            double to2 = (double)numTileImgOverlapY.Value * MicronsToMeter;
            double sih = (double)numSingleImgHeight.Value * MicronsToMeter;
            double siw = (double)numSingleImgWidth.Value * MicronsToMeter;
            double mih = (double)numMosaicImgHeight.Value * MicronsToMeter;
            double miw = (double)numMosaicImgWidth.Value * MicronsToMeter;
            scanningTemplate.MosaicComputeCalibrationValues(0, 0, 0, 
                to, to2, sih, siw, mih, miw);
        }

        /// <summary>
        /// Recomputes calibration for one well from the tile and mosaic size controls, converted to
        /// meters. Callers must set the mosaic width and height controls first, as the assign
        /// methods do.
        /// </summary>
        private void MosaicComputeCalibrationValues(int slideNo, int xWell, int yWell)
        {
            double to = (double)numTileImgOverlapX.Value * MicronsToMeter;
            double to2 = (double)numTileImgOverlapY.Value * MicronsToMeter;
            double sih = (double)numSingleImgHeight.Value * MicronsToMeter;
            double siw = (double)numSingleImgWidth.Value * MicronsToMeter;
            double mih = (double)numMosaicImgHeight.Value * MicronsToMeter;
            double miw = (double)numMosaicImgWidth.Value * MicronsToMeter;
            scanningTemplate.MosaicComputeCalibrationValues(slideNo, xWell, yWell,
                to, to2, sih, siw, mih, miw);
        }

        /// <summary>
        /// Loads one well's stored calibration back into the controls, in microns. Single image and
        /// mosaic sizes are applied only when at least 1 micron, so unset zero sizes keep the
        /// current control values. Rotation is applied only between -90 and 90. Overlaps and
        /// corners are checked only against the control ranges, and the flip box is always set. Any
        /// exception, for example from an out of range well index, is logged through OnLogEvent and
        /// the remaining controls stay as they were.
        /// </summary>
        private void CalibrationDataToNumFields(int slide, int xWell, int yWell)
        {
            try
            {
                double wto = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapX * MeterToMicrons;
                double wto2 = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapY * MeterToMicrons;
                double wsih = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageHeight * MeterToMicrons;
                double wsiw = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageWidth * MeterToMicrons;
                double wmih = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageHeight * MeterToMicrons;
                double wmiw = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageWidth * MeterToMicrons;
                double wmisx = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartX * MeterToMicrons;
                double wmisy = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartY * MeterToMicrons;
                double wmiex = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndX * MeterToMicrons;
                double wmiey = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndY * MeterToMicrons;
                double wsi = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicScanImageRotation;
                bool wfp = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicFlipImage;
                decimal nsih;
                // Besides the size floor, each value must lie strictly inside the control's range.
                // A size equal to Minimum or Maximum is skipped.
                if (wsih >= (double)1.0)
                {
                    nsih = (decimal)wsih;
                    if (nsih < this.numSingleImgHeight.Maximum && nsih > this.numSingleImgHeight.Minimum)
                        this.numSingleImgHeight.Value = nsih;
                }
                decimal nsiw;
                if (wsiw >= (double)1.0)
                {
                    nsiw = (decimal)wsiw;
                    if (nsiw < this.numSingleImgWidth.Maximum && nsiw > this.numSingleImgWidth.Minimum)
                        this.numSingleImgWidth.Value = nsiw;
                }
                decimal nsi;
                // The rotation is compared as stored, without unit conversion, both to the ±90
                // limit and to the control range.
                if (wsi >= (double)-90.0 && wsi <= (double)90.0)
                {
                    nsi = (decimal)wsi;
                    if (nsi < this.numScanImgRotation.Maximum && nsi > this.numScanImgRotation.Minimum)
                        this.numScanImgRotation.Value = nsi;
                }
                decimal nmih;
                if (wmih >= (double)1.0)
                {
                    nmih = (decimal)wmih;
                    if (nmih < this.numMosaicImgHeight.Maximum && nmih > this.numMosaicImgHeight.Minimum)
                        this.numMosaicImgHeight.Value = nmih;
                }
                decimal nmiw;
                if (wmiw >= (double)1.0)
                {
                    nmiw = (decimal)wmiw;
                    if (nmiw < this.numMosaicImgWidth.Maximum && nmiw > this.numMosaicImgWidth.Minimum)
                        this.numMosaicImgWidth.Value = nmiw;
                }
                decimal nto = (decimal)wto;
                if (nto < this.numTileImgOverlapX.Maximum && nto > this.numTileImgOverlapX.Minimum)
                    this.numTileImgOverlapX.Value = nto;
                decimal nto2 = (decimal)wto2;
                if (nto2 < this.numTileImgOverlapY.Maximum && nto2 > this.numTileImgOverlapY.Minimum)
                    this.numTileImgOverlapY.Value = nto2;
                decimal nmisx = (decimal)wmisx;
                if (nmisx < this.numMosaicImgStartX.Maximum && nmisx > this.numMosaicImgStartX.Minimum)
                    this.numMosaicImgStartX.Value = nmisx;
                decimal nmisy = (decimal)wmisy;
                if (nmisy < this.numMosaicImgStartY.Maximum && nmisy > this.numMosaicImgStartY.Minimum)
                    this.numMosaicImgStartY.Value = nmisy;
                decimal nmiex = (decimal)wmiex;
                if (nmiex < this.numMosaicImgEndX.Maximum && nmiex > this.numMosaicImgEndX.Minimum)
                    this.numMosaicImgEndX.Value = nmiex;
                decimal nmiey = (decimal)wmiey;
                if (nmiey < this.numMosaicImgEndY.Maximum && nmiey > this.numMosaicImgEndY.Minimum)
                    this.numMosaicImgEndY.Value = nmiey;
                // The flip flag needs no range check, so it is copied even when every numeric
                // value was skipped.
                this.chkFlipImage.Checked = wfp;
            }
            catch (Exception er)
            {
                OnLogEvent(ELogLevel.Error, "MosaicApp4.CalibrationDataToNumFields -- Error Message = ", er);
            }
        }
        #endregion
    }
}
