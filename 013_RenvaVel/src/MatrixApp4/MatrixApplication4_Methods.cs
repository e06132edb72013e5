/*
 * Handles the circular and rectangular clipping areas, random scan-field placement, the stage
 * start position, template saving, help and message boxes, and the enabled state of the control's
 * widgets, all on the MatrixApplication4 user control. CalculateCircleClipArea fits a circle
 * through the first three rows of listOfScanPoints and stores centre, radius and area in
 * clipDataCircle. The CreateRandomFields and MoveRandomized methods and
 * MergeClippingCircleWithFirstWell read clipDataCircle or clipDataRect, so a valid clip area must
 * be set first. The Enable helpers are combined by three mode methods, where later calls overwrite
 * controls that earlier calls also set.
 */
using System;
using EvvaTra.ScanningTemplate;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
using RenvaVel.Common;
using Enumerations = RenvaVel.Common.Enumerations;

namespace RenvaVel.MatrixApp4
{
    public partial class MatrixApplication4 : System.Windows.Forms.UserControl
    {
      

     
        #region ClippingArea
        /// <summary>
        /// Fits a circle through the first three listed scan points and publishes its centre,
        /// radius and area to the labels, the radius up-down and clipDataCircle. It also switches
        /// the random-point, merge and circle-option controls on or off depending on whether the
        /// fit is usable.
        /// </summary>
        public void CalculateCircleClipArea()
        {
            // With fewer than three rows the method returns at once, so the previous clip data and
            // control states stay as they were.
            if (listOfScanPoints.Items.Count < 3)
                return;

            // Any exception, such as a parse failure or an out-of-range up-down value, ends the
            // method with no message. Only the steps already done before it stay applied.
            try
            {
                ArrayList circlePoints = new ArrayList();
                XYZAPoint p1 = new XYZAPoint(0, 0, 0);
                XYZAPoint p2 = new XYZAPoint(0, 0, 0);
                XYZAPoint p3 = new XYZAPoint(0, 0, 0);

                p1.X = Convert.ToDouble(listOfScanPoints.Items[0].SubItems[1].Text);
                p1.Y = Convert.ToDouble(listOfScanPoints.Items[0].SubItems[2].Text);
                p1.Z = Convert.ToDouble(listOfScanPoints.Items[0].SubItems[3].Text);
                circlePoints.Add(p1);

                p2.X = Convert.ToDouble(listOfScanPoints.Items[1].SubItems[1].Text);
                p2.Y = Convert.ToDouble(listOfScanPoints.Items[1].SubItems[2].Text);
                p2.Z = Convert.ToDouble(listOfScanPoints.Items[1].SubItems[3].Text);
                circlePoints.Add(p2);

                p3.X = Convert.ToDouble(listOfScanPoints.Items[2].SubItems[1].Text);
                p3.Y = Convert.ToDouble(listOfScanPoints.Items[2].SubItems[2].Text);
                p3.Z = Convert.ToDouble(listOfScanPoints.Items[2].SubItems[3].Text);
                circlePoints.Add(p3);

                CircleOf3Points circle = new CircleOf3Points(circlePoints);

                // The reset happens before any new value is written, so the valid branch below
                // fills a freshly reset object.
                this.clipDataCircle.Reset();

                double x = circle.GetCircleCenter().X;
                double y = circle.GetCircleCenter().Y;
                double r = circle.GetCircleRadius();
                // Area is pi times r squared: for r = 10 it is about 314.159, which the labels
                // below show as 314.2.
                double area = Math.Pow(r, 2) * Math.PI;

                // NumericUpDown.Value throws when the radius lies outside the control's
                // Minimum–Maximum range. Control then jumps to the catch and the labels and
                // validity flags are not updated.
                numClippingAreaCircleRadius.Value = (decimal)r;
                // The format "#0.0" always gives at least one integer digit and exactly one
                // decimal, so 0.04 shows as 0.0 and 12.345 as 12.3.
                lblClippingCenterCircleX.Text = "" + String.Format("{0:#0.0}", x);
                lblClippingCenterCircleY.Text = "" + String.Format("{0:#0.0}", y);
                lblClippingCircleArea.Text = "" + String.Format("{0:#0.0}", area);

                // A zero area or a failed point determination marks the circle invalid. The
                // random-point and merge actions are then hidden or disabled, so they never run on
                // an unusable radius.
                if (area == 0 || !circle.PointsSuccessfullDetermined)
                {
                    btnCreateRandomizedScanPoints.Enabled = false;
                    btnAssignRandomPointsToWell.Enabled = false;
                    rdoClippingAreaIsCircle.Enabled = false;
                    lblClippingAreaNotValid.Visible = true;
                    btnMergeCircleToWell.Visible = false;
                    clipDataCircle.IsValid = false;
                }
                else
                {
                    btnCreateRandomizedScanPoints.Enabled = true;
                    btnAssignRandomPointsToWell.Enabled = true;
                    rdoClippingAreaIsCircle.Enabled = true;
                    lblClippingAreaNotValid.Visible = false;
                    btnMergeCircleToWell.Visible = true;

                    // These four values are what CreateRandomFieldsCircle and
                    // MergeClippingCircleWithFirstWell read later, so they must only be set
                    // together with IsValid = true.
                    clipDataCircle.IsValid = true;
                    clipDataCircle.Center.X = x;
                    clipDataCircle.Center.Y = y;
                    clipDataCircle.Radius = r;
                    clipDataCircle.Area = area;
                }
            }
            catch (Exception)
            {
            }
        }

        
        /// <summary>
        /// Builds countOfFields random integer points inside the clip circle by rejection sampling.
        /// Candidates are drawn from the bounding square and kept only when they fall strictly
        /// inside the radius. The points are relative to (0, 0), not to the circle's centre.
        /// </summary>
        public ArrayList CreateRandomFieldsCircle(int countOfFields)
        {
            ArrayList arrayListOfXYPoints = new ArrayList();
            
            // This one instance is reused as a scratch point across all candidates. That is why
            // each accepted point is stored as a new XYPoint copy below.
            XYPoint xyPoint = new XYPoint(0, 0);

            Random rndNumber = new Random();
            int counter = 0;

            try
            {
                // The loop ends only after countOfFields points have been accepted, so the number
                // of iterations is random. A count of zero or less returns an empty list at once.
                while (counter < countOfFields)
                {
                    // Random.Next excludes its upper bound, and the radius is truncated to int.
                    // With radius 5.7, candidates run from -5 to 4 on each axis.
                    xyPoint.X = rndNumber.Next((int)(-this.clipDataCircle.Radius), (int)clipDataCircle.Radius);
                    xyPoint.Y = rndNumber.Next((int)(-this.clipDataCircle.Radius), (int)clipDataCircle.Radius);

                    double distanceToCenter =  Math.Sqrt(Math.Pow(xyPoint.X, 2) + Math.Pow(xyPoint.Y, 2));
                    // The test uses the untruncated radius. With radius 5.7, (4, 3) at distance 5
                    // is kept, while (-5, -5) at distance about 7.07 is rejected.
                    if (distanceToCenter < this.clipDataCircle.Radius)    //in den Kreis
                    {
                        arrayListOfXYPoints.Add(new XYPoint(xyPoint.X, xyPoint.Y));
                        counter++;
                    }
                }
                return arrayListOfXYPoints;
            }
            catch (Exception)
            {
                return arrayListOfXYPoints;
            }
        }
        
