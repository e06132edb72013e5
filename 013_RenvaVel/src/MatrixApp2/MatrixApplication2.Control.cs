/*
 * Makes the scanning-template user control usable in the designer and fills its GUI from the
 * template. The designer-created child controls are exposed as browsable properties in named
 * property-grid categories, and a block of inherited Control members is shown or hidden without
 * changing how they behave. InitControl copies every setting of scanningTemplate into the numeric
 * fields, check boxes and toggle buttons, then sets the template's display defaults and updates
 * the monitor. While the grid geometry is copied, template redraw is switched off and then
 * restored. The catch block restores redraw and clears isLoading as well, so a failed load still
 * leaves the template drawable.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using EvvaTra.ScanningTemplate;
using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp2
{
    /// <summary>
    /// Summary description for MatrixApplication2.
    /// </summary>
    public partial class MatrixApplication2 : UserControl
    {
        #region declarations

        /// <summary>
        /// Holds which matrix application this control is, taken from the shared Common
        /// enumeration.
        /// </summary>
        private Common.Enumerations.EMatrixApp thisApp = Common.Enumerations.EMatrixApp.eMatrixApplication2;
        /// <summary>
        /// Capability flags; InitControl reads canDoCAM and canDoPump to decide whether the
        /// template's CAM and pump enable states are copied into their check boxes.
        /// </summary>
        private bool canDoAutofocus = true;
        private bool canDoDriftCompensation = true;
        private bool canDoCAM = true;
        private bool canDoTracking = true;
        private bool canDoPump = true;
        /// <summary>
        /// Starts empty; no experiment folder is set when the control is created.
        /// </summary>
        private String currentExperimentFolder = String.Empty;
        /// <summary>
        /// Drive path that InitControl passes to SetFreeSpaceOnDriveToMonitor to report free space
        /// in the monitor.
        /// </summary>
        private String mediaPath = @"C:";
        private String helpFileName = String.Empty;
        /// <summary>
        /// Conversion factors between micrometres and metres, e.g. 250 µm * MicronsToMeter =
        /// 0.00025 m, and 0.00025 m * MeterToMicrons = 250 µm.
        /// </summary>
        private readonly double MicronsToMeter = 1e-6;
        private readonly double MeterToMicrons = 1e+6;

        #endregion

        [Common.Author("Jordan Hale", Version = 1, Date = "22.05.2009")]
        [Common.IsTested]
        public MatrixApplication2()
        {
            // InitializeComponent creates the child controls that the properties and InitControl
            // use, so InitControl has to be called after construction and not before.
            InitializeComponent();
        }

        #region public properties

        /// <summary>
        /// The distance of the single scan fields (in pixel) in Y direction
        /// </summary>
        [Description("The distance of the single scan fields (in pixel) in Y direction")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumFieldDistanceY
        {
            // Returns the designer-created field. Assigning only replaces the field reference, and
            // later code in this class then works on the new instance.
            get { return numFieldDistanceY; }
            set { numFieldDistanceY = value; }
        }

        /// <summary>
        /// The distance of the single scan wells (in pixel) in X direction
        /// </summary>
        [Description("The distance of the single scan wells (in pixel) in X direction")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumWellDistanceX
        {
            // Forwards to the well-distance field, in pixels along X, which InitControl fills from
            // WellsDistanceX.
            get { return numWellDistanceX; }
            set { numWellDistanceX = value; }
        }

        /// <summary>
        /// The distance of the single scan wells (in pixel) in Y direction
        /// </summary>
        [Description("The distance of the single scan wells (in pixel) in Y direction")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumWellDistanceY
        {
            // Forwards to the well-distance field, in pixels along Y, which InitControl fills from
            // WellsDistanceY.
            get { return numWellDistanceY; }
            set { numWellDistanceY = value; }
        }

        /// <summary>
        /// In Pixel the size of the scan field drawn
        /// </summary>
        [Description("In Pixel the size of the scan field drawn")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumFieldDiameter
        {
            // Forwards to the field-size control, which InitControl fills from ScanFieldDiameter.
            get { return numFieldDiameter; }
            set { numFieldDiameter = value; }
        }

        /// <summary>
        /// The count of fields for each well in X direction
        /// </summary>
        [Description("The count of fields for each well in X direction")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountFieldsX
        {
            // Forwards to the per-well field count along X, which InitControl fills from
            // CountOfScanFieldsX.
            get { return numCountFieldsX; }
            set { numCountFieldsX = value; }
        }

        /// <summary>
        /// The count of fields for each well in Y direction
        /// </summary>
        [Description("The count of fields for each well in Y direction")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountFieldsY
        {
            // Forwards to the per-well field count along Y, which InitControl fills from
            // CountOfScanFieldsY.
            get { return numCountFieldsY; }
            set { numCountFieldsY = value; }
        }

        /// <summary>
        /// The count of wells in X direction
        /// </summary>
        [Description("The count of wells in X direction")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountWellsX
        {
            // Forwards to the well count along X, which InitControl fills from CountOfWellsX.
            get { return numCountWellsX; }
            set { numCountWellsX = value; }
        }

        /// <summary>
        /// The count of wells in Y direction
        /// </summary>
        [Description("The count of wells in Y direction")]
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public NumericUpDown NumCountWellsY
        {
            // Forwards to the well count along Y, which InitControl fills from CountOfWellsY.
            get { return numCountWellsY; }
            set { numCountWellsY = value; }
        }

        /// <summary>
        /// This will save a screen shot of the scanning template adjusted
        /// </summary>
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnSaveScreenShot
        {
            // Exposes the inner EvvaTra button so a host can wire or restyle it.
            get { return btnSaveScreenShot; }
            set { btnSaveScreenShot = value; }
        }

        /// <summary>
        /// This will load a pre-defined scanning template
        /// </summary>
        [Description("This will load a pre-defined scanning template")]
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnLoadTemplate
        {
            // Exposes the template-loading button from the designer.
            get { return btnLoadTemplate; }
            set { btnLoadTemplate = value; }
        }

        /// <summary>
        /// This will print a screen shot of the scanning template adjusted
        /// </summary>
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnPrintTemplate
        {
            // Exposes the print button from the designer.
            get { return btnPrintTemplate; }
            set { btnPrintTemplate = value; }
        }

        /// <summary>
        /// This will save a screen shot of the scanning template adjusted
        /// </summary>
        [Description("This will print a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnSaveTemplate
        {
            // Exposes the template-saving button from the designer.
            get { return btnSaveTemplate; }
            set { btnSaveTemplate = value; }
        }

        /// <summary>
        /// This will toggle between circle and rectangle shaped scan fields
        /// </summary>
        [Description("This will toggle between circle and rectangle shaped scan fields")]
        [Browsable(true)]
        [Category("(E BEHAVIOUR)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnDrawStyle
        {
            // InitControl sets this button's ButtonOn to true for circled fields and false for
            // rectangular ones.
            get { return btnDrawStyle; }
            set { btnDrawStyle = value; }
        }

        /// <summary>
        /// This will enable the rubber band selection mode or, 
        /// if false, it will enable the click on a single field and move to mode
        /// </summary>
        [Description(
            "This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode"
            )]
        [Browsable(true)]
        [Category("(E BEHAVIOUR)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnEnableRubberBand
        {
            // InitControl always starts this button switched off.
            get { return btnEnableRubberBand; }
            set { btnEnableRubberBand = value; }
        }

        /// <summary>
        /// This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)
        /// </summary>
        [Description(
            "This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)"
            )]
        [Browsable(true)]
        [Category("(E BEHAVIOUR)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnFlipWellText
        {
            // InitControl sets ButtonOn from the template's FlipText flag.
            get { return btnFlipWellText; }
            set { btnFlipWellText = value; }
        }

        /// <summary>
        /// The main buttons to start, 
        /// to stop and to pause and to live mode
        /// </summary>
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnStart
        {
            // The start, pause, stop and live properties each forward to their own designer
            // button.
            get { return btnStart; }
            set { btnStart = value; }
        }

        /// <summary>
        /// The main buttons to start, 
        /// to stop and to pause and to live mode
        /// </summary>
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnPause
        {
            // Forwards to the pause button.
            get { return btnPause; }
            set { btnPause = value; }
        }

        /// <summary>
        /// The main buttons to start, 
        /// to stop and to pause and to live mode
        /// </summary>
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnStop
        {
            // Forwards to the stop button.
            get { return btnStop; }
            set { btnStop = value; }
        }

        /// <summary>
        /// The main buttons to start, 
        /// to stop and to pause and to live mode
        /// </summary>
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "10.03.2009")]
        public Button BtnLive
        {
            // Forwards to the live button.
            get { return btnLive; }
            set { btnLive = value; }
        }

        /// <summary>
        /// Set the current selected z- value to all scan fields within this well
        /// </summary>
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "27.05.2009")]
        public Button BtnSetZCurrentToWell
        {
            // Forwards to the button that applies the current z value to the well.
            get { return btnSetZCurrentToWell; }
            set { btnSetZCurrentToWell = value; }
        }

        /// <summary>
        /// All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field
        /// </summary>
        [Description("All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "27.05.2009")]
        public Button BtnSetAllZCurrent
        {
            // The property name and the backing field name differ here; the field is
            // btnSetZCurrentToAll.
            get { return btnSetZCurrentToAll; }
            set { btnSetZCurrentToAll = value; }
        }

        /// <summary>
        /// All z positions of all(!) fields in all(!) wells 
        /// will be  adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)
        /// </summary>
        [Description("All z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "27.05.2009")]
        public Button BtnSetAllZZero
        {
            // Forwards to the button that zeroes every z position.
            get { return btnSetAllZZero; }
            set { btnSetAllZZero = value; }
        }

        /// <summary>
        /// This is the current x,y,z position to use for the current selected scan field only(!)
        /// </summary>
        [Description("This is the current x,y,z position to use for the current selected scan field only(!)")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "27.05.2009")]
        public Button BtnLearnCurrentXYZ
        {
            // Forwards to the learn button; the three numeric properties below supply its x, y and
            // z values.
            get { return btnLearnCurrentXYZ; }
            set { btnLearnCurrentXYZ = value; }
        }

        /// <summary>
        /// The current x position to use for BTNLearnCurrentXYZ
        /// </summary>
        [Description("The current x position to use for BTNLearnCurrentXYZ")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "27.05.2009")]
        public NumericUpDown NumCurrentXPos
        {
            // Forwards to the x input used by the learn button.
            get { return numCurrentXPos; }
            set { numCurrentXPos = value; }
        }

        /// <summary>
        /// The current y position to use for BTNLearnCurrentXYZ
        /// </summary>
        [Description("The current y position to use for BTNLearnCurrentXYZ")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "27.05.2009")]
        public NumericUpDown NumCurrentYPos
        {
            // Forwards to the y input used by the learn button.
            get { return numCurrentYPos; }
            set { numCurrentYPos = value; }
        }

        /// <summary>
        /// The current z position to use for BTNLearnCurrentXYZ
        /// </summary>
        [Description("The current z position to use for BTNLearnCurrentXYZ")]
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "27.05.2009")]
        public NumericUpDown NumCurrentZPos
        {
            // Forwards to the z input used by the learn button.
            get { return numCurrentZPos; }
            set { numCurrentZPos = value; }
        }

        /// <summary>
        /// This  is the monitor control to update the user about the scanning status 
        /// </summary>
        [Description("This  is the monitor control to update the user about the scanning status")]
        [Browsable(true)]
        [Category("(X MONITOR)")]
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 1, Date = "01.06.2009")]
        public EvvaTra.Monitor.Monitor Monitor
        {
            // InitControl writes the field totals, the status-bar maximum, free space and timing
            // values into this monitor.
            get { return monitor; }
            set { monitor = value; }
        }

        #region Override hide of standard visual studio properties

        /// <summary>
        /// Each member in this region only forwards to base, so runtime behaviour is unchanged; the
        /// Browsable attribute alone decides whether the property grid lists it.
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
        /// Members declared with new hide the base member only when accessed through this type;
        /// code holding a Control reference reaches the base member directly.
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
        public override Cursor Cursor
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// ContextMenu, Anchor, Enabled, Size, Dock and Location are kept visible in the property
        /// grid, while the rest of this region is hidden.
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
        public new Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        /// <summary>
        /// Read-only, like the base property, so there is no setter to forward.
        /// </summary>
        [Browsable(false)]
        public new ControlBindingsCollection DataBindings
        {
            get { return base.DataBindings; }
        }

        [Browsable(false)]
        public new object Tag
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

        /// <summary>
        /// Also read-only, forwarding the base padding object.
        /// </summary>
        [Browsable(false)]
        public new ScrollableControl.DockPaddingEdges DockPadding
        {
            get { return base.DockPadding; }
        }

        [Browsable(true)]
        public new Point Location
        {
            get { return base.Location; }
            set { base.Location = value; }
        }

        [Browsable(false)]
        public new ImeMode ImeMode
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

        #endregion

        /// <summary>
        /// 
        /// </summary>
        [Common.IsTested]
        [Common.Author("Jordan Hale", Version = 3, Date = "17.03.2010")]
        public void InitControl()
        {
            // The whole initialisation runs in one try, so any failure skips every later step and
            // jumps to the catch block.
            try
            {
                // Redraw stays off while the grid counts, distances and diameter are copied, so
                // the template is painted once afterwards rather than during each update.
                scanningTemplate.EnableControlRedraw = false;

                //we set the app type to matrix application 2
                scanningTemplate.MatrixMainAppType = EMATRIXMAINAPPTYPE.eMatrixApplication2;

                //Show (print) the count fields in the user control
                numCountFieldsX.Value = scanningTemplate.CountOfScanFieldsX;
                // Assigning NumericUpDown.Value throws ArgumentOutOfRangeException when the value
                // lies outside Minimum..Maximum. An out-of-range template value therefore ends
                // initialisation here and leaves the later controls with their previous values.
                numCountFieldsY.Value = scanningTemplate.CountOfScanFieldsY;

                //Show (print) the count of wells in the user control
                numCountWellsX.Value = scanningTemplate.CountOfWellsX;
                // Well counts are copied as they are, with no clamping, so they are subject to the
                // same range rule.
                numCountWellsY.Value = scanningTemplate.CountOfWellsY;

                // Show (print) the distance of fields in the user control
                numFieldDistanceX.Value = scanningTemplate.ScanFieldDistanceX;
                // Field spacing is given in pixels and belongs to the drawn grid, not to stage
                // positions.
                numFieldDistanceY.Value = scanningTemplate.ScanFieldDistanceY;

                //Show (print) the distance of wells in the user control
                numWellDistanceX.Value = scanningTemplate.WellsDistanceX;
                // Well spacing, also in pixels.
                numWellDistanceY.Value = scanningTemplate.WellsDistanceY;

                //Show (print) the size of the field in the user control
                numFieldDiameter.Value = scanningTemplate.ScanFieldDiameter;

                // Redraw is re-enabled before Refresh so that the single repaint picks up every
                // grid value just copied.
                scanningTemplate.EnableControlRedraw = true;

                // Forces the template to paint once with the new geometry.
                scanningTemplate.Refresh();

                // The stage values are doubles. The explicit cast to decimal throws
                // OverflowException for NaN, infinity or magnitudes beyond decimal's range.
                numStartPtX.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;

                // The same start position is shown a second time in the second pair of controls,
                // so both pairs begin equal.
                numStartPtX2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionX;
                numStartPtY2.Value = (decimal)scanningTemplate.ScanFieldStageStartPositionY;

                // Stage distance between wells along X and Y.
                numDistanceWellX.Value = (decimal)scanningTemplate.ScanWellStageDistanceX;
                numDistanceWellY.Value = (decimal)scanningTemplate.ScanWellStageDistanceY;

                // Stage distance between fields inside a well.
                numDistanceFieldX.Value = (decimal)scanningTemplate.ScanFieldStageDistanceX;
                numDistanceFieldY.Value = (decimal)scanningTemplate.ScanFieldStageDistanceY;

                // Number of experiment loops, cast to decimal for the control.
                numCountLoops.Value = (decimal)scanningTemplate.ExperimentLoopCount;

                // Tracking settings are copied without clamping, so out-of-range values throw as
                // described above.
                numTrackRepeatInterval.Value = scanningTemplate.TrackRepeatInterval;
                numTrackAdaptiveThreshold.Value = scanningTemplate.TrackAdaptiveThreshold;
                numTrackSmallObjects.Value = scanningTemplate.TrackSizeOfSmallObject;
                chkTrackRemoveBoundaryObjects.Checked = scanningTemplate.EnableTrackRemoveBoundaryObjects;
                chkTrackRemoveSmallObjects.Checked = scanningTemplate.EnableTrackRemoveSmallObjects;
                // The check box is filled first because the next two steps read it.
                // ShowTrackingFields and EnableTrackingControls then both follow the template's
                // EnableTracking flag.
                chkEnableTracking.Checked = scanningTemplate.EnableTracking;
                //121111
                scanningTemplate.ShowTrackingFields = chkEnableTracking.Checked;

                //control the visibility of tracking controls
                EnableTrackingControls(chkEnableTracking.Checked);

                // A zero interval is shown as 1, e.g. a template value of 0 displays 1 and a value
                // of 3 displays 3. The template value itself is not changed here.
                decimal driftRepeatInterval = scanningTemplate.DriftRepeatInterval;
                if (driftRepeatInterval != 0)
                    numDriftCompensationRepeatInterval.Value = driftRepeatInterval;
                else
                    numDriftCompensationRepeatInterval.Value = 1;


                // Autofocus interval, slice count, scan range and dz offset. The slice count and
                // scan range are used again below to compute the dz label.
                numAFPointDesity.Value = scanningTemplate.AutoFocusScanFieldInterval;
                numAFCountSlices.Value = scanningTemplate.AutoFocusSliceCount;
                numAFScanRange.Value = (decimal)scanningTemplate.AutoFocusScanRange;
                numAFOffset.Value = (decimal)scanningTemplate.AutoFocusDzOffset;
                // The dz-offset check box is set here and again further down from the same flag.
                chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;

                // Pump delay and time are cast from double to decimal.
                numPumpDelay.Value = (decimal)scanningTemplate.PumpDelay;
                numPumpTime.Value = (decimal)scanningTemplate.PumpTime;
                int pumpRepeatInterval = scanningTemplate.PumpRepeatInterval;

                // Same rule as the drift interval: 0 is displayed as 1. The non-zero branch reads
                // the template property a second time instead of the local.
                if (pumpRepeatInterval != 0)
                    numPumpRepeatInterval.Value = scanningTemplate.PumpRepeatInterval;
                else
                    numPumpRepeatInterval.Value = 1;

                // Values below the control's Minimum are raised to it, e.g. Minimum 3 and a
                // template value of 1 gives 3. Values above Maximum are not capped and still
                // throw.
                if (scanningTemplate.DriftSliceCount >= (double) numDriftCountSlices.Minimum)
                    numDriftCountSlices.Value = (decimal)scanningTemplate.DriftSliceCount;
                else
                    numDriftCountSlices.Value = numDriftCountSlices.Minimum;

                // Same clamping to the minimum for the drift scan range.
                if (scanningTemplate.DriftScanRange >= (double) numDriftScanRange.Minimum)
                    numDriftScanRange.Value = (decimal)scanningTemplate.DriftScanRange;
                else
                    numDriftScanRange.Value = numDriftScanRange.Minimum;

                // When canDoCAM is false, the CAM check box keeps its designer state.
                if (canDoCAM) chkCAMEnabled.Checked = scanningTemplate.EnableCAM;

                // The pump check box is only copied from the template when pumping is possible.
                if (canDoPump)
                {
                    chkPumpEnabled.Checked = scanningTemplate.EnablePump;
                }
                // Called in both cases, so the pump controls follow whatever state the check box
                // has, whether copied or left from the designer.
                EnablePumpControls(chkPumpEnabled.Checked);

                //initialize the AF Menu, if we have an individual list of AF points
                //then lets show this in the GUI
                if (scanningTemplate.AutoFocusPattern == AutoFocusPatternMethod.eIndividualAFTargets)
                {
                    // For individual AF targets, the four standard and corner-point pattern
                    // buttons are switched off and only the individual button is on. For any other
                    // pattern, none of these buttons is touched here.
                    btnStandardAFScanFieldPattern.ButtonOn = false;
                    btnCornerPointAFScanFieldPattern.ButtonOn = false;
                    btnStandardAFWellPattern.ButtonOn = false;
                    btnCornerPointAFWellPattern.ButtonOn = false;

                    btnIndividualAFScanFieldPattern.ButtonOn = true;

                    // Called with false as the last step of the individual-target branch.
                    EnableIndividualAFPoints(false);
                }

                // Display defaults applied on every initialisation, whatever was loaded:
                // scan-field context menu on, gray inactive fields, and a lime outline around
                // selected wells.
                scanningTemplate.ContextType = ECONTEXTTYPE.eScanFieldContext;
                scanningTemplate.EnableContextMenu = true;
                scanningTemplate.ColorInActiveScanField = Color.Gray;
                scanningTemplate.DrawWellOutlineIfSelected = true;
                scanningTemplate.ColorWellOutlineSelected = Color.Lime;

                //121111
                var numAssignedJobs = scanningTemplate.TotalAssignedJobs.ToString();
                // Monitor text combines the two totals, e.g. 12 assigned jobs of 96 fields gives
                // "12 assigned / 96 total".
                var numTotalCount = scanningTemplate.TotalCountOfFields.ToString();
                monitor.ValueTotalCountOfFields = String.Format("{0} assigned / {1} total", numAssignedJobs, numTotalCount);

                // The status bar counts assigned jobs, not all fields, so a run fills it as those
                // jobs complete.
                monitor.CurrentStatusBarMaximum = scanningTemplate.TotalAssignedJobs;

                // Both draw-style buttons, in either panel, mirror the shape: off for rectangular,
                // on for circled. Any other shape leaves them unchanged.
                if (scanningTemplate.ScanFieldShapeDesign == ScanFieldShape.eShapeRectangular)
                {
                    btnDrawStyle2.ButtonOn = false;
                    btnDrawStyle.ButtonOn = false;
                }
                else if (scanningTemplate.ScanFieldShapeDesign == ScanFieldShape.eShapeCircled)
                {
                    btnDrawStyle2.ButtonOn = true;
                    btnDrawStyle.ButtonOn = true;
                }
                // Both flip buttons mirror the template's FlipText flag.
                if (!scanningTemplate.FlipText)
                {
                    btnFlipWellText2.ButtonOn = false;
                    btnFlipWellText.ButtonOn = false;
                }
                else
                {
                    btnFlipWellText2.ButtonOn = true;
                    btnFlipWellText.ButtonOn = true;
                }
                // Rubber-band selection is enabled on the template on every initialisation, while
                // both rubber-band buttons are set to off.
                scanningTemplate.EnableRubberBand = true;
                btnEnableRubberBand2.ButtonOn = false;
                btnEnableRubberBand.ButtonOn = false;
                // Resets the current scan field by passing zero for all five arguments.
                scanningTemplate.SetCurrentScanField(0, 0, 0, 0, 0);

                //set defaults to the Experimenttiming
                var expDistance = Convert.ToDouble(scanningTemplate.ExperimenTimeDistance);
                // TimeSpan splits the stored seconds into components, e.g. 3725 s gives 1 h 2 m 5
                // s. Hours is the hour-of-day component, so 90000 s (25 h) shows 1 h 0 m 0 s and
                // the whole day is not displayed.
                TimeSpan tsExpTimeDistance = TimeSpan.FromSeconds(expDistance);
                this.numTimeRepeatH.Value = tsExpTimeDistance.Hours;
                this.numTimeRepeatM.Value = tsExpTimeDistance.Minutes;
                this.numTimeRepeatS.Value = tsExpTimeDistance.Seconds;

                //03052012 init the controls according to the visible state of textbox
                btnSetDriftCompensationPoint.Enabled = scanningTemplate.ShowDriftCompensationFields;
                // The drift button, interval and check box all follow ShowDriftCompensationFields.
                // Slice count and scan range read the check box, which was just set from the same
                // flag, so all five end up in step.
                numDriftCompensationRepeatInterval.Enabled = scanningTemplate.ShowDriftCompensationFields;
                chkEnableDriftCompensation.Checked = scanningTemplate.ShowDriftCompensationFields;
                numDriftCountSlices.Enabled = chkEnableDriftCompensation.Checked;
                numDriftScanRange.Enabled = chkEnableDriftCompensation.Checked;

                // The dz-offset field and the four image- and focus-plane buttons are enabled only
                // while EnableAutoFocusDZOffset is set.
                numAFOffset.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                chkDzOffset.Checked = scanningTemplate.EnableAutoFocusDZOffset;
                btnSetImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnSetFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToImagePlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;
                btnMoveToFocusPlane.Enabled = scanningTemplate.EnableAutoFocusDZOffset;

                // Slice spacing is scan range divided by slice count, e.g. 20 / 10 gives "dz = 2.0
                // µm" (one decimal place). A slice count of 0 throws DivideByZeroException and
                // ends initialisation in the catch block.
                var range = (double)(numAFScanRange.Value / numAFCountSlices.Value);
                lbldz.Text = string.Format("dz = {0:#0.0} µm", range);

                // Monitor values are filled last, once every template setting has been copied into
                // the controls.
                SetFreeSpaceOnDriveToMonitor(mediaPath);
                SetEstimatedRestTimeToMonitor();
                SetTotalRunTimeToMonitor();

                //20150223
                if (Common.GlobalVariable.SetZUSEModeInApplication)
                {
                    // When the global flag is set, ZUseMode is forced to 1 regardless of what the
                    // template loaded.
                    scanningTemplate.ZUseMode = 1;
                }
                // isLoading is cleared only after every step has succeeded; the catch block clears
                // it on failure.
                isLoading = false;
            }
            catch (Exception exc)
            {
                // The exception is written to the console and then logged through the template
                // with a StackTrace(0, true) of the current frames, including file and line
                // information where available.
                Console.WriteLine(exc);
                scanningTemplate.OnLogDetailsEvent(ELogLevel.eException, "InitControl", exc,
                                                   new StackTrace(0, true));
                // Redraw is restored and repainted here as well, because an exception thrown
                // between the disable and enable steps would otherwise leave the template not
                // redrawing.
                scanningTemplate.EnableControlRedraw = true;
                scanningTemplate.Refresh();
                // Clearing isLoading on failure too means the control is not left in the loading
                // state. Controls after the failing step keep their earlier values.
                isLoading = false;
            }
        }
    }
}
