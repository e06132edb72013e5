/*
 * Handles the MatrixApplication4 button, checkbox, tab and key events and turns them into calls on
 * the shared scanningTemplate control and on the paired *_Select and On...Click handlers. Most
 * handlers cast sender to an EvvaTra button and then test it against each known button in a row of
 * independent if blocks, so a button that matches several blocks runs all of them in order.
 * Confirmation dialogs and ValidateAllExperimentSettingsForStart gate the actions that change data
 * or start a scan; on refusal the pressed button is switched back off. Shared fields such as
 * CanDoMsgBox, isLoading, autoStartAfterAFFlagSet, currentFocusPlaneInMeter and
 * currentImagePlaneInMeter carry state from one handler to the next. OnControlLoad runs the
 * initial setup, including a first plate selection through OnWellPlateSelect.
 */
using Enumerations = RenvaVel.Common.Enumerations;
namespace RenvaVel.MatrixApp4
{
    using System;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using RenvaVel.Common;
    using global::EvvaTra.TabsControl;
    using global::EvvaTra.Button;
    using global::EvvaTra.ScanningTemplate;

    /// <description>
    /// Ereignisse in dieser Control Library:
    /// 
    /// RenvaVel.MatrixApp4.MatrixApplication4
    /// 
    ///  private void OnManualZAdjustment(object sender, EventArgs e)
	///  private void OnDesignMode(object sender, System.EventArgs e)
	///  private void OnControlLoad(object sender, System.EventArgs e)
	///  private void OnAFDZOffset(object sender, EventArgs e)
	///  private void OnAutoStartAfterAF(object sender, EventArgs e)
	///  private void OnShowFocusMap(object sender, EventArgs e)
	///  private void OnSetTrigger(object sender, EventArgs e)
	///  private void OnLoadSaveClick(object sender, System.EventArgs e)
	///  private void OnStartStopPause(object sender, System.EventArgs e)
	///  private void OnWellPlateSelect(object sender, System.EventArgs e)
	///  private void OnAssignScanJob(object sender, EventArgs e)
	///  private void OnEditScanPointList(object sender, System.EventArgs e)
	///  private void OnDeleteSelection(object sender, System.EventArgs e)
	///  private void OnTabPageChanged ( object sender, TabControlEventArgs e)
	///  private void OnFocusMapPattern(object sender, System.EventArgs e)
	///  private void OnButtonCreateFocusMap(object sender, EventArgs e)
	///  private void OnBtnIndividualAFPoint(object sender, System.EventArgs e)
	///  private void OnBtnDriftCompensation(object sender, EventArgs e)
	///  private void OnBtnSetPumpPoint(object sender, System.EventArgs e)
	///  private void OnLoopCountClick(object sender, System.EventArgs e)
	///  private void OnLoopCountKeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
    /// 
    /// </description>
    public partial class MatrixApplication4
    {
        /// <summary>
        /// Handles the manual Z buttons. It converts the numeric boxes from microns to meters with
        /// MicronsToMeter and writes the result into the template's scan fields, or moves the stage
        /// in Z. The blocks are independent ifs, so btnSetZCurrentToAll runs both block 3 and block
        /// 5. Block 5 relies on currentImagePlaneInMeter, which only block 6 sets, so the offset it
        /// computes depends on which of the two plane buttons was pressed last.
        /// </summary>
        [Author("Max Muster", Version=6, Date="25.03.2011")]
        [IsTested()]          
        private void OnManualZAdjustment(object sender, System.EventArgs e)
        {
            // The cast throws InvalidCastException if the sender is not an EvvaTra button, so this
            // handler can only be wired to those buttons.
            EvvaTra.Button.Button thisButton = (EvvaTra.Button.Button) sender;
            
            #region 1. Learn ZCurrent -> ZField (btnLearnCurrentXYZ is sender)
				
                if (thisButton == btnLearnCurrentXYZ)
                {
                    // The common click handler runs first. After it, X, Y and Z from the three
                    // position boxes are converted to meters and stored on the current scan field.
                    OnLearnCurrentXYZClick(thisButton, e);
                    this.scanningTemplate.MatrixSetXYZValueToCurrentScanField(((double) this.numCurrentXPos.Value) * MicronsToMeter, ((double) this.numCurrentYPos.Value) * MicronsToMeter, ((double) this.numCurrentZPos.Value) * MicronsToMeter);
                }
            #endregion
            #region 2. All Z = 0
                if (thisButton == btnSetAllZZero)
                {
                    // In fixed-Z mode the reset to zero is skipped without any message.
                    // OnControlLoad also disables this button in that mode.
                    if (scanningTemplate.ZUseModus != EZUSEMODE.bt_ModusZFix)
                    {
                        OnButtonSetAllZZeroClick(thisButton, e);
                        this.scanningTemplate.MatrixSetZPositionForAllFields(0.0);
                    }
                }
            #endregion
            #region 3. Set ALL to ZCURR
                if (thisButton == btnSetZCurrentToAll)
                {
                    OnButtonSetZCurrentToAll(thisButton, e);
                    // The current Z box is in microns. Scaling by MicronsToMeter gives the meter
                    // value that the MatrixSet... calls take.
                    double z =  ((double)numCurrentZPos.Value) * MicronsToMeter;
                    this.scanningTemplate.MatrixSetZPositionForAllFields(z);
                }
            #endregion
            #region 4. Set well to ZCURR
                if (thisButton == btnSetZCurrentToWell)
                {
                    OnButtonSetZCurrentToWell(thisButton, e);
                    double z =  ((double)numCurrentZPos.Value) * MicronsToMeter;
                    // The well coordinates of the blinking field are passed unchanged here. The
                    // drift, AF and pump handlers subtract 1 from them first.
                    int x = scanningTemplate.BlinkerField.WellX;
                    int y = scanningTemplate.BlinkerField.WellY;

                    scanningTemplate.MatrixSetZPositionForAllFieldsInWell(x, y, z);
                }
            #endregion
            #region 5. Focus Plane -> ZCurrent (btnSetFocusPlane, btnSetZCurrentToAll)
                // Also reached by btnSetZCurrentToAll right after block 3, so for that button all
                // fields are set to the same Z a second time and the AF offset is recalculated as
                // well.
                if (thisButton == btnSetFocusPlane || thisButton == btnSetZCurrentToAll)
                {
                    OnButtonSetZCurrentToAll(thisButton, e);
                    double z =  ((double)numCurrentZPos.Value) * MicronsToMeter;
                    double image = z;
                                    
                    // When the offset box reads 0, image is left equal to z, so delta is 0 and the
                    // box stays 0. Otherwise the image plane last learned in block 6 is kept and
                    // only the focus plane moves.
                    if (numAFOffset.Value != 0)
                    {
                        image = currentImagePlaneInMeter;
                    }

                    this.scanningTemplate.MatrixSetZPositionForAllFields(z);
                    currentFocusPlaneInMeter = z;

                    double delta = image - z;
                    double dDzToMicrons = delta * MeterToMicrons;
                    this.numAFOffset.Value = (decimal) ((double) dDzToMicrons);
                }
            #endregion
            #region 6. Image Plane -> ZCurrent (btnSetImagePlane)
                if (thisButton == btnSetImagePlane)
                {
                    // The blinking field's Z is taken as the focus plane. The offset is the
                    // current Z minus that value, and the current Z is saved as the image plane
                    // that block 5 reads.
                    double zFocus = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
                    double curr =   ((double)numCurrentZPos.Value) * MicronsToMeter;
                    double z = curr - zFocus;
                    
                    double dDzToMicrons = z * MeterToMicrons;
                    this.numAFOffset.Value = (decimal) ((double) dDzToMicrons);
                    currentImagePlaneInMeter = curr;
                }
            #endregion
            #region 7. Move to focus plane and to image plane
                if (thisButton == btnMoveToFocusPlane)
                {
                    // Moves to the blinking field's stored Z. The monitor text and the Z box are
                    // both updated so they agree with the new stage position.
                    double z =  (double) scanningTemplate.BlinkerField.FieldZCoordinate;
                    scanningTemplate.MoveToZ(z);

                    monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", z * MeterToMicrons);
                    numCurrentZPos.Value = (decimal) ((z * MeterToMicrons));
                                       
                }
                if (thisButton == btnMoveToImagePlane)
                {
                    double z = (double) scanningTemplate.BlinkerField.FieldZCoordinate;
                    // The image plane is the field Z plus the offset box converted to meters. With
                    // an offset of 0 this button moves to the same Z as btnMoveToFocusPlane.
                    double delta = ((double) numAFOffset.Value) * MicronsToMeter;
                    double image = z + delta;
                    
                    scanningTemplate.MoveToZ(image);

                    monitor.ValueCurrentZPosition = string.Format("{0:#0.0} µm", image * MeterToMicrons);
                    numCurrentZPos.Value = (decimal) ((image * MeterToMicrons));
                }
            #endregion

                // Redraws the heat map after any of the Z changes above, but only if the focus map
                // is being shown. The null sender is not read by OnShowFocusMap.
                if (chkShowFocusMap.Checked)
                {
                    OnShowFocusMap(null, e);
                }
        }

