/*
 * Part of the MatrixApplication1 user control that switches groups of buttons and input fields on
 * or off for the idle, running, live and paused states, handles tool-button presses that change
 * the scanning template, and writes run-time figures to the monitor panel. The EnableControlsIf...
 * methods are the entry points: each passes one status flag to the smaller Enable... helpers, some
 * of which also read checkboxes (tracking, pump, drift compensation) or curScanState and override
 * that flag. Call order matters, because later helpers overwrite controls that earlier ones set,
 * and EnableStartStopPauseIfJobAssigned runs last so the run buttons end up disabled while no job
 * is assigned. The tool-button handlers change scanningTemplate properties with redrawing switched
 * off and then refresh once. The monitor methods turn hour, minute and second fields into seconds,
 * derive loop counts or run times from them, and show the results as day/hour/minute/second text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Security;

using Microsoft.Win32;
using EvvaTra;
using EvvaTra.Button;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

namespace RenvaVel.MatrixApp1
{
    public partial class MatrixApplication1 : UserControl
    {

        #region ImageServer
        /// <summary>
        /// Looks up text, caption, buttons and icon for the given design and picks one of three
        /// outcomes: the helper's own dialog when the global flag and CanDoMsgBox both allow it, a
        /// silent DialogResult.OK when CanDoMsgBox is false, or a standard MessageBox owned by this
        /// control otherwise.
        /// </summary>
        [IsTested,Author("Erik Beispiel", Version = 1, Date = "02.09.2009")]
        public DialogResult ShowMessageBox(EMsgBoxDesigns mbd)
        {
            
            // GetMsgBoxData is called once for each of the four fields, so every field comes from
            // the same design value mbd.
            MsgBoxes msngXML = new MsgBoxes();
            string theText = msngXML.GetMsgBoxData(mbd).Text;
            string theCaption = msngXML.GetMsgBoxData(mbd).Caption;
            MessageBoxButtons theMsgBoxButtons = msngXML.GetMsgBoxData(mbd).Mbb;
            MessageBoxIcon theMsgBoxIcon = msngXML.GetMsgBoxData(mbd).Mbi;

            if (GlobalVariable.EnableLASAFMsgBoxes && CanDoMsgBox)
            {
                return MatrixHelper.ShowMessageBox(this, thisApp, theText, theCaption, theMsgBoxButtons, theMsgBoxIcon);
            }
            
            
            
            // With message boxes suppressed nothing is shown, and OK is returned so that callers
            // testing for Yes or OK go on as if the user had confirmed.
            if(!CanDoMsgBox)
            {

                return DialogResult.OK;
            }

            return MessageBox.Show(this, theText, theCaption, theMsgBoxButtons, theMsgBoxIcon);
        }

        /// <summary>
        /// Lets a caller skip the dialog: with show false it answers Yes at once without building
        /// or showing any box, which callers such as btnLoadTemplate_Select treat as confirmation.
        /// </summary>
        [IsTested, Author("Erik Beispiel", Version = 1, Date = "05.09.2009")]
        public DialogResult ShowMessageBox(EMsgBoxDesigns mbd, bool show)
        {
            if(!show)
                return DialogResult.Yes;
            
            return ShowMessageBox(mbd);
        }

        [IsTested, Author("Erik Beispiel", Version = 1, Date = "07.08.2009")]
        public void ShowHelpFileTopic(string helpFileTopic)
        {
            MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
        }

        [Author("Erik Beispiel", Version = 1, Date = "07.08.2009"),IsTested]
        public void ShowHelp()
        {
       

          MatrixHelper.ShowHelpFileTopic(this,thisApp);
        }


        /// <summary>
        /// The pause button is passed by ref, so the helper works on the field itself rather than
        /// on a copy of the reference.
        /// </summary>
        private void SetPauseStatus(EPauseState ePauseState)
        {
            
            
            MatrixHelper.SetPauseButtonStatus(ref btnPause, ePauseState);



        }
   

      
        /// <summary>
        /// Start, live and focus-map buttons follow status while pause and stop get the opposite
        /// value, so the two groups are never enabled together: status true means idle (can start),
        /// false means running (can pause or stop).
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
        /// The set-point button gets the inverse of status while the density field follows it, so
        /// only one of the two can be used at a time.
        /// </summary>
        private void EnableIndividualAFPoints(bool status)
        {
            this.btnSetAutofocusPoint.Enabled = !status;
            this.numAFPointDesity.Enabled = status;

        }

       
        /// <summary>
        /// Enables the autofocus job, range, slice and pattern controls together; the offset and
        /// plane controls are only changed while curScanState is eScanSeries.
        /// </summary>
        private void EnableAutoFocusControls(bool status)
        {
            this.btnTestAutoFocus.Enabled = status;


            this.comboBoxAFJob.Enabled = status;
            this.numAFScanRange.Enabled = status;
            this.numAFCountSlices.Enabled = status;
            this.numAFPointDesity.Enabled = status;

            this.btnStandardAFScanFieldPattern.Enabled = status;
            this.btnCornerPointAFScanFieldPattern.Enabled = status;
            this.btnStandardAFWellPattern.Enabled = status;
            this.btnCornerPointAFWellPattern.Enabled = status;
            this.btnIndividualAFScanFieldPattern.Enabled = status;

            this.chkAutoStartAfterAF.Enabled = status;
            this.chkDzOffset.Enabled = status;
            
            if (curScanState == EScanState.eScanSeries)
            {
            
                    this.numAFOffset.Enabled = status;
                    this.btnSetImagePlane.Enabled = status;
                    this.btnSetFocusPlane.Enabled = status;
                    this.btnMoveToImagePlane.Enabled = status;
                    this.btnMoveToFocusPlane.Enabled = status;
            }

            // This block runs after the one above under the same condition, so in series mode the
            // five offset and plane controls end up following chkDzOffset.Checked whatever status
            // was passed.
            if (curScanState == EScanState.eScanSeries)
            {
               
                
                        this.numAFOffset.Enabled = this.chkDzOffset.Checked;
                        this.btnSetImagePlane.Enabled = this.chkDzOffset.Checked;
                        this.btnSetFocusPlane.Enabled = this.chkDzOffset.Checked;
                        this.btnMoveToImagePlane.Enabled = this.chkDzOffset.Checked;
                        this.btnMoveToFocusPlane.Enabled = this.chkDzOffset.Checked;

                     
            }
        

        }

        /// <summary>
        /// When tracking is checked, only the job, point and interval controls follow status; the
        /// object-filter settings stay enabled even while running, and with tracking unchecked
        /// every tracking control is disabled.
        /// </summary>
        private void EnableTrackingControls2(bool status)
        {

           
            if (this.chkEnableTracking.Checked)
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
        /// <summary>
        /// In VIRTZ Z-use mode the set-all-Z-to-zero button stays disabled whatever status is;
        /// every other manual control follows status.
        /// </summary>
        private void EnableManualAdjustment(bool status)
        {

            this.btnSetAllZZero.Enabled = scanningTemplate.ZUseModus==EvvaTra.ScanningTemplate.EZUSEMODE.VIRTZ ? false : status;
            this.btnSetZCurrentToAll.Enabled = status;
            this.btnSetZCurrentToWell.Enabled = status;
            this.btnLearnCurrentXYZ.Enabled = status;
            this.numCurrentXPos.Enabled = status;
            this.numCurrentYPos.Enabled = status;
            this.numCurrentZPos.Enabled = status;


        }
        /// <summary>
        /// Both copies of the start-point learn, move and value controls (the second set carries
        /// the suffix 2) are switched alongside the well and field distance controls.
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
            this.numFieldDiameter.Enabled = status;
        }

        /// <summary>
        /// In series mode every tracking control follows status; in any other mode status is
        /// ignored and the tracking checkbox decides, with job, point and interval always disabled
        /// and the object filters enabled only when tracking is checked.
        /// </summary>
        private void EnableTrackingControls(bool status)
        {
            if (curScanState == EScanState.eScanSeries)
            {
                this.comboBoxTrackingJob.Enabled = status;
                this.btnSetTrackingPoint.Enabled = status;
                this.numTrackRepeatInterval.Enabled = status;
                this.numTrackSmallObjects.Enabled = status;
                this.numTrackAdaptiveThreshold.Enabled = status;
                this.chkTrackRemoveBoundaryObjects.Enabled = status;
                this.chkTrackRemoveSmallObjects.Enabled = status;
            }
            else
            {
                if (this.chkEnableTracking.Checked)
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







        }
        /// <summary>
        /// The pump checkbox itself follows status; the dependent pump fields follow status only
        /// while it is checked and are disabled otherwise.
        /// </summary>
        private void EnablePumpControls2(bool status)
        {

            this.chkPumpEnabled.Enabled = status;

            if (this.chkPumpEnabled.Checked)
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
        private void EnableAssignButtons(bool status)
        {
            this.btnDeleteJobsFromSelection.Enabled = status;
            this.btnAssignScanJob.Enabled = status;
            this.jobListBox.Enabled = status;
        }

        /// <summary>
        /// Outside series mode status is ignored and the pump checkbox alone decides whether the
        /// pump fields are enabled.
        /// </summary>
        private void EnablePumpControls(bool status)
        {
            if (this.curScanState == EScanState.eScanSeries)
            {
                this.btnSetPumpPoint.Enabled = status;
                this.numPumpRepeatInterval.Enabled = status;
                this.numPumpDelay.Enabled = status;
                this.numPumpTime.Enabled = status;
            }
            else
            {
                if (this.chkPumpEnabled.Checked)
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
        /// Same pattern as the pump controls: the checkbox follows status, and its dependent drift
        /// fields are enabled only while it is checked.
        /// </summary>
        private void EnableDriftCompGUI(bool status)
        {
            chkEnableDriftCompensation.Enabled = status;

            if (chkEnableDriftCompensation.Checked)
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
        /// <summary>
        /// Both copies of the rubber-band, autofocus and flip-text buttons are switched; only the
        /// save button has no second copy here.
        /// </summary>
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
        /// Unlike EnablePlayPauseStopAutofocus, pause and stop are always disabled here whatever
        /// status is, and the live buttons are not touched.
        /// </summary>
        private void EnablePlayLive(bool status)
        {
            this.btnCreateFocusMap.Enabled = status;
            this.btnStart.Enabled = status;
            this.btnPause.Enabled = false;
            this.btnStop.Enabled = false;
        }

        private void EnableTracking(bool status)
        {
            this.comboBoxTrackingJob.Enabled = status;
        }

        /// <summary>
        /// status is not read: while paused, stop is always offered and start is always blocked.
        /// </summary>
        private void EnablePause(bool status)
        {
          
            this.btnStop.Enabled = true;
            this.btnStart.Enabled = false;
    
        }
        /// <summary>
        /// Only ever disables: with no assigned job all four run buttons are switched off, and with
        /// one or more jobs the earlier settings are left as they are.
        /// </summary>
        private void EnableStartStopPauseIfJobAssigned()
        {

            if (scanningTemplate.TotalAssignedJobs == 0)
            {
                
                this.btnCreateFocusMap.Enabled = false;
                this.btnStart.Enabled = false;
                this.btnPause.Enabled = false;
                this.btnStop.Enabled = false;
            
            }
        
        }



       
        /// <summary>
        /// status true puts the series screen into its idle, editable state and false into its
        /// running state; DisableButtonHandling forces the idle state so nothing is locked.
        /// </summary>
        private void EnableControlsIfScanSeries(bool status)
        {

            if (DisableButtonHandling)
                status = true;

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
            // Runs after EnableTrackingControls2, so the tracking job combo box ends up following
            // status even when tracking is unchecked.
            EnableTracking(status);


            // Idle: rubber band button off, which btnEnableRubberBand_Select turns into
            // rubber-band selection on and blinker off, and every run toggle is reset to its off
            // look.
            if (status)
            {
                this.btnEnableRubberBand2.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand_Select(btnEnableRubberBand);
                this.btnCreateFocusMap.ButtonOn = false;


                this.btnEnableAF2.ButtonOn = false;
                this.btnEnableAF.ButtonOn = false;


                this.btnPause.ButtonOn = false;
                this.btnStart.ButtonOn = false;
                this.btnLive2.ButtonOn = false;
                this.btnLive.ButtonOn = false;
                this.btnStop.ButtonOn = false;



            }
            else
            {
                // Running: drive space and start time are written to the monitor, and the rubber
                // band button is pressed, which turns selection off and the blinker on.
                SetFreeSpaceOnDriveToMonitor(mediaPath);

                this.btnEnableRubberBand2.ButtonOn = true;
                this.btnEnableRubberBand.ButtonOn = true;
                btnEnableRubberBand_Select(btnEnableRubberBand);
                this.btnEnableAF2.ButtonOn = false;
                this.btnEnableAF.ButtonOn = false;


                SetStartTimeToMonitor(false);
                this.btnPause.ButtonOn = false;
            }
        
        
            // Must follow EnablePlayPauseStopAutofocus, which may just have enabled start or
            // pause; with no job assigned this switches them off again.
            EnableStartStopPauseIfJobAssigned();

            this.chkShowLiveJob.Enabled = status;

            // Runs after EnableAutoFocusControls so that, when idle, a checked show-live-job box
            // still keeps the autofocus test disabled.
            if (status)
                this.btnTestAutoFocus.Enabled = !this.chkShowLiveJob.Checked;
        }

        /// <summary>
        /// Live mode keeps start coordinates, manual adjustment and drift compensation always
        /// enabled, so positions can still be taught while viewing live, and the rubber band
        /// buttons stay usable in both states.
        /// </summary>
        private void EnableControlsIfScanLife(bool status)
        {
            EnablePredefinedTemplates(status);
            EnableAutoFocusControls(status);
            EnableTrackingControls2(status);
            EnableStartCoordinates(true);
            EnableTemplateSettings(status);
            EnableManualAdjustment(true);
            EnablePumpControls2(status);
            EnableAssignButtons(status);
            EnableDriftCompGUI(true);
            EnableToolButtons(status);
            EnableLoopRepeat(status);
            this.EnablePlayLive(status);
            this.btnEnableRubberBand2.Enabled = true;
            this.btnEnableRubberBand.Enabled = true;

            // ButtonOn is the inverse of status, and btnEnableRubberBand_Select maps ButtonOn
            // false to rubber band on and blinker off, which matches the two template values set
            // just below.
            this.btnEnableRubberBand2.ButtonOn = !status;
            this.btnEnableRubberBand.ButtonOn = !status;

            this.scanningTemplate.EnableRubberBand = status;
            this.scanningTemplate.BlinkerEnabled = !status;
            btnEnableRubberBand_Select(btnEnableRubberBand);
            EnableStartStopPauseIfJobAssigned();
            EnableTracking(status);
        }

        /// <summary>
        /// Pause only touches the stop/start pair and the tracking and pump groups; every other
        /// control keeps the state it had while running.
        /// </summary>
        private void EnableControlsIfPause(bool status)
        {
            EnablePause(status);
            EnableTrackingControls2(status);
            EnablePumpControls2(status);
        }

        #endregion ImageServer

        #region Toolbuttons
        /// <summary>
        /// Each preset loader passes scanningTemplate by ref, so the helper can replace the
        /// template object held in the field, not only change its properties.
        /// </summary>
        private void btnWellPlate1536_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate1536_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication1);
        }
        private void btnWellPlate384_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate384_Template(ref scanningTemplate,EMatrixApp.eMatrixApplication1);
        }
        private void btnWellPlate96_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate96_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication1);
            
        }
        private void btnWellPlate24_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate24_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication1);
        }
        private void btnLabTEK8_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_8Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication1);
        }
        private void btnLabTEK4_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_4Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication1);
        }
        private void btnLabTEK2_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_2Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication1);
        }
        private void btnLabTEK1_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_1Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication1);
        }






        /// <summary>
        /// Redrawing is switched off while the two template flags change and switched back on
        /// before one Refresh, so the template is drawn once with both changes in place.
        /// </summary>
        private void btnEnableRubberBand_Select(EvvaTra.Button.Button sender)
        {
            this.scanningTemplate.EnableControlRedraw = false;
            bool status = sender.ButtonOn;

            // Not pressed means selection mode: rubber band on and blinker off; pressed swaps
            // both.
            if (!status)
            {
                this.scanningTemplate.BlinkerEnabled = false;
                this.scanningTemplate.EnableRubberBand = true;
               
            }
            else
            {
                this.scanningTemplate.EnableRubberBand = false;
                this.scanningTemplate.BlinkerEnabled = true;

            }

            this.scanningTemplate.EnableControlRedraw = true;

            this.scanningTemplate.Refresh();
        }

        /// <summary>
        /// Writes the current template picture as PNG to the chosen file; the dialog is disposed in
        /// both outcomes, but an exception thrown by SaveAsImage would skip the Dispose call.
        /// </summary>
        private void btnSaveScreenShot_Select(EvvaTra.Button.Button sender)
        {
            SaveFileDialog sfd;


            sfd = new SaveFileDialog();
            sfd.DefaultExt = "txt";
            sfd.Filter = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*";
            sfd.AddExtension = true;
            sfd.RestoreDirectory = true;
            sfd.Title = "Where do you want to save the image file?";
            sfd.InitialDirectory = @"C:/";


            if (sfd.ShowDialog() == DialogResult.OK)
            {
                this.scanningTemplate.SaveAsImage(sfd.FileName, System.Drawing.Imaging.ImageFormat.Png);
            }


            sfd.Dispose();
        }


        private void btnPrintTemplate_Select(EvvaTra.Button.Button sender)
        {
            this.scanningTemplate.Print();
        }

        private void btnSaveTemplate_Select(EvvaTra.Button.Button sender)
        {
            
            try
            {
                // Job IDs are stored only when a job is selected; a failed lookup is swallowed so
                // the template is still saved.
                if (this.comboBoxTrackingJob.SelectedItem != null)
                {
                    this.scanningTemplate.TrackingJobID = (int)this.scanningTemplate.GetJobID(this.comboBoxTrackingJob.SelectedItem.ToString());
                    this.scanningTemplate.SelectedTrackJobName = this.comboBoxTrackingJob.SelectedItem.ToString();
                }

                if (this.comboBoxAFJob.SelectedItem != null)
                {
                    this.scanningTemplate.AutofocusJobID = (int)this.scanningTemplate.GetJobID(this.comboBoxAFJob.SelectedItem.ToString());
                    this.scanningTemplate.SelectedAutofocusJobName = this.comboBoxAFJob.SelectedItem.ToString();
                
                }
            }
            catch (Exception)
            {

            }



            this.scanningTemplate.SaveToXMLFileDialog();
        }



        /// <summary>
        /// Loading replaces the whole template, so the user is asked first; the call passes show
        /// true, and either Yes or OK lets the load go on.
        /// </summary>
        private void btnLoadTemplate_Select(EvvaTra.Button.Button sender)
        {
            DialogResult result = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate, true);

            if (result ==DialogResult.Yes || result == DialogResult.OK)
            {
                // isLoading and the template's IsLoading flag both stay set while InitControl
                // copies the loaded values into the controls.
                this.isLoading = true;

                this.scanningTemplate.LoadFromXMLFileDialog();


                this.scanningTemplate.IsLoading = true;
                InitControl();
                this.scanningTemplate.IsLoading = false;


                // After the load every display toggle is reset to off and no preset plate button
                // stays pressed, because the loaded template need not match any preset.
                this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand.ButtonOn = false; 
                this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn = false; 
                scanningTemplate.EnableAutoFocusFieldMask = false;
                scanningTemplate.EnableLUTBarInAgenda = false;
                scanningTemplate.EnableHeatMap = false;
                chkShowFocusMap.Checked = false;

                this.btnWellPlate1536.ButtonOn = this.btnWellPlate384.ButtonOn = this.btnWellPlate96.ButtonOn = this.btnWellPlate24.ButtonOn = false;
                this.btnLabTEK8.ButtonOn = this.btnLabTEK4.ButtonOn = this.btnLabTEK2.ButtonOn = this.btnLabTEK1.ButtonOn = false;
                
                this.isLoading = false;
                
                this.scanningTemplate.Refresh();
                // The template is refreshed and WaitFor is called before the job combo boxes are
                // matched to the job names stored in the loaded template.
                this.scanningTemplate.WaitFor(1000);
                RenvaVel.Common.MatrixHelper.SelectTrackingJobInComboBox(ref this.comboBoxTrackingJob, ref this.scanningTemplate);
                RenvaVel.Common.MatrixHelper.SelectAFJobInComboBox(ref this.comboBoxAFJob, ref this.scanningTemplate);


            }


        }
        /// <summary>
        /// Same redraw-off, change, redraw-on, refresh pattern as the rubber band handler; a
        /// pressed button flips the well text.
        /// </summary>
        private void btnFlipWellText_Select(EvvaTra.Button.Button sender)
        {
            this.scanningTemplate.EnableControlRedraw = false;

            bool status = sender.ButtonOn;

            if (!status)
            {

                this.scanningTemplate.FlipText = false;

            }
            else
            {
                this.scanningTemplate.FlipText = true;

            }

            this.scanningTemplate.EnableControlRedraw = true;

            this.scanningTemplate.Refresh();
        }
        /// <summary>
        /// Changing the field shape also clears the autofocus field mask and releases the first
        /// autofocus button (not its second copy); pressed means round fields, released means
        /// rectangles.
        /// </summary>
        private void btnDrawStyle_Select(EvvaTra.Button.Button sender)
        {
            this.scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.EnableAutoFocusFieldMask = false;
            btnEnableAF.ButtonOn = false;
            bool status = sender.ButtonOn;

            if (!status)
            {
                this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.RECTANGLE;
            }
            else
            {
                this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.ROUND;
            }

            this.scanningTemplate.EnableControlRedraw = true;

            this.scanningTemplate.Refresh();
        }
        /// <summary>
        /// Only sets the template's autofocus field mask to match the button; nothing else is
        /// redrawn or reset here.
        /// </summary>
        private void btnEnableAF_Select(EvvaTra.Button.Button sender)
        {
            if (sender.ButtonOn)
            {
                scanningTemplate.EnableAutoFocusFieldMask = true;
            }
            else
            {
                scanningTemplate.EnableAutoFocusFieldMask = false;
            }

        }
        #endregion ToolButtons

        #region Monitor

        /// <summary>
        /// Sets the estimated rest time.
        /// </summary>
        [Author("Erik Beispiel", Version = 1, Date = "13.06.2009"), IsTested]
        private void SetEstimatedRestTimeToMonitor()
        {


           

            // Estimate = loop count × one repeat period in seconds; for example 10 loops × (0 h 1
            // m 30 s = 90 s) = 900 s, shown as "00d 00h 15m 00s".
            int iCountOfLoops = (int)this.numCountLoops.Value;

            int iLoopTimeInSeconds = (int)(this.numTimeRepeatH.Value * 60 * 60 +
                                      this.numTimeRepeatM.Value * 60 +
                                      this.numTimeRepeatS.Value);


                       

            int timeAmountInSecondsByOneLoop = iCountOfLoops * iLoopTimeInSeconds;

            
            TimeSpan span = TimeSpan.FromSeconds(timeAmountInSecondsByOneLoop);


            // A TimeSpan object represents a time interval (duration of time or elapsed time) that is measured as a positive or negative number of days, hours, minutes, seconds, and fractions of a second.
            //Represents the number of whole days in the current TimeSpan structure.

            int days = span.Days;
            int hours = span.Hours;
            int minutes = span.Minutes;
            int seconds = span.Seconds;

            // The #00 format pads each part to at least two digits, and TimeSpan.Hours, Minutes
            // and Seconds are the parts left over after whole days, so each stays below 24 or 60.
            string estimatedRunDate = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", days, hours, minutes, seconds);




            monitor.ValueEstimatedRunTime = estimatedRunDate;

        }

        [IsTested, Author("Erik Beispiel", Version = 1, Date = "13.06.2009")]
        private void SetFreeSpaceOnDriveToMonitor(string theMediaPath)
        {

            // Any failure while reading or showing drive space is written to the console and
            // passed to the template's error log instead of being thrown to the caller.
            try
            {
                FSDriveSpace spaceOnDrive = new FSDriveSpace();
                RenvaDex stringConv = new RenvaDex();

                // Only the drive root of the media path is queried; for example "D:\Media\Run"
                // gives "D:\".
                string driveName = Path.GetPathRoot(theMediaPath);

                ulong total_space = 0;
                ulong used_space = 0;
                ulong free_space = 0;

                spaceOnDrive.GetDriveSpace(driveName, ref total_space, ref used_space, ref free_space);

                string freeSpaceOnDriveToMB = stringConv.ByteToMegaByte((long)used_space, "#,###.##");

                this.monitor.ValueSpaceOnDisc = string.Format("{0} MB", freeSpaceOnDriveToMB);

                // Bytes are turned into whole megabytes by dividing by 1,048,576; for example
                // 5,368,709,120 bytes gives 5120, which is then compared with the configured warn
                // limit.
                long freeSpaceOnDriveToMBAsLong = (long)used_space / (1024 * 1024);

                long lowMemoryWarnLimit = this.scanningTemplate.IndividualSystemData.LowMemoryWarnLimit;

                // Below the limit the field turns yellow on pink; otherwise it copies the colours
                // of the total-fields entry so that it looks like the other monitor values.
                if (freeSpaceOnDriveToMBAsLong < lowMemoryWarnLimit)
                {

                    this.monitor.SpaceOnDisc.TextValueColor = Color.Yellow;
                    this.monitor.SpaceOnDisc.BackColor = Color.Pink;
                    
                }
                else
                {
                    this.monitor.SpaceOnDisc.TextValueColor = this.monitor.TotalCountOfFields.TextValueColor;
                    this.monitor.SpaceOnDisc.BackColor = this.monitor.TotalCountOfFields.BackColor;
                
                }

                this.monitor.SpaceOnDisc.Refresh();

            }
            catch (Exception ex)
            {

                Console.WriteLine(ex);
                this.scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eLogError, "SetFreeSpaceOnDriveToMonitor", ex, new StackTrace(0, true));

            }





        }
        [Author("Erik Beispiel", Version = 1, Date = "04.07.2009"), IsTested]
        public void CheckAdjustedRepeatTimeValue(int actuallyTimeNeedForOneLoop)
        {
        }

        /// <summary>
        /// Shows the total run time from the H/M/S fields; for example 26 h 5 m 3 s = 93,903 s
        /// gives Days 1 and Hours 2, shown as "01d 02h 05m 03s".
        /// </summary>
        [IsTested, Author("Erik Beispiel", Version = 1, Date = "04.07.2009")]
        private void SetTotalRunTimeToMonitor()
        {

            int totalRunTimeInSeconds = (int)(this.numTotalRunTimeH.Value * 60 * 60 +
                                      this.numTotalRunTimeM.Value * 60 +
                                      this.numTotalRunTimeS.Value);


            TimeSpan span = TimeSpan.FromSeconds(totalRunTimeInSeconds);


            // A TimeSpan object represents a time interval (duration of time or elapsed time) that is measured as a positive or negative number of days, hours, minutes, seconds, and fractions of a second.
            //Represents the number of whole days in the current TimeSpan structure.

            int days = span.Days;
            int hours = span.Hours;
            int minutes = span.Minutes;
            int seconds = span.Seconds;

            string totalRunTime = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", days, hours, minutes, seconds);

            this.monitor.ValueTotalRunTime = totalRunTime;



        }

        /// <summary>
        /// Both strings are built from the same local clock reading; the flag only picks the
        /// year-month-dayThh:mm:ss layout or the day.month.year | hh:mm:ss layout.
        /// </summary>
        [Author("Erik Beispiel", Version = 1, Date = "13.06.2009"), IsTested]
        private void SetStartTimeToMonitor(bool asUniversalTime)
        {

            DateTime now = DateTime.Now;

            int day = now.Day;
            int month = now.Month;
            int year = now.Year;
            int hour = now.Hour;
            int minute = now.Minute;
            int second = now.Second;

            string dateString = string.Format("{0:#0000}-{1:#00}-{2:#00}T{3:#00}:{4:#00}:{5:#00}", year, month, day, hour, minute, second);

            string dateStringLocal = string.Format("{0:#00}.{1:#00}.{2:#0000}  |  {3:#00}:{4:#00}:{5:#00}", day, month, year, hour, minute, second);
            this.monitor.ValueStartTimeOfScan = asUniversalTime ? dateString : dateStringLocal;


        }
        /// <summary>
        /// Has an effect only in series mode: focus map and start are disabled with zero assigned
        /// jobs and enabled with one or more; pause and stop are not touched.
        /// </summary>
        [IsTested, Author("Erik Beispiel", Version = 1, Date = "13.06.2009")]
        private void CurrentAssignedJobs(int count)
        {

            if (curScanState != EScanState.eScanSeries)
            {
                return;
            }

            if (count == 0)
            {
                this.btnCreateFocusMap.Enabled = false;
                this.btnStart.Enabled = false;
                return;
            }

            this.btnCreateFocusMap.Enabled = true;
            this.btnStart.Enabled = true;



        }

        /// <summary>
        /// Derives the loop count from total run time divided by repeat time, rounded to two
        /// decimals; for example 3600 s / 90 s gives 40.00.
        /// </summary>
        [IsTested, Author("Erik Beispiel", Version = 1, Date = "04.07.2009")]
        private void SetCountOfLoops()
        {

            decimal decTotalRunTimeInSeconds = (this.numTotalRunTimeH.Value * 60 * 60 +
                                      this.numTotalRunTimeM.Value * 60 +
                                      this.numTotalRunTimeS.Value);

            decimal decTimeRepeatInSeconds = (int)(this.numTimeRepeatH.Value * 60 * 60 +
                                      this.numTimeRepeatM.Value * 60 +
                                      this.numTimeRepeatS.Value);


            //Check for TimeRepeatInSeconds
            MatrixHelper.SetMinimalRepeatTime(ref this.numTimeRepeatH, ref this.numTimeRepeatM, ref this.numTimeRepeatS, 15);
            // The repeat fields are passed by ref to the helper above and may have been changed by
            // it, so the repeat seconds are read again before dividing.
            decTimeRepeatInSeconds = (int)(this.numTimeRepeatH.Value * 60 * 60 +
                          this.numTimeRepeatM.Value * 60 +
                          this.numTimeRepeatS.Value);


            //Calculate the count of Loops

            //round count of loops to two valuable figures
            decimal decLoopCount = Math.Round(decTotalRunTimeInSeconds / decTimeRepeatInSeconds, 2);

            // NumericUpDown throws when Value is set above Maximum, so the maximum is raised to
            // the new count plus one first; for example 250.00 loops with a maximum of 200 gives a
            // new maximum of 251.00.
            if (decLoopCount > this.numCountLoops.Maximum)
            {
                this.numCountLoops.Maximum = decimal.Add(decLoopCount, decimal.One);
            }


            // A total shorter than one repeat period (for example 60 s / 90 s = 0.67) does not
            // change the loop count; instead the total run time is recalculated from the current
            // count.
            if (decLoopCount < 1)
            {

                SetTotalRunTime();


                return;
            }

            this.numCountLoops.Value = decLoopCount;

        }
        /// <summary>
        /// Works in the other direction from SetCountOfLoops: total = loop count × repeat seconds,
        /// written back to the total H/M/S fields.
        /// </summary>
        [IsTested, Author("Erik Beispiel", Version = 1, Date = "04.07.2009")]
        private void SetTotalRunTime()
        {

            int iCountOfLoops = (int)this.numCountLoops.Value;

            int iLoopTimeInSeconds = (int)(this.numTimeRepeatH.Value * 60 * 60 +
                                      this.numTimeRepeatM.Value * 60 +
                                      this.numTimeRepeatS.Value);




            int loop2SecCalc = iCountOfLoops * iLoopTimeInSeconds;

            TimeSpan span = TimeSpan.FromSeconds(loop2SecCalc);


            // A TimeSpan object represents a time interval (duration of time or elapsed time) that is measured as a positive or negative number of days, hours, minutes, seconds, and fractions of a second.
            //Represents the number of whole days in the current TimeSpan structure.

            int days = span.Days;
            int hours = span.Hours;
            int minutes = span.Minutes;
            int seconds = span.Seconds;


            // Whole days are folded into hours because the total has no day field; for example 100
            // loops × 1800 s = 180,000 s = 2 d 2 h, which becomes 50 h.
            int iTimeForLoopInHours = (days * 24) + hours;

            // The hour field's maximum is raised to the new hours plus 12 before Value is set,
            // which would otherwise throw; for example 50 h against a maximum of 48 gives a new
            // maximum of 62.
            if (this.numTotalRunTimeH.Maximum < iTimeForLoopInHours)
            {
                this.numTotalRunTimeH.Maximum = iTimeForLoopInHours + 12;
            }

            this.numTotalRunTimeH.Value = iTimeForLoopInHours;

            this.numTotalRunTimeM.Value = minutes;
            this.numTotalRunTimeS.Value = seconds;

        }
        #endregion Monitor
    }

}
