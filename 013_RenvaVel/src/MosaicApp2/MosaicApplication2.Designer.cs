using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using XYPoint = EvvaTra.ScanningTemplate.XYPoint;
using Microsoft.Win32;
namespace RenvaVel.MosaicApp2 {
  public partial class MosaicApplication2 : System.Windows.Forms.UserControl {


    [RenvaVel.Common.IsTested()]
    [RenvaVel.Common.Author("Jane Roe", Version = 1, Date = "05.09.2009")]
    public System.Windows.Forms.DialogResult ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns mbd, bool show) {
      if (show == false) return System.Windows.Forms.DialogResult.Yes;
      return ShowMessageBox(mbd);
    }


    [RenvaVel.Common.Author("Jane Roe", Version = 1, Date = "07.08.2009")]
    [RenvaVel.Common.IsTested()]
    public void ShowHelpFileTopic(string helpFileTopic) {
      RenvaVel.Common.MatrixHelper.ShowHelpFileTopic(this, this.thisApp, helpFileTopic);
      return;
    }



    [RenvaVel.Common.Author("Jane Roe", Version = 1, Date = "07.08.2009")]
    [RenvaVel.Common.IsTested()]
    public void ShowHelp() {
      RenvaVel.Common.MatrixHelper.ShowHelpFileTopic(this, this.thisApp);
      return;
    }