        /// <summary>
        /// The auto-start checkbox state is read in OnButtonCreateFocusMap, where it is copied into
        /// autoStartAfterAFFlagSet.
        /// </summary>
        private void OnAutoStartAfterAF(object sender, System.EventArgs e)
        {
            // nothing to do here
        }

        /// <summary>
        /// Toggles drift compensation. Without a rubber-band selection it flips the flag of the
        /// blinking field alone, which is addressed by 1-based slide, well and field numbers
        /// shifted to 0-based. With a selection it applies drift compensation to all selected
        /// fields. Exceptions are written to the console and also reported through
        /// OnLogDetailsEvent with a stack trace that includes file information.
        /// </summary>
        [Author("Max Muster", Version=1, Date="24.05.2009")]
        [IsTested()]
        private void OnBtnDriftCompensation(object sender, System.EventArgs e)
        {
            OnButtonDriftCompensationClick(sender, e);

            try
            {
                if (! scanningTemplate.EnableRubberBand)
                {
                    bool isDriftCompensation = scanningTemplate.BlinkerField.IsDriftCompensationField;
                    // Only the slide index is clamped. A SlideNo of 0 becomes −1 and then 0, while
                    // field and well indices are passed as they are after the shift.
                    int slideNo =          scanningTemplate.BlinkerField.SlideNo - 1;
                    int fX =               scanningTemplate.BlinkerField.FieldX - 1;
                    int fY =               scanningTemplate.BlinkerField.FieldY - 1;
                    int wX =               scanningTemplate.BlinkerField.WellX - 1;
                    int wY =               scanningTemplate.BlinkerField.WellY - 1;
                    if (slideNo < 0)
                    {
                        slideNo = 0;
                    }

                    // Passing the inverse of the current flag makes each press switch the field
                    // between on and off.
                    scanningTemplate.SetDriftCompensationToField(slideNo, wX, wY, fX, fY, ! isDriftCompensation);
                }
                else
                {
                    scanningTemplate.AssignDriftCompensationToSelectedFields();
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "", ex, new StackTrace(0, true));
            }
        }
 
