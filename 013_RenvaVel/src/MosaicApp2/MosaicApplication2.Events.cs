using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

using EvvaTra.GUILibrary.ScanningTemplate;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

namespace RenvaVel.MosaicApp2
{
    public partial class MosaicApplication2 : UserControl
    {

        #region | Events (Buttons) |

        /// <summary>
        /// This will delegate a mouse click onto the pause scan button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the pause scan button")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonPauseScanClick;

        public void OnButtonPauseScanClick(object sender, EventArgs e)
        {
            // This check is repeated in each method below: when no handler is subscribed, the
            // click is dropped and nothing is raised.
            if (ButtonPauseScanClick != null)
            {
                ButtonPauseScanClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the stop calibration scan button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the stop calibration scan button")]
        [Author("Alex Example", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonStopCalibrationScanClick;

        public void OnButtonStopCalibrationScanClick(object sender, EventArgs e)
        {
            if (ButtonStopCalibrationScanClick != null)
            {
                ButtonStopCalibrationScanClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the stop scan button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the stop scan button")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonStopScanClick;

        public void OnButtonStopScanClick(object sender, EventArgs e)
        {
            if (ButtonStopScanClick != null)
            {
                ButtonStopScanClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the autofocus test scan button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the autofocus test scan button")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonTestAutofocusClick;

        public void OnButtonTestAutofocusClick(object sender, EventArgs e)
        {
            if (ButtonTestAutofocusClick != null)
            {
                ButtonTestAutofocusClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a change of the autofocus job selection
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler AutofocusJobSelectionChanged;

        public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
        {
            if (AutofocusJobSelectionChanged != null)
            {
                AutofocusJobSelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the live scan button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the live scan button")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonLiveScanClick;

        public void OnButtonLiveScanClick(object sender, EventArgs e)
        {
            if (ButtonLiveScanClick != null)
            {
                ButtonLiveScanClick(sender, e);
            }
        }


        /// <summary>
        /// This will delegate a mouse click onto the save template button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonSaveTemplateClick;

        public void OnButtonSaveTemplateClick(object sender, EventArgs e)
        {
            if (ButtonSaveTemplateClick != null)
            {
                ButtonSaveTemplateClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the load template button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonLoadTemplateClick;

        public void OnButtonLoadTemplateClick(object sender, EventArgs e)
        {
            if (ButtonLoadTemplateClick != null)
            {
                ButtonLoadTemplateClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click to learn a new x,y, z position for the current selected scan field
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
        [Author("Alex Example", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonLearnCurrentXYZClick;

        public void OnButtonLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (ButtonLearnCurrentXYZClick != null)
            {
                ButtonLearnCurrentXYZClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonFocusMapPatternClick;

        public void OnButtonFocusMapPatternClick(object sender, EventArgs e)
        {
            if (ButtonFocusMapPatternClick != null)
            {
                ButtonFocusMapPatternClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event onto the drift compensation button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonDriftCompensationClick;

        public void OnButtonDriftCompensationClick(object sender, EventArgs e)
        {
            if (ButtonDriftCompensationClick != null)
            {
                ButtonDriftCompensationClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event onto the individual autofocus point button
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonIndividualAFPointClick;

        public void OnButtonIndividualAFPointClick(object sender, EventArgs e)
        {
            if (ButtonIndividualAFPointClick != null)
            {
                ButtonIndividualAFPointClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new pump point pattern has been selected
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new pump point pattern has been selected")]
        [Author("Alex Example", Version = 1, Date = "25.08.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonSetPumpPointClick;

        public void OnButtonSetPumpPointClick(object sender, EventArgs e)
        {
            if (ButtonSetPumpPointClick != null)
            {
                ButtonSetPumpPointClick(sender, e);
            }
        }
        /// <summary>
        /// This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonSetAllZZeroClick ;

        public void OnButtonSetAllZZeroClick(object sender, EventArgs e)
        {
            if (ButtonSetAllZZeroClick != null)
            {
                ButtonSetAllZZeroClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position 
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Author("Alex Example", Version = 2, Date = "27.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonSetZCurrentToAll;

        public void OnButtonSetZCurrentToAll(object sender, EventArgs e)
        {
            if (ButtonSetZCurrentToAll != null)
            {
                ButtonSetZCurrentToAll(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set the z values of the well to be equal the current selected z position 
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Author("Alex Example", Version = 2, Date = "27.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonSetZCurrentToWell;

        public void OnButtonSetZCurrentToWell(object sender, EventArgs e)
        {
            if (ButtonSetZCurrentToWell != null)
            {
                ButtonSetZCurrentToWell(sender, e);
            }
        }

        /// <summary>
        /// Set the current selected z- value to all scan fields within this well
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Author("Alex Example", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonLearnCurrentXYZ;

        /// <summary>
        /// This raises ButtonLearnCurrentXYZ, which is a different event from
        /// ButtonLearnCurrentXYZClick raised above.
        /// </summary>
        public void OnLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (ButtonLearnCurrentXYZ != null)
            {
                ButtonLearnCurrentXYZ(sender, e);
            }
        }
        #endregion

        #region Events (Calibration)

        /// <summary>
        /// This will delegate a mouse click onto the start co-ordinates (or moveto)
        /// </summary>   
        [Browsable(true), Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [Author("Alex Example", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonLearnMosaicImgStartPointClick;

        public void OnButtonLearnMosaicImgStartPointClick(object sender, EventArgs e)
        {
            if (ButtonLearnMosaicImgStartPointClick != null)
            {
                ButtonLearnMosaicImgStartPointClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the End co-ordinates (or moveto)
        /// </summary>   
        [Browsable(true), Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Author("Alex Example", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonLearnMosaicImgEndPointClick;

        public void OnButtonLearnMosaicImgEndPointClick(object sender, EventArgs e)
        {
            if (ButtonLearnMosaicImgEndPointClick != null)
            {
                ButtonLearnMosaicImgEndPointClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the Start co-ordinates (or moveto)
        /// </summary>   
        [Browsable(true), Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the Start co-ordinates (or moveto)")]
        [Author("Alex Example", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonMoveToMosaicImgStartPointClick;

        public void OnButtonMoveToMosaicImgStartPointClick(object sender, EventArgs e)
        {
            if (ButtonMoveToMosaicImgStartPointClick != null)
            {
                ButtonMoveToMosaicImgStartPointClick(sender, e);
            }
        }



        /// <summary>
        /// This will delegate a mouse click onto the End co-ordinates (or moveto)
        /// </summary>   
        [Browsable(true), Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Author("Alex Example", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ButtonMoveToMosaicImgEndPointClick;

        public void OnButtonMoveToMosaicImgEndPointClick(object sender, EventArgs e)
        {
            if (ButtonMoveToMosaicImgEndPointClick != null)
            {
                ButtonMoveToMosaicImgEndPointClick(sender, e);
            }
        }
        #endregion

        #region Events (Miscellaneous)

        /// <summary>
        /// This will delegate a mouse click event as soon a job within the listbox has been selected
        /// </summary>   
        [Browsable(true), Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a job within the listbox has been selected")]
        [Author("Alex Example", Version = 1, Date = "25.08.2009")]
        [IsTested()]
        public event MosaicApplication2.EventHandler ScanJobSelected;

        public void OnScanJobSelected(object sender, EventArgs e)
        {
            if (ScanJobSelected != null)
            {
                ScanJobSelected(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Show a page of the tabControl
        /// </summary>
        /// <param name="tp"></param>
        public void ShowPage(TabPage tp)
        {
            // Pages that are not in the tab control are ignored without any message.
            if (tabsControl.Contains(tp))
            {
                if (tp == tabPage1)
                {
                    scanningTemplate.Parent = scanningTemplatePanel1;
                    countOfLoopsPanel.Parent = experimentPanel1;
                    scanningTemplate.ShowMosaicCalibrationFields = false;
                    // Message boxes are enabled again only when the first page is shown; the other
                    // pages do not change CanDoMsgBox.
                    CanDoMsgBox = true;

                    tp.Refresh();
                    tp.Show();
                }
                if (tp == tabPage2)
                {
                    // Failures while loading system data, reading free drive space or re-selecting
                    // the job are swallowed so that the page is still shown.
                    try
                    {
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        this.OnJobSelected(this.jobListBox, new EventArgs());
                    }
                    catch (Exception)
                    {
                    }

                    // On the calibration page the live job display is forced on and locked, while
                    // the mosaic page restores the user's last choice.
                    chkShowLiveJob.Checked = true;
                    chkShowLiveJob.Enabled = false;

                    MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);

                    //causes the matrix to send the z value of the current stage to all blocks
                    scanningTemplate.SendOnSyncronizeAllBlocksForZ();

                    // The scanning template control is shared between pages; setting Parent moves
                    // the single instance onto the panel of the page being shown.
                    scanningTemplate.Parent = scanningTemplatePanel2;
                    scanningTemplate.ShowMosaicCalibrationFields = true;

                    roundPanel12.Parent = experimentPanel3;
                    monitorPanel.Parent = experimentPanel3;
                    chkShowLiveJob.Parent = experimentPanel3;

                    // The offset includes a 1 pixel border; it differs from the mosaic page
                    // because the panel sits in a different layout.
                    monitorPanel.Top = 218 + 1; // inkl. 1 Pixel Border
                    
                    tp.Refresh();
                    tp.Show();

                    // The timer is only started by the calibration and mosaic pages, and nothing
                    // here stops it when the first page is shown.
                    timer.Enabled = true;
                }
                if (tp == tabPage3) //mosaic
                {
                    try
                    {
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        this.OnJobSelected(this.jobListBox, new EventArgs());
                    }
                    catch (Exception)
                    {

                    }

                    chkShowLiveJob.Checked = selectLiveJobChecked;

                    // The live job checkbox is enabled only when the scanner is ready; in any
                    // other state it keeps its previous Enabled value.
                    if (curScanState == EScanState.eScanReady)
                    {
                        chkShowLiveJob.Enabled = true;
                    }

                    MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);

                    scanningTemplate.Parent = scanningTemplatePanel3;
                    countOfLoopsPanel.Parent = experimentPanel2;

                    scanningTemplate.ShowMosaicCalibrationFields = false;


                    roundPanel12.Parent = experimentPanel2;
                    monitorPanel.Parent = experimentPanel2;
                    chkShowLiveJob.Parent = experimentPanel2;

                    monitorPanel.Top = 323 + 1; // inkl. 1 Pixel Border



                    tp.Refresh();
                    tp.Show();

                    timer.Enabled = true;
                }

                // This runs for every page that the tab control contains; mosImg1 is switched off
                // whenever the X axis sign is not negative, and it is never switched back on here.
                if (!scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative)
                {
                    mosImg1.ButtonOn = false;
                }
            }
        }

        /// <summary>
        /// Show a page of the tabControl
        /// </summary>
        /// <param name="index"></param>
        public void ShowPage(int index)
        {
            // check the bounds
            if (index < 0 || index > tabsControl.TabCount - 1)
            {
                // Any index outside 0 to TabCount - 1 throws here, so a control with no tabs
                // rejects every index, including 0.
                throw new ArgumentException("Tabindex out of Range.");
            }
            if (index >= 0 && index < tabsControl.TabCount)
            {
                tabsControl.SelectedIndex = index;
                ShowPage(tabsControl.SelectedTab);
            }
        }

        /// <summary>
        /// CheckSelectedItemsInListbox
        /// </summary>
        public void CheckSelectedItemsInListbox()
        {
            //check
            if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
            {
                jobListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks to see what this application is and what features it is allowed to use.
        /// </summary>
        [Author("Alex Example", Version = 3, Date = "15.07.2010")]
        [IsTested]
        public void CheckWhatCanTheApplicationDo()
        {
            // Features are only hidden, never shown again, so this expects each flag to be set
            // before the call. The drift controls are also hidden by the autofocus check below, so
            // a missing autofocus hides drift compensation even when canDoDriftCompensation is
            // true.
            if (!canDoDriftCompensation)
            {
                chkEnableDriftCompensation.Visible = false;
                tabsControl1.HideTabPage(tabDrift);
            }

            if (!canDoAutofocus)
            {
                chkEnableDriftCompensation.Visible = false;
                chkAutoStartAfterAF.Visible = false;
                chkShowFocusMap.Visible = false;
                chkDzOffset.Visible = false;
                btnCreateFocusMap.Visible = false;
                btnEnableAF2.Visible = false;
                btnEnableAF.Visible = false;
                tabsControl1.HideTabPage(tabPattern);
                tabsControl1.HideTabPage(tabDrift);
                tabsControl1.HideTabPage(tabAF);
            }

            if (!canDoPump)
            {
                chkPumpEnabled.Visible = false;
                tabsControl1.HideTabPage(tabPump);
            }

            if (!canDoCAM)
            {
                chkCAMEnabled.Visible = false;
                // CAM is also switched off in the monitor so that it will not offer CAM on its
                // own.
                Monitor.CanDoCAM = false;
            }
        }

        /// <summary>
        /// Loads individual system data from the xml file.
        /// Additionally, the xml file is created as soon as it does not exist.
        /// This file contains such informations as the application name...
        /// </summary>
        public void LoadIndividualSystemData()
        {
            try
            {
                // The system settings are applied only when the load or save reports success; any
                // exception leaves the previous settings in place.
                if (scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile())
                {
                    scanningTemplate.EnableSoundprogress =
                        scanningTemplate.IndividualSystemData.EnableSoundprogress;
                    scanningTemplate.SystemID = scanningTemplate.IndividualSystemData.SystemID;
                    ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Starts template design upon startup of the mosaic application.Forces the application
        /// to show the current device and job settings.
        /// </summary>
        private void StartTemplateDesign()
        {
            // Both arguments are passed by reference, so the helper may replace the template
            // instance or change the isLoading flag.
            MatrixHelper.MosaicStartTemplateDesign(ref scanningTemplate, ref isLoading);
        }

        /// <summary>
        /// Moves the current cursor position to a new stage position.
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "23.10.2009")]
        [IsTested]
        public void SetCurrentStagePositionToStartPosition()
        {
            // The position is fetched first so that CurrentStagePositionXYZ holds the current
            // stage reading when it is read on the next line.
            scanningTemplate.GetCurrentStagePosition();
            EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition StagePositionArgs =
                scanningTemplate.CurrentStagePositionXYZ;

            // The stage position is stored unscaled in the first field of the matrix, while the
            // start position and the numeric boxes get the value multiplied by MeterToMicrons.
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = StagePositionArgs.XPosition;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = StagePositionArgs.YPosition;
            // The casts to decimal throw an OverflowException if the scaled value lies outside the
            // decimal range.
            decimal new_XValue = (decimal)(StagePositionArgs.XPosition * MeterToMicrons);
            decimal new_YValue = (decimal)(StagePositionArgs.YPosition * MeterToMicrons);


            // The template start position is always set in microns even when the numeric boxes
            // below skip the value for being out of range, so the boxes and the template can
            // disagree afterwards.
            scanningTemplate.ScanFieldStageStartPositionX = StagePositionArgs.XPosition *
                MeterToMicrons;
            scanningTemplate.ScanFieldStageStartPositionY = StagePositionArgs.YPosition *
                MeterToMicrons;
            // The bounds are exclusive, so a position exactly at Minimum or Maximum leaves the box
            // unchanged rather than clamped, and assigning an out-of-range Value would throw. For
            // example, a stage X of 0.0125 gives 12500 microns when MeterToMicrons is 1e6, which
            // is only written if it lies strictly inside the range.
            if (new_XValue > numStartPtX2.Minimum && new_XValue < numStartPtX2.Maximum)
            {
                numStartPtX2.Value = new_XValue;
            }
            if (new_YValue > numStartPtY2.Minimum && new_YValue < numStartPtY2.Maximum)
            {
                numStartPtY2.Value = new_YValue;
            }

            if (new_XValue > numStartPtX.Minimum && new_XValue < numStartPtX.Maximum)
            {
                numStartPtX.Value = new_XValue;
            }
            if (new_YValue > numStartPtY.Minimum && new_YValue < numStartPtY.Maximum)
            {
                numStartPtY.Value = new_YValue;
            }

        }

        /// <summary>
        /// Saves the current scanning template under a new timestamped file name.
        /// </summary>
        [IsTested]
        [Author("Alex Example", Version = 1, Date = "31.08.2010")]
        public void CheckScanningTemplateSaved(ref EvvaTra.ScanningTemplate.ScanningTemplate st)
        {
            try
            {
                // If a file with the current template name already exists, a new update name is
                // derived from it; otherwise a fresh name is built from the meta tag, the
                // timestamp and a fixed placeholder, so an existing file is never overwritten
                // under its own name by this method.
                bool exists = false;
                st.LoadFolderLocationFiles();
                if (File.Exists(st.CurrentSelectedScanningTemplateFile))
                {
                    exists = true;
                }

                string xmlFile = st.CurrentSelectedScanningTemplateFile;
                // Colons are replaced because they are not allowed in Windows file names.
                string timeStamp = MatrixHelper.GetTimestamp("s").Replace(":", "-");

                // if experiment name is undefined
                string sexperimentName = st.MetaTagScanningTemplate;

                // Folder.ScanningTemplatePath is concatenated directly, so it must already end
                // with a path separator. A null meta tag is treated by string concatenation as
                // empty.
                string fileName = st.Folder.ScanningTemplatePath + sexperimentName + timeStamp + "--" +
                    "UndefinedExperimentName" + ".xml";
                if (exists)
                {
                    string fileName11 = MatrixHelper.GenerateUpdateFileName(xmlFile, timeStamp,
                        sexperimentName);
                    st.SaveToXMLFile(fileName11);
                }

                if (exists == false)
                {
                    st.SaveToXMLFile(fileName);
                }
            }
            catch (Exception e)
            {
                // Any failure while loading folder locations or saving is written to the console
                // and logged at error level, and is not rethrown to the caller.
                System.Console.WriteLine(e);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "CheckScanningTemplateSaved", 
                                                        e, new StackTrace(0, true));
            }
        }

        /// <summary>
        /// Shows interactive message boxes
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb,
                                    MessageBoxIcon mbi)
        {
            // While message boxes are disabled, the method returns OK without showing anything, so
            // callers asking a yes/no question take the OK path.
            if (CanDoMsgBox == false)
            {
                return DialogResult.OK;
            }

            if (GlobalVariable.EnableLASAFMsgBoxes)
            {
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            }
            return MessageBox.Show(this, text, caption, mbb, mbi);
        }

        /// <summary>
        /// Shows interactive message boxes
        /// </summary>
        [Author("Alex Example", Version = 1, Date = "02.09.2009")]
        [IsTested]
        public DialogResult ShowMessageBox(EMsgBoxDesigns mbd)
        {
            // GetMsgBoxData is called once for each field; all four values must describe the same
            // design mbd.
            MsgBoxes msgBox = new MsgBoxes();

            string text = msgBox.GetMsgBoxData(mbd).Text;
            string caption = msgBox.GetMsgBoxData(mbd).Caption;
            MessageBoxIcon mbi = msgBox.GetMsgBoxData(mbd).Mbi;
            MessageBoxButtons mbb = msgBox.GetMsgBoxData(mbd).Mbb;

            // Unlike the overload above, the message data is looked up before CanDoMsgBox is
            // checked, so the lookups run even when nothing will be shown.
            if (GlobalVariable.EnableLASAFMsgBoxes == true && CanDoMsgBox == true)
            {
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            }
            if (CanDoMsgBox == false)
            {
                return DialogResult.OK;
            }
            return MessageBox.Show(this, text, caption, mbb, mbi);
        }
    } // END MosaicApplication2
}
