/*
 * Exposes the child controls of the mosaic user control as public properties, so a hosting form or
 * a property grid can reach the embedded buttons, numeric inputs, check boxes, combo boxes and
 * list box directly. The Category, Description and Browsable attributes group these properties and
 * show them in the designer's property view. All but two properties are plain pass-throughs that
 * read or reassign a field of the class. IsSP5 also shows or hides the rotation-related controls
 * and repaints, and TimeRepeatInSeconds is worked out on every read from the hour, minute and
 * second inputs and split back into them on write.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvvaTra.Button;
using RenvaVel.Common;


namespace RenvaVel.MosaicApp4
{
	public partial class MosaicApplication4 : System.Windows.Forms.UserControl
	{

		#region Properties

		/// <summary>
		/// The getter returns the field itself, so callers change the live button's text, state or
		/// handlers in place. The setter only reassigns the field. It does not touch the Controls
		/// collection, layout or event hookups, so this code does not place a new object on the
		/// control.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnLabTEK1{get{return btnLabTEK1;} set{btnLabTEK1 = value;}}


		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnLabTEK2{get{return btnLabTEK2;} set{btnLabTEK2 = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnLabTEK4{get{return btnLabTEK4;} set{btnLabTEK4 = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnLabTEK8{get{return btnLabTEK8;} set{btnLabTEK8 = value;}}

		/// <summary>
		/// The four well-plate properties follow the same pattern as the template buttons above. A
		/// reference obtained earlier still points at the old object after a caller assigns a new
		/// one through a setter.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnWellPlate24{get{return btnWellPlate24;} set{btnWellPlate24 = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnWellPlate96{get{return btnWellPlate96;} set{btnWellPlate96 = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnWellPlate384{get{return btnWellPlate384;} set{btnWellPlate384 = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(D Pre - Defined Templates)"),Description("The direct settings of the embedded Buttons for the pre - defined templates"),Browsable(true)]
		public EvvaTra.Button.Button BtnWellPlate1536{get{return btnWellPlate1536;} set{btnWellPlate1536 = value;}}

		/// <summary>
		/// The calibration buttons start here. The learn and move-to buttons come in start and end
		/// pairs, and each one is returned as the live object, so a host can attach Click handlers
		/// to it.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This button will learn the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field."),Browsable(true)]
		public EvvaTra.Button.Button BtnLearnMosaicImgEndPoint {get{return btnLearnMosaicImgEndPoint;} set{btnLearnMosaicImgEndPoint = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This button will learn the start co-ordinates adjusted. The start co-ordinates of the mosaic is the x,y position of the first, left, upper scan field."),Browsable(true)]
		public EvvaTra.Button.Button BtnLearnMosaicImgStartPoint {get{return btnLearnMosaicImgStartPoint;} set{btnLearnMosaicImgStartPoint = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field."),Browsable(true)]
		public EvvaTra.Button.Button BtnMoveToMosaicImgEndPoint {get{return btnMoveToMosaicImgEndPoint;} set{btnMoveToMosaicImgEndPoint = value;}}

		/// <summary>
		/// Returns the btnMoveToMosaicImgStartPoint field, the start-point partner of the end-point
		/// move button above. Go by the field it returns when wiring it.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field."),Browsable(true)]
		public EvvaTra.Button.Button BtnMoveToMosaicImgStartPoint {get{return btnMoveToMosaicImgStartPoint;} set{btnMoveToMosaicImgStartPoint = value;}}

		/// <summary>
		/// Reading this property has no side effects and starts nothing. It only hands out the
		/// button object.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This button will start the mosaic calibration scan to check the adjusted calibration settings"),Browsable(true)]
		public EvvaTra.Button.Button BtnStartCalibration {get{return btnStartCalibration;} set{btnStartCalibration = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This button will learn the current z - value and will set it to all scan fields of the selected well"),Browsable(true)]
		public EvvaTra.Button.Button BtnLearnCurrentXYZ2{get{return btnLearnCurrentXYZ2;} set{btnLearnCurrentXYZ2 = value;}}

		/// <summary>
		/// This is the one boolean option here with side effects. Its backing field isSP5 records
		/// the last value written, while the four controls it governs hold the visible state.
		/// </summary>
		[Author("Sam Sample",Version = 2,Date = "30.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("Flag to adapt the GUI in case the system is a SP5 system or not"),Browsable(true)]
		public bool IsSP5
		{
			// Returns the stored field, not the controls' Visible values, so changing those
			// controls directly elsewhere leaves this getter's result unchanged.
			get
			{
				return isSP5;
			}
			// Writing true shows, and false hides, the rotation label, the rotation input, mosImg3
			// and labelGrad together. After any write through this setter, the four controls share
			// one visibility state.
			set
			{
				// The field is updated before the controls, so a handler that runs on a visibility
				// change and reads IsSP5 already sees the new value.
				isSP5 = value;
				labelScanFieldRotation.Visible =  value;
				numScanImgRotation.Visible = value;
				mosImg3.Visible = value;
				labelGrad.Visible = value;
				// Refresh invalidates the control and its children and redraws them at once, so
				// the shown or hidden controls appear without waiting for a later paint.
				Refresh();
			}
		}

		/// <summary>
		/// The IsSP5 setter drives this input's visibility. Setting Visible on it by hand lasts
		/// only until the next IsSP5 write.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the angle the scan head has to rotate for an optimal match of the tile images of the mosaic (SP5 only)"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumScanImgRotation{get{return numScanImgRotation;} set{numScanImgRotation = value;}}


		/// <summary>
		/// The X and Y overlap inputs are separate controls. Each Value is a decimal, and each
		/// control's own Minimum and Maximum limit its range.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the overlap of two tile images in X direction within the mosaic in µm"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumTileImgOverlapX{get{return numTileImgOverlapX;} set{numTileImgOverlapX = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the overlap of two tile images in Y direction within the mosaic in µm"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumTileImgOverlapY{get{return numTileImgOverlapY;} set{numTileImgOverlapY = value;}}

		/// <summary>
		/// The start X/Y and end X/Y inputs together give opposite corners of the calibration
		/// mosaic. These properties enforce no order between start and end.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the upper, left start point X - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumMosaicImgStartX{get{return numMosaicImgStartX;} set{numMosaicImgStartX = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the upper, left start point Y - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumMosaicImgStartY{get{return numMosaicImgStartY;} set{numMosaicImgStartY = value;}}

		/// <summary>
		/// Total height and single-tile height are separate inputs with no link between them here,
		/// so changing one does not update the other.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the total height of the mosaic scan field defined"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumMosaicImgHeight{get{return numMosaicImgHeight;} set{numMosaicImgHeight = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the height of one, single tile image used for the mosaic image"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumSingleImgHeight{get{return numSingleImgHeight;} set{numSingleImgHeight = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the width of one, single tile image used for the mosaic image"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumSingleImgWidth{get{return numSingleImgWidth;} set{numSingleImgWidth = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the total width of the mosaic scan field defined"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumMosaicImgWidth{get{return numMosaicImgWidth;} set{numMosaicImgWidth = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the right, lower end point X - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumMosaicImgEndX{get{return numMosaicImgEndX;} set{numMosaicImgEndX = value;}}

		[Author("Sam Sample",Version = 1,Date = "29.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("This is the right, lower end point Y - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumMosaicImgEndY{get{return numMosaicImgEndY;} set{numMosaicImgEndY = value;}}

		/// <summary>
		/// The property keeps no copy of the Checked state. Every read goes to the live check box.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "30.06.2009"),IsTested()]
		[Category("(C Calibration Settings)"),Description("Will flip the image onto the vertical axe [ --> ]"),Browsable(true)]
		public System.Windows.Forms.CheckBox ChkFlipImage{get{return chkFlipImage;} set{chkFlipImage = value;}}


		/// <summary>
		/// The field spacing inputs for X and Y are independent controls. Reading either gives the
		/// current decimal Value with no conversion applied.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("Adjust the X distance (in µm) of the fields"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumDistanceFieldX{get{return numDistanceFieldX;} set{numDistanceFieldX = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("Adjust the Y distance (in µm) of the fields"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumDistanceFieldY{get{return numDistanceFieldY;} set{numDistanceFieldY = value;}}

		/// <summary>
		/// Wraps numDistanceWellX, the X spacing field for wells. NumDistanceWellY below wraps the
		/// matching Y field.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("Adjust the Y distance (in µm) of the wells (or chamber)"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumDistanceWellX{get{return numDistanceWellX;} set{numDistanceWellX = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("Adjust the Y distance (in µm) of the wells (or chamber)"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumDistanceWellY{get{return numDistanceWellY;} set{numDistanceWellY = value;}}

		/// <summary>
		/// Page 1 and page 2 each have their own start X and Y inputs. The two pairs are separate
		/// fields that these properties do not keep in step.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumStartPtX{get{return numStartPtX;} set{numStartPtX = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumStartPtY{get{return numStartPtY;} set{numStartPtY = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumStartPtX2{get{return numStartPtX2;} set{numStartPtX2 = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumStartPtY2{get{return numStartPtY2;} set{numStartPtY2 = value;}}

		/// <summary>
		/// These experiment learn and move buttons are handed out as live objects, like the
		/// calibration buttons. Their Click handlers are attached on the objects themselves, not
		/// through these properties.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point"),Browsable(true)]
		public EvvaTra.Button.Button BtnLearnDistanceWellsXY{get{return btnLearnDistanceWellsXY;} set{btnLearnDistanceWellsXY = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position"),Browsable(true)]
		public EvvaTra.Button.Button BtnLearnStartPtXY2{get{return btnLearnStartPtXY2;} set{btnLearnStartPtXY2 = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position"),Browsable(true)]
		public EvvaTra.Button.Button BtnLearnStartPtXY{get{return btnLearnStartPtXY;} set{btnLearnStartPtXY = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"),Browsable(true)]
		public EvvaTra.Button.Button BtnMoveToStartPtXY{get{return btnMoveToStartPtXY;} set{btnMoveToStartPtXY = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"),Browsable(true)]
		public EvvaTra.Button.Button BtnMoveToWellXY{get{return btnMoveToWellXY;} set{btnMoveToWellXY = value;}}

		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Settings)"),Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"),Browsable(true)]
		public EvvaTra.Button.Button BtnMoveToFieldXY{get{return btnMoveToFieldXY;} set{btnMoveToFieldXY = value;}}

		/// <summary>
		/// The loop count is read as a decimal from the NumericUpDown. A reader that needs a whole
		/// count has to convert it.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "10.03.2009"),IsTested()]
		[Category("(C Experiment Timelapse)"),Description("Adjust the count of loops the scanning fields will run"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumCountLoops{get{return numCountLoops;} set{numCountLoops = value;}}

		/// <summary>
		/// Combines the three time inputs into one count of whole seconds. It has no backing field,
		/// so every read reflects the current hour, minute and second controls, and every write
		/// changes all three.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Timelapse)"),Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)"),Browsable(true)]
		public int TimeRepeatInSeconds
		{
			get
			{
				// Multiplies and adds in decimal on the three Value properties, then calls
				// decimal.ToInt32. That call drops any fractional part and throws
				// OverflowException beyond the Int32 range. Example: H = 1, M = 2, S = 5 gives
				// 3600 + 120 + 5 = 3725.
				return decimal.ToInt32(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value); 
			}
			set
			{
				// TimeSpan.FromSeconds takes a double, so the int value is converted first.
				double test = System.Convert.ToDouble(value);
				TimeSpan ts = TimeSpan.FromSeconds(test);
				// Each control gets one component of the span, hours first. Example: 3725 becomes
				// a span of 1:02:05, so H = 1, M = 2, S = 5, and the getter then returns 3725
				// again. An assignment throws ArgumentOutOfRangeException when its component lies
				// outside that control's Minimum and Maximum, and any control assigned before it
				// keeps its new value.
				numTimeRepeatH.Value = ts.Hours; 
				numTimeRepeatM.Value = ts.Minutes; 
				numTimeRepeatS.Value = ts.Seconds;
			}
		}

		/// <summary>
		/// Changing any of these three inputs directly changes the next TimeRepeatInSeconds read,
		/// because that value is recomputed from them each time.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Timelapse)"),Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumTimeRepeatH{get{return numTimeRepeatH;} set{numTimeRepeatH = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Timelapse)"),Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumTimeRepeatM{get{return numTimeRepeatM;} set{numTimeRepeatM = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C Experiment Timelapse)"),Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumTimeRepeatS{get{return numTimeRepeatS;} set{numTimeRepeatS = value;}}

		/// <summary>
		/// The property is named ComboBoxTriggerIN but backed by the cboTriggerINBox field. Follow
		/// that field name when tracing its use in the class.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "26.08.2009"),IsTested()]
		[Category("(C JobList)"),Description("The direct settings of the embedded Trigger In List"),Browsable(true)]
		public System.Windows.Forms.ComboBox ComboBoxTriggerIN{get{return cboTriggerINBox;} set{cboTriggerINBox = value;}}

		/// <summary>
		/// The autofocus job combo box and the job list box below are separate controls, each
		/// handed out live. Selecting in one does not change the other through these properties.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C JobList)"),Description("The direct settings of the embedded Job List"),Browsable(true)]
		public System.Windows.Forms.ComboBox ComboBoxAFJob{get{return comboBoxAFJob;} set{comboBoxAFJob = value;}}

		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C JobList)"),Description("The direct settings of the embedded Job List"),Browsable(true)]
		public System.Windows.Forms.ListBox JobListBox{get{return jobListBox;} set{jobListBox = value;}}

		/// <summary>
		/// Returns the assign button as the live object. A click on it does nothing here unless a
		/// handler is attached to that object.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "24.05.2009"),IsTested()]
		[Category("(C JobList)"),Description("The direct settings of the embedded Buttons to assign the selected scan job"),Browsable(true)]
		public EvvaTra.Button.Button BtnAssignScanJob{get{return btnAssignScanJob;} set{btnAssignScanJob = value;}}

		/// <summary>
		/// Both autofocus check boxes are exposed as the controls themselves, so a read of Checked
		/// gives the current state shown in the control.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "27.05.2009"),IsTested()]
		[Category("(C Experiment Autofocus)"),Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished"),Browsable(true)]
		public System.Windows.Forms.CheckBox ChkAutoStartAfterAF{get{return chkAutoStartAfterAF;} set{chkAutoStartAfterAF = value;}}

		[Author("Sam Sample",Version = 1,Date = "27.05.2009"),IsTested()]
		[Category("(C Experiment Autofocus)"),Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position"),Browsable(true)]
		public System.Windows.Forms.CheckBox ChkShowFocusMap{get{return chkShowFocusMap;} set{chkShowFocusMap = value;}}

		/// <summary>
		/// The name NumAFPointDesity is kept as it stands, matching the numAFPointDesity field it
		/// wraps. Its Value is a decimal like every NumericUpDown here.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "02.03.2009"),IsTested()]
		[Category("(C Experiment Autofocus)"),Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumAFPointDesity{get{return numAFPointDesity;} set{numAFPointDesity = value;}}

		/// <summary>
		/// The slice count's range is whatever Minimum and Maximum the control carries. This
		/// property adds no check of its own.
		/// </summary>
		[Author("Sam Sample",Version = 1,Date = "11.03.2009"),IsTested()]
		[Category("(C Experiment Autofocus)"),Description("This is the count of scan slices to acquire to get the required image data stack"),Browsable(true)]
		public System.Windows.Forms.NumericUpDown NumAFCountSlices{get{return numAFCountSlices;} set{numAFCountSlices = value;}}
		#endregion Properties

	}
}
