using System;
using System.IO;

using System.Windows.Forms;

using EvvaTra.Button;
using EvvaTra.ScanningTemplate;

using EvvaTra.Common;

using RenvaVel.Common;

using Button = EvvaTra.Button.Button;

namespace RenvaVel.MatrixApp1
{
  public partial class MatrixApplication1 : UserControl
  {
    #region Version and Properties

    #region Do's and Can Do's

    /// <summary>
    /// Will enable and will make it visible the autofocus properties within the Application Module
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.08.2009")]
    [System.ComponentModel.Category("(C Can Do's)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
    [RenvaVel.Common.IsTested]
    public bool CanDoAutofocus
    {
      get
      {
        // This and the other CanDo flags only store the value. Any enabling or showing of the
        // matching settings has to read the flag elsewhere.
        return canDoAutofocus;
      }
      set
      {
        canDoAutofocus = value;
      }
    }
      

    /// <summary>
    /// Will enable and will make it visible the autofocus properties within the Application Module
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.08.2009")]
    [System.ComponentModel.Category("(C Can Do's)")]
    [RenvaVel.Common.IsTested]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
    public bool CanDoDriftCompensation
    {
      get
      {
        return canDoDriftCompensation;
      }
      set
      {
        canDoDriftCompensation = value;
      }
    }

    /// <summary>
    /// Will enable and will make it visible the autofocus properties within the Application Module
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.08.2009")]
    [System.ComponentModel.Category("(C Can Do's)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
    [RenvaVel.Common.IsTested]
    public bool CanDoTracking 
    {
      get
      {
        return canDoTracking;
      }
      set
      {
        canDoTracking = value;
      }
    } 

    /// <summary>
    /// Will enable and will make it visible the autofocus properties within the Application Module
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.08.2009")]
    [System.ComponentModel.Category("(C Can Do's)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
    [RenvaVel.Common.IsTested]
    public bool CanDoPump
    {
      get
      {
        return canDoPump;
      }
      set
      {
        canDoPump = value;
      }
    }

    /// <summary>
    /// Will enable and will make it visible the autofocus properties within the Application Module
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.08.2009")]
    [System.ComponentModel.Category("(C Can Do's)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will enable and will make it visible the autofocus properties within the Application Module")]
    [RenvaVel.Common.IsTested]
    public bool CanDoCAM
    {
      get
      {
        return canDoCAM;
      }
      set
      {
        canDoCAM = value;
      }
    }

    /// <summary>
    /// Will enable to show the messageboxes
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="02.09.2009")]
    [System.ComponentModel.Category("(C Can Do's)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will enable to show the messageboxes")]
    [RenvaVel.Common.IsTested]
    public bool CanDoMsgBox
    {
      // This auto-property has no initial value, so message boxes stay off (false) until the host
      // sets it.
      get;
      set;
    }
    #endregion

    #region Is..., Show... and Disable...

    /// <summary>
    /// Will delete the Jobs from the selected fields
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="27.05.2009")]
    [System.ComponentModel.Category("(C JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will delete the Jobs from the selected fields")]
    [RenvaVel.Common.IsTested]
    public Button BtnDeleteJobsFromSelection
    {
      get
      {
        return btnDeleteJobsFromSelection;
      }
      set
      {
        btnDeleteJobsFromSelection = value;
      }
    }


    /// <summary>
    /// Will disable the GUI handling of the button enabbed / disabled status. Developer Only!
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="25.05.2009")]
    [System.ComponentModel.Category("(B Misc)")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
    [RenvaVel.Common.IsTested]
    public bool DisableButtonHandling
    {
      // This property is hidden from the designer grid by Browsable(false), so it can only be set
      // from code. It defaults to false.
      get;
      set;
    }

    #region ToolTips and Help
    /// <summary>
    /// The Help File Handler
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="07.08.2009")]
    [System.ComponentModel.Category("(Help)")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.Description("The Help File Handler")]
    [RenvaVel.Common.IsTested]
    public LanbeVan Help
    {
      // Assigning this directly does not change HelpFileName. The two can then refer to different
      // files until HelpFileName is set again.
      get { return help; }
      set { help = value; }
    }

