/*
 * Drives the scanning user control's interface: it shows tab pages, switches groups of controls on
 * and off for each scan state, routes message boxes and help, and saves, loads and toggles the
 * shared scanningTemplate control. A single scanningTemplate instance is moved between the two tab
 * pages and is read or changed by nearly every method. The Enable* helpers each set one group of
 * controls, and EnableControlsIfScanSeries, EnableControlsIfScanLife and EnableControlsIfPause
 * chain them for the series, live and pause states. The order of those calls matters, because a
 * later helper overwrites what an earlier one set on the same control.
 */
namespace RenvaVel.MatrixApp0
{
  using System;
  using System.Diagnostics;
  using System.Drawing;
  using System.Drawing.Printing;
  using System.IO;
  using System.Threading;
  using System.Windows.Forms;
  using EvvaTra.GUILibrary;
  using EvvaTra.GUILibrary.ScanningTemplate;
  using EvvaTra.ScanningTemplate;
  using RenvaVel.Common;
  using RenvaVel.Common.Enumerations;

  /// <summary>
  /// Allows to control and monitor the scanning task.
  /// </summary>
  public partial class MatrixApplication0 : UserControl
  {
    #region ShowPage 
    
    /// <summary>
    /// Only tabs that belong to tabsControl are handled, and only tabPage1 and tabPage2 cause any
    /// change; other pages are ignored. A WinForms control has one parent at a time, so
    /// scanningTemplate is moved into the panel of whichever of the two pages is being shown.
    /// </summary>
    public void ShowPage(TabPage tp)
    {
      if (tabsControl.Contains(tp))
      {
        if (tp == tabPage1)
        {
          scanningTemplate.Parent = scanningTemplatePanel1;

          tp.Refresh();
          tp.Show();
        }
        if (tp == tabPage2)
        {
          // A failure while loading system data or reading drive space is swallowed, so the page
          // is still shown with whatever values were there before.
          try
          {
            LoadIndividualSystemData();
            SetFreeSpaceOnDriveToMonitor(mediaPath);
          }
          catch (Exception)
          {
            //Nothing
          }

          scanningTemplate.Parent = scanningTemplatePanel2;

          // The loop-count panel moves only when tabPage2 is shown; showing tabPage1 does not move
          // it back.
          countOfLoopsPanel.Parent = experimentPanel2;

          tp.Refresh();
          tp.Show();

          // The "set all Z to zero" button is usable only once a Z use mode is defined; undefined
          // disables it.
          btnSetAllZZero.Enabled = scanningTemplate.ZUseModus == EZUSEMODE.eZUseModusUndefined ? false : true; 
          
          // The monitor icons are refreshed before the Z blocks are synchronized, and this happens
          // on every visit to tabPage2.
          MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, true);
          scanningTemplate.SendOnSyncronizeAllBlocksForZ();
        }
      }      
    }
    
    /// <summary>
    /// Valid indices run from 0 to TabCount - 1; with three tabs, index 3 or -1 throws
    /// ArgumentException. SelectedIndex is set first so that SelectedTab is the requested page when
    /// the other overload runs.
    /// </summary>
    public void ShowPage(int index)
    {
      if (index < 0 || index > tabsControl.TabCount - 1)
        throw new System.ArgumentException("Tabindex out of Range.");

      if (index >= 0 && index < tabsControl.TabCount)
      {
        tabsControl.SelectedIndex = index;
        ShowPage(tabsControl.SelectedTab);
      }
    }

