/*
 * Exposes the control's child editors, checkboxes, buttons and monitor as public properties
 * grouped into designer categories, and hides most inherited UserControl properties from the
 * property grid. Each exposed property returns or replaces the reference held in a field declared
 * elsewhere in this partial class, so callers work on whatever instance that field currently
 * holds. The hiding section re-declares inherited members, each forwarding straight to the base
 * implementation, so runtime behavior stays the same and only designer visibility changes. Three
 * delegate types for action, plain and log events close the class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Threading;

using EvvaTra.ScanningTemplate;
using EvvaTra.Button;
using System.Reflection.Emit;

using RenvaVel.Common;
using RenvaVel.MosaicApp2;

namespace RenvaVel.MosaicApp2
{
    public partial class MosaicApplication2: UserControl
    {
        #region Controls and Variables

        /// <summary>
        /// Each property in this region exposes the control object itself, not its value, so
        /// callers read Value or Checked and can subscribe to the control's events. The letter
        /// prefix inside each category string groups related properties, and "(C Experiment
        /// Timelapse)", "(C Experiment Autofocus)" and "(C Visual Design)" appear as three separate
        /// groups.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Timelapse)")]
        [Description("Adjust the count of loops the scanning fields will run")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumCountLoops
        {
            // Hands out the live NumericUpDown, so a caller can change Value, Minimum or Maximum
            // directly. No range check or conversion happens here, and Value comes back as a
            // decimal.
            get
            {
                return this.numCountLoops;
            }
            // Only reassigns the field. Nothing here adds the new control to Controls or removes
            // the old one, so a control assigned from outside is not displayed unless the caller
            // places it.
            set
            {
                this.numCountLoops = value;
            }
        }

        /// <summary>
        /// Exposed as a CheckBox rather than a bool, so reading the setting means reading
        /// ChkAutoStartAfterAF.Checked.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
        [IsTested]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        public CheckBox ChkAutoStartAfterAF
        {
            get { return chkAutoStartAfterAF; }
            set { chkAutoStartAfterAF = value; }
        }

        /// <summary>
        /// Callers that need a whole-number density must convert the decimal Value themselves. The
        /// getter returns the control unchanged.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
        [Author("Alex Carter", Version = 1, Date = "02.03.2009")]
        [IsTested]
        public NumericUpDown NumAFPointDesity
        {
            get { return numAFPointDesity; }
            set { numAFPointDesity = value; }
        }

        /// <summary>
        /// Listed under the same autofocus category as the other AF controls, so the slice count,
        /// scan range and offset appear together in the grid.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the count of scan slices to acquire to get the required image data stack")]
        [Author("Alex Carter", Version = 1, Date = "11.03.2009")]
        [IsTested]
        public NumericUpDown NumAFCountSlices
        {
            get { return numAFCountSlices; }
            set { numAFCountSlices = value; }
        }

        /// <summary>
        /// Like the other checkbox properties, the setter swaps only the reference held in
        /// chkShowFocusMap.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public CheckBox ChkShowFocusMap
        {
            get { return chkShowFocusMap; }
            set { chkShowFocusMap = value; }
        }

        /// <summary>
        /// Returns the NumericUpDown as is. Any unit handling of the range is left to the code that
        /// reads its Value.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
        [Author("Alex Carter", Version = 1, Date = "11.03.2009")]
        [IsTested]
        public NumericUpDown NumAFScanRange
        {
            get { return numAFScanRange; }
            set { numAFScanRange = value; }
        }

        /// <summary>
        /// The type is written as EvvaTra.Button.Button because both System.Windows.Forms and
        /// EvvaTra.Button are imported, which would make a bare Button ambiguous.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This will switch to the autofocus mapping mode")]
        [Author("Alex Carter", Version = 1, Date = "11.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnEnableAF
        {
            get { return btnEnableAF; }
            set { btnEnableAF = value; }
        }

        /// <summary>
        /// Shares the autofocus category. The getter does no arithmetic, so any offset calculation
        /// happens where Value is read.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position")]
        [Author("Alex Carter", Version = 1, Date = "30.07.2009")]
        [IsTested]
        public NumericUpDown NumAFOffset
        {
            get { return numAFOffset; }
            set { numAFOffset = value; }
        }

        /// <summary>
        /// Backed by the field chkDzOffset, whose casing differs from the property name. Searches
        /// for the field must use that spelling.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This will switch to the dz autofocus map offset mode on")]
        [Author("Alex Carter", Version = 1, Date = "30.05.2009")]
        [IsTested]
        public CheckBox ChkDZOffset
        {
            get { return chkDzOffset; }
            set { chkDzOffset = value; }
        }

        /// <summary>
        /// Backed by the field numDriftCompensationRepeatInterval. A rename or a search for the
        /// field must use that name, not this property's name.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("The repeat count when we measure the drift compensation")]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public NumericUpDown NumDriftCompensationRepeatCount
        {
            get { return numDriftCompensationRepeatInterval; }
            set { numDriftCompensationRepeatInterval = value; }
        }

        /// <summary>
        /// Exposes the button object, so a caller attaches its own click handling through it.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This button will set the repeat count of drift measurements")]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnSetDriftCompensationPoint
        {
            get { return btnSetDriftCompensationPoint; }
            set { btnSetDriftCompensationPoint = value; }
        }

        /// <summary>
        /// This property name has no Chk prefix, although the backing field
        /// chkEnableDriftCompensation does. Callers look it up as EnableDriftCompensation.
        /// </summary>
        [Browsable(true)]
        [Category("(C Experiment Autofocus)")]
        [Description("This will switch the drift compensation on and off")]
        [Author("Alex Carter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public CheckBox EnableDriftCompensation
        {
            get { return chkEnableDriftCompensation; }
            set { chkEnableDriftCompensation = value; }
        }

        /// <summary>
        /// The type is written in full because no using directive imports the EvvaTra.Monitor
        /// namespace. The "(X MONITOR)" category places it in its own group.
        /// </summary>
        [Browsable(true)]
        [Category("(X MONITOR)")]
        [Description("This  is the monitor control to update the user about the scanning status")]
        [Author("Alex Carter", Version = 1, Date = "01.06.2009")]
        [IsTested]
        public EvvaTra.Monitor.Monitor Monitor
        {
            get { return monitor; }
            set { monitor = value; }
        }
    
        /// <summary>
        /// Exposed alongside NumCountFieldsY under "(C Visual Design)". Each getter returns its own
        /// field, so the two axes are independent controls.
        /// </summary>
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Description("The count of fields for each well in X direction")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumCountFieldsX
        {
            get { return numCountFieldsX; }
            set { numCountFieldsX = value; }
        }

        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Description("The count of fields for each well in Y direction")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumCountFieldsY
        {
            get { return numCountFieldsY; }
            set { numCountFieldsY = value; }
        }

        /// <summary>
        /// Height and width are separate NumericUpDown controls. Reading both gives the drawn well
        /// size as two decimals.
        /// </summary>
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Description("In Pixel the height of the well field drawn")]
        [Author("Alex Carter", Version = 1, Date = "28.06.2009")]
        [IsTested]
        public NumericUpDown NumWellHeight
        {
            get { return numWellHeight; }
            set { numWellHeight = value; }
        }

        /// <summary>
        /// The counterpart of NumWellHeight for the horizontal size. The setter swaps only the
        /// numWellWidth reference.
        /// </summary>
        [Browsable(true)]
        [Category("(C Visual Design)")]
        [Description("In Pixel the width of the well field drawn")]
        [Author("Alex Carter", Version = 1, Date = "28.06.2009")]
        [IsTested]
        public NumericUpDown NumWellWidth
        {
            get { return numWellWidth; }
            set { numWellWidth = value; }
        }


        /// <summary>
        /// The four save, print and load buttons share the "(E Save and LOAD)" category and differ
        /// only in their backing fields.
        /// </summary>
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnSaveScreenShot
        {
            get { return btnSaveScreenShot; }
            set { btnSaveScreenShot = value; }
        }

        /// <summary>
        /// Returns the btnPrintTemplate field.
        /// </summary>
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnPrintTemplate
        {
            get { return btnPrintTemplate; }
            set { btnPrintTemplate = value; }
        }

        /// <summary>
        /// Returns the btnLoadTemplate field.
        /// </summary>
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Description("This will load a pre-defined scanning template")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnLoadTemplate
        {
            get { return btnLoadTemplate; }
            set { btnLoadTemplate = value; }
        }

        /// <summary>
        /// Returns the btnSaveTemplate field.
        /// </summary>
        [Browsable(true)]
        [Category("(E Save and LOAD)")]
        [Description("This will print a screen shot of the scanning template adjusted")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnSaveTemplate
        {
            get { return btnSaveTemplate; }
            set { btnSaveTemplate = value; }
        }

        /// <summary>
        /// Kept under "(E BEHAVIOUR)" with BtnFlipWellText, so both mode buttons appear together in
        /// the grid.
        /// </summary>
        [Browsable(true)]
        [Category("(E BEHAVIOUR)")]
        [Description("This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnEnableRubberBand
        {
            get { return btnEnableRubberBand; }
            set { btnEnableRubberBand = value; }
        }

        /// <summary>
        /// Returns the btnFlipWellText field.
        /// </summary>
        [Browsable(true)]
        [Category("(E BEHAVIOUR)")]
        [Description("This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnFlipWellText
        {
            get { return btnFlipWellText; }
            set { btnFlipWellText = value; }
        }


        /// <summary>
        /// The start, pause, stop and live buttons share one category and one description string,
        /// and each maps to its own field.
        /// </summary>
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnStart
        {
            get { return btnStart; }
            set { btnStart = value; }
        }

        /// <summary>
        /// Returns the btnPause field.
        /// </summary>
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnPause
        {
            get { return btnPause; }
            set { btnPause = value; }
        }

        /// <summary>
        /// Returns the btnStop field.
        /// </summary>
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnStop
        {
            get { return btnStop; }
            set { btnStop = value; }
        }

        /// <summary>
        /// Returns the btnLive field.
        /// </summary>
        [Browsable(true)]
        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Author("Alex Carter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnLive
        {
            get { return btnLive; }
            set { btnLive = value; }
        }

        /// <summary>
        /// Its category is "(G MANUAL MOSAIC ADJUSTMENT)". The position editors below use "(G Z
        /// MANUAL ADJUSTMENT)", so the grid shows them as two separate groups.
        /// </summary>
        [Browsable(true)]
        [Category("(G MANUAL MOSAIC ADJUSTMENT)")]
        [Description("This is the current x,y,z position to use for the current selected mosaic array")]
        [Author("Alex Carter", Version = 1, Date = "27.07.2009")]
        [IsTested]
        public EvvaTra.Button.Button BtnSetMosaicPosition
        {
            get { return btnSetMosaicPosition; }
            set { btnSetMosaicPosition = value; }
        }
        
        /// <summary>
        /// The X, Y and Z position editors are three independent NumericUpDown controls. Code
        /// reading a position must read all three Values itself.
        /// </summary>
        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("The current x position to use for BTNLearnCurrentXYZ")]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public NumericUpDown NumCurrentXPos
        {
            get { return numCurrentXPos; }
            set { numCurrentXPos = value; }
        }

        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("The current y position to use for BTNLearnCurrentXYZ")]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public NumericUpDown NumCurrentYPos
        {
            get { return numCurrentYPos; }
            set { numCurrentYPos = value; }
        }

        [Browsable(true)]
        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("The current z position to use for BTNLearnCurrentXYZ")]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public NumericUpDown NumCurrentZPos
        {
            get { return numCurrentZPos; }
            set { numCurrentZPos = value; }
        }
        #endregion

        #region HIDE USER KONTROL PROPERTIES

        /// <summary>
        /// From here on, each inherited member is re-declared only to attach a Browsable attribute.
        /// Browsable(false) removes it from the property grid, and every accessor forwards to base
        /// unchanged.
        /// </summary>
        [Browsable(false)]
        public override bool AllowDrop
        {
            get { return base.AllowDrop; }

            set { base.AllowDrop = value; }
        }

        /// <summary>
        /// An override replaces the virtual member, so even code holding a Control or UserControl
        /// reference runs this forwarder. That gives the same result as base.
        /// </summary>
        [Browsable(false)]
        public override ImageLayout BackgroundImageLayout
        {
            get { return base.BackgroundImageLayout; }
            set { base.BackgroundImageLayout = value; }
        }

        /// <summary>
        /// Declared with new, which hides the base member instead of overriding it. Code holding a
        /// base-typed reference skips this property, which changes nothing because it only forwards
        /// to base.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle
        {
            get { return base.BorderStyle; }
            set { base.BorderStyle = value; }
        }

        /// <summary>
        /// Hidden from the grid only. Setting UseWaitCursor in code still reaches the base
        /// implementation.
        /// </summary>
        [Browsable(false)]
        public new bool UseWaitCursor
        {
            get { return base.UseWaitCursor; }
            set { base.UseWaitCursor = value; }
        }

        /// <summary>
        /// Runtime assignment of Cursor still works because the setter forwards to base.
        /// </summary>
        [Browsable(false)]
        public override Cursor Cursor
        {
            get { return base.Cursor; }
            set { base.Cursor = value; }
        }

        /// <summary>
        /// Marked Browsable(true), so ContextMenu stays listed in the grid while most neighbouring
        /// members are hidden.
        /// </summary>
        [Browsable(true)]
        public override ContextMenu ContextMenu
        {
            get { return base.ContextMenu; }
            set { base.ContextMenu = value; }
        }

        /// <summary>
        /// Overridden only to hide RightToLeft from the grid. The value itself still flows to base.
        /// </summary>
        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get { return base.RightToLeft; }
            set { base.RightToLeft = value; }
        }
    
        /// <summary>
        /// Browsable(true) keeps Anchor visible so the control can still be laid out in the
        /// designer.
        /// </summary>
        [Browsable(true)]
        public override AnchorStyles Anchor
        {
            get { return base.Anchor; }
            set { base.Anchor = value; }
        }

        /// <summary>
        /// Text is hidden from the grid, but get and set still reach base.Text.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// AutoScroll is hidden, and so are its related AutoScrollMargin and AutoScrollMinSize
        /// further down.
        /// </summary>
        [Browsable(false)]
        public override bool AutoScroll
        {
            get { return base.AutoScroll; }
            set { base.AutoScroll = value; }
        }

        /// <summary>
        /// Re-declared with new and Browsable(true), so Enabled stays in the grid. Base-typed
        /// references reach base.Enabled directly, with the same result.
        /// </summary>
        [Browsable(true)]
        public new bool Enabled
        {
            get { return base.Enabled; }
            set { base.Enabled = value; }
        }

        /// <summary>
        /// Hidden from the grid, but code can still show or hide the control through this
        /// forwarder.
        /// </summary>
        [Browsable(false)]
        public new bool Visible
        {
            get { return base.Visible; }
            set { base.Visible = value; }
        }

        /// <summary>
        /// Size, Location, Dock and Anchor are among the layout members kept visible with
        /// Browsable(true).
        /// </summary>
        [Browsable(true)]
        public new Size Size
        {
            get { return base.Size; }
            set { base.Size = value; }
        }

        /// <summary>
        /// Get-only like the base member, so the collection is reachable in code but cannot be
        /// replaced.
        /// </summary>
        [Browsable(false)]
        public new ControlBindingsCollection DataBindings
        {
            get { return base.DataBindings; }
        }

        /// <summary>
        /// Tag still stores and returns any object through base.Tag.
        /// </summary>
        [Browsable(false)]
        public new object Tag
        {
            get { return base.Tag; }
            set { base.Tag = value; }
        }

        /// <summary>
        /// The accessibility members are all hidden from the grid but keep their base behavior.
        /// </summary>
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

        /// <summary>
        /// Validation still follows base.CausesValidation. Only the grid entry is removed.
        /// </summary>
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

        /// <summary>
        /// Browsable(true) keeps Dock editable in the designer.
        /// </summary>
        [Browsable(true)]
        public new DockStyle Dock
        {
            get { return base.Dock; }
            set { base.Dock = value; }
        }

        /// <summary>
        /// Get-only, as on the base class, so callers adjust padding edges on the returned object
        /// rather than assigning a new one.
        /// </summary>
        [Browsable(false)]
        public new ScrollableControl.DockPaddingEdges DockPadding
        {
            get { return base.DockPadding; }
        }

        /// <summary>
        /// Location stays visible so the control can be positioned in the designer.
        /// </summary>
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

        /// <summary>
        /// Hidden, but tab order can still be set in code.
        /// </summary>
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

        /// <summary>
        /// An override, unlike the neighbouring new members, so even base-typed references go
        /// through this forwarder.
        /// </summary>
        [Browsable(false)]
        public override AutoValidate AutoValidate
        {
            get { return base.AutoValidate; }
            set { base.AutoValidate = value; }
        }
        
        /// <summary>
        /// Re-declared with new only to hide it. Assignments still go to base.AutoSize.
        /// </summary>
        [Browsable(false)]
        public new bool AutoSize 
        {
            get { return base.AutoSize; }
            set { base.AutoSize = value; }
        }

        #endregion

        /// <summary>
        /// Signature for handlers that receive a MatrixActionArgs payload together with the sender.
        /// </summary>
        public delegate void ActionEventHandler(object sender, MatrixActionArgs e);
        /// <summary>
        /// Inside this class, a bare EventHandler names this nested delegate, not
        /// System.EventHandler. The two share a signature but are distinct types, so an instance of
        /// one cannot be assigned to a variable of the other without wrapping, though a method
        /// group converts to either.
        /// </summary>
        public delegate void EventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Signature for handlers that receive a LogEventArgs payload.
        /// </summary>
        public delegate void LogEventHandler(object sender, LogEventArgs e);
    }
}
