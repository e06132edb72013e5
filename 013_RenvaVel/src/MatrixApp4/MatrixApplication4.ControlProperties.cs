/*
 * Exposes the child controls of the matrix user control (spinners, check boxes and EvvaTra
 * buttons) as public properties, so a parent form or the designer can reach and replace them. The
 * Category, Browsable and Description attributes from System.ComponentModel label each one for the
 * property grid. Every property except TimeRepeatInSeconds is a plain pass-through: the getter
 * returns the private field and the setter replaces the reference held in it. TimeRepeatInSeconds
 * is the one computed value; it folds the hours, minutes and seconds spinners into a single second
 * count and splits a count back into them. The property grid sorts categories alphabetically, so
 * the letters in parentheses order them: experiment settings (C), save/load and behaviour (E),
 * start controls (F), then manual z controls (G).
 */
#region Using directives

using System;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using EvvaTra;
using RenvaVel.Common;
#endregion


namespace RenvaVel.MatrixApp4
{
	public partial class MatrixApplication4 : System.Windows.Forms.UserControl
	{
		#region NumDistanceIn
		/// <summary>
		/// property NumDistance defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
		public NumericUpDown NumDistanceWellY
		{
			// Returns the spinner object, not a number. Callers read the micrometre value through
			// its Value property, which is a decimal, and convert it themselves.
			get
			{
				return numDistanceWellY;
			}
			set
			{
				// Only the field is swapped here. Nothing adds the new spinner to the Controls
				// collection or moves event hookups. Any code in this class that reads
				// numDistanceWellY afterwards works on the new object.
				numDistanceWellY = value;
			}
		}
		#endregion

		#region NumStartPtPage2
		/// <summary>
		/// property NumStartPtX defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
		public NumericUpDown NumStartPtX2
		{
			// Page 2 counterpart of NumStartPtX. The pages use separate spinners, so setting one
			// page's start point leaves the other page's values as they were.
			get
			{
				return numStartPtX2;
			}
			set
			{
				// Replacing this reference changes which spinner every later read of numStartPtX2
				// in the class sees; the page 1 field is untouched.
				numStartPtX2 = value;
			}
		}
		/// <summary>
		/// property NumStartPtY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
		public NumericUpDown NumStartPtY2
		{
			// Y half of the page 2 start point; the Description gives the unit as micrometres,
			// like its X partner.
			get
			{
				return numStartPtY2;
			}
			set
			{
				// Same pass-through as the X setter; the two halves of a start point can be
				// replaced independently, and nothing keeps them paired.
				numStartPtY2 = value;
			}
		}
		#endregion

		#region NumStartPt
		/// <summary>
		/// property NumStartPtX defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
		public NumericUpDown NumStartPtX
		{
			// Page 1 X start coordinate. It is held in numStartPtX, a different field from the
			// page 2 value in numStartPtX2.
			get
			{
				return numStartPtX;
			}
			set
			{
				numStartPtX = value;
			}
		}
		/// <summary>
		/// property NumStartPtY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
		public NumericUpDown NumStartPtY
		{
			// Page 1 Y start coordinate. It pairs with NumStartPtX only by convention; no code
			// here ties the two spinners together.
			get
			{
				return numStartPtY;
			}
			set
			{
				numStartPtY = value;
			}
		}
		#endregion

		#region BtnLearnDistanceFields
		/// <summary>
		/// property BtnLearnDistanceFields defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
		public EvvaTra.Button.Button BtnLearnDistanceFieldsXY
		{
			// Exposes the button object so a parent can subscribe to its events or change its
			// look. What a click does is decided by handlers outside these accessors.
			get
			{
				return btnLearnDistanceFieldsXY;
			}
			set
			{
				// A button assigned here replaces the field's reference only. Click handlers
				// attached to the previous button stay on that button.
				btnLearnDistanceFieldsXY = value;
			}
		}
		#endregion

