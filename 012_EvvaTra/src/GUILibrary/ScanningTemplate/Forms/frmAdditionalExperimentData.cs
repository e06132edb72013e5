/*
 * A single dialog form serves several setup tasks, and the dialog-type value given at construction
 * picks which tab and title it shows. Most of its controls are exposed as read/write properties so
 * an owning component can fill and read them. Several button clicks and one check-box change are
 * re-exposed as events whose accessors attach handlers directly to those controls. The
 * rotation-alignment handlers keep reference point 2 usable only while point 1 is toggled on.
 * GetCurrentStagePosition works only while the form's Parent is a ScanningTemplate.
 */
using EvvaTra.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;

namespace EvvaTra.GUILibrary.ScanningTemplate.Forms
{
  public partial class frmAdditionalExperimentData : System.Windows.Forms.Form
  {
    /// <summary>
    /// Returns the rotation tab to its starting state: both reference-point toggles off and point 2
    /// disabled, so point 1 must be set again before point 2, then the angle is zeroed.
    /// </summary>
    public void ResetAngle()
    {
      this.btnSetRefPoint1.ButtonOn = false;
      this.btnSetRefPoint2.ButtonOn = false;
      this.btnSetRefPoint2.Enabled = false;
      // Setting a NumericUpDown Value outside its Minimum..Maximum throws
      // ArgumentOutOfRangeException; it is swallowed so the button reset above still holds, and in
      // that case the angle keeps its previous value.
      try
      {
        this.numRotationAngle.Value = new decimal(0);
      }
      catch (System.ArgumentOutOfRangeException)
      {
      }
    }

    /// <summary>
    /// The event stores no delegates itself: add and remove forward to the button's Click, so
    /// subscribers receive the button, not the form, as sender, and a handler must be removed
    /// through this same event to be detached.
    /// </summary>
    public event System.EventHandler OnSetRotationToMatrix
    {
      add
      {
        this.btnSetRotationToMatrix.Click += value;
      }
      remove
      {
        this.btnSetRotationToMatrix.Click -= value;
      }
    }

    public event System.EventHandler OnClickSetRefPoint1
    {
      add
      {
        this.btnSetRefPoint1.Click += value;
      }
      remove
      {
        this.btnSetRefPoint1.Click -= value;
      }
    }

    public event System.EventHandler OnClickSetRefPoint2
    {
      add
      {
        this.btnSetRefPoint2.Click += value;
      }
      remove
      {
        this.btnSetRefPoint2.Click -= value;
      }
    }

    public event System.EventHandler OnResetToZero
    {
      add
      {
        this.btnResetToZero.Click += value;
      }
      remove
      {
        this.btnResetToZero.Click -= value;
      }
    }

    /// <summary>
    /// Forwards to CheckStateChanged, so subscribers fire on every change of the check state,
    /// including changes made in code through ChkkUseR1AsRotOrigin, not only on user clicks.
    /// </summary>
    public event System.EventHandler OnUseR1Origin
    {
      add
      {
        this.chkUseR1AsRotOrigin.CheckStateChanged += value;
      }
      remove
      {
        this.chkUseR1AsRotOrigin.CheckStateChanged -= value;
      }
    }

    public event System.EventHandler OnDlgOnClose
    {
      add
      {
        this.btnCloseAngleFrm.Click += value;
      }

      remove
      {
        this.btnCloseAngleFrm.Click -= value;
      }
    }

    /// <summary>
    /// Exposes the control object itself; assigning through a setter like this replaces only the
    /// field, so the form's Controls collection still holds the old control, while event accessors
    /// and handlers that read the field from then on use the new one.
    /// </summary>
    public System.Windows.Forms.NumericUpDown NumRotationAngle
    {
      get { return numRotationAngle; }
      set { numRotationAngle = value; }
    }

    /// <summary>
    /// InitializeComponent must run first because InitDialogType and the label line touch
    /// designer-created controls, and DialogType must be stored before InitDialogType reads it.
    /// </summary>
    public frmAdditionalExperimentData(EDIALOGBOXES dialogType)
    {
      InitializeComponent();
      DialogType = dialogType;
      // The input-error label starts hidden and is shown only when OnTimeKeyPress finds the time
      // text not matching its pattern.
      lblInputError.Visible = false;
      InitDialogType();
    }

    /// <summary>
    /// The cast throws InvalidCastException if Parent is another control type, and the call fails
    /// if Parent is null. The parent's GetCurrentStagePosition is called first with its return
    /// ignored; the value handed back is the parent's CurrentStagePositionXYZ read after that call.
    /// </summary>
    public StagePosition GetCurrentStagePosition()
    {
      ((EvvaTra.ScanningTemplate.ScanningTemplate)this.Parent).GetCurrentStagePosition();
      return ((EvvaTra.ScanningTemplate.ScanningTemplate)this.Parent).CurrentStagePositionXYZ;
    }