        /// <summary>
        /// Same shape as OnBtnDriftCompensation, but for the individual autofocus flag. Here
        /// exceptions are only written to the console and are not passed to OnLogDetailsEvent.
        /// </summary>
        [Author("Max Muster", Version=1, Date="25.08.2009")]
        [IsTested()]
        private void OnBtnIndividualAFPoint(object sender, System.EventArgs e)
        {
            OnBtnIndividualAFPointClick(sender, e);

            try
            {
                if (! scanningTemplate.EnableRubberBand)   //SetIndividualAFToField
                {
                    bool isIndividualAF = scanningTemplate.BlinkerField.IsIndividualAutofocusScanField;
                    int slideNo =          scanningTemplate.BlinkerField.SlideNo - 1;
                    int fX =               scanningTemplate.BlinkerField.FieldX - 1;
                    int fY =               scanningTemplate.BlinkerField.FieldY - 1;
                    int wX =               scanningTemplate.BlinkerField.WellX - 1;
                    int wY =               scanningTemplate.BlinkerField.WellY - 1;
                    if (slideNo < 0)
                    {
                        slideNo = 0;
                    }
                    
                     // The toggle value is taken from IsIndividualAutofocusScanField.
                     scanningTemplate.SetIndividualAFToField(slideNo, wX, wY, fX, fY, ! isIndividualAF);                      
                }
                else
                {
                        scanningTemplate.AssignIndividualAFToSelectedFields();
                }                                   
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }                
        }

