/*
 * Sets up the mosaic control when it loads and handles its GUI events. OnControlLoad configures
 * the scanning template, the button colors and which controls start enabled or visible, then calls
 * several handlers directly (percent overlap, learn start point, live job) so the form starts out
 * matching its controls. Some toolbar buttons come in pairs or triples: after the shared click
 * handler runs, the clicked button's ButtonOn state is copied to its siblings. Choosing a job,
 * from the list box or from the timer, passes the job to the scanning template through
 * MatrixHelper, works out the tile overlap from the percentage and recalculates the mosaic area
 * and layout. Key events on the tabs control are passed on to the scanning template.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using RenvaVel.Common;
using System.Drawing;
using System.Drawing.Imaging;
using EvvaTra;
using EvvaTra.ScanningTemplate;
using EvvaTra.Button;
using EvvaTra.TabsControl;

#pragma warning disable 0414

namespace RenvaVel.MosaicApp2
{
  /// <summary>
  /// Advanced GUI interface for the mosaic measurements.
  /// </summary>
  public partial class MosaicApplication2 : UserControl
  {
    /// <summary>
    /// Load the Application (Control) into the main window of the other application.
    /// </summary>
    [IsTested]
    [Common.Author("John Doe", Version = 5, Date = "19.08.2010")]
    void OnControlLoad(object sender, EventArgs e)
    {
      scanningTemplate.EnableControlRedraw        = false;
      scanningTemplate.HoldSize                   = true;
      scanningTemplate.ColorDesign                = ColorDesigns.ColoredByJob;
      scanningTemplate.HeatMapLUT                 = BELVIREX.HeatLUT;
      scanningTemplate.DrawRandomizedTestHeatMap  = false;
      scanningTemplate.DrawRandomizedTestFocusMap = false;
      scanningTemplate.ApplicationType            = EAPPLICATIONTYPE.MOSAIC;
      scanningTemplate.ContextType                = ECONTEXTTYPE.Cluster;
      scanningTemplate.EnableContextMenu          = true;
      scanningTemplate.ColorInActiveScanField     = Color.Gray;
      scanningTemplate.EnableControlRedraw        = true;
      // Updates the job display with the template's current job count before button handling is
      // switched on.
      CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
      DisableButtonHandling = false;
      //
      // Set the border colors of the button to ('real') grey.
      //
      mosImg1.BorderColorDown = Color.FromArgb(212, 211, 204);
      mosImg1.BorderColorUp   = Color.FromArgb(212, 211, 204);
      mosImg2.BorderColorDown = Color.FromArgb(212, 211, 204);
      mosImg2.BorderColorUp   = Color.FromArgb(212, 211, 204);
      mosImg3.BorderColorDown = Color.FromArgb(212, 211, 204);
      mosImg3.BorderColorUp   = Color.FromArgb(212, 211, 204);
      mosImg4.BorderColorDown = Color.FromArgb(212, 211, 204);
      mosImg4.BorderColorUp   = Color.FromArgb(212, 211, 204);
      mosImg5.BorderColorDown = Color.FromArgb(212, 211, 204);
      mosImg5.BorderColorUp   = Color.FromArgb(212, 211, 204);

      scanningTemplate.EnableControlRedraw         = false;
      scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
      scanningTemplate.ColorScanFieldForIndividualAFField    = GlobalVariable.ColorForIndividualAFField;
      scanningTemplate.ColorScanFieldForDriftCompensation    = GlobalVariable.ColorForDriftCompensation;
      scanningTemplate.ColorScanFieldIsMosaicTestField       = GlobalVariable.ColorForMosaicTestField;
      scanningTemplate.EnableControlRedraw         = true;

      // The focus-plane controls start disabled to match the DZ offset checkbox, which starts
      // unchecked; OnAFDZOffset enables all of them together when the box is checked.
      numAFOffset.Enabled = false;
      chkDzOffset.Checked = false;
      btnSetImagePlane.Enabled = false;
      btnSetFocusPlane.Enabled = false;
      btnMoveToImagePlane.Enabled = false;
      btnMoveToFocusPlane.Enabled = false;

      // CanDoFlipImage is cleared before CheckWhatCanTheApplicationDo runs, and the flip-image
      // label and checkbox are hidden a few lines later.
      CanDoFlipImage     = false;
      CheckWhatCanTheApplicationDo();

      btnMoveToMosaicImgStartPoint.Visible = false;
      btnMoveToMosaicImgEndPoint.Visible   = false;
      btnLearnCurrentXYZ2.Visible          = false;
      btnSetRightBoundary.Visible          = false;
      btnSetBottomBoundary.Visible         = false;
      btnSetLeftBoundary.Visible           = false;
      btnSetTopBoundary.Visible            = false;

      HelpFileName = GlobalVariable.HelpFileLocation;
      // LoadIndividualSystemData is called before the check below, which reads
      // scanningTemplate.IndividualSystemData.
      LoadIndividualSystemData();
      labelFlipImage.Visible = false;
      chkFlipImage.Visible   = false;
      mosImg5.Visible        = false;
      // mosImg1 starts switched off unless the system data marks the X axis sign as negative.
      if (scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative == false)
      {
        mosImg1.ButtonOn = false;
      }
      scanningTemplate.EnableDetailedErrorReport            = GlobalVariable.EnableDetailedErrorReport;
      // If any step in this block throws, the remaining steps are skipped. The exception is
      // written to the console and logged as an error through the scanning template, with a stack
      // trace of this method, and the load ends without rethrowing.
      try
      {
        chkEnablePercent.Checked  = true;
        // Calling the handler directly after checking the box applies percent mode at once: the
        // percentage box is enabled and the X/Y overlap values are recalculated from it.
        OnEnablePercentOverlap(chkEnablePercent, new EventArgs());
        // Acts as a click on the learn-start-point button, with that button as the sender.
        OnExperimentButtonClick(btnLearnStartPtXY, new EventArgs());
        if (jobListBox.Items.Count != 0)
        {
          // Selects the last job in the list and assigns it to the fields; if the list is empty,
          // no job is assigned.
          jobListBox.SelectedIndex = jobListBox.Items.Count-1;
          AssignScanJobToFields();
        }
        SetCurrentStagePositionToStartPosition();
        // Both mosaic measurement points start at the stage position reached after moving to the
        // start position. Both are marked inactive, so EnableMosaicButtons receives false.
        mosaicMeasPt1            = GetCurrentStagePosition();
        mosaicMeasPt2            = GetCurrentStagePosition();
        mosaicMeasPt1Active      = false;
        mosaicMeasPt2Active      = false;
        EnableMosaicButtons(mosaicMeasPt1Active && mosaicMeasPt2Active);
        if (GlobalVariable.SetZUSEModeInApplication == true)
        {
          // ZUseMode is set to 1 only when the global flag asks for it; otherwise the template
          // keeps its current value.
          scanningTemplate.ZUseMode = 1;
        }
        CheckSelectedItemsInListbox();
        chkShowLiveJob.Checked    = true;
        // The handler is called after setting Checked so the live job is passed to the template
        // during load.
        OnSelectLiveJob(chkShowLiveJob, new EventArgs());
      }
      catch(Exception ex)
      {
        Console.WriteLine(ex);
        scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "", ex, new StackTrace(0, true));
      }
    }

    /// <summary>
    /// Enable AF DZ offset between image and focus plane.
    /// </summary>
    /// <param name="sender">Object from class CheckBox.</param>
    /// <param name="e">An event handler.</param>
    void OnAFDZOffset(object sender, EventArgs e)
    {
      // The template's DZ offset flag and all five related controls follow the checkbox state.
      scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
      btnSetImagePlane.Enabled                 = chkDzOffset.Checked;
      btnSetFocusPlane.Enabled                 = chkDzOffset.Checked;
      numAFOffset.Enabled                      = chkDzOffset.Checked;
      btnMoveToImagePlane.Enabled              = chkDzOffset.Checked;
      btnMoveToFocusPlane.Enabled              = chkDzOffset.Checked;
    }

    /// <summary>
    /// Enables the Design Mode.
    /// </summary>
    /// <param name="sender">Object from class Button.</param>
    /// <param name="e">An event handler.</param>
    [IsTested]
    [Common.Author("John Doe", Version = 3, Date = "31.05.2009")]
    void OnDesignMode(object sender, EventArgs e)
    {
      // The sender must be an EvvaTra button; any other sender throws InvalidCastException.
      EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;
      // OnButtonDesignModeClick runs first for every sender. After that, only the block matching
      // the clicked button runs: it calls that group's select routine and copies the clicked
      // button's ButtonOn to its siblings, so the three rubber band buttons, the two
      // flip-well-text buttons and the two autofocus buttons each show one shared state.
      OnButtonDesignModeClick(button, e);
      if (button == btnEnableRubberBand3)
      {
        btnEnableRubberBand_Select(button);
        btnEnableRubberBand.ButtonOn  = btnEnableRubberBand3.ButtonOn;
        btnEnableRubberBand2.ButtonOn = btnEnableRubberBand3.ButtonOn;
      }
      if (button == btnEnableRubberBand2)
      {
        btnEnableRubberBand_Select(button);
        btnEnableRubberBand3.ButtonOn = btnEnableRubberBand2.ButtonOn;
        btnEnableRubberBand.ButtonOn  = btnEnableRubberBand2.ButtonOn;
      }
      if (button == btnEnableRubberBand)
      {
        btnEnableRubberBand_Select(button);
        btnEnableRubberBand3.ButtonOn = btnEnableRubberBand.ButtonOn;
        btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
      }
      if (button == btnFlipWellText2)
      {
        btnFlipWellText_Select(button);
        btnFlipWellText.ButtonOn      = btnFlipWellText2.ButtonOn;
      }
      if (button == btnFlipWellText)
      {
        btnFlipWellText_Select(button);
        btnFlipWellText2.ButtonOn     = btnFlipWellText.ButtonOn;
      }
      if (button == btnEnableAF2)
      {
        btnEnableAF_Select(button);
        btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;
        // The heat map and LUT bar are only switched on here, and only when show focus map is
        // checked; if it is unchecked these properties are left as they are.
        if (chkShowFocusMap.Checked == true)
        {
          scanningTemplate.EnableHeatMap     = chkShowFocusMap.Checked;
          scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
        }
      }
      if (button == btnEnableAF)
      {
        btnEnableAF_Select(button);
        btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn;
        if (chkShowFocusMap.Checked == true)
        {
          scanningTemplate.EnableHeatMap      = chkShowFocusMap.Checked;
          scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
        }
      }
    }

    /// <summary>
    /// Enables or disables the life image.
    /// </summary>
    /// <param name="sender">Object from class Button.</param>
    /// <param name="e">An event handler.</param>
    [IsTested]
    [Common.Author("John Doe", Version = 3, Date = "29.06.2009")]
    void OnBtnLive(object sender, EventArgs e)
    {
      // Any sender that is not an EvvaTra button throws InvalidCastException here.
      EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;
      // OnButtonLiveScanClick always receives btnLive, whichever of the three live buttons was
      // clicked; the blocks below then copy the clicked button's state to the other two.
      OnButtonLiveScanClick(btnLive, e);
      if (button == btnLive3)
      {
        btnLive.ButtonOn  = btnLive3.ButtonOn;
        btnLive2.ButtonOn = btnLive3.ButtonOn;
      }
      if (button == btnLive2)
      {
        btnLive.ButtonOn  = btnLive2.ButtonOn;
        btnLive3.ButtonOn = btnLive2.ButtonOn;
      }
      if (button == btnLive)
      {
        btnLive3.ButtonOn = btnLive.ButtonOn;
        btnLive2.ButtonOn = btnLive.ButtonOn;
      }
    }

    /// <summary>
    /// Loads the help file with the html - viewer of window.
    /// </summary>
    /// <param name="sender">Object from class Button.</param>
    /// <param name="e">An event handler.</param>
    [IsTested]
    [Common.Author("John Doe", Version = 3, Date = "07.08.2009")]
    void OnBtnHelp(object sender, EventArgs e)
    {
       // HelpFileName is set from GlobalVariable.HelpFileLocation in OnControlLoad.
       ShowHelp();
    }

    /// <summary>
    /// Enables or disables the pump fields in the GUI library.
    /// </summary>
    /// <param name="sender">Object from class CheckBox.</param>
    /// <param name="e">An event handler.</param>
    void OnSetPump(object sender, EventArgs e)
    {
      // Showing the pump fields, enabling the pump and the pump controls all follow the same
      // checkbox.
      scanningTemplate.ShowPumpFields = chkPumpEnabled.Checked;
      scanningTemplate.EnablePump     = chkPumpEnabled.Checked;
      EnablePumpControls(chkPumpEnabled.Checked);
    }

    /// <summary>
    /// Enables or disables the CAM of the GUI library.
    /// </summary>
    /// <param name="sender">Object from class CheckBox.</param>
    /// <param name="e">An event handler.</param>
    void OnSetCAM(object sender, EventArgs e)
    {
      // Only the template's CAM flag changes; no other control follows this checkbox.
      scanningTemplate.EnableCAM   = chkCAMEnabled.Checked;
    }

    /// <summary>
    /// Passes the key press event to the scanning template.
    /// </summary>
    /// <param name="sender">Object from class TabsControl.</param>
    /// <param name="e">Key - Event - Handler.</param>
    void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
    {
      // The key press is passed on unchanged; along with the KeyDown and KeyUp handlers below, all
      // three key events of the tabs control reach the scanning template.
      scanningTemplate.PassKeyPressEvent(e);
    }

    void OnTabsControlKeyDown(object sender, KeyEventArgs e)
    {
      scanningTemplate.PassKeyDownEvent(e);
    }

    void OnTabsControlKeyUp(object sender, KeyEventArgs e)
    {
      scanningTemplate.PassKeyUpEvent(e);
    }

    /// <summary>
    /// Enables or disables the overlap in percent.
    /// </summary>
    /// <param name="sender">Object from class CheckBox.</param>
    /// <param name="e">An event handler.</param>
    void OnEnablePercentOverlap(object sender, EventArgs e)
    {
      // Percent mode and absolute mode exclude each other: the percentage box is enabled only when
      // checked, and the X/Y boxes only when unchecked.
      numTileImgOverlapPercent.Enabled = chkEnablePercent.Checked;
      numTileImgOverlapX.Enabled       = !chkEnablePercent.Checked;
      numTileImgOverlapY.Enabled       = !chkEnablePercent.Checked;
      if (chkEnablePercent.Checked == true)
      {
        var height = (double)numSingleImgHeight.Value;
        var width  = (double)numSingleImgWidth.Value;
        // Example: height 480 at 10% gives 48. Width 645 at 10% gives 64.5, which becomes 64
        // because Math.Round rounds halves to the even number by default.
        int heightPercent = Convert.ToInt32(Math.Round(height * (double)numTileImgOverlapPercent.Value / 100.0));
        int widthPercent  = Convert.ToInt32(Math.Round(width  * (double)numTileImgOverlapPercent.Value / 100.0));
        int newHeight = heightPercent;
        int newWidth  = widthPercent;
        // X overlap comes from the width and Y from the height. Setting a NumericUpDown value
        // outside its Minimum..Maximum throws ArgumentOutOfRangeException. When the box is
        // unchecked, the X/Y values are left untouched.
        numTileImgOverlapX.Value       = newWidth;
        numTileImgOverlapY.Value       = newHeight;
      }
    }

    /// <summary>
    /// Select the live mosaic job.
    /// The job will be activate whether this function will be triggered.
    /// </summary>
    /// <param name="sender">Object from class CheckBox.</param>
    /// <param name="e">An event handler.</param>
    [IsTested]
    [Common.Author("John Doe", Version = 4, Date = "20.09.2010")]
    void OnSelectLiveJob(object sender, EventArgs e)
    {
      // The job is passed to the template through MatrixHelper. The checkbox state is saved in
      // selectLiveJobChecked only while tabPage2 is not the selected tab.
      Common.MatrixHelper.OnMosaicJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
      if (tabsControl.SelectedTab != tabPage2)
      {
        selectLiveJobChecked = chkShowLiveJob.Checked;
      }
    }

    /// <summary>
    /// Handles the job select event.
    /// </summary>
    /// <param name="sender">Object from class CheckBox.</param>
    /// <param name="e">An event handler.</param>
    [IsTested]
    [Common.Author("John Doe", Version = 3, Date = "20.09.2010")]
    void OnJobSelected(object sender, EventArgs e)
    {
      // If items exist but none is selected, SelectedItem is set to the boxed integer 0. The next
      // check reads the selection again, so the job steps run only if something ends up selected.
      if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
      {
        jobListBox.SelectedItem = (object)0;
      }
      if (jobListBox.SelectedItems.Count > 0)
      {
        // OnScanJobSelected runs before MatrixHelper passes the job to the template.
        OnScanJobSelected(sender, e);
        Common.MatrixHelper.OnMosaicJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
        var height = (double)numSingleImgHeight.Value;
        var width  = (double)numSingleImgWidth.Value;
        // Same overlap calculation as OnEnablePercentOverlap, but it runs whether or not percent
        // mode is checked, so every job selection overwrites X/Y overlap from the percentage.
        int heightPercent = Convert.ToInt32(Math.Round(height * (double)numTileImgOverlapPercent.Value / 100.0));
        int widthPercent = Convert.ToInt32(Math.Round(width * (double)numTileImgOverlapPercent.Value / 100.0));
        int newHeight = heightPercent;
        int newWidth = widthPercent;
        numTileImgOverlapX.Value = newWidth;
        numTileImgOverlapY.Value = newHeight;

        // The mosaic area is calculated first, then the GUI is updated, then the mosaic itself is
        // calculated.
        CalculateRectangleMosaicArea();
        UpdateGUIElements();
        CalculateMosaic();
      }
    }

    /// <summary>
    /// Handles the timer event.
    /// </summary>
    /// <param name="sender">Object from class Timer.</param>
    /// <param name="e">An event handler.</param>
    [IsTested]
    [Common.Author("John Doe", Version = 2, Date = "20.09.2010")]
    void OnTimer(object sender, EventArgs e)
    {
      // Does the same as OnJobSelected, except that OnScanJobSelected is not called.
      if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
      {
        jobListBox.SelectedItem = (object)0;
      }
      if (jobListBox.SelectedItems.Count > 0)
      {
        Common.MatrixHelper.OnMosaicJobSelected(ref scanningTemplate, ref jobListBox, ref chkShowLiveJob, ref btnTestAutoFocus, ref comboBoxAFJob, ref numAFScanRange);
        // The timer is switched off only once a selected job has been handled, so it keeps ticking
        // while the list has no selection and stops after the first tick that finds one.
        timer.Enabled = false;
        var height = (double)numSingleImgHeight.Value;
        var width  = (double)numSingleImgWidth.Value;
        int heightPercent = Convert.ToInt32(Math.Round(height * (double)numTileImgOverlapPercent.Value / 100.0));
        int widthPercent = Convert.ToInt32(Math.Round(width * (double)numTileImgOverlapPercent.Value / 100.0));
        int newHeight = heightPercent;
        int newWidth = widthPercent;
        numTileImgOverlapX.Value = newWidth;
        numTileImgOverlapY.Value = newHeight;

        CalculateRectangleMosaicArea();
        UpdateGUIElements();
        CalculateMosaic();
        // Saves the checkbox state only while tabPage2 is not the selected tab, as OnSelectLiveJob
        // does.
        if (tabsControl.SelectedTab != tabPage2)
        {
          selectLiveJobChecked = chkShowLiveJob.Checked;
        }
      }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Components are disposed only on an explicit dispose and only when components exists;
      // base.Dispose is called in every case.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

  }
}
