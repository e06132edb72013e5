using Enumerations = RenvaVel.Common.Enumerations;
namespace RenvaVel.MatrixApp2
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;
    using RenvaVel.Common;

    /// <summary>
    /// this is the embeddable part
    /// </summary>
    public partial class MatrixApplication2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Show a specific tabpage on this control
        /// </summary>
        /// <param name="tp">the tabpage to show</param>
        public void ShowPage(System.Windows.Forms.TabPage tp)
        {
            // Pages that are not in tabsControl are ignored; of the pages that are, only tabPage1
            // and tabPage2 are handled.
            if (this.tabsControl.Contains(tp))
            {
                if (tp == this.tabPage1)
                {
                    // The single scanningTemplate control is moved between the panels of the two
                    // pages, so it must be re-parented each time a page is shown.
                    this.scanningTemplate.Parent = this.scanningTemplatePanel1;
                    tp.Refresh();
                    tp.Show();
                }

                if (tp == this.tabPage2)
                {
                    // Failures when loading system data or reading drive space are swallowed so
                    // the page still shows.
                    try
                    {
                        this.LoadIndividualSystemData();
                        this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
                    }
                    catch (Exception)
                    {
                    }

                    this.scanningTemplate.Parent = this.scanningTemplatePanel2;
                    this.countOfLoopsPanel.Parent = this.experimentPanel2;
                    tp.Refresh();
                    tp.Show();
                    // Setting all Z to zero is pointless when the Z mode already uses zero, so the
                    // button is disabled in that mode.
                    this.btnSetAllZZero.Enabled = !(this.scanningTemplate.ZUseModus == EvvaTra.ScanningTemplate.EZUSEMODE.EZUSEMODE_ONZERO);
                    this.timer.Enabled = true;

                    // reset icons
                    MatrixHelper.UpdateMonitorSmartIcons(ref this.scanningTemplate, ref this.monitor, true);

                    // Z values of all blocks are synchronised after the page becomes visible.
                    this.scanningTemplate.SendOnSyncronizeAllBlocksForZ();
                }
            }
        }

        /// <summary>
        /// Show a specific tabpage on this control
        /// </summary>
        /// <param name="index">the index of  the tabpage to show</param>
        public void ShowPage(int index)
        {
            // Both bounds are checked before selecting, so only 0..TabCount-1 reaches the second
            // block; the second test is always true.
            if ((index < 0) || (index > (this.tabsControl.TabCount - 1)))
            {
                throw new ArgumentException("Tabindex out of Range.");
            }

            if ((index >= 0) && (index < this.tabsControl.TabCount))
            {
                this.tabsControl.SelectedIndex = index;
                // SelectedTab is the page at index, so this shows the same page through the
                // TabPage overload.
                this.ShowPage(this.tabsControl.SelectedTab);
            }
        }

        /// <summary>
        /// Check if items are selected in listbox of tab1
        /// </summary>
        public void CheckSelectedItemsInListbox()
        {
            // Selects the first job only when nothing is selected and the list is not empty; an
            // empty list is left alone.
            if (this.jobListBox.SelectedItems.Count == 0 && this.jobListBox.Items.Count > 0)
            {
                this.jobListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Check and reset the tabpages and controls
        /// </summary>
        [Author("Jan Example", Version = 3, Date = "15.07.2010")]
        [IsTested]
        public void CheckWhatCanTheApplicationDo()
        {
            // Each missing capability hides both its checkbox and its tab page; the checks are
            // independent, so one page may be hidden more than once.
            if (!this.canDoDriftCompensation)
            {
                this.chkEnableDriftCompensation.Visible = false;
                this.tabsControl1.HideTabPage(this.tabDrift);
            }

            if (!this.canDoAutofocus)
            {
                // Without autofocus, drift compensation is hidden as well, even when
                // canDoDriftCompensation is true.
                this.chkEnableDriftCompensation.Visible = false;
                this.chkAutoStartAfterAF.Visible = false;
                this.chkShowFocusMap.Visible = false;
                this.chkDzOffset.Visible = false;
                this.btnCreateFocusMap.Visible = false;
                this.btnEnableAF2.Visible = false;
                this.btnEnableAF.Visible = false;
                this.tabsControl1.HideTabPage(this.tabPattern);
                this.tabsControl1.HideTabPage(this.tabDrift);
                this.tabsControl1.HideTabPage(this.tabAF);
            }

            if (!this.canDoTracking)
            {
                this.chkEnableTracking.Visible = false;
                this.tabsControl1.HideTabPage(this.tabTrack);
            }

            if (!this.canDoPump)
            {
                this.chkPumpEnabled.Visible = false;
                this.tabsControl1.HideTabPage(this.tabPump);
            }

            if (!this.canDoCAM)
            {
                this.chkCAMEnabled.Visible = false;
                // The monitor is told as well, so the CAM feature is disabled beyond this control.
                this.Monitor.CanDoCAM = false;
            }
        }

        /// <summary>
        /// Load the common data of the system
        /// </summary>
        public void LoadIndividualSystemData()
        {
            try
            {
                // The system settings are only copied when the XML load or save reports success;
                // exceptions are swallowed and the previous values stay.
                if (this.scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile())
                {
                    this.scanningTemplate.EnableSoundprogress = this.scanningTemplate.IndividualSystemData.EnableSoundprogress;
                    this.scanningTemplate.SystemID = this.scanningTemplate.IndividualSystemData.SystemID;
                    this.ToolTip.Active = this.scanningTemplate.IndividualSystemData.ShowToolTips;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Show the GUI Test application
        /// </summary>
        private void StartTemplateDesign()
        {
            MatrixHelper.MatrixStartTemplateDesign(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Set current stage position to startposition
        /// </summary>
        [IsTested]
        [Author("Jan Example", Version = 1, Date = "23.10.2009")]
        public void SetCurrentStagePositionToStartPosition()
        {
            this.scanningTemplate.GetCurrentStagePosition();
            StagePosition xYZ = this.scanningTemplate.CurrentStagePositionXYZ;

            // set startXY to main form within scanning template
            this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = xYZ.XPosition;
            this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = xYZ.YPosition;

            // get start XY in µm for StartPoint.x and StartPoint.y
            decimal x2 = (decimal)(xYZ.XPosition * MeterToMicrons);
            decimal y2 = (decimal)(xYZ.YPosition * MeterToMicrons);

            // also set it to scanningtemplate property
            this.scanningTemplate.ScanFieldStageStartPositionX = xYZ.XPosition * MeterToMicrons;
            this.scanningTemplate.ScanFieldStageStartPositionY = xYZ.YPosition * MeterToMicrons;

            // set values to main form respected for decimal lim.
            if (x2 > this.numStartPtX2.Minimum && x2 < this.numStartPtX2.Maximum)
            {
                this.numStartPtX2.Value = x2;
            }

            if (y2 > this.numStartPtY2.Minimum && y2 < this.numStartPtY2.Maximum)
            {
                this.numStartPtY2.Value = y2;
            }

            if (x2 > this.numStartPtX.Minimum && x2 < this.numStartPtX.Maximum)
            {
                this.numStartPtX.Value = x2;
            }

            if (y2 > this.numStartPtY.Minimum && y2 < this.numStartPtY.Maximum)
            {
                this.numStartPtY.Value = y2;
            }
        }

        /// <summary>
        /// Saves the template to standard file if not exist
        /// </summary>
        /// <param name="st">the scanningtemplate to save</param>
        [IsTested]
        [Author("Jan Example", Version = 1, Date = "31.08.2010")]
        public void CheckScanningTemplateSaved(ref EvvaTra.ScanningTemplate.ScanningTemplate st)
        {
            try
            {
                st.LoadFolderLocationFiles();
                bool isautoscantemplate = false;

                // An existing selected template file marks it as the auto scan template; that file
                // is never overwritten, and an update copy with a timestamped name is written
                // instead.
                if (File.Exists(st.CurrentSelectedScanningTemplateFile))
                {
                    isautoscantemplate = true;
                }

                ////is critical - take in auto template and not current scantemplate!!!!
                string p1 = st.CurrentSelectedScanningTemplateFile;

                // take timestamp
                string t1 = MatrixHelper.GetTimestamp("s").Replace(":", "-");

                // take metatag 
                string m1 = st.MetaTagScanningTemplate;

                // set path and filename, do not touch standard filename
                string p2 = st.Folder.ScanningTemplatePath + m1 + t1 + "--UndefinedExperimentName.xml";

                if (isautoscantemplate)
                {
                    // create name of updated autoscanning template
                    string p3 = MatrixHelper.GenerateUpdateFileName(p1, t1, m1);

                    // save scanning template file
                    st.SaveToXMLFile(p3);
                }

                if (!isautoscantemplate)
                {
                    // save the scanning template
                    st.SaveToXMLFile(p2);
                }
            }
            catch (Exception e)
            {
                // Errors are logged and not rethrown, so callers cannot tell whether the save took
                // place.
                Console.WriteLine(e);
                // This logs through the field scanningTemplate, which may differ from the st
                // passed in.
                this.scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.Error, "CheckScanningTemplateSaved", e, new StackTrace(0, true));
            }
        }

        /// <summary>
        /// Show a messagebox
        /// </summary>
        /// <param name="text">text</param>
        /// <param name="caption">caption</param>
        /// <param name="mbb">Messagebox buttons</param>
        /// <param name="mbi">Messagebox icons</param>
        /// <returns>dialog result</returns>
        [IsTested]
        [Author("Jan Example", Version = 1, Date = "07.08.2009")]
        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
        {
            // With message boxes off, OK is returned without asking, so callers proceed as if
            // confirmed.
            if (!this.CanDoMsgBox)
            {
                return DialogResult.OK;
            }

            if (GlobalVariable.EnableLASAFMsgBoxes)
            {
                return MatrixHelper.ShowMessageBox(this, this.thisApp, text, caption, mbb, mbi);
            }
            else
            {
                return MessageBox.Show(this, text, caption, mbb, mbi);
            }
        }

        /// <summary>
        /// Show a messagebox with defined design from main class
        /// Show this type of messagebox depends of variable "CanDoMsgBox" and "EnableLASAFMsgBoxes"
        /// </summary>
        /// <param name="mbd">msgbox design</param>
        /// <returns>result of the messagebox</returns>
        [IsTested]
        [Author("Jan Example", Version = 1, Date = "02.09.2009")]
        public DialogResult ShowMessageBox(Enumerations.EMsgBoxDesigns mbd)
        {
            // Every lookup asks GetMsgBoxData again on a new MsgBoxes instance.
            MsgBoxes msgBoxes = new MsgBoxes();

            string text = msgBoxes.GetMsgBoxData(mbd).Text;
            string caption = msgBoxes.GetMsgBoxData(mbd).Caption;
            MessageBoxButtons mbb = msgBoxes.GetMsgBoxData(mbd).Mbb;
            MessageBoxIcon mbi = msgBoxes.GetMsgBoxData(mbd).Mbi;

            // Same rule as the text overload: the custom box only when CanDoMsgBox is set,
            // otherwise OK is returned silently.
            if (GlobalVariable.EnableLASAFMsgBoxes && this.CanDoMsgBox)
            {
                return MatrixHelper.ShowMessageBox(this, this.thisApp, text, caption, mbb, mbi);
            }

            if (!this.CanDoMsgBox)
            {
                return DialogResult.OK;
            }

            return MessageBox.Show(this, text, caption, mbb, mbi);
        }

        /// <summary>
        /// Show the MessageBox if flag is set
        /// </summary>
        /// <param name="mbd">messagebox design</param>
        /// <param name="show">flag with visibility of messagebox</param>
        /// <returns>Result of the messagebox</returns>
        [IsTested]
        [Author("Jan Example", Version = 1, Date = "05.09.2009")]
        public DialogResult ShowMessageBox(Enumerations.EMsgBoxDesigns mbd, bool show)
        {
            if (!show)
            {
                // A suppressed box counts as Yes, which callers that check for Yes or OK accept.
                return DialogResult.Yes;
            }
            else
            {
                return this.ShowMessageBox(mbd);
            }
        }

        /// <summary>
        /// Show a ahelpfile by topic id
        /// </summary>
        /// <param name="helpFileTopic">the id for the topic</param>
        [Author("Jan Example", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public void ShowHelpFileTopic(string helpFileTopic)
        {
            MatrixHelper.ShowHelpFileTopic(this, this.thisApp, helpFileTopic);
        }

        /// <summary>
        /// Show the mainhelp file with index page
        /// </summary>
        [Author("Jan Example", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public void ShowHelp()
        {
            MatrixHelper.ShowHelpFileTopic(this, this.thisApp);
        }

        /// <summary>
        /// Change the status of the pause controls
        /// </summary>
        /// <param name="ePauseState">the state</param>
        private void SetPauseStatus(Enumerations.EPauseState ePauseState)
        {
            MatrixHelper.SetPauseButtonStatus(ref this.btnPause, ePauseState);
        }

        /// <summary>
        /// Enables the buttons play and stop
        /// and creation focusmap
        /// and start and XYZ studio
        /// </summary>
        /// <param name="status">bool</param>
        private void EnablePlayPauseStopAutofocus(bool status)
        {
            // tab 1
            this.btnCreateFocusMap.Enabled = status;

            this.btnLive2.Enabled = status;
            this.btnLive.Enabled = status;
            this.btnStart.Enabled = status;
            // Pause and stop are always the opposite of start and live, so idle and running button
            // states never overlap.
            this.btnPause.Enabled = !status;
            this.btnStop.Enabled = !status;
        }

        /// <summary>
        /// Enables the preset buttons
        /// </summary>
        /// <param name="status">bool</param>
        private void EnablePredefinedTemplates(bool status)
        {
            // wellplates
            this.btnWellPlate1536.Enabled = status;
            this.btnWellPlate384.Enabled = status;
            this.btnWellPlate96.Enabled = status;
            this.btnWellPlate24.Enabled = status;
            this.btnWellPlate1.Enabled = status;

            // labteks
            this.btnLabTEK8.Enabled = status;
            this.btnLabTEK4.Enabled = status;
            this.btnLabTEK2.Enabled = status;
            this.btnLabTEK1.Enabled = status;
        }

        /// <summary>
        /// Enables the individual AF point position
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableIndividualAFPoints(bool status)
        {
            // tab 1
            this.btnSetAutofocusPoint.Enabled = !status;
            this.numAFPointDesity.Enabled = status;
        }

        /// <summary>
        /// Enables the autofocus controls
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableAutoFocusControls(bool status)
        {
            // tab 1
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
            // In series scans the offset and plane controls follow status; in live scans they
            // follow the Dz offset checkbox; in any other state they are left as they are.
            if (this.curScanState == Enumerations.EScanState.eScanSeries)
            {
                this.numAFOffset.Enabled = status;
                this.btnSetImagePlane.Enabled = status;
                this.btnSetFocusPlane.Enabled = status;
                this.btnMoveToImagePlane.Enabled = status;
                this.btnMoveToFocusPlane.Enabled = status;
            }

            if (this.curScanState == Enumerations.EScanState.eScanLive)
            {
                this.numAFOffset.Enabled = this.chkDzOffset.Checked;
                this.btnSetImagePlane.Enabled = this.chkDzOffset.Checked;
                this.btnSetFocusPlane.Enabled = this.chkDzOffset.Checked;
                this.btnMoveToImagePlane.Enabled = this.chkDzOffset.Checked;
                this.btnMoveToFocusPlane.Enabled = this.chkDzOffset.Checked;
            }
        }

        /// <summary>
        /// Enables the tracking controls
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableTrackingControls2(bool status)
        {
            // tab 1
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
        /// Enable the manual
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableManualAdjustment(bool status)
        {
            // tab 1
            this.btnSetAllZZero.Enabled = this.scanningTemplate.ZUseModus == EvvaTra.ScanningTemplate.EZUSEMODE.EZUSEMODE_ONZERO ? false : status;
            this.btnSetZCurrentToAll.Enabled = status;
            this.btnSetZCurrentToWell.Enabled = status;
            this.btnLearnCurrentXYZ.Enabled = status;
            this.numCurrentXPos.Enabled = status;
            this.numCurrentYPos.Enabled = status;
            this.numCurrentZPos.Enabled = status;
        }

        /// <summary>
        /// Enables the start coordinates
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableStartCoordinates(bool status)
        {
            // tab 1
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

        /// <summary>
        /// Enables the settings of the template
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableTemplateSettings(bool status)
        {
            // tab 1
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
        /// Enables the tracking controls depending on the scan state
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableTrackingControls(bool status)
        {
            // tab 1
            if (this.curScanState == Enumerations.EScanState.eScanLive)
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
        /// Enables the pump controls
        /// </summary>
        /// <param name="status">bool</param>
        private void EnablePumpControls2(bool status)
        {
            // tab 1
            this.chkPumpEnabled.Enabled = status;

            // Pump GUI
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

        /// <summary>
        /// Enables the assign buttons
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableAssignButtons(bool status)
        {
            // tab 1
            this.btnDeleteJobsFromSelection.Enabled = status;
            this.btnAssignScanJob.Enabled = status;
            this.jobListBox.Enabled = status;
        }

        /// <summary>
        /// Enables the pump controls
        /// </summary>
        /// <param name="status">bool</param>
        private void EnablePumpControls(bool status)
        {
            // Pump GUI
            if (this.curScanState == Enumerations.EScanState.eScanLive)
            {
                this.btnSetPumpPoint.Enabled = status;
                this.numPumpRepeatInterval.Enabled = status;
                this.numPumpDelay.Enabled = status;
                this.numPumpTime.Enabled = status;
            }
            else
            {
                // Outside live mode status is ignored and the pump inputs follow only the
                // checkbox.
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
        /// Enables the driftcompensation GUI
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableDriftCompGUI(bool status)
        {
            // driftcomp
            this.chkEnableDriftCompensation.Enabled = status;

            if (this.chkEnableDriftCompensation.Checked)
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
        /// Enables the toolbar
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableToolButtons(bool status)
        {
            // buttons to enable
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

        /// <summary>
        /// Enables the number up and downs of count loops
        /// </summary>
        /// <param name="status">bool</param>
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
        /// Enables the controls if live function is chosen
        /// </summary>
        /// <param name="status">bool</param>
        private void EnablePlayLive(bool status)
        {
            this.btnCreateFocusMap.Enabled = status;

            this.btnStart.Enabled = status;
            // In this live setup pause and stop are always disabled, unlike
            // EnablePlayPauseStopAutofocus.
            this.btnPause.Enabled = false;
            this.btnStop.Enabled = false;
        }

        /// <summary>
        /// Enables Tracking controls
        /// </summary>
        /// <param name="status">bool</param>
        private void EnableTracking(bool status)
        {
            // tab 1
            this.comboBoxTrackingJob.Enabled = status;
        }

        /// <summary>
        /// Enables the controls if scan is in paused mode
        /// </summary>
        /// <param name="status">bool</param>
        private void EnablePause(bool status)
        {
            // set button start to pause
            this.btnStop.Enabled = true;
            // The status argument is ignored: pause always enables stop and disables start.
            this.btnStart.Enabled = false;
        }

        /// <summary>
        /// Enables if jobs are assigned
        /// </summary>
        private void EnableStartStopPauseIfJobAssigned()
        {
            // if no jobs are assigned
            if (this.scanningTemplate.TotalAssignedJobs == 0)
            {
                // button Pause of Play button
                this.btnCreateFocusMap.Enabled = false;
                this.btnStart.Enabled = false;
                this.btnPause.Enabled = false;
                this.btnStop.Enabled = false;
            }
        }

        /// <summary>
        /// Enables controls if ScanSeries() is pressed
        /// </summary>
        /// <param name="status">status</param>
        private void EnableControlsIfScanSeries(bool status)
        {
            if (this.DisableButtonHandling)
            {
                // DisableButtonHandling forces the idle state, so the controls are never locked.
                status = true;
            }

            // Sub-method order matters where they share controls: btnCreateFocusMap and
            // numAFPointDesity get their last value from later calls.
            this.EnablePlayPauseStopAutofocus(status);
            this.EnablePredefinedTemplates(status);
            this.EnableAutoFocusControls(status);
            this.EnableTrackingControls2(status);
            this.EnableStartCoordinates(status);
            this.EnableTemplateSettings(status);
            this.EnableManualAdjustment(status);
            this.EnableAssignButtons(status);
            this.EnablePumpControls2(status);
            this.EnableDriftCompGUI(status);
            this.EnableToolButtons(status);
            this.EnableLoopRepeat(status);
            this.EnableTracking(status);

            // if scanning
            if (status)
            {
                // switch rubber band and blinker off
                this.btnEnableRubberBand2.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;
                // The handler is called directly because setting ButtonOn in code is not shown to
                // raise Select; it updates the template's rubber band and blinker flags.
                this.btnEnableRubberBand_Select(this.btnEnableRubberBand);

                // also switch off autofocus if on
                this.btnCreateFocusMap.ButtonOn = false;
                this.btnEnableAF2.ButtonOn = false;
                this.btnEnableAF.ButtonOn = false;

                // button Pause of Play button
                this.btnPause.ButtonOn = false;
                this.btnStart.ButtonOn = false;
                this.btnLive2.ButtonOn = false;
                this.btnLive.ButtonOn = false;
                this.btnStop.ButtonOn = false;
            }

            // if series is not scanning
            else
            {
                // Drive space is refreshed only when the controls are unlocked, i.e. after a
                // series scan.
                this.SetFreeSpaceOnDriveToMonitor(this.mediaPath);
                this.btnEnableRubberBand2.ButtonOn = true;
                this.btnEnableRubberBand.ButtonOn = true;

                this.btnEnableRubberBand_Select(this.btnEnableRubberBand);

                this.btnEnableAF2.ButtonOn = false;
                this.btnEnableAF.ButtonOn = false;

                this.SetStartTimeToMonitor(false);
                this.btnPause.ButtonOn = false;
            }

            this.EnableStartStopPauseIfJobAssigned();

            // other fixed controls
            this.chkShowLiveJob.Enabled = status;

            // restrict functionality
            this.btnTestAutoFocus.Enabled = !this.chkShowLiveJob.Checked;
        }

        /// <summary>
        /// Enables controls if ScanLive() is pressed
        /// </summary>
        /// <param name="status">status</param>
        private void EnableControlsIfScanLife(bool status)
        {
            this.EnablePredefinedTemplates(status);
            this.EnableAutoFocusControls(status);
            this.EnableTrackingControls2(status);
            // Start coordinates, manual adjustment and drift compensation stay enabled during live
            // scans.
            this.EnableStartCoordinates(true);
            this.EnableTemplateSettings(status);
            this.EnableManualAdjustment(true);
            this.EnablePumpControls2(status);
            this.EnableAssignButtons(status);
            this.EnableDriftCompGUI(true);
            this.EnableToolButtons(status);
            this.EnableLoopRepeat(status);

            // also enable lifecontrols
            this.EnablePlayLive(status);
            this.btnEnableRubberBand2.Enabled = true;
            this.btnEnableRubberBand.Enabled = true;

            // buttons to enable
            this.btnEnableRubberBand2.ButtonOn = !status;
            this.btnEnableRubberBand.ButtonOn = !status;
            // These direct assignments are overwritten by btnEnableRubberBand_Select below, which
            // sets the flags from the button state.
            this.scanningTemplate.EnableRubberBand = status;

            // scanntingtemplate raised for blinker switch on if play
            this.scanningTemplate.BlinkerEnabled = !status;
            this.btnEnableRubberBand_Select(this.btnEnableRubberBand);

            this.EnableStartStopPauseIfJobAssigned();
            this.EnableTracking(status);
        }

        /// <summary>
        /// Enables control if scan is pause mode is pressed
        /// </summary>
        /// <param name="status">status</param>
        private void EnableControlsIfPause(bool status)
        {
            this.EnablePause(status);

            this.EnableTrackingControls2(status);
            this.EnablePumpControls2(status);
        }

        /// <summary>
        /// Load wellplate1536 preset
        /// </summary>
        private void btnWellPlate1536_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate1536_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Load wellplate384 preset
        /// </summary>
        private void btnWellPlate384_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate384_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Load wellplate96 preset
        /// </summary>
        private void btnWellPlate96_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate96_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Load wellplate24 preset
        /// </summary>
        private void btnWellPlate24_Load()
        {
            MatrixHelper.MatrixLoad_WellPlate24_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Load labtek8 preset
        /// </summary>
        private void btnLabTEK8_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_8Chamber_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Load labtek4 preset
        /// </summary>
        private void btnLabTEK4_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_4Chamber_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Load labtek2 preset
        /// </summary>
        private void btnLabTEK2_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_2Chamber_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Load labtek1 preset
        /// </summary>
        private void btnLabTEK1_Load()
        {
            MatrixHelper.MatrixLoad_LabTek_1Chamber_Template(ref this.scanningTemplate, Enumerations.EMatrixApp.eMatrixApplication2);
        }

        /// <summary>
        /// Raised when state of rubber band is changed
        /// </summary>
        /// <param name="sender">object sender</param>
        private void btnEnableRubberBand_Select(EvvaTra.Button.Button sender)
        {
            // Redraw is suspended while both flags change so the template is not painted with
            // rubber band and blinker in a mixed state; it is re-enabled and refreshed once at the
            // end.
            this.scanningTemplate.EnableControlRedraw = false;

            bool button = sender.ButtonOn;

            // Button off means rubber band on and blinker off; the two modes are always set as
            // opposites.
            if (!button)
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
        /// Raised when state of save screenshot of template button is changed
        /// </summary>
        /// <param name="sender">object sender</param>
        private void btnSaveScreenShot_Select(EvvaTra.Button.Button sender)
        {
            SaveFileDialog sfd = new SaveFileDialog
            {
                DefaultExt = "png",
                Filter = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*",
                AddExtension = true,
                RestoreDirectory = true,
                Title = "Where do you want to save the image file?",
                InitialDirectory = "C:/"
            };

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                this.scanningTemplate.SaveAsImage(sfd.FileName, ImageFormat.Png);
            }

            // The dialog is disposed on both OK and cancel; an exception in SaveAsImage would skip
            // this.
            sfd.Dispose();
        }

        /// <summary>
        /// Raised when state of print screenshot of template button is changed
        /// </summary>
        /// <param name="sender">object sender</param>
        private void btnPrintTemplate_Select(EvvaTra.Button.Button sender)
        {
            this.scanningTemplate.Print();
        }

        /// <summary>
        /// Raised when state of save template button is changed
        /// </summary>
        /// <param name="sender">object sender</param>
        private void btnSaveTemplate_Select(EvvaTra.Button.Button sender)
        {
            try
            {
                // set jobname and job id to xml
                if (this.comboBoxTrackingJob.Text != string.Empty)
                {
                    // GetJobID is cast to int, and a null SelectedItem throws here; any such
                    // exception is swallowed and saving still proceeds.
                    this.scanningTemplate.TrackingJobID = (int)this.scanningTemplate.GetJobID(this.comboBoxTrackingJob.SelectedItem.ToString());
                    this.scanningTemplate.SelectedTrackJobName = this.comboBoxTrackingJob.Text;
                }

                if (this.comboBoxAFJob.Text != string.Empty)
                {
                    this.scanningTemplate.AutofocusJobID = (int)this.scanningTemplate.GetJobID(this.comboBoxAFJob.SelectedItem.ToString());
                    this.scanningTemplate.SelectedAutofocusJobName = this.comboBoxAFJob.Text;
                }
            }
            catch (Exception)
            {
            }

            // The save dialog runs even if copying the job IDs failed, so the file may hold the
            // previous IDs.
            this.scanningTemplate.SaveToXMLFileDialog();
        }

        /// <summary>
        /// Raised when state of load template button is changed
        /// </summary>
        /// <param name="sender">object sender</param>
        private void btnLoadTemplate_Select(EvvaTra.Button.Button sender)
        {
            // Passing true always shows the dialog; both Yes and OK are accepted because the
            // single-button box and the suppressed box (CanDoMsgBox off) return OK.
            DialogResult mbr = this.ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate, true);

            if (mbr == DialogResult.Yes || mbr == DialogResult.OK)
            {
                // is used for reset controls
                // need this flag, because it is not possible to remain in event LoadFromXMLFileDialog if files is wrong
                this.isLoading = true;

                // load scanning template from file
                this.scanningTemplate.LoadFromXMLFileDialog();

                // load startup scanning template design GUI (from scanning template)
                this.scanningTemplate.IsLoading = true;

                // load init handler GUI
                this.InitControl();

                // reset button settings
                this.scanningTemplate.IsLoading = false;
                this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand.ButtonOn = false;
                this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn = false;
                this.scanningTemplate.EnableAutoFocusFieldMask = false;
                this.scanningTemplate.EnableLUTBarInAgenda = false;
                this.scanningTemplate.EnableHeatMap = false;
                this.chkShowFocusMap.Checked = false;

                // disable the costum preset sized in gui,
                // because loaded template is not identical with preset, because this should be individual
                this.btnWellPlate1536.ButtonOn = this.btnWellPlate384.ButtonOn = this.btnWellPlate96.ButtonOn = this.btnWellPlate24.ButtonOn = false;
                this.btnLabTEK8.ButtonOn = this.btnLabTEK4.ButtonOn = this.btnLabTEK2.ButtonOn = this.btnLabTEK1.ButtonOn = false;

                // isLoading is only cleared on the normal path; an exception above would leave it
                // set.
                this.isLoading = false;

                this.scanningTemplate.Refresh();
                // The one-second wait comes before the job combo boxes are reselected from the
                // loaded template.
                this.scanningTemplate.WaitFor(1000);
                MatrixHelper.SelectTrackingJobInComboBox(ref this.comboBoxTrackingJob, ref this.scanningTemplate);
                MatrixHelper.SelectAFJobInComboBox(ref this.comboBoxAFJob, ref this.scanningTemplate);
            }
        }

        /// <summary>
        /// Raised when state of draw style button is changed
        /// </summary>
        /// <param name="sender">object sender</param>
        private void btnFlipWellText_Select(EvvaTra.Button.Button sender)
        {
            this.scanningTemplate.EnableControlRedraw = false;

            bool button = sender.ButtonOn;

            if (!button)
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

        private void btnDrawStyle_Select(EvvaTra.Button.Button sender)
        {
            this.scanningTemplate.EnableControlRedraw = false;

            // Switching the field shape turns the autofocus mask off, and btnEnableAF is reset to
            // match; btnEnableAF2 is left as it is.
            this.scanningTemplate.EnableAutoFocusFieldMask = false;
            this.btnEnableAF.ButtonOn = false;
            bool button = sender.ButtonOn;

            if (!button)
            {
                this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.ELLIPSE;
            }
            else
            {
                this.scanningTemplate.ScanFieldShapeDesign = EvvaTra.ScanningTemplate.ScanFieldShape.RECTANGLE;
            }

            this.scanningTemplate.EnableControlRedraw = true;
            this.scanningTemplate.Refresh();
        }

        /// <summary>
        /// Raised when state of autofocus button is changed
        /// </summary>
        /// <param name="sender">object sender</param>
        private void btnEnableAF_Select(EvvaTra.Button.Button sender)
        {
            // The flag is inverted here, so the mask is enabled exactly when the button is on.
            bool button = !sender.ButtonOn;
            if (button == false)
            {
                this.scanningTemplate.EnableAutoFocusFieldMask = true;
            }
            else
            {
                this.scanningTemplate.EnableAutoFocusFieldMask = false;
            }
        }

        /// <summary>
        /// Calculates the current time
        /// </summary>
        [IsTested]
        [Author("Jan Example", Version = 1, Date = "13.06.2009")]
        private void SetEstimatedRestTimeToMonitor()
        {
            int c = (int)this.numCountLoops.Value;
            // Repeat interval in whole seconds from the H/M/S inputs, e.g. 1h 2m 3s gives 3600 +
            // 120 + 3 = 3723; the decimal sum is truncated by the int cast.
            int m = (int)((this.numTimeRepeatH.Value * 3600) + (this.numTimeRepeatM.Value * 60) + this.numTimeRepeatS.Value);
            // Estimated run time is loop count times interval, e.g. 10 loops of 3723 s give 37230
            // s; the product is int arithmetic and is not checked for overflow.
            int s = c * m;

            TimeSpan t = TimeSpan.FromSeconds(s);
            int days = t.Days;
            int hours = t.Hours;
            int minutes = t.Minutes;
            int seconds = t.Seconds;

            // Days are shown separately so spans over 24h are not folded into hours, e.g. 37230 s
            // is shown as "00d 10h 20m 30s".
            string zr = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", days, hours, minutes, seconds);
            this.monitor.ValueEstimatedRunTime = zr;
        }
    }
}
