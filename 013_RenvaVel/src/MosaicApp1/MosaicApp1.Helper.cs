/*
 * Helper half of the mosaic user control. It moves mosaic calibration values between the numeric
 * fields, which hold microns, and the scanning template, which holds meters, converting with
 * MicronsToMeter and MeterToMicrons. Two measured points become a rectangle in mosaic through
 * CalculateRectangleMosaicArea; UpdateGUIElements shows it and CalculateMosaic pushes it to every
 * well of index 0. Both later steps skip unless mosaic.IsValid is set and the scan state is not
 * eScanSeries. Start, stop and pause handlers raise the matching events, then set the template
 * display and button states, while the Enable methods switch groups of controls by a status flag.
 */
using System;
using System.Windows.Forms;
using EvvaTra;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

namespace RenvaVel.MosaicApp1 {
  public partial class MosaicApplication1 : UserControl {

    #region Variables

    #endregion Variables

    #region Application Helper

    /// <summary>
    /// Opens the given help topic through MatrixHelper, passing this control and thisApp so the
    /// helper knows the owner and the application.
    /// </summary>
    [Author("Jan Muster", Version = 1, Date = "07.08.2009")]
    [IsTested]
    public void ShowHelpFileTopic(string helpFileTopic) {
      MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
    }

    /// <summary>
    /// Same as ShowHelpFileTopic but without a topic, leaving the choice of page to MatrixHelper.
    /// </summary>
    [Author("Jan Muster", Version = 1, Date = "07.08.2009")]
    [IsTested]
    public void ShowHelp() {
      MatrixHelper.ShowHelpFileTopic(this, thisApp);
    }

    /// <summary>
    /// Both pause buttons get the same state, so the two views of the pause control never disagree;
    /// the buttons are passed by ref because the helper may replace them.
    /// </summary>
    private void SetPauseStatus(EPauseState ePauseState) {
      MatrixHelper.SetPauseButtonStatus(ref btnPause2, ePauseState);
      MatrixHelper.SetPauseButtonStatus(ref btnPause, ePauseState);
    }

    /// <summary>
    /// Reads every calibration field, converts lengths to meters (rotation stays in field units and
    /// flip is a bool), and hands them to the template in one call for index 0, which applies them
    /// to all wells.
    /// </summary>
    private void CalibrationNumFieldsToScanningTemplate() {
      // im Meter
      double imgHeight = (double)numSingleImgHeight.Value * MicronsToMeter;
      double imgWidth = (double)numSingleImgWidth.Value * MicronsToMeter;

      double imgStartX = (double)numMosaicImgStartX.Value * MicronsToMeter;
      double imgStartY = (double)numMosaicImgStartY.Value * MicronsToMeter;
      double imgEndX = (double)numMosaicImgEndX.Value * MicronsToMeter;
      double imgEndY = (double)numMosaicImgEndY.Value * MicronsToMeter;

      double mosaicImgHeight = (double)numMosaicImgHeight.Value * MicronsToMeter;
      double mosaicImgWidth = (double)numMosaicImgWidth.Value * MicronsToMeter;

      double tileOverlapX = (double)numTileImgOverlapX.Value * MicronsToMeter;
      double tileOverlapY = (double)numTileImgOverlapY.Value * MicronsToMeter;

      double scanRotation = (double)numScanImgRotation.Value;
      bool scanFlip = chkFlipImage.Checked;

      scanningTemplate.MosaicCalibrationDataToAllWells(0, scanRotation, tileOverlapX, tileOverlapY, imgStartX, imgStartY, imgEndX, imgEndY,
                  mosaicImgHeight, mosaicImgWidth, imgHeight, imgWidth, scanFlip);
    }

    /// <summary>
    /// Recomputes derived calibration values from overlap, single image size and mosaic size only,
    /// with the first three arguments fixed at 0. Callers run this last, after start, end or size
    /// values have already been written to the template.
    /// </summary>
    private void MosaicComputeCalibrationValues() {
      // im Meter
      double tileOverlapX = (double)numTileImgOverlapX.Value * MicronsToMeter;
      double tileOverlapY = (double)numTileImgOverlapY.Value * MicronsToMeter;

      double singleImgHeight = (double)numSingleImgHeight.Value * MicronsToMeter;
      double singleImgWidth = (double)numSingleImgWidth.Value * MicronsToMeter;

      double mosaicImgHeight = (double)numMosaicImgHeight.Value * MicronsToMeter;
      double mosaicImgWidth = (double)numMosaicImgWidth.Value * MicronsToMeter;

      scanningTemplate.MosaicComputeCalibrationValues(0, 0, 0, tileOverlapX, tileOverlapY,
              singleImgHeight, singleImgWidth,
              mosaicImgHeight, mosaicImgWidth);
    }

