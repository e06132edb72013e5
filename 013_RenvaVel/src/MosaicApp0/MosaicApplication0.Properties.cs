/*
 * Exposes the mosaic user control's embedded child controls and capability flags as public,
 * designer-visible properties, so that a host form or the Windows Forms property grid can read and
 * configure them directly. Most properties simply forward to a backing field. Setting one of the
 * control-typed properties only swaps the reference this class holds; it adds nothing to the
 * Controls collection and removes nothing from it. A few setters do more: assigning the help file
 * name builds a new help handler, the platform flag shows or hides the rotation controls and
 * repaints, and the repeat time splits a second count across hour, minute and second spinners. The
 * Designer attribute lets the Visual Studio designer treat this control as a container that
 * accepts dropped child controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using RenvaVel.Common;

namespace RenvaVel.MosaicApp0
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design",
        typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication0 : UserControl
    {
        #region Defines And Properties And Inits

        /// <summary>
        /// Reads and writes the inherited Parent property. Assigning a container re-hosts this
        /// control there, exactly as setting Parent would, and assigning null detaches it from its
        /// current container.
        /// </summary>
        [Browsable(true), Category("(Application Parent)"),
         Description("The container of this control"), Author("Alex Miller", Version = 1, Date = "10.03.2009"), IsTested]
        public Control SetParent
        {
            get { return this.Parent; }
            set { this.Parent = value; }
        }

        /// <summary>
        /// This and the other capability flags below are plain stored booleans. Each setter only
        /// records the value. It changes no control's visibility or enabled state, so anything that
        /// reacts to the flag does so wherever the field is later read.
        /// </summary>
        [Browsable(true), Category("(C Can Do's)"),
         Description("Will enable and will make it visible the autofocus properties within the Application Module"),
         Author("Alex Miller", Version = 1, Date = "24.08.2009"), IsTested]
        public bool CanDoDriftCompensation
        {
            get { return canDoDriftCompensation; }
            set { canDoDriftCompensation = value; }
        }

        [Browsable(true), Category("(C Can Do's)"),
         Description("Will enable and will make it visible the autofocus properties within the Application Module"),
         Author("Alex Miller", Version = 1, Date = "24.08.2009"), IsTested]
        public bool CanDoAutofocus
        {
            get { return canDoAutofocus; }
            set { canDoAutofocus = value; }
        }

        /// <summary>
        /// Kept separate from ChkFlipImage: this flag records whether flipping is offered at all,
        /// while the check box holds the user's choice.
        /// </summary>
        [Browsable(true), Category("(C Can Do's)"),
         Description("Will enable and will make it visible the flip image properties within the Application Module"),
         Author("Alex Miller", Version = 1, Date = "06.09.2009"), IsTested]
        public bool CanDoFlipImage
        {
            get { return canDoFlipImage; }
            set { canDoFlipImage = value; }
        }

        [Browsable(true), Category("(C Can Do's)"),
         Description("Will enable and will make it visible the autofocus properties within the Application Module"),
         Author("Alex Miller", Version = 1, Date = "24.08.2009"), IsTested]
        public bool CanDoTracking
        {
            get { return canDoTracking; }
            set { canDoTracking = value; }
        }

        /// <summary>
        /// Auto-implemented, so it stays false until a host or the designer sets it; no backing
        /// field of this class mirrors it.
        /// </summary>
        [Browsable(true), Category("(C Can Do's)"), Description("Will enable to show the messageboxes"),
         Author("Alex Miller", Version = 1, Date = "02.09.2009"), IsTested]
        public bool CanDoMsgBox { get; set; }

        [Browsable(true), Category("(C Can Do's)"),
         Description("Will enable and will make it visible the autofocus properties within the Application Module"),
         Author("Alex Miller", Version = 1, Date = "24.08.2009"), IsTested]
        public bool CanDoPump
        {
            get { return canDoPump; }
            set { canDoPump = value; }
        }

        [Browsable(true), Category("(C Can Do's)"),
         Description("Will enable and will make it visible the autofocus properties within the Application Module"),
         Author("Alex Miller", Version = 1, Date = "24.08.2009"), IsTested]
        public bool CanDoCAM
        {
            get { return canDoCAM; }
            set { canDoCAM = value; }
        }


        /// <summary>
        /// Hidden from the property grid because it is normally produced as a side effect of
        /// setting HelpFileName. Assigning a handler here directly does not update helpFileName, so
        /// after such an assignment the two can refer to different files.
        /// </summary>
        [Browsable(false), Category("(Help)"), Description("The Help File Handler"),
         Author("Alex Miller", Version = 1, Date = "07.08.2009"), IsTested]
        public RenvaVel.Common.LanbeVan Help
        {
            get { return help; }
            set { help = value; }
        }

        /// <summary>
        /// Stored exactly as given. No path joining, trimming or existence check happens here, and
        /// an empty or null value is kept as is.
        /// </summary>
        [Browsable(true), Category("(MediaPath)"),
         Description("The subfolder under the media path where the current experiment images will save"),
         Author("Alex Miller", Version = 1, Date = "13.06.2009"), IsTested]
        public string CurrentExperimentFolder
        {
            get { return currentExperimentFolder; }
            set { currentExperimentFolder = value; }
        }


        /// <summary>
        /// Like CurrentExperimentFolder, the value is stored unchanged; combining it with the
        /// experiment subfolder, if done, happens elsewhere.
        /// </summary>
        [Browsable(true), Category("(MediaPath)"), Description("The location where to save the data"),
         Author("Alex Miller", Version = 1, Date = "13.06.2009"), IsTested]
        public string MediaPath
        {
            get { return mediaPath; }
            set { mediaPath = value; }
        }


        /// <summary>
        /// Auto-implemented and hidden from the property grid, so it defaults to false and can only
        /// be switched on from code.
        /// </summary>
        [Browsable(false), Category("(B Misc)"),
         Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!"),
         Author("Alex Miller", Version = 1, Date = "25.05.2009"), IsTested]
        public bool DisableButtonHandling { get; set; }


        /// <summary>
        /// Unlike most properties here, the setter has a side effect on a second field.
        /// </summary>
        [Browsable(true), Category("(HelpFile)"), Description("Where is the help file located"),
         Author("Alex Miller", Version = 1, Date = "14.06.2009"), IsTested]
        public string HelpFileName
        {
            get { return helpFileName; }
            set
            {
                // The name is stored before the handler is built, so the getter and the new
                // handler agree on the same value.
                helpFileName = value;
                // Every assignment constructs a fresh handler from this control and the name, even
                // when the name is unchanged, and replaces whatever Help previously held. A null
                // or empty name is passed through unchecked.
                help = new RenvaVel.Common.LanbeVan(this, helpFileName);
            }
        }


        /// <summary>
        /// Holds the ToolTip component used for this control's elements. Replacing it does not move
        /// tips already registered on the old instance.
        /// </summary>
        [Browsable(true), Category("(ToolTips)"), Description("Handle the ToolTips of this control elements"),
         Author("Alex Miller", Version = 1, Date = "14.06.2009"), IsTested]
        public ToolTip ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }


        /// <summary>
        /// Has no backing field of its own: the value lives on the embedded tab control. The getter
        /// therefore reports whatever that control currently holds. tabsControl must already exist
        /// when this is read or set, otherwise the member access throws NullReferenceException.
        /// </summary>
        [Browsable(true), Category("(B TAB Settings)"),
         Description("Will hide or show the single tab pages of the control"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public bool HideTabPages
        {
            get { return tabsControl.HideAllTabs; }
            set { tabsControl.HideAllTabs = value; }
        }


        /// <summary>
        /// Gives the host direct access to the embedded scanning template, so the host can change
        /// its settings without wrappers in this class.
        /// </summary>
        [Browsable(true), Category("(B ScanningTemplate)"),
         Description("The direct settings of the embedded Scanning Template Controls"),
         Author("Alex Miller", Version = 1, Date = "10.03.2009"), IsTested]
        public EvvaTra.ScanningTemplate.ScanningTemplate ScanningTemplate
        {
            get { return scanningTemplate; }
            set { scanningTemplate = value; }
        }


        /// <summary>
        /// The job-list properties expose the buttons, combo box and list box themselves rather
        /// than their values, so a host can subscribe to their events or restyle them directly.
        /// </summary>
        [Browsable(true), Category("(C JobList)"),
         Description("Will delete the Jobs from the selected fields"),
         Author("Alex Miller", Version = 1, Date = "27.05.2009"), IsTested]
        public EvvaTra.Button.Button BtnDeleteJobsFromSelection
        {
            get { return btnDeleteJobsFromSelection; }
            set { btnDeleteJobsFromSelection = value; }
        }

        [Browsable(true), Category("(C JobList)"),
         Description("The direct settings of the embedded Buttons to assign the selected scan job"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public EvvaTra.Button.Button BtnAssignScanJob
        {
            get { return btnAssignScanJob; }
            set { btnAssignScanJob = value; }
        }


        /// <summary>
        /// Exposes the autofocus job selector. Its items and selection are read and written on the
        /// returned ComboBox itself.
        /// </summary>
        [Browsable(true), Category("(C JobList)"),
         Description("The direct settings of the embedded Job List"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public ComboBox ComboBoxAFJob
        {
            get { return comboBoxAFJob; }
            set { comboBoxAFJob = value; }
        }


        [Browsable(true), Category("(C JobList)"), Description("The direct settings of the embedded Job List"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public ListBox JobListBox
        {
            get { return jobListBox; }
            set { jobListBox = value; }
        }


        /// <summary>
        /// Button for one of the pre-defined templates, exposed so the host can wire or relabel it.
        /// </summary>
        [Browsable(true), Category("(D Pre - Defined Templates)"),
         Description("The direct settings of the embedded Buttons for the pre - defined templates"),
         Author("Alex Miller", Version = 1, Date = "10.03.2009"), IsTested]
        public EvvaTra.Button.Button BtnLabTEK1
        {
            get { return btnLabTEK1; }
            set { btnLabTEK1 = value; }
        }


        /// <summary>
        /// The field spacing spinners hold micrometre values. Read their Value property for the
        /// current distance; the Minimum and Maximum set on each spinner bound what a user can
        /// enter.
        /// </summary>
        [Browsable(true), Category("(C Experiment Settings)"),
         Description("Adjust the X distance (in µm) of the fields"), Author("Alex Miller", Version = 1, Date = "10.03.2009"),
         IsTested]
        public NumericUpDown NumDistanceFieldX
        {
            get { return numDistanceFieldX; }
            set { numDistanceFieldX = value; }
        }

        [Browsable(true), Category("(C Experiment Settings)"),
         Description("Adjust the Y distance (in µm) of the fields"), Author("Alex Miller", Version = 1, Date = "10.03.2009"),
         IsTested]
        public NumericUpDown NumDistanceFieldY
        {
            get { return numDistanceFieldY; }
            set { numDistanceFieldY = value; }
        }


        /// <summary>
        /// Start point spinners for the second page; NumStartPtX and NumStartPtY hold the
        /// equivalent pair for the first page, so the two pages keep independent start
        /// co-ordinates.
        /// </summary>
        [Browsable(true), Category("(C Experiment Settings)"),
         Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public NumericUpDown NumStartPtX2
        {
            get { return numStartPtX2; }
            set { numStartPtX2 = value; }
        }

        [Browsable(true), Category("(C Experiment Settings)"),
         Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public NumericUpDown NumStartPtY2
        {
            get { return numStartPtY2; }
            set { numStartPtY2 = value; }
        }


        /// <summary>
        /// First-page start point. The learn and move buttons further down act on these
        /// co-ordinates through their own handlers.
        /// </summary>
        [Browsable(true), Category("(C Experiment Settings)"),
         Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public NumericUpDown NumStartPtX
        {
            get { return numStartPtX; }
            set { numStartPtX = value; }
        }

        [Browsable(true), Category("(C Experiment Settings)"),
         Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate"),
         Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public NumericUpDown NumStartPtY
        {
            get { return numStartPtY; }
            set { numStartPtY = value; }
        }

        // All controls for the calibration Tab page
        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field."
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public EvvaTra.Button.Button BtnMoveToMosaicImgStartPoint
        {
            get { return btnMoveToMosaicImgStartPoint; }
            set { btnMoveToMosaicImgStartPoint = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This button will learn the start co-ordinates adjusted. The start co-ordinates of the mosaic is the x,y position of the first, left, upper scan field."
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public EvvaTra.Button.Button BtnLearnMosaicImgStartPoint
        {
            get { return btnLearnMosaicImgStartPoint; }
            set { btnLearnMosaicImgStartPoint = value; }
        }


        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field."
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public EvvaTra.Button.Button BtnMoveToMosaicImgEndPoint
        {
            get { return btnMoveToMosaicImgEndPoint; }
            set { btnMoveToMosaicImgEndPoint = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This button will learn the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field."
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public EvvaTra.Button.Button BtnLearnMosaicImgEndPoint
        {
            get { return btnLearnMosaicImgEndPoint; }
            set { btnLearnMosaicImgEndPoint = value; }
        }


        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This button will start the mosaic calibration scan to check the adjusted calibration settings"),
         Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public EvvaTra.Button.Button BtnStartCalibration
        {
            get { return btnStartCalibration; }
            set { btnStartCalibration = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This button will learn the current z - value and will set it to all scan fields of the selected well"
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public EvvaTra.Button.Button BtnLearnCurrentXYZ2
        {
            get { return btnLearnCurrentXYZ2; }
            set { btnLearnCurrentXYZ2 = value; }
        }


        /// <summary>
        /// Its visibility follows IsSP5, which shows or hides this spinner together with its
        /// labels.
        /// </summary>
        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This is the angle the scan head has to rotate for an optimal match of the tile images of the mosaic (SP5 only)"
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumScanImgRotation
        {
            get { return numScanImgRotation; }
            set { numScanImgRotation = value; }
        }

        /// <summary>
        /// Overlap spinners, in micrometres, for adjacent tiles in X and Y. Together with the
        /// single-tile width and height below, they describe how tiles line up in the mosaic.
        /// </summary>
        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This is the overlap of two tile images in X direction within the mosaic in µm"),
         Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumTileImgOverlapX
        {
            get { return numTileImgOverlapX; }
            set { numTileImgOverlapX = value; }
        }


        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This is the overlap of two tile images in Y direction within the mosaic in µm"),
         Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumTileImgOverlapY
        {
            get { return numTileImgOverlapY; }
            set { numTileImgOverlapY = value; }
        }

        /// <summary>
        /// Start and end co-ordinate spinners of the calibration mosaic: the start pair marks the
        /// first, upper-left field and the end pair marks the last, lower-right one.
        /// </summary>
        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This is the upper, left start point X - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!"
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumMosaicImgStartX
        {
            get { return numMosaicImgStartX; }
            set { numMosaicImgStartX = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This is the upper, left start point Y - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!"
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumMosaicImgStartY
        {
            get { return numMosaicImgStartY; }
            set { numMosaicImgStartY = value; }
        }

        /// <summary>
        /// Total mosaic height and width sit next to the single-tile dimensions. Each is stored on
        /// its own spinner, and nothing here derives one from the others.
        /// </summary>
        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This is the total height of the mosaic scan field defined"),
         Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumMosaicImgHeight
        {
            get { return numMosaicImgHeight; }
            set { numMosaicImgHeight = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This is the height of one, single tile image used for the mosaic image"),
         Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumSingleImgHeight
        {
            get { return numSingleImgHeight; }
            set { numSingleImgHeight = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This is the width of one, single tile image used for the mosaic image"),
         Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumSingleImgWidth
        {
            get { return numSingleImgWidth; }
            set { numSingleImgWidth = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description("This is the total width of the mosaic scan field defined"),
         Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumMosaicImgWidth
        {
            get { return numMosaicImgWidth; }
            set { numMosaicImgWidth = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This is the right, lower end point X - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!"
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumMosaicImgEndX
        {
            get { return numMosaicImgEndX; }
            set { numMosaicImgEndX = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description(
             "This is the right, lower end point Y - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!"
             ), Author("Alex Miller", Version = 1, Date = "29.06.2009"), IsTested]
        public NumericUpDown NumMosaicImgEndY
        {
            get { return numMosaicImgEndY; }
            set { numMosaicImgEndY = value; }
        }

        [Browsable(true), Category("(C Calibration Settings)"),
         Description("Will flip the image onto the vertical axe [ --> ]"),
         Author("Alex Miller", Version = 1, Date = "30.06.2009"), IsTested]
        public CheckBox ChkFlipImage
        {
            get { return chkFlipImage; }
            set { chkFlipImage = value; }
        }

        /// <summary>
        /// The getter returns the stored field, not the controls' Visible state, so any later
        /// direct change to those controls is not reflected here.
        /// </summary>
        [Browsable(true), Category("(C Calibration Settings)"),
         Description("Flag to adapt the GUI in case the system is a SP5 system or not"),
         Author("Alex Miller", Version = 2, Date = "30.06.2009"), IsTested]
        public bool IsSP5
        {
            get { return isSP5; }
            set
            {
                // The flag is stored first, then the same value is applied to the rotation label,
                // rotation spinner, picture and degree label. This keeps those four controls shown
                // or hidden as a group. All four must already exist.
                isSP5 = value;
                labelScanFieldRotation.Visible = value;
                numScanImgRotation.Visible = value;
                mosImg3.Visible = value;
                labelGrad.Visible = value;
                // Forces an immediate repaint so the layout change shows at once instead of
                // waiting for the next invalidation.
                this.Refresh();
            }
        }

        /// <summary>
        /// The learn and move buttons are exposed so that the host can attach the handlers that
        /// carry out the request when they are clicked.
        /// </summary>
        [Browsable(true), Category("(C Experiment Settings)"),
         Description(
             "(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position"
             ), Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public EvvaTra.Button.Button BtnLearnStartPtXY2
        {
            get { return btnLearnStartPtXY2; }
            set { btnLearnStartPtXY2 = value; }
        }


        [Browsable(true), Category("(C Experiment Settings)"),
         Description(
             "(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position"
             ), Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public EvvaTra.Button.Button BtnLearnStartPtXY
        {
            get { return btnLearnStartPtXY; }
            set { btnLearnStartPtXY = value; }
        }


        [Browsable(true), Category("(C Experiment Settings)"),
         Description(
             "If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"
             ), Author("Alex Miller", Version = 1, Date = "10.03.2009"), IsTested]
        public EvvaTra.Button.Button BtnMoveToStartPtXY
        {
            get { return btnMoveToStartPtXY; }
            set { btnMoveToStartPtXY = value; }
        }


        [Browsable(true), Category("(C Experiment Settings)"),
         Description(
             "If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates"
             ), Author("Alex Miller", Version = 1, Date = "10.03.2009"), IsTested]
        public EvvaTra.Button.Button BtnMoveToFieldXY
        {
            get { return btnMoveToFieldXY; }
            set { btnMoveToFieldXY = value; }
        }


        /// <summary>
        /// Presents the three timelapse spinners as a single total in seconds; the spinners
        /// themselves are the storage.
        /// </summary>
        [Browsable(true), Category("(C Experiment Timelapse)"),
         Description(
             "This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
             ), Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public int TimeRepeatInSeconds
        {
            get
            {
                // The decimal spinner values are weighted and summed before the cast to int, which
                // drops any fractional part. Example: 1 h, 30 min, 15 s gives 3600 + 1800 + 15 =
                // 5415.
                return ((int) ((numTimeRepeatH.Value*3600) + (numTimeRepeatM.Value*60) + numTimeRepeatS.Value));
            }
            set
            {
                // The count is split through a TimeSpan. For 5415 this yields Hours 1, Minutes 30
                // and Seconds 15, which round-trips through the getter.
                double tmpSecs = Convert.ToDouble(value);
                // TimeSpan.Hours holds only the hour part within a day, so whole days are dropped.
                // For example, 90000 seconds is 1 day and 1 hour, so the spinners receive 1, 0 and
                // 0, and reading back gives 3600.
                TimeSpan mTime = TimeSpan.FromSeconds(tmpSecs);
                // Each component must lie within that spinner's Minimum and Maximum, or
                // NumericUpDown throws ArgumentOutOfRangeException. A negative count produces
                // negative components.
                numTimeRepeatH.Value = mTime.Hours;
                numTimeRepeatM.Value = mTime.Minutes;
                numTimeRepeatS.Value = mTime.Seconds;
            }
        }


        /// <summary>
        /// The hour, minute and second spinners are what TimeRepeatInSeconds reads and writes.
        /// Replacing one through these setters changes which control supplies that part of the
        /// total.
        /// </summary>
        [Browsable(true), Category("(C Experiment Timelapse)"),
         Description(
             "This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
             ), Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public NumericUpDown NumTimeRepeatH
        {
            get { return numTimeRepeatH; }
            set { numTimeRepeatH = value; }
        }


        [Browsable(true), Category("(C Experiment Timelapse)"),
         Description(
             "This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
             ), Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public NumericUpDown NumTimeRepeatM
        {
            get { return numTimeRepeatM; }
            set { numTimeRepeatM = value; }
        }


        [Browsable(true), Category("(C Experiment Timelapse)"),
         Description(
             "This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)"
             ), Author("Alex Miller", Version = 1, Date = "24.05.2009"), IsTested]
        public NumericUpDown NumTimeRepeatS
        {
            get { return numTimeRepeatS; }
            set { numTimeRepeatS = value; }
        }


        /// <summary>
        /// Loop count spinner. Its Value is the number of passes over the scan fields, bounded by
        /// the spinner's own limits.
        /// </summary>
        [Browsable(true), Category("(C Experiment Timelapse)"),
         Description("Adjust the count of loops the scanning fields will run"),
         Author("Alex Miller", Version = 1, Date = "10.03.2009"), IsTested]
        public NumericUpDown NumCountLoops
        {
            get { return numCountLoops; }
            set { numCountLoops = value; }
        }


        /// <summary>
        /// Check box whose checked state decides whether the matrix scan follows the autofocus map
        /// automatically. Only the control is exposed; no flag here mirrors its state.
        /// </summary>
        [Browsable(true), Category("(C Experiment Autofocus)"),
         Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished"),
         Author("Alex Miller", Version = 1, Date = "27.05.2009"), IsTested]
        public CheckBox ChkAutoStartAfterAF
        {
            get { return chkAutoStartAfterAF; }
            set { chkAutoStartAfterAF = value; }
        }

        #endregion
    }
}
