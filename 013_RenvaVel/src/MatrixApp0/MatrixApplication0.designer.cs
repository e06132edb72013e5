using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using RenvaVel.Common;


namespace RenvaVel.MatrixApp0
{
        public partial class MatrixApplication0 : UserControl
        {
            [Category("(C Experiment Settings)")]
            [Browsable(true)]
            [Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public NumericUpDown NumStartPtX
            {
                get { return this.numStartPtX; }
                set { this.numStartPtX = value; }
            }

            [Category("(C Experiment Settings)")]
            [Browsable(true)]
            [Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public NumericUpDown NumStartPtY
            {
                get { return this.numStartPtY; }
                set { this.numStartPtY = value; }
            }

            [Category("(C Experiment Settings)")]
            [Browsable(true)]
            [Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnLearnDistanceFieldsXY
            {
                get { return this.btnLearnDistanceFieldsXY; }
                set { this.btnLearnDistanceFieldsXY = value; }
            }

            [Category("(C Experiment Settings)")]
            [Browsable(true)]
            [Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnLearnStartPtXY2
            {
                get { return this.btnLearnStartPtXY2; }
                set { this.btnLearnStartPtXY2 = value; }
            }

            [Category("(C Experiment Settings)")]
            [Browsable(true)]
            [Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnLearnStartPtXY
            {
                get { return this.btnLearnStartPtXY; }
                set { this.btnLearnStartPtXY = value; }
            }

            [Category("(C Experiment Settings)")]
            [Browsable(true)]
            [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnMoveToStartPtXY
            {
                get { return this.btnMoveToStartPtXY; }
                set { this.btnMoveToStartPtXY = value; }
            }

            [Category("(C Experiment Settings)")]
            [Browsable(true)]
            [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnMoveToFieldXY
            {
                get { return this.btnMoveToFieldXY; }
                set { this.btnMoveToFieldXY = value; }
            }

            [Category("(C Experiment Timelapse)")]
            [Browsable(true)]
            [Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public int TimeRepeatInSeconds
            {
                get { return (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value); }
                set
                {
                    double val = Convert.ToDouble(value);
                    TimeSpan ts = TimeSpan.FromSeconds(val);

                    numTimeRepeatH.Value = (decimal)ts.Hours;
                    numTimeRepeatM.Value = (decimal)ts.Minutes;
                    numTimeRepeatS.Value = (decimal)ts.Seconds;


                }
            }

            [Category("(C Experiment Timelapse)")]
            [Browsable(true)]
            [Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public NumericUpDown NumTimeRepeatH
            {
                get { return this.numTimeRepeatH; }
                set { this.numTimeRepeatH = value; }
            }

            [Category("(C Experiment Timelapse)")]
            [Browsable(true)]
            [Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public NumericUpDown NumTimeRepeatM
            {
                get { return this.numTimeRepeatM; }
                set { this.numTimeRepeatM = value; }
            }

            [Category("(C Experiment Timelapse)")]
            [Browsable(true)]
            [Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public NumericUpDown NumTimeRepeatS
            {
                get { return this.numTimeRepeatS; }
                set { this.numTimeRepeatS = value; }
            }

            [Category("(C Experiment Timelapse)")]
            [Browsable(true)]
            [Description("Adjust the count of loops the scanning fields will run")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public NumericUpDown NumCountLoops
            {
                get { return this.numCountLoops; }
                set { this.numCountLoops = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public System.Windows.Forms.CheckBox ChkAutoStartAfterAF
            {
                get { return this.chkAutoStartAfterAF; }
                set { this.chkAutoStartAfterAF = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
            [Author("Alex Miller", Version = 1, Date = "02.03.2009")]
            [IsTested]
            public NumericUpDown NumAFPointDesity
            {
                get { return this.numAFPointDesity; }
                set { this.numAFPointDesity = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This is the count of scan slices to acquire to get the required image data stack")]
            [Author("Alex Miller", Version = 1, Date = "11.03.2009")]
            [IsTested]
            public NumericUpDown NumAFCountSlices
            {
                get { return this.numAFCountSlices; }
                set { this.numAFCountSlices = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public System.Windows.Forms.CheckBox ChkShowFocusMap
            {
                get { return this.chkShowFocusMap; }
                set { this.chkShowFocusMap = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
            [Author("Alex Miller", Version = 1, Date = "11.03.2009")]
            [IsTested]
            public NumericUpDown NumAFScanRange
            {
                get { return this.numAFScanRange; }
                set { this.numAFScanRange = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This will switch to the autofocus mapping mode")]
            [Author("Alex Miller", Version = 1, Date = "11.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnEnableAF
            {
                get { return this.btnEnableAF; }
                set { this.btnEnableAF = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position")]
            [Author("Alex Miller", Version = 1, Date = "27.07.2009")]
            [IsTested]
            public NumericUpDown NumAFOffset
            {
                get { return this.numAFOffset; }
                set { this.numAFOffset = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This will switch to the dz autofocus map offset mode on")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public System.Windows.Forms.CheckBox ChkDZOffset
            {
                get { return this.chkDzOffset; }
                set { this.chkDzOffset = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("The repeat count when we measure the drift compensation")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public NumericUpDown NumDriftCompensationRepeatCount
            {
                get { return this.numDriftCompensationRepeatInterval; }
                set { this.numDriftCompensationRepeatInterval = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This button will set the repeat count of drift measurements")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnSetDriftCompensationPoint
            {
                get { return this.btnSetDriftCompensationPoint; }
                set { this.btnSetDriftCompensationPoint = value; }
            }

            [Category("(C Experiment Autofocus)")]
            [Browsable(true)]
            [Description("This will switch the drift compensation on and off")]
            [Author("Alex Miller", Version = 1, Date = "24.05.2009")]
            [IsTested]
            public System.Windows.Forms.CheckBox EnableDriftCompensation
            {
                get { return this.chkEnableDriftCompensation; }
                set { this.chkEnableDriftCompensation = value; }
            }

            [Category("(C Visual Design)")]
            [Browsable(true)]
            [Description("TThe distance of the single scan fields (in pixel) in X direction")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public NumericUpDown NumFieldDistanceX
            {
                get { return this.numFieldDistanceX; }
                set { this.numFieldDistanceX = value; }
            }

            [Category("(C Visual Design)")]
            [Browsable(true)]
            [Description("The distance of the single scan fields (in pixel) in Y direction")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public NumericUpDown NumFieldDistanceY
            {
                get { return this.numFieldDistanceY; }
                set { this.numFieldDistanceY = value; }
            }

            [Category("(C Visual Design)")]
            [Browsable(true)]
            [Description("In Pixel the size of the scan field drawn")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public NumericUpDown NumFieldDiameter
            {
                get { return this.numFieldDiameter; }
                set { this.numFieldDiameter = value; }
            }

            [Category("(C Visual Design)")]
            [Browsable(true)]
            [Description("The count of fields for each well in X direction")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public NumericUpDown NumCountFieldsX
            {
                get { return this.numCountFieldsX; }
                set { this.numCountFieldsX = value; }
            }

            [Category("(C Visual Design)")]
            [Browsable(true)]
            [Description("The count of fields for each well in Y direction")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public NumericUpDown NumCountFieldsY
            {
                get { return this.numCountFieldsY; }
                set { this.numCountFieldsY = value; }
            }

            [Category("(E Save and LOAD)")]
            [Browsable(true)]
            [Description("This will save a screen shot of the scanning template adjusted")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnSaveScreenShot
            {
                get { return this.btnSaveScreenShot; }
                set { this.btnSaveScreenShot = value; }
            }

            [Category("(E Save and LOAD)")]
            [Browsable(true)]
            [Description("This will save a screen shot of the scanning template adjusted")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnPrintTemplate
            {
                get { return this.btnPrintTemplate; }
                set { this.btnPrintTemplate = value; }
            }

            [Category("(E Save and LOAD)")]
            [Browsable(true)]
            [Description("This will load a pre-defined scanning template")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnLoadTemplate
            {
                get { return this.btnLoadTemplate; }
                set { this.btnLoadTemplate = value; }
            }

            [Category("(E Save and LOAD)")]
            [Browsable(true)]
            [Description("This will print a screen shot of the scanning template adjusted")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnSaveTemplate
            {
                get { return this.btnSaveTemplate; }
                set { this.btnSaveTemplate = value; }
            }

            [Category("(E BEHAVIOUR)")]
            [Browsable(true)]
            [Description("This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnEnableRubberBand
            {
                get { return this.btnEnableRubberBand; }
                set { this.btnEnableRubberBand = value; }
            }

            [Category("(E BEHAVIOUR)")]
            [Browsable(true)]
            [Description("This will toggle between circle and rectangle shaped scan fields")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnDrawStyle
            {
                get { return this.btnDrawStyle; }
                set { this.btnDrawStyle = value; }
            }

            [Category("(F START-STOP-PAUSE-LIVE)")]
            [Browsable(true)]
            [Description("The main buttons to start, to stop and to pause and to live mode")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnStart
            {
                get { return this.btnStart; }
                set { this.btnStart = value; }
            }

            [Category("(F START-STOP-PAUSE-LIVE)")]
            [Browsable(true)]
            [Description("The main buttons to start, to stop and to pause and to live mode")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnPause
            {
                get { return this.btnPause; }
                set { this.btnPause = value; }
            }

            [Category("(F START-STOP-PAUSE-LIVE)")]
            [Browsable(true)]
            [Description("The main buttons to start, to stop and to pause and to live mode")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnStop
            {
                get { return this.btnStop; }
                set { this.btnStop = value; }
            }

            [Category("(F START-STOP-PAUSE-LIVE)")]
            [Browsable(true)]
            [Description("The main buttons to start, to stop and to pause and to live mode")]
            [Author("Alex Miller", Version = 1, Date = "10.03.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnLive
            {
                get { return this.btnLive; }
                set { this.btnLive = value; }
            }

            [Category("(G Z MANUAL ADJUSTMENT)")]
            [Browsable(true)]
            [Description("This is the current x,y,z position to use for the current selected scan field only(!)")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnLearnCurrentXYZ
            {
                get { return this.btnLearnCurrentXYZ; }
                set { this.btnLearnCurrentXYZ = value; }
            }

            [Category("(G Z MANUAL ADJUSTMENT)")]
            [Browsable(true)]
            [Description("All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnSetAllZCurrent
            {
                get { return this.btnSetZCurrentToAll; }
                set { this.btnSetZCurrentToAll = value; }
            }

            [Category("(G Z MANUAL ADJUSTMENT)")]
            [Browsable(true)]
            [Description("All z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) (Z-Galvo only; dont use it for Z-Wide)")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public EvvaTra.Button.Button BtnSetAllZZero
            {
                get { return this.btnSetAllZZero; }
                set { this.btnSetAllZZero = value; }
            }

            [Category("(G Z MANUAL ADJUSTMENT)")]
            [Browsable(true)]
            [Description("The current x position to use for BTNLearnCurrentXYZ")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public NumericUpDown NumCurrentXPos
            {
                get { return this.numCurrentXPos; }
                set { this.numCurrentXPos = value; }
            }

            [Category("(G Z MANUAL ADJUSTMENT)")]
            [Browsable(true)]
            [Description("The current y position to use for BTNLearnCurrentXYZ")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public NumericUpDown NumCurrentYPos
            {
                get { return this.numCurrentYPos; }
                set { this.numCurrentYPos = value; }
            }

            [Category("(G Z MANUAL ADJUSTMENT)")]
            [Browsable(true)]
            [Description("The current z position to use for BTNLearnCurrentXYZ")]
            [Author("Alex Miller", Version = 1, Date = "27.05.2009")]
            [IsTested]
            public NumericUpDown NumCurrentZPos
            {
                get { return this.numCurrentZPos; }
                set { this.numCurrentZPos = value; }
            }

            [Category("(X MONITOR)")]
            [Browsable(true)]
            [Description("This  is the monitor control to update the user about the scanning status")]
            [Author("Alex Miller", Version = 1, Date = "01.06.2009")]
            [IsTested]
            public EvvaTra.Monitor.Monitor Monitor
            {
                get { return this.monitor; }
                set { this.monitor = value; }
            }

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

            [Browsable(false)]
            public new BorderStyle BorderStyle
            {
                get { return base.BorderStyle; }
                set { base.BorderStyle = value; }
            }

            [Browsable(false)]
            public new Boolean UseWaitCursor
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
            public override String Text
            {
                get { return base.Text; }
                set { base.Text = value; }
            }

            [Browsable(false)]
            public override Boolean AutoScroll
            {
                get { return base.AutoScroll; }
                set { base.AutoScroll = value; }
            }

            [Browsable(true)]
            public new Boolean Enabled
            {
                get { return base.Enabled; }
                set { base.Enabled = value; }
            }

            [Browsable(false)]
            public new Boolean Visible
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

            [Browsable(false)]
            public new ControlBindingsCollection DataBindings
            {
                get { return base.DataBindings; }
            }

            [Browsable(false)]
            public new Object Tag
            {
                get { return base.Tag; }
                set { base.Tag = value; }
            }

            [Browsable(false)]
            public new String AccessibleDescription
            {
                get { return base.AccessibleDescription; }
                set { base.AccessibleDescription = value; }
            }

            [Browsable(false)]
            public new String AccessibleName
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
            public new Boolean CausesValidation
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
            public new Int32 TabIndex
            {
                get { return base.TabIndex; }
                set { base.TabIndex = value; }
            }

            [Browsable(false)]
            public new Boolean TabStop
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
            public new Boolean AutoSize
            {
                get { return base.AutoSize; }
                set { base.AutoSize = value; }
            }
        }
}
