using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaTra.Button;
using RenvaVel.Common;
using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp3 {
    [Designer(@"System.Windows.Forms.Design.ParentControlDesigner, System.Design",
        typeof (System.ComponentModel.Design.IDesigner))]
    public partial class MatrixApplication3 : UserControl {
        [Category("(C Experiment Settings)")]
        [Description("Adjust the X distance (in µm) of the fields")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumDistanceFieldX {
            get { return numDistanceFieldX; }
            set {
                numDistanceFieldX = value;
                if (numDistanceFieldX.Value > 0 && -numDistanceFieldX.Value >= numDistanceFieldX.Minimum)
                    numDistanceFieldX.Value = -numDistanceFieldX.Value;
            }
        }

        [Category("(C Experiment Settings)")]
        [Description("Adjust the Y distance (in µm) of the fields")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumDistanceFieldY {
            get { return numDistanceFieldY; }
            set { numDistanceFieldY = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumDistanceWellX {
            get { return numDistanceWellX; }
            set { numDistanceWellX = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumDistanceWellY {
            get { return numDistanceWellY; }
            set { numDistanceWellY = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public NumericUpDown NumStartPtX2 {
            get { return numStartPtX2; }
            set { numStartPtX2 = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public NumericUpDown NumStartPtY2 {
            get { return numStartPtY2; }
            set { numStartPtY2 = value; }
        }


        [Category("(C Experiment Settings)")]
        [Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public NumericUpDown NumStartPtX {
            get { return numStartPtX; }
            set { numStartPtX = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public NumericUpDown NumStartPtY {
            get { return numStartPtY; }
            set { numStartPtY = value; }
        }


        [Category("(C Experiment Settings)")]
        [Description(
            "If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnLearnDistanceFieldsXY {
            get { return btnLearnDistanceFieldsXY; }
            set { btnLearnDistanceFieldsXY = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description(
            "If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnLearnDistanceWellsXY {
            get { return btnLearnDistanceWellsXY; }
            set { btnLearnDistanceWellsXY = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description(
            "(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public Button BtnLearnStartPtXY2 {
            get { return btnLearnStartPtXY2; }
            set { btnLearnStartPtXY2 = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description(
            "(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public Button BtnLearnStartPtXY {
            get { return btnLearnStartPtXY; }
            set { btnLearnStartPtXY = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description(
            "If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnMoveToStartPtXY {
            get { return btnMoveToStartPtXY; }
            set { btnMoveToStartPtXY = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description(
            "If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnMoveToFieldXY {
            get { return btnMoveToFieldXY; }
            set { btnMoveToFieldXY = value; }
        }

        [Category("(C Experiment Settings)")]
        [Description(
            "If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnMoveToWellXY {
            get { return btnMoveToWellXY; }
            set { btnMoveToWellXY = value; }
        }


        [Category("(C Experiment Timelapse)")]
        [Description(
            "This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public int TimeRepeatInSeconds {
            get {
                return (int) (numTimeRepeatH.Value*3600 + numTimeRepeatM.Value*60 + numTimeRepeatS.Value);
            }
            set {
                double xx = Convert.ToDouble(value);
                TimeSpan TimetoSet = TimeSpan.FromSeconds(xx);
                numTimeRepeatH.Value = TimetoSet.Hours;
                numTimeRepeatM.Value = TimetoSet.Minutes;
                numTimeRepeatS.Value = TimetoSet.Seconds;
            }
        }

        [Category("(C Experiment Timelapse)")]
        [Description(
            "This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public NumericUpDown NumTimeRepeatH {
            get { return numTimeRepeatH; }
            set { numTimeRepeatH = value; }
        }

        [Category("(C Experiment Timelapse)")]
        [Description(
            "This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public NumericUpDown NumTimeRepeatM {
            get { return numTimeRepeatM; }
            set { numTimeRepeatM = value; }
        }

        [Category("(C Experiment Timelapse)")]
        [Description(
            "This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public NumericUpDown NumTimeRepeatS {
            get { return numTimeRepeatS; }
            set { numTimeRepeatS = value; }
        }

        [Category("(C Experiment Timelapse)")]
        [Description("Adjust the count of loops the scanning fields will run")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumCountLoops {
            get { return numCountLoops; }
            set { numCountLoops = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public CheckBox ChkAutoStartAfterAF {
            get { return chkAutoStartAfterAF; }
            set { chkAutoStartAfterAF = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description(
            "This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "02.03.2009")]
        [IsTested]
        public NumericUpDown NumAFPointDesity {
            get { return numAFPointDesity; }
            set { numAFPointDesity = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description("This is the count of scan slices to acquire to get the required image data stack")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "11.03.2009")]
        [IsTested]
        public NumericUpDown NumAFCountSlices {
            get { return numAFCountSlices; }
            set { numAFCountSlices = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public CheckBox ChkShowFocusMap {
            get { return chkShowFocusMap; }
            set { chkShowFocusMap = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description(
            "This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "11.03.2009")]
        [IsTested]
        public NumericUpDown NumAFScanRange {
            get { return numAFScanRange; }
            set { numAFScanRange = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description("This will switch to the autofocus mapping mode")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "11.03.2009")]
        [IsTested]
        public Button BtnEnableAF {
            get { return btnEnableAF; }
            set { btnEnableAF = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description(
            "This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.07.2009")]
        [IsTested]
        public NumericUpDown NumAFOffset {
            get { return numAFOffset; }
            set { numAFOffset = value; }
        }

        [Category("(C Experiment Autofocus)")]
        [Description("This will switch to the dz autofocus map offset mode on")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public CheckBox ChkDZOffset {
            get { return chkDzOffset; }
            set { chkDzOffset = value; }
        }

        [Category("(C Experiment Drift Compensation)")]
        [Description("The repeat count when we measure the drift compensation")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public NumericUpDown NumDriftCompensationRepeatCount {
            get { return numDriftCompensationRepeatInterval; }
            set { numDriftCompensationRepeatInterval = value; }
        }

        [Category("(C Experiment Drift Compensation)")]
        [Description("This button will set the repeat count of drift measurements")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public Button BtnSetDriftCompensationPoint {
            get { return btnSetDriftCompensationPoint; }
            set { btnSetDriftCompensationPoint = value; }
        }

        [Category("(C Experiment Drift Compensation)")]
        [Description("This will switch the drift compensation on and off")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public CheckBox EnableDriftCompensation {
            get { return chkEnableDriftCompensation; }
            set { chkEnableDriftCompensation = value; }
        }


        [Category("(C Experiment Drift Compensation)")]
        [Description("This is the count of scan slices to acquire to get the required image data stack")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "18.08.2009")]
        [IsTested]
        public NumericUpDown NumDriftCountSlices {
            get { return numDriftCountSlices; }
            set { numDriftCountSlices = value; }
        }

        [Category("(C Experiment Drift Compensation)")]
        [Description(
            "This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the drift compensation point"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "11.03.2009")]
        [IsTested]
        public NumericUpDown NumDriftScanRange {
            get { return numDriftScanRange; }
            set { numDriftScanRange = value; }
        }

        [Category("(C Visual Design)")]
        [Description("TThe distance of the single scan fields (in pixel) in X direction")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumFieldDistanceX {
            get { return numFieldDistanceX; }
            set { numFieldDistanceX = value; }
        }

        [Category("(C Visual Design)")]
        [Description("The distance of the single scan fields (in pixel) in Y direction")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumFieldDistanceY {
            get { return numFieldDistanceY; }
            set { numFieldDistanceY = value; }
        }

        [Category("(C Visual Design)")]
        [Description("The distance of the single scan wells (in pixel) in X direction")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumWellDistanceX {
            get { return numWellDistanceX; }
            set { numWellDistanceX = value; }
        }

        [Category("(C Visual Design)")]
        [Description("The distance of the single scan wells (in pixel) in Y direction")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumWellDistanceY {
            get { return numWellDistanceY; }
            set { numWellDistanceY = value; }
        }

        [Category("(C Visual Design)")]
        [Description("The count of fields for each well in Y direction")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumCountFieldsY {
            get { return numCountFieldsY; }
            set { numCountFieldsY = value; }
        }

        [Category("(C Visual Design)")]
        [Description("The count of wells in X direction")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumCountWellsX {
            get { return numCountWellsX; }
            set { numCountWellsX = value; }
        }

        [Category("(C Visual Design)")]
        [Description("The count of wells in Y direction")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public NumericUpDown NumCountWellsY {
            get { return numCountWellsY; }
            set { numCountWellsY = value; }
        }


        [Category("(C Visual Design)")]
        [Description("In Pixel the height of the well field drawn")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "21.07.2009")]
        [IsTested]
        public NumericUpDown NumWellHeight {
            get { return numWellHeight; }
            set { numWellHeight = value; }
        }

        [Category("(C Visual Design)")]
        [Description("In Pixel the width of the well field drawn")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "21.07.2009")]
        [IsTested]
        public NumericUpDown NumWellWidth {
            get { return numWellWidth; }
            set { numWellWidth = value; }
        }

        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnSaveScreenShot {
            get { return btnSaveScreenShot; }
            set { btnSaveScreenShot = value; }
        }

        [Category("(E Save and LOAD)")]
        [Description("This will save a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnPrintTemplate {
            get { return btnPrintTemplate; }
            set { btnPrintTemplate = value; }
        }

        [Category("(E Save and LOAD)")]
        [Description("This will load a pre-defined scanning template")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnLoadTemplate {
            get { return btnLoadTemplate; }
            set { btnLoadTemplate = value; }
        }

        [Category("(E Save and LOAD)")]
        [Description("This will print a screen shot of the scanning template adjusted")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnSaveTemplate {
            get { return btnSaveTemplate; }
            set { btnSaveTemplate = value; }
        }

        [Category("(E BEHAVIOUR)")]
        [Description(
            "This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnEnableRubberBand {
            get { return btnEnableRubberBand; }
            set { btnEnableRubberBand = value; }
        }

        [Category("(E BEHAVIOUR)")]
        [Description(
            "This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)"
            )]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnFlipWellText {
            get { return btnFlipWellText; }
            set { btnFlipWellText = value; }
        }

        [Category("(E BEHAVIOUR)")]
        [Description("This will toggle between circle and rectangle shaped scan fields")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnDrawStyle {
            get { return btnDrawStyle; }
            set { btnDrawStyle = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnStart {
            get { return btnStart; }
            set { btnStart = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnPause {
            get { return btnPause; }
            set { btnPause = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnStop {
            get { return btnStop; }
            set { btnStop = value; }
        }

        [Category("(F START-STOP-PAUSE-LIVE)")]
        [Description("The main buttons to start, to stop and to pause and to live mode")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Button BtnLive {
            get { return btnLive; }
            set { btnLive = value; }
        }

        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public Button BtnSetZCurrentToWell {
            get { return btnSetZCurrentToWell; }
            set { btnSetZCurrentToWell = value; }
        }

        [Category("(G Z MANUAL ADJUSTMENT)")]
        [Description("This is the current x,y,z position to use for the current selected scan field only(!)")]
        [Browsable(true)]
        [Author("Sam Example", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public Button BtnLearnCurrentXYZ {
            get { return btnLearnCurrentXYZ; }
            set { btnLearnCurrentXYZ = value; }
        }
    }
}
