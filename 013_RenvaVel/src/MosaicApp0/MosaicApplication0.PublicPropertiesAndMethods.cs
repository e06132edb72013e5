/*
 * Exposes the mosaic control's child widgets as properties in the designer, hides inherited
 * UserControl properties from the property grid, and holds the public operations a host calls to
 * drive the control. ShowPage moves one shared scanning template view, the monitor panel and
 * related panels between three tab pages. For the live and experiment tabs it also reloads
 * per-system settings and turns the timer on. CheckWhatCanTheApplicationDo hides features
 * according to the capability flags, so those flags must be set before it runs. Stage position,
 * template saving and message boxes all go through the scanningTemplate field and MatrixHelper
 * routines. ShowMessageBox returns OK without showing anything while CanDoMsgBox is false, and in
 * this file only showing the template tab sets it true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using EvvaTra;
using EvvaTra.GUILibrary.ScanningTemplate;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
using RenvaVel.MosaicApp0;

namespace RenvaVel.MosaicApp0
{
    /// <summary>
    /// Summary description for MosaicApplication0.
    /// </summary>
    public partial class MosaicApplication0 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Each wrapper below hands out the child control itself, not a copy of its value, so a
        /// caller can read or change Value, Checked or event handlers directly; the Category
        /// strings group them in the property grid. The setter only swaps the field: it neither
        /// adds the new control to this control nor removes the old one.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "02.03.2009")]
        [IsTested]
        [Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
        public System.Windows.Forms.NumericUpDown NumAFPointDesity
        {
            get
            {
                return this.numAFPointDesity;
            }
            set
            {
                this.numAFPointDesity = value;
            }
        }
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "11.03.2009")]
        [IsTested]
        [Description("This is the count of scan slices to acquire to get the required image data stack")]
        public System.Windows.Forms.NumericUpDown NumAFCountSlices
        {
            get
            {
                return this.numAFCountSlices;
            }
            set
            {
                this.numAFCountSlices = value;
            }
        }
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
        public System.Windows.Forms.CheckBox ChkShowFocusMap
        {
            get
            {
                return this.chkShowFocusMap;
            }
            set
            {
                this.chkShowFocusMap = value;
            }
        }
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "11.03.2009")]
        [IsTested]
        [Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
        public System.Windows.Forms.NumericUpDown NumAFScanRange
        {
            get
            {
                return this.numAFScanRange;
            }
            set
            {
                this.numAFScanRange = value;
            }
        }
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "11.03.2009")]
        [IsTested]
        [Description("This will switch to the autofocus mapping mode")]
        public EvvaTra.Button.Button BtnEnableAF
        {
            get
            {
                return this.btnEnableAF;
            }
            set
            {
                this.btnEnableAF = value;
            }
        }
        /// <summary>
        /// Exposes the control held in numDriftCompensationRepeatInterval; the property name and
        /// the field name differ, so search for the field name when tracing where its value is
        /// used.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("The repeat count when we measure the drift compensation")]
        public System.Windows.Forms.NumericUpDown NumDriftCompensationRepeatCount
        {
            get
            {
                return this.numDriftCompensationRepeatInterval;
            }
            set
            {
                this.numDriftCompensationRepeatInterval = value;
            }
        }
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("This button will set the repeat count of drift measurements")]
        public EvvaTra.Button.Button BtnSetDriftCompensationPoint
        {
            get
            {
                return this.btnSetDriftCompensationPoint;
            }
            set
            {
                this.btnSetDriftCompensationPoint = value;
            }
        }
        /// <summary>
        /// EnableDriftCompensation returns chkEnableDriftCompensation, the same checkbox that
        /// CheckWhatCanTheApplicationDo hides when either drift compensation or autofocus is
        /// unavailable.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Description("This will switch the drift compensation on and off")]
        public System.Windows.Forms.CheckBox EnableDriftCompensation
        {
            get
            {
                return this.chkEnableDriftCompensation;
            }
            set
            {
                this.chkEnableDriftCompensation = value;
            }
        }
        /// <summary>
        /// Only the control references pass through NumCountFieldsX and NumCountFieldsY; any limit
        /// on the counts comes from each NumericUpDown's own Minimum and Maximum.
        /// </summary>
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("The count of fields for each well in X direction")]
        public System.Windows.Forms.NumericUpDown NumCountFieldsX
        {
            get
            {
                return this.numCountFieldsX;
            }
            set
            {
                this.numCountFieldsX = value;
            }
        }
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("The count of fields for each well in Y direction")]
        public System.Windows.Forms.NumericUpDown NumCountFieldsY
        {
            get
            {
                return this.numCountFieldsY;
            }
            set
            {
                this.numCountFieldsY = value;
            }
        }
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Author("Alex Miller", Version = 1, Date = "28.06.2009")]
        [IsTested]
        [Description("In Pixel the height of the well field drawn")]
        public System.Windows.Forms.NumericUpDown NumWellHeight
        {
            get
            {
                return this.numWellHeight;
            }
            set
            {
                this.numWellHeight = value;
            }
        }
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Author("Alex Miller", Version = 1, Date = "28.06.2009")]
        [IsTested]
        [Description("In Pixel the width of the well field drawn")]
        public System.Windows.Forms.NumericUpDown NumWellWidth
        {
            get
            {
                return this.numWellWidth;
            }
            set
            {
                this.numWellWidth = value;
            }
        }
        /// <summary>
        /// Only the button reference passes through these save and load properties; replacing one
        /// through the setter leaves any handlers attached to the old instance on that old
        /// instance.
        /// </summary>
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("This will save a screen shot of the scanning template adjusted")]
        public EvvaTra.Button.Button BtnSaveScreenShot
        {
            get
            {
                return this.btnSaveScreenShot;
            }
            set
            {
                this.btnSaveScreenShot = value;
            }
        }
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("This will save a screen shot of the scanning template adjusted")]
        public EvvaTra.Button.Button BtnPrintTemplate
        {
            get
            {
                return this.btnPrintTemplate;
            }
            set
            {
                this.btnPrintTemplate = value;
            }
        }
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("This will load a pre-defined scanning template")]
        public EvvaTra.Button.Button BtnLoadTemplate
        {
            get
            {
                return this.btnLoadTemplate;
            }
            set
            {
                this.btnLoadTemplate = value;
            }
        }
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("This will print a screen shot of the scanning template adjusted")]
        public EvvaTra.Button.Button BtnSaveTemplate
        {
            get
            {
                return this.btnSaveTemplate;
            }
            set
            {
                this.btnSaveTemplate = value;
            }
        }
        [Browsable(true)]
        [Category("(E BEHAVIOUR)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")]
        public EvvaTra.Button.Button BtnEnableRubberBand
        {
            get
            {
                return this.btnEnableRubberBand;
            }
            set
            {
                this.btnEnableRubberBand = value;
            }
        }
        [Browsable(true)]
        [Category("(E BEHAVIOUR)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)")]
        public EvvaTra.Button.Button BtnFlipWellText
        {
            get
            {
                return this.btnFlipWellText;
            }
            set
            {
                this.btnFlipWellText = value;
            }
        }
        /// <summary>
        /// BtnStart, BtnPause, BtnStop and BtnLive share one category and description, but each
        /// returns its own separate field.
        /// </summary>
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        public EvvaTra.Button.Button BtnStart
        {
            get
            {
                return this.btnStart;
            }
            set
            {
                this.btnStart = value;
            }
        }
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        public EvvaTra.Button.Button BtnPause
        {
            get
            {
                return this.btnPause;
            }
            set
            {
                this.btnPause = value;
            }
        }
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        public EvvaTra.Button.Button BtnStop
        {
            get
            {
                return this.btnStop;
            }
            set
            {
                this.btnStop = value;
            }
        }
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        public EvvaTra.Button.Button BtnLive
        {
            get
            {
                return this.btnLive;
            }
            set
            {
                this.btnLive = value;
            }
        }
        /// <summary>
        /// The manual Z group is exposed as separate controls: three buttons plus NumericUpDown
        /// spinners for X, Y and Z.
        /// </summary>
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("This is the current x,y,z position to use for the current selected scan field only(!)")]
        public EvvaTra.Button.Button BtnLearnCurrentXYZ
        {
            get
            {
                return btnLearnCurrentXYZ;
            }
            set
            {
                btnLearnCurrentXYZ = value;
            }
        }
        /// <summary>
        /// BtnSetAllZCurrent returns btnSetZCurrentToAll; the words are ordered differently in the
        /// property and the field, which matters when searching for its uses.
        /// </summary>
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field")]
        public EvvaTra.Button.Button BtnSetAllZCurrent
        {
            get
            {
                return btnSetZCurrentToAll;
            }
            set
            {
                btnSetZCurrentToAll = value;
            }
        }
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("All z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)")]
        public EvvaTra.Button.Button BtnSetAllZZero
        {
            get
            {
                return btnSetAllZZero;
            }
            set
            {
                btnSetAllZZero = value;
            }
        }
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("The current x position to use for BTNLearnCurrentXYZ")]
        public System.Windows.Forms.NumericUpDown NumCurrentXPos
        {
            get
            {
                return numCurrentXPos;
            }
            set
            {
                numCurrentXPos = value;
            }
        }
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("The current y position to use for BTNLearnCurrentXYZ")]
        public System.Windows.Forms.NumericUpDown NumCurrentYPos
        {
            get
            {
                return numCurrentYPos;
            }
            set
            {
                numCurrentYPos = value;
            }
        }
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("The current z position to use for BTNLearnCurrentXYZ")]
        public System.Windows.Forms.NumericUpDown NumCurrentZPos
        {
            get
            {
                return numCurrentZPos;
            }
            set
            {
                numCurrentZPos = value;
            }
        }
        /// <summary>
        /// The monitor field behind this property is passed by ref to
        /// MatrixHelper.UpdateMonitorSmartIcons in ShowPage, and its CanDoCAM is cleared in
        /// CheckWhatCanTheApplicationDo, so replacing it here changes which instance both of those
        /// reach.
        /// </summary>
        [Browsable(true)]
        [Category("(X MONITOR)")]
        [Author("Alex Miller", Version = 1, Date = "01.06.2009")]
        [IsTested]
        [Description("This  is the monitor control to update the user about the scanning status")]
        public EvvaTra.Monitor.Monitor Monitor
        {
            get
            {
                return monitor;
            }
            set
            {
                monitor = value;
            }
        }
        #region various property hiding
        /// <summary>
        /// Browsable(false) removes an inherited property from the designer's property grid without
        /// changing how it behaves at run time; each getter and setter just forwards to base.
        /// Members marked override replace the virtual base member for every caller, while members
        /// marked new hide it only when the caller's reference is typed as MosaicApplication0.
        /// </summary>
        [Browsable(false)]
        public override bool AllowDrop
        {
            get
            {
                return base.AllowDrop;
            }
            set
            {
                base.AllowDrop = value;
            }
        }
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
            set
            {
                base.BackgroundImageLayout = value;
            }
        }
        [Browsable(false)]
        public new BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
            set
            {
                base.BorderStyle = value;
            }
        }
        [Browsable(false)]
        public new bool UseWaitCursor
        {
            get
            {
                return base.UseWaitCursor;
            }
            set
            {
                base.UseWaitCursor = value;
            }
        }
        [Browsable(false)]
        public override Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                base.Cursor = value;
            }
        }
        /// <summary>
        /// ContextMenu, Anchor, Enabled, Size, Dock and Location are kept visible with
        /// Browsable(true), so a form designer can still place, size, dock and enable the control.
        /// </summary>
        [Browsable(true)]
        public override ContextMenu ContextMenu
        {
            get
            {
                return base.ContextMenu;
            }
            set
            {
                base.ContextMenu = value;
            }
        }
        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
            set
            {
                base.RightToLeft = value;
            }
        }
        [Browsable(true)]
        public override AnchorStyles Anchor
        {
            get
            {
                return base.Anchor;
            }
            set
            {
                base.Anchor = value;
            }
        }
        [Browsable(false)]
        public override String Text
        {
            // Text is hidden from the grid but can still be read and set in code, going straight
            // to base.Text.
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }
        [Browsable(false)]
        public override bool AutoScroll
        {
            get
            {
                return base.AutoScroll;
            }
            set
            {
                base.AutoScroll = value;
            }
        }
        /// <summary>
        /// Because Enabled is declared with new, a Control-typed reference reaches base.Enabled
        /// directly; both paths end at the same base property, so the result is identical.
        /// </summary>
        [Browsable(true)]
        public new Boolean Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
            }
        }
        [Browsable(false)]
        public new Boolean Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }
        [Browsable(true)]
        public new System.Drawing.Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                base.Size = value;
            }
        }
        /// <summary>
        /// DataBindings and DockPadding have no setter, just as the read-only base properties they
        /// hide have none.
        /// </summary>
        [Browsable(false)]
        public new ControlBindingsCollection DataBindings
        {
            get
            {
                return base.DataBindings;
            }
        }
        [Browsable(false)]
        public new Object Tag
        {
            get
            {
                return base.Tag;
            }
            set
            {
                base.Tag = value;
            }
        }
        [Browsable(false)]
        public new String AccessibleDescription
        {
            get
            {
                return base.AccessibleDescription;
            }
            set
            {
                base.AccessibleDescription = value;
            }
        }
        [Browsable(false)]
        public new String AccessibleName
        {
            get
            {
                return base.AccessibleName;
            }
            set
            {
                base.AccessibleName = value;
            }
        }
        [Browsable(false)]
        public new AccessibleRole AccessibleRole
        {
            get
            {
                return base.AccessibleRole;
            }
            set
            {
                base.AccessibleRole = value;
            }
        }
        [Browsable(false)]
        public new bool CausesValidation
        {
            get
            {
                return base.CausesValidation;
            }
            set
            {
                base.CausesValidation = value;
            }
        }
        [Browsable(false)]
        public new System.Drawing.Size AutoScrollMargin
        {
            get
            {
                return base.AutoScrollMargin;
            }
            set
            {
                base.AutoScrollMargin = value;
            }
        }
        [Browsable(false)]
        public new System.Drawing.Size AutoScrollMinSize
        {
            get
            {
                return base.AutoScrollMinSize;
            }
            set
            {
                base.AutoScrollMinSize = value;
            }
        }
        [Browsable(true)]
        public new DockStyle Dock
        {
            get
            {
                return base.Dock;
            }
            set
            {
                base.Dock = value;
            }
        }
        [Browsable(false)]
        public new DockPaddingEdges DockPadding
        {
            get
            {
                return base.DockPadding;
            }
        }
        [Browsable(true)]
        public new Point Location
        {
            get
            {
                return base.Location;
            }
            set
            {
                base.Location = value;
            }
        }
        [Browsable(false)]
        public new System.Windows.Forms.ImeMode ImeMode
        {
            get
            {
                return base.ImeMode;
            }
            set
            {
                base.ImeMode = value;
            }
        }
        [Browsable(false)]
        public new int TabIndex
        {
            get
            {
                return base.TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }
        [Browsable(false)]
        public new bool TabStop
        {
            get
            {
                return base.TabStop;
            }
            set
            {
                base.TabStop = value;
            }
        }
        [Browsable(false)]
        public override System.Windows.Forms.AutoValidate AutoValidate
        {
            get
            {
                return base.AutoValidate;
            }
            set
            {
                base.AutoValidate = value;
            }
        }
        [Browsable(false)]
        public new bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                base.AutoSize = value;
            }
        }
        #endregion
        /// <summary>
        /// Does nothing when tp is not one of tabsControl's pages. The three if blocks are tested
        /// independently against tabPage1, tabPage2 and tabPage3, and a page matching none of them
        /// goes straight to the axis-sign check at the end.
        /// </summary>
        public void ShowPage(TabPage tp)
        {
            if (this.tabsControl.Contains(tp))
            {
                #region select template tab
                if (tp == tabPage1)
                {
                    // A WinForms control has only one Parent, so assigning Parent moves the single
                    // scanningTemplate view out of whichever tab panel held it. All three tabs
                    // share this one instance rather than each owning a copy.
                    this.scanningTemplate.Parent = this.scanningTemplatePanel1;
                    this.countOfLoopsPanel.Parent = this.experimentPanel1;
                    this.scanningTemplate.ShowMosaicCalibrationFields = false;
                    // Opening the template tab turns message boxes on; until CanDoMsgBox is true,
                    // ShowMessageBox returns OK silently.
                    CanDoMsgBox = true;
                    tp.Refresh();
                    tp.Show();

                }
                #endregion
                #region select live tab
                if (tp == tabPage2)
                {
                    // Loading system settings, writing free drive space to the monitor and
                    // re-running the job selection run together. Any exception from them is caught
                    // and discarded, so the tab layout below is still applied.
                    try
                    {
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        // OnJobSelected is called directly, with jobListBox as sender and a fresh
                        // EventArgs, to re-run the job selection handling for the list's current
                        // state.
                        OnJobSelected(jobListBox, new EventArgs());
                    }
                    catch (Exception ex)
                    {
                    }
                    // The live tab forces the live-job checkbox on and disables it, so it cannot
                    // be unchecked while this tab is shown.
                    chkShowLiveJob.Checked = true;
                    chkShowLiveJob.Enabled = false;
                    // Passing scanningTemplate and monitor by ref lets the helper replace either
                    // field, not only change their state.
                    MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);
                    this.scanningTemplate.Parent = this.scanningTemplatePanel2;
                    this.scanningTemplate.ShowMosaicCalibrationFields = true;
                    this.roundPanel12.Parent = this.experimentPanel3;
                    this.monitorPanel.Parent = this.experimentPanel3;
                    chkShowLiveJob.Parent = this.experimentPanel3;	
                    // The monitor panel gets a different vertical offset in each host panel: 219
                    // here and 324 on the experiment tab.
                    this.monitorPanel.Top = 219;
                    tp.Refresh();
                    tp.Show();

                    // The timer is enabled when the live or experiment tab is shown; this method
                    // never disables it, including when the template tab is shown again.
                    this.timer.Enabled = true;
                }
                #endregion
                #region select experiment tab
                if (tp == tabPage3)
                {
                    try
                    {
                        LoadIndividualSystemData();
                        SetFreeSpaceOnDriveToMonitor(mediaPath);
                        OnJobSelected(jobListBox, new EventArgs());
                    }
                    catch (Exception ex)
                    {
                    }
                    // Restores the remembered choice in selectLiveJobChecked instead of forcing it
                    // on as the live tab does. The checkbox is unlocked only when curScanState is
                    // eIdle, so during a scan it keeps whatever Enabled state it had.
                    chkShowLiveJob.Checked = selectLiveJobChecked;
                    if (curScanState == RenvaVel.Common.Enumerations.EScanState.eIdle)
                    {
                        this.chkShowLiveJob.Enabled = true;
                    }
                    MatrixHelper.UpdateMonitorSmartIcons(ref scanningTemplate, ref monitor, false);
                    // Z values across all blocks are synchronised before the template view is
                    // moved into the experiment tab's panel.
                    this.scanningTemplate.SendOnSyncronizeAllBlocksForZ();
                    this.scanningTemplate.Parent = this.scanningTemplatePanel3;
                    this.countOfLoopsPanel.Parent = this.experimentPanel2;
                    this.scanningTemplate.ShowMosaicCalibrationFields = false;
                    this.roundPanel12.Parent = this.experimentPanel2;
                    this.monitorPanel.Parent = this.experimentPanel2;
                    chkShowLiveJob.Parent = this.experimentPanel2;	
                    this.monitorPanel.Top = 324;
                    tp.Refresh();
                    tp.Show();

                    this.timer.Enabled = true;
                }
                #endregion

                // Runs for any page found in tabsControl. When the system data says the X axis
                // sign is not negative, mosImg1's button is switched off; when it is negative,
                // ButtonOn is left as it was.
                if (!scanningTemplate.IndividualSystemData.SignOfXAxisIsNegative)
                {
                    mosImg1.ButtonOn = false;
                }
            }
        }
        /// <summary>
        /// The index must lie in 0..TabCount-1. With three tabs, -1 or 3 throws ArgumentException,
        /// while 2 selects the third tab and then hands SelectedTab to ShowPage(TabPage).
        /// </summary>
        public void ShowPage(int index)
        {
            if (index < 0 || index > tabsControl.TabCount - 1)
                throw new ArgumentException("Tabindex out of Range.");

            if ( index >= 0 && index < tabsControl.TabCount)
            {
                tabsControl.SelectedIndex = index;
                ShowPage(this.tabsControl.SelectedTab);
            }
        }
        /// <summary>
        /// Selects the first job when the list has items but none is selected; an empty list, or
        /// one with a selection already, is left untouched. Setting SelectedIndex can raise the
        /// list's selection-change events.
        /// </summary>
        public void CheckSelectedItemsInListbox()
        {
            if (jobListBox.SelectedItems.Count == 0 && jobListBox.Items.Count > 0 )
                jobListBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Each capability flag that is false hides the matching controls and tabs, while a flag
        /// that is true changes nothing, so a feature hidden earlier is not shown again here. The
        /// drift checkbox and the drift tab are hidden when either the drift flag or the autofocus
        /// flag is false.
        /// </summary>
        [Author("Alex Miller", Version = 3, Date = "15.07.2010")]
        [IsTested]
        public void CheckWhatCanTheApplicationDo()
        {
            if (!canDoDriftCompensation)
            {
                this.chkEnableDriftCompensation.Visible = false;
                // HideTabPage is called on tabsControl1, a separate tab control from the
                // tabsControl whose pages ShowPage switches.
                this.tabsControl1.HideTabPage(this.tabDrift);
            }
            if (!canDoAutofocus)
            {
                this.chkEnableDriftCompensation.Visible = false;
                this.chkAutoStartAfterAF.Visible = false;
                this.chkShowFocusMap.Visible = false;
                this.chkDzOffset.Visible = false;
                btnCreateFocusMap.Visible = false;
                this.btnEnableAF2.Visible = false;
                this.btnEnableAF.Visible = false;
                this.tabsControl1.HideTabPage(this.tabPattern);
                this.tabsControl1.HideTabPage(this.tabDrift);
                this.tabsControl1.HideTabPage(this.tabAF);
            }
            if (!canDoPump)
            {
                this.chkPumpEnabled.Visible = false;
                this.tabsControl1.HideTabPage(this.tabPump);
            }
            // Without CAM, the checkbox is hidden and the monitor is also told through its
            // CanDoCAM property.
            if (!canDoCAM)
            {
                this.chkCAMEnabled.Visible = false;
                this.Monitor.CanDoCAM = false;
            }
        }
        /// <summary>
        /// The three settings are copied from IndividualSystemData only when
        /// LoadSaveIndividualSystemDataFromXMLFile returns true. On false, or on an exception, the
        /// current values stay and the exception is discarded.
        /// </summary>
        public void LoadIndividualSystemData()
        {
            try
            {
                if (scanningTemplate.LoadSaveIndividualSystemDataFromXMLFile())
                {
                    scanningTemplate.EnableSoundprogress = scanningTemplate.IndividualSystemData.EnableSoundprogress;
                    scanningTemplate.SystemID = scanningTemplate.IndividualSystemData.SystemID;
                    // ToolTip.Active switches every tooltip of that ToolTip component on or off at
                    // once.
                    this.ToolTip.Active = scanningTemplate.IndividualSystemData.ShowToolTips;
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Hands the template and isLoading to MatrixHelper by ref, so the helper can change this
        /// control's isLoading field directly.
        /// </summary>
        private void StartTemplateDesign()
        {
            MatrixHelper.MosaicStartTemplateDesign(ref scanningTemplate, ref isLoading);
        }
        /// <summary>
        /// Reads the stage position and writes it, unscaled, into the first field of the matrix. It
        /// also writes the position multiplied by MeterToMicrons into the template's start position
        /// and into the four start-point spinners.
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "23.10.2009")]
        [IsTested]
        public void SetCurrentStagePositionToStartPosition()
        {
            // GetCurrentStagePosition is called first; CurrentStagePositionXYZ is read immediately
            // after it.
            scanningTemplate.GetCurrentStagePosition();
            EvvaTra.GUILibrary.ScanningTemplate.EventArgs.StagePosition currentPos = scanningTemplate.CurrentStagePositionXYZ;
            // Data[0][0][0][0][0] is the first entry at every level of the nested matrix; its
            // coordinates keep the stage's raw values, not the scaled ones computed below.
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldXCoordinate = currentPos.XPosition;
            scanningTemplate.Matrix.Data[0][0][0][0][0].FieldYCoordinate = currentPos.YPosition;
            // The scaled value is cast to double and then to Decimal because NumericUpDown.Value
            // is a Decimal.
            Decimal fieldX = (Decimal)(double)(currentPos.XPosition * MeterToMicrons);
            Decimal fieldY = (Decimal)(double)(currentPos.YPosition * MeterToMicrons);
            scanningTemplate.ScanFieldStageStartPositionX = currentPos.XPosition * MeterToMicrons;
            scanningTemplate.ScanFieldStageStartPositionY = currentPos.YPosition * MeterToMicrons;
            // Bounds are strict: a value at exactly Minimum or Maximum, or outside them, leaves
            // the spinner unchanged instead of throwing, since NumericUpDown raises
            // ArgumentOutOfRangeException for out-of-range values. For example, with Minimum 0 and
            // Maximum 100, the value 50 is written but 100 is not.
            if (fieldX > this.numStartPtX2.Minimum && fieldX < this.numStartPtX2.Maximum)
                this.numStartPtX2.Value = fieldX;
            if (fieldY > this.numStartPtY2.Minimum && fieldY < this.numStartPtY2.Maximum)
                this.numStartPtY2.Value = fieldY;
            if (fieldX > this.numStartPtX.Minimum && fieldX < this.numStartPtX.Maximum)
                this.numStartPtX.Value = fieldX;
            if (fieldY > this.numStartPtY.Minimum && fieldY < this.numStartPtY.Maximum)
                this.numStartPtY.Value = fieldY;
        }
        /// <summary>
        /// Saves st to XML. If the current template file exists, the save goes to a new update file
        /// derived from it; if not, a new file is created in ScanningTemplatePath. st is passed by
        /// ref but never reassigned.
        /// </summary>
        [IsTested]
        [Author("Alex Miller", Version = 1, Date = "31.08.2010")]
        public void CheckScanningTemplateSaved(ref ScanningTemplate st)
        {
            try
            {
                // LoadFolderLocationFiles is called before any path is read from st.
                st.LoadFolderLocationFiles();
                bool TemplateFileExists = false;
                // Existence is checked once, before saving; the flag decides which of the two save
                // branches runs, and exactly one of them does.
                if (System.IO.File.Exists(st.CurrentSelectedScanningTemplateFile))
                {
                    TemplateFileExists = true;
                }
                string currentSelectedScanningTemplateFile = st.CurrentSelectedScanningTemplateFile;
                // Colons are replaced with hyphens because Windows file names cannot contain ':'.
                // The resulting ID is used in both the update file name and the fallback path.
                string updateID = MatrixHelper.GetTimestamp("s").Replace(":", "-");
                string metaTag = st.MetaTagScanningTemplate;
                // The fallback path joins the folder path, metaTag, updateID and a fixed suffix
                // with no separator added. For example, metaTag "A" and updateID "B" give
                // ScanningTemplatePath + "AB--UndefinedExperimentName.xml". It is built even when
                // the update branch is taken.
                string filePath0 = st.Folder.ScanningTemplatePath + metaTag + updateID + "--UndefinedExperimentName.xml";
                // the template file exists we save a new entry
                if (TemplateFileExists)
                {
                    // The existing file is not overwritten. GenerateUpdateFileName derives a new
                    // name from it, the update ID and metaTag, and the template is written to that
                    // name.
                    string filePathNewUpdate = MatrixHelper.GenerateUpdateFileName(currentSelectedScanningTemplateFile, updateID, metaTag);
                    st.SaveToXMLFile(filePathNewUpdate);
                }
                //the template file does not exists we generate a new one
                if (!TemplateFileExists)
                {
                    st.SaveToXMLFile(filePath0);
                }
            }
            catch (Exception ex)
            {
                // Errors are written to the console and logged through this control's
                // scanningTemplate, not through st, and then swallowed, so the caller cannot tell
                // whether the save happened.
                Console.WriteLine(ex);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.ERROR, "CheckScanningTemplateSaved", ex, new System.Diagnostics.StackTrace(0,true));
            }
        }
        /// <summary>
        /// Returns DialogResult.OK without showing anything while CanDoMsgBox is false, so callers
        /// that branch on OK proceed as if the user confirmed. Otherwise the global message box
        /// flag picks between MatrixHelper's box, which also receives thisApp, and the standard
        /// MessageBox owned by this control.
        /// </summary>
        [Author("Alex Miller", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public DialogResult ShowMessageBox(string text, string caption, MessageBoxButtons mbb, MessageBoxIcon mbi)
        {
            if (!CanDoMsgBox)
                return DialogResult.OK;

            if (GlobalVariable.EnableLASAFMsgBoxes)
            {
                return MatrixHelper.ShowMessageBox(this, thisApp, text, caption, mbb, mbi);
            }
            else
            {
                return System.Windows.Forms.MessageBox.Show(this, text, caption, mbb, mbi);
            }
        }
    }
}