        /// <summary>
        /// Works the same way as the overload above, but takes the count from
        /// numClippingAreaScanFieldCount. It creates a fresh XYPoint per candidate, so the accepted
        /// instance can be stored directly.
        /// </summary>
        public ArrayList CreateRandomFieldsCircle()
        {
            ArrayList arrayListOfXYPoints = new ArrayList();

            Random rndNumber = new Random();
            int countOfFields = (int)this.numClippingAreaScanFieldCount.Value;
            int counter = 0;

            try
            {
                while (counter < countOfFields)
                {
                    XYPoint xyPoint = new XYPoint(0, 0);

                    xyPoint.X = rndNumber.Next((int)(-this.clipDataCircle.Radius), (int)clipDataCircle.Radius);
                    xyPoint.Y = rndNumber.Next((int)(-this.clipDataCircle.Radius), (int)clipDataCircle.Radius);

                    double distanceToCenter = Math.Sqrt(Math.Pow(xyPoint.X, 2) + Math.Pow(xyPoint.Y, 2));
                    if (distanceToCenter < this.clipDataCircle.Radius)    //in den Kreis
                    {
                        arrayListOfXYPoints.Add(xyPoint);
                        counter++;
                    }
                }
                return arrayListOfXYPoints;
            }
            catch (Exception)
            {
                return arrayListOfXYPoints;
            }
        }

        
        /// <summary>
        /// Builds exactly countOfFields random integer points spread over the clip rectangle,
        /// centred on (0, 0). No candidate is rejected, so the loop always runs countOfFields
        /// times.
        /// </summary>
        public ArrayList CreateRandomFieldsRect(int countOfFields)
        {
            ArrayList arrayListOfXYPoints = new ArrayList();
            
            Random rndNumber = new Random();
           
            try
            {
                for (int i = 0; i < countOfFields; i++)
                {
                    XYPoint xyPoint = new XYPoint(0, 0);

                    // The negated width is truncated to int and then halved with integer division.
                    // For width 101.6 that is (int)(-101.6) / 2 = -50 and 101 / 2 = 50, so X
                    // ranges from -50 to 49 because Next excludes the upper bound.
                    xyPoint.X = rndNumber.Next((int)(-this.clipDataRect.Width) / 2, (int)clipDataRect.Width / 2);
                    xyPoint.Y = rndNumber.Next((int)(-this.clipDataRect.Height) / 2, (int)clipDataRect.Height / 2);

                    arrayListOfXYPoints.Add(xyPoint);
                }
                return arrayListOfXYPoints;
            }
            catch (Exception)
            {
                return arrayListOfXYPoints;
            }
        }
				
