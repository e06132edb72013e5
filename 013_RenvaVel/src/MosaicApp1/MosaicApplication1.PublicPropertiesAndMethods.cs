/*
 * Exposes the designer-created child controls of the mosaic scanning user control as public
 * properties, grouped by category for the Properties window, and hides most inherited Control
 * properties from that window. ShowPage moves one shared scanningTemplate control, the monitor
 * panel and several other panels into the host panels of whichever tab is shown; for the second
 * and third tabs it first reloads per-system settings and refreshes the job and monitor state. The
 * remaining public methods hide options the capability flags rule out and copy the live stage
 * position into the first scan field and the start-position spinners. Others save the current
 * template under an update name or a library name, and show message boxes through a custom dialog,
 * the standard MessageBox or a silent default, depending on CanDoMsgBox and a global flag.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using EvvaTra.Button;
using EvvaTra.Monitor;
using Button = EvvaTra.Button.Button;

using EvvaTra.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate;
using EvvaTra.GUILibrary.ScanningTemplate.EventArgs;

using RenvaVel.Common;
using RenvaVel.Common.Enumerations;




namespace RenvaVel.MosaicApp1
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design",
    typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication1 : UserControl
    {
        #region Public Properties

        /// <summary>
        /// Each property in this region hands out the child control held in a backing field, so
        /// callers can read or change that control's own properties. The attributes only decide
        /// where and whether the property appears in the Properties window.
        /// </summary>
        [Author("John Doe", Date = "24.05.2009", Version = 1)]
        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This will switch the drift compensation on and off")]
        [Browsable(true)]
        public CheckBox EnableDriftCompensation
        {
            get { return chkEnableDriftCompensation; }
            // The setter only reassigns the field. It does not add the new control to Controls,
            // place it, or move handlers to it, so the control shown on the form stays the one
            // created at design time.
            set { chkEnableDriftCompensation = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The distance of the single scan wells (in pixel) in X direction")]
        [Browsable(true)]
        public NumericUpDown NumWellDistanceX
        {
            get { return numWellDistanceX; }
            set { numWellDistanceX = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The distance of the single scan wells (in pixel) in Y direction")]
        [Browsable(true)]
        public NumericUpDown NumWellDistanceY
        {
            get { return numWellDistanceY; }
            set { numWellDistanceY = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of fields for each well in X direction")]
        [Browsable(true)]
        public NumericUpDown NumCountFieldsX
        {
            get { return numCountFieldsX; }
            set { numCountFieldsX = value; }
        }


        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of fields for each well in Y direction")]
        [Browsable(true)]
        public NumericUpDown NumCountFieldsY
        {
            get { return numCountFieldsY; }
            set { numCountFieldsY = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of wells in X direction")]
        [Browsable(true)]
        public NumericUpDown NumCountWellsX
        {
            get { return numCountWellsX; }
            set { numCountWellsX = value; }
        }


        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of wells in Y direction")]
        [Browsable(true)]
        public NumericUpDown NumCountWellsY
        {
            get { return numCountWellsY; }
            set { numCountWellsY = value; }
        }

        [Author("John Doe", Date = "28.06.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("In Pixel the height of the well field drawn")]
        [Browsable(true)]
        public NumericUpDown NumWellHeight
        {
            get { return numWellHeight; }
            set { numWellHeight = value; }
        }

        [Author("John Doe", Date = "28.06.2009", Version = 1)]
        [IsTested]
        [Category("(C Visual Design)")]
        [Description("In Pixel the width of the well field drawn")]
        [Browsable(true)]
        public NumericUpDown NumWellWidth
        {
            get { return numWellWidth; }
            set { numWellWidth = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        public Button BtnSaveScreenShot
        {
            get { return btnSaveScreenShot; }
            set { btnSaveScreenShot = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        public Button BtnPrintTemplate
        {
            get { return btnPrintTemplate; }
            set { btnPrintTemplate = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will load a pre-defined scanning template")]
        [Browsable(true)]
        public Button BtnLoadTemplate
        {
            get { return btnLoadTemplate; }
            set { btnLoadTemplate = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will print a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        public Button BtnSaveTemplate
        {
            get { return btnSaveTemplate; }
            set { btnSaveTemplate = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(E BEHAVIOUR)")]
        [Description("This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")]
        [Browsable(true)]
        public Button BtnEnableRubberBand
        {
            get { return btnEnableRubberBand; }
            set { btnEnableRubberBand = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(E BEHAVIOUR)")]
        [Description("This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)")]
        [Browsable(true)]
        public Button BtnFlipWellText
        {
            get { return btnFlipWellText; }
            set { btnFlipWellText = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        public Button BtnStart
        {
            get { return btnStart; }
            set { btnStart = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        public Button BtnPause
        {
            get { return btnPause; }
            set { btnPause = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        public Button BtnStop
        {
            get { return btnStop; }
            set { btnStop = value; }
        }

        [Author("John Doe", Date = "10.03.2009", Version = 1)]
        [IsTested]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        public Button BtnLive
        {
            get { return btnLive; }
            set { btnLive = value; }
        }

        [Author("John Doe", Date = "27.05.2009", Version = 1)]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Browsable(true)]
        public Button BtnSetZCurrentToWell
        {
            get { return btnSetZCurrentToWell; }
            set { btnSetZCurrentToWell = value; }
        }

        [Author("John Doe", Date = "27.05.2009", Version = 1)]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("This is the current x,y,z position to use for the current selected scan field only(!)")]
        [Browsable(true)]
        public Button BtnLearnCurrentXYZ
        {
            get { return btnLearnCurrentXYZ; }
            set { btnLearnCurrentXYZ = value; }
        }

        [Author("John Doe", Date = "27.05.2009", Version = 1)]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field")]
        [Browsable(true)]
        public Button BtnSetAllZCurrent
        {
            // The property name and its backing field btnSetZCurrentToAll differ, so search for
            // the field name when tracing this button.
            get { return btnSetZCurrentToAll; }
            set { btnSetZCurrentToAll = value; }
        }

        [Author("John Doe", Date = "27.05.2009", Version = 1)]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("All z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)")]
        [Browsable(true)]
        public Button BtnSetAllZZero
        {
            get { return btnSetAllZZero; }
            set { btnSetAllZZero = value; }
        }

        [Author("John Doe", Date = "27.05.2009", Version = 1)]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("The current x position to use for BTNLearnCurrentXYZ")]
        [Browsable(true)]
        public NumericUpDown NumCurrentXPos
        {
            get { return numCurrentXPos; }
            set { numCurrentXPos = value; }
        }

        [Author("John Doe", Date = "27.05.2009", Version = 1)]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("The current y position to use for BTNLearnCurrentXYZ")]
        [Browsable(true)]
        public NumericUpDown NumCurrentYPos
        {
            get { return numCurrentYPos; }
            set { numCurrentYPos = value; }
        }

        [Author("John Doe", Date = "27.05.2009", Version = 1)]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("The current z position to use for BTNLearnCurrentXYZ")]
        [Browsable(true)]
        public NumericUpDown NumCurrentZPos
        {
            get { return numCurrentZPos; }
            set { numCurrentZPos = value; }
        }

        [Author("John Doe", Date = "01.06.2009", Version = 1)]
        [IsTested]
        [Category("(X MONITOR)")]
        [Description("This  is the monitor control to update the user about the scanning status")]
        [Browsable(true)]
        public Monitor Monitor
        {
            // Replacing the monitor here also changes what ShowPage and
            // CheckWhatCanTheApplicationDo update, because both use the field monitor directly.
            get { return monitor; }
            set { monitor = value; }
        }

        #endregion

        #region Hide Properties from Control

        /// <summary>
        /// Each member in this region only forwards to the base implementation; its sole effect is
        /// the Browsable attribute, which removes the property from the Properties window while
        /// leaving it usable from code.
        /// </summary>
        [Browsable(false)]
        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; }
        }

        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// Members declared with new instead of override hide the base member only when accessed
        /// through a MosaicApplication1 reference; because they forward to base, both paths give
        /// the same value.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        [Browsable(false)]
        public new bool UseWaitCursor
        {
            get { return base.UseWaitCursor; }
            set { base.UseWaitCursor = value; }
        }

        [Browsable(false)]
        public override System.Windows.Forms.Cursor Cursor
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// ContextMenu, Anchor, Enabled, Size, Dock and Location are redeclared with
        /// Browsable(true), so they stay visible in the Properties window while the rest of this
        /// region is hidden.
        /// </summary>
        [Browsable(true)]
        public override ContextMenu ContextMenu
        {
            get { return base.ContextMenu; }
            set { base.ContextMenu = value; }
        }

        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

        [Browsable(true)]
        public override AnchorStyles Anchor
        {
            get { return base.Anchor; }
            set { base.Anchor = value; }
        }

        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        [Browsable(false)]
        public override bool AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        [Browsable(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        [Browsable(false)]
        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        [Browsable(true)]
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        /// <summary>
        /// This property is read-only and returns the base collection, so bindings added through it
        /// go to the same collection as base.DataBindings.
        /// </summary>
        [Browsable(false)]
        public ControlBindingsCollection DataBindings
        {
            get { return base.DataBindings; }
        }

        [Browsable(false)]
        public object Tag
        {
            get { return base.Tag; }
            set { base.Tag = value; }
        }

        [Browsable(false)]
        public new string AccessibleDescription
        {
            get { return base.AccessibleDescription; }
            set { base.AccessibleDescription = value; }
        }

        [Browsable(false)]
        public new string AccessibleName
        {
            get { return base.AccessibleName; }
            set { base.AccessibleName = value; }
        }

        [Browsable(false)]
        public new AccessibleRole AccessibleRole
        {
            get { return base.AccessibleRole; }
            set { base.AccessibleRole = value; }
        }

        [Browsable(false)]
        public new bool CausesValidation
        {
            get { return base.CausesValidation; }
            set { base.CausesValidation = value; }
        }

        [Browsable(false)]
        public new Size AutoScrollMargin
        {
            get { return base.AutoScrollMargin; }
            set { base.AutoScrollMargin = value; }
        }

        [Browsable(false)]
        public new Size AutoScrollMinSize
        {
            get { return base.AutoScrollMinSize; }
            set { base.AutoScrollMinSize = value; }
        }

        [Browsable(true)]
        public new DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        [Browsable(false)]
        public new System.Windows.Forms.ScrollableControl.DockPaddingEdges DockPadding
        {
            get { return base.DockPadding; }
        }

        [Browsable(true)]
        public new System.Drawing.Point Location
        {
            get { return base.Location; }
            set { base.Location = value; }
        }

        [Browsable(false)]
        public new System.Windows.Forms.ImeMode ImeMode
        {
            get { return base.ImeMode; }
            set { base.ImeMode = value; }
        }

        [Browsable(false)]
        public new int TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        [Browsable(false)]
        public new bool TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        [Browsable(false)]
        public override AutoValidate AutoValidate
        {
            get { return base.AutoValidate; }
            set { base.AutoValidate = value; }
        }

        [Browsable(false)]
        public new bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Defines which tabpage should be visible
        /// </summary>
        /// <param name="tp">The tabpage with the actual focus</param>
        public void ShowPage(TabPage tp)
        {
            // Control.Contains checks whether tp is a child control of tabsControl; a page from
            // another tab control is ignored entirely, including the axis-sign check at the end.
            if (tabsControl.Contains(tp))
            {
                // The three page checks are separate ifs, but tp can equal only one page, so at
                // most one branch runs. A child page that matches none of them still reaches the
                // axis-sign check below.
                if (tp == tabPage1)
                {
                    ///cast the specialized visual controls to each contained tabpage
                    ///to hide (temporarly) the control
                    scanningTemplate.Parent = scanningTemplatePanel1;
                    // A WinForms control has a single parent, so assigning Parent takes the
                    // control out of its previous panel. This is how one scanningTemplate instance
                    // and one countOfLoopsPanel appear on every tab.
                    countOfLoopsPanel.Parent = experimentPanel1;

                    // The first tab shows the template without its mosaic calibration fields; only
                    // the second tab turns them on.
                    scanningTemplate.ShowMosaicCalibrationFields = false;

                    tp.Refresh();
                    tp.Show();
                }
                if (tp == tabPage2)
                {
                    try
                    {
                        // Settings are reloaded before the free-space update and the job refresh
                        // so that both see the current system data. Any exception in these three
                        // calls is discarded, and the page switch continues with whatever state
                        // was set before it.
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        OnJobSelected(this.jobListBox, new EventArgs());
                    }
                    catch (Exception)
                    {
                    }
                    // On the second tab the live-job option is forced on and locked, whatever the
                    // user chose on the third tab.
                    this.chkShowLiveJob.Checked = true;
                    this.chkShowLiveJob.Enabled = false;

                    // scanningTemplate and monitor are passed by ref, so the helper may reassign
                    // these fields, not just update the objects.
                    MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);

                    // The template moves to the second tab's panel, and the shared panels and
                    // checkbox move to experimentPanel3. Their layout there needs monitorPanel at
                    // a different Top than on the third tab.
                    scanningTemplate.Parent = scanningTemplatePanel2;
                    scanningTemplate.ShowMosaicCalibrationFields = true;

                    roundPanel12.Parent = experimentPanel3;
                    monitorPanel.Parent = experimentPanel3;
                    chkShowLiveJob.Parent = experimentPanel3;
                    monitorPanel.Top = 219;

                    tp.Refresh();
                    tp.Show();
                    // The timer is enabled only after the controls have been reparented and the
                    // page shown.
                    timer.Enabled = true;
                }
                if (tp == tabPage3)
                {
                    try
                    {
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        OnJobSelected(this.jobListBox, new EventArgs());
                    }
                    catch (Exception)
                    {
                    }
                    // The third tab restores the user's stored live-job choice instead of forcing
                    // it, unlike the second tab.
                    this.chkShowLiveJob.Checked = selectLiveJobChecked;
                    // The checkbox becomes editable only while the scan state is eScanModeInit. In
                    // any other state it keeps its current Enabled value, which is false if the
                    // second tab was shown earlier.
                    if (curScanState == EScanState.eScanModeInit)
                    {
                        this.chkShowLiveJob.Enabled = true;
                    }

                    MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);
                    // Z values of all blocks are synchronized before the template is reparented
                    // and shown on the third tab.
                    scanningTemplate.SendOnSyncronizeAllBlocksForZ();

                    scanningTemplate.Parent = scanningTemplatePanel3;
                    countOfLoopsPanel.Parent = experimentPanel2;
                    scanningTemplate.ShowMosaicCalibrationFields = false;

                    roundPanel12.Parent = experimentPanel2;
                    monitorPanel.Parent = experimentPanel2;
                    chkShowLiveJob.Parent = experimentPanel2;
                    monitorPanel.Top = 324;

                    tp.Refresh();
                    tp.Show();
                    timer.Enabled = true;
                }

                // This runs after whichever branch matched and reads IndividualSystemData, which
                // the second- and third-tab branches have just reloaded. When the X axis sign is
                // not negative, the mosImg1 button is switched off; otherwise its state is left
                // unchanged.
                if (scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative == false)
                {
                    mosImg1.ButtonOn = false;
                }
            }
        }

        /// <summary>
        /// Defines which tabpage should be visible
        /// </summary>
        /// <param name="index">The index of the tab from the controls tabpages.</param>
        public void ShowPage(int index)
        {
            // Valid indexes run from 0 to TabCount - 1. With three tabs, index 3 or -1 throws
            // before the selection changes.
            if (index < 0 || index > tabsControl.TabCount - 1)
            {
                throw new ArgumentException("Tabindex out of Range.");
            }

            if (index >= 0 && index < tabsControl.TabCount)
            {
                // The selection is set first, and ShowPage then receives the resulting
                // SelectedTab, so the tab strip and the reparented controls always refer to the
                // same page.
                tabsControl.SelectedIndex = index;
                ShowPage(tabsControl.SelectedTab);
            }
        }

        public void CheckSelectedItemsInListbox()
        {
            // If nothing is selected but the list has items, the first item is selected. Setting
            // SelectedIndex raises the list box's selection-changed event, so any handler for it
            // also runs. An empty list is left as it is.
            if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0)
            {
                jobListBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Checks the settings about autofocus and drift compensation.
        /// </summary>
        [Author("John Doe", Date = "15.07.2010", Version = 3)]
        [IsTested]
        public void CheckWhatCanTheApplicationDo()
        {
            // Each capability flag is checked on its own, and several flags can hide the same
            // item. The drift checkbox and tabDrift are hidden when either drift compensation or
            // autofocus is unavailable. This method only hides items and never shows them again.
            if (!canDoDriftCompensation)
            {
                chkEnableDriftCompensation.Visible = false;
                tabsControl1.HideTabPage(tabDrift);
            }
            // Without autofocus, every autofocus-related checkbox and button, plus the pattern,
            // drift and autofocus tabs, are hidden.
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
            // Besides hiding the checkbox, the monitor is told CAM is unavailable so it can adjust
            // its own display.
            if (!canDoCAM)
            {
                chkCAMEnabled.Visible = false;
                monitor.CanDoCAM = false;
            }

        }

        public void LoadIndividualSystemData()
        {
            try
            {
                // The three settings are copied only when this call returns true. Otherwise, or if
                // it throws, the template's sound, system ID and tooltip settings keep their
                // previous values.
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

        private void StartTemplateDesign()
        {
            // Both arguments are passed by ref, so the helper may replace the scanningTemplate
            // field and change the isLoading flag that other handlers read.
            MatrixHelper.MosaicStartTemplateDesign(ref scanningTemplate, ref isLoading);
        }

        [IsTested]
        [Author("John Doe", Date = "23.10.2009", Version = 1)]
        public void SetCurrentStagePositionToStartPosition()
        {
            ///Get the current stage position
            this.scanningTemplate.GetCurrentStagePosition();
            // GetCurrentStagePosition must run first, because CurrentStagePositionXYZ is read
            // right after it and would otherwise hold an older position.
            StagePosition stageposition = scanningTemplate.CurrentStagePositionXYZ;

            ///Set the coordiantes of the first scan field to the current stage position
            this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = stageposition.XPosition;
            // The first field of the five-level nested Data array receives the raw stage
            // coordinates, while the start positions and spinners below receive the same values
            // multiplied by MeterToMicrons.
            this.scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = stageposition.YPosition;

            // The product is converted through double to decimal because NumericUpDown.Value is
            // decimal. A NaN or out-of-range double makes this conversion throw OverflowException.
            decimal fpxmicrons = (decimal)(double)(stageposition.XPosition * MeterToMicrons);
            decimal fpymicrons = (decimal)(double)(stageposition.YPosition * MeterToMicrons);

            this.scanningTemplate.ScanFieldStageStartPositionX = stageposition.XPosition * MeterToMicrons;
            this.scanningTemplate.ScanFieldStageStartPositionY = stageposition.YPosition * MeterToMicrons;

            // NumericUpDown.Value throws for values outside Minimum..Maximum, so a value is
            // written only when it lies strictly inside the range. For example, with Minimum 0 and
            // Maximum 100000, a value of 100000 leaves the spinner showing its previous value.
            if (fpxmicrons > numStartPtX2.Minimum && fpxmicrons < numStartPtX2.Maximum)
            {
                numStartPtX2.Value = fpxmicrons;
            }
            if (fpymicrons > numStartPtY2.Minimum && fpymicrons < numStartPtY2.Maximum)
            {
                numStartPtY2.Value = fpymicrons;
            }

            // The second pair of spinners is checked against its own limits, so one pair can be
            // updated while the other is not.
            if (fpxmicrons > numStartPtX.Minimum && fpxmicrons < numStartPtX.Maximum)
            {
                numStartPtX.Value = fpxmicrons;
            }
            if (fpymicrons > numStartPtY.Minimum && fpymicrons < numStartPtY.Maximum)
            {
                numStartPtY.Value = fpymicrons;
            }

        }

        /// <summary>
        /// Checks the scanning template saved.
        /// </summary>
        /// <param name="st">The source scanning template.</param>
        [IsTested]
        [Author("John Doe", Date = "31.08.2010", Version = 1)]
        public void CheckScanningTemplateSaved(ref ScanningTemplate st)
        {
            ///Save the current scanning teemplate to the last recently used name
            ///if the current selected scanning template file exists
            try
            {
                // Folder locations are loaded first because the folder path and the current file
                // name used below are read from st afterwards.
                st.LoadFolderLocationFiles();
                bool fileLoaded = false;
                // fileLoaded is true only when the currently selected template file still exists
                // on disk. A deleted file or an empty name sends the save to the library name
                // instead.
                if (File.Exists(st.CurrentSelectedScanningTemplateFile))
                {
                    fileLoaded = true;
                }

                string fname = st.CurrentSelectedScanningTemplateFile;
                // Colons are not allowed in Windows file names, so a time part like 12:30:05
                // becomes 12-30-05 before it is used in a file name.
                string timestamp = MatrixHelper.GetTimestamp("s").Replace(":", "-");
                string metatag = st.MetaTagScanningTemplate;
                // The library name joins the template folder path, the meta tag, the timestamp and
                // a fixed experiment name. For example, a meta tag MT and timestamp T give MT + T
                // + "--UndefinedExperimentName.xml" in that folder.
                string fnameSavedTemplateToLibrary =
                    st.Folder.ScanningTemplatePath + metatag + timestamp + "--" + "UndefinedExperimentName" + ".xml";

                ///If there is a selected file (eg. view it in the scanning template field), update its name with the 'update' tag
                ///and save it.
                if (fileLoaded)
                {
                    // An existing file is saved under a name derived from its own name, the
                    // timestamp and the meta tag, so earlier saves are not reused for the new
                    // name.
                    string resultName = MatrixHelper.GenerateUpdateFileName(fname, timestamp, metatag);
                    st.SaveToXMLFile(resultName);
                }
                else
                {
                    ///If there is not a file selected add the template file as undefined or not saved.
                    st.SaveToXMLFile(fnameSavedTemplateToLibrary);
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console and logged through this control's own
                // scanningTemplate, not through st, and are not rethrown, so callers cannot tell
                // whether the save succeeded.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.Error, "CheckScanningTemplateSaved", ex, new StackTrace(true));
            }
        }

        [IsTested]
        [Author("John Doe", Date = "07.08.2009", Version = 1)]
        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
        {
            ///If the msgboxes will be shown and the flag is set to show the msgbox in the LASAF style
            if (CanDoMsgBox && GlobalVariable.EnableLASAFMsgBoxes)
            {
                // The custom dialog is used only when message boxes are allowed and the global
                // flag is set, and it receives both this control and thisApp.
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            }

            ///else if the flag is not set, we are using the classical msgbox of .NET Framework.
            else if (CanDoMsgBox)
            {
                // When message boxes are allowed but the global flag is off, the standard
                // MessageBox is shown with this control as its owner.
                return MessageBox.Show(this, text, caption, mbb, mbi);
            }

            ///else if we cannot do messageboxes (less one or two times in every case) we return "OK" to have no problems
            ///with others statements which will evaluate the result.
            else
            {
                // When CanDoMsgBox is false, no dialog appears and OK is returned. Code that
                // checks for OK continues as if the user had confirmed, while code that checks for
                // Yes or No gets neither.
                return DialogResult.OK;
            }
        }

        [IsTested]
        [Author("John Doe", Date = "02.09.2009", Version = 1)]
        public DialogResult ShowMessageBox(EMsgBoxDesigns mbd)
        {
            // The text, caption, buttons and icon of a message design come from a new MsgBoxes
            // lookup. The same design is looked up once for each of the four values.
            MsgBoxes msgboxes = new MsgBoxes();
            string text = msgboxes.GetMsgBoxData(mbd).Text;
            string caption = msgboxes.GetMsgBoxData(mbd).Caption;
            MessageBoxButtons mbb = msgboxes.GetMsgBoxData(mbd).Mbb;
            MessageBoxIcon mbi = msgboxes.GetMsgBoxData(mbd).Mbi;

            ///If enabled, use the standard LASAF msgbox
            if (GlobalVariable.EnableLASAFMsgBoxes && CanDoMsgBox)
            {
                // The order of checks gives the same result as the string overload: custom dialog
                // if allowed and flagged, OK if not allowed, otherwise the standard MessageBox.
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            }
            else if (!CanDoMsgBox)
            {
                // This silent path returns OK, while the overload below returns Yes when show is
                // false, so the two ways of suppressing a dialog give different results.
                return DialogResult.OK;
            }

            ///else use the standard .NET Framework 2.0 msgbox
            return MessageBox.Show(this, text, caption, mbb, mbi);
        }

        [IsTested]
        [Author("John Doe", Date = "05.09.2009", Version = 1)]
        public DialogResult ShowMessageBox(EMsgBoxDesigns mbd, bool show)
        {
            // When show is false, nothing is displayed and Yes is returned, so callers testing for
            // Yes go ahead as if the user had agreed. When show is true, the call goes to the
            // single-argument overload and its CanDoMsgBox rules.
            if (show)
            {
                return ShowMessageBox(mbd);
            }
            else
            {
                return DialogResult.Yes;
            }
        }
        #endregion
    }
}
