using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using EvvaTra;
using EvvaTra.Button;
using EvvaTra.ScanningTemplate;


using RenvaVel.Common;

namespace RenvaVel.MosaicApp3 {
	/// <summary>
	/// User control of the mosaic scan application.
	/// </summary>
    public partial class MosaicApplication3: System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Tab Tile -> Scanning Template, page 1************
        /// Settings of the embedded scanning template.
        /// Every change in these values will set the internal values of the scanning template. That will influence the X, Y, Z
        /// and liner scanning mode positions.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(B ScanningTemplate)")]
        [Description("The direct settings of the embedded Scanning Template Controls")]
        [Browsable(true)]
        public EvvaTra.ScanningTemplate.ScanningTemplate ScanningTemplate
        {
            // This returns the embedded template control itself, so a host that changes its
            // settings changes the live template, not a copy.
            get { return this.scanningTemplate; }
            // The setter only replaces the field reference. It does not add the new template to
            // the control's Controls collection or move any event handlers. The same holds for
            // every setter of an embedded control below.
            set { this.scanningTemplate = value; }
        }

        /// <summary>
        /// Tab Tile -> (C) Job List, page 1************
        /// This button will delete the jobs from the selected scan fields.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Category("(C JobList)")]
        [Description("Will delete the Jobs from the selected fields")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnDeleteJobsFromSelection
        {
            // This exposes the live button, so a host can attach its own Click handler or change
            // its look directly.
            get { return this.btnDeleteJobsFromSelection; }
            // After a replacement, the old button stays on the form with its handlers, and the new
            // one is not placed on the form.
            set { this.btnDeleteJobsFromSelection = value; }
        }

        /// <summary>
        /// Tab Tile -> (C) Job List, page 1
        /// Button to assign the selected (scan) job 
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Buttons to assign the selected scan job")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnAssignScanJob
        {
            get { return this.btnAssignScanJob; }
            set { this.btnAssignScanJob = value; }
        }

        /// <summary>
        /// Tab Tile -> (C) Job List, page 1
        /// Combobox to list the available JOB's
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Job List")]
        [Browsable(true)]
        public ComboBox ComboBoxAFJob
        {
            // This exposes the live job combo box. Items and selection changes made by the host
            // show up in the control at once.
            get { return this.comboBoxAFJob; }
            set { this.comboBoxAFJob = value; }
        }


        /// <summary>
        /// Tab Tile -> (C) JobList
        /// This is the list of the jobs made for this mosaic
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C JobList)")]
        [Description("The direct settings of the embedded Job List")]
        [Browsable(true)]
        public System.Windows.Forms.ListBox JobListBox
        {
            // This exposes the live job list box. The host fills and reads the job list through
            // this reference.
            get { return this.jobListBox; }
            set { this.jobListBox = value; }
        }
        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 1536 well plate template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnWellPlate1536
        {
            // The well plate and chamber preset buttons below are all exposed the same way, so the
            // host can hook a Click handler to load each preset template.
            get { return this.btnWellPlate1536; }
            set { this.btnWellPlate1536 = value; }
        }

        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 384 well plate template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnWellPlate384
        {
            get { return this.btnWellPlate384; }
            set { this.btnWellPlate384 = value; }
        }

        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 96 well plate template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnWellPlate96
        {
            get { return this.btnWellPlate96; }
            set { this.btnWellPlate96 = value; }
        }

        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 24 well plate template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnWellPlate24
        {
            get { return this.btnWellPlate24; }
            set { this.btnWellPlate24 = value; }
        }

        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 8 chamber LabTEK template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLabTEK8
        {
            get { return this.btnLabTEK8; }
            set { this.btnLabTEK8 = value; }
        }

        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 4 chamber LabTEK template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLabTEK4
        {
            get { return this.btnLabTEK4; }
            set { this.btnLabTEK4 = value; }
        }

        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 2 chamber LabTEK template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLabTEK2
        {
            get { return this.btnLabTEK2; }
            set { this.btnLabTEK2 = value; }
        }