        /// <summary>
        /// Works like the overload above, with the count read from numClippingAreaScanFieldCount.
        /// </summary>
        public ArrayList CreateRandomFieldsRect()
        {
            ArrayList arrayListOfXYPoints = new ArrayList();

            Random rndNumber = new Random();
            int countOfFields = (int)this.numClippingAreaScanFieldCount.Value;

            try
            {
                for (int i = 0; i < countOfFields; i++)
                {
                    XYPoint xyPoint = new XYPoint(0, 0);

                    xyPoint.X = rndNumber.Next((int)(-this.clipDataRect.Width) / 2, (int)clipDataRect.Width / 2);
                    xyPoint.Y = rndNumber.Next((int)(-this.clipDataRect.Height) / 2, (int)clipDataRect.Height / 2);

                    arrayListOfXYPoints.Add(xyPoint);
                }
                return arrayListOfXYPoints;
            }
            catch (Exception)
            {
                return arrayListOfXYPoints;
            }
        }

      
        /// <summary>
        /// Generates a new random circle set on every call and shifts each point by newPos. A point
        /// (4, 3) with newPos (1000, 2000) becomes (1004, 2003). Calling twice gives two different
        /// sets.
        /// </summary>
        public ArrayList MoveRandomizedCircleDataToNewPosition(XYPoint newPos)
        {
            // Die einzelnen Randomized Field-Center-Points if clipping is Circle
            ArrayList arrayListOfXYPoints = CreateRandomFieldsCircle();
            ArrayList toArrayListOfXYPoints = new ArrayList();           //return array

            foreach (XYPoint xyPoint in arrayListOfXYPoints)
            {
                XYPoint xyP = new XYPoint(xyPoint.X + newPos.X, xyPoint.Y + newPos.Y);
                toArrayListOfXYPoints.Add(xyP);
            }
            return toArrayListOfXYPoints; 
        }

        
        /// <summary>
        /// Generates a new random rectangle set on every call and shifts it by newPos, in the same
        /// way as the circle variant.
        /// </summary>
        public ArrayList MoveRandomizedRectDataToNewPosition(XYPoint newPos)
        {
            // Die einzelnen Randomized Field-Center-Points if clipping is Rect
            ArrayList arrayListOfXYPoints = CreateRandomFieldsRect();
            ArrayList toArrayListOfXYPoints = new ArrayList();           //return array

            foreach (XYPoint xyPoint in arrayListOfXYPoints)
            {
                XYPoint xyP = new XYPoint(xyPoint.X + newPos.X, xyPoint.Y + newPos.Y);
                toArrayListOfXYPoints.Add(xyP);
            }
            return toArrayListOfXYPoints;
        }

        
        /// <summary>
        /// Places the template start position at the lower corner of the square inscribed in the
        /// clip circle. Half the side of that square is r divided by the square root of 2. With
        /// centre (100, 200) and r = 10, the half side is about 7.07 and the corner is about
        /// (92.93, 192.93).
        /// </summary>
        public void MergeClippingCircleWithFirstWell()
        {
            double width = clipDataCircle.Radius / Math.Sqrt(2.0);
            double cX = clipDataCircle.Center.X;
            double cY = clipDataCircle.Center.Y;

            XYPoint lo = new XYPoint(cX - width, cY - width);
            scanningTemplate.ScanFieldStageStartPositionX = lo.X;
            scanningTemplate.ScanFieldStageStartPositionY = lo.Y;

            // Both pairs of start-point up-downs get the same corner so the two panels agree. The
            // corner must lie within each control's Minimum and Maximum, because
            // NumericUpDown.Value throws an exception outside that range.
            numStartPtX.Value = (decimal)lo.X;
            numStartPtX2.Value = (decimal)lo.X;

            numStartPtY.Value = (decimal)lo.Y;
            numStartPtY2.Value = (decimal)lo.Y;
        }

        
        /// <summary>
        /// Places the template start position at the rectangle's lower corner, its centre minus
        /// half its width and height. With centre (0, 0), width 200 and height 100, the corner is
        /// (-100, -50). The same up-down range rule as in the circle version applies.
        /// </summary>
        public void MergeClippingRectWithFirstWell()
        {
            double width = (clipDataRect.Width / 2.0);
            double height = (clipDataRect.Height / 2.0);
            double cX = clipDataRect.Center.X;
            double cY = clipDataRect.Center.Y;

            XYPoint lo = new XYPoint(cX - width, cY - height);
            scanningTemplate.ScanFieldStageStartPositionX = lo.X;
            scanningTemplate.ScanFieldStageStartPositionY = lo.Y;

            numStartPtX.Value = (decimal)lo.X;
            numStartPtX2.Value = (decimal)lo.X;

            numStartPtY.Value = (decimal)lo.Y;
            numStartPtY2.Value = (decimal)lo.Y;
        }
        #endregion ClippingArea

       
        /// <summary>
        /// Applies the sound-progress flag, the system ID and the tooltip setting from the stored
        /// per-system data. This happens only when loading or saving that XML file reports success.
        /// Exceptions are dropped without a message.
        /// </summary>
        public void LoadIndividualSystemData()
        {
            try
            {
                if (scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile())
                {
                    scanningTemplate.EnableSoundprogress = scanningTemplate.IndividualSystemData.EnableSoundprogress;
                    scanningTemplate.SystemID = scanningTemplate.IndividualSystemData.SystemID;
                    this.ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
                }
            }
            catch (Exception)
            {
            }
        }

        #region Template Functions
        private void StartTemplateDesign()
        {
            // The template is passed by ref, so the helper may replace the scanningTemplate
            // instance this control holds.
            MatrixHelper.MatrixStartTemplateDesign(ref scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4);  // ref
        }       
        #endregion Template Functions

