using System.ComponentModel;
using System.Windows.Forms;
using EvvaTra.Button ;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common ;
using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp5
{
	/// <summary>
	/// Multiwell application control.
	/// </summary>
	public partial class MatrixApplication5 : System.Windows.Forms.UserControl
	{
		#region Parent Property
		/// <summary>
		/// Set the parent window and we can call all the GUI function
		/// which are parents within the GUI class
		/// </summary>
		[Category("(Application Parent)")]
		[Description("The container of this control")]
		[Browsable (true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Control SetParent
		{
			// This property only forwards to Control.Parent and keeps no state of its own.
			get { return this.Parent;}
			// Setting Parent moves this control into the Controls collection of the given
			// container and takes it out of its previous one. Setting null takes it out of the
			// form.
			set { this.Parent = value;}
		}
		#endregion


		#region Help
		/// <summary>
		/// Use the LanbeVan methods to save and load a help path within the system
		/// </summary>
		[Category("(Help)")]
		[Description("The Help File Handler")]
		[Browsable(false)]
		[Author("Jane Roe", Version = 1, Date = "07.08.2009")]
		[IsTested]
		public LanbeVan Help
		{
			// This holds the same field that HelpFileName overwrites. A handler assigned here
			// lasts only until HelpFileName is set again.
			get { return help;}
			set{ help = value;}
		}

		/// <summary>
		/// The folder in which the images will be save (under Media\)
		/// </summary>
		[Category("(MediaPath)")]
		[Description("The subfolder under the media path where the current experiment images will save")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "13.06.2009")]
		[IsTested]
		public string CurrentExperimentFolder
		{
			// This string is stored as given. It is neither checked nor joined with MediaPath
			// here.
			get { return currentExperimentFolder;}
			set { currentExperimentFolder = value;}
		}


		/// <summary>
		/// The media path
		/// </summary>
		[Category("(MediaPath)")]
		[Description("The location where to save the data")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "13.06.2009")]
		[IsTested]
		public string MediaPath
		{
			get { return mediaPath;}
			// This string is stored as given, with no check that the path exists.
			set{ mediaPath = value;}
		}




		#endregion Help

		#region Misc
		/// <summary>
		/// Set to true to disable the button handling
		/// </summary>
		[Category("(B Misc)")]
		[Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
		[Browsable(false)]
		[Author("Jane Roe", Version = 1, Date = "25.05.2009")]
		[IsTested]
		public bool DisableButtonHandling {get; set;}


		/// <summary>
		/// Where the help file is located
		/// </summary>
		[Category("(HelpFile)")]
		[Description("Where is the help file located")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "14.06.2009")]
		[IsTested]
		public string HelpFileName
		{
			get{return helpFileName;}
			// Every assignment builds a new LanbeVan for this control and the given file. It
			// replaces any handler set earlier through Help, so the order in which these two
			// properties are set decides which handler stays.
			set{helpFileName = value; help = new LanbeVan(this,helpFileName);}
		}
		#endregion Parent
		#region ToolTip
		/// <summary>
		/// The tool tip handler for the matrix application
		/// </summary>
		[Category("(ToolTips)")]
		[Description("Handle the ToolTips of this control elements")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "14.06.2009")]
		[IsTested]
		public ToolTip ToolTip
		{
			// This setter only swaps the reference. Tooltips already registered on the previous
			// ToolTip instance stay on that instance.
			get{return toolTip;}
			set{toolTip = value;}
		}
		#endregion ToolTip
		#region Page 1 / 2 - Selection
		/// <summary>
		/// if set to true no tab pages will be shown
		/// </summary>
		[Category("(B TAB Settings)")]
		[Description("Will hide or show the single tab pages of the control")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public bool HideTabPages
		{
			// The tab visibility lives only in tabsControl, so this property reads and writes that
			// control directly.
			get{return tabsControl.HideAllTabs;}
			set{tabsControl.HideAllTabs = value;}
		}
		#endregion Page 2

		#region Page 0 - Scanning Template
		/// <summary>
		/// Give access to the internal Scanning Template Control
		/// </summary>
		[Category("(B ScanningTemplate)")]
		[Description("The direct settings of the embedded Scanning Template Controls")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public ScanningTemplate ScanningTemplate
		{
			get{return scanningTemplate;}
			// This setter only replaces the field. The new control is not added to this control's
			// Controls collection and is not placed on the form, and the old one stays where it
			// was.
			set{scanningTemplate = value;}
		}

		#endregion Page 0
		#region Page 4 - Tracking Jobs
		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Tracking JobList)")]
		[Description("Checkbox to enable to remove objects touching the image boundary")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "06.08.2009")]
		[IsTested]
		public  CheckBox ChkTrackRemoveBoundaryObjects
		{
			// Like the other control setters here, this one only swaps the field reference.
			// Controls and events set up elsewhere still refer to the instance that was there
			// before.
			get{return chkTrackRemoveBoundaryObjects;}
			set{chkTrackRemoveBoundaryObjects = value;}
		}

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Tracking JobList)")]
		[Description("Checkbox to enable to remove small objects from the image detection")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "06.08.2009")]
		[IsTested]
		public  CheckBox ChkTrackRemoveSmallObjects
		{
			get{return chkTrackRemoveSmallObjects;}
			set{chkTrackRemoveSmallObjects =value;}
		}

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Tracking JobList)")]
		[Description("Checkbox to enable the single object tracking")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "06.08.2009")]
		[IsTested]
		public CheckBox ChkEnableTracking
		{
			get{return chkEnableTracking;}
			set{chkEnableTracking = value;}
		}

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Tracking JobList)")]
		[Description("The value for the adaptive threshold for the tracking object detection")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "06.08.2009")]
		[IsTested]
		public NumericUpDown NumTrackAdaptiveThreshold
		{
			get{return numTrackAdaptiveThreshold;}
			set{numTrackAdaptiveThreshold = value;}
		}

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Tracking JobList)")]
		[Description("The size of the objects within the image to remove from the detection")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "06.08.2009")]
		[IsTested]
		public NumericUpDown NumTrackSmallObjects
		{
			get{return numTrackSmallObjects;}
			set{numTrackSmallObjects = value	;}
		}

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Tracking JobList)")]
		[Description("The direct settings of the embedded Tracking Job List")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "06.08.2009")]
		[IsTested]
		public ComboBox ComboBoxTrackingJob
		{
			// The tracking job list is separate from comboBoxAFJob and jobListBox. Replacing one
			// of them leaves the other two as they are.
			get{return comboBoxTrackingJob	;}
			set{comboBoxTrackingJob= value;}
		}

		#endregion Page 4
		#region Page 3 - Jobs

		/// <summary>
		/// Will delete a job from the list
		/// </summary>
		[Category("(C JobList)")]
		[Description("Will delete the Jobs from the selected fields")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "27.05.2009")]
		[IsTested]
		public Button BtnDeleteJobsFromSelection
		{
			get{return btnDeleteJobsFromSelection;}
			set{btnDeleteJobsFromSelection = value;}
		}

		/// <summary>
		/// Gives access to button drive to the current jobs list
		/// </summary>
		[Category("(C JobList)")]
		[Description("The direct settings of the embedded Buttons to assign the selected scan job")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public Button BtnAssignScanJob
		{
			get{return btnAssignScanJob;}
			set{btnAssignScanJob = value;}
		}

		/// <summary>
		/// Gives access to the jobs list
		/// </summary>
		[Category("(C JobList)")]
		[Description("The direct settings of the embedded Job List")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public ComboBox ComboBoxAFJob
		{
			get{return comboBoxAFJob;}
			set{comboBoxAFJob= value;}
		}


		/// <summary>
		/// Gives access to the scan jobs list
		/// </summary>
		[Category("(C JobList)")]
		[Description("The direct settings of the embedded Job List")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public ListBox JobListBox
		{
			// This setter swaps only the field. Anything the old list box holds stays with that
			// instance.
			get{return jobListBox;}
			set{jobListBox= value;}
		}
		#endregion Page 2
		#region Page 1 - Pre - Defined templates
		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnWellPlate1536
		{
			get{return btnWellPlate1536;}
			set{btnWellPlate1536 = value;}
		}


		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnWellPlate384
		{
			get{return btnWellPlate384;}
			set{btnWellPlate384 = value;}
		}

		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnWellPlate96
		{
			get{return btnWellPlate96;	}
			set{btnWellPlate96= value;}
		}

		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnWellPlate24
		{
			get{return btnWellPlate24;}
			set{btnWellPlate24 = value;}
		}

		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnLabTEK8
		{
			get{return  btnLabTEK8;	}
			set{btnLabTEK8 = value;}
		}

		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnLabTEK4
		{
			get{return btnLabTEK4;}
			set{btnLabTEK4 = value;}
		}

		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnLabTEK2
		{
			get{return btnLabTEK2	;}
			set{btnLabTEK2 = value;}
		}

		/// <summary>
		/// Give public access to the buttons
		/// </summary>
		[Category("(D Pre - Defined Templates)")]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnLabTEK1
		{
			get{return btnLabTEK1;}
			set{btnLabTEK1= value;}
		}
		#endregion Page 1




		#region Page 2 - Experiment Settings


		#region Field / Well - Distances
		/// <summary>
		/// Give access to the Field Distance NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("Adjust the X distance (in µm) of the fields")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public  NumericUpDown NumDistanceFieldX
		{
			// The getter returns the live control, so callers that change its Value or limits
			// change the UI directly.
			get{return numDistanceFieldX;}
			set{numDistanceFieldX = value; 
				if (numDistanceFieldX.Value > 0 && -numDistanceFieldX.Value >= numDistanceFieldX.Minimum)
					numDistanceFieldX.Value = -numDistanceFieldX.Value;}
		}


		/// <summary>
		/// Give access to the Field Distance NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("Adjust the Y distance (in µm) of the fields")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public  NumericUpDown NumDistanceFieldY
		{
			// This setter swaps only the field, with no change to the value, unlike
			// NumDistanceFieldX.
			get{return numDistanceFieldY;}
			set{numDistanceFieldY = value;}
		}

		/// <summary>
		/// Give access to the Field Distance NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public NumericUpDown NumDistanceWellX
		{
			get{return numDistanceWellX;	}
			set{numDistanceWellX= value;}
		}
			

		/// <summary>
		/// Give access to the Field Distance NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public  NumericUpDown NumDistanceWellY
		{
			get{return numDistanceWellY;}
			set{numDistanceWellY = value;}
		}
		#endregion Distances

		#region Page 2 - Start Position XY
		/// <summary>
		/// Give access to the Start Position NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public  NumericUpDown NumStartPtX2
		{
			get{return numStartPtX2;}
			set{numStartPtX2 = value;}
		}

		/// <summary>
		/// Give access to the Start Position NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public  NumericUpDown NumStartPtY2
		{
			get{return numStartPtY2;}
			set{numStartPtY2 = value;}
		}
		#endregion Page 2

		#region Page 1 - Start Position XY
		/// <summary>
		/// Give access to the Start Position NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public NumericUpDown NumStartPtX
		{
			get{return numStartPtX	;}
			set{numStartPtX= value;}
		}

		/// <summary>
		/// Give access to the Start Position NumericUpDown
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public NumericUpDown NumStartPtY
		{
			get{return numStartPtY;}
			set{numStartPtY = value;}
		}
		#endregion Page 1
		#endregion Start Position XY2

		#region Page 2 - Learn Distances
		/// <summary>
		/// Give public access to the Button
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnLearnDistanceFieldsXY
		{
			get{return btnLearnDistanceFieldsXY;}
			set{btnLearnDistanceFieldsXY = value;}
		}

		/// <summary>
		/// Learn the distance to the current well position
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public Button BtnLearnDistanceWellsXY
		{
			get{return btnLearnDistanceWellsXY;	}
			set{btnLearnDistanceWellsXY= value;}
		}
		#endregion Learn Distances

		#region Page 2 - - Learn Start Position XY
		/// <summary>
		/// Give public access to the Button
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public Button BtnLearnStartPtXY2
		{
			get{return btnLearnStartPtXY2;}
			set{btnLearnStartPtXY2 = value;}
		}

		/// <summary>
		/// Give public access to the Button
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public Button BtnLearnStartPtXY
		{
			get{return btnLearnStartPtXY;	}
			set{ btnLearnStartPtXY= value;}
		}
		#endregion Page 2

		#region Page 2 - Move to XY

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public  Button BtnMoveToStartPtXY
		{
			get{return btnMoveToStartPtXY;}
			set{btnMoveToStartPtXY = value;}
		}

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public  Button BtnMoveToFieldXY
		{
			get{return btnMoveToFieldXY;}
			set{btnMoveToFieldXY = value;}
		}

		/// <summary>
		/// Give public access
		/// </summary>
		[Category("(C Experiment Settings)")]
		[Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public  Button BtnMoveToWellXY
		{
			get{return btnMoveToWellXY;}
			set{btnMoveToWellXY = value;}
		}
		#endregion Move to XY

		#region Page 2 - Experiment Timelapse
		/// <summary>
		/// Give access to the Windows.Form Timespan class
		/// </summary>
		[Category("(C Experiment Timelapse)")]
		[Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public int TimeRepeatInSeconds
		{
			// The total is hours times 3600 plus minutes times 60 plus seconds, so 1 h 2 min 5 s
			// reads as 3725. The cast to int drops any fractional part the up-down controls may
			// hold.
			get	{return (int)(numTimeRepeatH.Value*3600+numTimeRepeatM.Value*60 + numTimeRepeatS.Value ) ;}
			// The seconds are split back into the three up-down controls, so 3725 becomes 1 h, 2
			// min and 5 s.
			set	{double s = System.Convert.ToDouble(value);    
			
				// TimeSpan keeps whole days apart from Hours, and only Hours, Minutes and Seconds
				// are copied below. A value of one day or more keeps only its remainder below one
				// day, so 90000 seconds shows as 1 h and reads back as 3600.
				System.TimeSpan ts= System.TimeSpan.FromSeconds(s);

				// Each control is set in turn, hours first and seconds last, so a ValueChanged
				// handler on one of them can run while the other two still hold their old values.
				// A negative input gives negative parts, and NumericUpDown throws
				// ArgumentOutOfRangeException when a value lies outside its Minimum and Maximum.
				numTimeRepeatH.Value = ts.Hours;
				numTimeRepeatM.Value = ts.Minutes;
				numTimeRepeatS.Value=ts.Seconds;
			}
		}

		/// <summary>
		/// Give public access to the Hour TimeSpan Class
		/// </summary>
		[Category("(C Experiment Timelapse)")]
		[Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public NumericUpDown NumTimeRepeatH
		{
			get{return numTimeRepeatH;}
			// Replacing this control changes what TimeRepeatInSeconds reads and writes, because
			// that property uses the field directly.
			set{numTimeRepeatH = value	;}
		}

		/// <summary>
		/// Give public access to the Minutes TimeSpan Class
		/// </summary>
		[Category("(C Experiment Timelapse)")]
		[Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public NumericUpDown NumTimeRepeatM
		{
			get{return numTimeRepeatM;}
			// Replacing this control changes what TimeRepeatInSeconds reads and writes, because
			// that property uses the field directly.
			set{numTimeRepeatM = value;}
		}

		/// <summary>
		/// Give public access to the Seconds TimeSpan Class
		/// </summary>
		[Category("(C Experiment Timelapse)")]
		[Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "24.05.2009")]
		[IsTested]
		public NumericUpDown NumTimeRepeatS
		{
			get{return numTimeRepeatS;	}
			// Replacing this control changes what TimeRepeatInSeconds reads and writes, because
			// that property uses the field directly.
			set{numTimeRepeatS = value;}
		}

		/// <summary>
		/// Give access to the Windows.Form NumericUpDown class
		/// </summary>
		[Category("(C Experiment Timelapse)")]
		[Description("Adjust the count of loops the scanning fields will run")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "10.03.2009")]
		[IsTested]
		public NumericUpDown NumCountLoops
		{
			get{return numCountLoops;	}
			set{numCountLoops = value	;}
		}



		#endregion Experiment Timelapse

		#region Page 2 - Experiment Autofocus
		/// <summary>
		/// Give public access to the auto - start after ours settings
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "27.05.2009")]
		[IsTested]
		public CheckBox ChkAutoStartAfterAF
		{
			get{return chkAutoStartAfterAF;	}
			set{chkAutoStartAfterAF= value;}
		}

		/// <summary>
		/// Give public access to the autofocus point density settings
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "02.03.2009")]
		[IsTested]
		public NumericUpDown NumAFPointDesity
		{
			get{return numAFPointDesity;	}
			set{numAFPointDesity= value;}
		}

		/// <summary>
		/// Give public access to the autofocus point count of slices to acquire settings
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("This is the count of scan slices to acquire to get the required image data stack")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "11.03.2009")]
		[IsTested]
		public NumericUpDown NumAFCountSlices
		{
			get{return numAFCountSlices	;}
			set{numAFCountSlices = value;}
		}


		/// <summary>
		/// Give public access to the auto focus visualization
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("Will show a colored focus map where the colors will change in respect to the measured or calculated z - position")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "27.05.2009")]
		[IsTested]
		public CheckBox ChkShowFocusMap
		{
			get{return chkShowFocusMap;	}
			set{chkShowFocusMap = value;}
		}

		/// <summary>
		/// Give public access to the auto focus scan range settings
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("This is the auto focus scan range in [µm]! The images acquired in this range will used to determine the autofocus")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "11.03.2009")]
		[IsTested]
		public NumericUpDown NumAFScanRange
		{
			get{return numAFScanRange;	}
			set{numAFScanRange = value	;}
		}

		/// <summary>
		/// Give public access to the auto focus scan button
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("This will switch to the autofocus mapping mode")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "11.03.2009")]
		[IsTested]
		public Button BtnEnableAF
		{
			get{return btnEnableAF	;}
			set{btnEnableAF = value ;}
		}

		/// <summary>
		/// Give public access to the Autofocus scan range settings
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("This is the auto focus offset in [µm]! TThe autofocus offset is the distance of the focus map relative to the measured autofocus position")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "27.07.2009")]
		[IsTested]
		public NumericUpDown NumAFOffset
		{
			get{return numAFOffset;}
			set{numAFOffset= value;}
		}


		/// <summary>
		/// Give public access to the autofocus dz offset settings
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("This will switch to the dz autofocus map offset mode on")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "27.05.2009")]
		[IsTested]
		public CheckBox ChkDZOffset
		{
			get{return chkDzOffset;}
			set{chkDzOffset = value;}
		}

		/// <summary>
		/// Give public access to the autofocus drift compensation interval count
		/// </summary>
		[Category("(C Experiment Autofocus)")]
		[Description("The repeat count when we measure the drift compensation")]
		[Browsable(true)]
		[Author("Jane Roe", Version = 1, Date = "27.05.2009")]
		[IsTested]
		public NumericUpDown NumDriftCompensationRepeatCount
		{
			// This property is exposed under this name but reads and writes
			// numDriftCompensationRepeatInterval.
			get{return numDriftCompensationRepeatInterval;}
			set{numDriftCompensationRepeatInterval = value;}
		}

		#endregion Experiment Autofocus



	} //end class
} //end namespace