		#region BtnLearnDistanceWellsXY
		/// <summary>
		/// property BtnLearnDistanceWellsXY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
		public EvvaTra.Button.Button BtnLearnDistanceWellsXY
		{
			// Button for learning the well distance. It is a separate field from
			// btnLearnDistanceFieldsXY, so the two can be wired and enabled independently.
			get
			{
				return btnLearnDistanceWellsXY;
			}
			set
			{
				btnLearnDistanceWellsXY = value;
			}
		}
		#endregion

		#region BtnLearnStartPtXYPage2
		/// <summary>
		/// property BtnLearnStartPtXY  defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
		public EvvaTra.Button.Button BtnLearnStartPtXY2
		{
			// Page 2 learn-start button. It mirrors BtnLearnStartPtXY but is backed by its own
			// field, btnLearnStartPtXY2.
			get
			{
				return btnLearnStartPtXY2;
			}
			set
			{
				btnLearnStartPtXY2 = value;
			}
		}
		#endregion

		#region BtnLearnStartPtXY
		/// <summary>
		/// property BtnLearnStartPtXY  defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
		public EvvaTra.Button.Button BtnLearnStartPtXY
		{
			// Page 1 learn-start button. It goes with the page 1 spinners NumStartPtX and
			// NumStartPtY through its category and description only.
			get
			{
				return btnLearnStartPtXY;
			}
			set
			{
				btnLearnStartPtXY = value;
			}
		}
		#endregion

		#region BtnMoveToStartPtXY
		/// <summary>
		/// property BtnMoveToStartPtXY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		public EvvaTra.Button.Button BtnMoveToStartPtXY
		{
			// Move-to-start button. The three move buttons share one Description text but are
			// backed by three different fields.
			get
			{
				return btnMoveToStartPtXY;
			}
			set
			{
				btnMoveToStartPtXY = value;
			}
		}
		#endregion

		#region BtnMoveToFieldsXY
		/// <summary>
		/// property BtnMoveToFieldsXY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		public EvvaTra.Button.Button BtnMoveToFieldXY
		{
			// Move-to-field button. It is backed by btnMoveToFieldXY, although its region is
			// titled BtnMoveToFieldsXY.
			get
			{
				return btnMoveToFieldXY;
			}
			set
			{
				btnMoveToFieldXY = value;
			}
		}
		#endregion

		#region BtnMoveToWellXY
		/// <summary>
		/// property BtnMoveToWellXY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Experiment Settings)"), Browsable(true), Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		public EvvaTra.Button.Button BtnMoveToWellXY
		{
			// Move-to-well button, the third of the move buttons, each with its own field.
			get
			{
				return btnMoveToWellXY;
			}
			set
			{
				btnMoveToWellXY = value;
			}
		}
		#endregion

