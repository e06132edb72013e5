/*
 * Event handlers for the mosaic scanning control, wiring its buttons, check boxes, list views and
 * tab pages to the shared scanningTemplate object. Most handlers follow one pattern: find which of
 * several duplicate buttons raised the event, run the matching action, then copy its ButtonOn
 * state to its twins so every tab shows the same state. Longer visual updates are wrapped by
 * setting EnableControlRedraw to false, changing properties, then setting it back to true and
 * calling Refresh. OnControlLoad sets the template's appearance, hides features the application
 * cannot do, selects the first well plate and assigns the last job. ShowPage moves the single
 * scanningTemplate control between the per-tab panels when a tab is shown.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using RenvaVel.Common;
using Button = EvvaTra.Button;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MosaicApp4
{
	public partial class MosaicApplication4 : System.Windows.Forms.UserControl
	{
        #region INITIALIZE_CONTROLS__________________________________________________________________
        #region TabControl_________________________________________________________________________

        /// <summary>
        /// Key events from the tab control are forwarded unchanged to scanningTemplate, so keyboard
        /// handling there works whichever tab page has focus.
        /// </summary>
        void OnTabsControlKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			this.scanningTemplate.PassKeyPressEvent(e);
		}

		void OnTabsControlKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.scanningTemplate.PassKeyDownEvent(e);
		}

		void OnTabsControlKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			this.scanningTemplate.PassKeyUpEvent(e);
		}

		#endregion

        #region Panel_1_____________________________________________________________________________
        #region OPERATION_PANEL

		[Author("Frank Lorrilix", Version = 4, Date = "30.06.2010")]
		[IsTested]
		private void OnStartStopPause(object sender, System.EventArgs e)
		{
			// One handler serves the start, stop and pause buttons; the sender is compared by
			// reference against each button to pick the action.
			Button.Button button = (Button.Button)sender;
			if (button == this.btnStart)
			{
				this.StartScan(button, e);
			}
			if (button == this.btnStop)
			{
				this.StopScan(button, e);
                // The stop flag is set after StopScan returns, so code reached from StopScan still
                // sees the value it had before this click.
                userSetSTOPCommand = true;
			}
			if (button == this.btnPause)
			{
				this.PauseScan(button, e);
			}
		}

        #endregion

        [IsTested]
        [Author("Frank Lorrilix", Version = 1,Date = "29.06.2009")]
        private void OnZPosChanged(object sender, EventArgs e)
        {
            // Keeps the two Z position spinners in step. NumericUpDown raises ValueChanged only
            // when the value actually differs, so the copy back into the first spinner does not
            // loop.
            NumericUpDown numericUpDown = (NumericUpDown)sender;
            if (numericUpDown == this.numCurrentZPos3)
            {
                this.numCurrentZPos.Value = this.numCurrentZPos3.Value;
            }
            if (numericUpDown == this.numCurrentZPos)
            {
                this.numCurrentZPos3.Value = this.numCurrentZPos.Value;
            }
        }

        #region JOB ASSIGNMENT

		#region METHODA

        [Author("Frank Lorrilix", Version = 4, Date = "04.07.2009")]
        [IsTested]
		private void OnAssignScanJob(object sender, System.EventArgs e)
		{
			// Nothing happens unless a job is selected in the list.
			if (this.jobListBox.SelectedIndices.Count != 0)
			{
				// Existing assignments are cleared and every scan field selected first, so the
				// assignment that follows covers the whole template.
				this.scanningTemplate.DeleteAllAssignedJobs();
				this.scanningTemplate.SelectAllScanFields();
				this.OnButtonAssignScanJobClick(sender, e);
			    // With the global flag set, the selected job's name and list index are assigned to
			    // all fields selected above.
			    if (GlobalVariable.EnableAssignTestJobs)
			    {
                    this.scanningTemplate.AssignJobToSelectedFields(this.jobListBox.SelectedItem.ToString(), this.jobListBox.SelectedIndex);
			    }
			}
		}
        #endregion

		#region METHOD_B

        private void OnJobSelected(object sender, System.EventArgs e)
		{
			this.OnScanJobSelected(sender, e);
			// Packs the selected list index, job name and the job id that scanningTemplate looks
			// up by that name into one action record, then raises it as OnScanJobSelected.
			FSMatrixActionData fSMatrixActionData = new FSMatrixActionData();
			fSMatrixActionData.OnScanJobSelected.SelectedListItem = ((System.Windows.Forms.ListBox)sender).SelectedIndex;
			fSMatrixActionData.OnScanJobSelected.JobName = ((System.Windows.Forms.ListBox)sender).SelectedItem.ToString();
			fSMatrixActionData.OnScanJobSelected.JobId = this.scanningTemplate.GetJobID(((System.Windows.Forms.ListBox)sender).SelectedItem.ToString());
			this.scanningTemplate.OnMatrixActionEvent(EMatrixAction.OnScanJobSelected, fSMatrixActionData);
		}

		#endregion

        #endregion

		#region MODIFYERS <<<<<<---------/////////"OnDesignMode"/////////-------->>>>>>

        [Author("Frank Lorrilix", Version = 3, Date = "31.05.2009")]
        [IsTested]
        private void OnDesignMode(object sender, System.EventArgs e)
        {
            // OnButtonDesignModeClick runs first for every button; the checks below then run the
            // feature action and mirror ButtonOn to the sibling buttons.
            Button.Button button = (Button.Button)sender;
            this.OnButtonDesignModeClick(button, e);
            // There are three rubber band buttons; whichever was clicked becomes the source and
            // its state is copied to the other two.
            if (button == this.btnEnableRubberBand3)
            {
                this.btnEnableRubberBand_Select(button);
                this.btnEnableRubberBand.ButtonOn = this.btnEnableRubberBand3.ButtonOn;
                this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand3.ButtonOn;
            }
            if (button == this.btnEnableRubberBand2)
            {
                this.btnEnableRubberBand_Select(button);
                this.btnEnableRubberBand3.ButtonOn = this.btnEnableRubberBand2.ButtonOn;
                this.btnEnableRubberBand.ButtonOn = this.btnEnableRubberBand2.ButtonOn;
            }
            if (button == this.btnEnableRubberBand)
            {
                this.btnEnableRubberBand_Select(button);
                this.btnEnableRubberBand3.ButtonOn = this.btnEnableRubberBand.ButtonOn;
                this.btnEnableRubberBand2.ButtonOn = this.btnEnableRubberBand.ButtonOn;
            }
            // The flip well text feature has two buttons kept in sync the same way.
            if (button == this.btnFlipWellText2)
            {
                this.btnFlipWellText_Select(button);
                this.btnFlipWellText.ButtonOn = this.btnFlipWellText2.ButtonOn;
            }
            if (button == this.btnFlipWellText)
            {
                this.btnFlipWellText_Select(button);
                this.btnFlipWellText2.ButtonOn = this.btnFlipWellText.ButtonOn;
            }
            // The two autofocus buttons are mirrored; if the focus map box is checked, the heat
            // map and LUT bar are switched back on after the toggle.
            if (button == this.btnEnableAF2)
            {
                this.btnEnableAF_Select(button);
                this.btnEnableAF.ButtonOn = this.btnEnableAF2.ButtonOn;
                if (this.chkShowFocusMap.Checked)
                {
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }
            }
            if (button == this.btnEnableAF)
            {
                this.btnEnableAF_Select(button);
                this.btnEnableAF2.ButtonOn = this.btnEnableAF.ButtonOn;
                if (this.chkShowFocusMap.Checked)
                {
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }
            }
        }

        private void OnAFDZOffset(object sender, System.EventArgs e)
        {
            // The delta Z offset setting and all five controls that edit or use it follow this
            // check box together.
            this.scanningTemplate.EnableAutoFocusDZOffset = this.chkDzOffset.Checked;
            this.btnSetImagePlane.Enabled = this.chkDzOffset.Checked;
            this.btnSetFocusPlane.Enabled = this.chkDzOffset.Checked;
            this.numAFOffset.Enabled = this.chkDzOffset.Checked;
            this.btnMoveToImagePlane.Enabled = this.chkDzOffset.Checked;
            this.btnMoveToFocusPlane.Enabled = this.chkDzOffset.Checked;
        }

        private void OnSetTrigger(object sender, System.EventArgs e)
        {
            // The trigger flag goes to the template and EnableTriggerControls enables or disables
            // the trigger inputs to match.
            this.scanningTemplate.EnableTrigger = this.chkTriggerEnabled.Checked;
            this.EnableTriggerControls(this.chkTriggerEnabled.Checked);
        }

		#endregion

        #region SessionGroup_______________________________________________________________________
        #region LoadSaveGroup
		[Author("Frank Lorrilix", Version = 1, Date = "24.05.2009")]
		[IsTested]
		private void OnLoadSaveClick(object sender, System.EventArgs e)
		{
			Button.Button button = (Button.Button)sender;
			// Redraw is held off for the whole load, save or print action and turned back on at
			// the end before one final Refresh.
			this.scanningTemplate.EnableControlRedraw = false;
			this.OnButtonLoadSavePrintClick(button, e);
			// Buttons ending in 2 share the select method of their unnumbered twin, so both copies
			// do the same work.
			if (button == this.btnLoadSectionList)
			{
				this.btnLoadSectionList_Select(button);
			}
			if (button == this.btnSaveSectionList)
			{
				this.btnSaveSectionList_Select(button);
			}
			if (button == this.btnSaveScreenShot2)
			{
				this.btnSaveScreenShot_Select(button);
			}
			if (button == this.btnSaveScreenShot)
			{
				this.btnSaveScreenShot_Select(button);
			}
			if (button == this.btnPrintTemplate2)
			{
				this.btnPrintTemplate_Select(button);
			}
			if (button == this.btnPrintTemplate)
			{
				this.btnPrintTemplate_Select(button);
			}
			if (button == this.btnSaveTemplate)
			{
				this.btnSaveTemplate_Select(button);
			}
			if (button == this.btnLoadTemplate2)
			{
				this.btnLoadTemplate_Select(button);
			}
			if (button == this.btnLoadTemplate)
			{
				this.btnLoadTemplate_Select(button);
			}
			// Both randomized test maps are cleared after each action, whichever button was used.
			this.scanningTemplate.DrawRandomizedTestHeatMap = false;
			this.scanningTemplate.DrawRandomizedTestFocusMap = false;
			this.scanningTemplate.EnableControlRedraw = true;
			this.scanningTemplate.Refresh();
		}

		#endregion


        #endregion

		#region OperationGroup
        #region OPERATION
        [IsTested]
        [Author("Frank Lorrilix", Version = 3, Date = "29.06.2009")]
		private void OnBtnLive(object sender, System.EventArgs e)
		{
			// Whichever of the three live buttons was clicked, btnLive is the one passed to the
			// live scan handler; the sender is used only to choose which state is copied to the
			// other two.
			EvvaTra.Button.Button button = (EvvaTra.Button.Button)sender;
			this.OnButtonLiveScanClick(this.btnLive, e);
			if (button == this.btnLive3)
			{
				this.btnLive.ButtonOn = this.btnLive3.ButtonOn;
				this.btnLive2.ButtonOn = this.btnLive3.ButtonOn;
			}
			if (button == this.btnLive2)
			{
				this.btnLive.ButtonOn = this.btnLive2.ButtonOn;
				this.btnLive3.ButtonOn = this.btnLive2.ButtonOn;
			}
			if (button == this.btnLive)
			{
				this.btnLive3.ButtonOn = this.btnLive.ButtonOn;
				this.btnLive2.ButtonOn = this.btnLive.ButtonOn;
			}
		}

        [IsTested]
        [Author("Frank Lorrilix", Version = 3, Date = "07.08.2009")]
		private void OnBtnHelp(object sender, System.EventArgs e)
		{
			this.ShowHelp();
		}

		private void OnSetPump(object sender, System.EventArgs e)
		{
			// Enabling the pump both shows the pump fields in the template and turns the pump on,
			// then enables the pump controls.
			this.scanningTemplate.ShowPumpFields = this.chkPumpEnabled.Checked;
			this.scanningTemplate.EnablePump = this.chkPumpEnabled.Checked;
			this.EnablePumpControls(this.chkPumpEnabled.Checked);
		}

		private void OnSetCAM(object sender, System.EventArgs e)
		{
			// Only the template flag changes here; the CAM check box itself is hidden by
			// CheckWhatCanTheApplicationDo when CAM is not available.
			this.scanningTemplate.EnableCAM = this.chkCAMEnabled.Checked;
		}

		#endregion

		#region INITIALIZE DEVICES 

		[Author("Frank Lorrilix", Version = 4, Date = "18.03.2010")]
		[IsTested]
		private void OnControlLoad(object sender, System.EventArgs e)
		{
			// Redraw is off while the appearance properties are set and turned back on before the
			// template type and well settings change.
			this.scanningTemplate.EnableControlRedraw = false;

			this.scanningTemplate.HoldSize = true;
			this.scanningTemplate.ColorDesign = ColorDesigns.IPLDefault;
			this.scanningTemplate.HeatMapLUT = BELVIREX.LUT03a;
			this.scanningTemplate.DrawRandomizedTestHeatMap = false;
		    this.scanningTemplate.DrawRandomizedTestFocusMap = false;
		    this.scanningTemplate.ApplicationType = EAPPLICATIONTYPE.MosaicImageApplication;
            this.scanningTemplate.ContextType = ECONTEXTTYPE.MosaicImageScanning;
            this.scanningTemplate.EnableContextMenu = true;
            this.scanningTemplate.ColorInActiveScanField = System.Drawing.Color.Gray;

		    this.scanningTemplate.DrawWellOutlineIfSelected = true;
		    this.scanningTemplate.ColorWellOutlineSelected = System.Drawing.Color.Lime;
		    this.scanningTemplate.ColorWellOutlineSelected2 = System.Drawing.Color.Gold;

		    this.scanningTemplate.EnableControlRedraw = true;

		    this.scanningTemplate.ScanningTemplateType = ESCANTYPE.WellPlate;
            this.scanningTemplate.EnableIndividualWellScanFieldCount = true;
            this.scanningTemplate.ShowMosaicCalibrationFields = false;
            this.scanningTemplate.ShowIndividualWellSelected = false;
			// Shows the template's current assigned job total in the GUI.
			this.CurrentAssignedJobs(scanningTemplate.TotalAssignedJobs);

			this.DisableButtonHandling = false;
			// All six listed mosaic image buttons get the same border color for both pressed and
			// released states.
			this.mosImg1.BorderColorDown = Color.FromArgb(212, 211, 204);
			this.mosImg1.BorderColorUp = Color.FromArgb(212, 211, 204);
			this.mosImg2.BorderColorDown = Color.FromArgb(212, 211, 204);
			this.mosImg2.BorderColorUp = Color.FromArgb(212, 211, 204);
			this.mosImg3.BorderColorDown = Color.FromArgb(212, 211, 204);
			this.mosImg3.BorderColorUp = Color.FromArgb(212, 211, 204);
			this.mosImg4.BorderColorDown = Color.FromArgb(212, 211, 204);
			this.mosImg4.BorderColorUp = Color.FromArgb(212, 211, 204);
			this.mosImg5.BorderColorDown = Color.FromArgb(212, 211, 204);
			this.mosImg5.BorderColorUp = Color.FromArgb(212, 211, 204);
			this.mosImg8.BorderColorDown = Color.FromArgb(212, 211, 204);
	        this.mosImg8.BorderColorUp = Color.FromArgb(212, 211, 204);

            // A second redraw pause covers the special field colors read from GlobalVariable.
            this.scanningTemplate.EnableControlRedraw = false;
            this.scanningTemplate.ColorScanFieldForAutomaticWaterRefill = GlobalVariable.ColorForAutomaticWaterRefill;
            this.scanningTemplate.ColorScanFieldForIndividualAFField = GlobalVariable.ColorForIndividualAFField;
            this.scanningTemplate.ColorScanFieldForDriftCompensation = GlobalVariable.ColorForDriftCompensation;
            this.scanningTemplate.ColorScanFieldIsMosaicTestField = GlobalVariable.ColorForMosaicTestField;
            this.scanningTemplate.EnableControlRedraw = true;

            // The delta Z offset is off at start, so its spinner and the four plane buttons begin
            // disabled, matching what OnAFDZOffset would set for an unchecked box.
            this.numAFOffset.Enabled = false;
            this.chkDzOffset.Checked = false;

            this.btnSetImagePlane.Enabled = false;
            this.btnSetFocusPlane.Enabled = false;
            this.btnMoveToImagePlane.Enabled = false;
            this.btnMoveToFocusPlane.Enabled = false;

            // Flip image is turned off, then the capability flags are applied, hiding controls for
            // any feature the application cannot do.
            this.CanDoFlipImage = false;
            this.CheckWhatCanTheApplicationDo();

            this.HelpFileName = GlobalVariable.HelpFileLocation;
            // Adds 24 random test sections only when the global test flag is set; the list is
            // saved to XML either way.
            this.DEVELOPER_AddTestDataToList(24);

            // Message boxes are turned off only for the duration of the first well plate selection
            // and turned back on right after.
            this.CanDoMsgBox = false;
            this.OnWellPlateSelect(btnWellPlate1, e);
            this.CanDoMsgBox = true;
		    this.chkEnablePercent.Checked = true;
		    // Runs the overlap handler directly so the X and Y overlap spinners are filled from
		    // the percent value at start.
		    this.OnEnablePercentOverlap(this.chkEnablePercent, new EventArgs());
		    this.SetCurrentStagePositionToStartPosition();
		    this.LoadIndividualSystemData();
		    this.labelFlipImage.Visible = false;
            this.chkFlipImage.Visible = false;
		    this.mosImg5.Visible = false;
            // mosImg1 is released unless the system data says the X axis sign is negative;
            // ShowPage repeats this check on every tab switch.
            if (!scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative)
                this.mosImg1.ButtonOn = false;
		    this.scanningTemplate.EnableDetailedErrorReport = GlobalVariable.EnableDetailedErrorReport;
		    try
            {
                this.chkEnablePercent.Checked = true;
                this.OnEnablePercentOverlap(this.chkEnablePercent, new EventArgs());
                // Learns the XY start point and the mosaic image start point as if the buttons had
                // been clicked, then selects the last job in the list and assigns it; an empty
                // list skips the assignment.
                this.OnExperimentButtonClick(this.btnLearnStartPtXY, new EventArgs());
                this.OnCalibrationButtonClick(this.btnLearnMosaicImgStartPoint, new EventArgs());
                if (this.jobListBox.Items.Count != 0)
                {
                    this.jobListBox.SelectedIndex = this.jobListBox.Items.Count - 1;
                    this.AssignScanJobToFields();
                }
            }
            catch (Exception exception)
            {
                // Any failure in these start-up steps is written to the console and to the
                // template's error log with a stack trace that includes file and line data where
                // available; the load still completes.
                System.Console.WriteLine(exception);
                this.scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "", exception, new System.Diagnostics.StackTrace(0, true));
            }
		}
        #endregion
        #endregion
        #endregion
        #endregion

        #region SHOW / HIDE AREAS / BUTTONS <<<<<<-----/////////"OnImageSettings"////////------>>>>>>>

        #region SHOW_HEATMAP

        private void OnShowFocusMap(object sender, System.EventArgs e)
        {
            // Redraw is held off while the heat map and its LUT bar texts are built, then one
            // Refresh draws the result.
            this.scanningTemplate.EnableControlRedraw = false;
            if (this.chkShowFocusMap.Checked)
            {
                // The heat map is built from the Z values; the LUT bar shows the largest and
                // smallest Z value at one decimal place, for example 12.345 becomes "-- 12.3 µm".
                this.scanningTemplate.MakeHeatMapFromZValues();
                this.scanningTemplate.TextColorHeatMapDescription = System.Drawing.Color.Black;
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

		#endregion

        #endregion

        #region RANDOM MOSAIC APPLICATION

        #region SELECTED MOSAIC SECTIONS

		#region MosaicListView___________________________________________________________________________
		#region MOSAIC_LISTVIEW_MANUAL

		private void OnMosaicSectionSelected(object sender, System.EventArgs e)
		{
			// Moves the stage only if at least one of the move-to-start and move-to-end buttons is
			// on; otherwise selecting a section does nothing.
			if (!this.btnMoveToMosaicSectionStartPoint.ButtonOn && !this.btnMoveToMosaicSectionEndPoint.ButtonOn)
			{
				return;
			}
            // Only the first selected section is used. If the start button is on the stage is sent
            // to the section start; if the end button is off the loop then stops, otherwise it
            // also sends the end point and returns, so with both buttons on two moves are raised
            // in turn.
            for (int index = 0; index < this.listOfMosaicSections.Items.Count; index++ )
			{
                if (this.listOfMosaicSections.Items[index].Selected)
                {
                    var item = (ScanWell)this.listOfMosaicSections.Items[index].Tag;
                
				if (this.btnMoveToMosaicSectionStartPoint.ButtonOn)
				{
					FSMatrixActionData fSMatrixActionData = new FSMatrixActionData();
                    fSMatrixActionData.OnMoveToPosition.XPosition = item.MosaicImageStartX;
                    fSMatrixActionData.OnMoveToPosition.YPosition = item.MosaicImageStartY;
					// Z is always sent as 0.0; only the XY position of the section is used.
					fSMatrixActionData.OnMoveToPosition.ZPosition = 0.0;
					this.scanningTemplate.OnMatrixActionEvent(EMatrixAction.OnMoveToPoint, fSMatrixActionData);
				}
                    if(!this.btnMoveToMosaicSectionEndPoint.ButtonOn)
                        break;

				FSMatrixActionData fSMatrixActionData2 = new FSMatrixActionData();
                    fSMatrixActionData2.OnMoveToPosition.XPosition = item.MosaicImageEndX;
                    fSMatrixActionData2.OnMoveToPosition.YPosition = item.MosaicImageEndY;
				fSMatrixActionData2.OnMoveToPosition.ZPosition = 0.0;
				this.scanningTemplate.OnMatrixActionEvent(EMatrixAction.OnMoveToPoint, fSMatrixActionData2);
                    return;

			}   }   }

		#endregion
		#endregion

		#endregion

        #region ASSIGN_SECTION_TO_WELLS

        private void OnAssignMosaicSection(object sender, System.EventArgs e)
        {
            // Assignment needs at least one selected section in the list.
            if (this.listOfMosaicSections.SelectedIndices.Count != 0)
            {
                var btn = (Button.Button)sender;
                if(btn == this.btnAssignAllSelectedSections)
                {
                     // The blinking field's slide number and the current well column and row are
                     // passed reduced by one, so slide 1 at well 3,2 becomes indices 0, 2 and 1.
                     int i = this.scanningTemplate.BlinkerField.SlideNo;
                    this.AssignAllSelectedMosaicSection(i - 1, this.curWellX - 1, this.curWellY - 1);
                }
                if (btn == this.btnAssignSelectedSection)
                {
                    int i = this.scanningTemplate.BlinkerField.SlideNo;
                    this.AssignSelectedMosaicSection(i -1, this.curWellX -1, this.curWellY -1);
                }
            }
        }

		#endregion

        #region EDIT_ENTRIES_IN_LIST

        private void OnEditMosaicSection(object sender, System.EventArgs e)
		{
			var btn = (Button.Button)sender;
            if (btn == this.btnMoveToMosaicSectionStartPoint)
            {
			    // Clears the list selection before the move handler runs, so no section stays
			    // selected when the move mode changes.
			    foreach (ListViewItem listViewItem in this.listOfMosaicSections.Items)
			    {
				    listViewItem.Selected = false;
			    }
			    this.OnMoveToMosaicSectionStartOrEndPoint(sender, e);

                
            }
            if (btn == this.btnMoveToMosaicSectionEndPoint)
            {
                foreach (ListViewItem listViewItem in this.listOfMosaicSections.Items)
                {
                    listViewItem.Selected = false;
                }
                this.OnMoveToMosaicSectionStartOrEndPoint(sender, e);
            }
            if (btn == this.btnDeleteAllSectiosnInList)
			{
			    this.listOfMosaicSections.Items.Clear();
			}

            if (btn == this.btnDeleteSectionInList)
            {
                // Walks from the end backwards, so removing an item does not shift the indices of
                // items not yet checked.
                for (int i = this.listOfMosaicSections.Items.Count - 1; i >= 0; i--)
                {
                    if (this.listOfMosaicSections.Items[i].Selected)
                    {
                        this.listOfMosaicSections.Items[i].Remove();
                    }
                }
                // After deletion the remaining items are renumbered from zero; items 0 to 3 with
                // item 1 removed become 0, 1 and 2.
                for (int i = 0; i < this.listOfMosaicSections.Items.Count; i++)
                {
                     this.listOfMosaicSections.Items[i].Text = i.ToString();
                }

            }
        }

		#endregion

        #endregion

        #region OVERLAP_HANDLING

        private void OnEnablePercentOverlap(object sender, System.EventArgs e)
        {
            // When percent mode is on, only the percent spinner is editable and the X and Y
            // overlaps are derived from it; when off, X and Y are edited directly and keep their
            // last values.
            this.scanningTemplate.CAMLogger.AppendProgramProgressData("OnEnablePercentOverlap", "Start", GlobalVariable.ShowPPD);
            this.numTileImgOverlapPercent.Enabled = this.chkEnablePercent.Checked;
            this.numTileImgOverlapX.Enabled = !this.chkEnablePercent.Checked;
            this.numTileImgOverlapY.Enabled = !this.chkEnablePercent.Checked;
            if (this.chkEnablePercent.Checked)
            {
                var height = (double)this.numSingleImgHeight.Value;
                var width = (double)this.numSingleImgWidth.Value;
                // Overlap is the single image size times the percent, rounded to a whole number; a
                // height of 1024 at 10 percent gives 102.4, stored as 102. Math.Round uses
                // banker's rounding, so 10.5 becomes 10.
                int overlapY = System.Convert.ToInt32(System.Math.Round(height * (double)this.numTileImgOverlapPercent.Value / 100.0));
                int overlapX = System.Convert.ToInt32(System.Math.Round(width * (double)this.numTileImgOverlapPercent.Value / 100.0));
                this.numTileImgOverlapX.Value = overlapX;
                this.numTileImgOverlapY.Value = overlapY;

            }

        }

		#endregion

        #region RANDOM_APPLICATION

        public void ShowPage(System.Windows.Forms.TabPage tp)
        {
            // Pages not in the tab control are ignored. For a known page, the one scanningTemplate
            // control is moved into that page's panel and the shared panels are moved with it.
            if (this.tabsControl.Contains(tp))
            {
                if (tp == this.tabPage1)
                {
                    this.scanningTemplate.Parent = this.scanningTemplatePanel1;
                    this.countOfLoopsPanel.Parent = this.experimentPanel1;
                    // countOfLoopsPanel sits at a different top offset on the first and third
                    // pages, since it is moved between different parent panels.
                    this.countOfLoopsPanel.Top = 219;
                    this.scanningTemplate.ShowMosaicCalibrationFields = false;
                    this.scanningTemplate.ShowIndividualWellSelected = false;
                    this.CanDoMsgBox = true;
                    tp.Refresh();
                    tp.Show();
                }
                if (tp == this.tabPage2)
                {
                    this.scanningTemplate.Parent = this.scanningTemplatePanel2;
                    this.scanningTemplate.ShowMosaicCalibrationFields = true;
                    this.scanningTemplate.ShowIndividualWellSelected = true;
                    this.roundPanel12.Parent = this.experimentPanel3;
                    // On the calibration page, well values for slide index 0 and the current well
                    // are loaded into the GUI.
                    this.SetWellValuesToGUI(0, this.curWellX - 1, this.curWellY - 1);
                    tp.Refresh();
                    tp.Show();
                }
                if (tp == this.tabPage3)
                {
                    try
                    {
                        // Any exception from reloading the system data or reading free drive space
                        // is discarded, so the page is shown either way.
                        this.scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile();
                    //Damit überprüft werden kann wie viel MIO Platz auf der USB-Peripherie vorhanden sind
                    this.SetFreeSpaceOnDriveToMonitor(mediaPath);
                    }
                    catch (Exception)
                    {
                    }

                    this.scanningTemplate.Parent = this.scanningTemplatePanel3;
                    this.countOfLoopsPanel.Parent = this.experimentPanel2;
                    this.countOfLoopsPanel.Top = 199;
                    this.scanningTemplate.ShowMosaicCalibrationFields = false;
                    this.scanningTemplate.ShowIndividualWellSelected = false;
                    this.roundPanel12.Parent = this.experimentPanel2;
                    tp.Refresh();
                    tp.Show(); 
                }

                // Repeats the X axis sign check from OnControlLoad, as the system data may have
                // just been reloaded.
                if (!this.scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative)
                    this.mosImg1.ButtonOn = false;
            }
        }

		public void ShowPage(int index)
		{
			// Accepts only 0 up to TabCount minus one; with three tabs, index 3 throws
			// ArgumentException.
			if (index < 0 || index > this.tabsControl.TabCount - 1)
			{
				throw new ArgumentException("Tabindex out of Range.");
			}
			if (index >= 0 && index < this.tabsControl.TabCount)
			{
				// Selecting the index first makes SelectedTab the page passed to the TabPage
				// overload.
				this.tabsControl.SelectedIndex = index;
				this.ShowPage(this.tabsControl.SelectedTab);
			}   
		}

        [IsTested]
        [Author("Frank Lorrilix", Version = 3, Date = "15.07.2010")]
        public void CheckWhatCanTheApplicationDo()
        {
            // Each false capability flag hides the matching check boxes, buttons and tab pages;
            // the drift page is hidden when either drift compensation or autofocus is missing.
            if (!this.canDoDriftCompensation)
            {
                this.chkEnableDriftCompensation.Visible = false;
                this.tabsControl1.HideTabPage(this.tabDrift);
            }
            if (!this.canDoAutofocus)
            {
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
            if (!this.canDoTrigger)
            {
                this.tabsControl3.HideTabPage(this.tabTrigger);
                this.chkTriggerEnabled.Visible = false;
            }
            if (!this.canDoPump)
            {
                this.chkPumpEnabled.Visible = false;
                this.tabsControl1.HideTabPage(this.tabPump);
            }
            if (!this.canDoCAM)
            {
                this.chkCAMEnabled.Visible = false;
                // Without CAM the monitor is also told it cannot use CAM.
                this.Monitor.CanDoCAM = false;
            }
        }

        #endregion

        #region CREATE_TESTSECTIONS

        public void DEVELOPER_AddTestDataToList(int countOfItems)
        {
            if (GlobalVariable.AddMosaicTissueTestSections)
            {
                // Only with the global test flag set is the section list cleared and refilled with
                // countOfItems random entries.
                DeleteMosaicSectionDataList();
                System.Random random = new Random();
                for (int i = 0; i < countOfItems; i++)
                {
                    // random.Next(-50000, 50000) returns -50000 to 49999, so after dividing by ten
                    // each coordinate is between -5000.0 and 4999.9 before scaling by
                    // MicronsToMeter.
                    double item1 = MicronsToMeter * random.Next(-50000, 50000) / 10.0;
                    double item2 = MicronsToMeter * random.Next(-50000, 50000) / 10.0;
                    double item3 = MicronsToMeter * random.Next(-50000, 50000) / 10.0;
                    double item4 = MicronsToMeter * random.Next(-50000, 50000) / 10.0;
                    this.AddMosaicSectionDataToList(item1, item2, item3, item4);
                }
            }
            // The section list is written to the user's application data folder whether or not
            // test data was added.
            MatrixHelper.SaveMosaicListViewToXML(this.listOfMosaicSections, System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "{MosaicSections}TestSections.xml"));
        }

        #endregion

        #region PROTOCOL

        public void WriteToProtoclolWindow(string methodName, string guiObject)
        {
            // Writes nothing unless ShowPPD is set.
            if (GlobalVariable.ShowPPD)
            {
                // Only the first well of the first slide is read; each value is multiplied by
                // MeterToMicrons as a decimal, and a NaN or infinite value would make the decimal
                // conversion throw OverflowException.
                var item1 = (decimal)scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartX * (decimal)MeterToMicrons;
                var item2 = (decimal)scanningTemplate.Matrix.Well[0][0][0].MosaicImageStartY * (decimal)MeterToMicrons;
                var item3 = (decimal)scanningTemplate.Matrix.Well[0][0][0].MosaicImageEndX * (decimal)MeterToMicrons;
                var item4 = (decimal)scanningTemplate.Matrix.Well[0][0][0].MosaicImageEndY * (decimal)MeterToMicrons;
                var item5 = (decimal)scanningTemplate.Matrix.Well[0][0][0].MosaicImageWidth * (decimal)MeterToMicrons;
                var item6 = (decimal)scanningTemplate.Matrix.Well[0][0][0].MosaicImageHeight * (decimal)MeterToMicrons;
                var item7 = (decimal)scanningTemplate.Matrix.Well[0][0][0].FieldZCoordinate * (decimal)MeterToMicrons;

                scanningTemplate.CAMLogger.AppendProgramProgressData(methodName, "Current well values:", GlobalVariable.ShowPPD);
                scanningTemplate.CAMLogger.AppendProgramProgressData(guiObject, "mosMosaicImgStartX: ", ">> ", item1, GlobalVariable.ShowPPD);
                scanningTemplate.CAMLogger.AppendProgramProgressData(guiObject, "mosMosaicImgStartY: ", ">> ", item2, GlobalVariable.ShowPPD);
                scanningTemplate.CAMLogger.AppendProgramProgressData(guiObject, "mosMosaicImgEndX: ", ">> ", item3, GlobalVariable.ShowPPD);
                scanningTemplate.CAMLogger.AppendProgramProgressData(guiObject, "mosMosaicImgEndY: ", ">> ", item4, GlobalVariable.ShowPPD);
                scanningTemplate.CAMLogger.AppendProgramProgressData(guiObject, "mosMosaicWidth: ", ">> ", item5, GlobalVariable.ShowPPD);
                scanningTemplate.CAMLogger.AppendProgramProgressData(guiObject, "mosMosaicHeight: ", ">> ", item6, GlobalVariable.ShowPPD);
                scanningTemplate.CAMLogger.AppendProgramProgressData(guiObject, "mosCurrentZPos3: ", ">> ", item7, GlobalVariable.ShowPPD);
                // An empty line marks the end of this block of well values in the log.
                scanningTemplate.CAMLogger.AddEmptyLineThreadSave();
            }
        }

        #endregion
       
    }
}