        #region Stage Moving
        /// <summary>
        /// Function is only valid in Scan Series Mode
        /// This function learns the current Stage Position
        /// and offers this position to the upper left 
        /// Start Position
        /// </summary>
        [IsTested()]
        [Author("Dana Hollis", Version = 1, Date = "23.10.2009")]
        public void SetCurrentStagePositionToStartPosition()
        {
            // The stage is queried first, so CurrentStagePositionXYZ holds the present position
            // before it is read on the next line.
            scanningTemplate.GetCurrentStagePosition();
            StagePosition pKT = scanningTemplate.CurrentStagePositionXYZ;

            // The current position is received from the stage in meter,
            //    the start position of the scanning template is stored in microns.
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = pKT.XPosition;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = pKT.YPosition;

            // The same micron value feeds both the primary and the secondary start-point up-downs
            // for each axis.
            decimal newStartPtX2Value = (decimal)(pKT.XPosition * MeterToMicrons);
            decimal newStartPtY2Value = (decimal)(pKT.YPosition * MeterToMicrons);

            scanningTemplate.ScanFieldStageStartPositionX = pKT.XPosition * MeterToMicrons;
            scanningTemplate.ScanFieldStageStartPositionY = pKT.YPosition * MeterToMicrons;

            // Each up-down is written only when the value is strictly between its Minimum and
            // Maximum. A value equal to a bound is skipped too, and then the display can differ
            // from the template start position set above.
            if (newStartPtX2Value > numStartPtX2.Minimum && newStartPtX2Value < numStartPtX2.Maximum)
                numStartPtX2.Value = newStartPtX2Value;

            if (newStartPtY2Value > numStartPtY2.Minimum && newStartPtY2Value < numStartPtY2.Maximum)
                numStartPtY2.Value = newStartPtY2Value;

            if (newStartPtX2Value > numStartPtX.Minimum && newStartPtX2Value < numStartPtX.Maximum)
                numStartPtX.Value = newStartPtX2Value;

            if (newStartPtY2Value > numStartPtY.Minimum && newStartPtY2Value < numStartPtY.Maximum)
                numStartPtY.Value = newStartPtY2Value;
        }

        #endregion Stage Moving

        #region Template handling
        /// <summary>
        /// Saves the given template under a timestamped name. When its currently selected file
        /// exists on disk, the name comes from MatrixHelper.GenerateUpdateFileName. Otherwise a new
        /// name is built from the template folder, the meta tag, the timestamp and a placeholder
        /// experiment name.
        /// </summary>
        [Author("Dana Hollis", Version = 1, Date = "31.08.2010")]
        [IsTested()]
        public void CheckScanningTemplateSaved(ref EvvaTra.ScanningTemplate.ScanningTemplate st)
        {
            try
            {
                // Folder locations are loaded first, because st.Folder.ScanningTemplatePath is
                // used to build the new file path below.
                st.LoadFolderLocationFiles();

                bool isTemplateLoaded = false;

                //check if there is an old experiment save name 

                if (File.Exists(st.CurrentSelectedScanningTemplateFile))
                {
                    isTemplateLoaded = true;                //a template was loaded and modified
                }

                string oldExperimentPath = st.CurrentSelectedScanningTemplateFile;
                // Colons are replaced because Windows file names cannot contain them. The same
                // timestamp is used for both possible file names.
                string sCurrentDateTime = MatrixHelper.GetTimestamp("s").Replace(":", "-");
                string newFileNameString = st.MetaTagScanningTemplate;
                //New Experiment Name
                string newExperimentPath =
              st.Folder.ScanningTemplatePath + newFileNameString + sCurrentDateTime +
              "--" + "UndefinedExperimentName" + ".xml";

                // The two conditions are exact opposites, so exactly one save runs on each call.
                if (isTemplateLoaded)
                {
                    string templatePossibleOld =
   MatrixHelper.GenerateUpdateFileName(oldExperimentPath, sCurrentDateTime, newFileNameString);
                    st.SaveToXMLFile(templatePossibleOld);
                }
                if (!isTemplateLoaded)
                {
                    st.SaveToXMLFile(newExperimentPath);
                }
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc);
                // The failure is written to the console and then logged as a fatal error through
                // the scanningTemplate field. That field can be a different instance from the st
                // argument.
                scanningTemplate.OnLogDetailsEvent(
                  EvvaTra.ScanningTemplate.ELogLevel.eFATAL_ERROR, "CheckScanningTemplateSaved",
                  exc, new StackTrace(0, true));
            }

        }

     
        #endregion Template handling

        #region Help & MsgBox

        /// <summary>
        /// Opens the given help topic through the shared helper, with this control as owner.
        /// </summary>
        [IsTested()]
        [Author("Dana Hollis", Version = 1, Date = "07.08.2009")]
        public void ShowHelpFileTopic(string helpFileTopic)
        {
            MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
        }

   
        /// <summary>
        /// Opens the help for this application without a specific topic.
        /// </summary>
        [IsTested()]
        [Author("Dana Hollis", Version = 1, Date = "07.08.2009")]
        public void ShowHelp()
        {
            MatrixHelper.ShowHelpFileTopic(this, thisApp);
        }

      
        /// <summary>
        /// Returns OK without showing anything when CanDoMsgBox is false. Otherwise the global
        /// message-box flag decides between the helper's message box and the standard WinForms
        /// MessageBox.
        /// </summary>
        [IsTested()]
        [Author("Dana Hollis", Version = 1, Date = "07.08.2009")]
        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
        {
            if (!CanDoMsgBox) return DialogResult.OK;

            if (GlobalVariable.EnableLASAFMsgBoxes)
            {
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(this, text, caption, mbb, mbi);
            }
        }

       
        /// <summary>
        /// Looks up text, caption, buttons and icon for a predefined design and shows them under
        /// the same CanDoMsgBox and global-flag rules as the overload above. The lookup happens
        /// before the CanDoMsgBox check.
        /// </summary>
        [Author("Dana Hollis", Version = 1, Date = "02.09.2009")]
        [IsTested()]
        public DialogResult ShowMessageBox(Enumerations.EMsgBoxDesigns mbd)
        {
            // Disables the message for input null warnings; it is not very useful for a completly automated Scanner
            if (Enumerations.EMsgBoxDesigns.eIsMsgBoxForScanFieldCountChanged == mbd ||
              Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellCountChanged == mbd)
            {
                return DialogResult.OK;
            }
            // A new MsgBoxes is created per call, and GetMsgBoxData is called once for each of the
            // four fields.
            MsgBoxes msgBoxes = new MsgBoxes();
            
            string    text = msgBoxes.GetMsgBoxData(mbd).Text;
            string caption = msgBoxes.GetMsgBoxData(mbd).Caption;
            MessageBoxButtons mbb = msgBoxes.GetMsgBoxData(mbd).Mbb;
            MessageBoxIcon mbi = msgBoxes.GetMsgBoxData(mbd).Mbi;
           
            // This branch runs only when both flags are set. If CanDoMsgBox is false the next
            // branch returns OK, and otherwise the standard MessageBox is used.
            if (GlobalVariable.EnableLASAFMsgBoxes &&
                (CanDoMsgBox))
            {
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            }
            else if (!CanDoMsgBox)
            {
                return DialogResult.OK;
            }
            else
            {
                return MessageBox.Show(this, text, caption, mbb, mbi);
            }
        }