    /// <summary>
    /// Makes sure a non-empty job list always has a selection by picking the first item; an empty
    /// list, or one that already has a selection, is left alone.
    /// </summary>
    public void CheckSelectedItemsInListbox()
    {
      if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
        jobListBox.SelectedIndex = 0;
    }
    #endregion
    #region CheckWhatCanTheApplicationDo
    /// <summary>
    /// Hides the UI of every feature whose capability flag is false; it never makes anything
    /// visible again. The drift check box and drift tab are hidden when either drift compensation
    /// or autofocus is missing, because the autofocus branch hides them too.
    /// </summary>
    [Author("Chris Example", Version = 3, Date = "15.07.2010")]
    [IsTested]
    public void CheckWhatCanTheApplicationDo()
    {
      // check what can the application do --------------------------------------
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
      if (!canDoTracking)
      {
        chkEnableTracking.Visible = false;
        tabsControl1.HideTabPage(tabTrack);
      }
      if (!canDoPump)
      {
        chkPumpEnabled.Visible = false;
        tabsControl1.HideTabPage(tabPump);
      }
      if (!canDoCAM)
      {
        chkCAMEnabled.Visible = false;
        // Without CAM, the monitor is also told so, not just the check box.
        Monitor.CanDoCAM = false;
      }
    }
    #endregion
    #region LoadIndividualSystemData
    /// <summary>
    /// Copies sound, system ID and tooltip settings only when the load call reports success. Any
    /// exception is ignored, which keeps the previous settings.
    /// </summary>
    public void LoadIndividualSystemData()
    {
      try
      {
        if (scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile())
        {
          scanningTemplate.EnableSoundprogress = scanningTemplate.IndividualSystemData.EnableSoundprogress;
          scanningTemplate.SystemID = scanningTemplate.IndividualSystemData.SystemID;
          ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
        }
      }
      catch (Exception)
      {
      }
    }
    #endregion
    private void StartTemplateDesign()
    {
      MatrixHelper.MatrixStartTemplateDesign(ref scanningTemplate, EMatrixApp.eMatrixApplication0);      
    }