        /// <summary>
        /// Toggles the pump flag of the blinking field, or applies pump data to all selected fields
        /// when rubber-band selection is on. The index shift and slide clamping are the same as in
        /// the drift handler.
        /// </summary>
        [Author("Max Muster", Version=1, Date="25.08.2009")]
        [IsTested()]
        private void OnBtnSetPumpPoint(object sender, System.EventArgs e)
        {
            OnBtnIndividualAFPointClick(sender, e);

            try
            {
                if (! scanningTemplate.EnableRubberBand)
                {
                    bool isPump = scanningTemplate.BlinkerField.IsPumpScanField;
                    int slideNo =          scanningTemplate.BlinkerField.SlideNo - 1;
                    int fX =               scanningTemplate.BlinkerField.FieldX - 1;
                    int fY =               scanningTemplate.BlinkerField.FieldY - 1;
                    int wX =               scanningTemplate.BlinkerField.WellX - 1;
                    int wY =               scanningTemplate.BlinkerField.WellY - 1;
                    if (slideNo < 0)
                    {
                        slideNo = 0;
                    }

                    // As in the AF handler, the pump toggle is the inverse of the
                    // field's pump flag.
                    scanningTemplate.SetPumpToField(slideNo, wX, wY, fX, fY, ! isPump);
                }
                else
                {
                    scanningTemplate.AssignPumpDataToSelectedFields();
                }
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        /// <summary>
        /// Makes the five autofocus pattern buttons behave as one radio group: all are switched
        /// off, then the pressed one on. The template's AutoFocusPattern then follows that button.
        /// </summary>
        private void OnFocusMapPattern(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button thisButton = (EvvaTra.Button.Button) sender;
            OnButtonFocusMapPatternClick(thisButton, e);

            btnStandardAFScanFieldPattern.ButtonOn    =
            btnCornerPointAFScanFieldPattern.ButtonOn =
            btnStandardAFWellPattern.ButtonOn         =
            btnCornerPointAFWellPattern.ButtonOn      =
            btnIndividualAFScanFieldPattern.ButtonOn  = false;

            // This runs for any sender. A button outside the group is switched on, but the pattern
            // is left unchanged.
            thisButton.ButtonOn = true;

            if (thisButton == btnStandardAFScanFieldPattern)
            {
                scanningTemplate.AutoFocusPattern           = AutoFocusPatternMethod.afpStandardScanField;
                // Only the two standard patterns take their interval from numAFPointDesity. The
                // corner-point patterns leave the previous interval in place.
                scanningTemplate.AutoFocusScanFieldInterval = (int) numAFPointDesity.Value;
                EnableIndividualAFPoints(true);
            }
            if (thisButton == btnCornerPointAFScanFieldPattern)
            {
                scanningTemplate.AutoFocusPattern           = AutoFocusPatternMethod.afpCornerPointScanField;
                EnableIndividualAFPoints(true);
            }
            if (thisButton == btnStandardAFWellPattern)
            {
                scanningTemplate.AutoFocusPattern           = AutoFocusPatternMethod.afpStandardWell;
                scanningTemplate.AutoFocusScanFieldInterval = (int) numAFPointDesity.Value;
                EnableIndividualAFPoints(true);
            }
            if (thisButton == btnCornerPointAFWellPattern)
            {
                scanningTemplate.AutoFocusPattern           = AutoFocusPatternMethod.afpCornerPointWell;
                EnableIndividualAFPoints(true);
            }
            if (thisButton == btnIndividualAFScanFieldPattern)
            {
                scanningTemplate.AutoFocusPattern           = AutoFocusPatternMethod.afpIndividualScanField;
                // Individual AF points can only be edited when the individual scan-field pattern
                // is not selected.
                EnableIndividualAFPoints(false);
            }
        }

        /// <summary>
        /// Starts or ends focus-map creation, depending on the state btnCreateFocusMap holds when
        /// this runs. The auto-start flag is cleared first, so it stays set only after a start that
        /// passes validation.
        /// </summary>
        [Author("Max Muster", Version=2, Date="31.05.2009")]
        [IsTested()]
        private void OnButtonCreateFocusMap(object sender, EventArgs e)
        {
            autoStartAfterAFFlagSet = false;

            if (! btnCreateFocusMap.ButtonOn)
			{  
                // The AF and rubber-band buttons are set off and then passed through OnDesignMode.
                // That way their _Select handlers run and the twin buttons are mirrored, which
                // setting ButtonOn alone does not do.
                btnEnableAF.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                btnEnableRubberBand2.ButtonOn = false;
                this.OnDesignMode(btnEnableAF, e);
                this.OnDesignMode(btnEnableRubberBand, e);
                this.OnDesignMode(btnEnableRubberBand2, e);
                OnButtonCreateFocusMapClick(sender, e);
                return;  
			}
			else
			{
                // If validation fails, the button is set back off and OnButtonCreateFocusMapClick
                // is not called, so nothing is created.
                bool isOk = scanningTemplate.ValidateAllExperimentSettingsForStart(GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);
                if (isOk)
                {
                    autoStartAfterAFFlagSet = chkAutoStartAfterAF.Checked;
                    // Clearing the checkbox and then calling OnShowFocusMap turns the heat map and
                    // LUT bar off before creation begins.
                    chkShowFocusMap.Checked = false;
                    this.OnShowFocusMap(sender, e);

                    btnEnableAF.ButtonOn = true;
                    btnEnableRubberBand.ButtonOn = true;
                    btnEnableRubberBand2.ButtonOn = true;
                    this.OnDesignMode(btnEnableAF, e);
                    this.OnDesignMode(btnEnableRubberBand, e);
                    this.OnDesignMode(btnEnableRubberBand2, e);

                    OnButtonCreateFocusMapClick(sender, e);
                       
                    return;
                }
                else
                {
                    btnCreateFocusMap.ButtonOn = false;
                    return;
                }
			}
        }

        /// <summary>
        /// Edits the mark-and-find position list and sends its entries to the scan matrix. Each
        /// action first asks through a scanningTemplate message box and goes ahead only on Yes.
        /// CheckClippingCapability runs at the end for every button and every answer.
        /// </summary>
        [Author("Max Muster", Version=1, Date="26.08.2009")]
        [IsTested()]
        private void OnEditScanPointList(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button thisButton = (EvvaTra.Button.Button) sender;
            DialogResult   result     = DialogResult.No;

            if (thisButton == btnDeleteAllPositionsInList) 
            {
                result = scanningTemplate.MsgBoxMarkAndFindDeletePositionList();
                if (result == DialogResult.Yes)
                {
                    listOfScanPoints.Items.Clear();
                }
            }

            if (thisButton == btnDeletePositionInList)
            {
                result = scanningTemplate.MsgBoxMarkAndFindDeletePositionList();
                if (result == DialogResult.Yes)
                {
                    // Items are removed from the last index down, so removing one does not shift
                    // the items still to be checked.
                    for (int i = listOfScanPoints.Items.Count - 1 ; i >= 0 ; i--)
                    {
                        if (listOfScanPoints.Items[i].Selected)
                        {
                            listOfScanPoints.Items[i].Remove();
                        }
                    }

                    // Renumbers the remaining items from 0. For example, items 0, 1, 2, 3 with
                    // item 1 removed are relabelled 0, 1, 2.
                    for (int i = 0 ; i < listOfScanPoints.Items.Count ; i++)
                    {
                        listOfScanPoints.Items[i].Text = i.ToString();
                    }
                }               
            }

            if (thisButton == btnAssignAllSelectedPositions)
            { 
                // The checkbox decides the target: unchecked sends the selected positions to the
                // matrix, checked sends them to all wells through AddListDataToAllWells.
                if (!(chkAssignToAllWells.Checked))
                {   
                    result = scanningTemplate.MsgBoxMarkAndFindTransferPositionsToMatrix();
                    if (result == DialogResult.Yes)
                    {
                        AssignSelectedScanPositions();
                    }
                }
                else
                {   
                    result = scanningTemplate.MsgBoxMarkAndFindTransferPositionsToAllWells();
                    if (result == DialogResult.Yes)
                    {
                        AddListDataToAllWells();
                    }
                }
            }

            if (thisButton == btnAssignAllPositions) 
            {
                //select all, assign selected, unselect all
                if (! (chkAssignToAllWells.Checked))
                {
                    result = scanningTemplate.MsgBoxMarkAndFindTransferPositionsToMatrix();
                    if (result == DialogResult.Yes)
                    {
                        // The whole list is selected for the transfer and then deselected. After
                        // this action no item stays selected, even one that was selected before.
                        SelectAllListItems(true);
                        AssignSelectedScanPositions();                        
                        SelectAllListItems(false);
                    }
                }
                else
                {
                    result = scanningTemplate.MsgBoxMarkAndFindTransferPositionsToAllWells();
                    if (result == DialogResult.Yes)
                    {
                        SelectAllListItems(true);
                        AddListDataToAllWells(); 
                        SelectAllListItems(false);
                    }                   
                }
            }

            if (thisButton == btnAssignOnlyRandomizedPositions)
            {
                // Randomized positions always go to all wells, whatever the state of
                // chkAssignToAllWells.
                result = scanningTemplate.MsgBoxMarkAndFindTransferPositionsToAllWells();
                if (result == DialogResult.Yes)
                {
                    AddRandomizedDataToAllWells();
                }
            }

            this.CheckClippingCapability();
        }

        /// <summary>
        /// Recomputes the total run time only when the key is character 13, carriage return. Other
        /// keys are left to the default handling.
        /// </summary>
        [Author("Max Muster", Version=1, Date="04.07.2009")]
        [IsTested()]
        private void OnLoopCountKeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (e.KeyChar == 13)
			{
				SetTotalRunTime();
			}
		}

        /// <summary>
        /// Shows the newly selected tab page. The sender is cast through TabsControl to TabControl,
        /// and a null sender is ignored.
        /// </summary>
        [Author("Max Muster", Version=1, Date="23.05.2009")]
        [IsTested()]
        private void OnTabPageChanged ( object sender, TabControlEventArgs e)
		{
			if (sender != null) 
			{
				TabControl      tc = (TabControl) (TabsControl) sender;
				TabPage         t  = (TabPage) tc.SelectedTab;
                ShowPage(t);
			}
		}

        /// <summary>
        /// Drives the pause, start and stop buttons of a scan. Start needs validation to pass, and
        /// stop needs the user to confirm it.
        /// </summary>
        [Author("Max Muster", Version=3, Date="30.06.2010")]
        [IsTested()]        
        private void OnStartStopPause(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button thisButton = (EvvaTra.Button.Button) sender;
            #region PAUSE
            {
                if (thisButton == btnPause)
                {
                    OnButtonPauseScanClick(thisButton, e);
                    // The pause state follows the button: on requests a pause with
                    // ePauseRequested, off clears it with ePauseNone. Controls are enabled or
                    // disabled before the state is set.
                    EnableControlsIfPause(btnPause.ButtonOn);
                    if (! btnPause.ButtonOn)
                    {
                        SetPauseStatus(Enumerations.EPauseState.ePauseNone);
                    }
                    
                    if (btnPause.ButtonOn)
                    {
                        SetPauseStatus(Enumerations.EPauseState.ePauseRequested);
                    }
                }
            }
            #endregion
            #region START
            {
                if (thisButton == btnStart)
                {
                
                    bool isOk = scanningTemplate.ValidateAllExperimentSettingsForStart( GlobalVariable.ValidateAllExperimentSettings, GlobalVariable.SimulateRange);
                    if (isOk)
                    {
                        // Resets the current scan field to index 0 in every coordinate before the
                        // start. CheckScanningTemplateSaved takes the template by ref, so it may
                        // replace the reference before the scan starts.
                        scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                        CheckScanningTemplateSaved(ref scanningTemplate);
                        OnButtonStartScanClick(thisButton, e);
                        // Passes the rubber-band button through OnDesignMode so its _Select
                        // handler runs and its twin is mirrored when the scan starts.
                        OnDesignMode(btnEnableRubberBand, e);
                    }
                    else
                    {
                        btnStart.ButtonOn = false;
                    }
                }
            }
            #endregion
            #region STOP
            {
                if (thisButton == btnStop )
                {   
                    // Either Yes or OK counts as confirmation. The button's focus state is passed
                    // on to ShowMessageBox.
                    DialogResult answer = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForStopTheScanProcess, (thisButton.Focused));
                    
                    if ((answer == DialogResult.Yes) || (answer == DialogResult.OK))
                    {
                        OnButtonStopScanClick(thisButton, e);
                        OnDesignMode(btnEnableRubberBand, e);
                        OnDesignMode(btnEnableAF, e);
                        OnDesignMode(btnEnableRubberBand, e);
                        OnDesignMode(btnEnableRubberBand2, e);
                        // Set only after a confirmed stop, to mark that the user ended the scan.
                        userSetSTOPCommand = true;
                    }
                }
            }
            #endregion          
        }