        /// <summary>
        /// Tab Tile -> (D) Scanning Templates, page 1************
        /// Button for the pre - defined 1 chamber LabTEK template.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(D Pre - Defined Templates)")]
        [Description("The direct settings of the embedded Buttons for the pre - defined templates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLabTEK1
        {
            get { return this.btnLabTEK1; }
            set { this.btnLabTEK1 = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the value (in µm) of the distance of two following, horizontal scanned fields. 
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("Adjust the X distance (in µm) of the fields")]
        [Browsable(true)]
        public NumericUpDown NumDistanceFieldX
        {
            // The field spacing is in µm and is bounded by the spinner's own Minimum, Maximum and
            // DecimalPlaces; a value outside them throws when set.
            get { return this.numDistanceFieldX; }
            set { this.numDistanceFieldX = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the value (in µm) of the distance of two following, vertical scanned fields. 
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("Adjust the Y distance (in µm) of the fields")]
        [Browsable(true)]
        public NumericUpDown NumDistanceFieldY
        {
            // This is the vertical field spacing in µm, with the same range rules as the X
            // spacing.
            get { return this.numDistanceFieldY; }
            set { this.numDistanceFieldY = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the value (in µm) of the distance of two horizontal positioned wells to each other.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
        [Browsable(true)]
        public NumericUpDown NumDistanceWellX
        {
            // This is the horizontal well spacing in µm. The Description attribute above says Y,
            // but this property returns the X spinner.
            get { return this.numDistanceWellX; }
            set { this.numDistanceWellX = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the value (in µm) of the distance of two vertical positioned wells to each other.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("Adjust the Y distance (in µm) of the wells (or chamber)")]
        [Browsable(true)]
        public NumericUpDown NumDistanceWellY
        {
            // This is the vertical well spacing in µm.
            get { return this.numDistanceWellY; }
            set { this.numDistanceWellY = value; }
        }
        /// <summary>
        /// Tab Tile -> (C) Experiment Settings, page 2************
        /// Settings of the start position
        /// X start co-ordinate of the first scan field
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        public NumericUpDown NumStartPtX2
        {
            // This is the page 2 start X spinner. It is a separate control from the page 1
            // NumStartPtX, and no code here keeps the two in step.
            get { return this.numStartPtX2; }
            set { this.numStartPtX2 = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2************
        /// Settings of the start position
        /// Y start co-ordinate of the first scan field
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        public NumericUpDown NumStartPtY2
        {
            // This is the page 2 start Y spinner, separate from the page 1 NumStartPtY.
            get { return this.numStartPtY2; }
            set { this.numStartPtY2 = value; }
        }

        /// <summary>
        /// Tab Tile -> (C) Experiment Settings, page 1************
        /// Settings of the start position
        /// X start co-ordinate of the first scan field
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        public NumericUpDown NumStartPtX
        {
            // This is the page 1 start X spinner, separate from the page 2 NumStartPtX2.
            get { return this.numStartPtX; }
            set { this.numStartPtX = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1************
        /// Settings of the start position
        /// Y start co-ordinate of the first scan field
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
        [Browsable(true)]
        public NumericUpDown NumStartPtY
        {
            // This is the page 1 start Y spinner, separate from the page 2 NumStartPtY2.
            get { return this.numStartPtY; }
            set { this.numStartPtY = value; }
        }

        /// <summary>
        /// Tab Page -> Calibration Settings
        /// This is the button to move the scan stage to the adjusted start point of the calibration mosaic.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnMoveToMosaicImgStartPoint
        {
            // This returns the button that moves to the calibration start point. The Description
            // attribute above speaks of the end point, but the field is the start button.
            get { return this.btnMoveToMosaicImgStartPoint; }
            set { this.btnMoveToMosaicImgStartPoint = value; }
        }

        /// <summary>
        /// Tab Page -> Calibration Settings
        /// This is the button to learn the current x,y position of the scan stage as start point of the calibration mosaic.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This button will learn the start co-ordinates adjusted. The start co-ordinates of the mosaic is the x,y position of the first, left, upper scan field.")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLearnMosaicImgStartPoint
        {
            get { return this.btnLearnMosaicImgStartPoint; }
            set { this.btnLearnMosaicImgStartPoint = value; }
        }
        /// <summary>
        /// Tab Tile -> Calibration Settings*************
        /// This is the button to move the scan stage to the adjusted end point of the calibration mosaic.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnMoveToMosaicImgEndPoint
        {
            get { return this.btnMoveToMosaicImgEndPoint; }
            set { this.btnMoveToMosaicImgEndPoint = value; }
        }

        /// <summary>
        /// Tab Tile -> Calibration Settings*************
        /// This is the button to learn the current x,y position of the scan stage as end point of the calibration mosaic.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This button will learn the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLearnMosaicImgEndPoint
        {
            get { return this.btnLearnMosaicImgEndPoint; }
            set { this.btnLearnMosaicImgEndPoint = value; }
        }

        /// <summary>
        /// Tab Tile -> Calibration Settings*************
        /// This is the button to start the calibration scan of the mosaic.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This button will start the mosaic calibration scan to check the adjusted calibration settings")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnStartCalibration
        {
            get { return this.btnStartCalibration; }
            set { this.btnStartCalibration = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// This is the button to learn the current z - value of the scan stage for the scan fields of the selected well.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This button will learn the current z - value and will set it to all scan fields of the selected well")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLearnCurrentXYZ2
        {
            get { return this.btnLearnCurrentXYZ2; }
            set { this.btnLearnCurrentXYZ2 = value; }
        }
        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2************
        /// Setting of the scan field rotation value
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the angle the scan head has to rotate for an optimal match of the tile images of the mosaic (SP5 only)")]
        [Browsable(true)]
        public NumericUpDown NumScanImgRotation
        {
            // The rotation spinner is hidden unless IsSP5 is true, but it can still be read and
            // set through this property while hidden.
            get { return this.numScanImgRotation; }
            set { this.numScanImgRotation = value; }
        }
        /// <summary>
        /// Tab Page -> Experiment Settings, page 2
        /// Overlap (in µm) of two tile images in X direction
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the overlap of two tile images in X direction within the mosaic in µm")]
        [Browsable(true)]
        public NumericUpDown NumTileImgOverlapX
        {
            // The tile overlap is in µm, as stated by the Description attribute.
            get { return this.numTileImgOverlapX; }
            set { this.numTileImgOverlapX = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2
        /// Overlap (in µm) of two tile images in Y direction
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the overlap of two tile images in Y direction within the mosaic in µm")]
        [Browsable(true)]
        public NumericUpDown NumTileImgOverlapY
        {
            get { return this.numTileImgOverlapY; }
            set { this.numTileImgOverlapY = value; }
        }
        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the mosaicImageStartPoint.Xlocations in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the upper, left start point X - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!")]
        [Browsable(true)]
        public NumericUpDown NumMosaicImgStartX
        {
            // The calibration mosaic start and end spinners are exposed as separate controls. No
            // code here checks that the start lies above and to the left of the end.
            get { return this.numMosaicImgStartX; }
            set { this.numMosaicImgStartX = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the mosaicImageStartPoint.Y Location in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the upper, left start point Y - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!")]
        [Browsable(true)]
        public NumericUpDown NumMosaicImgStartY
        {
            get { return this.numMosaicImgStartY; }
            set { this.numMosaicImgStartY = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the mosaic image height in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the total height of the mosaic scan field defined")]
        [Browsable(true)]
        public NumericUpDown NumMosaicImgHeight
        {
            // The mosaic width, mosaic height and tile size are separate spinners. Nothing here
            // derives one from another.
            get { return this.numMosaicImgHeight; }
            set { this.numMosaicImgHeight = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the tile image height in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the height of one, single tile image used for the mosaic image")]
        [Browsable(true)]
        public NumericUpDown NumSingleImgHeight
        {
            get { return this.numSingleImgHeight; }
            set { this.numSingleImgHeight = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the tile image width in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the width of one, single tile image used for the mosaic image")]
        [Browsable(true)]
        public NumericUpDown NumSingleImgWidth
        {
            get { return this.numSingleImgWidth; }
            set { this.numSingleImgWidth = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the mosaic image width in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the total width of the mosaic scan field defined")]
        [Browsable(true)]
        public NumericUpDown NumMosaicImgWidth
        {
            get { return this.numMosaicImgWidth; }
            set { this.numMosaicImgWidth = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the mosaicImageImageEndPoint.X locations in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the right, lower end point X - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!")]
        [Browsable(true)]
        public NumericUpDown NumMosaicImgEndX
        {
            get { return this.numMosaicImgEndX; }
            set { this.numMosaicImgEndX = value; }
        }

        /// <summary>
        /// Tab Page -> Experiment Settings, page 2*************
        /// NumericUpDown to edit the mosaicImageImageEndPoint.Y locations in µm
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "29.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("This is the right, lower end point Y - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!")]
        [Browsable(true)]
        public NumericUpDown NumMosaicImgEndY
        {
            get { return this.numMosaicImgEndY; }
            set { this.numMosaicImgEndY = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2
        /// Indicates whether to flip the scan image on the vertical axe
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "30.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("Will flip the image onto the vertical axe [ --> ]")]
        [Browsable(true)]
        public CheckBox ChkFlipImage
        {
            // This exposes the live flip check box, so the host reads Checked from it directly.
            get { return this.chkFlipImage; }
            set { this.chkFlipImage = value; }
        }

        /// <summary>
        /// Indicates whether to show the rotation element, and others , the system has an SP5 type (scan head)
        /// </summary>
        [Author("Sam Porter", Version = 2, Date = "30.06.2009")]
        [IsTested]
        [Category("(C Calibration Settings)")]
        [Description("Flag to adapt the GUI in case the system is a SP5 system or not")]
        [Browsable(true)]
        public bool IsSP5
        {
            get { return this.isSP5; }
            set
            {
                // The flag is stored first, so a handler raised by the visibility changes below
                // already reads the new IsSP5 value.
                this.isSP5 = value;
                // The rotation label, the rotation spinner, mosImg3 and labelGrad are shown only
                // when the flag is true. The getter returns just the stored flag, not whether
                // these controls are visible.
                labelScanFieldRotation.Visible = value;
                numScanImgRotation.Visible = value;
                // mosImg3 is shown or hidden together with the rotation input, so it follows the
                // flag exactly as the other three controls do.
                mosImg3.Visible = value;
                labelGrad. Visible = value;
                // Refresh forces an immediate repaint, so the layout with the controls shown or
                // hidden appears at once instead of at the next paint.
                this.Refresh();
            }
        }
        /// <summary>
        /// Tab Page -> Experiment Settings, page 1
        /// This is the button to learn the distance of the current x,y position of the scan stage to the start point,
        /// used as distance of the wells.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("If you click this button an event will send to the parent that you like to learn the distance of this co-ordinate to the already thought start point")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLearnDistanceWellsXY
        {
            get { return this.btnLearnDistanceWellsXY; }
            set { this.btnLearnDistanceWellsXY = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 2
        /// This is the button to get the current xy position of the scan stage to the fields Start - Point in group box
        /// Experiment Settings.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLearnStartPtXY2
        {
            get { return this.btnLearnStartPtXY2; }
            set { this.btnLearnStartPtXY2 = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the button to get the current xy position of the scan stage to the fields XY Start - Point in group box
        /// Experiment Settings.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLearnStartPtXY
        {
            get { return this.btnLearnStartPtXY; }
            set { this.btnLearnStartPtXY = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the button to move the scan stage to the X/Y Start - Point in group box Experiment Settings.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnMoveToStartPtXY
        {
            get { return this.btnMoveToStartPtXY; }
            set { this.btnMoveToStartPtXY = value; }
        }
        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the button to move the scan stage to the selected scan field.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnMoveToFieldXY
        {
            get { return this.btnMoveToFieldXY; }
            set { this.btnMoveToFieldXY = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment Settings, page 1
        /// This is the button to move the scan stage to the selected well.
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [IsTested]
        [Category("(C Experiment Settings)")]
        [Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnMoveToWellXY
        {
            get { return this.btnMoveToWellXY; }
            set { this.btnMoveToWellXY = value; }
        }

        /// <summary>
        /// Tab Tile -> (C) Experiment TimeLapse, page 1************
        /// This is the time distance between two start points in seconds 
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Timelapse)")]
        [Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
        [Browsable(true)]
        public int TimeRepeatInSeconds
        {
            // The total is hours × 3600 + minutes × 60 + seconds, read straight from the three
            // spinners. For example, 1 h 30 min 15 s gives 3600 + 1800 + 15 = 5415. The decimal
            // sum is cast to int, so any fractional part a spinner allows is cut off, not rounded.
            get { return (int)(this.numTimeRepeatH.Value * (Decimal)3600 + this.numTimeRepeatM.Value * (decimal)60 + this.numTimeRepeatS.Value); }
            set
            {
                // The seconds are split through a TimeSpan so that the hours, minutes and seconds
                // can be written into their own spinners. For example, 5415 becomes 1 h, 30 min
                // and 15 s.
                double t1 = Convert.ToDouble(value);
                // TimeSpan.Hours only runs from 0 to 23; whole days go into TimeSpan.Days, which
                // is never read here. So 90061 s (1 day, 1 h, 1 min, 1 s) is stored as 1 h 1 min 1
                // s, and the getter then returns 3661. A negative value gives negative parts.
                TimeSpan t2 = TimeSpan.FromSeconds(t1);
                // NumericUpDown.Value throws ArgumentOutOfRangeException when a part lies outside
                // that spinner's Minimum or Maximum. A negative input, or a spinner limit below 23
                // or 59, makes this setter fail part way through.
                this.numTimeRepeatH.Value = (Decimal)(t2.Hours);
                // Each assignment raises that spinner's ValueChanged on its own. A handler that
                // reads TimeRepeatInSeconds during these three steps sees the new hours mixed with
                // the old minutes and seconds.
                this.numTimeRepeatM.Value = (Decimal)(t2.Minutes);
                // This is the last of the three parts written. Only after this line does the
                // getter return the value that was set, as long as it was under one day.
                this.numTimeRepeatS.Value = (Decimal)(t2.Seconds);
            }
        }

        /// <summary>
        /// Tab Tile -> Experiment TimeLapse, page 1************
        /// This is the time distance in hours between one scan loop and the next scan loop  
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Timelapse)")]
        [Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
        [Browsable(true)]
        public NumericUpDown NumTimeRepeatH
        {
            // The three time spinners are exposed directly as well. Setting them one by one has
            // the same effect as setting TimeRepeatInSeconds, without the one-day limit of the
            // TimeSpan split.
            get { return this.numTimeRepeatH; }
            set { this.numTimeRepeatH = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment TimeLapse, page 1************
        /// This is the time distance in minutes between one scan loop and the next scan loop  
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Timelapse)")]
        [Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
        [Browsable(true)]
        public NumericUpDown NumTimeRepeatM
        {
            get { return this.numTimeRepeatM; }
            set { this.numTimeRepeatM = value; }
        }

        /// <summary>
        /// Tab Tile -> Experiment TimeLapse, page 1************
        /// This is the time distance in seconds between one scan loop and the next scan loop  
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "24.05.2009")]
        [IsTested]
        [Category("(C Experiment Timelapse)")]
        [Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
        [Browsable(true)]
        public NumericUpDown NumTimeRepeatS
        {
            get { return this.numTimeRepeatS; }
            set { this.numTimeRepeatS = value; }
        }
        /// <summary>
        /// Tab Tile -> Experiment TimeLapse, page 1************
        /// This is the count of loops to repeat the scan field
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "10.03.2009")]
        [Description("Adjust the count of loops the scanning fields will run")]
        [IsTested]
        [Category("(C Experiment Timelapse)")]
        [Browsable(true)]
        public NumericUpDown NumCountLoops
        {
            // This is the loop count spinner. Its Value is a decimal, so the host has to convert
            // it to a count.
            get { return this.numCountLoops; }
            set { this.numCountLoops = value; }
        }

        /// <summary>
        /// Tab Tile -> AF Settings, page 2
        /// Autostarts the scan.
        /// Enabled/Disable the automatic start of the scan process after the AF has been finished
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "27.05.2009")]
        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("Will start the matrix scan automatically just it the autofocus map measurememnt finished")]
        [Browsable(true)]
        public CheckBox ChkAutoStartAfterAF
        {
            // This exposes the live check box that chooses whether the scan starts automatically
            // once the autofocus map is finished.
            get { return this.chkAutoStartAfterAF; }
            set { this.chkAutoStartAfterAF = value; }
        }

        /// <summary>
        /// Tab Tile -> AF Settings, page 1
        /// This is the point density have to be measured to calculate the focus map (2 = each second scan field))
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "02.03.2009")]
        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the point density have to be measured to calculate the focus map (2 = each second scan field)")]
        [Browsable(true)]
        public NumericUpDown NumAFPointDesity
        {
            // This is the autofocus point density. Per the Description attribute, a value of 2
            // means every second scan field is measured.
            get { return this.numAFPointDesity; }
            set { this.numAFPointDesity = value; }
        }

        /// <summary>
        /// Tab Tile -> AF Settings, page 1
        /// This is the count of scan slices to acquire for the image data stack
        /// </summary>
        [Author("Sam Porter", Version = 1, Date = "11.03.2009")]
        [IsTested]
        [Category("(C Experiment Autofocus)")]
        [Description("This is the count of scan slices to acquire to get the required image data stack")]
        [Browsable(true)]
        public NumericUpDown NumAFCountSlices
        {
            // This is the number of slices per autofocus stack, read from the spinner as a
            // decimal.
            get { return this.numAFCountSlices; }
            set { this.numAFCountSlices = value; }
        }
	}
}