        /// <summary>
        /// With show false it returns Yes rather than OK, so a caller testing for Yes goes on as if
        /// the user had confirmed.
        /// </summary>
        [IsTested()][Author("Dana Hollis", Version = 1, Date = "05.09.2009")]
        public DialogResult ShowMessageBox(Enumerations.EMsgBoxDesigns mbd, bool show)
        {
          if (show == false)
          {
            return DialogResult.Yes;
          }
          return ShowMessageBox(mbd);
        }

        #endregion Help & MsgBox

        #region Control enabling functions

        private void SetPauseStatus(Enumerations.EPauseState ePauseState)
        {
          // The pause button is passed by ref, so the helper works directly on this control's
          // field.
          MatrixHelper.SetPauseButtonStatus(ref this.btnPause, ePauseState);
        }

        /// <summary>
        /// Play, live, start and focus-map follow status, while pause and stop get the opposite.
        /// With status true the scan can be started, and with false only pause or stop can be used.
        /// </summary>
        private void EnablePlayPauseStopAutofocus(bool status)
        {
            this.btnCreateFocusMap.Enabled = status;
            this.btnLive2.Enabled = status;
            this.btnLive.Enabled = status;
            this.btnStart.Enabled = status;
            this.btnPause.Enabled = !status;
            this.btnStop.Enabled = !status;
        }

        private void EnablePredefinedTemplates(bool status)
        {
            this.btnWellPlate1536.Enabled = status;
            this.btnWellPlate384.Enabled = status;
            this.btnWellPlate96.Enabled = status;
            this.btnWellPlate24.Enabled = status;
            this.btnWellPlate1.Enabled = status;
            this.btnLabTEK8.Enabled = status;
            this.btnLabTEK4.Enabled = status;
            this.btnLabTEK2.Enabled = status;
            this.btnLabTEK1.Enabled = status;
        }

        /// <summary>
        /// The set-point button gets the opposite of status, while the density up-down follows it.
        /// </summary>
        private void EnableIndividualAFPoints(bool status)
        {
            this.btnSetAutofocusPoint.Enabled = !status;
            this.numAFPointDesity.Enabled = status;
        }

        /// <summary>
        /// The general autofocus controls follow status. The offset and plane controls follow
        /// status only in scan-series mode and follow chkDzOffset in live mode. In any other scan
        /// state they keep their previous values.
        /// </summary>
        private void EnableAutoFocusControls(bool status)
        {
            this.btnTestAutoFocus.Enabled = status;
            this.comboBoxAFJob.Enabled = status;
            this.numDriftScanRange.Enabled = status;
            this.numDriftCountSlices.Enabled = status;
            this.numAFScanRange.Enabled = status;
            this.numAFCountSlices.Enabled = status;
            // numAFPointDesity is also set by EnableIndividualAFPoints, and numDriftCountSlices
            // and numDriftScanRange by EnableDriftCompGUI. Whichever of these runs last decides
            // the final state.
            this.numAFPointDesity.Enabled = status;
            this.btnStandardAFScanFieldPattern.Enabled = status;
            this.btnCornerPointAFScanFieldPattern.Enabled = status;
            this.btnStandardAFWellPattern.Enabled = status;
            this.btnCornerPointAFWellPattern.Enabled = status;
            this.btnIndividualAFScanFieldPattern.Enabled = status;
            this.chkAutoStartAfterAF.Enabled = status;

            this.chkDzOffset.Enabled = status;

            if (curScanState == Enumerations.EScanState.eScanSeries)
            {
                this.numAFOffset.Enabled = status;
                this.btnSetImagePlane.Enabled = status;
                this.btnSetFocusPlane.Enabled = status;
                this.btnMoveToImagePlane.Enabled = status;
                this.btnMoveToFocusPlane.Enabled = status;
            }

            if (curScanState == Enumerations.EScanState.eScanLive)
            {
                this.numAFOffset.Enabled = this.chkDzOffset.Checked;
                this.btnSetImagePlane.Enabled = this.chkDzOffset.Checked;
                this.btnSetFocusPlane.Enabled = this.chkDzOffset.Checked;
                this.btnMoveToImagePlane.Enabled = this.chkDzOffset.Checked;
                this.btnMoveToFocusPlane.Enabled = this.chkDzOffset.Checked;
            }
        }