    /// <summary>
    /// Reverse of CalibrationNumFieldsToScanningTemplate: reads one well and fills the fields. Each
    /// value is written only if it lies strictly between the field's Minimum and Maximum, so a
    /// value equal to either bound is dropped and the field keeps its old value. A bad slide or
    /// well index throws inside the try and is only logged.
    /// </summary>
    private void CalibrationDataToNumFields(int slide, int xWell, int yWell) {
      try {
        double tileOverlapX = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapX * MeterToMicrons;
        double tileOverlapY = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapY * MeterToMicrons;

        double singleImgHeight = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageHeight * MeterToMicrons;
        double singleImgWidth = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageWidth * MeterToMicrons;

        double mosaicImgHeight = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageHeight * MeterToMicrons;
        double mosaicImgWidth = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageWidth * MeterToMicrons;

        double mosaicStartPtX = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartX * MeterToMicrons;
        double mosaicStartPtY = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartY * MeterToMicrons;

        double mosaicEndPtX = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndX * MeterToMicrons;
        double mosaicEndPtY = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndY * MeterToMicrons;

        double mosaicScanImgRotation = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicScanImageRotation;
        bool mosaicScanFlipImage = scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicFlipImage;

        // Sizes below 1 micron are treated as unset and skipped; for example a stored height of 0
        // leaves numSingleImgHeight unchanged.
        decimal h = 0.0M;
        if (singleImgHeight >= 1.0) {
          h = (decimal)singleImgHeight;
          if (h < numSingleImgHeight.Maximum && h > numSingleImgHeight.Minimum) {
            numSingleImgHeight.Value = h;
          }
        }

        decimal w = 0.0M;
        if (singleImgWidth >= 1.0) {
          w = (decimal)singleImgWidth;
          if (w < numSingleImgWidth.Maximum && w > numSingleImgWidth.Minimum) {
            numSingleImgWidth.Value = w;
          }
        }

        // Rotation is accepted only within -90 to 90 inclusive before the field's own bounds are
        // checked as well.
        decimal r = 0.0M;
        if (mosaicScanImgRotation >= -90.0 && mosaicScanImgRotation <= 90.0) {
          r = (decimal)mosaicScanImgRotation;
          if (r < numScanImgRotation.Maximum && r > numScanImgRotation.Minimum) {
            numScanImgRotation.Value = r;
          }
        }

        decimal mh = 0.0M;
        if (mosaicImgHeight >= 1.0) {
          mh = (decimal)mosaicImgHeight;
          if (mh < numMosaicImgHeight.Maximum && mh > numMosaicImgHeight.Minimum) {
            numMosaicImgHeight.Value = mh;
          }
        }

        decimal mw = 0.0M;
        if (mosaicImgWidth >= 1.0) {
          mw = (decimal)mosaicImgWidth;
          if (mw < numMosaicImgWidth.Maximum && mw > numMosaicImgWidth.Minimum) {
            numMosaicImgWidth.Value = mw;
          }
        }

        // Overlap and start/end points have no lower cut-off beyond the field bounds, so zero or
        // negative positions are kept if the field allows them.
        decimal tox = (decimal)tileOverlapX;
        if (tox < numTileImgOverlapX.Maximum && tox > numTileImgOverlapX.Minimum) {
          numTileImgOverlapX.Value = tox;
        }
        decimal toy = (decimal)tileOverlapY;
        if (toy < numTileImgOverlapY.Maximum && toy > numTileImgOverlapY.Minimum) {
          numTileImgOverlapY.Value = toy;
        }

        decimal sptx = (decimal)mosaicStartPtX;
        if (sptx < numMosaicImgStartX.Maximum && sptx > numMosaicImgStartX.Minimum) {
          numMosaicImgStartX.Value = sptx;
        }
        decimal spty = (decimal)mosaicStartPtY;
        if (spty < numMosaicImgStartY.Maximum && spty > numMosaicImgStartY.Minimum) {
          numMosaicImgStartY.Value = spty;
        }

        decimal eptx = (decimal)mosaicEndPtX;
        if (eptx < numMosaicImgEndX.Maximum && eptx > numMosaicImgEndX.Minimum) {
          numMosaicImgEndX.Value = eptx;
        }
        decimal epty = (decimal)mosaicEndPtY;
        if (epty < numMosaicImgEndY.Maximum && epty > numMosaicImgEndY.Minimum) {
          numMosaicImgEndY.Value = epty;
        }

        // The flip flag needs no range check and is always copied.
        chkFlipImage.Checked = mosaicScanFlipImage;
      }
      catch (Exception ex) {
        OnLogEvent(ELogLevel.eLogLevelError, "MosaicApp1.CalibrationDataToNumFields -- Error Message = ", ex);
      }
    }

