using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;

namespace RenvaVel.MatrixApp5 {
	/// <summary>
	/// This is the first version of the matrix application 5 suff for FluoView D2.1
	/// </summary>
	public partial class MatrixApplication5 : UserControl {

		/// <summary>
		/// Handlers of this type get a MatrixActionArgs as their event data instead of a plain
		/// EventArgs.
		/// </summary>
		public delegate void ActionEventHandler(object sender, MatrixActionArgs e);
		/// <summary>
		/// This nested delegate hides System.EventHandler inside this class, so a plain
		/// "EventHandler" written here means this type. It is not interchangeable with the
		/// framework delegate, even though the signature is the same.
		/// </summary>
		public delegate void EventHandler(object sender, EventArgs e);

		//--

		#region -- P U B L I C -- Main Button Section
		/// <summary>
		/// The main buttons to start, to stop and to pause and to live mode
		/// </summary>
		[
		Category("(F START-STOP-PAUSE-LIVE)")
		, Description("The main buttons to start, to stop and to pause and to live mode")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnStart {
			// The setter only swaps the field reference. It does not add the new button to this
			// panel's Controls or move event handlers wired to the previous instance. The same
			// holds for every exposed control below.
			get { return btnStart; }
			set { btnStart = value; }
		}
		/// <summary>
		/// The main buttons to start, to stop and to pause and to live mode
		/// </summary>
		[
		Category("(F START-STOP-PAUSE-LIVE)")
		, Description("The main buttons to start, to stop and to pause and to live mode")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnPause {
			get { return btnPause; }
			set { btnPause = value; }
		}
		/// <summary>
		/// The main buttons to start, to stop and to pause and to live mode
		/// </summary>
		[
		Category("(F START-STOP-PAUSE-LIVE)")
		, Description("The main buttons to start, to stop and to pause and to live mode")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnStop {
			get { return btnStop; }
			set { btnStop = value; }
		}
		/// <summary>
		/// The main buttons to start, to stop and to pause and to live mode
		/// </summary>
		[
		Category("(F START-STOP-PAUSE-LIVE)")
		, Description("The main buttons to start, to stop and to pause and to live mode")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnLive {
			get { return btnLive; }
			set { btnLive = value; }
		}
		#endregion


		#region -- P U B L I C -- MATRIX CONFIGURATION SECTION

		#region -- P U B L I C -- Drawing and Visual Matrix Definition Section
		/// <summary>
		/// In Pixel the height of the well field drawn
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("In Pixel the height of the well field drawn")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "21.07.2009")
		, IsTested
		]
		public NumericUpDown NumWellHeight {
			// The value is in pixels of the drawn well, not a physical plate dimension.
			get { return numWellHeight; }
			set { numWellHeight = value; }
		}
		/// <summary>
		/// In Pixel the width of the well field drawn
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("In Pixel the width of the well field drawn")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "21.07.2009")
		, IsTested
		]
		public NumericUpDown NumWellWidth {
			get { return numWellWidth; }
			set { numWellWidth = value; }
		}