    private void SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState ePauseState) {
      RenvaVel.Common.MatrixHelper.SetPauseButtonStatus(ref btnPause2, ePauseState);
      RenvaVel.Common.MatrixHelper.SetPauseButtonStatus(ref btnPause,  ePauseState);
      return;
    }



    private void CalibrationNumFieldsToScanningTemplate() {
      double imgHeight  = double.Parse(this.numSingleImgHeight.Value.ToString()) * this.MicronsToMeter;
      double imgWidth   = double.Parse(this.numSingleImgWidth.Value.ToString()) * this.MicronsToMeter;
      double startX     = double.Parse(this.numMosaicImgStartX.Value.ToString()) * this.MicronsToMeter;
      double startY     = double.Parse(this.numMosaicImgStartY.Value.ToString()) * this.MicronsToMeter;
      double endX       = double.Parse(this.numMosaicImgEndX.Value.ToString()) * this.MicronsToMeter;
      double endY       = double.Parse(this.numMosaicImgEndY.Value.ToString()) * this.MicronsToMeter;
      double MosHeight  = double.Parse(this.numMosaicImgHeight.Value.ToString()) * this.MicronsToMeter;
      double MosWidth   = double.Parse(this.numMosaicImgWidth.Value.ToString()) * this.MicronsToMeter;
      double ImgOverlapX = double.Parse(this.numTileImgOverlapX.Value.ToString()) * this.MicronsToMeter;
      double ImgOverlapY = double.Parse(this.numTileImgOverlapY.Value.ToString()) * this.MicronsToMeter;
      double degree  = double.Parse(this.numScanImgRotation.Value.ToString());
      bool flipImage = this.chkFlipImage.Checked;
      this.scanningTemplate.MosaicCalibrationDataToAllWells(
        (int)0, degree, ImgOverlapX, ImgOverlapY, startX, startY, endX, endY,
        MosHeight, MosWidth, imgHeight, imgWidth,
        flipImage);
      return;
    }



    private void MosaicComputeCalibrationValues() {
      double ImgOverlapX = double.Parse(this.numTileImgOverlapX.Value.ToString()) * this.MicronsToMeter;
      double ImgOverlapY = double.Parse(this.numTileImgOverlapY.Value.ToString()) * this.MicronsToMeter;
      double imgHeight  = double.Parse(this.numSingleImgHeight.Value.ToString()) * this.MicronsToMeter;
      double imgWidth   = double.Parse(this.numSingleImgWidth.Value.ToString()) * this.MicronsToMeter;
      double mosHeight  = double.Parse(this.numMosaicImgHeight.Value.ToString()) * this.MicronsToMeter;
      double mosWidth   = double.Parse(this.numMosaicImgWidth.Value.ToString()) * this.MicronsToMeter;
      this.scanningTemplate.MosaicComputeCalibrationValues(0, 0, 0, ImgOverlapX, ImgOverlapY, imgHeight, imgWidth, mosHeight, mosWidth);
      return;
    }




    private void CalibrationDataToNumFields(int slide, int xWell, int yWell) {
      try {
        double overlapX = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapX * this.MeterToMicrons;
        double overlapY = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapY * this.MeterToMicrons;
        double imgHeight = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageHeight * this.MeterToMicrons;
        double imgWidth = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageWidth * this.MeterToMicrons;
        double mosHeight = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageHeight * this.MeterToMicrons;
        double mosWidth = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageWidth * this.MeterToMicrons;
        double startX = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartX * this.MeterToMicrons;
        double startY = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartY * this.MeterToMicrons;
        double endX = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndX * this.MeterToMicrons;
        double endY = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndY * this.MeterToMicrons;
        double degree = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicScanImageRotation;
        bool flipImage = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicFlipImage;
        decimal tmp;
        if (imgHeight >= 1) {
          tmp = (decimal)imgHeight;
          if (tmp < this.numSingleImgHeight.Maximum && tmp > this.numSingleImgHeight.Minimum) {
            this.numSingleImgHeight.Value = tmp;
          }
        }
        if (imgWidth >= 1) {
          tmp = (decimal)imgWidth;
          if (tmp < this.numSingleImgWidth.Maximum && tmp > this.numSingleImgWidth.Minimum) {
            this.numSingleImgWidth.Value = tmp;
          }
        }
        if (degree >= -90 && degree <= +90) {
          tmp = (decimal)degree;
          if (tmp < this.numScanImgRotation.Maximum && tmp > this.numScanImgRotation.Minimum) {
            this.numScanImgRotation.Value = tmp;
          }
        }
        if (mosHeight >= 1) {
          tmp = (decimal)mosHeight;
          if (tmp < this.numMosaicImgHeight.Maximum && tmp > this.numMosaicImgHeight.Minimum) {
            this.numMosaicImgHeight.Value = tmp;
          }
        }
        if (mosWidth >= 1) {
          tmp = (decimal)mosWidth;
          if (tmp < this.numMosaicImgWidth.Maximum && tmp > this.numMosaicImgWidth.Minimum) {
            this.numMosaicImgWidth.Value = tmp;
          }
        }
        tmp = (decimal)overlapX;
        if (tmp < this.numTileImgOverlapX.Maximum && tmp > this.numTileImgOverlapX.Minimum) {
          this.numTileImgOverlapX.Value = tmp;
        }
        tmp = (decimal)overlapY;
        if (tmp < this.numTileImgOverlapY.Maximum && tmp > this.numTileImgOverlapY.Minimum) {
          this.numTileImgOverlapY.Value = tmp;
        }
        tmp = (decimal)startX;
        if (tmp < this.numMosaicImgStartX.Maximum && tmp > this.numMosaicImgStartX.Minimum) {
          this.numMosaicImgStartX.Value = tmp;
        }
        tmp = (decimal)startY;
        if (tmp < this.numMosaicImgStartY.Maximum && tmp > this.numMosaicImgStartY.Minimum) {
          this.numMosaicImgStartY.Value = tmp;
        }
        tmp = (decimal)endX;
        if (tmp < this.numMosaicImgEndX.Maximum && tmp > this.numMosaicImgEndX.Minimum) {
          this.numMosaicImgEndX.Value = tmp;
        }
        tmp = (decimal)endY;
        if (tmp < this.numMosaicImgEndY.Maximum && tmp > this.numMosaicImgEndY.Minimum) {
          this.numMosaicImgEndY.Value = tmp;
        }
        this.chkFlipImage.Checked = flipImage;
      } catch (Exception Ex) {

        this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "MosaicApp2.CalibrationDataToNumFields -- Error Message = ", Ex);
      }

    }




    private void SetSingleScanImageSize(double imgWidth, double imgHeight, RenvaVel.Common.Enumerations.EUnit unit) {
      try {
        if (unit == RenvaVel.Common.Enumerations.EUnit.eUnknown) return;
        if (imgWidth == 0) return;
        if (imgHeight == 0) return;

        if (unit == RenvaVel.Common.Enumerations.EUnit.eMicron) {
          this.isLoading = true;
          this.numSingleImgHeight.Value = (decimal)imgHeight;
          this.isLoading = false;
          this.numSingleImgWidth.Value = (decimal)imgWidth;
        }
        if (unit == RenvaVel.Common.Enumerations.EUnit.eMeters) {
          this.isLoading = true;
          this.numSingleImgHeight.Value = (decimal)(imgHeight * this.MeterToMicrons);
          this.isLoading = false;
          this.numSingleImgWidth.Value = (decimal)(imgWidth * this.MeterToMicrons);
        }

        this.AssignScanJobToFields();
        this.isLoading = false;
      } catch (Exception Ex) {

        this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "MosaicApp2.SetSingleScanImageSize -- Error Message = ", Ex);
      }
    }


    private void SetMosaicStartPoint() {
      try {
        this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, (double)this.numMosaicImgStartX.Value * MicronsToMeter);
        this.numStartPtX.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MeterToMicrons);
        this.numStartPtX2.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MeterToMicrons);
        if (scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative) {
          numMosaicImgEndX.Value = numMosaicImgStartX.Value - numMosaicImgWidth.Value;
        } else {
          numMosaicImgEndX.Value = numMosaicImgStartX.Value + numMosaicImgWidth.Value;
        }
        this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)this.numMosaicImgEndX.Value * MicronsToMeter);
        this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;

        this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, (double)this.numMosaicImgStartY.Value * MicronsToMeter);
        this.numStartPtY.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MeterToMicrons);
        this.numStartPtY2.Value = (decimal)(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MeterToMicrons);
        this.numMosaicImgEndY.Value = numMosaicImgStartY.Value + numMosaicImgHeight.Value;
        this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)this.numMosaicImgEndY.Value * MicronsToMeter);
        this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;
        this.MosaicComputeCalibrationValues();
      } catch (Exception Ex) {

        this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "MosaicApp2.SetSingleScanImageSize -- Error Message = ", Ex);
      }
    }


    private void SetMosaicEndPoint() {
      try {
        this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, (double)this.numMosaicImgEndX.Value * MicronsToMeter);

        if (this.numMosaicImgEndX.Value < (this.numMosaicImgStartX.Value + 1)) {
          this.numMosaicImgStartX.Value--;
        }
        decimal x = System.Math.Abs(this.numMosaicImgEndX.Value - this.numMosaicImgStartX.Value);
        if (x >= 1 && this.updateMosImgWidth) {
          this.numMosaicImgWidth.Value = x;
        }

        this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, (double)this.numMosaicImgEndY.Value * MicronsToMeter);
        if (this.numMosaicImgEndY.Value < (this.numMosaicImgStartY.Value + 1)) {

          this.numMosaicImgStartY.Value--;
        }
        decimal y = System.Math.Abs(this.numMosaicImgEndY.Value - this.numMosaicImgStartY.Value);
        if (y >= 1 && this.updateMosImgHeight) {
          this.numMosaicImgHeight.Value = y;
        }

        this.MosaicComputeCalibrationValues();
      } catch (Exception Ex) {

        this.OnLogEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "MosaicApp2.SetSingleScanImageSize -- Error Message = ", Ex);
      }
    }


    public void CalculateRectangleMosaicArea() {
      try {
        if (this.curScanState == RenvaVel.Common.Enumerations.EScanState.eScanSeries) return;
        XYPoint rangeStart = new XYPoint(0, 0);
        XYPoint rangeEnd = new XYPoint(0, 0);
        XYPoint rangeCenter = new XYPoint(0, 0);
        this.mosaic.Reset();
        double cX1 = this.mosaicMeasPt1.X;
        double cY1 = this.mosaicMeasPt1.Y;
        double cX2 = this.mosaicMeasPt2.X;
        double cY2 = this.mosaicMeasPt2.Y;
        double deltaX = 0;
        double deltaY = 0;

        if (cX1 > cX2) {
          deltaX = cX1 - cX2;
          rangeStart.X = cX2;
          rangeEnd.X = cX1;
        } else if (cX1 <= cX2) {
          deltaX = cX2 - cX1;
          rangeStart.X = cX1;
          rangeEnd.X = cX2;
        }
        if (cY1 > cY2) {
          deltaY = cY1 - cY2;
          rangeStart.Y = cY2;
          rangeEnd.Y = cY1;
        } else if (cY1 <= cY2) {
          deltaY = cY2 - cY1;
          rangeStart.Y = cY1;
          rangeEnd.Y = cY2;
        }
        rangeCenter.X = 0;
        rangeCenter.Y = 0;

        if (cX1 > cX2) {
          rangeCenter.X = (cX2 + (deltaX / 2));
        } else if (cX1 <= cX2) {
          rangeCenter.X = (cX1 + (deltaX / 2));
        }
        if (cY1 > cY2) {
          rangeCenter.Y = (cY2 + (deltaY / 2));
        } else if (cY1 <= cY2) {
          rangeCenter.Y = (cY1 + (deltaY / 2));
        }
        double area = deltaX * deltaY;
        if (deltaX == 0) deltaX = 1;
        if (deltaY == 0) deltaY = 1;

        this.mosaic.RangeStart = rangeStart;
        this.mosaic.RangeEnd = rangeEnd;
        this.mosaic.Center = rangeCenter;
        this.mosaic.Area = area;
        this.mosaic.Height = deltaY;
        this.mosaic.Width = deltaX;
        this.mosaic.IsValid = true;
        double singleHeight = (double)this.numSingleImgHeight.Value - (double)this.numTileImgOverlapY.Value;
        double singleWidth = (double)this.numSingleImgWidth.Value - (double)this.numTileImgOverlapX.Value;
        double ny = mosaic.Height / singleHeight;
        double nx = mosaic.Width / singleWidth;
        int nx1 = System.Convert.ToInt32(System.Math.Abs(nx));
        int ny1 = System.Convert.ToInt32(System.Math.Abs(ny));
        if (ny1 < 1) ny1 = 1;
        if (nx1 < 1) nx1 = 1;
        this.mosaic.Height = singleHeight * ny1;
        this.mosaic.Width = singleWidth * nx1;
      } catch (Exception) {
        this.mosaic.IsValid = false;
      }
    }


    public XYPoint GetCurrentStagePosition() {
      this.scanningTemplate.GetCurrentStagePosition();
      XYPoint retVal = new XYPoint(0, 0);
      retVal.X = this.scanningTemplate.CurrentStagePositionXYZ.XPosition * MeterToMicrons;
      retVal.Y = this.scanningTemplate.CurrentStagePositionXYZ.YPosition * MeterToMicrons;
      return retVal;
    }



    public void UpdateGUIElements() {
      try {
        if (this.mosaic.IsValid == false) return;

        if (this.curScanState == RenvaVel.Common.Enumerations.EScanState.eScanSeries) return;
        this.numMosaicImgWidth.Value = (decimal)this.mosaic.Width;
        this.numMosaicImgHeight.Value = (decimal)this.mosaic.Height;

        this.numStartPtX2.Value = (decimal)this.mosaic.RangeStart.X;
        this.numStartPtX.Value = (decimal)this.mosaic.RangeStart.X;

        this.numStartPtY2.Value = (decimal)this.mosaic.RangeStart.Y;
        this.numStartPtY.Value = (decimal)this.mosaic.RangeStart.Y;

        this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
        this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;
      } catch (Exception) {
      }
    }


    public void CalculateMosaic() {
      try {
        if (this.mosaic.IsValid == false) return;
        if (this.curScanState == RenvaVel.Common.Enumerations.EScanState.eScanSeries) return;
        this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = (this.mosaic.RangeStart.X * this.MicronsToMeter);
        this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = (this.mosaic.RangeStart.Y * this.MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, this.mosaic.RangeStart.X * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, this.mosaic.RangeStart.Y * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, this.mosaic.RangeEnd.X * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, this.mosaic.RangeEnd.Y * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, this.mosaic.Height * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, this.mosaic.Width * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, (double)this.numTileImgOverlapX.Value * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, (double)this.numTileImgOverlapY.Value * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, (double)this.numSingleImgHeight.Value * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, (double)this.numSingleImgWidth.Value * MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, (double)this.numScanImgRotation.Value);

        this.MosaicComputeCalibrationValues();
        this.scanningTemplate.Refresh();
        this.AssignScanJobToFields();
        if ((this.btnEnableRubberBand3.ButtonOn && this.curScanState == RenvaVel.Common.Enumerations.EScanState.eScanContinuous)) {
          this.scanningTemplate.EnableRubberBand = false;
          this.scanningTemplate.BlinkerEnabled = true;
        }
      } catch (Exception) {
      }
    }


    private void AssignScanJobToFields() {
      int loops = 10;
      int t = 0;
      if (this.jobListBox.Items.Count > 0 && this.jobListBox.SelectedItems.Count > 0) {

        while (this.scanningTemplate.TotalAssignedJobs == 0) {
          System.Windows.Forms.Application.DoEvents();
          this.scanningTemplate.DeleteAllAssignedJobs();
          this.scanningTemplate.DeleteScanFieldsForMosaicCalibration();
          this.scanningTemplate.SelectAllScanFields();
          this.OnButtonAssignScanJobClick(this.btnAssignScanJob, new System.EventArgs());
          this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;
          this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;
          this.scanningTemplate.WaitFor(500);
          t++;
          if (t > loops) return;
        }


      }
    }


    private void PauseCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e) {
      this.OnButtonPauseScanClick(btn, e);
      this.btnPause.ButtonOn = this.btnPause2.ButtonOn;
      this.EnableControlsIfPause(this.btnPause2.ButtonOn);
      this.EnableControlsIfPause(this.btnPause.ButtonOn);
      this.scanningTemplate.EnableRubberBand = false;
      this.scanningTemplate.BlinkerEnabled = true;
      this.chkShowFocusMap.Checked = false;
      this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
      this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;

    }


    private void StartCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e) {
      this.OnButtonStartCalibrationScanClick(btn, e);
      this.EnableControlsIfScanSeries(false);
      this.PrepareTemplateForStartScan(true);
      this.PrepareButtonsForStartScan(true);
      this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
      this.SetStartTimeToMonitor(false);
    }


    private void StopCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e) {
      this.OnButtonStopCalibrationScanClick(btn, e);
      this.EnableControlsIfScanSeries(true);
      this.PrepareTemplateForStartScan(false);
      this.PrepareButtonsForStartScan(false);
      this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
      this.SetStartTimeToMonitor(false);
    }


    private void PauseScan(EvvaTra.Button.Button btn, System.EventArgs e) {
      this.OnButtonPauseScanClick(btn, e);
      this.btnPause2.ButtonOn = this.btnPause.ButtonOn;
      this.EnableControlsIfPause(this.btnPause2.ButtonOn);
      this.EnableControlsIfPause(this.btnPause.ButtonOn);
      this.scanningTemplate.EnableRubberBand = false;
      this.scanningTemplate.BlinkerEnabled = true;
      this.chkShowFocusMap.Checked = false;
      this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
      this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
      if (this.btnPause.ButtonOn == false) SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState.ePauseNone);
      if (this.btnPause.ButtonOn == true) SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState.ePauseRequested);
    }


    private void StartScan(EvvaTra.Button.Button btn, System.EventArgs e) {
      this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
      this.CheckScanningTemplateSaved(ref scanningTemplate);
      this.OnButtonStartScanClick(btn, e);
      this.EnableControlsIfScanSeries(false);
      this.PrepareTemplateForStartScan(true);
      this.PrepareButtonsForStartScan(true);
      this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
      this.SetStartTimeToMonitor(false);
    }


    private void StopScan(EvvaTra.Button.Button btn, System.EventArgs e) {
      DialogResult r = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, btn.Focused);
      if (r == DialogResult.Yes || r == DialogResult.OK) {
        this.OnButtonStopScanClick(btn, e);
        this.EnableControlsIfScanSeries(true);
        this.PrepareTemplateForStartScan(false);
        this.PrepareButtonsForStartScan(false);
      }
    }


    private void PrepareTemplateForStartScan(bool status) {
      this.scanningTemplate.EnableRubberBand = !status;
      this.scanningTemplate.BlinkerEnabled = status;
      this.chkShowFocusMap.Checked = false;
      this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
      this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
      this.scanningTemplate.EnableAutoFocusFieldMask = false;
    }


    private void PrepareButtonsForStartScan(bool status) {
      this.btnStartCalibration.ButtonOn = status;
      this.btnStart.ButtonOn = status;
      this.btnEnableRubberBand.ButtonOn = status;
      this.btnEnableRubberBand2.ButtonOn = status;
      this.btnEnableRubberBand3.ButtonOn = status;
      this.btnCreateFocusMap.ButtonOn = false;

      this.btnEnableAF2.ButtonOn = false;
      this.btnEnableAF.ButtonOn = false;
      this.btnPause2.ButtonOn = false;
      this.btnPause.ButtonOn = false;
    }


    private void EnablePlayPauseStopAutofocus(bool status) {
      if (this.scanningTemplate.TotalCountOfCalibrationFields == 0) {
        this.btnStartCalibration.Enabled = false;
      }
      else {
        this.btnStartCalibration.Enabled = status;
      }
      this.btnCreateFocusMap.Enabled = status;
      this.btnLive3.Enabled = status;
      this.btnLive2.Enabled = status;
      this.btnLive.Enabled = status;
      this.btnStart.Enabled = status;
      this.btnPause.Enabled = !status;
      this.btnPause2.Enabled = !status;
      this.btnStop.Enabled = !status;
      this.btnStop2.Enabled = !status;
    }


    private void EnablePredefinedTemplates(bool status) {
      this.btnWellPlate1.Enabled = status;
      this.btnLabTEK1.Enabled = status;
    }


    private void EnableCalibrationControls(bool status) {
      this.btnEnableRubberBand3.Enabled = status;
      this.btnLearnMosaicImgStartPoint.Enabled = status;
      this.btnLearnMosaicImgEndPoint.Enabled = status;
      this.btnMoveToMosaicImgStartPoint.Enabled = status;
      this.btnMoveToMosaicImgEndPoint.Enabled = status;
      this.btnLearnCurrentXYZ2.Enabled = status;
      this.numMosaicImgStartX.Enabled = status;
      this.numMosaicImgStartY.Enabled = status;
      this.numMosaicImgEndX.Enabled = status;
      this.numMosaicImgEndY.Enabled = status;
      this.numMosaicImgHeight.Enabled = status;
      this.numMosaicImgWidth.Enabled = status;
      this.numCurrentZPos3.Enabled = status;
      if (this.chkEnablePercent.Checked) {
        this.numTileImgOverlapPercent.Enabled = status;
      }
      else {
        this.numTileImgOverlapX.Enabled = status;
        this.numTileImgOverlapY.Enabled = status;
      }
      this.chkEnablePercent.Enabled = status;
      this.numSingleImgHeight.Enabled = status;
      this.numSingleImgWidth.Enabled = status;
      this.numScanImgRotation.Enabled = status;
      this.chkFlipImage.Enabled = status;
    }


    private void EnableIndividualAFPoints(bool status) {
      this.btnSetAutofocusPoint.Enabled = !status;
      this.numAFPointDesity.Enabled = status;
    }


    private void EnableMosaicFinePosition(bool status) {
      this.btnSetMosaicPosition.Enabled = status;
      this.numCurrentXPos.Enabled = status;
      this.numCurrentYPos.Enabled = status;
      this.numCurrentZPos.Enabled = status;
    }




    private void EnableAutoFocusControls(bool status) {

      this.btnTestAutoFocus.Enabled = status;
      this.comboBoxAFJob.Enabled = status;
      this.numAFScanRange.Enabled = status;
      this.numAFCountSlices.Enabled = status;
      this.numAFPointDesity.Enabled = status;
      this.btnStandardAFScanFieldPattern.Enabled = status;
      this.btnCornerPointAFScanFieldPattern.Enabled = status;
      this.btnIndividualAFScanFieldPattern.Enabled = status;
      this.chkAutoStartAfterAF.Enabled = status;
      this.chkDzOffset.Enabled = status;
      if (this.curScanState == RenvaVel.Common.Enumerations.EScanState.eScanSeries) {
        this.numAFOffset.Enabled = status;
        this.btnSetImagePlane.Enabled = status;
        this.btnSetFocusPlane.Enabled = status;
        this.btnMoveToImagePlane.Enabled = status;
        this.btnMoveToFocusPlane.Enabled = status;
      }
      if (this.curScanState == RenvaVel.Common.Enumerations.EScanState.eNone) {
        this.numAFOffset.Enabled = this.chkDzOffset.Checked;
        this.btnSetImagePlane.Enabled = this.chkDzOffset.Checked;
        this.btnSetFocusPlane.Enabled = this.chkDzOffset.Checked;
        this.btnMoveToImagePlane.Enabled = this.chkDzOffset.Checked;
        this.btnMoveToFocusPlane.Enabled = this.chkDzOffset.Checked;
      }
    }


    private void EnableManualAdjustment(bool status) {
      this.btnSetMosaicPosition.Enabled = status;
      this.numCurrentXPos.Enabled = status;
      this.numCurrentYPos.Enabled = status;
      this.numCurrentZPos.Enabled = status;
    }


    private void EnableStartCoordinates(bool status) {
      this.btnLearnStartPtXY2.Enabled = status;
      this.btnMoveToStartPtXY2.Enabled = status;
      this.numStartPtX2.Enabled = status;
      this.numStartPtY2.Enabled = status;
      this.btnLearnStartPtXY.Enabled = status;
      this.btnMoveToStartPtXY.Enabled = status;
      this.numStartPtX.Enabled = status;
      this.numStartPtY.Enabled = status;
      this.btnMoveToFieldXY.Enabled = status;
      this.numDistanceFieldX.Enabled = false;
      this.numDistanceFieldY.Enabled = false;
    }


    private void EnableTemplateSettings(bool status) {
      this.numCountFieldsX.Enabled = false;
      this.numCountFieldsY.Enabled = false;
      this.numWellHeight.Enabled = status;
      this.numWellWidth.Enabled = status;
    }


    private void EnableAssignButtons(bool status) {
      this.btnDeleteJobsFromSelection.Enabled = status;
      this.btnAssignScanJob.Enabled = status;
      this.jobListBox.Enabled = status;
    }


    private void EnablePumpControls2(bool status) {
      this.chkPumpEnabled.Enabled = status;
      if (this.chkPumpEnabled.Checked) {
        this.btnSetPumpPoint.Enabled = status;
        this.numPumpRepeatInterval.Enabled = status;
        this.numPumpDelay.Enabled = status;
        this.numPumpTime.Enabled = status;
      }
      else {
        this.btnSetPumpPoint.Enabled = false;
        this.numPumpRepeatInterval.Enabled = false;
        this.numPumpDelay.Enabled = false;
        this.numPumpTime.Enabled = false;
      }
    }

    private void EnableMosaicButtons(bool status) {
      if (status == false) {
        this.btnLearnMosaicImgStartPoint.TextColorDown = Color.White;
        this.btnLearnMosaicImgEndPoint.TextColorDown = Color.White;
        this.btnLearnMosaicImgStartPoint.TextColorUp = Color.White;
        this.btnLearnMosaicImgEndPoint.TextColorUp = Color.White;
      }
      this.btnResetMosaicSize.Enabled = status;
      this.btnSetRightBoundary.Enabled = status;
      this.btnSetBottomBoundary.Enabled = status;
      this.btnSetLeftBoundary.Enabled = status;
      this.btnSetTopBoundary.Enabled = status;
    }


    private void EnableDriftCompGUI(bool status) {
      this.chkEnableDriftCompensation.Enabled = status;
      if (this.chkEnableDriftCompensation.Checked) {
        this.numDriftCompensationRepeatInterval.Enabled = status;
        this.btnSetDriftCompensationPoint.Enabled = status;
        this.numDriftCountSlices.Enabled = status;
        this.numDriftScanRange.Enabled = status;
      }
      else {
        this.numDriftCompensationRepeatInterval.Enabled = false;
        this.btnSetDriftCompensationPoint.Enabled = false;
        this.numDriftCountSlices.Enabled = false;
        this.numDriftScanRange.Enabled = false;
      }
    }


    private void EnablePumpControls(bool status) {
      if (this.curScanState == RenvaVel.Common.Enumerations.EScanState.eNone) {
        this.btnSetPumpPoint.Enabled = status;
        this.numPumpRepeatInterval.Enabled = status;
        this.numPumpDelay.Enabled = status;
        this.numPumpTime.Enabled = status;
        return;
      }
      if (this.chkPumpEnabled.Checked) {
        this.btnSetPumpPoint.Enabled = true;
        this.numPumpRepeatInterval.Enabled = true;
        this.numPumpDelay.Enabled = true;
        this.numPumpTime.Enabled = true;
      }
      else {
        this.btnSetPumpPoint.Enabled = false;
        this.numPumpRepeatInterval.Enabled = false;
        this.numPumpDelay.Enabled = false;
        this.numPumpTime.Enabled = false;
      }
    }

  } // partial class MosaicApplication2
} // namespace RenvaVel.MosaicApp2
