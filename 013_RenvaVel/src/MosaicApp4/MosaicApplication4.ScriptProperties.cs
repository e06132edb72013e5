/*
 * Makes the control's child editors, buttons, check boxes and status monitor reachable from the
 * hosting form and from the designer's Properties window. Each one is wrapped in a public property
 * whose Category attribute groups it with related settings. The getters return the child control
 * instances held in the class's fields, so a host changes values, limits or event handlers on the
 * very control the user sees. A second group of members re-declares inherited UserControl members
 * with nothing but a Browsable flag, which trims the Properties window down to the layout entries.
 * Dispose releases the designer's component container before the base control. The file also
 * declares the delegate type used for the control's matrix action events.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.Monitor;
using RenvaVel.Common;

namespace RenvaVel.MosaicApp4 {
    public partial class MosaicApplication4 : UserControl {

        /// <summary>
        /// Type of the ActionEvent that reports every matrix action to the host.
        /// </summary>
        public delegate void ActionEventHandler(object sender, EvvaTra.ScanningTemplate.MatrixActionArgs e);

        #region *Public* Properties

        #region SCRIPT ADVANCED FOCUS MAP

        /// <summary>
        /// The Properties window sorts categories alphabetically. The parenthesis and leading
        /// letter in each category name therefore fix the order of the groups: C, E, F, G, then X.
        /// Keep that prefix when adding a category.
        /// </summary>
        [Category("(C Experiment Autofocus)"),
         Description(
             "This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
        [Author("Chris Tanner", Version = 1, Date = "11.03.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumAFScanRange {
            // Every property in these regions hands out the designer-created control itself, so
            // callers can change its value, range or handlers directly. The setter only reassigns
            // the field. Nothing here adds the new control to Controls, removes the old one or
            // moves its event handlers.
            get { return numAFScanRange; }
            // No null or type check runs here: assigning null stores null, and the getter then
            // returns null to every later caller.
            set { numAFScanRange = value; }
        }

        /// <summary>
        /// The type is written in full so it cannot be confused with System.Windows.Forms.Button,
        /// which the System.Windows.Forms import brings into scope.
        /// </summary>
        [Category("(C Experiment Autofocus)"),
         Description("This will switch to the autofocus mapping mode")]
        [Author("Chris Tanner", Version = 1, Date = "11.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnEnableAF {
            get { return btnEnableAF; }
            set { btnEnableAF = value; }
        }

        /// <summary>
        /// Uses the same unit as NumAFScanRange, µm. Going by its description, a value of 5 puts
        /// the focus map 5 µm from the measured autofocus position, and 0 puts it on that position.
        /// </summary>
        [Category("(C Experiment Autofocus)"),
         Description(
             "This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position")]
        [Author("Chris Tanner", Version = 1, Date = "27.07.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumAFOffset {
            get { return numAFOffset; }
            set { numAFOffset = value; }
        }

        /// <summary>
        /// Exposed as a CheckBox, so the host reads the on or off state through Checked and can
        /// react to changes through CheckedChanged.
        /// </summary>
        [Category("(C Experiment Autofocus)"),
         Description("This will switch to the dz autofocus map offset mode on")]
        [Author("Chris Tanner", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Browsable(true)]
        public CheckBox ChkDZOffset {
            get { return chkDzOffset; }
            set { chkDzOffset = value; }
        }

        /// <summary>
        /// NumericUpDown.Value is a decimal, so code that treats this as a repeat count must
        /// convert it. For example, (int)3m gives 3, while a value of 2.5m, possible once decimal
        /// places are enabled, becomes 2 under that cast.
        /// </summary>
        [Category("(C Experiment Autofocus)"),
         Description("The repeat count when we measure the drift compensation")]
        [Author("Chris Tanner", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumDriftCompensationRepeatCount {
            // This property reads and writes the field numDriftCompensationRepeatInterval. The two
            // names differ, so search for both when tracing where the repeat count is used.
            get { return numDriftCompensationRepeatInterval; }
            set { numDriftCompensationRepeatInterval = value; }
        }

        /// <summary>
        /// Shares the drift compensation entries' category, so the button is listed in the same
        /// group as the repeat count it sets.
        /// </summary>
        [Category("(C Experiment Autofocus)"),
         Description("This button will set the repeat count of drift measurements")]
        [Author("Chris Tanner", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnSetDriftCompensationPoint {
            get { return btnSetDriftCompensationPoint; }
            set { btnSetDriftCompensationPoint = value; }
        }

        /// <summary>
        /// Unlike ChkDZOffset, the property name drops the chk prefix its field uses, so search for
        /// chkEnableDriftCompensation when tracing the field.
        /// </summary>
        [Category("(C Experiment Autofocus)"),
         Description("This will switch the drift compensation on and off")]
        [Author("Chris Tanner", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Browsable(true)]
        public CheckBox EnableDriftCompensation {
            get { return chkEnableDriftCompensation; }
            set { chkEnableDriftCompensation = value; }
        }

        #endregion

        #region SCRIPT VISUAL INFORMATION

        /// <summary>
        /// Well distances and sizes in this region are in pixels of the drawn template, while the
        /// autofocus range and offset above are in µm.
        /// </summary>
        [Category("(C Visual Design)"),
         Description(
             "The distance of the single scan wells (in pixel) in X direction")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumWellDistanceX {
            get { return numWellDistanceX; }
            set { numWellDistanceX = value; }
        }

        /// <summary>
        /// Y is the vertical axis of the drawn template, so this spacing separates wells stacked
        /// above each other, while the X value separates wells side by side.
        /// </summary>
        [Category("(C Visual Design)"),
         Description(
             "The distance of the single scan wells (in pixel) in Y direction")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumWellDistanceY {
            get { return numWellDistanceY; }
            set { numWellDistanceY = value; }
        }

        /// <summary>
        /// The descriptions define this count per well and NumCountWellsX as the number of wells,
        /// so 4 wells across with 3 fields each give 12 fields along X.
        /// </summary>
        [Category("(C Visual Design)"),
         Description("The count of fields for each well in X direction")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumCountFieldsX {
            get { return numCountFieldsX; }
            set { numCountFieldsX = value; }
        }

        /// <summary>
        /// Pairs with NumCountWellsY in the same way: 8 wells down with 2 fields each give 16
        /// fields along Y.
        /// </summary>
        [Category("(C Visual Design)"),
         Description("The count of fields for each well in Y direction")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumCountFieldsY {
            get { return numCountFieldsY; }
            set { numCountFieldsY = value; }
        }

        /// <summary>
        /// Each axis has its own up-down, so the X and Y counts are independent; 12 wells across
        /// and 8 down give 96 wells in total.
        /// </summary>
        [Category("(C Visual Design)"),
         Description("The count of wells in X direction")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumCountWellsX {
            get { return numCountWellsX; }
            set { numCountWellsX = value; }
        }

        [Category("(C Visual Design)"),
         Description("The count of wells in Y direction")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumCountWellsY {
            get { return numCountWellsY; }
            set { numCountWellsY = value; }
        }

        /// <summary>
        /// NumWellHeight and NumWellWidth set the size of each drawn well, while the two distance
        /// values set the spacing, so size and spacing can be changed separately.
        /// </summary>
        [Category("(C Visual Design)"),
         Description("In Pixel the height of the well field drawn")]
        [Author("Chris Tanner", Version = 1, Date = "28.06.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumWellHeight {
            get { return numWellHeight; }
            set { numWellHeight = value; }
        }

        [Category("(C Visual Design)"),
         Description("In Pixel the width of the well field drawn")]
        [Author("Chris Tanner", Version = 1, Date = "28.06.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumWellWidth {
            get { return numWellWidth; }
            set { numWellWidth = value; }
        }

        #endregion

        #region SCRIPT SAVE AND LOAD

        /// <summary>
        /// This is a worked case of the prefix rule: "(E BEHAVIOUR)" and "(E Save and LOAD)" share
        /// the E, and B sorts before S, so the behaviour group is listed above this save and load
        /// group.
        /// </summary>
        [Category("(E Save and LOAD)"),
         Description(
             "This will save a screen shot of the scanning template adjusted"
             )]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnSaveScreenShot {
            get { return btnSaveScreenShot; }
            set { btnSaveScreenShot = value; }
        }

        /// <summary>
        /// Shares the save and load category, so printing appears beside saving and loading in the
        /// Properties window.
        /// </summary>
        [Category("(E Save and LOAD)"),
         Description(
             "This will save a screen shot of the scanning template adjusted"
             )]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnPrintTemplate {
            get { return btnPrintTemplate; }
            set { btnPrintTemplate = value; }
        }

        [Category("(E Save and LOAD)"),
         Description("This will load a pre-defined scanning template")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLoadTemplate {
            get { return btnLoadTemplate; }
            set { btnLoadTemplate = value; }
        }

        [Category("(E Save and LOAD)"),
         Description(
             "This will print a screen shot of the scanning template adjusted"
             )]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnSaveTemplate {
            get { return btnSaveTemplate; }
            set { btnSaveTemplate = value; }
        }

        #endregion

        #region SCRIPT BEHAVIOUR

        /// <summary>
        /// The description covers two pointer modes on one button: dragging a rubber band to select
        /// fields, or clicking a single field to move to it.
        /// </summary>
        [Category("(E BEHAVIOUR)"),
         Description(
             "This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnEnableRubberBand {
            get { return btnEnableRubberBand; }
            set { btnEnableRubberBand = value; }
        }

        /// <summary>
        /// The attributes are only spread over several lines, and they carry the same kinds of
        /// values as those on the other properties.
        /// </summary>
        [Category("(E BEHAVIOUR)"),
         Description(
             "This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)")
        ]
        [
            Author("Chris Tanner",
                   Version = 1,
                   Date = "10.03.2009"
                   )]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnFlipWellText {
            get { return btnFlipWellText; }
            set { btnFlipWellText = value; }
        }

        #endregion

        #region SCRIPT SCANNING

        /// <summary>
        /// BtnStart, BtnPause, BtnStop and BtnLive share one description and category, so they
        /// appear together in the Properties window.
        /// </summary>
        [Category("(F START-STOP-PAUSE-LIVE)"),
         Description(
             "The main buttons to start, to stop and to pause and to live mode")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnStart {
            // Start, pause, stop and live are separate controls, so the host can enable or disable
            // each one by itself, for example BtnStart while a scan runs.
            get { return btnStart; }
            set { btnStart = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)"),
         Description(
             "The main buttons to start, to stop and to pause and to live mode")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnPause {
            get { return btnPause; }
            set { btnPause = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)"),
         Description(
             "The main buttons to start, to stop and to pause and to live mode")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnStop {
            get { return btnStop; }
            set { btnStop = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)"),
         Description(
             "The main buttons to start, to stop and to pause and to live mode")]
        [Author("Chris Tanner", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLive {
            get { return btnLive; }
            set { btnLive = value; }
        }

        #endregion

        #region SCRIPT MANUAL MOSAIC ADJUSTMENT

        /// <summary>
        /// "(G MANUAL MOSAIC ADJUSTMENT)" and "(G Z MANUAL ADJUSTMENT)" share the G, and M sorts
        /// before Z, so this group is listed before the x, y and z position fields.
        /// </summary>
        [Category("(G MANUAL MOSAIC ADJUSTMENT)"),
         Description(
             "This is the current x,y,z position to use for the current selected mosaic array")
        ]
        [
            Author("Chris Tanner", Version = 1, Date = "02.08.2009"
                   )]
        [IsTested]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnSetMosaicPosition {
            get { return btnSetMosaicPosition; }
            set { btnSetMosaicPosition = value; }
        }

        #endregion

        #region SCRIPT MANUAL Z ADJUSTMENT

        /// <summary>
        /// NumCurrentXPos, NumCurrentYPos and NumCurrentZPos hold one position as three values.
        /// Each keeps its own Minimum and Maximum, and assigning a Value outside that range in code
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        [Category("(G Z MANUAL ADJUSTMENT)"),
         Description("The current x position to use for BTNLearnCurrentXYZ")]
        [Author("Chris Tanner", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumCurrentXPos {
            get { return numCurrentXPos; }
            set { numCurrentXPos = value; }
        }

        [Category("(G Z MANUAL ADJUSTMENT)"),
         Description("The current y position to use for BTNLearnCurrentXYZ")]
        [Author("Chris Tanner", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumCurrentYPos {
            get { return numCurrentYPos; }
            set { numCurrentYPos = value; }
        }

        [Category("(G Z MANUAL ADJUSTMENT)"),
         Description("The current z position to use for BTNLearnCurrentXYZ")]
        [Author("Chris Tanner", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Browsable(true)]
        public NumericUpDown NumCurrentZPos {
            get { return numCurrentZPos; }
            set { numCurrentZPos = value; }
        }

        #endregion

        #region SCRIPT MONITOR

        [Category("(X MONITOR)"),
         Description(
             "This  is the monitor control to update the user about the scanning status"
             )]
        [Author("Chris Tanner", Version = 1, Date = "01.06.2009")]
        [IsTested]
        [Browsable(true)]
        public Monitor Monitor {
            // The property shares its name with the type Monitor. C# resolves each use from
            // context, so static members of the type stay reachable as Monitor.Member inside this
            // class.
            get { return monitor; }
            set { monitor = value; }
        }

        #endregion

        #region CODE

        #region hidden base class properties

        /// <summary>
        /// Each member in this region re-declares a base member only to set its Browsable flag, and
        /// the accessors forward to base unchanged. False hides the entry from the Properties
        /// window, and true keeps it listed. Members marked new hide rather than override, so code
        /// holding this control as Control or UserControl reaches the base member directly. The
        /// result is the same because nothing here adds behaviour.
        /// </summary>
        [Browsable(false)]
        public override bool AllowDrop {
            // AllowDrop is virtual in Control, so this override also runs when the control is
            // reached through a base-type reference; forwarding to base leaves drag-and-drop
            // behaviour unchanged.
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; }
        }

        /// <summary>
        /// Hiding the entry only removes it from the Properties window, so code can still assign a
        /// layout, which takes effect once a BackgroundImage is set.
        /// </summary>
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// UserControl.BorderStyle is not virtual, so new is used here instead of override. The
        /// choice of keyword follows whether the base member can be overridden, and makes no
        /// difference to behaviour here.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        [Browsable(false)]
        public new bool UseWaitCursor {
            get { return base.UseWaitCursor; }
            set { base.UseWaitCursor = value; }
        }

        [Browsable(false)]
        public override Cursor Cursor {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// ContextMenu, Anchor, Enabled, Size, Dock and Location stay browsable so the host form
        /// can still place and size the control in the designer.
        /// </summary>
        [Browsable(true)]
        public override ContextMenu ContextMenu {
            // ContextMenu is the older menu type. ContextMenuStrip is a separate inherited
            // property and keeps its default browsability.
            get { return base.ContextMenu; }
            set { base.ContextMenu = value; }
        }

        [Browsable(false)]
        public override RightToLeft RightToLeft {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }

        [Browsable(true)]
        public override AnchorStyles Anchor {
            get { return base.Anchor; }
            set { base.Anchor = value; }
        }
        /// <summary>
        /// A UserControl does not paint its Text, so hiding the entry removes nothing the user
        /// would see on the control.
        /// </summary>
        [Browsable(false)]
        public override string Text {
            get { return base.Text; }
            set { base.Text = value; }
        }

        [Browsable(false)]
        public override bool AutoScroll {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        /// <summary>
        /// Setting this to false on the whole control also blocks input to every child it contains,
        /// including the buttons and up-downs exposed above.
        /// </summary>
        [Browsable(true)]
        public new bool Enabled {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Hidden from the grid only; setting Visible in code still shows or hides the control
        /// along with all its children.
        /// </summary>
        [Browsable(false)]
        public new bool Visible {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        [Browsable(true)]
        public new Size Size {
            get { return base.Size; }
            set { base.Size = value; }
        }

        /// <summary>
        /// Read-only like the base member, so bindings are added to the returned collection, not
        /// assigned.
        /// </summary>
        [Browsable(false)]
        public new ControlBindingsCollection DataBindings {
            // No setter is declared, so assigning DataBindings fails to compile, while calls such
            // as DataBindings.Add work on the returned collection.
            get { return base.DataBindings; }
        }

        [Browsable(false)]
        public new object Tag {
            get { return base.Tag; }
            set { base.Tag = value; }
        }

        /// <summary>
        /// The accessibility entries are hidden from the grid only, so accessibility clients still
        /// receive whatever values code assigns.
        /// </summary>
        [Browsable(false)]
        public new string AccessibleDescription {
            get { return base.AccessibleDescription; }
            set { base.AccessibleDescription = value; }
        }

        [Browsable(false)]
        public new string AccessibleName {
            get { return base.AccessibleName; }
            set { base.AccessibleName = value; }
        }

        [Browsable(false)]
        public new AccessibleRole AccessibleRole {
            get { return base.AccessibleRole; }
            set { base.AccessibleRole = value; }
        }

        [Browsable(false)]
        public new bool CausesValidation {
            get { return base.CausesValidation; }
            set { base.CausesValidation = value; }
        }

        [Browsable(false)]
        public new Size AutoScrollMargin {
            get { return base.AutoScrollMargin; }
            set { base.AutoScrollMargin = value; }
        }

        [Browsable(false)]
        public new Size AutoScrollMinSize {
            get { return base.AutoScrollMinSize; }
            set { base.AutoScrollMinSize = value; }
        }

        [Browsable(true)]
        public new DockStyle Dock {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        /// <summary>
        /// Read-only like the base member, so padding is set through the returned object.
        /// </summary>
        [Browsable(false)]
        public new DockPaddingEdges DockPadding {
            // Changing All or one side of the returned object changes the space that docked child
            // controls keep from this control's edges.
            get { return base.DockPadding; }
        }

        [Browsable(true)]
        public new Point Location {
            get { return base.Location; }
            set { base.Location = value; }
        }

        [Browsable(false)]
        public new ImeMode ImeMode {
            get { return base.ImeMode; }
            set { base.ImeMode = value; }
        }

        /// <summary>
        /// TabIndex and TabStop are hidden, yet the control still takes part in the form's tab
        /// order with whatever values they hold.
        /// </summary>
        [Browsable(false)]
        public new int TabIndex {
            get { return base.TabIndex; }
            set { base.TabIndex = value; }
        }

        [Browsable(false)]
        public new bool TabStop {
            get { return base.TabStop; }
            set { base.TabStop = value; }
        }

        /// <summary>
        /// AutoValidate is virtual in the container base, so this is an override. The value decides
        /// when child controls validate as focus moves between them.
        /// </summary>
        [Browsable(false)]
        public override AutoValidate AutoValidate {
            get { return base.AutoValidate; }
            set { base.AutoValidate = value; }
        }

        /// <summary>
        /// Hidden from the grid, but setting it true in code lets layout resize the control to fit
        /// its content instead of keeping the Size chosen in the designer.
        /// </summary>
        [Browsable(false)]
        public new bool AutoSize {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is null when the designer created no non-visual components. It is only
            // touched when disposing is true, because on the finalizer path other managed objects
            // may already be gone.
            if (disposing && (components != null)) {
                // Disposing the container disposes each component that was added to it. Child
                // controls are left to the base call below.
                components.Dispose();
            }
            // This runs on both paths so the base class releases its window handle and child
            // controls, including those exposed by the properties above.
            base.Dispose(disposing);
        }

        #endregion

        #endregion
    }
}