    /// <summary>
    /// Sets the single image size from either a file value in microns or a hardware value in
    /// meters, then reassigns the scan job. A zero width or height, or an unknown unit, returns
    /// before anything changes; negative sizes are not rejected here.
    /// </summary>
    private void SetSingleScanImageSize(double imgWidth, double imgHeight, EUnit unit) {
      try {
        if (unit == EUnit.eUnknown) {
          return;
        }
        if (imgWidth == 0.0) {
          return;
        }
        if (imgHeight == 0.0) {
          return;
        }

        if (unit == EUnit.eMicron) {
          // XML-Datei
          isLoading = true;
          numSingleImgHeight.Value = (decimal)imgHeight;
          isLoading = false;
          numSingleImgWidth.Value = (decimal)imgWidth;
        }

        // Any unit other than eMicron or eMeter writes no field but still reaches
        // AssignScanJobToFields.
        if (unit == EUnit.eMeter) {
          //Hardware
          isLoading = true;
          numSingleImgHeight.Value = (decimal)(imgHeight * MeterToMicrons);
          isLoading = false;
          numSingleImgWidth.Value = (decimal)(imgWidth * MeterToMicrons);
        }

        // A value outside a field's range throws on assignment; the exception is logged and the
        // job assignment is then skipped.
        AssignScanJobToFields();
        isLoading = false;
      }
      catch (Exception ex) {
        OnLogEvent(ELogLevel.eLogLevelError, "MosaicApp1.SetSingleScanImageSize -- Error Message = ", ex);
      }
    }

