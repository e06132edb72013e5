using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;

namespace RenvaVel.MatrixApp1
{
    [Designer(
    "System.Windows.Forms.Design.ParentControlDesigner, System.Design",
    typeof(IDesigner))]
    public partial class MatrixApplication1 : UserControl
    {
        /// <summary>
        /// Each property below exposes one child control from the designer file, so the host can
        /// read values and attach handlers directly. Assigning a new control replaces only the
        /// field reference; it neither removes the old control from the panel nor adds the new one.
        /// </summary>
        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "02.03.2009")]
        public NumericUpDown NumAFPointDesity
        {
            // Hands out the live control, so callers share state with the panel rather than
            // getting a copy of its value.
            get { return numAFPointDesity; }
            set { numAFPointDesity = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the count of scan slices to acquire to get the required image data stack")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "11.03.2009")]
        public NumericUpDown NumAFCountSlices
        {
            // The number of slices in the autofocus stack comes from this control's Value.
            get { return numAFCountSlices; }
            set { numAFCountSlices = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        public CheckBox ChkShowFocusMap
        {
            // Returns the check box itself; callers read Checked to decide whether the colored
            // focus map is drawn.
            get { return chkShowFocusMap; }
            set { chkShowFocusMap = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "11.03.2009")]
        public NumericUpDown NumAFScanRange
        {
            // The autofocus scan range in µm is read from this control's Value.
            get { return numAFScanRange; }
            set { numAFScanRange = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This will switch to the autofocus mapping mode")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "11.03.2009")]
        public EvvaTra.Button.Button BtnEnableAF
        {
            // Exposes the button so the host can handle its Click to enter autofocus mapping mode.
            get { return btnEnableAF; }
            set { btnEnableAF = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.07.2009")]
        public NumericUpDown NumAFOffset
        {
            // The offset in µm between the focus map and the measured autofocus position comes
            // from this control.
            get { return numAFOffset; }
            set { numAFOffset = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This will switch to the dz autofocus map offset mode on")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        public CheckBox ChkDZOffset
        {
            // The property name uses DZ while the field uses Dz; both refer to the same check box.
            get { return chkDzOffset; }
            set { chkDzOffset = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("The repeat count when we measure the drift compensation")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        public NumericUpDown NumDriftCompensationRepeatCount
        {
            // The getter and setter use the numDriftCompensationRepeatInterval field, so this
            // property and that field refer to the same control.
            get { return numDriftCompensationRepeatInterval; }
            set { numDriftCompensationRepeatInterval = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This button will set the repeat count of drift measurements")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        public EvvaTra.Button.Button BtnSetDriftCompensationPoint
        {
            // Exposes the button so the host can handle the click that sets the drift measurement
            // repeat count.
            get { return btnSetDriftCompensationPoint; }
            set { btnSetDriftCompensationPoint = value; }
        }

        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This will switch the drift compensation on and off")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "24.05.2009")]
        public CheckBox EnableDriftCompensation
        {
            // Unlike its neighbours, this property has no Chk prefix, but it still returns the
            // check box and not a bool.
            get { return chkEnableDriftCompensation; }
            set { chkEnableDriftCompensation = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("TThe distance of the single scan fields (in pixel) in X direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumFieldDistanceX
        {
            // Spacing values below are in pixels on the drawn template, not stage units.
            get { return numFieldDistanceX; }
            set { numFieldDistanceX = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The distance of the single scan fields (in pixel) in Y direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumFieldDistanceY
        {
            get { return numFieldDistanceY; }
            set { numFieldDistanceY = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The distance of the single scan wells (in pixel) in X direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumWellDistanceX
        {
            get { return numWellDistanceX; }
            set { numWellDistanceX = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The distance of the single scan wells (in pixel) in Y direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumWellDistanceY
        {
            get { return numWellDistanceY; }
            set { numWellDistanceY = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("In Pixel the size of the scan field drawn")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumFieldDiameter
        {
            // The size in pixels of each drawn scan field.
            get { return numFieldDiameter; }
            set { numFieldDiameter = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of fields for each well in X direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountFieldsX
        {
            // The number of fields per well along X; with the Y count it gives the fields in one
            // well, for example 3 by 2 gives 6.
            get { return numCountFieldsX; }
            set { numCountFieldsX = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of fields for each well in Y direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountFieldsY
        {
            get { return numCountFieldsY; }
            set { numCountFieldsY = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of wells in X direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountWellsX
        {
            // The number of wells along X; with the Y count it gives the plate size, for example
            // 12 by 8 gives 96 wells.
            get { return numCountWellsX; }
            set { numCountWellsX = value; }
        }

        [IsTested]
        [Category("(C Visual Design)")]
        [Description("The count of wells in Y direction")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountWellsY
        {
            get { return numCountWellsY; }
            set { numCountWellsY = value; }
        }

        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnSaveScreenShot
        {
            get { return btnSaveScreenShot; }
            set { btnSaveScreenShot = value; }
        }

        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnPrintTemplate
        {
            // The designer description of this property is the same as the one for
            // BtnSaveScreenShot.
            get { return btnPrintTemplate; }
            set { btnPrintTemplate = value; }
        }

        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will load a pre-defined scanning template")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnLoadTemplate
        {
            get { return btnLoadTemplate; }
            set { btnLoadTemplate = value; }
        }

        [IsTested]
        [Category("(E Save and LOAD)")]
        [Description("This will print a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnSaveTemplate
        {
            // The designer description here talks about printing, although the property exposes
            // the save-template button.
            get { return btnSaveTemplate; }
            set { btnSaveTemplate = value; }
        }

        [IsTested]
        [Category("(E BEHAVIOUR)")]
        [Description("This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnEnableRubberBand
        {
            // One button switches between rubber band selection and single-field click-and-move
            // modes.
            get { return btnEnableRubberBand; }
            set { btnEnableRubberBand = value; }
        }

        [IsTested]
        [Category("(E BEHAVIOUR)")]
        [Description("This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnFlipWellText
        {
            get { return btnFlipWellText; }
            set { btnFlipWellText = value; }
        }

        [IsTested]
        [Category("(E BEHAVIOUR)")]
        [Description("This will toggle between circle and rectangle shaped scan fields")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnDrawStyle
        {
            get { return btnDrawStyle; }
            set { btnDrawStyle = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)")]
        [IsTested]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnStart
        {
            // Start, Pause, Stop and Live all share one category and one description, so the
            // designer groups them together.
            get { return btnStart; }
            set { btnStart = value; }
        }

        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        public EvvaTra.Button.Button BtnPause
        {
            get { return btnPause; }
            set { btnPause = value; }
        }

        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [IsTested]
        public EvvaTra.Button.Button BtnStop
        {
            get { return btnStop; }
            set { btnStop = value; }
        }

        [Browsable(true)]
        [IsTested]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Author("Jonas Berger", Version = 1, Date = "10.03.2009")]
        public EvvaTra.Button.Button BtnLive
        {
            get { return btnLive; }
            set { btnLive = value; }
        }

        #region declare ActionEventHandler delegate
        // new delegate for the event; 
        public delegate void ActionEventHandler(object sender, MatrixActionArgs e);

        /// <summary>
        /// This nested delegate has the same name as System.EventHandler, so inside this class the
        /// unqualified name EventHandler means this one.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);
        #endregion

        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        public EvvaTra.Button.Button BtnSetZCurrentToWell
        {
            get { return btnSetZCurrentToWell; }
            set { btnSetZCurrentToWell = value; }
        }

        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("This is the current x,y,z position to use for the current selected scan field only(!)")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        public EvvaTra.Button.Button BtnLearnCurrentXYZ
        {
            get { return btnLearnCurrentXYZ; }
            set { btnLearnCurrentXYZ = value; }
        }

        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnSetAllZCurrent
        {
            // The property name BtnSetAllZCurrent and the field name btnSetZCurrentToAll differ,
            // but they refer to the same button.
            get { return btnSetZCurrentToAll; }
            set { btnSetZCurrentToAll = value; }
        }

        [Description("All z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)")]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnSetAllZZero
         {
             // According to its description, this applies only to Z-Galvo and not to Z-Wide.
             get { return btnSetAllZZero; }
             set { btnSetAllZZero = value; }
         }

        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Description("The current x position to use for BTNLearnCurrentXYZ")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        public NumericUpDown NumCurrentXPos
        {
            // This X value, together with the Y and Z values below, is used with
            // BtnLearnCurrentXYZ for the selected scan field only.
            get { return numCurrentXPos; }
            set { numCurrentXPos = value; }
        }

        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Browsable(true)]
        [Description("The current y position to use for BTNLearnCurrentXYZ")]
        [IsTested]
        public NumericUpDown NumCurrentYPos
        {
            get { return numCurrentYPos; }
            set { numCurrentYPos = value; }
        }

        [Description("The current z position to use for BTNLearnCurrentXYZ")]
        [IsTested]
        [Browsable(true)]
        [Author("Jonas Berger", Version = 1, Date = "27.05.2009")]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        public NumericUpDown NumCurrentZPos
        {
            get { return numCurrentZPos; }
            set { numCurrentZPos = value; }
        }

        [IsTested]
        [Category("(X MONITOR)")]
        [Author("Jonas Berger", Version = 1, Date = "01.06.2009")]
        [Description("This  is the monitor control to update the user about the scanning status")]
        [Browsable(true)]
        public EvvaTra.Monitor.Monitor Monitor
        {
            // Exposes the status monitor so the host can push scan progress messages to the user.
            get { return monitor; }
            set { monitor = value; }
        }


        #region  helper control service methods

        // Copy all browsable properties from base class
        #region copied and modified base class properties ...

        /// <summary>
        /// Gets or sets this is the main text attribute for the control
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            // Hidden from the designer; get and set pass straight through to the base class.
            get { return base.Text; }
            set { base.Text = value; }
        }


        // Copy all browsable properties from base class
        #region copied base class properties ...

        /// <summary>
        /// Gets or sets a value indicating whether the control enables the user to scroll.
        /// </summary>
        [Browsable(false)]
        public override bool AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control is enabled.
        /// </summary>
        [Browsable(true)]
        public new Boolean Enabled
        {
            // Redeclared with new only to change designer visibility. Code that holds a Control
            // reference still reaches base.Enabled directly.
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control and all its child controls are displayed.
        /// </summary>
        [Browsable(false)]
        public new Boolean Visible
        {
            // Hidden with new, so setting Visible through a Control reference bypasses this
            // property, although it has the same effect.
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>Gets or sets the size of the control.</summary>
        /// <returns>The Size in pixels of the control.</returns>
        [Browsable(true)]
        public new System.Drawing.Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        #region lesser used properties copied from ScrollableControl class

        /// <summary>
        /// Gets or sets the size of the auto-scroll margin.
        /// </summary>
        [Browsable(false)]
        public new System.Drawing.Size AutoScrollMargin
        {
            get { return base.AutoScrollMargin; }
            set { base.AutoScrollMargin = value; }
        }


        /// <summary>
        /// Gets or sets the minimum size of the auto-scroll.
        /// </summary>
        [Browsable(false)]
        public new System.Drawing.Size AutoScrollMinSize
        {
            get { return base.AutoScrollMinSize; }
            set { base.AutoScrollMinSize = value; }
        }

        /// <summary>
        /// Gets or sets the border style for the control.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// Gets a System.Windows.Forms.ControlBindingsCollection
        /// that contains all the System.Windows.Forms.Binding
        /// objects inside containing controls for the System.Windows.Forms.Control.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.ControlBindingsCollection DataBindings
        {
            // Read-only, as in the base class; the binding collection is only hidden from the
            // designer.
            get { return base.DataBindings; }
        }

        /// <summary>
        /// Gets or sets the shortcut menu associated with the control.
        /// </summary>
        [Browsable(true)]
        public override System.Windows.Forms.ContextMenu ContextMenu
        {
            get { return base.ContextMenu; }
            set { base.ContextMenu = value; }
        }


        /// <summary>
        /// Gets or sets the cursor that is displayed when the mouse pointer is over the control.
        /// </summary>
        [Browsable(false)]
        public override Cursor Cursor
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// Gets the DockPaddingEdges that represent the padding edges
        /// for this control. DockPaddingEdges can be applied to a control to
        /// increase or decrease the amount of padding between it and its
        /// Top, Left, Bottom, or Right edge when docked.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.ScrollableControl.DockPaddingEdges DockPadding
        {
            // DockPadding has no setter because the base class gives out its edges object rather
            // than replacing it.
            get { return base.DockPadding; }
        }

        /// <summary>
        /// Gets or sets the Microsoft.Windows.Forms.ImeMode ,
        /// which controls the Input Method Editor (IME) mode of the control.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.ImeMode ImeMode
        {
            get { return base.ImeMode; }
            set { base.ImeMode = value; }
        }

        /// <summary>
        /// Gets or sets the layout of the background image displayed in the control.
        /// </summary>
        [Browsable(false)]
        public override System.Windows.Forms.ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }


        /// <summary>
        /// Gets or sets a value indicating whether the control can accept
        /// data that the user drags onto it.
        /// </summary>
        [Browsable(false)]
        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control performs validation
        /// when an operation is performed that results in shifting focus from
        /// the control or its children.
        /// </summary>
        [Browsable(false)]
        public override AutoValidate AutoValidate
        {
            get { return base.AutoValidate; }
            set { base.AutoValidate = value; }
        }

        /// <summary>
        /// Gets or sets the acessibility description for a particular control.
        /// </summary>
        [Browsable(false)]
        public new string AccessibleDescription
        {
            get { return base.AccessibleDescription; }
            set { base.AccessibleDescription = value; }
        }

        /// <summary>
        /// Gets or sets the acessibility name for a particular control.
        /// </summary>
        [Browsable(false)]
        public new string AccessibleName
        {
            get { return base.AccessibleName; }
            set { base.AccessibleName = value; }
        }


        /// <summary>
        /// Gets or sets the acessibility role for a particular control.
        /// This description is not visible.
        /// </summary>
        [Browsable(false)]
        public new AccessibleRole AccessibleRole
        {
            get { return base.AccessibleRole; }
            set { base.AccessibleRole = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this control should cause
        /// the validation of its sibling controls when the focus is switched
        /// to one of its own child controls.
        /// </summary>
        [Browsable(false)]
        public new bool CausesValidation
        {
            get { return base.CausesValidation; }
            set { base.CausesValidation = value; }
        }

        /// <summary>Gets or sets the location of the control.</summary>
        /// <returns>The location in pixels of the upper-left corner of the control relative to the upper-left corner of its container.</returns>
        [Browsable(true)]
        public new System.Drawing.Point Location
        {
            get { return base.Location; }
            set { base.Location = value; }
        }


        /// <summary>
        /// Gets or sets an object or interface reference associated with a control.
        /// </summary>
        [Browsable(false)]
        public new object Tag
        {
            get { return base.Tag; }
            set { base.Tag = value; }
        }


        /// <summary>
        /// Gets or sets a value determining the use of the waiting cursor within
        /// this control.
        /// </summary>
        [Browsable(false)]
        public new bool UseWaitCursor
        {
            get { return base.UseWaitCursor; }
            set { base.UseWaitCursor = value; }
        }

        /// <summary>
        /// Gets or sets which control boundaries are docked to the control's
        /// containing parent.
        /// </summary>
        /// <value>One of the System.Windows.Forms.DockStyle values.</value>
        [Browsable(true)]
        public new System.Windows.Forms.DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control's elements are
        /// aligned to support locales using right-to-left fonts.
        /// </summary>
        [Browsable(false)]
        public override System.Windows.Forms.RightToLeft RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

        /// <summary>
        /// Gets or sets the edges of the container to which the control is bound.
        /// </summary>
        [Browsable(true)]
        public override AnchorStyles Anchor
        {
            get { return base.Anchor; }
            set { base.Anchor = value; }
        }

        /// <summary>
        /// Gets or sets the tab order of the control within its container.
        /// </summary>
        [Browsable(false)]
        public new int TabIndex
        {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user can give the focus
        /// to this control using the TAB key.
        /// </summary>
        [Browsable(false)]
        public new bool TabStop
        {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the control resizes based on its contents.
        /// </summary>
        [Browsable(false)]
        public new bool AutoSize
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        #endregion
        #endregion
        #endregion

        #endregion
    }

}