        /// <summary>
        /// With tracking checked, the job, point and interval controls follow status, but the four
        /// object-filter controls are always enabled. With tracking unchecked, all seven are
        /// disabled whatever status is.
        /// </summary>
        private void EnableTrackingControls2(bool status)
        {
            if (this.chkEnableTracking.Checked == true)
            {
                this.comboBoxTrackingJob.Enabled = status;
                this.btnSetTrackingPoint.Enabled = status;
                this.numTrackRepeatInterval.Enabled = status;

                this.numTrackSmallObjects.Enabled = true;
                this.numTrackAdaptiveThreshold.Enabled = true;
                this.chkTrackRemoveBoundaryObjects.Enabled = true;
                this.chkTrackRemoveSmallObjects.Enabled = true;
            }
            else
            {
                this.comboBoxTrackingJob.Enabled = false;
                this.btnSetTrackingPoint.Enabled = false;
                this.numTrackRepeatInterval.Enabled = false;

                this.numTrackSmallObjects.Enabled = false;
                this.numTrackAdaptiveThreshold.Enabled = false;
                this.chkTrackRemoveBoundaryObjects.Enabled = false;
                this.chkTrackRemoveSmallObjects.Enabled = false;
            }
        }

        private void EnableManualAdjustment(bool status)
        {
            // In third-derivation Z mode the set-all-Z-to-zero button is always disabled, and
            // otherwise it follows status.
            this.btnSetAllZZero.Enabled = (this.scanningTemplate.ZUseModus == EvvaTra.ScanningTemplate.EZUSEMODE.eTHIRD_DERIVATION) ? false : status;
            this.btnSetZCurrentToAll.Enabled = status;
            this.btnSetZCurrentToWell.Enabled = status;

            this.btnLearnCurrentXYZ.Enabled = status;
            this.numCurrentXPos.Enabled = status;
            this.numCurrentYPos.Enabled = status;
            this.numCurrentZPos.Enabled = status;
        }

        /// <summary>
        /// Enables or disables both sets of start-point controls and the well and field distance
        /// controls together.
        /// </summary>
        private void EnableStartCoordinates(bool status)
        {
            this.chkEnableIndividualStartCoordinates.Enabled = status;
            this.btnLearnStartPtXY2.Enabled = status;
            this.btnMoveToStartPtXY2.Enabled = status;
            this.numStartPtX2.Enabled = status;
            this.numStartPtY2.Enabled = status;

            this.btnLearnStartPtXY.Enabled = status;
            this.btnMoveToStartPtXY.Enabled = status;
            this.numStartPtX.Enabled = status;
            this.numStartPtY.Enabled = status;

            this.btnLearnDistanceWellsXY.Enabled = status;
            this.btnMoveToWellXY.Enabled = status;
            this.numDistanceWellX.Enabled = status;
            this.numDistanceWellY.Enabled = status;

            this.btnLearnDistanceFieldsXY.Enabled = status;
            this.btnMoveToFieldXY.Enabled = status;
            this.numDistanceFieldX.Enabled = status;
            this.numDistanceFieldY.Enabled = status;
        }

        private void EnableTemplateSettings(bool status)
        {
            this.numCountWellsX.Enabled = status;
            this.numCountWellsY.Enabled = status;
            this.numCountFieldsX.Enabled = status;
            this.numCountFieldsY.Enabled = status;
            this.numWellDistanceX.Enabled = status;
            this.numWellDistanceY.Enabled = status;
            this.numFieldDistanceX.Enabled = status;
            this.numFieldDistanceY.Enabled = status;
            this.numWellHeight.Enabled = status;
            this.numWellWidth.Enabled = status;
        }

        /// <summary>
        /// In live scan state all seven tracking controls follow status. Otherwise status is
        /// ignored, and the tracking checkbox decides: the filter controls are enabled when it is
        /// checked, and the job, point and interval controls are always disabled.
        /// </summary>
        private void EnableTrackingControls(bool status)
        {
            if (curScanState == Enumerations.EScanState.eScanLive)
            {
                this.comboBoxTrackingJob.Enabled = status;
                this.btnSetTrackingPoint.Enabled = status;
                this.numTrackRepeatInterval.Enabled = status;

                this.numTrackSmallObjects.Enabled = status;
                this.numTrackAdaptiveThreshold.Enabled = status;
                this.chkTrackRemoveBoundaryObjects.Enabled = status;
                this.chkTrackRemoveSmallObjects.Enabled = status;

            }
            else if (this.chkEnableTracking.Checked == true)
            {
                this.comboBoxTrackingJob.Enabled = false;
                this.btnSetTrackingPoint.Enabled = false;
                this.numTrackRepeatInterval.Enabled = false;

                this.numTrackSmallObjects.Enabled = true;
                this.numTrackAdaptiveThreshold.Enabled = true;
                this.chkTrackRemoveBoundaryObjects.Enabled = true;
                this.chkTrackRemoveSmallObjects.Enabled = true;
            }
            else
            {
                this.comboBoxTrackingJob.Enabled = false;
                this.btnSetTrackingPoint.Enabled = false;
                this.numTrackRepeatInterval.Enabled = false;

                this.numTrackSmallObjects.Enabled = false;
                this.numTrackAdaptiveThreshold.Enabled = false;
                this.chkTrackRemoveBoundaryObjects.Enabled = false;
                this.chkTrackRemoveSmallObjects.Enabled = false;
            }
        }

        private void EnableTriggerControls(bool status)
        {
            this.numTriggerRepeatCycles.Enabled = status;
            this.cboTriggerOUTBox.Enabled = status;
            this.cboTriggerINBox.Enabled = status;
        }

        private void EnableAssignButtons(bool status)
        {
            this.btnDeleteJobsFromSelection.Enabled = status;
            this.btnAssignScanJob.Enabled = status;
            this.jobListBox.Enabled = status;
        }