    /// <summary>
    /// Writes the learned start point to all wells, then reads it back from well [0][0][0] into
    /// both start-point field pairs. The end point is rebuilt from start plus mosaic size, and the
    /// stage start position is updated; X and Y are handled in that same order.
    /// </summary>
    private void SetMosaicStartPoint() {
      try {
        scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)numMosaicImgStartX.Value * MicronsToMeter);
        numStartPtX.Value = (decimal)(scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MeterToMicrons);
        numStartPtX2.Value = (decimal)(scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MeterToMicrons);
        // The X end follows the stage axis sign: start 5000 and width 2000 give end 3000 on a
        // negative axis and 7000 otherwise. Y always adds the height.
        if (scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative) {
          numMosaicImgEndX.Value = numMosaicImgStartX.Value - numMosaicImgWidth.Value;
        }
        else {
          numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
        }
        scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)numMosaicImgEndX.Value * MicronsToMeter);
        // The stage start position is set from the field value as it stands, without a unit
        // conversion.
        scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;

        scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)numMosaicImgStartY.Value * MicronsToMeter);
        numStartPtY.Value = (decimal)(scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MeterToMicrons);
        numStartPtY2.Value = (decimal)(scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MeterToMicrons);
        numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
        scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)numMosaicImgEndY.Value * MicronsToMeter);
        scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;

        MosaicComputeCalibrationValues();
      }
      catch (Exception ex) {
        OnLogEvent(ELogLevel.eLogLevelError, "MosaicApp1.SetSingleScanImageSize -- Error Message = ", ex);
      }
    }

    /// <summary>
    /// Writes the end point to all wells, then keeps the end at least 1 above the start and takes
    /// the mosaic size from their distance. X is handled first, then Y.
    /// </summary>
    private void SetMosaicEndPoint() {
      try {
        scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)numMosaicImgEndX.Value * MicronsToMeter);
        // With start 100 and end 100, start drops to 99, so the width becomes 1. The template end
        // was written before this check, and the changed start is not written back here.
        if (numMosaicImgEndX.Value < numMosaicImgStartX.Value + 1) {
          numMosaicImgStartX.Value -= 1;
        }
        decimal width_imagewindow = System.Math.Abs(numMosaicImgEndX.Value - numMosaicImgStartX.Value);
        // The width field is only updated when the window is at least 1 and updateMosImgWidth
        // allows it; otherwise the old width stays.
        if (width_imagewindow >= 1 && updateMosImgWidth)
          numMosaicImgWidth.Value = width_imagewindow;

        scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)numMosaicImgEndY.Value * MicronsToMeter);
        if (numMosaicImgEndY.Value < numMosaicImgStartY.Value + 1) {
          numMosaicImgStartY.Value -= 1;
        }
        decimal height_imagewindow = System.Math.Abs(numMosaicImgEndY.Value - numMosaicImgStartY.Value);
        if (height_imagewindow >= 1 && updateMosImgHeight)
          numMosaicImgHeight.Value = height_imagewindow;

        MosaicComputeCalibrationValues();
      }
      catch (Exception ex) {
        OnLogEvent(ELogLevel.eLogLevelError, "MosaicApp1.SetSingleScanImageSize -- Error Message = ", ex);
      }
    }

    /// <summary>
    /// Turns the two measured points into an ordered rectangle (start is the smaller corner, end
    /// the larger), its center and area. It then snaps width and height to whole tile steps of
    /// single image size minus overlap. Any exception marks the mosaic invalid, which makes
    /// UpdateGUIElements and CalculateMosaic return early.
    /// </summary>
    public void CalculateRectangleMosaicArea() {
      try {
        if (curScanState == EScanState.eScanSeries) {
          return;
        }

        // Start, end and center are fresh objects each call, so the rectangle stored in mosaic
        // never shares points with a previous result.
        XYPoint start = new XYPoint(0, 0);
        XYPoint end = new XYPoint(0, 0);
        XYPoint center = new XYPoint(0, 0);

        mosaic.Reset();

        double x1 = mosaicMeasPt1.X;
        double y1 = mosaicMeasPt1.Y;
        double x2 = mosaicMeasPt2.X;
        double y2 = mosaicMeasPt2.Y;

        double deltaX = 0;
        double deltaY = 0;
        // Sorting per axis makes the result independent of which point was measured first: points
        // (300,50) and (100,250) give start (100,50), end (300,250) and center (200,150).
        if (x1 > x2) {
          deltaX = x1 - x2;
          start.X = x2;
          end.X = x1;
        }
        else if (x1 <= x2) {
          deltaX = x2 - x1;
          start.X = x1;
          end.X = x2;
        }
        if (y1 > y2) {
          deltaY = y1 - y2;
          start.Y = y2;
          end.Y = y1;
        }
        else if (y1 <= y2) {
          deltaY = y2 - y1;
          start.Y = y1;
          end.Y = y2;
        }
        center.X = 0;
        center.Y = 0;

        if (x1 > x2) {
          center.X = x2 + deltaX / 2;
        }
        else if (x1 <= x2) {
          center.X = x1 + deltaX / 2;
        }
        if (y1 > y2) {
          center.Y = y2 + deltaY / 2;
        }
        else if (y1 <= y2) {
          center.Y = y1 + deltaY / 2;
        }

        // Area is taken before the zero checks, so two points on one line give area 0 while width
        // or height is raised to 1 to keep later divisions and tile counts meaningful.
        double area = deltaX * deltaY;

        if (deltaX == 0) {
          deltaX = 1;
        }
        if (deltaY == 0) {
          deltaY = 1;
        }

        mosaic.RangeStart = start;
        mosaic.RangeEnd = end;
        mosaic.Center = center;
        mosaic.Area = area;
        mosaic.Height = deltaY;
        mosaic.Width = deltaX;
        mosaic.IsValid = true;

        // Tile step is single image size minus overlap, in field units. A step of 0 makes the
        // division infinite or NaN; Convert.ToInt32 then throws, and the catch marks the mosaic
        // invalid.
        double hy = (double)numSingleImgHeight.Value - (double)numTileImgOverlapY.Value;
        double wx = (double)numSingleImgWidth.Value - (double)numTileImgOverlapX.Value;
        double HfieldY = mosaic.Height / hy;
        double LfieldX = mosaic.Width / wx;

        // Convert.ToInt32 rounds to the nearest integer, ties to even. With width 1100, single
        // width 300 and overlap 50, the step is 250, the ratio 4.4 and tileX 4, so the width
        // becomes 1000. Counts are at least 1 even for a tiny rectangle.
        int tileX = System.Convert.ToInt32(Math.Abs(LfieldX));
        int tileY = System.Convert.ToInt32(Math.Abs(HfieldY));

        if (tileY < 1) tileY = 1;
        if (tileX < 1) tileX = 1;

        // The stored size is replaced by whole tiles, so it can be smaller or larger than the
        // measured distance, while RangeStart and RangeEnd keep the measured corners.
        mosaic.Height = hy * tileY;
        mosaic.Width = wx * tileX;

      }
      catch (Exception) {
        mosaic.IsValid = false;
      }
    }

    /// <summary>
    /// Asks the template for the stage position first, then reads CurrentStagePositionXYZ and
    /// converts X and Y with MeterToMicrons; Z is not returned.
    /// </summary>
    public XYPoint GetCurrentStagePosition() {
      scanningTemplate.GetCurrentStagePosition();

      XYPoint position = new XYPoint(0, 0);
      position.X = scanningTemplate.CurrentStagePositionXYZ.XPosition * MeterToMicrons;
      position.Y = scanningTemplate.CurrentStagePositionXYZ.YPosition * MeterToMicrons;

      return position;
    }

    /// <summary>
    /// Shows the computed mosaic in the fields. Both start-point pairs get the rectangle start, and
    /// the field distance is single image size minus overlap, the same step used for tiling. An
    /// exception, such as a value outside a field's range, stops the remaining writes silently.
    /// </summary>
    public void UpdateGUIElements() {
      try {
        if (!mosaic.IsValid) {
          return;
        }
        if (curScanState == EScanState.eScanSeries) {
          return;
        }
        numMosaicImgWidth.Value = (decimal)mosaic.Width;
        numMosaicImgHeight.Value = (decimal)mosaic.Height;

        numStartPtX2.Value = (decimal)mosaic.RangeStart.X;
        numStartPtX.Value = (decimal)mosaic.RangeStart.X;
        numStartPtY2.Value = (decimal)mosaic.RangeStart.Y;
        numStartPtY.Value = (decimal)mosaic.RangeStart.Y;

        numDistanceFieldX.Value = (numSingleImgWidth.Value - numTileImgOverlapX.Value);
        numDistanceFieldY.Value = (numSingleImgHeight.Value - numTileImgOverlapY.Value);
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Pushes the computed rectangle to the template. The first scan field of Data[0][0][0][0][0]
    /// gets the start corner, and start, end, size, overlap, single size and rotation go to all
    /// wells of index 0. Only then are calibration values recomputed, the template refreshed and
    /// the scan job reassigned. Exceptions are swallowed.
    /// </summary>
    public void CalculateMosaic() {
      try {
        if (!mosaic.IsValid) {
          return;
        }

        if (curScanState == EScanState.eScanSeries) {
          return;
        }

        scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = mosaic.RangeStart.X * MicronsToMeter;
        scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = mosaic.RangeStart.Y * MicronsToMeter;

        scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, mosaic.RangeStart.X * MicronsToMeter);
        scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, mosaic.RangeStart.Y * MicronsToMeter);
        scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, mosaic.RangeEnd.X * MicronsToMeter);
        scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, mosaic.RangeEnd.Y * MicronsToMeter);
        scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, mosaic.Height * MicronsToMeter);
        scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, mosaic.Width * MicronsToMeter);
        scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, (double)numTileImgOverlapX.Value * MicronsToMeter);
        scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, (double)numTileImgOverlapY.Value * MicronsToMeter);
        scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, (double)numSingleImgHeight.Value * MicronsToMeter);
        scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, (double)numSingleImgWidth.Value * MicronsToMeter);
        scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, (double)numScanImgRotation.Value);

        // Order matters here: the recompute uses the values just written, and Refresh follows the
        // recompute.
        MosaicComputeCalibrationValues();
        scanningTemplate.Refresh();

        AssignScanJobToFields();
        // In continuous scanning with the third rubber band button on, drawing is switched off and
        // the blinker on once the mosaic is applied.
        if ((btnEnableRubberBand3.ButtonOn) && (curScanState == EScanState.eScanContinuous)) {
          scanningTemplate.EnableRubberBand = false;
          scanningTemplate.BlinkerEnabled = true;
        }
      }
      catch (Exception) {
      }
    }

    /// <summary>
    /// Reassigns the selected scan job to the calibration scan fields, retrying while the template
    /// reports no assigned jobs. Nothing happens when the job list is empty or has no selection, or
    /// when jobs are already assigned.
    /// </summary>
    private void AssignScanJobToFields() {
      int cnt = 0;
      const int maxCnt = 10;
      if (jobListBox.Items.Count != 0 && jobListBox.SelectedItems.Count != 0) {
        // keine Ahnung, warum hier einige Male versucht werden muss, ein paar Jobs in die MosaikView einzufügen.
        while (scanningTemplate.TotalAssignedJobs == 0) {
          // DoEvents lets pending UI messages run between attempts, so the click handler and
          // template can update before the next count check.
          Application.DoEvents();

          scanningTemplate.DeleteAllAssignedJobs();
          scanningTemplate.DeleteScanFieldsForMosaicCalibration();
          scanningTemplate.SelectAllScanFields();
          OnButtonAssignScanJobClick(btnAssignScanJob, new EventArgs());
          // get current scan field postion before change
          scanningTemplate.ScanFieldStageStartPositionX = (double)numStartPtX.Value;
          scanningTemplate.ScanFieldStageStartPositionY = (double)numStartPtY.Value;
          scanningTemplate.WaitFor(500);

          // cnt reaches 11 before cnt > maxCnt holds, so at most 11 attempts run, each with a wait
          // of 500; after that the method returns with possibly no job assigned.
          cnt += 1;
          if (cnt > maxCnt) {
            return;
          }
        }
      }
    }

    /// <summary>
    /// Pause handler for the calibration view: raises the pause event, then copies btnPause2 to
    /// btnPause. Unlike PauseScan, it does not set the pause status.
    /// </summary>
    private void PauseCalibrationScan(EvvaTra.Button.Button btn, EventArgs e) {
      OnButtonPauseScanClick(btn, e);
      btnPause.ButtonOn = btnPause2.ButtonOn;

      // Called for both buttons, which hold the same state after the copy above.
      EnableControlsIfPause(btnPause2.ButtonOn);
      EnableControlsIfPause(btnPause.ButtonOn);

      scanningTemplate.EnableRubberBand = false;
      scanningTemplate.BlinkerEnabled = true;
      // The focus map checkbox is cleared first, so the heat map and LUT bar are switched off with
      // it.
      chkShowFocusMap.Checked = false;
      scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
      scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
    }

    /// <summary>
    /// Raises the calibration start event, then locks series controls and sets the template and
    /// buttons to scanning. The monitor gets the free drive space for mediaPath and a start time
    /// update.
    /// </summary>
    private void StartCalibrationScan(EvvaTra.Button.Button btn, EventArgs e) {
      OnButtonStartCalibrationScanClick(btn, e);
      EnableControlsIfScanSeries(false);

      PrepareTemplateForStartScan(true);
      PrepareButtonsForStartScan(true);

      SetFreeSpaceOnDriveToMonitor(mediaPath);
      SetStartTimeToMonitor(false);
    }

    /// <summary>
    /// Mirror of StartCalibrationScan with every flag reversed; monitor updates are the same.
    /// </summary>
    private void StopCalibrationScan(EvvaTra.Button.Button btn, EventArgs e) {
      OnButtonStopCalibrationScanClick(btn, e);
      EnableControlsIfScanSeries(true);

      PrepareTemplateForStartScan(false);
      PrepareButtonsForStartScan(false);
      SetFreeSpaceOnDriveToMonitor(mediaPath);
      SetStartTimeToMonitor(false);
    }

    /// <summary>
    /// Pause handler for the main view: the copy runs from btnPause to btnPause2, the reverse of
    /// PauseCalibrationScan. The pause status then follows btnPause: on means requested, off means
    /// none.
    /// </summary>
    private void PauseScan(EvvaTra.Button.Button btn, EventArgs e) {
      OnButtonPauseScanClick(btn, e);
      btnPause2.ButtonOn = btnPause.ButtonOn;

      EnableControlsIfPause(btnPause2.ButtonOn);
      EnableControlsIfPause(btnPause.ButtonOn);

      scanningTemplate.EnableRubberBand = false;
      scanningTemplate.BlinkerEnabled = true;
      chkShowFocusMap.Checked = false;
      scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
      scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
      if (!btnPause.ButtonOn) {
        SetPauseStatus(EPauseState.ePauseNone);
      }
      if (btnPause.ButtonOn) {
        SetPauseStatus(EPauseState.ePauseRequested);
      }
    }

    /// <summary>
    /// Selects the first scan field of index 0 and checks that the template is saved before the
    /// start event, so the scan begins from a known field.
    /// </summary>
    private void StartScan(EvvaTra.Button.Button btn, EventArgs e) {
      scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
      CheckScanningTemplateSaved(ref scanningTemplate);
      OnButtonStartScanClick(btn, e);
      EnableControlsIfScanSeries(false);

      PrepareTemplateForStartScan(true);
      PrepareButtonsForStartScan(true);
      SetFreeSpaceOnDriveToMonitor(mediaPath);
      SetStartTimeToMonitor(false);
    }

    private void StopScan(EvvaTra.Button.Button btn, EventArgs e) {
      // Nothing changes unless the user confirms with Yes or OK; any other answer leaves the scan
      // running and the controls as they are.
      DialogResult res = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, btn.Focused);
      {
        if (res == DialogResult.Yes || res == DialogResult.OK) {
          OnButtonStopScanClick(btn, e);
          EnableControlsIfScanSeries(true);

          PrepareTemplateForStartScan(false);
          PrepareButtonsForStartScan(false);
        }
      }
    }

    /// <summary>
    /// status true means scanning: rubber band off, blinker on. The focus map, heat map, LUT bar
    /// and autofocus field mask are switched off in either case.
    /// </summary>
    private void PrepareTemplateForStartScan(bool status) {
      scanningTemplate.EnableRubberBand = !status;
      scanningTemplate.BlinkerEnabled = status;
      chkShowFocusMap.Checked = false;
      scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
      scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
      scanningTemplate.EnableAutoFocusFieldMask = false;
    }

    /// <summary>
    /// Start and rubber band buttons follow status, while focus map, autofocus and both pause
    /// buttons are always reset to off.
    /// </summary>
    private void PrepareButtonsForStartScan(bool status) {
      btnStartCalibration.ButtonOn = status;
      btnStart.ButtonOn = status;
      btnEnableRubberBand.ButtonOn = status;
      btnEnableRubberBand2.ButtonOn = status;
      btnEnableRubberBand3.ButtonOn = status;
      btnCreateFocusMap.ButtonOn = false;
      btnEnableAF2.ButtonOn = false;
      btnEnableAF.ButtonOn = false;
      btnPause2.ButtonOn = false;
      btnPause.ButtonOn = false;
    }

    /// <summary>
    /// status true means idle: start and live buttons are on, pause and stop are off. Calibration
    /// start additionally stays off while the template has no calibration fields.
    /// </summary>
    private void EnablePlayPauseStopAutofocus(bool status) {
      if (scanningTemplate.TotalCountOfCalibrationFields == 0) {
        btnStartCalibration.Enabled = false;
      }
      else {
        btnStartCalibration.Enabled = status;
      }
      btnCreateFocusMap.Enabled = status;
      btnLive3.Enabled = status;
      btnLive2.Enabled = status;
      btnLive.Enabled = status;
      btnStart.Enabled = status;
      btnPause.Enabled = !status;
      btnPause2.Enabled = !status;
      btnStop.Enabled = !status;
      btnStop2.Enabled = !status;
    }

    /// <summary>
    /// Predefined plate and chamber template buttons are enabled or disabled together.
    /// </summary>
    private void EnablePredefinedTemplates(bool status) {
      btnWellPlate1536.Enabled = status;
      btnWellPlate384.Enabled = status;
      btnWellPlate96.Enabled = status;
      btnWellPlate24.Enabled = status;
      btnWellPlate1.Enabled = status;
      btnLabTEK8.Enabled = status;
      btnLabTEK4.Enabled = status;
      btnLabTEK2.Enabled = status;
      btnLabTEK1.Enabled = status;
    }

    /// <summary>
    /// Locks or unlocks all calibration inputs together. For tile overlap, only the mode chosen by
    /// chkEnablePercent is touched; the other fields keep whatever state they had.
    /// </summary>
    private void EnableCalibrationControls(bool status) {
      btnEnableRubberBand3.Enabled = status;
      btnLearnMosaicImgStartPoint.Enabled = status;
      btnLearnMosaicImgEndPoint.Enabled = status;
      btnMoveToMosaicImgStartPoint.Enabled = status;
      btnMoveToMosaicImgEndPoint.Enabled = status;
      btnLearnCurrentXYZ2.Enabled = status;

      numMosaicImgStartX.Enabled = status;
      numMosaicImgStartY.Enabled = status;
      numMosaicImgEndX.Enabled = status;
      numMosaicImgEndY.Enabled = status;
      numMosaicImgHeight.Enabled = status;
      numMosaicImgWidth.Enabled = status;
      numCurrentZPos3.Enabled = status;
      if (chkEnablePercent.Checked) {
        numTileImgOverlapPercent.Enabled = status;
      }
      else {
        numTileImgOverlapX.Enabled = status;
        numTileImgOverlapY.Enabled = status;
      }

      chkEnablePercent.Enabled = status;

      numSingleImgHeight.Enabled = status;
      numSingleImgWidth.Enabled = status;
      numScanImgRotation.Enabled = status;
      chkFlipImage.Enabled = status;
    }

    /// <summary>
    /// The set point button is inverted against status, so it and the density field are never
    /// enabled together by this call.
    /// </summary>
    private void EnableIndividualAFPoints(bool status) {
      btnSetAutofocusPoint.Enabled = !status;
      numAFPointDesity.Enabled = status;
    }

    /// <summary>
    /// Autofocus controls follow status, except the offset and plane buttons. In eScanSeries these
    /// follow status; in eScanContinuous they follow chkDzOffset whatever status is. In any other
    /// state they are left unchanged.
    /// </summary>
    private void EnableAutoFocusControls(bool status) {
      btnTestAutoFocus.Enabled = status;
      comboBoxAFJob.Enabled = status;

      numAFScanRange.Enabled = status;
      numAFCountSlices.Enabled = status;
      numAFPointDesity.Enabled = status;

      btnStandardAFScanFieldPattern.Enabled = status;
      btnCornerPointAFScanFieldPattern.Enabled = status;
      btnStandardAFWellPattern.Enabled = status;
      btnCornerPointAFWellPattern.Enabled = status;
      btnIndividualAFScanFieldPattern.Enabled = status;

      chkAutoStartAfterAF.Enabled = status;
      chkDzOffset.Enabled = status;
      if (curScanState == EScanState.eScanSeries) {
        numAFOffset.Enabled = status;
        btnSetImagePlane.Enabled = status;
        btnSetFocusPlane.Enabled = status;
        btnMoveToImagePlane.Enabled = status;
        btnMoveToFocusPlane.Enabled = status;
      }
      if (curScanState == EScanState.eScanContinuous) {
        numAFOffset.Enabled = chkDzOffset.Checked;
        btnSetImagePlane.Enabled = chkDzOffset.Checked;
        btnSetFocusPlane.Enabled = chkDzOffset.Checked;
        btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
        btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
      }
    }

    /// <summary>
    /// Set all Z to zero stays off in eZFatherPos4D mode regardless of status. The current X and Y
    /// fields are always disabled, so only Z can be edited by hand.
    /// </summary>
    private void EnableManualAdjustment(bool status) {
      btnSetAllZZero.Enabled = (scanningTemplate.ZUseModus == EZUSEMODE.eZFatherPos4D) ? false : status;
      btnSetZCurrentToAll.Enabled = status;
      btnSetZCurrentToWell.Enabled = status;
      btnLearnCurrentXYZ.Enabled = status;

      numCurrentXPos.Enabled = false;
      numCurrentYPos.Enabled = false;
      numCurrentZPos.Enabled = status;
    }

    /// <summary>
    /// The field distance fields are always disabled because UpdateGUIElements fills them from
    /// single image size minus overlap.
    /// </summary>
    private void EnableStartCoordinates(bool status) {
      btnLearnStartPtXY2.Enabled = status;
      btnMoveToStartPtXY2.Enabled = status;
      numStartPtX2.Enabled = status;
      numStartPtY2.Enabled = status;

      btnLearnStartPtXY.Enabled = status;
      btnMoveToStartPtXY.Enabled = status;
      numStartPtX.Enabled = status;
      numStartPtY.Enabled = status;

      btnLearnDistanceWellsXY.Enabled = status;
      btnMoveToWellXY.Enabled = status;
      numDistanceWellX.Enabled = status;
      numDistanceWellY.Enabled = status;
      btnMoveToFieldXY.Enabled = status;
      numDistanceFieldX.Enabled = false;
      numDistanceFieldY.Enabled = false;
    }

    /// <summary>
    /// Field counts are always disabled; only well counts, distances and sizes follow status.
    /// </summary>
    private void EnableTemplateSettings(bool status) {
      numCountWellsX.Enabled = status;
      numCountWellsY.Enabled = status;
      numCountFieldsX.Enabled = false;
      numCountFieldsY.Enabled = false;
      numWellDistanceX.Enabled = status;
      numWellDistanceY.Enabled = status;
      numWellHeight.Enabled = status;
      numWellWidth.Enabled = status;
    }

    /// <summary>
    /// The checkbox follows status; the pump settings are enabled only when status is true and the
    /// pump is checked.
    /// </summary>
    private void EnablePumpControls2(bool status) {
      chkPumpEnabled.Enabled = status;
      if (chkPumpEnabled.Checked) {
        btnSetPumpPoint.Enabled = status;
        numPumpRepeatInterval.Enabled = status;
        numPumpDelay.Enabled = status;
        numPumpTime.Enabled = status;
      }
      else {
        btnSetPumpPoint.Enabled = false;
        numPumpRepeatInterval.Enabled = false;
        numPumpDelay.Enabled = false;
        numPumpTime.Enabled = false;
      }
    }

    /// <summary>
    /// Job assignment controls are enabled or disabled together.
    /// </summary>
    private void EnableAssignButtons(bool status) {
      btnDeleteJobsFromSelection.Enabled = status;
      btnAssignScanJob.Enabled = status;
      jobListBox.Enabled = status;
    }

    /// <summary>
    /// Same pattern as EnablePumpControls2: the checkbox follows status, and the drift settings
    /// need both status and the checkbox.
    /// </summary>
    private void EnableDriftCompGUI(bool status) {
      chkEnableDriftCompensation.Enabled = status;
      if (chkEnableDriftCompensation.Checked) {
        numDriftCompensationRepeatInterval.Enabled = status;
        btnSetDriftCompensationPoint.Enabled = status;
        numDriftCountSlices.Enabled = status;
        numDriftScanRange.Enabled = status;
      }
      else {
        numDriftCompensationRepeatInterval.Enabled = false;
        btnSetDriftCompensationPoint.Enabled = false;
        numDriftCountSlices.Enabled = false;
        numDriftScanRange.Enabled = false;
      }
    }

    /// <summary>
    /// In eScanContinuous the pump settings follow status and the checkbox is ignored. In every
    /// other state status is ignored and the settings follow chkPumpEnabled only.
    /// </summary>
    private void EnablePumpControls(bool status) {
      if (curScanState == EScanState.eScanContinuous) {
        btnSetPumpPoint.Enabled = status;
        numPumpRepeatInterval.Enabled = status;
        numPumpDelay.Enabled = status;
        numPumpTime.Enabled = status;
        return;
      }
      if (chkPumpEnabled.Checked) {
        btnSetPumpPoint.Enabled = true;
        numPumpRepeatInterval.Enabled = true;
        numPumpDelay.Enabled = true;
        numPumpTime.Enabled = true;
      }
      else {
        btnSetPumpPoint.Enabled = false;
        numPumpRepeatInterval.Enabled = false;
        numPumpDelay.Enabled = false;
        numPumpTime.Enabled = false;
      }
    }

    #endregion Application Helper 

  }

}