		/// <summary>
		/// The count of wells in Y direction
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("The count of wells in Y direction")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public NumericUpDown NumCountWellsY {
			get { return numCountWellsY; }
			set { numCountWellsY = value; }
		}
		/// <summary>
		/// The count of wells in X direction
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("The count of wells in X direction")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public NumericUpDown NumCountWellsX {
			get { return numCountWellsX; }
			set { numCountWellsX = value; }
		}
		/// <summary>
		/// The count of fields for each well in Y direction
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("The count of fields for each well in Y direction")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public NumericUpDown NumCountFieldsY {
			get { return numCountFieldsY; }
			set { numCountFieldsY = value; }
		}
		/// <summary>
		/// The distance of the single scan wells (in pixel) in Y direction
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("The distance of the single scan wells (in pixel) in Y direction")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public NumericUpDown NumWellDistanceY {
			get { return numWellDistanceY; }
			set { numWellDistanceY = value; }
		}
		/// <summary>
		/// The distance of the single scan wells (in pixel) in X direction
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("The distance of the single scan wells (in pixel) in X direction")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public NumericUpDown NumWellDistanceX {
			get { return numWellDistanceX; }
			set { numWellDistanceX = value; }
		}
		/// <summary>
		/// The distance of the single scan fields (in pixel) in Y direction
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("The distance of the single scan fields (in pixel) in Y direction")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public NumericUpDown NumFieldDistanceY {
			get { return numFieldDistanceY; }
			set { numFieldDistanceY = value; }
		}
		/// <summary>
		/// TThe distance of the single scan fields (in pixel) in X direction
		/// </summary>
		[
		Category("(C Visual Design)")
		, Description("TThe distance of the single scan fields (in pixel) in X direction")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public NumericUpDown NumFieldDistanceX {
			get { return numFieldDistanceX; }
			set { numFieldDistanceX = value; }
		}
		#endregion

		#region -- P U B L I C -- Behaviour Section
		/// <summary>
		/// This will toggle between circle and rectangle shaped scan fields
		/// </summary>
		[
		Category("(E BEHAVIOUR)")
		, Description("This will toggle between circle and rectangle shaped scan fields")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnDrawStyle {
			get { return btnDrawStyle; }
			set { btnDrawStyle = value; }
		}
		/// <summary>
		/// This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)
		/// </summary>
		[
		Category("(E BEHAVIOUR)")
		, Description("This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnFlipWellText {
			get { return btnFlipWellText; }
			set { btnFlipWellText = value; }
		}
		/// <summary>
		/// This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode
		/// </summary>
		[
		Category("(E BEHAVIOUR)")
		, Description("This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnEnableRubberBand {
			get { return btnEnableRubberBand; }
			set { btnEnableRubberBand = value; }
		}
		#endregion

		#region -- P U B L I C -- One Time Behaviour Section - Template Load an Save
		/// <summary>
		/// This will save a screen shot of the scanning template adjusted
		/// </summary>
		[
		Category("(E Save and LOAD)")
		, Description("This will print a screen shot of the scanning template adjusted")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnSaveTemplate {
			get { return btnSaveTemplate; }
			set { btnSaveTemplate = value; }
		}
		/// <summary>
		/// This will load a pre-defined scanning template
		/// </summary>
		[
		Category("(E Save and LOAD)")
		, Description("This will load a pre-defined scanning template")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnLoadTemplate {
			get { return btnLoadTemplate; }
			set { btnLoadTemplate = value; }
		}
		/// <summary>
		/// This will save a screen shot of the scanning template adjusted
		/// </summary>
		[
		Category("(E Save and LOAD)")
		, Description("This will save a screen shot of the scanning template adjusted")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnPrintTemplate {
			get { return btnPrintTemplate; }
			set { btnPrintTemplate = value; }
		}
		/// <summary>
		/// This will save a screen shot of the scanning template adjusted
		/// </summary>
		[
		Category("(E Save and LOAD)")
		, Description("This will save a screen shot of the scanning template adjusted")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "10.03.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnSaveScreenShot {
			get { return btnSaveScreenShot; }
			set { btnSaveScreenShot = value; }
		}

		#endregion

		#region -- P U B L I C -- Behaviour Section for Z-Wide Drift Compensation
		/// <summary>
		/// This will switch the drift compensation on and off
		/// </summary>
		[
		Category("(C Experiment Autofocus)")
		, Description("This will switch the drift compensation on and off")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "24.05.2009")
		, IsTested
		]
		public CheckBox EnableDriftCompensation {
			// The property name drops the "chk" of the field it wraps, so search for the field
			// name when tracing its use.
			get { return chkEnableDriftCompensation; }
			set { chkEnableDriftCompensation = value; }
		}
		/// <summary>
		/// This button will set the repeat count of drift measurements
		/// </summary>
		[
		Category("(C Experiment Autofocus)")
		, Description("This button will set the repeat count of drift measurements")
		, Browsable(true)
		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnSetDriftCompensationPoint {
			get { return btnSetDriftCompensationPoint; }
			set { btnSetDriftCompensationPoint = value; }
		}
		#endregion

		#region -- P U B L I C -- Manual Z-Value adjustment for Z-Wide and Z-Galvo
		/// <summary>
		/// This is the current x position to use for BTNLearnCurrentXYZ
		/// </summary>
		[
		Category("(G Z MANUAL ADJUSTMENT)")
		, Description("The current x position to use for BTNLearnCurrentXYZ")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public NumericUpDown NumCurrentXPos {
			get { return numCurrentXPos; }
			set { numCurrentXPos = value; }
		}
		/// <summary>
		/// This is the current y position to use for BTNLearnCurrentXYZ
		/// </summary>
		[
		Category("(G Z MANUAL ADJUSTMENT)")
		, Description("The current y position to use for BTNLearnCurrentXYZ")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public NumericUpDown NumCurrentYPos {
			get { return numCurrentYPos; }
			set { numCurrentYPos = value; }
		}
		/// <summary>
		/// This is the current z position to use for BTNLearnCurrentXYZ
		/// </summary>
		[
		Category("(G Z MANUAL ADJUSTMENT)")
		, Description("The current z position to use for BTNLearnCurrentXYZ")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public NumericUpDown NumCurrentZPos {
			get { return numCurrentZPos; }
			set { numCurrentZPos = value; }
		}
		/// <summary>
		/// This is the current x,y,z position to use for the current selected scan field only(!)
		/// </summary>
		[
		Category("(G Z MANUAL ADJUSTMENT)")
		, Description("This is the current x,y,z position to use for the current selected scan field only(!)")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnLearnCurrentXYZ {
			get { return btnLearnCurrentXYZ; }
			set { btnLearnCurrentXYZ = value; }
		}
		/// <summary>
		/// All(!) z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)
		/// </summary>
		[
		Category("(G Z MANUAL ADJUSTMENT)")
		, Description("All z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnSetAllZZero {
			get { return btnSetAllZZero; }
			set { btnSetAllZZero = value; }
		}
		/// <summary>
		/// All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field
		/// </summary>
		[
		Category("(G Z MANUAL ADJUSTMENT)")
		, Description("All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnSetAllZCurrent {
			// The property name and the field name differ here (SetAllZCurrent vs.
			// SetZCurrentToAll). Both refer to the same button.
			get { return btnSetZCurrentToAll; }
			set { btnSetZCurrentToAll = value; }
		}
		/// <summary>
		/// Set the current selected z- value to all scan fields within this well
		/// </summary>
		[
		Category("(G Z MANUAL ADJUSTMENT)")
		, Description("Set the current selected z- value to all scan fields within this well")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "27.05.2009")
		, IsTested
		]
		public EvvaTra.Button.Button BtnSetZCurrentToWell {
			get { return btnSetZCurrentToWell; }
			set { btnSetZCurrentToWell = value; }
		}


		#endregion

		#endregion

		#region -- P U B L I C -- User Friendly Visual Status Bar
		/// <summary>
		/// This  is the monitor control to update the user about the scanning status
		/// </summary>
		[
		Category("(X MONITOR)")
		, Description("This  is the monitor control to update the user about the scanning status")
		, Browsable(true)

		, Author("Alex Example", Version = 1, Date = "01.06.2009")
		, IsTested
		]
		public EvvaTra.Monitor.Monitor Monitor {
			get { return monitor; }
			set { monitor = value; }
		}
		#endregion

		#region -- P U B L I C -- Deactivate not relevant Inherited properties
		/// <summary>
		/// The inherited members in this region are re-declared only to change their Browsable
		/// attribute. Every getter and setter passes straight through to the base, so behaviour is
		/// unchanged. Browsable only hides or shows the member in the designer's property grid.
		/// Code can still read and set it.
		/// </summary>
		[Browsable(false)]
		public override bool AllowDrop {
			get { return base.AllowDrop; }
			set { base.AllowDrop = value; }
		}
		[Browsable(false)]
		public override ImageLayout BackgroundImageLayout {
			get { return base.BackgroundImageLayout; }
			set { base.BackgroundImageLayout = value; }
		}
		/// <summary>
		/// A member declared with "new" hides the base member only when the control is accessed
		/// through this type. Through a Control or UserControl reference, the base member is used
		/// along with its original attributes. Members declared with "override" keep the attribute
		/// through any reference.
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
		public override System.Windows.Forms.Cursor Cursor {
			get { return base.Cursor; }
			set { base.Cursor = value; }
		}
		/// <summary>
		/// Browsable(true) keeps this member visible in the property grid, unlike most of the
		/// inherited members hidden around it. Anchor, Enabled, Size, Dock and Location are kept
		/// visible the same way.
		/// </summary>
		[Browsable(true)]
		public override ContextMenu ContextMenu {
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
		/// The panel text is hidden from the property grid, but it still passes through to the
		/// base, so setting it in code still works.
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
		/// Enabled goes straight to the base, so disabling the panel also disables every child
		/// button and number field shown in it.
		/// </summary>
		[Browsable(true)]
		public new bool Enabled {
			get { return base.Enabled; }
			set { base.Enabled = value; }
		}
		/// <summary>
		/// Visible is hidden from the grid, but toggling it in code still shows or hides the whole
		/// panel through the base.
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
		/// This is read-only, matching the base member. It exposes the same bindings collection the
		/// base holds and only hides it from the property grid.
		/// </summary>
		[Browsable(false)]
		public new ControlBindingsCollection DataBindings {
			get { return base.DataBindings; }
		}
		[Browsable(false)]
		public new object Tag {
			get { return base.Tag; }
			set { base.Tag = value; }
		}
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
		/// This is read-only like the base member. Hiding it keeps the padding editable through the
		/// base reference only.
		/// </summary>
		[Browsable(false)]
		public new DockPaddingEdges DockPadding {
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
		/// TabIndex and TabStop are hidden from the grid but still take part in keyboard navigation
		/// through the base.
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
		[Browsable(false)]
		public override AutoValidate AutoValidate {
			get { return base.AutoValidate; }
			set { base.AutoValidate = value; }
		}
		[Browsable(false)]
		public new bool AutoSize {
			get { return base.AutoSize; }
			set { base.AutoSize = value; }
		}
		#endregion

	}
}