		#region TimeRepeatInSeconds
		/// <summary>
		/// TimeInSeconds is the result time value of three time value inputs for h min and sec
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Timelapse)")]
		[Browsable(true), Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		public int TimeRepeatInSeconds
		{
			// Computes the total on every read instead of storing it, so the result always matches
			// what the three spinners show at that moment.
			get
			{
				int HmSInSeconds;
				// The sum is formed in decimal and then cast to int, which drops any fractional
				// part toward zero. For 1 h, 2 min and 3 s the result is 1*3600 + 2*60 + 3 = 3723.
				HmSInSeconds = (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
				return HmSInSeconds;
			}
			set
			{
				double d;
				// The int goes to double only because TimeSpan.FromSeconds takes a double. Every
				// int value converts to double exactly.
				d = Convert.ToDouble(value);
				TimeSpan time_value = new TimeSpan();
				time_value = TimeSpan.FromSeconds(d);

				// TimeSpan.Hours is the hour part within a day (0 to 23), so whole days do not
				// reach the hours spinner. 3723 gives 1, 2, 3, but 90000 s (one day and one hour)
				// gives 1, 0, 0. Assigning a Value outside the spinner's Minimum to Maximum range
				// throws ArgumentOutOfRangeException.
				numTimeRepeatH.Value = (decimal)time_value.Hours;
				// The three parts are written one at a time. A ValueChanged handler that read
				// TimeRepeatInSeconds between these assignments would see the new hours mixed with
				// the old minutes and seconds.
				numTimeRepeatM.Value = (decimal)time_value.Minutes;
				// TimeSpan.Seconds lies between 0 and 59 for non-negative input, so the seconds
				// spinner never receives a carried minute.
				numTimeRepeatS.Value = (decimal)time_value.Seconds;
			}
		}
		#endregion

		#region RepeatTimePredictedTillEnd
		/// <summary>
		/// property NumTimeRepeatH defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Timelapse)"), Browsable(true), Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		public NumericUpDown NumTimeRepeatH
		{
			// Hours spinner that TimeRepeatInSeconds multiplies by 3600. Because that property
			// goes through numTimeRepeatH, a spinner swapped in here becomes the one it reads and
			// writes.
			get
			{
				return numTimeRepeatH;
			}
			set
			{
				numTimeRepeatH = value;
			}
		}
		/// <summary>
		/// property NumTimeRepeatM defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Timelapse)"), Browsable(true), Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		public NumericUpDown NumTimeRepeatM
		{
			// Minutes spinner; TimeRepeatInSeconds multiplies its Value by 60 and fills it from
			// TimeSpan.Minutes (0 to 59).
			get
			{
				return numTimeRepeatM;
			}
			set
			{
				numTimeRepeatM = value;
			}
		}
		/// <summary>
		/// property NumTimeRepeatS defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Timelapse)"), Browsable(true), Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		public NumericUpDown NumTimeRepeatS
		{
			// Seconds spinner; TimeRepeatInSeconds adds its Value unscaled and fills it from
			// TimeSpan.Seconds.
			get
			{
				return numTimeRepeatS;
			}
			set
			{
				numTimeRepeatS = value;
			}
		}
		#endregion

		#region NumCountLoops
		/// <summary>
		/// property NumCountLoops defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Experiment Timelapse)"), Browsable(true), Description("Adjust the count of loops the scanning fields will run")]
		public NumericUpDown NumCountLoops
		{
			// Loop count spinner. Its Value is a decimal, so a caller needing a whole count must
			// convert it.
			get
			{
				return numCountLoops;
			}
			set
			{
				numCountLoops = value;
			}
		}
		#endregion

		#region ChkAutoStartMatrixScanAfterAF
		/// <summary>
		/// property ChkAutoStartMatrixScanAfterAF defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(C Experiment Autofocus)"), Browsable(true), Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
		public CheckBox ChkAutoStartAfterAF
		{
			// Callers read Checked on the returned box. The property keeps no flag of its own, so
			// replacing the box replaces the setting it reports.
			get
			{
				return chkAutoStartAfterAF;
			}
			set
			{
				chkAutoStartAfterAF = value;
			}
		}
		#endregion

		#region AutoFocus Settings

		#region NumAFPointDensity Settings

		/// <summary>
		/// property NumAFPointDesity defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "02.03.2009")]
		[Category("(C Experiment Autofocus)"), Browsable(true), Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
		public NumericUpDown NumAFPointDesity
		{
			// Per its Description, a value of 2 selects each second scan field for the focus map
			// measurement.
			get
			{
				return numAFPointDesity;
			}
			set
			{
				numAFPointDesity = value;
			}
		}

		#endregion

		#region NumAF Count Slices
		/// <summary>
		/// property NumAFSlices defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "11.03.2009")]
		[Category("(C Experiment Autofocus)"), Browsable(true), Description("This is the count of scan slices to acquire to get the required image data stack")]
		public NumericUpDown NumAFCountSlices
		{
			// Slice count for the autofocus stack. It is separate from NumDriftCountSlices, so the
			// two stacks can be sized independently.
			get
			{
				return numAFCountSlices;
			}
			set
			{
				numAFCountSlices = value;
			}
		}
		#endregion

		#region CHKShowFocusMap
		/// <summary>
		/// property ChkShowFocusMap defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(C Experiment Autofocus)"), Browsable(true), Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
		public CheckBox ChkShowFocusMap
		{
			// Check box that the focus map display depends on. The property returns the control
			// itself, not its Checked state.
			get
			{
				return chkShowFocusMap;
			}
			set
			{
				chkShowFocusMap = value;
			}
		}
		#endregion

		#region AFScanRange
		/// <summary>
		/// property AFScanRange defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[
		AuthorAttribute("Tom Harlow", Version = 1, Date = "11.03.2009")
		]
		[Category("(C Experiment Autofocus)"),
		Browsable(true),
		Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
		public NumericUpDown NumAFScanRange
		{
			// Micrometre range for autofocus. It is a different spinner from NumDriftScanRange,
			// even though both Descriptions call it the auto focus scan range.
			get
			{
				return numAFScanRange;
			}
			set
			{
				numAFScanRange = value;
			}
		}
		#endregion

		#region BtnEnableAF
		/// <summary>
		/// property BtnEnableAF defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[
		AuthorAttribute("Tom Harlow", Version = 1, Date = "11.03.2009")
		]
		[Category("(C Experiment Autofocus)"), Browsable(true), Description("This will switch to the autofocus mapping mode")]
		public EvvaTra.Button.Button BtnEnableAF
		{
			// Button that switches to the autofocus mapping mode according to its Description; the
			// switching itself happens in its handlers, not here.
			get
			{
				return btnEnableAF;
			}
			set
			{
				btnEnableAF = value;
			}
		}
		#endregion

		#region NumAFOffset
		/// <summary>
		/// property NumAFOffset defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.07.2009")]
		[Category("(C Experiment Autofocus)"), 
		Browsable(true), 
		Description("This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position")]
		public NumericUpDown NumAFOffset
		{
			// Offset in micrometres of the focus map relative to the measured autofocus position.
			// The sign convention is not fixed by this accessor.
			get
			{
				return numAFOffset;
			}
			set
			{
				numAFOffset = value;
			}
		}
		#endregion

		#region chkDZOffset
		/// <summary>
		/// property chkDZOffset defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(C Experiment Autofocus)"), 
		Browsable(true), 
		Description("This will switch to the dz autofocus map offset mode on")]
		public CheckBox ChkDZOffset
		{
			// Backed by chkDzOffset, whose casing differs from the property name ChkDZOffset.
			get
			{
				return chkDzOffset;
			}
			set
			{
				chkDzOffset = value;
			}
		}
		#endregion
		#endregion

		#region DriftCompensation Settings

		#region DriftCompensation Repeat Count
		/// <summary>
		/// property DriftCompensationLoop defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(C Experiment Drift Compensation)"), Browsable(true), Description("The repeat count when we measure the drift compensation")]
		public NumericUpDown NumDriftCompensationRepeatCount
		{
			// Backed by numDriftCompensationRepeatInterval, a field whose name differs from the
			// property's; both names refer to the same spinner.
			get
			{
				return numDriftCompensationRepeatInterval;
			}
			set
			{
				numDriftCompensationRepeatInterval = value;
			}
		}
		#endregion

		#region BtnSetDriftCompensation
		/// <summary>
		/// property BtnSetDriftCompensationPoint defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(C Experiment Drift Compensation)"), Browsable(true), Description("This button will set the repeat count of drift measurements")]
		public EvvaTra.Button.Button BtnSetDriftCompensationPoint
		{
			// Button that its Description links to the repeat count of drift measurements; the
			// spinner holding that count is NumDriftCompensationRepeatCount.
			get
			{
				return btnSetDriftCompensationPoint;
			}
			set
			{
				btnSetDriftCompensationPoint = value;
			}
		}
		#endregion
		#region EnableDriftCompensation
		/// <summary>
		/// property ChkEnableDriftCompensation defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "24.05.2009")]
		[Category("(C Experiment Drift Compensation)"), Browsable(true), Description("This will switch the drift compensation on and off")]
		public CheckBox EnableDriftCompensation
		{
			// Backed by chkEnableDriftCompensation. Unlike the other check box properties, this
			// one has no Chk prefix in its name.
			get
			{
				return chkEnableDriftCompensation;
			}
			set
			{
				chkEnableDriftCompensation = value;
			}
		}
		#endregion
		#region NumDriftCountSlices
		/// <summary>
		/// property NumDriftSlices defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "18.08.2009")]
		[Category("(C Experiment Drift Compensation)"), Browsable(true), Description("This is the count of scan slices to acquire to get the required image data stack")]
		public NumericUpDown NumDriftCountSlices
		{
			// Slice count for the drift stack, independent of NumAFCountSlices.
			get
			{
				return numDriftCountSlices;
			}
			set
			{
				numDriftCountSlices = value;
			}
		}
		#endregion

		#region DriftScanRanges
		/// <summary>
		/// property DriftScanRange defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[
		AuthorAttribute("Tom Harlow", Version = 1, Date = "11.03.2009")
		]
		[Category("(C Experiment Drift Compensation)"), 
		Browsable(true), 
		Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to " +
		"determine the drift compensation point")]
		public NumericUpDown NumDriftScanRange
		{
			// Drift scan range in micrometres. It is held apart from NumAFScanRange, so the drift
			// and autofocus ranges can differ.
			get
			{
				return numDriftScanRange;
			}
			set
			{
				numDriftScanRange = value;
			}
		}
		#endregion

		#endregion

        #region MatrixApplicationSettings



		#region NumDistance Field
		/// <summary>
		/// property NumFieldDistanceX defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("TThe distance of the single scan fields (in pixel) in X direction")]
		public NumericUpDown NumFieldDistanceX
		{
			// Pixel spacing used for drawing, unlike the micrometre values among the experiment
			// settings. Nothing here converts between the two units.
			get
			{
				return numFieldDistanceX;
			}
			set
			{
				numFieldDistanceX = value;
			}
		}
		/// <summary>
		/// property NumFieldDistanceY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("The distance of the single scan fields (in pixel) in Y direction")]
		public NumericUpDown NumFieldDistanceY
		{
			// Y spacing of scan fields in pixels, the partner of NumFieldDistanceX.
			get
			{
				return numFieldDistanceY;
			}
			set
			{
				numFieldDistanceY = value;
			}
		}
		#endregion

		#region NumDistance Well
		/// <summary>
		/// property NumWellDistanceX defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("The distance of the single scan wells (in pixel) in X direction")]
		public NumericUpDown NumWellDistanceX
		{
			// Pixel spacing between wells in X. It is separate from the micrometre well distance
			// held in NumDistanceWellY.
			get
			{
				return numWellDistanceX;
			}
			set
			{
				numWellDistanceX = value;
			}
		}
		/// <summary>
		/// property NumWellDistanceY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("The distance of the single scan wells (in pixel) in Y direction")]
		public NumericUpDown NumWellDistanceY
		{
			// Pixel spacing between wells in Y.
			get
			{
				return numWellDistanceY;
			}
			set
			{
				numWellDistanceY = value;
			}
		}
		#endregion

		#region NumWellCount
		/// <summary>
		/// property NumCountFieldsY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("The count of fields for each well in Y direction")]
		public NumericUpDown NumCountFieldsY
		{
			// Number of fields per well in Y. It sits in the NumWellCount region next to the well
			// counts.
			get
			{
				return numCountFieldsY;
			}
			set
			{
				numCountFieldsY = value;
			}
		}
	

		/// <summary>
		/// property NumCountWellsX defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("The count of wells in X direction")]
		public NumericUpDown NumCountWellsX
		{
			// Number of wells in X. The spinner's Value is a decimal, so any layout code needs an
			// integer conversion.
			get
			{
				return numCountWellsX;
			}
			set
			{
				numCountWellsX = value;
			}
		}

		/// <summary>
		/// property NumCountWellsY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("The count of wells in Y direction")]
		public NumericUpDown NumCountWellsY
		{
			// Number of wells in Y, the partner of NumCountWellsX.
			get
			{
				return numCountWellsY;
			}
			set
			{
				numCountWellsY = value;
			}
		}
		#endregion

		#region WellWidhtAndHeight
		/// <summary>
		/// property NumWellHeightY defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "21.07.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("In Pixel the height of the well field drawn")]
		public NumericUpDown NumWellHeight
		{
			// Drawn well height in pixels, stored apart from the well spacing so size and gap can
			// be set independently.
			get
			{
				return numWellHeight;
			}
			set
			{
				numWellHeight = value;
			}
		}
		/// <summary>
		/// property NumWellWidth defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "21.07.2009")]
		[Category("(C Visual Design)"), Browsable(true), Description("In Pixel the width of the well field drawn")]
		public NumericUpDown NumWellWidth
		{
			// Drawn well width in pixels, the partner of NumWellHeight.
			get
			{
				return numWellWidth;
			}
			set
			{
				numWellWidth = value;
			}
		}
		#endregion


		#endregion



		#region PrintAndLoad

		#region BtnSave
		/// <summary>
		/// property BtnSaveScreenShot defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(E Save and LOAD)"), Browsable(true), Description("This will save a screen shot of the scanning template adjusted")]
		public EvvaTra.Button.Button BtnSaveScreenShot
		{
			// Screen shot button. Saving happens in its click handlers, not in this accessor.
			get
			{
				return btnSaveScreenShot;
			}
			set
			{
				btnSaveScreenShot = value;
			}
		}

		/// <summary>
		/// property BtnPrintTemplate defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(E Save and LOAD)"), Browsable(true), Description("This will save a screen shot of the scanning template adjusted")]
		public EvvaTra.Button.Button BtnPrintTemplate
		{
			// Print button, backed by btnPrintTemplate.
			get
			{
				return btnPrintTemplate;
			}
			set
			{
				btnPrintTemplate = value;
			}
		}
		#endregion

		#region BtnLoad
		/// <summary>
		/// property BtnLoadTemplate defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(E Save and LOAD)"), Browsable(true), Description("This will load a pre-defined scanning template")]
		public EvvaTra.Button.Button BtnLoadTemplate
		{
			// Load button for a pre-defined scanning template. The loading happens in its
			// handlers.
			get
			{
				return btnLoadTemplate;
			}
			set
			{
				btnLoadTemplate = value;
			}
		}
		#endregion

		#region BtnPrint
		/// <summary>
		/// property BtnSaveTemplate defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(E Save and LOAD)"), Browsable(true), Description("This will print a screen shot of the scanning template adjusted")]
		public EvvaTra.Button.Button BtnSaveTemplate
		{
			// Backed by btnSaveTemplate and placed in the BtnPrint region.
			get
			{
				return btnSaveTemplate;
			}
			set
			{
				btnSaveTemplate = value;
			}
		}
		#endregion

		#endregion

		#region btnRubberBand
		/// <summary>
		/// property btnRubberBand defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(E BEHAVIOUR)"), Browsable(true), Description("This will enable the rubber band selection mode or, if false, it will enable the click on a single field and move to mode")]
		public EvvaTra.Button.Button BtnEnableRubberBand
		{
			// Rubber band button. According to its Description, it toggles between rubber band
			// selection and the click-to-move mode.
			get
			{
				return btnEnableRubberBand;
			}
			set
			{
				btnEnableRubberBand = value;
			}
		}
		#endregion

		#region btnFlipText
		/// <summary>
		/// property btnFlipText defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(E BEHAVIOUR)"), Browsable(true), Description("This will exchange the direction of the description of the wells (ABCD ...) vs. (1234 ...)")]
		public EvvaTra.Button.Button BtnFlipWellText
		{
			// Button that swaps the well labels between letters and numbers, as its Description
			// states.
			get
			{
				return btnFlipWellText;
			}
			set
			{
				btnFlipWellText = value;
			}
		}
		#endregion

		#region btnDrawStyle
		/// <summary>
		/// property btnDrawStyle defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(E BEHAVIOUR)"), Browsable(true), Description("This will toggle between circle and rectangle shaped scan fields")]
		public EvvaTra.Button.Button BtnDrawStyle
		{
			// Button that toggles between circle and rectangle scan fields, as its Description
			// states.
			get
			{
				return btnDrawStyle;
			}
			set
			{
				btnDrawStyle = value;
			}
		}
		#endregion

		#region BtnLive
		/// <summary>
		/// property BtnStart defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(F START-STOP-PAUSE-LIVE)"), Browsable(true), Description("The main buttons to start, to stop and to pause and to live mode")]
		public EvvaTra.Button.Button BtnStart
		{
			// Start button, one of four main buttons that share the same Description but have
			// separate fields.
			get
			{
				return btnStart;
			}
			set
			{
				btnStart = value;
			}
		}
		#endregion
		#region BtnSTOP
		/// <summary>
		/// property BtnStop defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(F START-STOP-PAUSE-LIVE)"), Browsable(true), Description("The main buttons to start, to stop and to pause and to live mode")]
		public EvvaTra.Button.Button BtnStop
		{
			// Stop button, backed by btnStop.
			get
			{
				return btnStop;
			}
			set
			{
				btnStop = value;
			}
		}
		#endregion

		#region BtnPause
		/// <summary>
		/// property BtnPause defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(F START-STOP-PAUSE-LIVE)"), Browsable(true), Description("The main buttons to start, to stop and to pause and to live mode")]
		public EvvaTra.Button.Button BtnPause
		{
			// Pause button, backed by btnPause.
			get
			{
				return btnPause;
			}
			set
			{
				btnPause = value;
			}
		}
		#endregion

		#region BtnLive
		/// <summary>
		/// property BtnLive defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "10.03.2009")]
		[Category("(F START-STOP-PAUSE-LIVE)"), Browsable(true), Description("The main buttons to start, to stop and to pause and to live mode")]
		public EvvaTra.Button.Button BtnLive
		{
			// Live button, backed by btnLive.
			get
			{
				return btnLive;
			}
			set
			{
				btnLive = value;
			}
		}
		#endregion

		#region BtnSetZCurrentToWell
		/// <summary>
		/// property BtnSetZCurrentToWell defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(G Z MANUAL ADJUSTMENT)"), Browsable(true), Description("Set the current selected z- value to all scan fields within this well")]
		public EvvaTra.Button.Button BtnSetZCurrentToWell
		{
			// Button that applies the current z value to every field of the selected well; the
			// applying is done by its handlers.
			get
			{
				return btnSetZCurrentToWell;
			}
			set
			{
				btnSetZCurrentToWell = value;
			}
		}
		#endregion

        #region BtnSetZCurrentXYZ
		/// <summary>
		/// property BtnLearnCurrentXYZ defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(G Z MANUAL ADJUSTMENT)"), Browsable(true), Description("This is the current x,y,z position to use for the current selected scan field only(!)")]
		public EvvaTra.Button.Button BtnLearnCurrentXYZ
		{
			// Button that learns x, y and z for the selected scan field only, with the x position
			// supplied by NumCurrentXPos.
			get
			{
				return btnLearnCurrentXYZ;
			}
			set
			{
				btnLearnCurrentXYZ = value;
			}
		}
		#endregion

        #region BtnSetZAll
		/// <summary>
		/// Backed by btnSetZCurrentToAll; the property name BtnSetAllZCurrent orders the words
		/// differently.
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(G Z MANUAL ADJUSTMENT)"), 
		Browsable(true), 
		Description("All(!) Z-Values of all(!) wells will set to the z-value of the current selected scan field")]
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
		#endregion
        #region BtnSetZAllZero
		/// <summary>
		/// Button that zeroes all z positions. Its Description limits it to the Z-Galvo.
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(G Z MANUAL ADJUSTMENT)"), 
		Browsable(true), 
		Description("All z positions of all(!) fields in all(!) wells will be adjusted to be zero (0.0) " +
		"(Z-Galvo only; dont use it for Z-Wide)")]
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
		#endregion

        #region NumMoveCurrentX
		/// <summary>
		/// property NumMoveCurrentX defines allows...
		/// </summary>
		[IsTestedAttribute()]
		[AuthorAttribute("Tom Harlow", Version = 1, Date = "27.05.2009")]
		[Category("(G Z MANUAL ADJUSTMENT)"), Browsable(true), 
		Description("The current x position to use for BTNLearnCurrentXYZ")]
		public NumericUpDown NumCurrentXPos
		{
			// Spinner whose Value supplies the x position for BtnLearnCurrentXYZ. The setter swaps
			// the control reference only, as for the other spinners.
			get
			{
				return numCurrentXPos;
			}
			set
			{
				numCurrentXPos = value;
			}
		}

        #endregion
	}
}