    /// <summary>
    /// Each branch is tested on its own, but DialogType holds one value, so at most one matches.
    /// eIsDlgUnknown and eIsDlgAdditionalExperimentData both show the experiment-info tab. btnClose
    /// is hidden for three types, shown for two, and left as it was for the rest. A value with no
    /// branch changes neither the tab nor the title.
    /// </summary>
    public void InitDialogType()
    {
      // Hiding the tab buttons keeps the user on the tab chosen below; the other tabs can only be
      // reached by calling InitDialogType with another DialogType.
      tabsControlApplication.TabButtonVisible = false;

      // Height is forced on every call, so a size set before Load is overwritten when OnFormLoad
      // runs this again.
      Height = 575;

      // When the constructor calls this, ActivateToolTips is still at its default false; a value
      // set after construction but before Load only takes effect through the second call in
      // OnFormLoad.
      this.toolTip.Active = ActivateToolTips;

      if (DialogType == EDIALOGBOXES.eIsDlgUnknown)
      {
        tabsControlApplication.ShowTabPage(tabAdditionalExperimentInfos);
        Text = "Additional Experiment Informations";
      }
      if (DialogType == EDIALOGBOXES.eIsDlgAdditionalExperimentData)
      {
        tabsControlApplication.ShowTabPage(tabAdditionalExperimentInfos);
        Text = "Additional Experiment Informations";
      }
      if (DialogType == EDIALOGBOXES.eIsDlgRotationAlignment)
      {
        tabsControlApplication.ShowTabPage(tabRotationAlignment);
        Text = "Align the rotation angle of your sample";
        btnClose.Visible = false;
      }
      if (DialogType == EDIALOGBOXES.eIsDlgMultipleExperiments)
      {
        tabsControlApplication.ShowTabPage(tabMultiExperiments);
        Text = "Run a cascade of single MatrixScreener experiments";
      }
      if (DialogType == EDIALOGBOXES.eIsDlgCenterWellShape)
      {
        tabsControlApplication.ShowTabPage(tabCenterWellShape);
        Text = "Precise adjustment of the start coordinates of the first well";
        btnClose.Visible = false;
      }
      if (DialogType == EDIALOGBOXES.eIsDlgShadingCorrection)
      {
        tabsControlApplication.ShowTabPage(tabShadingCorrection);
        Text = "Adjust the shading measurement x, y stage position";
        btnClose.Visible = false;
      }
      if (DialogType == EDIALOGBOXES.sIsDlgScanfieldOffset)
      {
        tabsControlApplication.ShowTabPage(tabScanfieldOffset);
        Text = "Adjust the x, y, z position of all scan fields";
        btnClose.Visible = true;
      }
      if (DialogType == EDIALOGBOXES.sIsDlgPredictiveAutofocus)
      {
        tabsControlApplication.ShowTabPage(tabPredictiveAF);
        Text = "Generate a predictive focus map";
        btnClose.Visible = true;
      }
    }

    private void OnUseReferencePointForRotOrigin(object sender,
      System.EventArgs e)
    { }

    /// <summary>
    /// Each click overwrites whatever is in the text box with a fresh GUID in its default
    /// 36-character hyphenated form, so an already typed barcode is lost.
    /// </summary>
    private void OnBtnCreateExperimentID(object sender, System.EventArgs e)
    {
      System.Guid ExperimentID = System.Guid.NewGuid();
      txtBarcodeOrExperimentID.Text = ExperimentID.ToString();
    }

