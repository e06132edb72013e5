#region Using directives

using System;
using System.Windows.Forms;
using EvvaTra.ScanningTemplate;
using Button = EvvaTra.Button.Button;

#endregion 

namespace RenvaVel.MatrixApp2
{
    public partial class MatrixApplication2 : System.Windows.Forms.UserControl
    {

        #region Properties
        #region Disable / Enable GUI settings

        /// <summary>
        /// Will disable the GUI handling of the button enabbed / disabled status
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "25.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(B Misc)")]
        [System.ComponentModel.Description("Will disable the GUI handling of the button enabbed / disabled status. " +
            "Developer Only!")]
        public bool DisableButtonHandling { get; set; }
        #endregion

        #region Help Support links

        /// <summary>
        /// Where is the help file located
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "14.06.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(HelpFile)")]
        [System.ComponentModel.Description("Where is the help file located")]
        public string HelpFileName
        {
            // Returns the last name assigned; the help object built from it is held separately.
            get { return helpFileName; }
            set
            {
                helpFileName = value;
                // A new help object is built on every assignment, so it always points at the file
                // name just set; setting the name again replaces the earlier object.
                help = new RenvaVel.Common.LanbeVan(this, helpFileName);
            }
        }
        #endregion

        #region ToolTip 
        /// <summary>
        /// ToolTip
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "14.06.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(ToolTips)")]
        [System.ComponentModel.Description("Handle the ToolTips of this control elements")]

        public ToolTip ToolTip
        {
            // The tool tip is held as given; assigning a new one replaces the reference.
            get { return toolTip; }
            set { toolTip = value; }
        }

        #endregion 

        #region GUI settings 
        /// <summary>
        /// Will hide or show the single tab pages of the control
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(B TAB Settings)")]
        [System.ComponentModel.Description("Will hide or show the single tab pages of the control")]
        public bool HideTabPages
        {
            // Nothing is stored here; the flag is read from and written to the embedded tab
            // control directly, so it follows whatever that control holds.
            get { return tabsControl.HideAllTabs; }
            set { tabsControl.HideAllTabs = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Scanning Template Controls
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(B ScanningTemplate)")]
        [System.ComponentModel.Description("The direct settings of the embedded Scanning Template Controls")]
        public ScanningTemplate ScanningTemplate
        {
            // The getter and setter pass the embedded template instance through unchanged, so
            // callers edit the live object, not a copy.
            get { return this.scanningTemplate; }
            set { scanningTemplate = value; }
        }


        /// <summary>
        /// Checkbox to enable to remove objects touching the image boundary
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "06.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Tracking JobList)")]
        [System.ComponentModel.Description("Checkbox to enable to remove objects touching the image boundary")]
        public CheckBox ChkTrackRemoveBoundaryObjects
        {
            get { return chkTrackRemoveBoundaryObjects; }
            set { chkTrackRemoveBoundaryObjects = value; }
        }

        /// <summary>
        /// Checkbox to enable to remove small objects from the image detection
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "06.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Tracking JobList)")]
        [System.ComponentModel.Description("Checkbox to enable to remove small objects from the image detection")]
        public CheckBox ChkTrackRemoveSmallObjects
        {
            get { return chkTrackRemoveSmallObjects; }
            set { chkTrackRemoveSmallObjects = value; }
        }

        /// <summary>
        /// Checkbox to enable the single object tracking
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "06.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Tracking JobList)")]
        [System.ComponentModel.Description("Checkbox to enable the single object tracking")]
        public CheckBox ChkEnableTracking
        {
            get { return chkEnableTracking; }
            set { chkEnableTracking = value; }
        }
        /// <summary>
        /// The value for the adaptive threshold for the tracking object detection
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "06.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Tracking JobList)")]
        [System.ComponentModel.Description("The value for the adaptive threshold for the tracking object detection")]
        public NumericUpDown NumTrackAdaptiveThreshold
        {
            get { return numTrackAdaptiveThreshold; }
            set { numTrackAdaptiveThreshold = value; }
        }

        /// <summary>
        /// The size of the objects within the image to remove from the detection
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "06.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Tracking JobList)")]
        [System.ComponentModel.Description("The size of the objects within the image to remove from the detection")]
        public NumericUpDown NumTrackSmallObjects
        {
            get { return numTrackSmallObjects; }
            set { numTrackSmallObjects = value; }
        }


        /// <summary>
        /// The direct settings of the embedded Tracking Job List
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "06.08.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Tracking JobList)")]
        [System.ComponentModel.Description("The direct settings of the embedded Tracking Job List")]
        public ComboBox ComboBoxTrackingJob
        {
            get { return comboBoxTrackingJob; }
            set { comboBoxTrackingJob = value; }
        }
        /// <summary>
        /// Will delete the Jobs from the selected fields
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("Will delete the Jobs from the selected fields")]
        public Button BtnDeleteJobsFromSelection
        {
            get { return btnDeleteJobsFromSelection; }
            set { btnDeleteJobsFromSelection = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Buttons to assign the selected scan job
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons to assign the selected scan job")]
        public Button BtnAssignScanJob
        {
            get { return btnAssignScanJob; }
            set { btnAssignScanJob = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Job List
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("The direct settings of the embedded Job List")]
        public ComboBox ComboBoxAFJob
        {
            get { return comboBoxAFJob; }
            set { comboBoxAFJob = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Job List
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C JobList)")]
        [System.ComponentModel.Description("The direct settings of the embedded Job List")]
        public ListBox JobListBox
        {
            get { return jobListBox; }
            set { jobListBox = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnWellPlate1536
        {
            get { return btnWellPlate1536; }
            set { btnWellPlate1536 = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnWellPlate384
        {
            get { return btnWellPlate384; }
            set { btnWellPlate384 = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnWellPlate96
        {
            get { return btnWellPlate96; }
            set { btnWellPlate96 = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnWellPlate24
        {
            get { return btnWellPlate24; }
            set { btnWellPlate24 = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnLabTEK8
        {
            get { return btnLabTEK8; }
            set { btnLabTEK8 = value; }
        }
        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnLabTEK4
        {
            get { return btnLabTEK4; }
            set { btnLabTEK4 = value; }
        }
        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnLabTEK2
        {
            get { return btnLabTEK2; }
            set { btnLabTEK2 = value; }
        }

        /// <summary>
        /// The direct settings of the embedded Buttons for the pre - defined templates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(D Pre - Defined Templates)")]
        [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        public Button BtnLabTEK1
        {
            get { return btnLabTEK1; }
            set { btnLabTEK1 = value; }
        }

        /// <summary>
        /// Adjust the X distance (in µm) of the fields
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("Adjust the X distance (in µm) of the fields")]
        public NumericUpDown NumDistanceFieldX
        {
            get { return numDistanceFieldX; }
            set
            {
                // The new control is stored before its value is changed, so the sign flip below
                // acts on the control just passed in.
                numDistanceFieldX = value;
                if (numDistanceFieldX.Value > 0 && -numDistanceFieldX.Value >= numDistanceFieldX.Minimum)
                    numDistanceFieldX.Value = -numDistanceFieldX.Value;
            }
        }

        /// <summary>
        /// Adjust the Y distance (in µm) of the fields
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("Adjust the Y distance (in µm) of the fields")]
        public NumericUpDown NumDistanceFieldY
        {
            get { return numDistanceFieldY; }
            set { numDistanceFieldY = value; }
        }

        /// <summary>
        /// Adjust the Y distance (in µm) of the wells (or chamber)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
        public NumericUpDown NumDistanceWellX
        {
            get { return numDistanceWellX; }
            set { numDistanceWellX = value; }
        }

        /// <summary>
        /// Adjust the Y distance (in µm) of the wells (or chamber)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
        public NumericUpDown NumDistanceWellY
        {
            get { return numDistanceWellY; }
            set { numDistanceWellY = value; }
        }

        /// <summary>
        /// (Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
        public NumericUpDown NumStartPtX2
        {
            get { return numStartPtX2; }
            set { numStartPtX2 = value; }
        }

        /// <summary>
        /// (Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
        public NumericUpDown NumStartPtY2
        {
            get { return numStartPtY2; }
            set { numStartPtY2 = value; }
        }

        /// <summary>
        /// (Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
        public NumericUpDown NumStartPtX
        {
            get { return numStartPtX; }
            set { numStartPtX = value; }
        }

        /// <summary>
        /// (Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
        public NumericUpDown NumStartPtY
        {
            get { return numStartPtY; }
            set { numStartPtY = value; }
        }

        /// <summary>
        /// If you click this button an event will send to the parent that you 
        /// like to learn the distance of this co-ordinate
        /// to the already thought start point
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("If you click this button an event will send to the parent that you " +
            "like to learn the distance of this co-ordinate to the already thought start point")]
        public Button BtnLearnDistanceFieldsXY
        {
            get { return btnLearnDistanceFieldsXY; }
            set { btnLearnDistanceFieldsXY = value; }
        }

        /// <summary>
        /// If you click this button an event will send to the parent that you 
        /// like to learn the distance of this co-ordinate
        /// to the already thought start point
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("If you click this button an event will send to the parent that you " +
            "like to learn the distance of this co-ordinate to the already thought start point")]
        public Button BtnLearnDistanceWellsXY
        {
            get { return btnLearnDistanceWellsXY; }
            set { btnLearnDistanceWellsXY = value; }
        }

        /// <summary>
        /// (Page 2)If you click this button an event will send to the parent that you 
        /// like to learn the current xy start field position
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("(Page 2)If you click this button an event will send to the parent that you " +
            "like to learn the current xy start field position")]
        public Button BtnLearnStartPtXY2
        {
            get { return btnLearnStartPtXY2; }
            set { btnLearnStartPtXY2 = value; }
        }

        /// <summary>
        /// (Page 1)If you click this button an event will send to the parent that you 
        /// like to learn the current xy start field position
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("(Page 1)If you click this button an event will send to the parent that you " +
            "like to learn the current xy start field position")]
        public Button BtnLearnStartPtXY
        {
            get { return btnLearnStartPtXY; }
            set { btnLearnStartPtXY = value; }
        }

        /// <summary>
        /// If you click this button an event will send to the parent to 
        /// ask the LASAF to move to the selected co-ordinates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("If you click this button an event will send to the parent to " +
            "ask the LASAF to move to the selected co-ordinates")]
        public Button BtnMoveToStartPtXY
        {
            get { return btnMoveToStartPtXY; }
            set { btnMoveToStartPtXY = value; }
        }

        /// <summary>
        /// If you click this button an event will send to the parent to 
        /// ask the LASAF to move to the selected co-ordinates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("If you click this button an event will send to the parent to " +
            "ask the LASAF to move to the selected co-ordinates")]
        public Button BtnMoveToFieldXY
        {
            get { return btnMoveToFieldXY; }
            set { btnMoveToFieldXY = value; }
        }

        /// <summary>
        /// If you click this button an event will send to the parent to 
        /// ask the LASAF to move to the selected co-ordinates
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Settings)")]
        [System.ComponentModel.Description("If you click this button an event will send to the parent to " +
            "ask the LASAF to move to the selected co-ordinates")]
        public Button BtnMoveToWellXY
        {
            get { return btnMoveToWellXY; }
            set { btnMoveToWellXY = value; }
        }


        /// <summary>
        /// This is (in seconds) the total time distance 
        /// between one scan loop and the next scan loop:
        /// The time measurement will start with the first scan field)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Timelapse)")]
        [System.ComponentModel.Description("This is (in seconds) the total time distance " +
            "between one scan loop and the next scan loop: " +
            "The time measurement will start with the first scan field)")]
        public int TimeRepeatInSeconds
        {
            // The three spin boxes are the only store for this interval; no separate seconds field
            // is kept, so the getter always reflects their current values.
            get
            {
                // Each part is weighted by its unit and the sum is truncated to whole seconds,
                // e.g. 1 h, 2 min, 5 s gives 3600 + 120 + 5 = 3725.
                return (int)(numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
            }
            set
            {
                // The total is split back into hour, minute and second parts, so 3725 becomes 1, 2
                // and 5 in the three controls.
                double totalSecs = Convert.ToDouble(value);
                TimeSpan interval = TimeSpan.FromSeconds(totalSecs);

                // Only the Hours part of the TimeSpan is written here, which ranges from 0 to 23;
                // whole days are not carried into any control.
                numTimeRepeatH.Value = interval.Hours;
                numTimeRepeatM.Value = interval.Minutes;
                numTimeRepeatS.Value = interval.Seconds;
            }
        }

        /// <summary>
        /// This is the hours time value between 
        /// one scan loop and the next scan loop:
        /// The time measurement will start with the first scan field)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Timelapse)")]
        [System.ComponentModel.Description("This is the hours time value between " +
            "one scan loop and the next scan loop: " +
            "The time measurement will start with the first scan field)")]
        public NumericUpDown NumTimeRepeatH
        {
            get { return numTimeRepeatH; }
            set { numTimeRepeatH = value; }
        }

        /// <summary>
        /// This is the minutes time value between 
        /// one scan loop and the next scan loop:
        /// The time measurement will start with the first scan field)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Timelapse)")]
        [System.ComponentModel.Description("This is the minutes time value between " +
            "one scan loop and the next scan loop: " +
            "The time measurement will start with the first scan field)")]
        public NumericUpDown NumTimeRepeatM
        {
            get { return numTimeRepeatM; }
            set { numTimeRepeatM = value; }
        }

        /// <summary>
        /// This is the seconds time value between 
        /// one scan loop and the next scan loop:
        /// The time measurement will start with the first scan field)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Timelapse)")]
        [System.ComponentModel.Description("This is the seconds time value between " +
            "one scan loop and the next scan loop: " +
            "The time measurement will start with the first scan field)")]
        public NumericUpDown NumTimeRepeatS
        {
            get { return numTimeRepeatS; }
            set { numTimeRepeatS = value; }
        }

        /// <summary>
        /// Adjust the count of loops the scanning fields will run
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Timelapse)")]
        [System.ComponentModel.Description("Adjust the count of loops the scanning fields will run")]
        public NumericUpDown NumCountLoops
        {
            get { return numCountLoops; }
            set { numCountLoops = value; }
        }

        /// <summary>
        /// Will start the matrix scan automatically just it the 
        /// autofocus map measurememnt finished
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("Will start the matrix scan automatically just it the " +
            "autofocus map measurememnt finished")]
        public CheckBox ChkAutoStartAfterAF
        {
            get { return chkAutoStartAfterAF; }
            set { chkAutoStartAfterAF = value; }
        }

        /// <summary>
        /// This is the point density have to be measured to calculate 
        /// the focus map (2 = each second scan field)
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "02.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This is the point density have to be measured to calculate " +
            "the focus map (2 = each second scan field)")]
        public NumericUpDown NumAFPointDesity
        {
            get { return numAFPointDesity; }
            set { numAFPointDesity = value; }
        }

        /// <summary>
        /// This is the count of scan slices to acquire to get the required image data stack
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "11.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This is the count of scan slices to acquire to get the required image data stack")]
        public NumericUpDown NumAFCountSlices
        {
            get { return numAFCountSlices; }
            set { numAFCountSlices = value; }
        }

        /// <summary>
        /// Will show a colored focus map where the colors will change in respect to the
        /// measured or calculated z - position
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("Will show a colored focus map where the colors will change in respect to the " +
            "measured or calculated z - position")]
        public CheckBox ChkShowFocusMap
        {
            get { return chkShowFocusMap; }
            set { chkShowFocusMap = value; }
        }

        /// <summary>
        /// This is the auto focus scan range in [µm]!
        /// The images acquired in this range will used to determine
        /// the autofocus
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "11.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This is the auto focus scan range in [µm]! " +
            "The images acquired in this range will used to determine " +
            "the autofocus")]
        public NumericUpDown NumAFScanRange
        {
            get { return numAFScanRange; }
            set { numAFScanRange = value; }
        }


        /// <summary>
        /// This will switch to the autofocus mapping mode
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "11.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This will switch to the autofocus mapping mode")]
        public Button BtnEnableAF
        {
            get { return btnEnableAF; }
            set { btnEnableAF = value; }
        }

        /// <summary>
        /// This is the auto focus offset in [µm]! TThe autofocus offset is the distance
        /// of the focus map relative to the measured autofocus position
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "27.07.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This is the auto focus offset in [µm]! " +
            "TThe autofocus offset is the distance " +
            "of the focus map relative to the measured autofocus position")]
        public NumericUpDown NumAFOffset
        {
            get { return numAFOffset; }
            set { numAFOffset = value; }
        }

        /// <summary>
        /// This will switch to the dz autofocus map offset mode on
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This will switch to the dz autofocus map offset mode on")]
        public CheckBox ChkDZOffset
        {
            get { return chkDzOffset; }
            set { chkDzOffset = value; }
        }

        /// <summary>
        /// The repeat count when we measure the drift compensation
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("The repeat count when we measure the drift compensation")]
        public NumericUpDown NumDriftCompensationRepeatCount
        {
            // This property reads and writes the numDriftCompensationRepeatInterval field, so both
            // names refer to one control.
            get { return numDriftCompensationRepeatInterval; }
            set { numDriftCompensationRepeatInterval = value; }
        }

        /// <summary>
        /// This button will set the repeat count of drift measurements 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "27.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This button will set the repeat count of drift measurements")]
        public Button BtnSetDriftCompensationPoint
        {
            get { return btnSetDriftCompensationPoint; }
            set { btnSetDriftCompensationPoint = value; }
        }

        /// <summary>
        /// This will switch the drift compensation on and off
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "24.05.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Experiment Autofocus)")]
        [System.ComponentModel.Description("This will switch the drift compensation on and off")]
        public CheckBox EnableDriftCompensation
        {
            get { return chkEnableDriftCompensation; }
            set { chkEnableDriftCompensation = value; }
        }

        #endregion 

        /// <summary>
        /// TThe distance of the single scan fields (in pixel) in X direction
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [RenvaVel.Common.Author("Jan Example", Version = 1, Date = "10.03.2009")]
        [RenvaVel.Common.IsTested]
        [System.ComponentModel.Category("(C Visual Design)")]
        [System.ComponentModel.Description("TThe distance of the single scan fields (in pixel) in X direction")]
        public NumericUpDown NumFieldDistanceX
        {
            get { return numFieldDistanceX; }
            set { numFieldDistanceX = value; }
        }
        #endregion
    }
}