        /// <summary>
        /// Runs the shared load/save/print click handler, then sends the button to its action. Each
        /// pair of twin buttons maps to the same _Select method.
        /// </summary>
        [RenvaVel.Common.Author("Max Muster", Version=1, Date="24.05.2009")]
        [IsTested()]
        private void OnLoadSaveClick(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button thisButton = (EvvaTra.Button.Button) sender;
            OnButtonLoadSavePrintClick(thisButton, e);

            #region              save screenShot (2 entries)
            if (thisButton == btnSaveScreenShot2)
            {
                btnSaveScreenShot_Select(thisButton);
            }
            if (thisButton == btnSaveScreenShot)
            {
                 btnSaveScreenShot_Select(thisButton);
            }
            #endregion
            #region              print (2 entries)
            if (thisButton == btnPrintTemplate2)
            {
                 btnPrintTemplate_Select(thisButton);
            }
            if (thisButton == btnPrintTemplate)
            {
                 btnPrintTemplate_Select(thisButton);
            }
            #endregion
            #region              save plate template test
            if (thisButton == btnSaveTemplate)
            {
                 btnSaveTemplate_Select(thisButton);
            }
            #endregion
            #region              load plate template
            if (thisButton == btnLoadTemplate2)
            {
                btnLoadTemplate_Select(thisButton);
            }
            if (thisButton == btnLoadTemplate)
            {
                btnLoadTemplate_Select(thisButton);
            }
            #endregion
            #region              save position list
            if (thisButton == btnSaveMarkAndFind)
            {
                btnSaveMFList_Select(thisButton);
            }
            #endregion
            #region              load position list
            if (thisButton == btnLoadMarkAndFind)
            {
                btnLoadMFList_Select(thisButton);
            }
            #endregion

            // Runs after every button handled here, so drawing of the randomized test heat map and
            // focus map is turned off after any load, save or print.
            this.scanningTemplate.DrawRandomizedTestHeatMap    = false;
            this.scanningTemplate.DrawRandomizedTestFocusMap   = false;
            
        }

