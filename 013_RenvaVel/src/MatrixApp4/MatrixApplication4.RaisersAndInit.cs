/*
 * Provides the public events of the matrix application control, the routine that fills its
 * settings panels from the scanning template, and the routine that shows the progress of a running
 * scan in the monitor panel. Each public On... method only forwards a click or selection to
 * whatever subscribes to the matching event, so the control does no scanning work itself.
 * InitControl copies the template's geometry, autofocus, drift, pump, tracking, trigger and timing
 * values into the numeric fields, checkboxes and toggle buttons, and it changes a few template
 * display settings on the way. SetCurrentScanFieldMonitor is then called once per acquired field
 * with its five indices and frame counts, and it writes that field's coordinates and the progress
 * bars to the monitor.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using SysDrawing = System.Drawing;
using System.Threading;
using RenvaVel.Common;
using EvvaTra.ScanningTemplate;
using Enumerations = RenvaVel.Common.Enumerations;
using System.Security.Permissions;
using Common = RenvaVel.Common;
using System.ComponentModel.Design;

namespace RenvaVel.MatrixApp4
{
  [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
  public partial class MatrixApplication4 : UserControl
  {
    /// <summary>
    /// Conversion factor from micrometres to metres (1 µm = 0.000001 m); the reverse of
    /// MeterToMicrons.
    /// </summary>
    private readonly double MicronsToMeter = 0.000001;
    /// <summary>
    /// Template coordinates are multiplied by this factor before display, so 0.0025 m is shown as
    /// 2500 µm in SetCurrentScanFieldMonitor.
    /// </summary>
    private readonly double MeterToMicrons = 1000000.0;
    
    /// <summary>
    /// Starts empty and is not set anywhere in this part of the class.
    /// </summary>
    private string currentExperimentFolder = string.Empty;
    /// <summary>
    /// Drive path whose free space InitControl and SetCurrentScanFieldMonitor report to the
    /// monitor; it starts as the user's Documents folder.
    /// </summary>
    private string mediaPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
    private string helpFileName = string.Empty;
    /// <summary>
    /// Default circular clipping shape at the origin with zero size and the final flag false.
    /// </summary>
    private ClipDataCircle clipDataCircle = new ClipDataCircle(new XYPoint(0, 0), 0, 0, false);
    /// <summary>
    /// Default rectangular clipping shape at the origin with all sizes zero and the final flag
    /// false.
    /// </summary>
    private ClipDataRect clipDataRect = new ClipDataRect(new XYPoint(0, 0), 0, 0, 0, false);

    /// <summary>
    /// Identifies which of the matrix applications in the shared enumeration this control is.
    /// </summary>
    private Enumerations.EMatrixApp thisApp = Enumerations.EMatrixApp.eMatrixApplication4;

    /// <summary>
    /// Capability flags that all start true; in this part of the class only canDoCAM and canDoPump
    /// are read, to decide whether InitControl copies those template switches into their
    /// checkboxes.
    /// </summary>
    private bool canDoAutofocus = true;
    private bool canDoDriftCompensation = true;
    private bool canDoCAM = true;
    private bool canDoTracking = true;
    private bool canDoPump = true;
    private bool canDoTrigger = true;

    [Author("Alex Morgan", Version = 1, Date = "22.05.2009")]
    [IsTested()]
    public MatrixApplication4()
    {
      // Builds the designer-defined child controls; none of them gets a template value until
      // InitControl is called.
      InitializeComponent();
    }


    #region Public Events

    //MatrixApplication4.MatrixApplication4 pause scan button
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click onto the pause scan button")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonPauseScanClick;

    /// <summary>
    /// Raises the event only when at least one handler is subscribed, passing the caller's sender
    /// and arguments through unchanged; with no subscriber the call does nothing. Every raiser
    /// below follows this same pattern.
    /// </summary>
    public void OnButtonPauseScanClick(object sender, EventArgs e)
    {
      if (ButtonPauseScanClick != null)
        ButtonPauseScanClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 ButtonStopScanClick
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click onto the stop scan button")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonStopScanClick;

    public void OnButtonStopScanClick(object sender, EventArgs e)
    {
      if (ButtonStopScanClick != null)
        ButtonStopScanClick(sender, e);
    }



    //MatrixApplication4.MatrixApplication4 Button: Test Autofocus
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click onto the autofocus test scan button")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonTestAutofocusClick;

    /// <summary>
    /// Lets a host handle the autofocus test button without this control knowing what the test
    /// does.
    /// </summary>
    public void OnButtonTestAutofocusClick(object sender, EventArgs e)
    {
      if (ButtonTestAutofocusClick != null)
        ButtonTestAutofocusClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Select Autofocus Job in ComboBox
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click onto the start scan button")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler AutofocusJobSelectionChanged;

    /// <summary>
    /// Forwards a change of the autofocus job selection; the handler receives the original combo
    /// box as sender if the caller passes it on.
    /// </summary>
    public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
    {
      if (AutofocusJobSelectionChanged != null)
        AutofocusJobSelectionChanged(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button: Live
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click onto the live scan button")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonLiveScanClick;

    public void OnButtonLiveScanClick(object sender, EventArgs e)
    {
      if (ButtonLiveScanClick != null)
        ButtonLiveScanClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Save Template
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click onto the start scan button")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonSaveTemplateClick;

    public void OnButtonSaveTemplateClick(object sender, EventArgs e)
    {
      if (ButtonSaveTemplateClick != null)
        ButtonSaveTemplateClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Load Template
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click onto the start scan button")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonLoadTemplateClick;

    public void OnButtonLoadTemplateClick(object sender, EventArgs e)
    {
      if (ButtonLoadTemplateClick != null)
        ButtonLoadTemplateClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Learn Current X,Y,Z
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "23.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonLearnCurrentXYZClick;

    /// <summary>
    /// Raises ButtonLearnCurrentXYZClick, which is a separate event from ButtonLearnCurrentXYZ
    /// raised by OnLearnCurrentXYZClick further down; a host must subscribe to the one whose raiser
    /// the button actually calls.
    /// </summary>
    public void OnButtonLearnCurrentXYZClick(object sender, EventArgs e)
    {
      if (ButtonLearnCurrentXYZClick != null)
        ButtonLearnCurrentXYZClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Focus Map Pattern
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "24.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonFocusMapPatternClick;

    public void OnButtonFocusMapPatternClick(object sender, EventArgs e)
    {
      if (ButtonFocusMapPatternClick != null)
        ButtonFocusMapPatternClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Drift Compensation
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "24.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonDriftCompensationClick;

    public void OnButtonDriftCompensationClick(object sender, EventArgs e)
    {
      if (ButtonDriftCompensationClick != null)
        ButtonDriftCompensationClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Individual AF Points
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "25.08.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonIndividualAFPointClick;

    /// <summary>
    /// The method name uses the Btn prefix while the event it raises is
    /// ButtonIndividualAFPointClick, so searching for one name will not find the other.
    /// </summary>
    public void OnBtnIndividualAFPointClick(object sender, EventArgs e)
    {
      if (ButtonIndividualAFPointClick != null)
        ButtonIndividualAFPointClick(sender, e);
    }



    //MatrixApplication4.MatrixApplication4 Button Set Tracking Point
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "13.08.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonSetTrackingPointClick;

    public void OnButtonSetTrackingPointClick(object sender, EventArgs e)
    {
      if (ButtonSetTrackingPointClick != null)
        ButtonSetTrackingPointClick(sender, e);
    }



    //MatrixApplication4.MatrixApplication4 Button Set all z to zero
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "24.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonSetAllZZeroClick;

    /// <summary>
    /// Handlers of this event are expected to zero every z value, according to the description
    /// attribute; the raiser itself changes nothing.
    /// </summary>
    public void OnButtonSetAllZZeroClick(object sender, EventArgs e)
    {
      if (ButtonSetAllZZeroClick != null)
        ButtonSetAllZZeroClick(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Set current z to all
    [Browsable(true)]
    [Author("Alex Morgan", Version = 2, Date = "27.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonSetZCurrentToAll;

    /// <summary>
    /// The two z-copy raisers differ only in which event they raise: ButtonSetZCurrentToAll here
    /// and ButtonSetZCurrentToWell below.
    /// </summary>
    public void OnButtonSetZCurrentToAll(object sender, EventArgs e)
    {
      if (ButtonSetZCurrentToAll != null)
        ButtonSetZCurrentToAll(sender, e);
    }


    //MatrixApplication4.MatrixApplication4 Button Set current z to well
    [Browsable(true)]
    [Author("Alex Morgan", Version = 2, Date = "27.05.2009")]
    [IsTested]
    [DescriptionAttribute("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonSetZCurrentToWell;

    public void OnButtonSetZCurrentToWell(object sender, EventArgs e)
    {
      if (ButtonSetZCurrentToWell != null)
        ButtonSetZCurrentToWell(sender, e);
    }

         

    
    //MatrixApplication4.MatrixApplication4 Button learn current position for x,y, and z
    [Browsable(true)]
    [Author("Alex Morgan", Version = 1, Date = "24.05.2009")]
    [IsTested]
    [DescriptionAttribute("Set the current selected z- value to all scan fields within this well")]
    [CategoryAttribute("(Application Events)")]
    public event EventHandler ButtonLearnCurrentXYZ;

    /// <summary>
    /// Raises ButtonLearnCurrentXYZ, not ButtonLearnCurrentXYZClick; the two events have
    /// independent subscriber lists.
    /// </summary>
    public void OnLearnCurrentXYZClick(object sender, EventArgs e)
    {
      if (ButtonLearnCurrentXYZ != null)
        ButtonLearnCurrentXYZ(sender, e);
    }
    #endregion



    #region Public Methods
    /// <summary>
    /// Pushes the template state into the user interface; call it after the template is loaded or
    /// replaced, because the fields are not refreshed on their own.
    /// </summary>
    [Author("Alex Morgan", Version = 3, Date = "17.03.2010"), IsTested]
    public void InitControl()
    {
      // Any exception stops the rest of the initialisation; the catch below logs it and turns
      // redraw back on, so the fields after the failing line keep their previous values.
      try
      {
        // Redraw stays off while the app type is set, so the template is not repainted after each
        // single change; it is switched back on before Refresh below.
        scanningTemplate.EnableControlRedraw = false;

        // *
        // set type of Matrix to be initalised
        // *
        scanningTemplate.MatrixMainAppType = EvvaTra.ScanningTemplate.EMATRIXMAINAPPTYPE.eShortMatrix;

        // The checkbox is filled from the template here, before InitControl later switches the
        // template flag off under Init Clipping; the checkbox keeps this earlier value.
        this.chkEnableIndividualFieldCount.Checked = this.scanningTemplate.EnableIndividualWellScanFieldCount;
        numCountWellsX.Value = (decimal)scanningTemplate.CountOfWellsX;
        numCountWellsY.Value = (decimal)scanningTemplate.CountOfWellsY;
        numFieldDistanceX.Value = (decimal)scanningTemplate.ScanFieldDistanceX;
        numFieldDistanceY.Value = (decimal)scanningTemplate.ScanFieldDistanceY;
        numWellDistanceX.Value = (decimal)scanningTemplate.WellsDistanceX;
        numWellDistanceY.Value = (decimal)scanningTemplate.WellsDistanceY;
        numWellHeight.Value = (decimal)scanningTemplate.FixHeigthOfWell;
        numWellWidth.Value = (decimal)scanningTemplate.FixWidthOfWell;

        // if individual well scan field properties -> set count of FIELDS for first well -> [0][0][0]
        if (chkEnableIndividualFieldCount.Checked)
        {
          // With individual counts, the field grid shown is that of the first well, index
          // [0][0][0]; other wells may hold different counts that these two fields do not show.
          numCountFieldsX.Value = (decimal)scanningTemplate.Matrix.Well[0][0][0].XCountOfFields;
          numCountFieldsY.Value = (decimal)scanningTemplate.Matrix.Well[0][0][0].YCountOfFields;
        }
        else
        {
          // Otherwise the template-wide field counts apply to every well.
          numCountFieldsX.Value = (decimal)scanningTemplate.CountOfScanFieldsX;
          numCountFieldsY.Value = (decimal)scanningTemplate.CountOfScanFieldsY;
        }

        // switch on redraw again and ***UPDATE CONTROL*** ->
        scanningTemplate.EnableControlRedraw = true;
        // Refresh comes before the stage positions are read, so the template is repainted with its
        // new geometry first.
        scanningTemplate.Refresh();

        numStartPtX.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
        numStartPtY.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;

        // The start point is shown in two pairs of fields, and both pairs receive the same
        // template values.
        numStartPtX2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
        numStartPtY2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;

        numDistanceWellX.Value = (decimal)scanningTemplate.ScanWellStageDistanceX;
        numDistanceWellY.Value = (decimal)scanningTemplate.ScanWellStageDistanceY;

        numDistanceFieldX.Value = (decimal)scanningTemplate.ScanFieldStageDistanceX;
        numDistanceFieldY.Value = (decimal)scanningTemplate.ScanFieldStageDistanceY;

        // The loop count set here is also the maximum of the loop progress bar in
        // SetCurrentScanFieldMonitor.
        numCountLoops.Value = scanningTemplate.ExperimentLoopCount;

        numTrackRepeatInterval.Value = scanningTemplate.TrackRepeatInterval;
        numTrackAdaptiveThreshold.Value = scanningTemplate.TrackAdaptiveThreshold;
        numTrackSmallObjects.Value = scanningTemplate.TrackSizeOfSmallObject;
        chkTrackRemoveBoundaryObjects.Checked = scanningTemplate.EnableTrackRemoveBoundaryObjects;
        chkTrackRemoveSmallObjects.Checked = scanningTemplate.EnableTrackRemoveSmallObjects;
        chkEnableTracking.Checked = scanningTemplate.EnableTracking;
        scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;
        // The tracking checkbox drives both the template's display of tracking fields and the
        // enabled state of the tracking inputs, so these three steps keep them in step.
        EnableTrackingControls(chkEnableTracking.Checked);

        // A NumericUpDown throws when Value is set outside its Minimum and Maximum, so a stored
        // interval of 0 is shown as 1 instead.
        if (scanningTemplate.DriftRepeatInterval != 0)
          numDriftCompensationRepeatInterval.Value = scanningTemplate.DriftRepeatInterval;
        else
          numDriftCompensationRepeatInterval.Value = 1;

        numAFPointDesity.Value = scanningTemplate.AutoFocusScanFieldInterval;
        numAFCountSlices.Value = scanningTemplate.AutoFocusSliceCount;
        numAFScanRange.Value = (decimal)scanningTemplate.AutoFocusScanRange;
        numAFOffset.Value = (decimal)scanningTemplate.AutoFocusDzOffset;
        chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;
        numPumpDelay.Value = scanningTemplate.PumpDelay;
        numPumpTime.Value = scanningTemplate.PumpTime;
        if (scanningTemplate.PumpRepeatInterval != 0)
          numPumpRepeatInterval.Value = scanningTemplate.PumpRepeatInterval;
        else
          numPumpRepeatInterval.Value = 1;
        // Values below the field's Minimum are replaced by the Minimum; for example, a stored
        // slice count of 0 with a Minimum of 3 would display 3.
        if (scanningTemplate.DriftSliceCount >= (double)numDriftCountSlices.Minimum)
          numDriftCountSlices.Value = scanningTemplate.DriftSliceCount;
        else
          numDriftCountSlices.Value = numDriftCountSlices.Minimum;
                
        if (scanningTemplate.DriftScanRange >= (double)numDriftScanRange.Minimum)
          numDriftScanRange.Value = (decimal)scanningTemplate.DriftScanRange;
        else
          numDriftScanRange.Value = numDriftScanRange.Minimum;
        // When a capability flag is false, the checkbox keeps whatever state it already had
        // instead of the template value.
        if(canDoCAM)
          chkCAMEnabled.Checked = scanningTemplate.EnableCAM;
        if (canDoPump)
          chkPumpEnabled.Checked = scanningTemplate.EnablePump;
        // Called whether or not pumping is available, so the pump inputs always follow the
        // checkbox state.
        EnablePumpControls(chkPumpEnabled.Checked);
        
        // Only the individual-points pattern is handled here: the four other pattern toggles are
        // turned off and the individual one on; any other stored pattern leaves all five toggles
        // as they were.
        if (scanningTemplate.AutoFocusPattern == EvvaTra.ScanningTemplate.AutoFocusPatternMethod.eAutoFocusIndividualPoints)
        {
          btnStandardAFScanFieldPattern.ButtonOn = btnCornerPointAFScanFieldPattern.ButtonOn = btnStandardAFWellPattern.ButtonOn = btnCornerPointAFWellPattern.ButtonOn = false;
          btnIndividualAFScanFieldPattern.ButtonOn = true;          
          EnableIndividualAFPoints(false);
        }

        #region Additional properties
        // set ui interface
        chkEnableDriftCompensation.Checked = scanningTemplate.ShowDriftCompensationFields;
        // All four drift inputs follow the drift checkbox, so they can only be edited while drift
        // compensation is shown.
        numDriftCompensationRepeatInterval.Enabled = chkEnableDriftCompensation.Checked;
        btnSetDriftCompensationPoint.Enabled = chkEnableDriftCompensation.Checked;
        numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
        numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;

        // Same clamping as above using Math.Max; a stored value below Minimum, such as 0 against a
        // Minimum of 1, gives 1.
        numDriftCountSlices.Value = Math.Max(numDriftCountSlices.Minimum, scanningTemplate.DriftSliceCount);
        numDriftScanRange.Value = Math.Max(numDriftScanRange.Minimum, (decimal)scanningTemplate.DriftScanRange);

        // *
        // SHOW A ContextMenu for selecting the location to mave to during a autofocus region scan
        // *
        scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.eContextAutofocusMoveHere;
        // Right-clicking in the template now offers the move-here entry selected by ContextType
        // above.
        scanningTemplate.EnableContextMenu = true;
        scanningTemplate.ColorInActiveScanField = SysDrawing.Color.Gray;
        scanningTemplate.DrawWellOutlineIfSelected = true;
        scanningTemplate.ColorWellOutlineSelected = SysDrawing.Color.Lime;
        scanningTemplate.ColorWellOutlineSelected2 = SysDrawing.Color.Gold;
        #endregion

        // The dz offset flag enables the offset field and the four plane buttons together, so
        // turning the offset off also blocks setting or moving to either plane.
        numAFOffset.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
        chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;
        btnSetImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
        btnSetFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
        btnMoveToImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
        btnMoveToFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;

        // show total count of scan fields from scan temlpate
        string assignedString = scanningTemplate.TotalAssignedJobs.ToString();
        string totalCountString = scanningTemplate.TotalCountOfFields.ToString();
        monitor.ValueTotalCountOfFields = string.Format("{0} assigned / {1} total", assignedString, totalCountString);
        monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;

        #region GUI Settings from Template for scanfield draw shapes
        // Both draw-style toggles are kept in the same state: off for rectangles, on for circles;
        // any other shape value leaves them unchanged.
        if (scanningTemplate.ScanFieldShapeDesign == EvvaTra.ScanningTemplate.ScanFieldShape.eRect)
        {
          btnDrawStyle2.ButtonOn = false;
          btnDrawStyle.ButtonOn = false;
        }
        if (scanningTemplate.ScanFieldShapeDesign == EvvaTra.ScanningTemplate.ScanFieldShape.eCircle)
        {
          btnDrawStyle2.ButtonOn = true;
          btnDrawStyle.ButtonOn = true;
        }
        // Both flip-text toggles mirror the template's FlipText flag.
        if (scanningTemplate.FlipText == false)
        {
          btnFlipWellText2.ButtonOn = false;
          btnFlipWellText.ButtonOn = false;
        }
        else
        {
          btnFlipWellText2.ButtonOn = true;
          btnFlipWellText.ButtonOn = true;
        }
        #endregion

        #region Further settings in the UI
        // Rubber-band selection is switched on in the template while both of its toggle buttons
        // are shown as off.
        scanningTemplate.EnableRubberBand = true;
        btnEnableRubberBand2.ButtonOn = false;
        btnEnableRubberBand.ButtonOn = false;
        #endregion

        // Sets the template's current scan field to index zero in all five arguments.
        scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

        // The stored interval is taken as seconds and split into the three fields; for example
        // 3725 s gives 1 h, 2 min and 5 s.
        double val = Convert.ToDouble(scanningTemplate.ExperimenTimeDistance);
        TimeSpan timeSpan = TimeSpan.FromSeconds(val);
        numTimeRepeatH.Value = timeSpan.Hours;
        numTimeRepeatM.Value = timeSpan.Minutes;
        numTimeRepeatS.Value = timeSpan.Seconds;
        
        // Repeats the drift settings from the block above, this time taken straight from
        // ShowDriftCompensationFields.
        btnSetDriftCompensationPoint.Enabled = scanningTemplate.ShowDriftCompensationFields;
        numDriftCompensationRepeatInterval.Enabled = scanningTemplate.ShowDriftCompensationFields;
        chkEnableDriftCompensation.Checked = scanningTemplate.ShowDriftCompensationFields;
        numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
        numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;

        #region Init Trigger gui
        // The repeat count is copied only if it lies within the field's range; otherwise the field
        // keeps its current value rather than being clamped.
        if (scanningTemplate.TriggerRepeatCycles >= numTriggerRepeatCycles.Minimum && scanningTemplate.TriggerRepeatCycles <= numTriggerRepeatCycles.Maximum)
          numTriggerRepeatCycles.Value = scanningTemplate.TriggerRepeatCycles;
        chkTriggerEnabled.Checked = scanningTemplate.EnableTrigger;
        EnableTriggerControls(chkTriggerEnabled.Checked);
        #endregion

        #region dZ value
        // Step between focus slices: scan range divided by slice count, both read back from the
        // fields just set; a range of 10 over 20 slices shows "dz = 0.5 µm".
        double dzFocusSteps = (double)(numAFScanRange.Value / numAFCountSlices.Value);
        lbldz.Text = string.Format("dz = {0:#0.0} µm", dzFocusSteps);
        #endregion

        #region Init Monitor
        // The monitor values are filled once here; SetCurrentScanFieldMonitor refreshes the free
        // space again for every field.
        SetFreeSpaceOnDriveToMonitor(mediaPath);
        SetEstimatedRestTimeToMonitor();
        SetTotalRunTimeToMonitor();
        #endregion

        #region Init Clipping
        // The clipping count cannot exceed the template-wide field grid, for example 3 × 4 = 12
        // fields.
        numClippingAreaScanFieldCount.Maximum = scanningTemplate.CountOfScanFieldsX * scanningTemplate.CountOfScanFieldsY;
        scanningTemplate.EnableIndividualWellScanFieldCount = false;
        #endregion

        // ZUseMode is changed only when the global flag is set; otherwise the template keeps its
        // own value.
        if (GlobalVariable.SetZUSEModeInApplication)
          scanningTemplate.ZUseMode = 1;
      }
      catch (Exception exp)
      {
        // Errors are written to the console and also passed to the template's log event with the
        // full stack trace.
        Console.WriteLine(exp);
        scanningTemplate.OnLogDetailsEvent(EvvaTra.ScanningTemplate.ELogLevel.eError, "InitControl", exp, new StackTrace(true));
        // Restores redraw in case the exception happened while it was still switched off.
        scanningTemplate.EnableControlRedraw = true;
      }
    }


    /// <summary>
    /// Shows the state of one scan field while acquiring: the five indices select the field, status
    /// is shown as given, loop drives the loop bar, and the two frame counts drive the overall bar.
    /// </summary>
    [Author("Alex Morgan", Version=2, Date="04.06.2009"), IsTested]
    public void SetCurrentScanFieldMonitor(int slideNo, int xWell, int yWell, int xField, int yField, string status, int loop, int totalCountOfFrames, int countOfFramesAcquired)
    {
      // An index outside the matrix, or any other exception, is swallowed by the empty catch
      // below, so the monitor keeps its last values and the free space is not refreshed for that
      // call.
      try
      {
        // get the addressed scan field
        EvvaTra.ScanningTemplate.ScanField sf = scanningTemplate.Matrix.Data[slideNo][xWell][yWell][xField][yField];

        // When monitor updates are disabled, only the free-space value below is refreshed.
        if (monitor.MonitorUpdateEnabled)
        {
          // compose and set monitor strings
          monitor.ValueScanStatus = status;
          monitor.ValueCurrentField = string.Format("[x, y] = [{0}, {1}]", sf.FieldX, sf.FieldY);
          monitor.ValueCurrentWell = string.Format("[u, v] = [{0}, {1}]", sf.WellX, sf.WellY);
          monitor.ValueScanJob = string.Format("{0}", sf.JobName);
          // Coordinates are stored in metres and multiplied by 1,000,000 for display, so 0.0012 m
          // appears as "1200 µm".
          monitor.ValueCurrentXPosition = string.Format("{0} µm", sf.FieldXCoordinate * MeterToMicrons);
          monitor.ValueCurrentYPosition = string.Format("{0} µm", sf.FieldYCoordinate * MeterToMicrons);
          monitor.ValueCurrentZPosition = string.Format("{0} µm", sf.FieldZCoordinate * MeterToMicrons);
          monitor.ValueTotalCountOfImages = string.Format("{0} / {1}", countOfFramesAcquired, totalCountOfFrames);
          // The loop bar runs from 0 to the loop count in the UI field, not to a value passed by
          // the caller.
          monitor.LoopStatusBarMaximum = (double)numCountLoops.Value;
          monitor.LoopStatusBarMinimum = 0;
          monitor.LoopStatusBarValue = loop;
          monitor.LoopStatusBarShowPercent = false;
          // The overall bar shows acquired against total frames as a percentage; 30 of 120 frames
          // displays as 25 %.
          monitor.WholeStatusBarMaximum = (double)totalCountOfFrames;
          monitor.WholeStatusBarMinimum = 0;
          monitor.WholeStatusBarValue = (double)countOfFramesAcquired;
          monitor.WholeStatusBarShowPercent = true;
        }

        // Runs on every call, even when monitor updates are off, so the free-space value tracks
        // the drive during the scan.
        SetFreeSpaceOnDriveToMonitor(mediaPath);
      }
      catch
      {
      }
    }
    #endregion


    #region Private Methods
    [Author("Alex Morgan", Version = 1, Date = "24.05.2009"), IsTested]
    private void OnAutofocusJobSelection(object sender, System.EventArgs e)
    {

    }


    /// <summary>
    /// Copies the checkbox state straight into the template; the field count fields are not
    /// reloaded here, so they show the old counts until InitControl runs again.
    /// </summary>
    private void OnIndividualCountOfFields(object sender, System.EventArgs e)
    {
      scanningTemplate.EnableIndividualWellScanFieldCount = chkEnableIndividualFieldCount.Checked;
    }
    #endregion
  }
}