    private void OnBtnCloseAngleFrm(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// KeyPress is raised before the pressed character is inserted, so the check sees the text as
    /// it was before this key. Example: typing the last digit of "12:45" tests "12:4" and shows the
    /// error until the next key.
    /// </summary>
    private void OnTimeKeyPress(object sender,
      System.Windows.Forms.KeyPressEventArgs e)
    {
      lblInputError.Visible = false;
      // The pattern is unanchored and checks each digit on its own, so "25:61" passes and "30:00"
      // fails. A mismatch only shows the label; the input is not rejected.
      System.Text.RegularExpressions.Regex regEx =
        new System.Text.RegularExpressions.Regex(@"[0-2][0-9]\:[0-6][0-9]");
      if (!regEx.IsMatch(mskTransfTime.Text))
      {
        lblInputError.Visible = true;
      }
    }

    /// <summary>
    /// sender is cast without a check, so wiring this to anything but a Button.Button throws
    /// InvalidCastException. Buttons other than the two tested below fall through with no effect.
    /// </summary>
    private void OnBtnAdjAngle(object sender, System.EventArgs e)
    {
      Button.Button btn = (Button.Button)sender;

      if (btn == btnResetToZero)
      {
        this.ResetAngle();
      }
      // Keeps point 2 tied to point 1: with point 1 on, point 2 becomes enabled; with point 1 off,
      // point 2 is disabled and also switched off, so a stale second point never outlives the
      // first.
      if (btn == btnSetRefPoint1)
      {
        btnSetRefPoint2.Enabled = btnSetRefPoint1.ButtonOn;
        if (!(btnSetRefPoint1.ButtonOn))
        {
          btnSetRefPoint2.ButtonOn = false;
        }
      }
    }

    private void OnBtnClose(object sender, System.EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Running InitDialogType again at Load lets a DialogType or ActivateToolTips value assigned
    /// after construction still decide the tab, title and tooltips when the form is shown.
    /// </summary>
    private void OnFormLoad(object sender, System.EventArgs e)
    {
      InitDialogType();
    }

    public System.Windows.Forms.MonthCalendar MonthCalendarSpottingDate
    {
      get { return monthCalendarSpottingDate; }
      set { monthCalendarSpottingDate = value; }
    }

    public System.Windows.Forms.TextBox TxtBarcodeOrExperimentID
    {
      get { return txtBarcodeOrExperimentID; }
      set { txtBarcodeOrExperimentID = value; }
    }

    public System.Windows.Forms.MonthCalendar MonthCalendarTransfDate
    {
      get { return monthCalendarTransfDate; }
      set { monthCalendarTransfDate = value; }
    }

    public System.Windows.Forms.TextBox TxtSpotterDescription
    {
      get { return txtSpotterDescription; }
      set { txtSpotterDescription = value; }
    }

    public Button.Button BtbCreateExperimentID
    {
      get { return btbCreateExperimentID; }
      set { btbCreateExperimentID = value; }
    }

    public System.Windows.Forms.TextBox TxtTransfDescription
    {
      get { return txtTransfDescription; }
      set { txtTransfDescription = value; }
    }

    public System.Windows.Forms.CheckBox ChkAddTransfDateTime
    {
      get { return chkAddTransfDateTime; }
      set { chkAddTransfDateTime = value; }
    }

    public System.Windows.Forms.CheckBox ChkkUseR1AsRotOrigin
    {
      get { return chkUseR1AsRotOrigin; }
      set { chkUseR1AsRotOrigin = value; }
    }

    public System.Windows.Forms.CheckBox ChkAddSpotterData
    {
      get { return chkAddSpotterData; }
      set { chkAddSpotterData = value; }
    }

    public System.Windows.Forms.TextBox TxtDescription
    {
      get { return txtDescription; }
      set { txtDescription = value; }
    }

    public System.Windows.Forms.MaskedTextBox MskTransfTime
    {
      get { return mskTransfTime; }
      set { mskTransfTime = value; }
    }

    /// <summary>
    /// Changing DialogType after the form is shown has no visible effect until InitDialogType is
    /// called again.
    /// </summary>
    public EDIALOGBOXES DialogType { get; set; }

    public bool ActivateToolTips { get; set; }

    public System.Windows.Forms.CheckBox ChkEnableShadingCorrection
    {
      get { return chkEnableShadingCorrection; }
      set { chkEnableShadingCorrection = value; }
    }

    public System.Windows.Forms.Label LblCurrentShadingPosition
    {
      get { return lblCurrentShadingPosition; }
      set { lblCurrentShadingPosition = value; }
    }

    public Button.Button BtnCenterWellRectangleSetStartPosition
    {
      get { return btnCenterWellRectangleSetStartPosition; }
      set { btnCenterWellRectangleSetStartPosition = value; }
    }

    public Button.Button BtnCenterWellRectangleMoveToCenter
    {
      get { return btnCenterWellRectangleMoveToCenter; }
      set { btnCenterWellRectangleMoveToCenter = value; }
    }

    public Button.Button BtnCenterWellRectangleCalculate
    {
      get { return btnCenterWellRectangleCalculate; }
      set { btnCenterWellRectangleCalculate = value; }
    }

    public Button.Button BtnCenterWellRectangleMeasPos1
    {
      get { return btnCenterWellRectangleMeasPos1; }
      set { btnCenterWellRectangleMeasPos1 = value; }
    }

    public Button.Button BtnCenterWellRectangleMeasPos2
    {
      get { return btnCenterWellRectangleMeasPos2; }
      set { btnCenterWellRectangleMeasPos2 = value; }
    }

    public Button.Button BtnCenterWellRectangleMoveTo1
    {
      get { return btnCenterWellRectangleMoveTo1; }
      set { btnCenterWellRectangleMoveTo1 = value; }
    }

    public Button.Button BtnCenterWellRectangleMoveTo2
    {
      get { return btnCenterWellRectangleMoveTo2; }
      set { btnCenterWellRectangleMoveTo2 = value; }
    }

    public Button.Button BtnCenterWellCircleSetStartPosition
    {
      get { return btnCenterWellCircleSetStartPosition; }
      set { btnCenterWellCircleSetStartPosition = value; }
    }

    public Button.Button BtnCenterWellCircleMoveToCenter
    {
      get { return btnCenterWellCircleMoveToCenter; }
      set { btnCenterWellCircleMoveToCenter = value; }
    }

    public Button.Button BtnCenterWellCircleCalculate
    {
      get { return btnCenterWellCircleCalculate; }
      set { btnCenterWellCircleCalculate = value; }
    }

    public Button.Button BtnCenterWellCircleMeasPos1
    {
      get { return btnCenterWellCircleMeasPos1; }
      set { btnCenterWellCircleMeasPos1 = value; }
    }

    public Button.Button BtnCenterWellCircleMeasPos2
    {
      get { return btnCenterWellCircleMeasPos2; }
      set { btnCenterWellCircleMeasPos2 = value; }
    }

    public Button.Button BtnCenterWellCircleMeasPos3
    {
      get { return btnCenterWellCircleMeasPos3; }
      set { btnCenterWellCircleMeasPos3 = value; }
    }

    public Button.Button BtnCenterWellCircleMoveTo1
    {
      get { return btnCenterWellCircleMoveTo1; }
      set { btnCenterWellCircleMoveTo1 = value; }
    }

    public Button.Button BtnCenterWellCircleMoveTo2
    {
      get { return btnCenterWellCircleMoveTo2; }
      set { btnCenterWellCircleMoveTo2 = value; }
    }

    public Button.Button BtnCenterWellCircleMoveTo3
    {
      get { return btnCenterWellCircleMoveTo3; }
      set { btnCenterWellCircleMoveTo3 = value; }
    }

    public System.Windows.Forms.Label LblRectangleMeasuredPosition
    {
      get { return lblRectangleMeasuredPosition; }
      set { lblRectangleMeasuredPosition = value; }
    }

    public System.Windows.Forms.Label LblRectangleCalculatedCenter
    {
      get { return lblRectangleCalculatedCenter; }
      set { lblRectangleCalculatedCenter = value; }
    }

    public System.Windows.Forms.Label LblCircleMeasuredPosition
    {
      get { return lblCircleMeasuredPosition; }
      set { lblCircleMeasuredPosition = value; }
    }

    public System.Windows.Forms.Label LblCircleCalculatedCenter
    {
      get { return lblCircleCalculatedCenter; }
      set { lblCircleCalculatedCenter = value; }
    }

    public System.Windows.Forms.Label LblCircleCalculatedRadius
    {
      get { return lblCircleCalculatedRadius; }
      set { lblCircleCalculatedRadius = value; }
    }

    public Button.Button BtnAdjustScanfieldOffsetReadCurrentPosition
    {
      get { return btnAdjustScanfieldOffsetReadCurrentPosition; }
      set { btnAdjustScanfieldOffsetReadCurrentPosition = value; }
    }

    public Button.Button BtnAdjustScanfieldOffsetReadOffsetPosition
    {
      get { return btnAdjustScanfieldOffsetReadOffsetPosition; }
      set { btnAdjustScanfieldOffsetReadOffsetPosition = value; }
    }

    public Button.Button BtnAdjustScanfieldOffsetSetOffsetPosition
    {
      get { return btnAdjustScanfieldOffsetSetOffsetPosition; }
      set { btnAdjustScanfieldOffsetSetOffsetPosition = value; }
    }

    public System.Windows.Forms.Label LblAdjustScanfieldOffsetCurrentPosition
    {
      get { return lblAdjustScanfieldOffsetCurrentPosition; }
      set { lblAdjustScanfieldOffsetCurrentPosition = value; }
    }

    public System.Windows.Forms.Label LblAdjustScanfieldOffsetOffsetPosition
    {
      get { return lblAdjustScanfieldOffsetOffsetPosition; }
      set { lblAdjustScanfieldOffsetOffsetPosition = value; }
    }

    public System.Windows.Forms.NumericUpDown NumAdjustScanfieldOffsetDX
    {
      get { return numAdjustScanfieldOffsetDX; }
      set { numAdjustScanfieldOffsetDX = value; }
    }

    public System.Windows.Forms.NumericUpDown NumAdjustScanfieldOffsetDY
    {
      get { return numAdjustScanfieldOffsetDY; }
      set { numAdjustScanfieldOffsetDY = value; }
    }

    public System.Windows.Forms.NumericUpDown NumAdjustScanfieldOffsetDZ
    {
      get { return numAdjustScanfieldOffsetDZ; }
      set { numAdjustScanfieldOffsetDZ = value; }
    }

    /// <summary>
    /// The Focused test means only the control the user is editing refreshes the label; Value
    /// changes made in code on an unfocused control leave it unchanged. All three values are read
    /// whichever control changed, formatted with one decimal, e.g. dx 12.34, dy 0, dz 5 gives
    /// "[12.3, 0.0, 5.0]".
    /// </summary>
    private void OnNumAdjustScanfieldOffsetValueChanged(object sender, System.EventArgs e)
    {
      var numeric = sender as System.Windows.Forms.NumericUpDown;
      if (numeric.Focused)
      {
        var dx = (double)numAdjustScanfieldOffsetDX.Value;
        var dy = (double)numAdjustScanfieldOffsetDY.Value;
        var dz = (double)numAdjustScanfieldOffsetDZ.Value;
        var offsetStr = string.Format("[ dx,  dy,  dz] = [{0:#0.0}, {1:#0.0}, {2:#0.0}] µm", dx, dy, dz);
        lblAdjustScanfieldOffsetOffsetPosition.Text = offsetStr;
      }
    }

    public Button.Button BtnAdjustPredictiveAFCalculate
    {
      get { return btnAdjustPredictiveAFCalculate; }
      set { btnAdjustPredictiveAFCalculate = value; }
    }

    public Button.Button BtnAdjustPredictiveAFPosition1
    {
      get { return btnAdjustPredictiveAFPosition1; }
      set { btnAdjustPredictiveAFPosition1 = value; }
    }

    public Button.Button BtnAdjustPredictiveAFPosition2
    {
      get { return btnAdjustPredictiveAFPosition2; }
      set { btnAdjustPredictiveAFPosition2 = value; }
    }

    public Button.Button BtnAdjustPredictiveAFPosition3
    {
      get { return btnAdjustPredictiveAFPosition3; }
      set { btnAdjustPredictiveAFPosition3 = value; }
    }

    public System.Windows.Forms.Label LblAdjustPredictiveAFPosition1
    {
      get { return lblAdjustPredictiveAFPosition1; }
      set { lblAdjustPredictiveAFPosition1 = value; }
    }

    public System.Windows.Forms.Label LblAdjustPredictiveAFPosition2
    {
      get { return lblAdjustPredictiveAFPosition2; }
      set { lblAdjustPredictiveAFPosition2 = value; }
    }

    public System.Windows.Forms.Label LblAdjustPredictiveAFPosition3
    {
      get { return lblAdjustPredictiveAFPosition3; }
      set { lblAdjustPredictiveAFPosition3 = value; }
    }

    /// <summary>
    /// Like the other forwarded events, subscribers here are attached to the position-1 button's
    /// Click and receive that button as sender; the same holds for positions 2 and 3 and the
    /// calculate button below.
    /// </summary>
    public event System.EventHandler OnBtnAdjustPredictiveAFPosition1
    {
      add
      {
        this.btnAdjustPredictiveAFPosition1.Click += value;
      }
      remove
      {
        this.btnAdjustPredictiveAFPosition1.Click -= value;
      }
    }

    public event System.EventHandler OnBtnAdjustPredictiveAFPosition2
    {
      add
      {
        this.btnAdjustPredictiveAFPosition2.Click += value;
      }
      remove
      {
        this.btnAdjustPredictiveAFPosition2.Click -= value;
      }
    }

    public event System.EventHandler OnBtnAdjustPredictiveAFPosition3
    {
      add
      {
        this.btnAdjustPredictiveAFPosition3.Click += value;
      }
      remove
      {
        this.btnAdjustPredictiveAFPosition3.Click -= value;
      }
    }

    public event System.EventHandler OnBtnAdjustPredictiveAFCalculate
    {
      add
      {
        this.btnAdjustPredictiveAFCalculate.Click += value;
      }
      remove
      {
        this.btnAdjustPredictiveAFCalculate.Click -= value;
      }
    }
  }
}