        /// <summary>
        /// Does nothing when no job is selected in jobListBox. Otherwise it runs the common click
        /// handler and updates the assigned-job count.
        /// </summary>
        [Author("Max Muster", Version=3, Date="24.06.2009")]
        [IsTested()]
        private void OnAssignScanJob(object sender, EventArgs e)
        {
            if (jobListBox.SelectedIndices.Count != 0)
            {
                OnButtonAssignScanJobClick(sender, e);
                CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
                if (GlobalVariable.EnableAssignTestJobs)
                {
                    // Only when EnableAssignTestJobs is set, the selected job's text and index are
                    // written into the selected fields.
                    scanningTemplate.AssignJobToSelectedFields( "C\\Pattern.xyz", jobListBox.SelectedItem.ToString(), jobListBox.SelectedIndex);  // Job eintragen
                }
            }
        }

        /// <summary>
        /// Shows or hides the focus map drawn from the fields' Z values. Redraw is off while the
        /// properties change, and one Refresh at the end draws the result.
        /// </summary>
        private void OnShowFocusMap(Object sender, EventArgs e)
        {
            scanningTemplate.EnableControlRedraw = false;
            if (chkShowFocusMap.Checked)
            {                           
                 // The heat map is built from the current Z values before it is enabled. The LUT
                 // bar labels show the largest and smallest Z with one decimal.
                 scanningTemplate.MakeHeatMapFromZValues();
                 scanningTemplate.TextColorHeatMapDescription = Color.Black;
                 scanningTemplate.LUTBarDescription   = string.Format("Focus Map");
                 scanningTemplate.LUTBarUpperText     = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMaximalZValue(true));
                 scanningTemplate.LUTBarLowerText     = string.Format("-- {0:#0.0} µm", scanningTemplate.MatrixGetMinimalZValue(true));
                 scanningTemplate.EnableHeatMap       = chkShowFocusMap.Checked; 
                 scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
            }
            else
            {   scanningTemplate.EnableHeatMap        = false; 
                scanningTemplate.EnableLUTBarInAgenda  = false;
            }
            scanningTemplate.EnableControlRedraw = true;
            this.scanningTemplate.Refresh();
        }