        /// <summary>
        /// The pump checkbox always follows status. Its dependent controls follow status only while
        /// it is checked, and are disabled otherwise.
        /// </summary>
        private void EnablePumpControls2(bool status)
        {
            this.chkPumpEnabled.Enabled = status;
            if (this.chkPumpEnabled.Checked == true)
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

        /// <summary>
        /// In live scan state the pump controls follow status. In every other state status is
        /// ignored and the pump checkbox alone decides.
        /// </summary>
        private void EnablePumpControls(bool status)
        {
            if (curScanState == Enumerations.EScanState.eScanLive)
            {
                this.btnSetPumpPoint.Enabled = status;
                this.numPumpRepeatInterval.Enabled = status;
                this.numPumpDelay.Enabled = status;
                this.numPumpTime.Enabled = status;
            }
            else
            {
                if (this.chkPumpEnabled.Checked == true)
                {
                    this.btnSetPumpPoint.Enabled = true;
                    this.numPumpRepeatInterval.Enabled = true;
                    this.numPumpDelay.Enabled = true;
                    this.numPumpTime.Enabled = true;
                }
                else
                {
                    this.btnSetPumpPoint.Enabled = false;
                    this.numPumpRepeatInterval.Enabled = false;
                    this.numPumpDelay.Enabled = false;
                    this.numPumpTime.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Works like EnablePumpControls2 for drift compensation. Because it shares the drift slice
        /// and range controls with EnableAutoFocusControls, calling it after that method gives it
        /// the final say over them.
        /// </summary>
        private void EnableDriftCompGUI(bool status)
        {
            this.chkEnableDriftCompensation.Enabled = status;
            if (this.chkEnableDriftCompensation.Checked == true)
            {
                this.numDriftCompensationRepeatInterval.Enabled = status;
                this.btnSetDriftCompensationPoint.Enabled = status;

                this.numDriftCountSlices.Enabled = status;
                this.numDriftScanRange.Enabled = status;
            }
            else
            {
                this.numDriftCompensationRepeatInterval.Enabled = false;
                this.btnSetDriftCompensationPoint.Enabled = false;

                this.numDriftCountSlices.Enabled = false;
                this.numDriftScanRange.Enabled = false;
            }
        }

        private void EnableToolButtons(bool status)
        {
            this.btnEnableRubberBand2.Enabled = status;
            this.btnEnableAF2.Enabled = status;
            this.btnFlipWellText2.Enabled = status;
            this.btnSaveTemplate.Enabled = status;
            this.btnLoadTemplate2.Enabled = status;

            this.btnLoadTemplate.Enabled = status;
            this.btnEnableRubberBand.Enabled = status;
            this.btnEnableAF.Enabled = status;
            this.btnFlipWellText.Enabled = status;
            this.btnLoadMarkAndFind.Enabled = status;
            this.btnSaveMarkAndFind.Enabled = status;
        }

        private void EnableLoopRepeat(bool status)
        {
            this.numTotalRunTimeH.Enabled = status;
            this.numTotalRunTimeM.Enabled = status;
            this.numTotalRunTimeS.Enabled = status;
            this.numTimeRepeatH.Enabled = status;
            this.numTimeRepeatM.Enabled = status;
            this.numTimeRepeatS.Enabled = status;
            this.numCountLoops.Enabled = status;
        }

        /// <summary>
        /// Pause and stop are always disabled here, whatever status is.
        /// </summary>
        private void EnablePlayLive(bool status)
        {
            this.btnCreateFocusMap.Enabled = status;
            this.btnStart.Enabled = status;
            this.btnPause.Enabled = false;
            this.btnStop.Enabled = false;
        }

        /// <summary>
        /// Only the tracking job combo box is set. When called after EnableTrackingControls2, it
        /// overrides the checkbox-based state of that combo box.
        /// </summary>
        private void EnableTracking(bool status)
        {
            this.comboBoxTrackingJob.Enabled = status;
        }

        /// <summary>
        /// Status is ignored: stop is always enabled and start is always disabled.
        /// </summary>
        private void EnablePause(bool status)
        {
            this.btnStop.Enabled = true;
            this.btnStart.Enabled = false;
        }

        /// <summary>
        /// Waehrend des SCanSeries ist es uninteressant, den StartButton anzuklicken,
        /// wenn KEIN Job dem Template zugeordnet wurde.
        /// </summary>
        private void EnableStartStopPauseIfJobAssigned()
        {
            // This only disables and never enables, so it must run after the other enable calls to
            // override them when no job is assigned.
            if (scanningTemplate.TotalAssignedJobs == 0)
            {
                btnCreateFocusMap.Enabled = false;
                btnStart.Enabled = false;
                btnPause.Enabled = false;
                btnStop.Enabled = false;
            }
        }

        /// <summary>
        /// Sets every control group for scan-series mode, where status true means idle and false
        /// means running. DisableButtonHandling forces the idle state. The order of calls matters
        /// because later groups overwrite controls shared with earlier ones.
        /// </summary>
        private void EnableControlsIfScanSeries(bool status)
        {
            if (DisableButtonHandling) status = true;

            EnablePlayPauseStopAutofocus(status);
            EnablePredefinedTemplates(status);
            EnableAutoFocusControls(status);
            EnableTrackingControls2(status);
            EnableStartCoordinates(status);
            EnableTemplateSettings(status);
            EnableManualAdjustment(status);
            EnableAssignButtons(status);
            EnablePumpControls2(status);
            EnableDriftCompGUI(status);
            EnableToolButtons(status);
            EnableLoopRepeat(status);
            EnableTracking(status);

            // When idle, all toggle buttons are switched off. btnEnableRubberBand_Select then sees
            // ButtonOn false and turns the rubber band on and the blinker off.
            if (status == true)     //SCANLIVE not running
            {
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand_Select(btnEnableRubberBand);
                btnCreateFocusMap.ButtonOn = false;

                btnEnableAF2.ButtonOn = false;
                btnEnableAF.ButtonOn = false;

                btnPause.ButtonOn = false;
                btnStart.ButtonOn = false;
                btnLive2.ButtonOn = false;
                btnLive.ButtonOn = false;
                btnStop.ButtonOn = false;

            }
            else if (status == false)    //SCANLIVE is running
            {
                // get free space of scanning drive
                SetFreeSpaceOnDriveToMonitor(mediaPath);

                // While running, the rubber-band buttons are switched on, so the select call turns
                // the rubber band off and the blinker on.
                btnEnableRubberBand2.ButtonOn = true;
                btnEnableRubberBand.ButtonOn = true;
                btnEnableRubberBand_Select(btnEnableRubberBand);

                btnEnableAF2.ButtonOn = false;
                btnEnableAF.ButtonOn = false;

                SetStartTimeToMonitor(false);

                btnPause.ButtonOn = false;
            }

            // This runs after both branches, so a template with no assigned jobs still ends up
            // with start, pause, stop and focus-map disabled.
            EnableStartStopPauseIfJobAssigned();

            this.chkShowLiveJob.Enabled = status;
            // Only in the idle state, the autofocus test button is enabled just when the live job
            // is not shown. This overrides the value EnableAutoFocusControls gave it.
            if (status) this.btnTestAutoFocus.Enabled = !this.chkShowLiveJob.Checked;
        }

        /// <summary>
        /// Sets the control groups for live scanning. Start coordinates, manual adjustment, drift
        /// compensation and both rubber-band buttons stay enabled in either state.
        /// </summary>
        private void EnableControlsIfScanLife(bool status)
        {
            EnablePredefinedTemplates(status);
            EnableTrackingControls2(status);
            EnableAutoFocusControls(status);
            EnableStartCoordinates(true);
            EnableTemplateSettings(status);
            EnableManualAdjustment(true);
            EnablePumpControls2(status);
            EnableAssignButtons(status);
            EnableDriftCompGUI(true);
            EnableToolButtons(status);
            EnableLoopRepeat(status);
            EnablePlayLive(status);

            this.btnEnableRubberBand2.Enabled = true;
            this.btnEnableRubberBand.Enabled = true;

            this.btnEnableRubberBand2.ButtonOn = !status;
            this.btnEnableRubberBand.ButtonOn = !status;

            // These two assignments match what btnEnableRubberBand_Select sets a few steps later
            // from ButtonOn = !status: status true turns the rubber band on and the blinker off.
            scanningTemplate.EnableRubberBand = status;
            scanningTemplate.BlinkerEnabled = !status;
            btnEnableRubberBand_Select(btnEnableRubberBand);

            EnableStartStopPauseIfJobAssigned();

            EnableTracking(status);
        }

        /// <summary>
        /// In pause, only stop, tracking and pump controls are updated, and all other controls keep
        /// their current state.
        /// </summary>
        private void EnableControlsIfPause(bool status)
        {
            EnablePause(status);
            EnableTrackingControls2(status);
            EnablePumpControls2(status);
        }

        #endregion

   
        #region Predefined Templates
        #region 1536 Wellplate
        /// <summary>
        /// Each predefined-template loader passes the template by ref together with this
        /// application's identifier. The helper builds the layout and may replace the
        /// scanningTemplate instance.
        /// </summary>
        private void btnWellPlate1536_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate1536_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4);
        }
        #endregion 1536 Wellplate

        #region 384 Wellplate
        private void btnWellPlate384_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate384_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4); 
        }
        #endregion 384 Wellplate