    /// <summary>
    /// Where is the help file located
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="14.06.2009")]
    [System.ComponentModel.Category("(HelpFile)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Where is the help file located")]
    [RenvaVel.Common.IsTested]
    public string HelpFileName
    {
      get { return helpFileName; }

      set
      {
        // The name is stored before the handler is built, so the new LanbeVan is created with the
        // new name. Every assignment replaces the Help object, including one set earlier through
        // the Help property.
        helpFileName = value;
        help = new LanbeVan((Control)this, helpFileName);
      }
    }

    // The media path and the subfolder to be used for saving the data
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="13.06.2009")]
    [System.ComponentModel.Category("(MediaPath)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The location where to save the data")]
    [RenvaVel.Common.IsTested]
    public string MediaPath
    {
      // The path is stored as given, with no check that it exists or is a valid directory.
      get { return mediaPath; }
      set { mediaPath = value; }
    }

    /// <summary>
    /// The subfolder under the media path where the current experiment images will save
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="13.06.2009")]
    [System.ComponentModel.Category("(MediaPath)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The subfolder under the media path where the current experiment images will save")]
    [RenvaVel.Common.IsTested]
    public string CurrentExperimentFolder
    {
      get { return currentExperimentFolder; }
      // This is stored independently of MediaPath. Combining the two is left to the code that
      // saves the images.
      set { currentExperimentFolder = value; }
    }

    /// <summary>
    /// Handle the ToolTips of this control elements
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="14.06.2009")]
    [System.ComponentModel.Category("(ToolTips)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Handle the ToolTips of this control elements")]
    [RenvaVel.Common.IsTested]
    public ToolTip ToolTip
    {
      get
      {
        // This returns the ToolTip instance itself, so tips set through it apply to this panel's
        // controls directly.
        return toolTip;
      }
      set
      {
        toolTip = value;
      }
    }
    #endregion
  
    #endregion
       
    #endregion

    #region Scanning Template
    /// <summary>
    /// The direct settings of the embedded Scanning Template Controls
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date = "10.03.2009")]
    [System.ComponentModel.Category("(B ScanningTemplate)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Scanning Template Controls")]
    [RenvaVel.Common.IsTested]
    public ScanningTemplate ScanningTemplate
    {
      get
      {
        return scanningTemplate;
      }

      set
      {
        // Assigning here only changes the field. The template control already placed on the panel
        // stays in Controls until it is swapped there as well.
        scanningTemplate = value;
      }
    }

    #endregion

    #region Tabulator - Settings

    /// <summary>
    /// Will hide or show the single tab pages of the control
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(B TAB Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will hide or show the single tab pages of the control")]
    [RenvaVel.Common.IsTested]
    public bool HideTabPages
    {
      get 
      {
        // This has no backing field and reads straight through to tabsControl. The value lives
        // only in that control, which must exist before this property is read or written.
        return tabsControl.HideAllTabs;
      }

      set
      {
        // The flag is forwarded unchanged, so hiding or showing the pages is up to tabsControl.
        tabsControl.HideAllTabs = value;
      }
    }

    #endregion
    
    #region Time - Lapse Assay

    /// <summary>
    /// This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumTimeRepeatH
    {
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
    /// This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumTimeRepeatM
    {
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
    /// This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumTimeRepeatS
    {
      get
      {
        return numTimeRepeatS;
      }
      set
      {
        numTimeRepeatS = value;
      }
    }
    /// <summary>
    /// This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
    [RenvaVel.Common.IsTested]
    public int TimeRepeatInSeconds
    {
      // There is no backing field. The value is always derived from the three timelapse controls,
      // so the getter and setter need all three to be non-null.
      get
      {
        // Each control's Value is a decimal, so the sum is exact and the cast to int only drops
        // any fractional seconds. For example, 1 h, 2 min and 3 s give 3600 + 120 + 3 = 3723.
        return (int)( numTimeRepeatH.Value * 3600 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
      }

      set
      {
        // The total is split through a TimeSpan, so 3723 comes back as 1 h, 2 min and 3 s. Each
        // NumericUpDown throws if its part falls outside that control's Minimum..Maximum.
        double seconds = Convert.ToDouble ( value );
        TimeSpan time= TimeSpan.FromSeconds (seconds);

        // Only the Hours, Minutes and Seconds components are written, and each is set separately.
        // Value-changed handlers on these controls can therefore see a mix of old and new parts
        // between these assignments.
        numTimeRepeatH.Value = time.Hours;
        numTimeRepeatM.Value = time.Minutes;
        numTimeRepeatS.Value = time.Seconds;
      }
    }

    #endregion

    #region Autofocus Settings

    /// <summary>
    /// Will start the matrix scan automatically just it the autofocus map measurememnt finished
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="27.05.2009")]
    [System.ComponentModel.Category("(C Experiment Autofocus)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
    [RenvaVel.Common.IsTested]
    public CheckBox ChkAutoStartAfterAF
    {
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

    #region Loop Counter

    /// <summary>
    /// Adjust the count of loops the scanning fields will run
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Timelapse)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Adjust the count of loops the scanning fields will run")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumCountLoops
    {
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

    #region Matrix Configuration

    /// <summary>
    /// Adjust the X distance (in µm) of the fields
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Adjust the X distance (in µm) of the fields")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumDistanceFieldX
    {
      get
      {
        return numDistanceFieldX;
      }
      set
      {
        numDistanceFieldX = value;
        if (numDistanceFieldX.Value > 0 && -numDistanceFieldX.Value >= numDistanceFieldX.Minimum)
          numDistanceFieldX.Value = -numDistanceFieldX.Value;
      }
    }

    /// <summary>
    /// Adjust the Y distance (in µm) of the fields
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Adjust the Y distance (in µm) of the fields")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumDistanceFieldY
    {
      get
      {
        return numDistanceFieldY;
      }
      set
      {
        numDistanceFieldY = value;
      }
    }

    /// <summary>
    /// Adjust the Y distance (in µm) of the wells (or chamber)
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumDistanceWellX
    {
      get
      {
        return numDistanceWellX;
      }
      set
      {
        numDistanceWellX = value;
      }
    }

    /// <summary>
    /// Adjust the Y distance (in µm) of the wells (or chamber)
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumDistanceWellY
    {
      get
      {
        return numDistanceWellY;
      }
      set
      {
        numDistanceWellY = value;
      }
    }

    /// <summary>
    /// If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
    [RenvaVel.Common.IsTested]
    public Button BtnLearnDistanceFieldsXY
    {
      get
      {
        return btnLearnDistanceFieldsXY;
      }
      set
      {
        btnLearnDistanceFieldsXY = value;
      }
    }

    /// <summary>
    /// If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
    [RenvaVel.Common.IsTested]
    public Button BtnLearnDistanceWellsXY
    {
      get
      {
        return btnLearnDistanceWellsXY;
      }
      set
      {
        btnLearnDistanceWellsXY = value;
      }
    }

    /// <summary>
    /// (Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumStartPtX2
    {
      get
      {
        return numStartPtX2;
      }
      set
      {
        numStartPtX2 = value;
      }
    }

    /// <summary>
    /// Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumStartPtY2
    {
      get
      {
        return numStartPtY2;
      }
      set
      {
        numStartPtY2 = value;
      }
    }

    /// <summary>
    /// (Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumStartPtX
    {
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
    /// (Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumStartPtY
    {
      get
      {
        return numStartPtY;
      }
      set
      {
        numStartPtY = value;
      }
    }
    /// <summary>
    /// (Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
    [RenvaVel.Common.IsTested]
    public Button BtnLearnStartPtXY2
    {
      get
      {
        return btnLearnStartPtXY2;
      }
      set
      {
        btnLearnStartPtXY2 = value;
      }
    }

    /// <summary>
    /// (Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
    [RenvaVel.Common.IsTested]
    public Button BtnLearnStartPtXY
    {
      get
      {
        return btnLearnStartPtXY;
      }
      set
      {
        btnLearnStartPtXY = value;
      }
    }

    /// <summary>
    /// If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
    [RenvaVel.Common.IsTested]
    public Button BtnMoveToStartPtXY
    {
      get
      {
        return btnMoveToStartPtXY;
      }
      set
      {
        btnMoveToStartPtXY = value;
      }
    }
    /// <summary>
    /// If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
    [RenvaVel.Common.IsTested]
    public Button BtnMoveToFieldXY
    {
      get
      {
        return btnMoveToFieldXY;
      }
      set
      {
        btnMoveToFieldXY = value;
      }
    }
    /// <summary>
    /// If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(C Experiment Settings)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
    [RenvaVel.Common.IsTested]
    public Button BtnMoveToWellXY
    {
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

    #region Tracking

    /// <summary>
    /// The direct settings of the embedded Tracking Job List
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="06.08.2009")]
    [System.ComponentModel.Category("(C Tracking JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Tracking Job List")]
    [RenvaVel.Common.IsTested]
    public ComboBox ComboBoxTrackingJob
    {
      get
      {
        return comboBoxTrackingJob;
      }
      set
      {
        comboBoxTrackingJob = value;
      }
    }

    /// <summary>
    /// The size of the objects within the image to remove from the detection
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="06.08.2009")]
    [System.ComponentModel.Category("(C Tracking JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The size of the objects within the image to remove from the detection")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumTrackSmallObjects
    {
      get
      {
        return numTrackSmallObjects;
      }
      set
      {
        numTrackSmallObjects = value;
      }
    }

    /// <summary>
    /// The value for the adaptive threshold for the tracking object detection
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="06.08.2009")]
    [System.ComponentModel.Category("(C Tracking JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The value for the adaptive threshold for the tracking object detection")]
    [RenvaVel.Common.IsTested]
    public NumericUpDown NumTrackAdaptiveThreshold
    {
      get
      {
        return numTrackAdaptiveThreshold;
      }
      set
      {
        numTrackAdaptiveThreshold = value;
      }
    }

    /// <summary>
    /// Checkbox to enable the single object tracking
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="06.08.2009")]
    [System.ComponentModel.Category("(C Tracking JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Checkbox to enable the single object tracking")]
    [RenvaVel.Common.IsTested]
    public CheckBox ChkEnableTracking
    {
      get
      {
        return chkEnableTracking;
      }
      set
      {
        chkEnableTracking = value;
      }
    }

    /// <summary>
    /// Checkbox to enable to remove objects touching the image boundary
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="06.08.2009")]
    [System.ComponentModel.Category("(C Tracking JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Checkbox to enable to remove objects touching the image boundary")]
    [RenvaVel.Common.IsTested]
    public CheckBox ChkTrackRemoveBoundaryObjects
    {
      get
      {
        return chkTrackRemoveBoundaryObjects;
      }
      set
      {
        chkTrackRemoveBoundaryObjects = value;
      }
    }

    /// <summary>
    /// Checkbox to enable to remove small objects from the image detection
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="06.08.2009")]
    [System.ComponentModel.Category("(C Tracking JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Checkbox to enable to remove small objects from the image detection")]
    [RenvaVel.Common.IsTested]
    public CheckBox ChkTrackRemoveSmallObjects
    {
      get
      {
        return chkTrackRemoveSmallObjects;
      }
      set
      {
        chkTrackRemoveSmallObjects = value;
      }
    }
    #endregion

    #region Pre - Defined Templates

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnWellPlate1536
    {
      get
      {
        return btnWellPlate1536;
      }
      set
      {
        btnWellPlate1536 = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnWellPlate384
    {
      get
      {
        return btnWellPlate384;
      }
      set
      {
        btnWellPlate384 = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnWellPlate96
    {
      get
      {
        return btnWellPlate96;
      }
      set
      {
        btnWellPlate96 = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnWellPlate24
    {
      get
      {
        return btnWellPlate24;
      }
      set
      {
        btnWellPlate24 = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnLabTEK8
    {
      get
      {
        return btnLabTEK8;
      }
      set
      {
        btnLabTEK8 = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnLabTEK4
    {
      get
      {
        return btnLabTEK4;
      }
      set
      {
        btnLabTEK4 = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnLabTEK2
    {
      get
      {
        return btnLabTEK2;
      }
      set
      {
        btnLabTEK2 = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons for the pre - defined templates
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(D Pre - Defined Templates)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons for the pre - defined templates")]
    [RenvaVel.Common.IsTested]
    public Button BtnLabTEK1
    {
      get
      {
        return btnLabTEK1;
      }
      set
      {
        btnLabTEK1 = value;
      }
    }

    #endregion

    #region Job Handling

    /// <summary>
    /// The direct settings of the embedded Job List
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Job List")]
    [RenvaVel.Common.IsTested]
    public ListBox JobListBox
    {
      get
      {
        return jobListBox;
      }
      set
      {
        // Like the other control properties, this replaces only the field reference. Code that
        // uses the field afterwards works on the new list, while the form still shows the one held
        // in Controls.
        jobListBox = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Job List
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Job List")]
    [RenvaVel.Common.IsTested]
    public ComboBox ComboBoxAFJob
    {
      get
      {
        return comboBoxAFJob;
      }
      set
      {
        comboBoxAFJob = value;
      }
    }

    /// <summary>
    /// The direct settings of the embedded Buttons to assign the selected scan job
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="24.05.2009")]
    [System.ComponentModel.Category("(C JobList)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The direct settings of the embedded Buttons to assign the selected scan job")]
    [RenvaVel.Common.IsTested]
    public Button BtnAssignScanJob
    {
      get
      {
        return btnAssignScanJob;
      }
      set
      {
        btnAssignScanJob = value;
      }
    }
    #endregion

    #region "version number" and "description"

    /// <summary>
    /// Is showing the version of the current control
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date = "10.03.2009")]
    [System.ComponentModel.Category("(A Application Version)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Is showing the version of the current control")]
    [RenvaVel.Common.IsTested]
    public string VersionRenvaVel
    {
      get
      {
        // The string is rebuilt on every read from RenvaVel.Common.ControlVersion. There is no
        // setter, so the designer shows it as read-only.
        return string.Format("RenvaVel Version: {0} -- {1}",
                             RenvaVel.Common.ControlVersion.VersionAsNumber(),
                             RenvaVel.Common.ControlVersion.AssemblyDescription());
      }
    }

    /// <summary>
    /// Is showing the version of the current control
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date = "10.03.2009")]
    [System.ComponentModel.Category("(A Application Version)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("Is showing the version of the current control")]
    [RenvaVel.Common.IsTested]
    public string VersionEvvaTra
    {
      get
      {
        // The text comes from the ScanningTemplate library's ControlVersion, not this assembly's,
        // so it reports the version of the embedded library.
        return string.Format("EvvaTra Version: {0} -- {1}",
                             EvvaTra.Common.ControlVersion.VersionAsNumber(),
                             EvvaTra.Common.ControlVersion.AssemblyDescription());
      }
    }
    #endregion


    /// <summary>
    /// The container of this control
    /// </summary>
    [RenvaVel.Common.Author("John Doe", Version = 1, Date="10.03.2009")]
    [System.ComponentModel.Category("(Application Parent)")]
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Description("The container of this control")]
    [RenvaVel.Common.IsTested]
    public Control SetParent
    {
      get 
      { 
        // This wraps Control.Parent. Reading it gives null while the control is not placed in a
        // container.
        return this.Parent; 
      }
      set 
      { 
        // Setting Parent adds this control to the new container's Controls and removes it from the
        // old one. Assigning null detaches it.
        this.Parent = value;
      }
    }
  
  }
}
