/*
 * Handles the button, checkbox, key and timer events of the matrix control, turning each user
 * action into calls on the shared scanningTemplate and into matching states of the paired toolbar
 * buttons. Most handlers first call an On...Click hook with the same sender, then branch on which
 * button raised the event and write into the template. Field-level toggles either read the
 * blinking field and convert its one-based numbers to zero-based indices, or apply to all
 * rubber-band selected fields. Several handlers call OnDesignMode or OnShowFocusMap directly to
 * keep twin buttons and the heat map in step. The isLoading and CanDoMsgBox flags bracket template
 * loading and initialisation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RenvaVel.Common;

namespace RenvaVel.MatrixApp2
{
    #region MATRIX APPLICATION 2

    /// <summary>A class for controlling a CellScanMatrix with instant control and communication
    /// with a running experiment as well as the creation of an agenda.<br />
    /// In design mode it can be tailored to every possible lab plastic ware.<br />
    /// To use the scan matrix simply add the control to a form and provide a XML file of your
    /// job definitions.</summary>
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MatrixApplication2 : UserControl
    {
        #region BTNINDIVIDUALAF

        /// <summary>
        /// Toggles individual autofocus on the blinking field, or marks the selected fields when
        /// rubber-band selection is on. The click hook runs before the try block, so its exceptions
        /// are not caught here. Exceptions from the template calls are written to the console and
        /// swallowed, and the handler then ends without further changes.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        private void OnBtnIndividualAFPoint(object sender, EventArgs e)
        {
            this.OnBtnIndividualAFPointClick(sender, e);
            try
            {
                // Without rubber band only the single blinking field is changed; its current flag
                // is read so the call below can store the opposite value.
                if (!this.scanningTemplate.EnableRubberBand)
                {
                    bool isIndividualAF = this.scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
                    // BlinkerField numbers are one-based and the template setter takes zero-based
                    // indices, so slide 2, well (3,1), field (1,1) becomes 1, (2,0), (0,0).
                    Int32 iSlide = this.scanningTemplate.BlinkerField.SlideNo - 1;
                    Int32 x = this.scanningTemplate.BlinkerField.FieldX - 1;
                    Int32 y = this.scanningTemplate.BlinkerField.FieldY - 1;
                    Int32 wx = this.scanningTemplate.BlinkerField.WellX - 1;
                    Int32 wy = this.scanningTemplate.BlinkerField.WellY - 1;

                    // Only the slide index is clamped: a SlideNo of 0 gives -1 here and is mapped
                    // to slide 0, while well and field indices are passed as computed.
                    if (iSlide < 0)
                    {
                        iSlide = 0;
                    }

                    // Passing the negated flag makes each click flip individual autofocus for that
                    // one field.
                    this.scanningTemplate.SetIndividualAFToField(iSlide, wx, wy, x, y, !isIndividualAF);
                }
                else
                {
                    // With rubber band on, the rubber-band selection decides which fields are
                    // affected and no blinker data is read.
                    this.scanningTemplate.AssignIndividualAFToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        #endregion BTNINDIVIDUALAF

        #region AUTOFOCUSMAPBUTTONHANDLING

        /// <summary>
        /// Starts or leaves focus-map creation. The auto-start flag is cleared first, so it can
        /// only become true on a successful start below.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 2, Date = "31.05.2009")]
        private void OnButtonCreateFocusMap(object sender, EventArgs e)
        {
            autoStartAfterAFFlagSet = false;

            // Off state: the three design buttons are switched off and each is pushed through
            // OnDesignMode so its _Select method runs and its twin button follows, all before the
            // click hook.
            if (!this.btnCreateFocusMap.ButtonOn)
            {
                this.btnEnableAF.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;
                this.btnEnableRubberBand2.ButtonOn = false;
                this.OnDesignMode(this.btnEnableAF, e);
                this.OnDesignMode(this.btnEnableRubberBand, e);
                this.OnDesignMode(this.btnEnableRubberBand2, e);
                this.OnButtonCreateFocusMapClick(sender, e);
            }
            else
            {
                // On state: the experiment is validated with the global validation and simulation
                // settings before anything changes; on failure only this button is turned back off
                // and the template is left untouched.
                bool result = this.scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);

                if (result)
                {
                    // Auto-start is latched from the checkbox at the moment of a valid start;
                    // OnAutoStartAfterAF does nothing, so later checkbox changes are not picked up
                    // here.
                    autoStartAfterAFFlagSet = this.chkAutoStartAfterAF.Checked;
                    // The focus-map box is unchecked and OnShowFocusMap is run so the heat map and
                    // LUT bar are hidden while the map is created.
                    this.chkShowFocusMap.Checked = false;
                    this.OnShowFocusMap(sender, e);
                    // The reverse of the off branch: the design buttons are switched on and pushed
                    // through OnDesignMode before the click hook.
                    this.btnEnableAF.ButtonOn = true;
                    this.btnEnableRubberBand.ButtonOn = true;
                    this.btnEnableRubberBand2.ButtonOn = true;
                    this.OnDesignMode(this.btnEnableAF, e);
                    this.OnDesignMode(this.btnEnableRubberBand, e);
                    this.OnDesignMode(this.btnEnableRubberBand2, e);
                    this.OnButtonCreateFocusMapClick(sender, e);
                }
                else
                {
                    this.btnCreateFocusMap.ButtonOn = false;
                }
            }
        }

        #endregion AUTOFOCUSMAPBUTTONHANDLING

        #region COUNTOFLOOPS

        /// <summary>Set total run time after ENTER was pressed in counting loop textbox</summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "04.07.2009")]
        private void OnLoopCountKeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') recomputes the run time; other keys go to the textbox as usual.
            // OnLoopCountClick does the same for the Set button.
            if (e.KeyChar == '\r')
            {
                this.SetTotalRunTime();
            }
        }

        #endregion COUNTOFLOOPS

        #region MANUAL Z ADJUSTMENT

        /// <summary>
        /// Handling of manual focusing pane
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 6, Date = "25.03.2011")]
        private void OnManualZAdjustment(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if the sender is not a EvvaTra button.
            EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;

            // Each button is tested in its own if block, not as else-if, so a button matching two
            // blocks runs both. Values from the numeric boxes are in microns and are converted
            // with MicronsToMeter before reaching the template.
            if (b == this.btnLearnCurrentXYZ)
            {
                this.OnLearnCurrentXYZClick(b, e);
                // Stores the X, Y and Z boxes as the position of the current scan field.
                this.scanningTemplate.MatrixSetXYZValueToCurrentScanField(((double)this.numCurrentXPos.Value) * MicronsToMeter, ((double)this.numCurrentYPos.Value) * MicronsToMeter, ((double)this.numCurrentZPos.Value) * MicronsToMeter);
            }

            // Zeroing all Z values is refused in continuous Z-use mode; OnControlLoad disables
            // this button under the same condition.
            if ((b == this.btnSetAllZZero) &&
                (this.scanningTemplate.ZUseModus != EvvaTra.ScanningTemplate.EZUSEMODE.__Continous))
            {
                this.OnButtonSetAllZZeroClick(b, e);
                this.scanningTemplate.MatrixSetZPositionForAllFields(0.0d); // Submit change to all scan fields...
            }

            if (b == this.btnSetZCurrentToAll)
            {
                this.OnButtonSetZCurrentToAll(b, e);
                // One Z value, read from the Z box at the time of the click, is written to every
                // scan field.
                double v = ((double)this.numCurrentZPos.Value) * MicronsToMeter;
                this.scanningTemplate.MatrixSetZPositionForAllFields(v); // Submit change to all scan fields...
            }

            // Applies the current Z only to the fields of the blinking field's well; unlike the
            // field toggles, the well numbers are passed without subtracting one.
            if (b == this.btnSetZCurrentToWell)
            {
                this.OnButtonSetZCurrentToWell(b, e);
                double v = ((double)this.numCurrentZPos.Value) * MicronsToMeter;
                Int32 wx = this.scanningTemplate.BlinkerField.WellX;
                Int32 wy = this.scanningTemplate.BlinkerField.WellY;
                this.scanningTemplate.MatrixSetZPositionForAllFieldsInWell(wx, wy, v);
            }

            // Sets the focus plane for all fields and keeps the image plane where it was by
            // recomputing the offset. For btnSetZCurrentToAll the hook and the Z write run a
            // second time after the block above.
            if ((b == this.btnSetFocusPlane) || (b == this.btnSetZCurrentToAll))
            {
                this.OnButtonSetZCurrentToAll(b, e);
                double v = ((double)this.numCurrentZPos.Value) * MicronsToMeter;

                double image = v;
                // A zero offset box means no image plane is in use, so image equals v and the
                // offset stays 0. Otherwise the stored image plane is kept: image plane 105 µm and
                // new focus plane 100 µm give an offset of 5 µm, with MeterToMicrons as the
                // inverse of MicronsToMeter.
                if (this.numAFOffset.Value != 0)
                {
                    image = this.currentImagePlaneInMeter;
                }

                this.scanningTemplate.MatrixSetZPositionForAllFields(v); // Submit change to all scan fields...
                this.currentFocusPlaneInMeter = v;

                // Calculate new offset
                double offset = image - v;
                double offsetInMicrons = offset * MeterToMicrons;
                // NumericUpDown.Value throws ArgumentOutOfRangeException when the offset lies
                // outside the box's Minimum and Maximum, which ends the handler before the
                // focus-map refresh.
                this.numAFOffset.Value = (decimal)offsetInMicrons;
            }

            if (b == this.btnSetImagePlane)
            {
                // The blinking field's Z coordinate serves as the focus plane; the offset is the
                // current Z minus it, so 108 µm current and 100 µm field give 8 µm.
                double fp = this.scanningTemplate.BlinkerField.FieldZCoordinate;

                // Calculate offset to image plane
                double v = ((double)this.numCurrentZPos.Value) * MicronsToMeter;
                double os = v - fp;
                double osm = os * MeterToMicrons;
                this.numAFOffset.Value = (decimal)osm;
                // Kept so a later Set Focus Plane can recompute the offset against this image
                // plane.
                this.currentImagePlaneInMeter = v;
            }

            // Moves the stage to the blinking field's Z and mirrors it in the monitor text and the
            // Z box; the format keeps one decimal, so 12.34 µm reads 12.3 µm.
            if (b == this.btnMoveToFocusPlane)
            {
                double fp = this.scanningTemplate.BlinkerField.FieldZCoordinate;

                this.scanningTemplate.MoveToZ(fp);
                this.monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", fp * MeterToMicrons);
                this.numCurrentZPos.Value = (decimal)(fp * MeterToMicrons);
            }

            if (b == this.btnMoveToImagePlane)
            {
                // Calculate current image plane
                double fp = this.scanningTemplate.BlinkerField.FieldZCoordinate;
                double os = ((double)this.numAFOffset.Value) * MicronsToMeter;
                // Image plane is focus plane plus offset box value: field Z 100 µm with offset -3
                // µm moves the stage to 97 µm.
                double ip = fp + os;
                this.scanningTemplate.MoveToZ(ip);
                this.monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", ip * MeterToMicrons);
                this.numCurrentZPos.Value = (decimal)(ip * MeterToMicrons);
            }

            // After any of the buttons, a displayed focus map is rebuilt so changed Z values show
            // at once.
            if (this.chkShowFocusMap.Checked)
            {
                this.OnShowFocusMap(null, e);
            }
        }

        #endregion MANUAL Z ADJUSTMENT

        #region CREATE FOCUS MAP

        /// <summary>
        /// Empty handler; the auto-start checkbox is read only when focus-map creation starts in
        /// OnButtonCreateFocusMap.
        /// </summary>
        private void OnAutoStartAfterAF(object sender, EventArgs e)
        {
        }

        #endregion CREATE FOCUS MAP

        #region BTNSETPUMP

        /// <summary>
        /// Same flow as OnBtnIndividualAFPoint, including the one-based to zero-based conversion,
        /// the slide clamp and the console catch, but toggles the pump flag of the blinking field
        /// or assigns pump data to the rubber-band selection. It calls the individual-AF click
        /// hook.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        private void OnBtnSetPumpPoint(object sender, EventArgs e)
        {
            this.OnBtnIndividualAFPointClick(sender, e);
            try
            {
                if (!this.scanningTemplate.EnableRubberBand)
                {
                    bool pump = this.scanningTemplate.BlinkerField.IsPumpScanField;
                    Int32 iSlide = this.scanningTemplate.BlinkerField.SlideNo - 1;
                    Int32 x = this.scanningTemplate.BlinkerField.FieldX - 1;
                    Int32 y = this.scanningTemplate.BlinkerField.FieldY - 1;
                    Int32 wx = this.scanningTemplate.BlinkerField.WellX - 1;
                    Int32 wy = this.scanningTemplate.BlinkerField.WellY - 1;

                    if (iSlide < 0)
                    {
                        iSlide = 0;
                    }

                    this.scanningTemplate.SetPumpToField(iSlide, wx, wy, x, y, !pump);
                }
                else
                {
                    this.scanningTemplate.AssignPumpDataToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        #endregion BTNSETPUMP

        #region AUTOFOCUSMAPPATTERN

        /// <summary>
        /// Makes the five pattern buttons act as a radio group: all are switched off, then only the
        /// sender is switched on and its pattern written to the template. The cast throws for
        /// senders that are not EvvaTra buttons.
        /// </summary>
        private void OnFocusMapPattern(object sender, EventArgs e)
        {
            EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;

            this.OnButtonFocusMapPatternClick(b, e);

            this.btnStandardAFScanFieldPattern.ButtonOn =
                this.btnCornerPointAFScanFieldPattern.ButtonOn =
                this.btnStandardAFWellPattern.ButtonOn =
                this.btnCornerPointAFWellPattern.ButtonOn =
                this.btnIndividualAFScanFieldPattern.ButtonOn = false;

            b.ButtonOn = true;

            if (b == this.btnStandardAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.ScanFieldMatrix;
                // Only the two matrix patterns take the point density as interval, and the (int)
                // cast truncates it, so 2.9 becomes 2; the corner-point patterns keep the interval
                // set before.
                this.scanningTemplate.AutoFocusScanFieldInterval = (int)this.numAFPointDesity.Value;
                this.EnableIndividualAFPoints(true);
            }

            if (b == this.btnCornerPointAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.ScanFieldCornerPoints;
                this.EnableIndividualAFPoints(true);
            }

            if (b == this.btnStandardAFWellPattern)
            {
                this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.WellMatrix;
                this.scanningTemplate.AutoFocusScanFieldInterval = (int)this.numAFPointDesity.Value;
                this.EnableIndividualAFPoints(true);
            }

            if (b == this.btnCornerPointAFWellPattern)
            {
                this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.WellCornerPoints;
                this.EnableIndividualAFPoints(true);
            }

            if (b == this.btnIndividualAFScanFieldPattern)
            {
                this.scanningTemplate.AutoFocusPattern = EvvaTra.ScanningTemplate.AutoFocusPatternMethod.Individual;
                // The Individual pattern passes false to EnableIndividualAFPoints; the other four
                // patterns pass true.
                this.EnableIndividualAFPoints(false);
            }
        }

        #endregion AUTOFOCUSMAPPATTERN

        #region SELECTTEMPLATE

        /// <summary>
        /// Switches the plate or chamber-slide template after the user confirms. isLoading is true
        /// throughout, and CanDoMsgBox is false while the new template loads so no message boxes
        /// appear meanwhile; both are reset at the end on either path.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 2, Date = "13.06.2009")]
        private void OnWellPlateSelect(object sender, EventArgs e)
        {
            EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
            this.isLoading = true;
            System.Windows.Forms.DialogResult wr = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);

            // Yes and OK both count as confirmation; any other result switches the pressed button
            // back off and loads nothing.
            if ((wr == System.Windows.Forms.DialogResult.Yes) ||
                (wr == System.Windows.Forms.DialogResult.OK))
            {
                this.Parent.Refresh();
                this.CanDoMsgBox = false;

                this.OnButtonSelectTemplateClick(b, e);

                // All nine template buttons, the rubber-band and autofocus pairs and every
                // heat-map display are switched off before the sender is switched on, so exactly
                // one template button ends up on.
                this.btnWellPlate1536.ButtonOn = this.btnWellPlate384.ButtonOn = this.btnWellPlate96.ButtonOn =
                this.btnWellPlate24.ButtonOn = this.btnWellPlate1.ButtonOn = false;
                this.btnLabTEK8.ButtonOn = this.btnLabTEK4.ButtonOn = this.btnLabTEK2.ButtonOn = this.btnLabTEK1.ButtonOn = false;

                this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand.ButtonOn = false;
                this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn = false;
                this.scanningTemplate.EnableAutoFocusFieldMask = this.scanningTemplate.EnableLUTBarInAgenda = this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked = false;

                b.ButtonOn = true;
                if (b == this.btnWellPlate1536)
                {
                    this.btnWellPlate1536_Load();
                }

                if (b == this.btnWellPlate384)
                {
                    this.btnWellPlate384_Load();
                }

                if (b == this.btnWellPlate96)
                {
                    this.btnWellPlate96_Load();
                }

                if (b == this.btnWellPlate24)
                {
                    this.btnWellPlate24_Load();
                }

                // The single-well button loads no predefined layout but starts the template
                // designer instead.
                if (b == this.btnWellPlate1)
                {
                    this.StartTemplateDesign();
                }

                if (b == this.btnLabTEK8)
                {
                    this.btnLabTEK8_Load();
                }

                if (b == this.btnLabTEK4)
                {
                    this.btnLabTEK4_Load();
                }

                if (b == this.btnLabTEK2)
                {
                    this.btnLabTEK2_Load();
                }

                if (b == this.btnLabTEK1)
                {
                    this.btnLabTEK1_Load();
                }

                // InitControl runs after whichever loader matched, and also when the sender
                // matched none of the buttons.
                this.InitControl();
                this.isLoading = false;
            }
            else
            {
                b.ButtonOn = false;
            }

            this.isLoading = false;
            this.CanDoMsgBox = true;
        }

        #endregion SELECTTEMPLATE

        #region DELETEJOBSFROMSELECTION

        /// <summary>
        /// Deletes jobs from all selected fields only after Yes or OK, then shows the template's
        /// new assigned-job count; cancelling changes nothing.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 2, Date = "05.09.2009")]
        private void OnDeleteSelection(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult wr = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
            if ((wr == System.Windows.Forms.DialogResult.Yes) ||
                (wr == System.Windows.Forms.DialogResult.OK))
            {
                this.OnDeleteJobsFromSelectionClick(sender, e);
                this.scanningTemplate.DeleteAllJobsFromSelectedFields();
                this.CurrentAssignedJobs(this.scanningTemplate.TotalAssignedJobs);
            }
        }

        #endregion DELETEJOBSFROMSELECTION

        #region COUNTOFLOOPS_CLICK

        /// <summary>Set total run time after 'Set' button clicked </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "04.07.2009")]
        private void OnLoopCountClick(object sender, EventArgs e)
        {
            this.SetTotalRunTime();
        }

        #endregion COUNTOFLOOPS_CLICK

        #region PAGECHANGE

        /// <summary>Shows the page that was selected in the tab control</summary>
        /// <param name="sender">TabControlTabPageChangingTabControl The ifo which pages are visible</param>
        /// <param name="e">TabControlTabPageChangedEventArgs Some additional informations</param>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        private void OnTabPageChanged(object sender, TabControlEventArgs e)
        {
            // A null sender is ignored; otherwise it must be the tabs control, and its selected
            // tab is shown rather than the page carried in e.
            if (sender != null)
            {
                EvvaTra.TabsControl.TabsControl tbc = (EvvaTra.TabsControl.TabsControl)sender;
                TabPage currentlySelectedTab = tbc.SelectedTab;

                this.ShowPage(currentlySelectedTab);
            }
        }

        #endregion PAGECHANGE

        #region PAUSESTOPSTART

        [IsTested]
        [Author("John Doe", Version = 3, Date = "30.06.2010")]
        private void OnStartStopPause(object sender, EventArgs e)
        {
            EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;

            // Pause: the click hook runs first, then the controls and pause status follow the
            // button's resulting state, requesting a pause when on and clearing it when off.
            if (b == this.btnPause)
            {
                this.OnButtonPauseScanClick(b, e);
                this.EnableControlsIfPause(this.btnPause.ButtonOn);

                if (!this.btnPause.ButtonOn)
                {
                    this.SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState.ePauseNone);
                }

                if (this.btnPause.ButtonOn)
                {
                    this.SetPauseStatus(RenvaVel.Common.Enumerations.EPauseState.ePauseRequested);
                }
            }

            if (b == this.btnStop)
            {
                // Stop asks for confirmation, passing whether the button has focus; on Yes or OK
                // the design buttons are re-run through OnDesignMode and userSetSTOPCommand is
                // set, while cancelling changes nothing.
                System.Windows.Forms.DialogResult wr = this.ShowMessageBox(RenvaVel.Common.Enumerations.EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, b.Focused);
                if ((wr == System.Windows.Forms.DialogResult.Yes) ||
                    (wr == System.Windows.Forms.DialogResult.OK))
                {
                    this.OnButtonStopScanClick(b, e);

                    this.OnDesignMode(this.btnEnableRubberBand, e);
                    this.OnDesignMode(this.btnEnableAF, e);
                    this.OnDesignMode(this.btnEnableRubberBand, e);
                    this.OnDesignMode(this.btnEnableRubberBand2, e);

                    this.userSetSTOPCommand = true;
                }
            }

            if (b == this.btnStart)
            {
                // Check experiment settings.
                // Are all settings ok?
                bool result = this.scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);

                if (result)
                {
                    // Start resets the current scan field to all-zero indices, lets
                    // CheckScanningTemplateSaved act on the template by reference, and only then
                    // calls the start hook; a failed validation just turns Start back off.
                    this.scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);
                    CheckScanningTemplateSaved(ref this.scanningTemplate);
                    this.OnButtonStartScanClick(b, e);
                    this.OnDesignMode(this.btnEnableRubberBand, e);
                }
                else
                {
                    this.btnStart.ButtonOn = false;
                }
            }
        }

        #endregion PAUSESTOPSTART

        #region LOADSAVE

        /// <summary>Load, save, print, save image and choose the template / exp.-file for saving</summary>
        /// <param name="sender">Button The ifo, how was clicked?</param>
        /// <param name="e">EventArgs Some additional informations</param>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        private void OnLoadSaveClick(object sender, EventArgs e)
        {
            // Each pair of buttons, with and without the 2 suffix, routes to the same _Select
            // method so both toolbars behave alike. The click hook runs for every sender, also for
            // one that no branch matches.
            EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
            this.OnButtonLoadSavePrintClick(b, e);

            if (b == this.btnSaveScreenShot2)
                this.btnSaveScreenShot_Select(b);

            if (b == this.btnSaveScreenShot)
                this.btnSaveScreenShot_Select(b);

            if (b == this.btnPrintTemplate2)
                this.btnPrintTemplate_Select(b);

            if (b == this.btnPrintTemplate)
                this.btnPrintTemplate_Select(b);

            if (b == this.btnSaveTemplate)
                this.btnSaveTemplate_Select(b);

            if (b == this.btnLoadTemplate2)
                this.btnLoadTemplate_Select(b);

            if (b == this.btnLoadTemplate)
                this.btnLoadTemplate_Select(b);

            // Switch off designmode if in this mode...
            this.scanningTemplate.DrawRandomizedTestHeatMap = false;
            // Both randomized test maps are cleared after every button, including one that no
            // branch matched.
            this.scanningTemplate.DrawRandomizedTestFocusMap = false;
        }

        #endregion LOADSAVE

        #region ASSIGNSCANJOB

        /// <summary>To assign a selected job to all selected scan fields</summary>
        /// <param name="sender">BHSButton The info, which button was clicked</param>
        /// <param name="e">EventArgs Somewere additional info's</param>
        [IsTested]
        [Author("John Doe", Version = 3, Date = "24.06.2009")]
        private void OnAssignScanJob(object sender, System.EventArgs e)
        {
            // Nothing happens without a selected job. The count shown is read from the template
            // before the optional test assignment below.
            if (this.jobListBox.SelectedIndices.Count != 0)
            {
                OnButtonAssignScanJobClick(sender, e);
                this.CurrentAssignedJobs(this.scanningTemplate.TotalAssignedJobs);

                if (RenvaVel.Common.GlobalVariable.EnableAssignTestJobs)
                {
                    // Only with EnableAssignTestJobs: assigns the selected job's text and index
                    // together with a fixed path string; with several jobs selected, SelectedItem
                    // and SelectedIndex give the first selected entry.
                    this.scanningTemplate.AssignJobToSelectedFields("C\\Pattern.xyz", this.jobListBox.SelectedItem.ToString(), this.jobListBox.SelectedIndex);
                }
            }
        }

        #endregion ASSIGNSCANJOB

        #region SHOWFOCUSMAPINFORMATION

        /// <summary>
        /// Rebuilds or hides the focus-map heat map. Redraw is disabled while the properties change
        /// and enabled again before one Refresh, so the matrix is painted once; other handlers call
        /// this directly with any sender.
        /// </summary>
        private void OnShowFocusMap(object sender, EventArgs e)
        {
            this.scanningTemplate.EnableControlRedraw = false;

            if (this.chkShowFocusMap.Checked)
            {
                // The heat map is rebuilt from the fields' Z values each time, and the LUT bar
                // shows maximum and minimum Z with one decimal, so 12.34 becomes -- 12.3 µm.
                this.scanningTemplate.MakeHeatMapFromZValues();
                this.scanningTemplate.TextColorHeatMapDescription = Color.Black;
                this.scanningTemplate.LUTBarDescription = string.Format("Focus Map");
                this.scanningTemplate.LUTBarUpperText = string.Format("-- {0:#0.0} µm", this.scanningTemplate.MatrixGetMaximalZValue(true));
                this.scanningTemplate.LUTBarLowerText = string.Format("-- {0:#0.0} µm", this.scanningTemplate.MatrixGetMinimalZValue(true));

                this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
            }
            else
            {
                this.scanningTemplate.EnableHeatMap = false;
                this.scanningTemplate.EnableLUTBarInAgenda = false;
            }

            this.scanningTemplate.EnableControlRedraw = true;
            this.scanningTemplate.Refresh();
        }

        #endregion SHOWFOCUSMAPINFORMATION

        #region CONTROLLOAD

        /// <summary>Makes the initialisation for the control load event</summary>
        /// <param name="sender">Object That is the matrix control
        /// which triggert this control load event</param>
        /// <param name="e">EventArgs Is used for some information about this event</param>
        [IsTested]
        [Author("John Doe", Version = 5, Date = "19.08.2010")]
        private void OnControlLoad(object sender, EventArgs e)
        {
            // Message boxes are suppressed during initialisation and allowed again once the
            // toolbar buttons have been checked.
            this.CanDoMsgBox = false;

            // Set colors
            this.scanningTemplate.ColorDesign = EvvaTra.ScanningTemplate.ColorDesigns.eLightCL1;
            this.scanningTemplate.HeatMapLUT = EvvaTra.ScanningTemplate.BELVIREX.eRainbowA;
            this.scanningTemplate.DrawRandomizedTestHeatMap = false;
            this.scanningTemplate.DrawRandomizedTestFocusMap = false;
            this.scanningTemplate.LUTBarInHeight = 100;
            this.scanningTemplate.ApplicationType = EvvaTra.ScanningTemplate.EAPPLICATIONTYPE.eLWAScanning;
            this.scanningTemplate.ContextType = EvvaTra.ScanningTemplate.ECONTEXTTYPE.eAll;
            this.scanningTemplate.EnableContextMenu = true;
            this.scanningTemplate.ColorInActiveScanField = Color.Gray;

            // Well outline if selected parameters
            this.scanningTemplate.DrawWellOutlineIfSelected = true;
            this.scanningTemplate.ColorWellOutlineSelected = Color.Lime;

            // Turn off control re-drawing
            this.scanningTemplate.EnableControlRedraw = false;

            // Colors for fields that are processed by special modules
            this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = RenvaVel.Common.GlobalVariable.ColorForAutomaticWaterRefill;
            this.scanningTemplate.ColorScanFieldForIndividualAFField = RenvaVel.Common.GlobalVariable.ColorForIndividualAFField;
            this.scanningTemplate.ColorScanFieldForDriftCompensation = RenvaVel.Common.GlobalVariable.ColorForDriftCompensation;
            this.scanningTemplate.ColorScanFieldForTracking = RenvaVel.Common.GlobalVariable.ColorForForTrackingField;

            // Enable control re-drawing
            this.scanningTemplate.EnableControlRedraw = true;

            // Offset controls...
            this.numAFOffset.Enabled = false;
            // The offset controls start disabled with chkDzOffset unchecked, the same state
            // OnAFDZOffset sets for an unchecked box.
            this.chkDzOffset.Checked = false;
            this.btnSetImagePlane.Enabled = false;
            this.btnSetFocusPlane.Enabled = false;
            this.btnMoveToImagePlane.Enabled = false;
            this.btnMoveToFocusPlane.Enabled = false;
            this.btnWellPlate1536.Visible = false;

            this.CurrentAssignedJobs(this.scanningTemplate.TotalAssignedJobs);
            this.DisableButtonHandling = false;

            // Disable inactive features
            this.EnableTrackingControls(false);

            // Check toolbar buttons
            this.CheckWhatCanTheApplicationDo();
            this.CanDoMsgBox = true;

            // Adjust position of 'countOfLoopsPanels'
            this.countOfLoopsPanel.Parent = this.experimentPanel2;
            // Same continuous-mode rule as the Set All Z Zero branch in OnManualZAdjustment.
            this.btnSetAllZZero.Enabled = (this.scanningTemplate.ZUseModus != EvvaTra.ScanningTemplate.EZUSEMODE.__Continous);

            // Set HelpFileName
            this.HelpFileName = GlobalVariable.HelpFileLocation;

            // Set current stage position to start position
            this.SetCurrentStagePositionToStartPosition();

            // Load Mikroskop specific data
            this.LoadIndividualSystemData();

            // Evaluate if selected item is in the selected items list and enable/disable item
            this.CheckSelectedItemsInListbox();

            // Initialize live job process every time the control is created.
            this.chkShowLiveJob.Checked = true;
            // The live-job box is checked and its handler is then called directly, so the job
            // helper runs during load.
            this.OnSelectLiveJob(this.chkShowLiveJob, new EventArgs());
        }

        #endregion CONTROLLOAD

        #region DESIGNMODE

        /// <summary>Handle the button click events</summary>
        /// <param name="sender">Button The info, which button was clicked</param>
        /// <param name="e">EventArgs Somewere additional info's</param>
        [IsTested]
        [Author("John Doe", Version = 3, Date = "31.05.2009")]
        private void OnDesignMode(object sender, EventArgs e)
        {
            // Keeps twin buttons in step: the sender's _Select method runs, then the other button
            // of the pair copies the sender's ButtonOn state. Other handlers set ButtonOn and call
            // this method with the button as sender to apply that state. The cast throws for
            // non-EvvaTra senders.
            EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
            this.OnButtonDesignModeClick(b, e);

            // Button Flip text (delivering both buttons as sender)...
            if (b == this.btnEnableRubberBand2)
            {
                this.btnEnableRubberBand_Select(b);
                this.btnEnableRubberBand.ButtonOn = this.btnEnableRubberBand2.ButtonOn;
            }

            if (b == this.btnEnableRubberBand)
            {
                this.btnEnableRubberBand_Select(b);
                this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand.ButtonOn;
            }

            // Button Flip text (delivering both buttons as sender)...
            if (b == this.btnFlipWellText2)
            {
                this.btnFlipWellText_Select(b);
                this.btnFlipWellText.ButtonOn = this.btnFlipWellText2.ButtonOn;
            }

            if (b == this.btnFlipWellText)
            {
                this.btnFlipWellText_Select(b);
                this.btnFlipWellText2.ButtonOn = this.btnFlipWellText.ButtonOn;
            }

            // Button draw style (delivering both buttons as sender)...
            if (b == this.btnDrawStyle2)
            {
                this.btnDrawStyle_Select(b);
                this.btnDrawStyle.ButtonOn = this.btnDrawStyle2.ButtonOn;
                // Changing the draw style switches both autofocus buttons off without running
                // btnEnableAF_Select, and re-enables the heat map and LUT bar if the focus-map box
                // is checked.
                this.btnEnableAF.ButtonOn = this.btnEnableAF2.ButtonOn = false;

                if (this.chkShowFocusMap.Checked)
                {
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }
            }

            if (b == this.btnDrawStyle)
            {
                this.btnDrawStyle_Select(b);
                this.btnDrawStyle2.ButtonOn = this.btnDrawStyle.ButtonOn;
                this.btnEnableAF.ButtonOn = this.btnEnableAF2.ButtonOn = false;

                if (this.chkShowFocusMap.Checked)
                {
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }
            }

            // Enable / Disable AF...
            if (b == this.btnEnableAF2)
            {
                this.btnEnableAF_Select(b);
                this.btnEnableAF.ButtonOn = this.btnEnableAF2.ButtonOn;

                // Toggling autofocus re-enables the heat map and LUT bar when the focus map is
                // shown; nothing is disabled when it is not.
                if (this.chkShowFocusMap.Checked)
                {
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }
            }

            if (b == this.btnEnableAF)
            {
                this.btnEnableAF_Select(b);
                this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn;

                if (this.chkShowFocusMap.Checked)
                {
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }
            }
        }

        #endregion DESIGNMODE

        #region AUTOFOCUSDZOFFSET

        private void OnAFDZOffset(object sender, EventArgs e)
        {
            // One checkbox drives the template's DZ offset and the five offset controls, which are
            // usable only while it is checked.
            this.scanningTemplate.EnableAutoFocusDZOffset = this.chkDzOffset.Checked;

            this.btnSetImagePlane.Enabled = this.chkDzOffset.Checked;
            this.btnSetFocusPlane.Enabled = this.chkDzOffset.Checked;
            this.numAFOffset.Enabled = this.chkDzOffset.Checked;
            this.btnMoveToImagePlane.Enabled = this.chkDzOffset.Checked;
            this.btnMoveToFocusPlane.Enabled = this.chkDzOffset.Checked;
        }

        #endregion AUTOFOCUSDZOFFSET

        #region LIVESCAN

        /// <summary>Process one or more Z/T/Mosaic ScanJobs and stops then</summary>
        /// <param name="sender">Button The ifo, how was clicked?</param>
        /// <param name="e">EventArgs Some additional informations</param>
        [IsTested]
        [Author("John Doe", Version = 2, Date = "31.05.2009")]
        private void OnBtnLive(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button b = (EvvaTra.Button.Button)sender;
            // The click hook always gets btnLive, whichever live button was pressed; the other
            // button then copies the sender's state.
            this.OnButtonLiveScanClick(this.btnLive, e); // Button1

            if (b == this.btnLive2)
            {
                this.btnLive.ButtonOn = this.btnLive2.ButtonOn;
            }

            if (b == this.btnLive)
            {
                this.btnLive2.ButtonOn = this.btnLive.ButtonOn;
            }
        }

        #endregion LIVESCAN

        #region HELPBUTTON

        [IsTested]
        [Author("John Doe", Version = 3, Date = "07.08.2009")]
        private void OnBtnHelp(object sender, System.EventArgs e)
        {
            // Opens help; the help file location is set from GlobalVariable in OnControlLoad.
            this.ShowHelp();
        }

        #endregion HELPBUTTON

        #region SETPUMP

        private void OnSetPump(object sender, EventArgs e)
        {
            // Showing pump fields, enabling the pump and enabling the pump controls all follow the
            // one checkbox.
            this.scanningTemplate.ShowPumpFields = this.chkPumpEnabled.Checked;
            this.scanningTemplate.EnablePump = this.chkPumpEnabled.Checked;
            this.EnablePumpControls(this.chkPumpEnabled.Checked);
        }

        #endregion SETPUMP

        #region SETCAM

        private void OnSetCAM(object sender, EventArgs e)
        {
            // Only the template flag follows the CAM checkbox; no controls are enabled or disabled
            // here.
            this.scanningTemplate.EnableCAM = this.chkCAMEnabled.Checked;
        }

        #endregion SETCAM

        #region KEYHANDLING

        /// <summary>
        /// Key events on the tabs control are forwarded unchanged to the matrix, so keyboard
        /// handling happens in the template.
        /// </summary>
        private void OnTabsControlKeyPress(object sender, KeyPressEventArgs e)
        {
            this.scanningTemplate.PassKeyPressEvent(e);
        }

        private void OnTabsControlKeyDown(object sender, KeyEventArgs e)
        {
            this.scanningTemplate.PassKeyDownEvent(e);
        }

        private void OnTabsControlKeyUp(object sender, KeyEventArgs e)
        {
            this.scanningTemplate.PassKeyUpEvent(e);
        }

        #endregion KEYHANDLING

        #region OBJECTS

        /// <summary>
        /// Each tracking option checkbox is copied straight into the template flag of the same
        /// meaning.
        /// </summary>
        private void OnTrackRemoveBoundaryObjects(object sender, EventArgs e)
        {
            this.scanningTemplate.EnableTrackRemoveBoundaryObjects = this.chkTrackRemoveBoundaryObjects.Checked;
        }

        #endregion OBJECTS

        #region SMALLOBJECTS

        private void OnTrackRemoveSmallObjects(object sender, EventArgs e)
        {
            this.scanningTemplate.EnableTrackRemoveSmallObjects = this.chkTrackRemoveSmallObjects.Checked;
        }

        #endregion SMALLOBJECTS

        #region BTNSETTRACKINGPOINT

        /// <summary>
        /// Tracking counterpart of OnBtnIndividualAFPoint: toggles the blinking field's tracking
        /// flag with the same one-based to zero-based conversion and slide clamp, or assigns
        /// tracking to the rubber-band selection; exceptions from the template go to the console.
        /// </summary>
        private void OnBtnSetTrackPoint(object sender, EventArgs e)
        {
            this.OnButtonSetTrackingPointClick(sender, e);
            try
            {
                if (!this.scanningTemplate.EnableRubberBand)
                {
                    bool track = this.scanningTemplate.BlinkerField.IsTrackingField;
                    Int32 iSlide = this.scanningTemplate.BlinkerField.SlideNo - 1;
                    Int32 x = this.scanningTemplate.BlinkerField.FieldX - 1;
                    Int32 y = this.scanningTemplate.BlinkerField.FieldY - 1;
                    Int32 wx = this.scanningTemplate.BlinkerField.WellX - 1;
                    Int32 wy = this.scanningTemplate.BlinkerField.WellY - 1;

                    if (iSlide < 0)
                    {
                        iSlide = 0;
                    }

                    this.scanningTemplate.SetTrackingToField(iSlide, wx, wy, x, y, !track);
                }
                else
                {
                    this.scanningTemplate.AssignTrackingToSelectedFields();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        #endregion BTNSETTRACKINGPOINT

        #region TRACK

        /// <summary>
        /// Tracking visibility, the tracking flag and the tracking controls all follow the
        /// checkbox; OnControlLoad starts with the controls disabled.
        /// </summary>
        private void OnTracking(object sender, EventArgs e)
        {
            this.scanningTemplate.ShowTrackingFields = this.chkEnableTracking.Checked;
            this.scanningTemplate.EnableTracking = this.chkEnableTracking.Checked;
            this.EnableTrackingControls(this.chkEnableTracking.Checked);
        }

        #endregion TRACK

        #region SELECTLIVEJOB

        /// <summary>
        /// Checking the live-job box and selecting a job both end in MatrixHelper.OnJobSelected,
        /// which receives references to the template and the related controls.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 2, Date = "10.08.2010")]
        private void OnSelectLiveJob(object sender, EventArgs e)
        {
            RenvaVel.Common.MatrixHelper.OnJobSelected(ref this.scanningTemplate, ref this.jobListBox, ref this.chkShowLiveJob, ref this.btnTestAutoFocus, ref this.comboBoxAFJob, ref this.numAFScanRange);
        }

        #endregion SELECTLIVEJOB

        #region SELECTJOB

        [IsTested]
        [Author("John Doe", Version = 2, Date = "10.08.2010")]
        private void OnJobSelected(object sender, EventArgs e)
        {
            RenvaVel.Common.MatrixHelper.OnJobSelected(ref this.scanningTemplate, ref this.jobListBox, ref this.chkShowLiveJob, ref this.btnTestAutoFocus, ref this.comboBoxAFJob, ref this.numAFScanRange);
        }

        #endregion SELECTJOB

        #region TIMER

        /// <summary>
        /// Disables the timer on its first tick, so each start of the timer yields a single tick.
        /// </summary>
        [IsTested]
        [Author("John Doe", Version = 1, Date = "20.08.2010")]
        private void OnTimer(object sender, EventArgs e)
        {
            timer.Enabled = false;
        }
        #endregion TIMER
    }

    #endregion MATRIX APPLICATION 2
}