    /// <summary>
    /// Items are compared through ToString with ordinal, case-sensitive string equality, and the
    /// first match is selected. If nothing matches, the current selection stays.
    /// </summary>
    private void SelectJobInList(string jobNameToSelect)
    {
      for (int i = 0; i < jobListBox.Items.Count; i++)
      {
        if (jobListBox.Items[i].ToString() == jobNameToSelect)
        {
          jobListBox.SelectedIndex = i;
          break;
        }
      }
    }
    #region SetStagePositionToStartPosition
    /// <summary>
    /// Makes the stage's current XY the scan start. The raw position goes into the first matrix
    /// field, and the position scaled by MeterToMicrons goes to the template start position and the
    /// four numeric boxes. The bounds checks are strict: a value equal to a box's Minimum or
    /// Maximum is not written and the box keeps its old value. For example, with Maximum 100000 and
    /// x exactly 100000, the box is unchanged.
    /// </summary>
    [Author("Chris Example", Version = 1, Date = "23.10.2009")]
    [IsTested]
    public void SetCurrentStagePositionToStartPosition()
    {
      // Called before CurrentStagePositionXYZ is read on the next line.
      scanningTemplate.GetCurrentStagePosition();
      EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition location = scanningTemplate.CurrentStagePositionXYZ;
      // Field coordinates are stored in the stage's own units, without the MeterToMicrons scaling
      // applied below.
      scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = location.XPosition;
      scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = location.YPosition;

      decimal x = (decimal)(location.XPosition * MeterToMicrons);
      decimal y = (decimal)(location.YPosition * MeterToMicrons);

      scanningTemplate.ScanFieldStageStartPositionX = location.XPosition * MeterToMicrons;
      scanningTemplate.ScanFieldStageStartPositionY = location.YPosition * MeterToMicrons;

      if (x > numStartPtX2.Minimum && x < numStartPtX2.Maximum)
        numStartPtX2.Value = x;

      if (y > numStartPtY2.Minimum && y < numStartPtY2.Maximum)
        numStartPtY2.Value = y;

      if (x > numStartPtX.Minimum && x < numStartPtX.Maximum)
        numStartPtX.Value = x;

      if (y > numStartPtY.Minimum && y < numStartPtY.Maximum)
        numStartPtY.Value = y;
    }
    #endregion
    #region CheckScanningTemplateSaved
    /// <summary>
    /// Saves the template either over an update name derived from its current file, or under a new
    /// name when no current file exists on disk. Any exception is written to the console and logged
    /// through the scanningTemplate field, not through st.
    /// </summary>
    [IsTested]
    [Author("Chris Example", Version = 1, Date = "30.08.2010")]
    public void CheckScanningTemplateSaved(ref ScanningTemplate st)
    {
      try
      {
        // The folder locations are loaded first, because st.Folder.ScanningTemplatePath is used to
        // build the new file name.
        st.LoadFolderLocationFiles();

        bool currentTemplateExists = false;

        if (File.Exists(st.CurrentSelectedScanningTemplateFile))
          currentTemplateExists = true;

        string pathOfCurrentTemplate = st.CurrentSelectedScanningTemplateFile;
        // Colons are replaced with hyphens because Windows file names cannot contain ':'.
        string createDateForCurrentTemplate = MatrixHelper.GetTimestamp("s").Replace(":", "-");
        string currentMetaTagScanningTemplate = st.MetaTagScanningTemplate;
        // The new name is path + meta tag + timestamp + "--UndefinedExperimentName.xml". It is
        // built even when it is not used.
        string newTemplateFileName = st.Folder.ScanningTemplatePath + currentMetaTagScanningTemplate +
          createDateForCurrentTemplate + "--" + "UndefinedExperimentName" + ".xml";

        if (currentTemplateExists)
        {
          string updateTemplateFileName = MatrixHelper.GenerateUpdateFileName(pathOfCurrentTemplate, createDateForCurrentTemplate, currentMetaTagScanningTemplate);

          st.SaveToXMLFile(updateTemplateFileName);
        }

        if (!currentTemplateExists)
          st.SaveToXMLFile(newTemplateFileName);
      }
      catch (Exception e)
      {
        Console.WriteLine(e);
        scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "CheckScanningTemplateSaved", e, new StackTrace(0, true));
      }
    }
    #endregion
    #region ShowMessageBox
    [Author("Chris Example", Version = 1, Date = "07.08.2009")]
    [IsTested]
    public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
    {
      // When message boxes are disabled, no dialog appears and OK is returned, so callers proceed
      // as if the user had confirmed.
      if (!CanDoMsgBox)
        return DialogResult.OK;
      
      // Either the MatrixHelper dialog or the standard MessageBox is used, and both are owned by
      // this control.
      if (GlobalVariable.EnableLASAFMsgBoxes)
        return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
      else
        return MessageBox.Show(this, text, caption, mbb, mbi);
    }

    [Author("Chris Example", Version = 1, Date = "02.09.2009")]
    [IsTested]
    public DialogResult ShowMessageBox(EMsgBoxDesigns mbd)
    {
      // Looks up the text, caption, buttons and icon for the design in a fresh MsgBoxes, then
      // routes them the same way as the four-argument overload.
      MsgBoxes mb = new MsgBoxes();

      string text = mb.GetMsgBoxData(mbd).Text;
      string caption = mb.GetMsgBoxData(mbd).Caption;
      MessageBoxButtons mbb = mb.GetMsgBoxData(mbd).Mbb;
      MessageBoxIcon mbi = mb.GetMsgBoxData(mbd).Mbi;

      // This is the same outcome as the other overload, checked in a different order: when
      // CanDoMsgBox is false, OK is returned whichever box style is enabled.
      if (GlobalVariable.EnableLASAFMsgBoxes && CanDoMsgBox)
        return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
      else
      {
        if (!CanDoMsgBox)
          return DialogResult.OK;

        return MessageBox.Show(this, text, caption, mbb, mbi);
      }
    }

    [IsTested]
    [Author("Chris Example", Version = 1, Date = "05.09.2009")]
    public DialogResult ShowMessageBox(EMsgBoxDesigns mbd, bool show)
    {
      // Suppressing the box returns Yes. Because btnLoadTemplate_Select accepts Yes or OK, a
      // suppressed box and a disabled box both let the action proceed.
      if (!show)
        return DialogResult.Yes;

      return ShowMessageBox(mbd);
    }
    #endregion
    #region ShowHelpFileTopic
    [Author("Chris Example", Version = 1, Date = "07.08.2009")]
    [IsTested]
    public void ShowHelpFileTopic(string helpFileTopic)
    {
      MatrixHelper.ShowHelpFileTopic(this, thisApp, helpFileTopic);
    }
    #endregion
    #region ShowHelp
    [IsTested]
    [Author("Chris Example", Version = 1, Date = "07.08.2009")]
    public void ShowHelp()
    {
      MatrixHelper.ShowHelpFileTopic(this, thisApp);
    }
    #endregion
    private void SetPauseStatus(EPauseState ePauseState)
    {
      MatrixHelper.SetPauseButtonStatus(ref btnPause, ePauseState);
    }
    
    #region Methods for ControlHandling
    /// <summary>
    /// Start, live and focus map follow status, while pause and stop get the opposite. When idle
    /// (true), only start is possible; when running (false), only pause and stop are.
    /// </summary>
    private void EnablePlayPauseStopAutofocus(bool status)
    {
      btnCreateFocusMap.Enabled = status;

      btnLive2.Enabled = status;
      btnLive.Enabled = status;

      btnStart.Enabled = status;
      btnPause.Enabled = !status;
      btnStop.Enabled = !status;
    }

    private void EnablePredefinedTemplates(bool status)
    {
      btnWellPlate1.Enabled = status;
      btnLabTEK1.Enabled = status;
    }

    /// <summary>
    /// The set-point button is given the inverse of status, while the density box gets status
    /// itself.
    /// </summary>
    private void EnableIndividualAFPoints(bool status)
    {
      btnSetAutofocusPoint.Enabled = !status;
      numAFPointDesity.Enabled = status;
    }

    /// <summary>
    /// The offset and plane controls follow status only in a scan series. In live scanning they
    /// follow the dz-offset check box instead, and in any other state they are left as they were.
    /// </summary>
    private void EnableAutoFocusControls(bool status)
    {
      btnTestAutoFocus.Enabled = status;
      comboBoxAFJob.Enabled = status;
      numAFScanRange.Enabled = status;
      numAFCountSlices.Enabled = status;
      numAFPointDesity.Enabled = status;
      btnStandardAFScanFieldPattern.Enabled = status;
      btnCornerPointAFScanFieldPattern.Enabled = status;
      btnIndividualAFScanFieldPattern.Enabled = status;
      chkAutoStartAfterAF.Enabled = status;
      chkDzOffset.Enabled = status;

      if (curScanState == EScanState.eScanSeries)
      {
        numAFOffset.Enabled = status;
        btnSetImagePlane.Enabled = status;
        btnSetFocusPlane.Enabled = status;
        btnMoveToImagePlane.Enabled = status;
        btnMoveToFocusPlane.Enabled = status;
      }
      if (curScanState == EScanState.eScanLife)
      {
        numAFOffset.Enabled = chkDzOffset.Checked;
        btnSetImagePlane.Enabled = chkDzOffset.Checked;
        btnSetFocusPlane.Enabled = chkDzOffset.Checked;
        btnMoveToImagePlane.Enabled = chkDzOffset.Checked;
        btnMoveToFocusPlane.Enabled = chkDzOffset.Checked;
      }
    }

    /// <summary>
    /// With tracking unchecked, every tracking control is disabled. With it checked, the job, point
    /// and interval controls follow status, but the small-object, threshold and boundary settings
    /// are always enabled.
    /// </summary>
    private void EnableTrackingControls2(bool status)
    {
      if (chkEnableTracking.Checked)
      {
        comboBoxTrackingJob.Enabled = status;
        btnSetTrackingPoint.Enabled = status;
        numTrackRepeatInterval.Enabled = status;
        numTrackSmallObjects.Enabled = true;
        numTrackAdaptiveThreshold.Enabled = true;
        chkTrackRemoveBoundaryObjects.Enabled = true;
        chkTrackRemoveSmallObjects.Enabled = true;
      }
      else
      {
        comboBoxTrackingJob.Enabled = false;
        btnSetTrackingPoint.Enabled = false;
        numTrackRepeatInterval.Enabled = false;
        numTrackSmallObjects.Enabled = false;
        numTrackAdaptiveThreshold.Enabled = false;
        chkTrackRemoveBoundaryObjects.Enabled = false;
        chkTrackRemoveSmallObjects.Enabled = false;
      }
    }

    private void EnableManualAdjustment(bool status)
    {
      // The Z-zero button stays disabled whenever the Z use mode is undefined, whatever status is.
      btnSetAllZZero.Enabled = scanningTemplate.ZUseModus == EZUSEMODE.eZUseModusUndefined ? false : status;
      btnSetZCurrentToAll.Enabled = status;
      btnLearnCurrentXYZ.Enabled = status;
      numCurrentXPos.Enabled = status;
      numCurrentYPos.Enabled = status;
      numCurrentZPos.Enabled = status;
    }

    private void EnableStartCoordinates(bool status)
    {
      btnLearnStartPtXY2.Enabled = status;
      btnMoveToStartPtXY2.Enabled = status;
      numStartPtX2.Enabled = status;
      numStartPtY2.Enabled = status;
      btnLearnStartPtXY.Enabled = status;
      btnMoveToStartPtXY.Enabled = status;
      numStartPtX.Enabled = status;
      numStartPtY.Enabled = status;
      btnLearnDistanceFieldsXY.Enabled = status;
      btnMoveToFieldXY.Enabled = status;
      numDistanceFieldX.Enabled = status;
      numDistanceFieldY.Enabled = status;
    }

    private void EnableTemplateSettings(bool status)
    {
      numCountFieldsX.Enabled = status;
      numCountFieldsY.Enabled = status;
      numFieldDistanceX.Enabled = status;
      numFieldDistanceY.Enabled = status;
      numFieldDiameter.Enabled = status;
    }

    /// <summary>
    /// In live state every tracking control follows status. In other states the job, point and
    /// interval controls are always disabled, and the object-filter settings follow the tracking
    /// check box.
    /// </summary>
    private void EnableTrackingControls(bool status)
    {
      if (curScanState == EScanState.eScanLife)
      {
        comboBoxTrackingJob.Enabled = status;
        btnSetTrackingPoint.Enabled = status;
        numTrackRepeatInterval.Enabled = status;
        numTrackSmallObjects.Enabled = status;
        numTrackAdaptiveThreshold.Enabled = status;
        chkTrackRemoveBoundaryObjects.Enabled = status;
        chkTrackRemoveSmallObjects.Enabled = status;
      }
      else
      {
        if (chkEnableTracking.Checked)
        {
          comboBoxTrackingJob.Enabled = false;
          btnSetTrackingPoint.Enabled = false;
          numTrackRepeatInterval.Enabled = false;
          numTrackSmallObjects.Enabled = true;
          numTrackAdaptiveThreshold.Enabled = true;
          chkTrackRemoveBoundaryObjects.Enabled = true;
          chkTrackRemoveSmallObjects.Enabled = true;
        }
        else
        {
          comboBoxTrackingJob.Enabled = false;
          btnSetTrackingPoint.Enabled = false;
          numTrackRepeatInterval.Enabled = false;
          numTrackSmallObjects.Enabled = false;
          numTrackAdaptiveThreshold.Enabled = false;
          chkTrackRemoveBoundaryObjects.Enabled = false;
          chkTrackRemoveSmallObjects.Enabled = false;
        }
      }
    }

    private void EnablePumpControls2(bool status)
    {
      // The pump check box follows status, but the controls that depend on it are enabled only
      // while it is checked.
      chkPumpEnabled.Enabled = status;

      if (chkPumpEnabled.Checked)
      {
        btnSetPumpPoint.Enabled = status;
        numPumpRepeatInterval.Enabled = status;
        numPumpDelay.Enabled = status;
        numPumpTime.Enabled = status;
      }
      else
      {
        btnSetPumpPoint.Enabled = false;
        numPumpRepeatInterval.Enabled = false;
        numPumpDelay.Enabled = false;
        numPumpTime.Enabled = false;
      }
    }

    private void EnableAssignButtons(bool status)
    {
      btnDeleteJobsFromSelection.Enabled = status;
      btnAssignScanJob.Enabled = status;
      jobListBox.Enabled = status;
    }

    /// <summary>
    /// In live state the pump controls follow status. Otherwise they simply mirror the pump check
    /// box and ignore status.
    /// </summary>
    private void EnablePumpControls(bool status)
    {
      if (curScanState == EScanState.eScanLife)
      {
        btnSetPumpPoint.Enabled = status;
        numPumpRepeatInterval.Enabled = status;
        numPumpDelay.Enabled = status;
        numPumpTime.Enabled = status;
      }
      else
      {
        if (chkPumpEnabled.Checked)
        {
          btnSetPumpPoint.Enabled = true;
          numPumpRepeatInterval.Enabled = true;
          numPumpDelay.Enabled = true;
          numPumpTime.Enabled = true;
        }
        else
        {
          btnSetPumpPoint.Enabled = false;
          numPumpRepeatInterval.Enabled = false;
          numPumpDelay.Enabled = false;
          numPumpTime.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Same pattern as the pump: the check box follows status, and its dependent controls follow
    /// status only while it is checked.
    /// </summary>
    private void EnableDriftCompGUI(bool status)
    {
      chkEnableDriftCompensation.Enabled = status;

      if (chkEnableDriftCompensation.Checked)
      {
        numDriftCompensationRepeatInterval.Enabled = status;
        btnSetDriftCompensationPoint.Enabled = status;
        numDriftCountSlices.Enabled = status;
        numDriftScanRange.Enabled = status;
      }
      else
      {
        numDriftCompensationRepeatInterval.Enabled = false;
        btnSetDriftCompensationPoint.Enabled = false;
        numDriftCountSlices.Enabled = false;
        numDriftScanRange.Enabled = false;
      }
    }

    private void EnableToolButtons(bool status)
    {
      btnEnableRubberBand2.Enabled = status;
      btnEnableAF2.Enabled = status;
      btnSaveTemplate.Enabled = status;
      btnLoadTemplate2.Enabled = status;
      btnLoadTemplate.Enabled = status;
      btnEnableRubberBand.Enabled = status;
      btnEnableAF.Enabled = status;
    }

    private void EnableLoopRepeat(bool status)
    {
      numTotalRunTimeH.Enabled = status;
      numTotalRunTimeM.Enabled = status;
      numTotalRunTimeS.Enabled = status;
      numTimeRepeatH.Enabled = status;
      numTimeRepeatM.Enabled = status;
      numTimeRepeatS.Enabled = status;
      numCountLoops.Enabled = status;
    }

    /// <summary>
    /// Pause and stop are always disabled here, whatever status is.
    /// </summary>
    private void EnablePlayLive(bool status)
    {
      btnCreateFocusMap.Enabled = status;
      btnStart.Enabled = status;
      btnPause.Enabled = false;
      btnStop.Enabled = false;
    }

    private void EnableTracking(bool status)
    {
      comboBoxTrackingJob.Enabled = status;
    }

    /// <summary>
    /// status is ignored: stop is always enabled and start is always disabled.
    /// </summary>
    private void EnablePause(bool status)
    {
      btnStop.Enabled = true;
      btnStart.Enabled = false;
    }

    /// <summary>
    /// Only ever disables. When at least one job is assigned it leaves the buttons as set earlier,
    /// so it must run after the other helpers to have the final word.
    /// </summary>
    private void EnableStartStopPauseIfJobAssigned()
    {
      if (scanningTemplate.TotalAssignedJobs == 0)
      {
        btnCreateFocusMap.Enabled = false;
        btnStart.Enabled = false;
        btnPause.Enabled = false;
        btnStop.Enabled = false;   
      }      
    }

    /// <summary>
    /// status true means idle: controls are enabled and toggle buttons reset. status false means a
    /// series is running. DisableButtonHandling forces the idle layout. EnableTracking runs after
    /// EnableTrackingControls2, so the tracking job box ends up following status even when tracking
    /// is unchecked.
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

      EnableTracking(status);

      if (status)
      {
        btnEnableRubberBand2.ButtonOn = false;
        btnEnableRubberBand.ButtonOn = false;
        // With ButtonOn false, the select handler turns the rubber band on and the blinker off.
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
      else
      {
        // While running, the free drive space is refreshed. The rubber band buttons are set on,
        // which makes the handler disable the rubber band and enable the blinker.
        SetFreeSpaceOnDriveToMonitor(mediaPath);        
        btnEnableRubberBand2.ButtonOn = true;
        btnEnableRubberBand.ButtonOn = true;
        btnEnableRubberBand_Select(btnEnableRubberBand);
        btnEnableAF2.ButtonOn = false;
        btnEnableAF.ButtonOn = false;
        SetStartTimeToMonitor(false);
        btnPause.ButtonOn = false;
      }

      EnableStartStopPauseIfJobAssigned();
      chkShowLiveJob.Enabled = status;

      // When idle, autofocus testing is allowed only while the live job is not shown.
      if (status)
        btnTestAutoFocus.Enabled = !chkShowLiveJob.Checked;
    }

    /// <summary>
    /// Start coordinates, manual adjustment and drift settings are always enabled, so they stay
    /// usable during live scanning. The rubber band properties are set directly and then again
    /// through the handler from ButtonOn = !status, and both paths give the same result.
    /// </summary>
    private void EnableControlsIfScanLife(bool status)
    {
      EnablePredefinedTemplates(status);
      EnableAutoFocusControls(status);
      EnableStartCoordinates(true);
      EnableTemplateSettings(status);
      EnableTrackingControls2(status);
      EnableManualAdjustment(true);
      EnablePumpControls2(status);
      EnableAssignButtons(status);
      EnableDriftCompGUI(true);
      EnableToolButtons(status);
      EnableLoopRepeat(status);
      EnablePlayLive(status);

      btnEnableRubberBand2.Enabled = true;
      btnEnableRubberBand.Enabled = true;
      btnEnableRubberBand2.ButtonOn = !status;
      btnEnableRubberBand.ButtonOn = !status;
      scanningTemplate.EnableRubberBand = status;
      scanningTemplate.BlinkerEnabled = !status;
      btnEnableRubberBand_Select(btnEnableRubberBand);

      EnableStartStopPauseIfJobAssigned();

      EnableTracking(status);      
    }

    /// <summary>
    /// Pause keeps tracking and pump settings editable according to status, and leaves stop as the
    /// only way out.
    /// </summary>
    private void EnableControlsIfPause(bool status)
    {
      EnablePause(status);
      EnableTrackingControls2(status);
      EnablePumpControls2(status);
    }
    #endregion
    #region Events for Predefined Templates (Load)
    /// <summary>
    /// Each loader gets scanningTemplate by ref, so the helper can replace the field's instance as
    /// well as change it.
    /// </summary>
    private void btnWellPlate1536_Load()
    {
      MatrixHelper.MatrixLoad_WellPlate1536_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }

    private void btnWellPlate384_Load()
    {
      MatrixHelper.MatrixLoad_WellPlate384_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }

    private void btnWellPlate96_Load()
    {
      MatrixHelper.MatrixLoad_WellPlate96_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }

    private void btnWellPlate24_Load()
    {
      MatrixHelper.MatrixLoad_WellPlate24_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }

    private void btnLabTEK8_Load()
    {
      MatrixHelper.MatrixLoad_LabTek_8Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }

    private void btnLabTEK4_Load()
    {
      MatrixHelper.MatrixLoad_LabTek_4Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }

    private void btnLabTEK2_Load()
    {
      MatrixHelper.MatrixLoad_LabTek_2Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }

    private void btnLabTEK1_Load()
    {
      MatrixHelper.MatrixLoad_LabTek_1Chamber_Template(ref scanningTemplate, EMatrixApp.eMatrixApplication0);
    }
    #endregion
    #region Events for ToolButtons (Select)
    /// <summary>
    /// The button's ButtonOn state decides the mode: off gives rubber band on and blinker off, and
    /// on gives the reverse. The changes are bracketed by EnableControlRedraw false and true and
    /// followed by one Refresh.
    /// </summary>
    private void btnEnableRubberBand_Select(EvvaTra.Button.Button sender)
    {
      scanningTemplate.EnableControlRedraw = false;

      bool buttonStatus = sender.ButtonOn;

      if (!buttonStatus)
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

    /// <summary>
    /// The dialog is disposed by the using block. Cancelling saves nothing, and OK writes the
    /// template as a PNG to the chosen path.
    /// </summary>
    private void btnSaveScreenShot_Select(EvvaTra.Button.Button sender)
    {
      using (SaveFileDialog saveFileDialog1 = new SaveFileDialog())
      {
        saveFileDialog1.DefaultExt = "txt";
        saveFileDialog1.Filter = "Image Type PNG (*.png)|*.png|All files (*.*)|*.*";
        saveFileDialog1.AddExtension = true;
        saveFileDialog1.RestoreDirectory = true;
        saveFileDialog1.Title = "Where do you want to save the image file?";
        saveFileDialog1.InitialDirectory = "C:/";

        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
          scanningTemplate.SaveAsImage(saveFileDialog1.FileName, System.Drawing.Imaging.ImageFormat.Png);
        }
      }
    }

    private void btnPrintTemplate_Select(EvvaTra.Button.Button sender)
    {
      scanningTemplate.Print();
    }

    private void btnSaveTemplate_Select(EvvaTra.Button.Button sender)
    {
      try
      {
        // The job IDs are only updated when a job is selected. Any lookup error is swallowed
        // so the save dialog still opens.
        if (comboBoxTrackingJob.SelectedItem != null)
        {
          // GetJobID's result is cast to int before it is stored.
          scanningTemplate.TrackingJobID = (int)scanningTemplate.GetJobID(comboBoxTrackingJob.SelectedItem.ToString());
          scanningTemplate.SelectedTrackJobName = comboBoxTrackingJob.SelectedItem.ToString();
        }
        
        if (comboBoxAFJob.SelectedItem != null)
        {
          scanningTemplate.AutofocusJobID = (int)scanningTemplate.GetJobID(comboBoxAFJob.SelectedItem.ToString());
          scanningTemplate.SelectedAutofocusJobName = comboBoxAFJob.SelectedItem.ToString();
        }
      }
      catch (Exception)
      {
        //Nothing
      }

      // Runs even when the job lookup above threw.
      scanningTemplate.SaveToXMLFileDialog();
    }
    #endregion
    #region Events for ToolButtons (Select)
    /// <summary>
    /// Asks for confirmation, or gets an automatic OK when message boxes are disabled. InitControl
    /// runs with both loading flags set. Afterwards the toggle buttons, autofocus mask, LUT bar,
    /// heat map and focus map are all reset to off. The job combo boxes are reselected last, from
    /// the freshly loaded template.
    /// </summary>
    private void btnLoadTemplate_Select(EvvaTra.Button.Button sender)
    {
      DialogResult dr = ShowMessageBox(EMsgBoxDesigns.eIsMsgBoxForLoadAScanningTemplate, true);

      if (dr == DialogResult.Yes || dr == DialogResult.OK)
      {
        isLoading = true;
        scanningTemplate.LoadFromXMLFileDialog();

        scanningTemplate.IsLoading = true;
        InitControl();
        scanningTemplate.IsLoading = false;

        btnEnableRubberBand2.ButtonOn =
        btnEnableRubberBand.ButtonOn = false;
        btnEnableAF2.ButtonOn =
        btnEnableAF.ButtonOn = false;

        scanningTemplate.EnableAutoFocusFieldMask = false;
        scanningTemplate.EnableLUTBarInAgenda = false;
        scanningTemplate.EnableHeatMap = false;
        chkShowFocusMap.Checked = false;
        btnLabTEK1.ButtonOn = false;

        isLoading = false;

        scanningTemplate.Refresh();

        // Waits after the refresh and before the combo boxes are synchronized with the loaded
        // template.
        scanningTemplate.WaitFor(1000);

        MatrixHelper.SelectTrackingJobInComboBox(ref comboBoxTrackingJob, ref scanningTemplate);
        MatrixHelper.SelectAFJobInComboBox(ref comboBoxAFJob, ref scanningTemplate);
      }
    }
    #endregion
    #region Events for ToolButtons (Select)
    /// <summary>
    /// Text flipping mirrors ButtonOn directly, with a single Refresh after redraw is enabled
    /// again.
    /// </summary>
    private void btnFlipWellText_Select(EvvaTra.Button.Button sender)
    {
      scanningTemplate.EnableControlRedraw = false;

      bool buttonStatus = sender.ButtonOn;

      if (!buttonStatus)
      {
        scanningTemplate.FlipText = false;
      }
      else
      {
        scanningTemplate.FlipText = true;
      }

      scanningTemplate.EnableControlRedraw = true;
      scanningTemplate.Refresh();
    }
    #endregion
    /// <summary>
    /// Any change of shape also clears the autofocus mask and its button. ButtonOn off gives
    /// circles, and on gives rectangles.
    /// </summary>
    private void btnDrawStyle_Select(EvvaTra.Button.Button sender)
    {
      scanningTemplate.EnableControlRedraw = false;
      scanningTemplate.EnableAutoFocusFieldMask = false;
      btnEnableAF.ButtonOn = false;

      bool buttonStatus = sender.ButtonOn;

      if (!buttonStatus)
      {
        scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldShapeCircle;
      }
      else
      {
        scanningTemplate.ScanFieldShapeDesign = ScanFieldShape.eScanFieldShapeRectangle;
      }

      scanningTemplate.EnableControlRedraw = true;
      scanningTemplate.Refresh();
    }
    #region Triggered Events for Autofocus
    private void btnEnableAF_Select(EvvaTra.Button.Button sender)
    {
      // The negation is undone by the test that follows, so the autofocus mask ends up equal to
      // ButtonOn.
      bool buttonStatus = !sender.ButtonOn;

      if (buttonStatus == false)
        scanningTemplate.EnableAutoFocusFieldMask = true;
      else
        scanningTemplate.EnableAutoFocusFieldMask = false;
    }
    #endregion
    #region SetEstimatedRestTimeToMonitor
    /// <summary>
    /// Total time is loops × repeat interval. For example, 10 loops at 0h 1m 30s gives 90 s × 10 =
    /// 900 s, shown as "00d 00h 15m 00s". The #00 format pads each part to two digits.
    /// </summary>
    [Author("Chris Example", Version = 2, Date = "05.07.2009")]
    [IsTested]
    private void SetEstimatedRestTimeToMonitor()
    {
      int countOfLoops = (int)numCountLoops.Value;
      // Fractional seconds are truncated by the cast to int.
      int timeRepeatInSeconds = (int)((numTimeRepeatH.Value * (decimal)3600) + (numTimeRepeatM.Value * (decimal)60) + (numTimeRepeatS.Value));
      int secondsSum = countOfLoops * timeRepeatInSeconds;

      TimeSpan ts = TimeSpan.FromSeconds((double)secondsSum);

      int days = ts.Days;
      int hours = ts.Hours;
      int minutes = ts.Minutes;
      int seconds = ts.Seconds;

      string timeInFormat = string.Format("{0:#00}d {1:#00}h {2:#00}m {3:#00}s", days, hours, minutes, seconds);

      monitor.ValueEstimatedRunTime = timeInFormat;
    }
    #endregion
  }
}