        /// <summary>
        /// Sets up the control when it loads: template appearance and colours, initial states of
        /// the DZ-offset, Z and tracking controls, the first plate selection, system data and the
        /// live job. Redraw is turned off around each group of template property changes.
        /// </summary>
        [Author("Max Muster", Version=6, Date="31.08.2011")]
        [IsTested()]
        private void OnControlLoad(object sender, System.EventArgs e)
        {      
            scanningTemplate.EnableControlRedraw     = false;
            scanningTemplate.ColorDesign             = ColorDesigns.cdColor4;
            scanningTemplate.HoldSize                = true;
            scanningTemplate.HeatMapLUT              = BELVIREX.clut_Hot;
            scanningTemplate.DrawRandomizedTestHeatMap    = false;
            scanningTemplate.DrawRandomizedTestFocusMap   = false;
            scanningTemplate.LUTBarInHeight          = 100;

            
            scanningTemplate.ApplicationType         = EAPPLICATIONTYPE.amAgendaExperimentDesigner;
            scanningTemplate.ContextType             = ECONTEXTTYPE.ctOnObjectivePositions;
            scanningTemplate.EnableContextMenu       = true;
            scanningTemplate.ColorInActiveScanField  = Color.Gray;  

            scanningTemplate.DrawWellOutlineIfSelected = true;
            scanningTemplate.ColorWellOutlineSelected = Color.Lime;
            scanningTemplate.ColorWellOutlineSelected2 = Color.Gold;
            
            scanningTemplate.EnableControlRedraw     = true;
            
            #region ScanFieldColors
            scanningTemplate.EnableControlRedraw = false;
            scanningTemplate.ColorScanFieldForAutomaticWaterRefill = RenvaVel.Common.GlobalVariable.ColorForAutomaticWaterRefill;
		    scanningTemplate.ColorScanFieldForIndividualAFField	   = RenvaVel.Common.GlobalVariable.ColorForIndividualAFField;
		    scanningTemplate.ColorScanFieldForDriftCompensation	   = RenvaVel.Common.GlobalVariable.ColorForDriftCompensation;
            scanningTemplate.ColorScanFieldForTracking             = RenvaVel.Common.GlobalVariable.ColorForForTrackingField;
            scanningTemplate.EnableControlRedraw = true;
            #endregion  

            #region Control DZ Offset
            // These controls start disabled to match the unchecked DZ-offset box. OnAFDZOffset
            // switches the same five controls when the box changes.
            numAFOffset.Enabled      = false;
            chkDzOffset.Checked      = false;
            
            btnSetImagePlane.Enabled       = false;
            btnSetFocusPlane.Enabled       = false;
            btnMoveToImagePlane.Enabled    = false;
            btnMoveToFocusPlane.Enabled    = false;
            #endregion         

            #region HIDE 1536 FORMAT
            btnWellPlate1536.Visible = false;
            #endregion
            
            appImg1.BorderColorDown     = Color.FromArgb(212, 211, 204);
            appImg1.BorderColorUp       = Color.FromArgb(212, 211, 204);

            appImg2.BorderColorDown     = Color.FromArgb(212, 211, 204);
            appImg2.BorderColorUp       = Color.FromArgb(212, 211, 204);
            
            CheckClippingCapability();

            CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            DisableButtonHandling	     = false;
            EnableTrackingControls(false);
           
            DEVELOPER_AddTestDataToList(12);
            
            CheckWhatCanTheApplicationDo();
            
            HelpFileName = GlobalVariable.HelpFileLocation;

            CanDoMsgBox = false;
            OnWellPlateSelect(btnWellPlate1, e);
            CanDoMsgBox = true;

            // set the count of loop Panel Parent
            countOfLoopsPanel.Parent      = experimentPanel2;


            #region Z-controls
            // Uses the same fixed-Z rule that block 2 of OnManualZAdjustment checks, so the
            // reset-to-zero button is unusable in that mode.
            btnSetAllZZero.Enabled = !(scanningTemplate.ZUseModus == EZUSEMODE.bt_ModusZFix);
            #endregion

            #region Track-controls
            SetCurrentStagePositionToStartPosition();
            #endregion

            #region Read individual system data
            LoadIndividualSystemData();
            CheckSelectedItemsInListbox();
            #endregion

            // Live-Job now
            this.chkShowLiveJob.Checked = true;
            // The live-job handler is called directly with new event arguments, so it runs here
            // whether or not setting Checked raised an event.
            OnSelectLiveJob(chkShowLiveJob, new System.EventArgs());
            scanningTemplate.ScanFieldEffectDesign = ScanFieldGradient.sfgVertical;
        }