        #region 96 Wellplate
        private void btnWellPlate96_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate96_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4); 
        }
        #endregion 96 Wellplate

        #region 24 Wellplate
        private void btnWellPlate24_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate24_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4);
        }
        #endregion 24 Wellplate

        #region LabTEK 8-Chamber Lab-Tek
        private void btnLabTEK8_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_8Chamber_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4);  
        }
        #endregion 8-Chamber LabTEK 

        #region LabTEK 4-Chamber Lab-Tek
        private void btnLabTEK4_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_4Chamber_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4); 
        }
        #endregion 4-Chamber LabTEK 

        #region LabTEK 2-Chamber Lab-Tek
        private void btnLabTEK2_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_2Chamber_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4); 
        }
        #endregion 2-Chamber LabTEK 

        #region LabTEK 1-Chamber Lab-Tek
        private void btnLabTEK1_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_1Chamber_Template(ref this.scanningTemplate, RenvaVel.Common.Enumerations.EMatrixApp.eMatrixApplication4);
        }
        #endregion 1-Chamber LabTEK 
        #endregion Predefined Templates

        #region Workaround when in Live-Mode the template was switched

        /// <summary>
        /// Chooses between rubber-band selection and the blinker from the button's ButtonOn state.
        /// Off means rubber band on and blinker off, and on means the reverse. Redraw is suspended
        /// while both flags change, so no repaint shows a mixed state, and then one Refresh draws
        /// the result.
        /// </summary>
        private void btnEnableRubberBand_Select(EvvaTra.Button.Button sender)
        {
          scanningTemplate.EnableControlRedraw = false;

          bool sent = sender.ButtonOn;
          if (sent == false)
          {
            scanningTemplate.BlinkerEnabled = false;
            scanningTemplate.EnableRubberBand = true;
          }
          else
          {
            scanningTemplate.EnableRubberBand = false;
            scanningTemplate.BlinkerEnabled = true;
          }

          scanningTemplate.EnableControlRedraw = true;
          scanningTemplate.Refresh();
        }
        #endregion

    }
}
