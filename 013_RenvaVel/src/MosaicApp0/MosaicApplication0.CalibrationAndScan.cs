/*
 * Moves mosaic calibration values between the control's numeric fields and the scanning template,
 * and handles the scan, calibration and pause buttons. The fields hold lengths in microns, and the
 * template's per-well calibration data are converted with MicronsToMeter and MeterToMicrons on the
 * way in and out, while rotation passes through unscaled. A mosaic rectangle is built from two
 * measured points by CalculateRectangleMosaicArea and snapped to whole tile steps.
 * UpdateGUIElements shows it in the fields, and CalculateMosaic writes it to all wells before
 * reassigning scan jobs. The start, stop and pause handlers call the existing click handlers first
 * and then switch the template between rubber band and blinker mode and reset the buttons. The
 * Enable helpers switch whole groups of controls on or off.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Drawing.Imaging;
// FS-GUILibrary
using EvvaTra.ScanningTemplate;
using EvvaTra.Button;
// RenvaVel
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

namespace RenvaVel.MosaicApp0
{
  public partial class MosaicApplication0 : UserControl
	{
		/// <summary>
		/// Looks up the text, caption, buttons and icon for the design, making one GetMsgBoxData
		/// call per item, then picks how to show them. If the global flag and CanDoMsgBox are both
		/// true, MatrixHelper shows it. If CanDoMsgBox is false, nothing is shown and OK is
		/// returned. Otherwise a standard MessageBox owned by this control is used.
		/// </summary>
		[IsTested]
		[Author("Alex Miller", Version = 1, Date = "02.09.2009")]
    public DialogResult ShowMessageBox(EMsgBoxDesigns mbd)
		{
      MsgBoxes msgBox = new MsgBoxes();
      string messageText = msgBox.GetMsgBoxData(mbd).Text;
      string messageCaption = msgBox.GetMsgBoxData(mbd).Caption;
      MessageBoxButtons messageBtn = msgBox.GetMsgBoxData(mbd).Mbb;
      MessageBoxIcon messageIcon = msgBox.GetMsgBoxData(mbd).Mbi;

      if (GlobalVariable.EnableLASAFMsgBoxes == true &&
        this.CanDoMsgBox == true)
      {
        return MatrixHelper.ShowMessageBox(this, thisApp, messageText, 
          messageCaption, messageBtn, messageIcon);
      }
      else
        if (this.CanDoMsgBox == false)
          return DialogResult.OK;    
      else
        return MessageBox.Show(this, messageText, messageCaption, messageBtn, messageIcon);
		}

		/// <summary>
		/// ShowMessageBox
		/// </summary>
		/// <param name="mbd">mbd</param>
		/// <param name="show">show</param>
		/// <returns></returns>
		[Author("Alex Miller", Version = 1, Date = "05.09.2009")]
		[IsTested]
    public DialogResult ShowMessageBox(EMsgBoxDesigns mbd, bool show)
		{
            // When show is false, no dialog appears and Yes is returned, so callers that accept
            // Yes go ahead as if the user had confirmed. StopScan relies on this by passing the
            // stop button's focus state.
            if (show == false) {
                return DialogResult.Yes; 
            }
            return ShowMessageBox(mbd);
        }

    /// <summary>
		/// ShowHelpFileTopic
		/// </summary>
    /// <param name="helpFileTopic">helpFileTopic</param>
		[Author("Alex Miller", Version = 1, Date = "07.08.2009")]
		[IsTested]
    public void ShowHelpFileTopic(string helpFileTopic)
    {
      // Opens the given topic through MatrixHelper, with this control and thisApp as context.
      MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
    }

    /// <summary>
    /// ShowHelpFiletopic
    /// </summary>
		[IsTested]
		[Author("Alex Miller", Version = 1, Date = "07.08.2009")]
    public void ShowHelp()
    {
      // Same as ShowHelpFileTopic but without a topic argument.
      MatrixHelper.ShowHelpFileTopic(this, thisApp);
    }

    /// <summary>
		/// SetPauseStatus
		/// </summary>
		private void SetPauseStatus(EPauseState ePauseState)
		{
      // Both pause buttons get the same state, and each is passed by reference, so the helper may
      // replace either button object.
      MatrixHelper.SetPauseButtonStatus(ref this.btnPause2, ePauseState);
      MatrixHelper.SetPauseButtonStatus(ref this.btnPause, ePauseState);
		}

    /// <summary>
    /// CalibrationNumFieldsToScanningTemplate
    /// </summary>
    private void CalibrationNumFieldsToScanningTemplate()
    {
      // Every length is read in microns from its field and converted to the template's unit.
      // Rotation is the only value passed unscaled.
      double tileImgHeight = Convert.ToDouble(this.numSingleImgHeight.Value) * MosaicApplication0.MicronsToMeter;
      double tileImgWidth  = Convert.ToDouble(this.numSingleImgWidth.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgStartX = Convert.ToDouble(this.numMosaicImgStartX.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgStartY = Convert.ToDouble(this.numMosaicImgStartY.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgEndX   = Convert.ToDouble(this.numMosaicImgEndX.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgEndY   = Convert.ToDouble(this.numMosaicImgEndY.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgHeight = Convert.ToDouble(this.numMosaicImgHeight.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgWidth  = Convert.ToDouble(this.numMosaicImgWidth.Value) * MosaicApplication0.MicronsToMeter;
      double scanImgOverlapX = Convert.ToDouble(this.numTileImgOverlapX.Value) * MosaicApplication0.MicronsToMeter;
      double scanImgOverlapY = Convert.ToDouble(this.numTileImgOverlapY.Value) * MosaicApplication0.MicronsToMeter;
      double scanImgRotation = Convert.ToDouble(this.numScanImgRotation.Value);
      bool flipImage = this.chkFlipImage.Checked;    
      // Slide 0 is written to every well in one call, so all wells share the same calibration
      // after this.
      this.scanningTemplate.MosaicCalibrationDataToAllWells(0, // slide number
          scanImgRotation,
          scanImgOverlapX, scanImgOverlapY,
          mosaicImgStartX, mosaicImgStartY, mosaicImgEndX, mosaicImgEndY,
          mosaicImgHeight, mosaicImgWidth, tileImgHeight, tileImgWidth, flipImage);          
    }

    /// <summary>
    /// MosaicComputeCalibrationValues
    /// </summary>
    private void MosaicComputeCalibrationValues()
    {
      // Only overlap, tile size and mosaic size are passed. The start and end points the template
      // already holds for the wells are left as they are.
      double scanImgOverlapX = Convert.ToDouble(this.numTileImgOverlapX.Value) * MosaicApplication0.MicronsToMeter;
      double scanImgOverlapY = Convert.ToDouble(this.numTileImgOverlapY.Value) * MosaicApplication0.MicronsToMeter;      
      double singleImgHeight = Convert.ToDouble(this.numSingleImgHeight.Value) * MosaicApplication0.MicronsToMeter;
      double singleImgWidth = Convert.ToDouble(this.numSingleImgWidth.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgHeight = Convert.ToDouble(this.numMosaicImgHeight.Value) * MosaicApplication0.MicronsToMeter;
      double mosaicImgWidth = Convert.ToDouble(this.numMosaicImgWidth.Value) * MosaicApplication0.MicronsToMeter;

      // The first three arguments are fixed at 0, the same slide index used by the other
      // calibration calls in this file.
      this.scanningTemplate.MosaicComputeCalibrationValues(0, 0, 0,
        scanImgOverlapX, scanImgOverlapY, singleImgHeight, singleImgWidth,
        mosaicImgHeight, mosaicImgWidth);
    }

    /// <summary>
		/// CalibrationDataToNumFields
		/// </summary>
		/// <param name="slide">slide</param>
		/// <param name="xWell">xWell</param>
		/// <param name="yWell">yWell</param>
    private void CalibrationDataToNumFields(int slide, int xWell, int yWell)
    {
      // Reads one well's calibration back into the fields, the reverse of
      // CalibrationNumFieldsToScanningTemplate. Any exception, such as an index outside the well
      // matrix, is logged. Fields assigned before the failure keep their new values.
      try
      {
        // Each stored length is converted to microns before it is compared with the field limits,
        // which are in microns.
        double tileImgOverlapX = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapX * MosaicApplication0.MeterToMicrons;
        double tileImgOverlapY = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicTileImageOverlapY * MosaicApplication0.MeterToMicrons;
        double tileImgHeight = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageHeight * MosaicApplication0.MeterToMicrons;
        double tileImgWidth = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicSingleImageWidth * MosaicApplication0.MeterToMicrons;
        double mosaicImgHeight = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageHeight * MosaicApplication0.MeterToMicrons;
        double mosaicImgWidth = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageWidth * MosaicApplication0.MeterToMicrons;
        double mosaicImgStartX = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartX * MosaicApplication0.MeterToMicrons;
        double mosaicImgStartY = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageStartY * MosaicApplication0.MeterToMicrons;
        double mosaicImgEndX = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndX * MosaicApplication0.MeterToMicrons;
        double mosaicImgEndY = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicImageEndY * MosaicApplication0.MeterToMicrons;
        double scanImgRotation = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicScanImageRotation;
        bool flipImage = this.scanningTemplate.Matrix.Well[slide][xWell][yWell].MosaicFlipImage;

        decimal helpValue;
        decimal Max = new decimal(0);
        decimal Min = new decimal(0);

        // Tile and mosaic sizes are loaded only when they are at least 1 micron, so a stored zero
        // leaves the field's current value in place.
        if (tileImgHeight >= 1.0)
        {
          helpValue = Convert.ToDecimal(tileImgHeight);
          Max = this.numSingleImgHeight.Maximum;
          Min = this.numSingleImgHeight.Minimum;
          // The bounds check is strict. A value exactly equal to the field's Minimum or Maximum is
          // skipped rather than written, which also avoids the exception NumericUpDown.Value
          // raises outside its range.
          if ((helpValue < Max) && (helpValue > Min))
          {
            this.numSingleImgHeight.Value = helpValue;
          }
        }

        if (tileImgWidth >= 1.0)
        {
          helpValue = Convert.ToDecimal(tileImgWidth);
          Max = this.numSingleImgWidth.Maximum;
          Min = this.numSingleImgWidth.Minimum;
          if ((helpValue < Max) && (helpValue > Min))
          {
            this.numSingleImgWidth.Value = helpValue;
          }
        }

        // Rotation is taken only within -90 to 90 and then also has to fall strictly inside the
        // field's own range.
        if ((scanImgRotation >= -90.0) && (scanImgRotation <= 90.0))
        {
          helpValue = Convert.ToDecimal(scanImgRotation);
          Max = this.numScanImgRotation.Maximum;
          Min = this.numScanImgRotation.Minimum;
          if ((helpValue < Max) && (helpValue > Min))
          {
            this.numScanImgRotation.Value = helpValue;
          }
        }

        if (mosaicImgHeight >= 1.0)
        {
          helpValue = Convert.ToDecimal(mosaicImgHeight);
          Max = this.numMosaicImgHeight.Maximum;
          Min = this.numMosaicImgHeight.Minimum;
          if ((helpValue < Max) && (helpValue > Min))
          {
            this.numMosaicImgHeight.Value = helpValue;
          }
        }

        if (mosaicImgWidth >= 1.0)
        {
          helpValue = Convert.ToDecimal(mosaicImgWidth);
          Max = this.numMosaicImgWidth.Maximum;
          Min = this.numMosaicImgWidth.Minimum;
          if ((helpValue < Max) && (helpValue > Min))
          {
            this.numMosaicImgWidth.Value = helpValue;
          }
        }

        // Overlap, start and end values have no lower guard of their own. Zero or negative values
        // are written whenever they lie strictly within the field limits.
        helpValue = Convert.ToDecimal(tileImgOverlapX);
        Max = this.numTileImgOverlapX.Maximum;
        Min = this.numTileImgOverlapX.Minimum;
        if ((helpValue < Max) && (helpValue > Min))
        {
          this.numTileImgOverlapX.Value = helpValue;
        }

        helpValue = Convert.ToDecimal(tileImgOverlapY);
        Max = this.numTileImgOverlapY.Maximum;
        Min = this.numTileImgOverlapY.Minimum;
        if ((helpValue < Max) && (helpValue > Min))
        {
          this.numTileImgOverlapY.Value = helpValue;
        }

        helpValue = Convert.ToDecimal(mosaicImgStartX);
        Max = this.numMosaicImgStartX.Maximum;
        Min = this.numMosaicImgStartX.Minimum;
        if ((helpValue < Max) && (helpValue > Min))
        {
          this.numMosaicImgStartX.Value = helpValue;
        }

        helpValue = Convert.ToDecimal(mosaicImgStartY);
        Max = this.numMosaicImgStartY.Maximum;
        Min = this.numMosaicImgStartY.Minimum;
        if ((helpValue < Max) && (helpValue > Min))
        {
          this.numMosaicImgStartY.Value = helpValue;
        }

        helpValue = Convert.ToDecimal(mosaicImgEndX);
        Max = this.numMosaicImgEndX.Maximum;
        Min = this.numMosaicImgEndX.Minimum;
        if ((helpValue < Max) && (helpValue > Min))
        {
          this.numMosaicImgEndX.Value = helpValue;
        }

        helpValue = Convert.ToDecimal(mosaicImgEndY);
        Max = this.numMosaicImgEndY.Maximum;
        Min = this.numMosaicImgEndY.Minimum;
        if ((helpValue < Max) && (helpValue > Min))
        {
          this.numMosaicImgEndY.Value = helpValue;
        }

        // The flip flag is copied without any check.
        this.chkFlipImage.Checked = flipImage;
      }
      catch (Exception ex)
      {        
        OnLogEvent(ELogLevel.eError, "MosaicApp0.CalibrationDataToNumFields -- Error Message = ", ex);
      }
    }

    /// <summary>
    /// SetSingleScanImageSize
    /// </summary>
    /// <param name="imgWidth">imgWidth</param>
    /// <param name="imgHeight">imgHeight</param>
    /// <param name="unit">unit</param>
    private void SetSingleScanImageSize(double imgWidth, double imgHeight, 
      EUnit unit)
    {
      // Sets the tile size fields from an external size. It returns without changes when the unit
      // is unknown or either dimension is exactly zero. A value outside a field's range makes
      // NumericUpDown throw, and the error is logged.
      try
      {
        // Any unit other than eMicron or eMeter that is not eUnknown changes no field but still
        // reaches AssignScanJobToFields.
        if (unit == EUnit.eUnknown)
        {
          return;
        }
        if (imgWidth == 0)
        {
          return;
        }
        if (imgHeight == 0)
        {
          return;
        }
        if (unit == EUnit.eMicron)
        {
          // isLoading is true only while the height is assigned. The width assignment and the job
          // reassignment below run with it false.
          this.isLoading = true;
          this.numSingleImgHeight.Value = Convert.ToDecimal(imgHeight);
          this.isLoading = false;
          this.numSingleImgWidth.Value = Convert.ToDecimal(imgWidth);
        }
        if (unit == EUnit.eMeter)
        {
          this.isLoading = true;
          this.numSingleImgHeight.Value = Convert.ToDecimal(imgHeight * MosaicApplication0.MeterToMicrons);
          this.isLoading = false;
          this.numSingleImgWidth.Value = Convert.ToDecimal(imgWidth * MosaicApplication0.MeterToMicrons);
        }

        // Scan jobs are reassigned after the sizes change. This has no effect when jobs are
        // already assigned or no job is selected.
        this.AssignScanJobToFields();
        this.isLoading = false;
      }
      catch (Exception ex)
      {        
        OnLogEvent(ELogLevel.eError, "MosaicApp0.SetSingleScanImageSize -- Error Message = ", ex);
      }
    }

	/// <summary>
	/// SetMosaicStartPoint
	/// </summary>
    private void SetMosaicStartPoint()
    {
      // Takes the start point typed into the fields, writes it to all wells, and derives the end
      // point from the start plus the mosaic size. The X and Y steps run in the same order: write
      // start, read back, set end, write end.
      try
      {
        // The displayed start fields are filled from well [0][0][0] after the write, so they show
        // the value the template actually stored.
        this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, Convert.ToDouble(this.numMosaicImgStartX.Value) * MosaicApplication0.MicronsToMeter);
        this.numStartPtX.Value = Convert.ToDecimal(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MosaicApplication0.MeterToMicrons);
        this.numStartPtX2.Value = Convert.ToDecimal(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * MosaicApplication0.MeterToMicrons);

        // The end X position lies on the side the X axis grows toward. For example, with start
        // 1000 and width 500, end is 500 when the axis sign is negative and 1500 otherwise.
        if (this.scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative == true)
        {
          this.numMosaicImgEndX.Value = this.numMosaicImgStartX.Value - this.numMosaicImgWidth.Value;
        }
        else
        {
          this.numMosaicImgEndX.Value = this.numMosaicImgStartX.Value + this.numMosaicImgWidth.Value;
        }

        this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, Convert.ToDouble(this.numMosaicImgEndX.Value) * MosaicApplication0.MicronsToMeter);  
        // The stage start position receives the start field's micron value as it is.
        this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;
        this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, Convert.ToDouble(this.numMosaicImgStartY.Value) * MosaicApplication0.MicronsToMeter);
        this.numStartPtY.Value = Convert.ToDecimal(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MosaicApplication0.MeterToMicrons);
        this.numStartPtY2.Value = Convert.ToDecimal(this.scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * MosaicApplication0.MeterToMicrons);

        // Y has no axis-sign case, so end Y is always start plus height.
        this.numMosaicImgEndY.Value = this.numMosaicImgStartY.Value + this.numMosaicImgHeight.Value;

        this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, Convert.ToDouble(this.numMosaicImgEndY.Value) * MosaicApplication0.MicronsToMeter);          
        this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;
        // Recomputing comes last, after both end points have reached the template.
        this.MosaicComputeCalibrationValues();
      }
      catch (Exception ex)
      {        
        OnLogEvent(ELogLevel.eError, "MosaicApp0.SetSingleScanImageSize -- Error Message = ", ex);
      }
    }

                            /// <summary>
                            /// SetMosaicEndPoint
                            /// </summary>
    private void SetMosaicEndPoint()
    {
      // Handles a newly entered end point. It writes the end to all wells, keeps the start below
      // the end, and updates the mosaic size from their distance when the update flags allow it.
      try
      {
        // The end X value is written before the start is adjusted. The decremented start below
        // changes only the field and is not written to the template here.
        this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, Convert.ToDouble(this.numMosaicImgEndX.Value) * MosaicApplication0.MicronsToMeter);
        // The start is lowered by only 1 per call. With start 1000 and end 1000 it becomes 999,
        // giving width 1. With end 500 it also becomes 999, giving width 499, because Abs is used.
        // Decrementing at the field's Minimum throws and is logged.
        if (this.numMosaicImgEndX.Value < (this.numMosaicImgStartX.Value + 1))
          this.numMosaicImgStartX.Value--;

        decimal mosaicImgWidth = System.Math.Abs(this.numMosaicImgEndX.Value - this.numMosaicImgStartX.Value);
        // The size field changes only when the distance is at least 1 and the update flag for that
        // axis is set.
        if (mosaicImgWidth >= 1 && updateMosImgWidth == true)
        {
          this.numMosaicImgWidth.Value = mosaicImgWidth;
        }
        this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, Convert.ToDouble(this.numMosaicImgEndY.Value) * MosaicApplication0.MicronsToMeter);
        if (this.numMosaicImgEndY.Value < (this.numMosaicImgStartY.Value + 1))
          this.numMosaicImgStartY.Value--;

        decimal mosaicImgHeight = System.Math.Abs(this.numMosaicImgEndY.Value - this.numMosaicImgStartY.Value);
        if (mosaicImgHeight >= 1 && updateMosImgHeight == true)
        {
          this.numMosaicImgHeight.Value = mosaicImgHeight;
        }
        // Recomputes calibration values from the current field values, after both axes are done.
        this.MosaicComputeCalibrationValues();
      }
      catch (Exception ex)
      {        
        OnLogEvent(ELogLevel.eError, "MosaicApp0.SetSingleScanImageSize -- Error Message = ", ex);
      }
    }

	/// <summary>
	/// CalculateRectangleMosaicArea
	/// </summary>
    public void CalculateRectangleMosaicArea()
    {
      // Builds the mosaic rectangle from the two measured points. It normalizes their order, then
      // snaps width and height to whole tile steps. Nothing changes during a scan series. Any
      // exception leaves the mosaic marked invalid.
      try
      {
        // The return comes before Reset, so during a scan series the previous mosaic stays as it
        // was.
        if (this.curScanState == EScanState.eScanSeries)
          return;

        XYPoint rangeStart = new XYPoint(0, 0);
        XYPoint rangeEnd = new XYPoint(0, 0);
        XYPoint center = new XYPoint(0, 0);
        this.mosaic.Reset();

        // The points may come in any order. For example, pt1 (300, 100) and pt2 (100, 400) give
        // start (100, 100), end (300, 400), width 200, height 300 and center (200, 250).
        double x1 = this.mosaicMeasPt1.X;
        double y1 = this.mosaicMeasPt1.Y;
        double x2 = this.mosaicMeasPt2.X;
        double y2 = this.mosaicMeasPt2.Y;
        double width = 0;
        double height = 0;

        // compute width
        if (x1 > x2)
        {
          width = x1 - x2;
          rangeStart.X = x2;
          rangeEnd.X = x1;
        }
        else if (x1 <= x2)
        {
          width = x2 - x1;
          rangeStart.X = x1;
          rangeEnd.X = x2;
        }

        // compute height
        if (y1 > y2)
        {
          height = (y1 - y2);
          rangeStart.Y = y2;
          rangeEnd.Y = y1;
        }
        else if (y1 <= y2)
        {
          height = (y2 - y1);
          rangeStart.Y = y1;
          rangeEnd.Y = y2;
        }

        // compute center point
        center.X = 0;
        center.Y = 0;
        // The center is the midpoint, measured from the smaller coordinate on each axis.
        if (x1 > x2)
        {
          center.X = x2 + (width / 2);        
        }
        else if (x1 <= x2)
        {
          center.X = x1 + (width / 2);
        }
        if (y1 > y2)
        {                
          center.Y = y2 + (height / 2);
        }
        else if (y1 <= y2)
        {
          center.Y = y1 + (height / 2);
        }
       
        // compute area
        double area = width * height;

        // Area is computed before this bump, so a rectangle with zero width or height has area 0
        // but width or height 1. This keeps the repeat count below at least 1.
        if (width == 0) width = 1;
        if (height == 0) height = 1; 

        // IsValid is set before snapping, and the catch clears it again if snapping fails.
        this.mosaic.RangeStart = rangeStart;
        this.mosaic.RangeEnd = rangeEnd;
        this.mosaic.Center = center;
        this.mosaic.Area = area;    
        this.mosaic.Height = height;
        this.mosaic.Width = width;
        this.mosaic.IsValid = true;

        // The step between tiles is the tile size minus its overlap, both in microns from the
        // fields.
        double imageRepeatsY = (Convert.ToDouble(this.numSingleImgHeight.Value) - 
          Convert.ToDouble(this.numTileImgOverlapY.Value));
        double imageRepeatsX = (Convert.ToDouble(this.numSingleImgWidth.Value) -
          Convert.ToDouble(this.numTileImgOverlapX.Value));

        // A zero step gives an infinite or undefined ratio. Convert.ToInt32 then throws, and the
        // catch marks the mosaic invalid.
        double numbOfYRepeats = this.mosaic.Height / imageRepeatsY;
        double numbOfXRepeats = this.mosaic.Width / imageRepeatsX;
        // Convert.ToInt32 rounds to the nearest integer, with ties going to even. With step 500, a
        // height of 1100 gives 2.2, which rounds to 2 and shrinks the height to 1000, while 1300
        // gives 2.6, which rounds to 3 and grows it to 1500.
        int iNumbOfXRepeats = Convert.ToInt32(System.Math.Abs(numbOfXRepeats));
        int iNumbOfYRepeats = Convert.ToInt32(System.Math.Abs(numbOfYRepeats));
        // At least one tile is kept on each axis, so a very small rectangle still becomes one step
        // wide and high.
        if (iNumbOfYRepeats < 1)
        {
          iNumbOfYRepeats = 1;
        }
        if (iNumbOfXRepeats < 1)
        {
          iNumbOfXRepeats = 1;
        }
        // Only Height and Width are snapped. RangeStart, RangeEnd, Center and Area keep the
        // unsnapped values.
        this.mosaic.Height = (imageRepeatsY * iNumbOfYRepeats);
        this.mosaic.Width = (imageRepeatsX * iNumbOfXRepeats);
      }
      catch (Exception)
      {        
        // Any failure, such as the overflow above, leaves the mosaic invalid. UpdateGUIElements
        // and CalculateMosaic then do nothing.
        this.mosaic.IsValid = false;      
      }

      
    }

		/// <summary>
		/// GetCurrentStagePosition
		/// </summary>
		/// <returns>XYPoint</returns>
    public XYPoint GetCurrentStagePosition()
    {
      // GetCurrentStagePosition is called on the template before CurrentStagePositionXYZ is read.
      // The X and Y values are converted to microns, and Z is not returned.
      this.scanningTemplate.GetCurrentStagePosition();
      XYPoint xyPos = new XYPoint(0, 0);
      xyPos.X = this.scanningTemplate.CurrentStagePositionXYZ.XPosition * MosaicApplication0.MeterToMicrons;
      xyPos.Y = this.scanningTemplate.CurrentStagePositionXYZ.YPosition * MosaicApplication0.MeterToMicrons;
      return xyPos;
    }

    /// <summary>
    /// UpdateGUIElements
    /// </summary>
    public void UpdateGUIElements()
    {
      // Copies the mosaic computed by CalculateRectangleMosaicArea into the fields. It does
      // nothing if that mosaic is invalid or a scan series is running. Exceptions, such as a value
      // outside a field's range, are swallowed, and fields set before the failing one keep their
      // new values.
      try
      {
        if (this.mosaic.IsValid == false)
          return;

        if (this.curScanState == EScanState.eScanSeries)
          return;

        this.numMosaicImgWidth.Value = (decimal)this.mosaic.Width;
        this.numMosaicImgHeight.Value = (decimal)this.mosaic.Height;
        // Both pairs of start fields get the same range start, in microns.
        this.numStartPtX2.Value = (decimal)this.mosaic.RangeStart.X;
        this.numStartPtX.Value = (decimal)this.mosaic.RangeStart.X;
        this.numStartPtY2.Value = (decimal)this.mosaic.RangeStart.Y;
        this.numStartPtY.Value = (decimal)this.mosaic.RangeStart.Y;

        // The field distance uses the same tile-minus-overlap step that
        // CalculateRectangleMosaicArea used for snapping.
        this.numDistanceFieldX.Value = this.numSingleImgWidth.Value - this.numTileImgOverlapX.Value;
        this.numDistanceFieldY.Value = this.numSingleImgHeight.Value - this.numTileImgOverlapY.Value;  
      }
      catch (Exception)
      {
      }
    }

	/// <summary>
	/// CalculateMosaic
	/// </summary>
    public void CalculateMosaic()
    {
      // Writes the current mosaic into the template: first the first field's coordinates, then
      // range, size, overlap, tile size and rotation for all wells. After that it recomputes,
      // refreshes and reassigns jobs. It has the same invalid-mosaic and scan-series guards as
      // UpdateGUIElements, and exceptions are swallowed.
      try
      {
        if (this.mosaic.IsValid == false)
          return;

        if (this.curScanState == EScanState.eScanSeries)
          return;

        // The first scan field is placed at the range start, converted from microns.
        this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = this.mosaic.RangeStart.X * MosaicApplication0.MicronsToMeter;
        this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = this.mosaic.RangeStart.Y * MosaicApplication0.MicronsToMeter;

        // mosaic range in micron
        this.scanningTemplate.MosaicCalibrationImageStartXToAllWells(0, this.mosaic.RangeStart.X * MosaicApplication0.MicronsToMeter);
        // The range comes from the unsnapped RangeStart and RangeEnd, while the height and width
        // written below are the snapped values.
        this.scanningTemplate.MosaicCalibrationImageStartYToAllWells(0, this.mosaic.RangeStart.Y * MosaicApplication0.MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageEndXToAllWells(0, this.mosaic.RangeEnd.X * MosaicApplication0.MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageEndYToAllWells(0, this.mosaic.RangeEnd.Y * MosaicApplication0.MicronsToMeter);

        // mosaic scale in micron
        this.scanningTemplate.MosaicCalibrationImageHeightToAllWells(0, this.mosaic.Height * MosaicApplication0.MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationImageWidthToAllWells(0, this.mosaic.Width * MosaicApplication0.MicronsToMeter);

        // tile scale in micron
        this.scanningTemplate.MosaicCalibrationTileImageOverlapXToAllWells(0, Convert.ToDouble(this.numTileImgOverlapX.Value)* MosaicApplication0.MicronsToMeter);
        this.scanningTemplate.MosaicCalibrationTileImageOverlapYToAllWells(0, Convert.ToDouble(this.numTileImgOverlapY.Value)* MosaicApplication0.MicronsToMeter);

        // tile dimensions in micron
        this.scanningTemplate.MosaicCalibrationSingleImageHeightToAllWells(0, Convert.ToDouble(this.numSingleImgHeight.Value) * MosaicApplication0.MicronsToMeter);        
        this.scanningTemplate.MosaicCalibrationSingleImageWidthToAllWells(0, Convert.ToDouble(this.numSingleImgWidth.Value) * MosaicApplication0.MicronsToMeter);

        // rotation value
        this.scanningTemplate.MosaicCalibrationRotationValueToAllWells(0, Convert.ToDouble(this.numScanImgRotation.Value));

        // Recomputing follows all the per-well writes so that it sees the new sizes and overlaps.
        this.MosaicComputeCalibrationValues();

        // update the scan template
        this.scanningTemplate.Refresh();
        // Jobs are reassigned only after the template refresh, against the updated fields.
        this.AssignScanJobToFields();          

        // display blinkers if applicable
        if (this.btnEnableRubberBand3.ButtonOn == true 
          && this.curScanState == EScanState.eScanContinuous)
        {
          // With the third rubber band button on during a continuous scan, the template switches
          // from rubber band to blinker display.
          this.scanningTemplate.EnableRubberBand = false;
          this.scanningTemplate.BlinkerEnabled = true;

        }
      }
      catch (Exception)
      {        
      }
    }

    /// <summary>
    /// AssignScanJobToFields
    /// </summary>
    private void AssignScanJobToFields()
    {
      // Retries job assignment until the template reports at least one assigned job. It stops
      // after at most 11 attempts, because the count is checked only after it is incremented.
      const int cMaxLoops = 10;
      int i = 0;
      // Nothing happens without jobs in the list or a selection, since the simulated assign click
      // needs a selected job.
      if (this.jobListBox.Items.Count == 0) return;
      if (this.jobListBox.SelectedItems.Count == 0) return;

      // When jobs are already assigned, the loop body never runs and the current assignment stays.
      while (this.scanningTemplate.TotalAssignedJobs == 0)
      {
        // Pending UI messages are processed before each attempt. The old assignments and mosaic
        // calibration fields are cleared and every scan field is selected again.
        Application.DoEvents();
        this.scanningTemplate.DeleteAllAssignedJobs();
        this.scanningTemplate.DeleteScanFieldsForMosaicCalibration();
        this.scanningTemplate.SelectAllScanFields();
        this.OnButtonAssignScanJobClick(this.btnAssignScanJob, new System.EventArgs());
        // The stage start positions are set again from the start fields after each assign click,
        // using their micron values.
        this.scanningTemplate.ScanFieldStageStartPositionX = (double)this.numStartPtX.Value;
        this.scanningTemplate.ScanFieldStageStartPositionY = (double)this.numStartPtY.Value;     
        this.scanningTemplate.WaitFor(500);
        i++;
        if (i > cMaxLoops) return;
      }    

    }

    /// <summary>
    /// Event Handler Functions - Buttons
    /// </summary>
    /// <param name="btn"></param>
    /// <param name="e"></param>
    private void PauseCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e)
    {
      // Runs the shared pause handler, then copies the second pause button's state to the first so
      // both show the same state. Rubber band, heat map and LUT bar are turned off, and the
      // blinker is turned on. Unlike PauseScan, it does not update the pause status.
      this.OnButtonPauseScanClick(btn, e);
      this.btnPause.ButtonOn = btnPause2.ButtonOn;
      this.EnableControlsIfPause(btnPause2.ButtonOn);
      this.EnableControlsIfPause(btnPause.ButtonOn);
      this.scanningTemplate.EnableRubberBand = false;
      this.scanningTemplate.BlinkerEnabled = true;
      this.chkShowFocusMap.Checked = false;
      this.scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
      this.scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
    }
    /// <summary>
    /// Starts a calibration scan through its click handler. It then disables controls meant for the
    /// idle state, puts the template and buttons into scanning mode, and refreshes the free-space
    /// and start-time monitors.
    /// </summary>
    private void StartCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e)
    {
      this.OnButtonStartCalibrationScanClick(btn, e);
      this.EnableControlsIfScanSeries(false);
      this.PrepareTemplateForStartScan(true);
      this.PrepareButtonsForStartScan(true);
      this.SetFreeSpaceOnDriveToMonitor(mediaPath);
      this.SetStartTimeToMonitor(false);
    }
    /// <summary>
    /// Stops a calibration scan without asking for confirmation, restores controls, template and
    /// buttons to their idle state, and refreshes the monitors.
    /// </summary>
    private void StopCalibrationScan(EvvaTra.Button.Button btn, System.EventArgs e)
    {
      this.OnButtonStopCalibrationScanClick(btn, e);
      this.EnableControlsIfScanSeries(true);
      this.PrepareTemplateForStartScan(false);
      this.PrepareButtonsForStartScan(false);
      this.SetFreeSpaceOnDriveToMonitor(mediaPath);
      this.SetStartTimeToMonitor(false);
    }
    /// <summary>
    /// Mirrors PauseCalibrationScan, but syncs in the other direction, from the first pause button
    /// to the second.
    /// </summary>
    private void PauseScan(EvvaTra.Button.Button btn, System.EventArgs e)
    {
      this.OnButtonPauseScanClick(btn, e);
      this.btnPause2.ButtonOn = btnPause.ButtonOn;
      this.EnableControlsIfPause(btnPause2.ButtonOn);
      this.EnableControlsIfPause(btnPause.ButtonOn);
      this.scanningTemplate.EnableRubberBand = false;
      this.scanningTemplate.BlinkerEnabled = true;
      this.chkShowFocusMap.Checked = false;
      this.scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
      this.scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
      // Both pause buttons are given a status matching the first button's on/off state: none when
      // off, requested when on.
      if (this.btnPause.ButtonOn == false)
      {
        this.SetPauseStatus(EPauseState.ePauseNone);
      }
      if (this.btnPause.ButtonOn == true)
      {       
        this.SetPauseStatus(EPauseState.ePauseRequested);
      }
    }
    /// <summary>
    /// Moves the current scan field to the first field, indices all 0, and checks the template's
    /// saved state before the start handler runs. The template is passed by reference and may be
    /// replaced.
    /// </summary>
    private void StartScan(EvvaTra.Button.Button btn, System.EventArgs e)
    {
      this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
      this.CheckScanningTemplateSaved(ref this.scanningTemplate);
      this.OnButtonStartScanClick(btn, e);
      this.EnableControlsIfScanSeries(false);
      this.PrepareTemplateForStartScan(true);
      this.PrepareButtonsForStartScan(true);
      this.SetFreeSpaceOnDriveToMonitor(mediaPath);
      this.SetStartTimeToMonitor(false);
    }
    private void StopScan(EvvaTra.Button.Button btn, System.EventArgs e)
    {
      // Confirmation is shown only when the stop button has focus. Otherwise the overload returns
      // Yes and the scan stops without a prompt.
      DialogResult dr = this.ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, btn.Focused);
      // OK is accepted as well as Yes, because ShowMessageBox returns OK without showing anything
      // when CanDoMsgBox is false.
      if (dr == DialogResult.Yes || dr == DialogResult.OK)
      {
        this.OnButtonStopScanClick(btn, e);
        this.EnableControlsIfScanSeries(true);
        this.PrepareTemplateForStartScan(false);
        this.PrepareButtonsForStartScan(false);
      }
    }
    /// <summary>
    /// When status is true (scanning), the rubber band is off and the blinker is on, and false
    /// reverses this. In both cases the focus map, heat map, LUT bar and autofocus field mask are
    /// turned off.
    /// </summary>
    private void PrepareTemplateForStartScan(bool status)
    {
      this.scanningTemplate.EnableRubberBand = !status;
      this.scanningTemplate.BlinkerEnabled = status;
      this.chkShowFocusMap.Checked = false;
      this.scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked;
      this.scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
      this.scanningTemplate.EnableAutoFocusFieldMask = false;
    }
    /// <summary>
    /// The start and rubber band buttons follow status. The focus map, autofocus and pause buttons
    /// are always reset to off.
    /// </summary>
    private void PrepareButtonsForStartScan(bool status)
    {
      // for standard scan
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
    private void EnablePlayPauseStopAutofocus(bool status)
    {
      // Start calibration stays disabled while no calibration fields exist, whatever status is.
      if (this.scanningTemplate.TotalCountOfCalibrationFields == 0)
      {
        this.btnStartCalibration.Enabled = false;
      }
      else
      {
        this.btnStartCalibration.Enabled = status;
      }
      this.btnCreateFocusMap.Enabled = status;
      this.btnLive3.Enabled = status;
      this.btnLive2.Enabled = status;
      this.btnLive.Enabled = status;
      this.btnStart.Enabled = status;
      // Pause and stop take the inverse of status, so they are enabled exactly when start and live
      // are disabled.
      this.btnPause.Enabled = !status;
      this.btnPause2.Enabled = !status;
      this.btnStop.Enabled = !status;
      this.btnStop2.Enabled = !status; 
    }
    private void EnablePredefinedTemplates(bool status)
    {
      this.btnWellPlate1.Enabled = status;
      this.btnLabTEK1.Enabled = status;
    }
    private void EnableCalibrationControls(bool status)
    {
      // rubber band
      this.btnEnableRubberBand3.Enabled = status;

      // start and end point 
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

      // field size and image overlap
      if (chkEnablePercent.Checked)
      {
        // Only the overlap input in use is switched: the percent field when the percent box is
        // checked, otherwise the X/Y pair. The other input keeps its previous Enabled state.
        this.numTileImgOverlapPercent.Enabled = status;
      }
      else
      {
        this.numTileImgOverlapX.Enabled = status;
        this.numTileImgOverlapY.Enabled = status;
      }
      this.chkEnablePercent.Enabled= status;
      this.numSingleImgHeight.Enabled = status;
      this.numSingleImgWidth.Enabled = status;
      this.numScanImgRotation.Enabled = status;
      this.chkFlipImage.Enabled = status;
    }
    private void EnableIndividualAFPoints(bool status)
    {
      // The set-point button takes the inverse of status, while the density field follows it.
      // EnableAutoFocusControls also sets the density field, so whichever runs last decides its
      // state.
      this.btnSetAutofocusPoint.Enabled = !status;
      this.numAFPointDesity.Enabled = status;
    }
    private void EnableAutoFocusControls(bool status)
    {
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

      // The Z offset controls follow status only in a scan series. When stopped they follow the
      // offset checkbox, and in any other scan state they are left unchanged.
      if (this.curScanState == EScanState.eScanSeries)
      {
        this.numAFOffset.Enabled = status;
        this.btnSetImagePlane.Enabled = status;
        this.btnSetFocusPlane.Enabled = status;
        this.btnMoveToImagePlane.Enabled = status;
        this.btnMoveToFocusPlane.Enabled = status;
      }
      if (this.curScanState == EScanState.eScanStop)
      {
        this.numAFOffset.Enabled = this.chkDzOffset.Checked;
        this.btnSetImagePlane.Enabled = this.chkDzOffset.Checked;
        this.btnSetFocusPlane.Enabled = this.chkDzOffset.Checked;
        this.btnMoveToImagePlane.Enabled = this.chkDzOffset.Checked;
        this.btnMoveToFocusPlane.Enabled = this.chkDzOffset.Checked;
      }
    }
    private void EnableManualAdjustment(bool status)
    {
      // Setting all Z to zero is always disabled when ZUseModus is eYes.
      this.btnSetAllZZero.Enabled = (this.scanningTemplate.ZUseModus == EZUSEMODE.eYes) ? false : status;
      this.btnSetZCurrentToAll.Enabled = status;
      this.btnLearnCurrentXYZ.Enabled = status;
      // The current X and Y fields are always disabled, whatever status is.
      this.numCurrentXPos.Enabled = false;
      this.numCurrentYPos.Enabled = false;
      this.numCurrentZPos.Enabled = status;
    }
    /// <summary>
    /// Both sets of start point controls follow the same status. The distance fields are always
    /// disabled, and UpdateGUIElements fills them.
    /// </summary>
    private void EnableStartCoordinates(bool status)
    {      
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
    private void EnableTemplateSettings(bool status)
    {
      // The field count inputs are always disabled, while the well size inputs follow status.
      this.numCountFieldsX.Enabled = false;
      this.numCountFieldsY.Enabled = false;      
      this.numWellHeight.Enabled = status;
      this.numWellWidth.Enabled = status;
    }
    private void EnablePumpControls2(bool status)
    {
      this.chkPumpEnabled.Enabled = status;
      // The pump detail controls can be enabled only while the pump checkbox is checked. When it
      // is unchecked they are disabled even if status is true.
      if (chkPumpEnabled.Checked == true)
      {
        this.btnSetPumpPoint.Enabled = status;
        this.numPumpRepeatInterval.Enabled = status;
        this.numPumpDelay.Enabled = status;
        this.numPumpTime.Enabled = status;
      }
      else
      {
        this.btnSetPumpPoint.Enabled = false;
        this.numPumpRepeatInterval.Enabled = false;
        this.numPumpDelay.Enabled = false;
        this.numPumpTime.Enabled = false;
      }
    }    
    private void EnableMosaicButtons(bool status)
    {
      // Disabling turns the learn buttons' text white in both pressed and released states.
      // Enabling again does not restore the earlier colors.
      if (status == false)
      {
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
    private void EnableAssignButtons(bool status)
    {
      // Job deletion, assignment and the job list are switched together.
      this.btnDeleteJobsFromSelection.Enabled = status;
      this.btnAssignScanJob.Enabled = status;
      this.jobListBox.Enabled = status;
    }
	}
}