        /// <summary>
        /// Mirrors the state of twin buttons (btnX and btnX2) after running their _Select handler,
        /// so both copies always show the same state. Other handlers call this method on purpose
        /// after setting ButtonOn, so the settings behind the buttons are applied too.
        /// </summary>
        [Author("Max Muster", Version=3, Date="31.05.2009")]
        [IsTested()]
        private void OnDesignMode(object sender, System.EventArgs e)
        {
            EvvaTra.Button.Button thisButton = (EvvaTra.Button.Button) sender;
            OnButtonDesignModeClick(thisButton, e);

            #region              btnEnableRubberBand (2 entries)
            if (thisButton == btnEnableRubberBand2)
            {
                btnEnableRubberBand_Select(thisButton);
                btnEnableRubberBand.ButtonOn = btnEnableRubberBand2.ButtonOn;  
            }
            if (thisButton == btnEnableRubberBand)
            {
                btnEnableRubberBand_Select(thisButton);
                btnEnableRubberBand2.ButtonOn = btnEnableRubberBand.ButtonOn;
            }
            #endregion
            #region              btnFlipWellText (2 entries)
            if (thisButton == btnFlipWellText2)
            {
                btnFlipWellText_Select(thisButton);
                btnFlipWellText.ButtonOn = btnFlipWellText2.ButtonOn;                
            }
            if (thisButton == btnFlipWellText)
            {
                btnFlipWellText_Select(thisButton);
                btnFlipWellText2.ButtonOn = btnFlipWellText.ButtonOn;  
            }
            #endregion
            #region              btnDrawStyle (2 entries)
            if (thisButton == btnDrawStyle2)
            {
                btnDrawStyle_Select(thisButton);
                btnDrawStyle.ButtonOn = btnDrawStyle2.ButtonOn;
                // Changing the draw style turns AF display off on both buttons without calling
                // btnEnableAF_Select. The heat map is re-enabled if the focus map checkbox is
                // checked.
                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;

                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap       = chkShowFocusMap.Checked; 
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }

            }
            if (thisButton == btnDrawStyle)
            {
                btnDrawStyle_Select(thisButton);
                btnDrawStyle2.ButtonOn = btnDrawStyle.ButtonOn;
                btnEnableAF.ButtonOn = false;
                btnEnableAF2.ButtonOn = false;

                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap       = chkShowFocusMap.Checked; 
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }

            }
            #endregion
            #region              btnEnableAF (2 entries)
            if (thisButton == btnEnableAF2)
            {
                btnEnableAF_Select(thisButton);
                btnEnableAF.ButtonOn = btnEnableAF2.ButtonOn;    

                // When the focus map is shown, the heat map and LUT bar are enabled again after
                // the AF state changes.
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap       = chkShowFocusMap.Checked; 
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }

            }
            if (thisButton == btnEnableAF)
            {
                btnEnableAF_Select(thisButton);
                btnEnableAF2.ButtonOn = btnEnableAF.ButtonOn;  
                if (chkShowFocusMap.Checked)
                {
                    scanningTemplate.EnableHeatMap       = chkShowFocusMap.Checked; 
                    scanningTemplate.EnableLUTBarInAgenda = chkShowFocusMap.Checked;
                }
            }
            #endregion
        }

        /// <summary>
        /// Turns the autofocus DZ offset on or off in the template, and enables the plane and
        /// offset controls only while the checkbox is checked.
        /// </summary>
        private void OnAFDZOffset(object sender, EventArgs e)
        {
            scanningTemplate.EnableAutoFocusDZOffset = chkDzOffset.Checked;
                                    
            btnSetImagePlane.Enabled        = chkDzOffset.Checked;
            btnSetFocusPlane.Enabled        = chkDzOffset.Checked;
            numAFOffset.Enabled             = chkDzOffset.Checked;
            btnMoveToImagePlane.Enabled     = chkDzOffset.Checked;
            btnMoveToFocusPlane.Enabled     = chkDzOffset.Checked;
        }

        /// <summary>
        /// Copies the trigger checkbox into the template and enables the trigger controls to match.
        /// </summary>
        private void OnSetTrigger(object sender, EventArgs e)
        {
            scanningTemplate.EnableTrigger = chkTriggerEnabled.Checked;
            EnableTriggerControls(chkTriggerEnabled.Checked);
        }

        /// <summary>
        /// Switches to a new plate or chamber format after the user confirms it. isLoading is true
        /// for the whole call. On confirmation all format, AF and rubber-band buttons and the
        /// heat-map state are reset, only the chosen format button is switched on, and its loader
        /// runs, followed by InitControl.
        /// </summary>
        [Author("Max Muster", Version=2, Date="13.06.2009")]
        [IsTested()]
        private void OnWellPlateSelect(object sender, EventArgs e)
        {
            EvvaTra.Button.Button	btn = (EvvaTra.Button.Button) sender;
            isLoading = true;
            
            DialogResult answer = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForWellPlateSetect);
            if ((answer == DialogResult.Yes) || (answer == DialogResult.OK))
            {
                this.Parent.Refresh();
                
                CanDoMsgBox = false;          
                OnButtonSelectTemplateClick(btn, e);
                btnWellPlate1536.ButtonOn   = 
                btnWellPlate384.ButtonOn    = 
                btnWellPlate96.ButtonOn     = 
                btnWellPlate24.ButtonOn     = 
                btnWellPlate1.ButtonOn      =  false;
                btnLabTEK8.ButtonOn         =
                btnLabTEK4.ButtonOn         =
                btnLabTEK2.ButtonOn         =
                btnLabTEK1.ButtonOn         =  false;
                // These buttons are only set off here, without OnDesignMode, so their _Select
                // handlers do not run during a format change.
                btnEnableRubberBand2.ButtonOn       =
                btnEnableRubberBand.ButtonOn =   false;
                btnEnableAF2.ButtonOn               = 
                btnEnableAF.ButtonOn         =   false;

                this.scanningTemplate.EnableAutoFocusFieldMask = 
                    this.scanningTemplate.EnableLUTBarInAgenda = this.scanningTemplate.EnableHeatMap = chkShowFocusMap.Checked = false;
                
                btn.ButtonOn = true;
                                                            
                if (btn == btnWellPlate1536) 
                    btnWellPlate1536_Load();
                if (btn == btnWellPlate384)
                    btnWellPlate384_Load();
                if (btn == btnWellPlate96)
                    btnWellPlate96_Load();
                if (btn ==btnWellPlate24)
                    btnWellPlate24_Load();
                // The single-well button starts template design instead of calling a _Load method
                // like the other formats.
                if (btn == btnWellPlate1)
                    StartTemplateDesign();
                if (btn == btnLabTEK8)
                    btnLabTEK8_Load();
                if (btn == btnLabTEK4)
                    btnLabTEK4_Load();
                if (btn == btnLabTEK2)
                    btnLabTEK2_Load();
                if (btn == btnLabTEK1)
                    btnLabTEK1_Load();

                InitControl();
            }
            else
            {
                // If the user declines, only the pressed button is switched off. The other format
                // buttons keep their states.
                btn.ButtonOn = false;
            }
            

            // Both flags are reset on every path, including the decline path. So a caller that set
            // CanDoMsgBox to false gets true back.
            isLoading = false;
	        CanDoMsgBox = true;
        }



        /// <summary>
        /// After a Yes or OK, it deletes all jobs from the selected fields and updates the
        /// assigned-job count. Any other answer changes nothing.
        /// </summary>
        [Author("Max Muster", Version=2, Date="05.09.2009")]
        [IsTested()]
        private void OnDeleteSelection(object sender, System.EventArgs e)
        {
            DialogResult answer = ShowMessageBox(Enumerations.EMsgBoxDesigns.eIsMsgBoxForDeleteAssignedJobs, true);
            if ((answer == DialogResult.Yes) || (answer == DialogResult.OK))
            {
                OnDeleteJobsFromSelectionClick(sender, e);

                scanningTemplate.DeleteAllJobsFromSelectedFields();
                CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);
            }
        }


        /// <summary>
        /// Clicking the loop count recomputes the total run time, as the Enter key does in
        /// OnLoopCountKeyPress.
        /// </summary>
        [Author("Max Muster", Version=1, Date="04.07.2009")]
        [IsTested()]
        private void OnLoopCountClick(object sender, System.EventArgs e)
        {
            SetTotalRunTime();
        }


    }
}
