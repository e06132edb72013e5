/*
 * Publishes the mosaic control's settings and its embedded child controls to a property grid and
 * to host code, each tagged with a Category so related items group together. Most members just get
 * or set a backing field, so a host works on the child control object itself. A few carry logic.
 * TimeRepeatInSeconds converts between one second count and three NumericUpDown boxes, IsSP5
 * toggles the rotation controls, HelpFileName builds a new help handler, and HideTabPages forwards
 * to tabsControl. Order matters for help: assigning HelpFileName after Help discards the handler
 * given to Help.
 */
#region using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;



using RenvaVel.Common;

#endregion

namespace RenvaVel.MosaicApp2
{
    /// <summary>
	/// Mosaic Application Module
    /// </summary>
    public partial class MosaicApplication2 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Most properties below hand out the child controls themselves, so a host can change their
        /// settings directly. Their setters only swap the field reference. Nothing here adds the
        /// new control to this control's Controls or removes the old one.
        /// </summary>
        [IsTested]
		[Description("Is showing the version of the current control")]
		[Category("(A Application Version)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
        public string VersionRenvaVel
        {
            // The {0} slot takes VersionAsNumber and {1} takes AssemblyDescription, joined by " --
            // " after the "RenvaVel Version: " prefix.
            get
            {
                // Built on every read from the common library's version data. With no setter, the
                // property grid shows it read-only.
                return String.Format("RenvaVel Version: {0} -- {1}", RenvaVel.Common.ControlVersion.VersionAsNumber(), RenvaVel.Common.ControlVersion.AssemblyDescription());
            }
        }

		/// <summary>
		/// Sharing the "(A Application Version)" category with VersionRenvaVel puts both version
		/// strings side by side in the grid, so the two libraries' versions can be compared at a
		/// glance.
		/// </summary>
		[IsTested]
		[Description("Is showing the version of the current control")]
		[Category("(A Application Version)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
        public string VersionEvvaTra
        {
            get
            {
                // Same as VersionRenvaVel, but reads EvvaTra.Common.ControlVersion
                // instead.
                return String.Format("EvvaTra Version: {0} -- {1}", EvvaTra.Common.ControlVersion.VersionAsNumber(), EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }

		/// <summary>
		/// Reads return null while the control sits in no container. The value is the same object
		/// the Parent property holds, so a change made through either name shows in the other.
		/// </summary>
		[IsTested]
		[Description("The container of this control")]
		[Category("(Application Parent)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
        public Control SetParent
        {
            // A thin wrapper over Parent. Setting it moves the control into the new container's
            // Controls and out of the old one, and null detaches it.
            get { return this.Parent; }
            set { this.Parent = value; }
        }

        /// <summary>
        /// The initializer runs when the control is constructed, before any value a designer or
        /// host assigns, and that later value replaces it.
        /// </summary>
        private bool canDoAutofocus = true;
		[IsTested]
		[Description("Will enable and will make it visible the autofocus properties within the Application Module")]
		[Category("(C Can Do's)")]
		[Author("Alex Sample", Version = 1, Date = "24.08.2009")]
        [Browsable(true)]
        public bool CanDoAutofocus
        {
            // The CanDo flags are plain fields. Unlike IsSP5, setting one changes no control here.
            // Autofocus, drift compensation, tracking and pump start true, while CAM, flip image
            // and message boxes start false.
            get { return canDoAutofocus; }
            set { canDoAutofocus = value; }
        }

        /// <summary>
        /// Like the autofocus flag, this field and the tracking and pump fields each back one
        /// property with no side effect, so the four flags can be set in any order.
        /// </summary>
        private bool canDoDriftCompensation = true;
		[IsTested]
		[Description("Will enable and will make it visible the autofocus properties within the Application Module")]
		[Category("(C Can Do's)")]
		[Author("Alex Sample", Version = 1, Date = "24.08.2009")]
        [Browsable(true)]
        public bool CanDoDriftCompensation
        {
            get { return canDoDriftCompensation; }
            set { canDoDriftCompensation = value; }
        }

        private bool canDoTracking = true;
		[IsTested]
		[Description("Will enable and will make it visible the autofocus properties within the Application Module")]
		[Category("(C Can Do's)")]
		[Author("Alex Sample", Version = 1, Date = "24.08.2009")]
        [Browsable(true)]
        public bool CanDoTracking
        {
            get { return canDoTracking; }
            set { canDoTracking = value; }
        }

		private bool canDoPump = true;
		[IsTested]
		[Description("Will enable and will make it visible the autofocus properties within the Application Module")]
		[Category("(C Can Do's)")]
		[Author("Alex Sample", Version = 1, Date = "24.08.2009")]
        [Browsable(true)]
        public bool CanDoPump
        {
            get { return canDoPump; }
            set { canDoPump = value; }
        }

		/// <summary>
		/// There is no initializer, so this starts false, like CanDoMsgBox.
		/// </summary>
		private bool canDoCAM;
		/// <summary>
		/// As with the other CanDo accessors, get and set go straight to the field with no event or
		/// refresh, so the control's look stays the same when it is set.
		/// </summary>
		[IsTested]
		[Description("Will enable and will make it visible the autofocus properties within the Application Module")]
		[Category("(C Can Do's)")]
		[Author("Alex Sample", Version = 1, Date = "24.08.2009")]
        [Browsable(true)]
        public bool CanDoCAM
        {
            get { return canDoCAM; }
            set { canDoCAM = value; }
        }

		/// <summary>
		/// The explicit false matches the type default, so canDoFlipImage and canDoCAM start alike.
		/// Setting CanDoFlipImage leaves ChkFlipImage's checked state and visibility as they are.
		/// </summary>
		private bool canDoFlipImage = false;
		[IsTested]
		[Description("Will enable and will make it visible the flip image properties within the Application Module")]
		[Category("(C Can Do's)")]
		[Author("Alex Sample", Version = 1, Date = "06.09.2009")]
        [Browsable(true)]
        public bool CanDoFlipImage
        {
            get { return canDoFlipImage; }
            set { canDoFlipImage = value; }
        }


		[IsTested]
		[Description("Will enable to show the messageboxes")]
		[Category("(C Can Do's)")]
		[Author("Alex Sample", Version = 1, Date = "02.09.2009")]
        [Browsable(true)]
        public bool CanDoMsgBox
        {
            // An auto-property that starts false, so message boxes stay off until a host sets it.
            get;
            set;
        }

		[IsTested]
		[Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
		[Category("(B Misc)")]
		[Author("Alex Sample", Version = 1, Date = "25.05.2009")]
        [Browsable(false)]
        public bool DisableButtonHandling
        {
            // Starts false and is hidden from the property grid, so it can only be set from code.
            get;
            set;
        }

		/// <summary>
		/// Returns whatever handler was stored last, either by this setter or by HelpFileName. A
		/// handler assigned here lasts only until HelpFileName is next set, because that setter
		/// overwrites the field. Browsable(false) keeps the handler object out of the grid.
		/// </summary>
		[IsTested]
		[Description("The Help File Handler")]
		[Category("(Help)")]
		[Author("Alex Sample", Version = 1, Date = "07.08.2009")]
        [Browsable(false)]
        public RenvaVel.Common.LanbeVan Help
        {
            get { return help; }
            set { help = value; }
        }

		/// <summary>
		/// The default ends in a backslash, but a value set through MediaPath keeps exactly the
		/// ending it is given, so a path stored without a trailing backslash stays without one.
		/// </summary>
		private String mediaPath = "C:\\Pictures\\";
		[IsTested]
		[Description("The location where to save the data")]
		[Category("(MediaPath)")]
		[Author("Alex Sample", Version = 1, Date = "13.06.2009")]
        [Browsable(true)]
        public string MediaPath
        {
            // Returns the stored string as it is, so a null assigned earlier comes back as null.
            get { return mediaPath; }
            // Neither this setter nor CurrentExperimentFolder checks, normalises or creates the
            // folder. The string is stored as given.
            set { mediaPath = value; }
        }

		/// <summary>
		/// Starts as an empty string rather than null, so reading CurrentExperimentFolder before
		/// any assignment gives "".
		/// </summary>
		private String currentExperimentFolder = "";
		[IsTested]
		[Description("The subfolder under the media path where the current experiment images will save")]
		[Category("(MediaPath)")]
		[Author("Alex Sample", Version = 1, Date = "13.06.2009")]
        [Browsable(true)]
        public string CurrentExperimentFolder
        {
            get { return currentExperimentFolder; }
            set { currentExperimentFolder = value; }
        }

        /// <summary>
        /// A bare file name with no folder part. The setter passes whatever string this holds to
        /// LanbeVan without adding a path.
        /// </summary>
        private String helpFileName = "MosaicApplication2.chm";
		[IsTested]
		[Description("Where is the help file located")]
		[Category("(HelpFile)")]
		[Author("Alex Sample", Version = 1, Date = "14.06.2009")]
        [Browsable(true)]
        public string HelpFileName
        {
            get { return helpFileName; }
            set {
                // The name is stored before the handler is built, so the new LanbeVan gets the new
                // name. Every assignment replaces any handler set through Help with a fresh one.
                // The field default alone creates no handler.
                helpFileName = value; this.help = new RenvaVel.Common.LanbeVan(this, helpFileName); }
        }

		/// <summary>
		/// Hands out the ToolTip object itself. Replacing it changes only the field: tips already
		/// registered on the old ToolTip stay with that object, and the new one brings only what it
		/// already holds.
		/// </summary>
		[IsTested]
		[Description("Handle the ToolTips of this control elements")]
		[Category("(ToolTips)")]
		[Author("Alex Sample", Version = 1, Date = "14.06.2009")]
        [Browsable(true)]
        public ToolTip ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; }
        }

		/// <summary>
		/// Both accessors dereference tabsControl, so they throw NullReferenceException whenever
		/// that field is null, including when the grid reads the property at such a time.
		/// </summary>
		[IsTested]
		[Description("Will hide or show the single tab pages of the control")]
		[Category("(B TAB Settings)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
        public bool HideTabPages {
            get {
                // There is no backing field. The state lives in tabsControl, so this reads and
                // writes whatever tabsControl holds.
                return tabsControl.HideAllTabs;
            }
            set {
                tabsControl.HideAllTabs = value;
            }
        }

		/// <summary>
		/// After null is assigned, reads return null until another template object is stored.
		/// </summary>
		[IsTested]
		[Description("The direct settings of the embedded Scanning Template Controls")]
		[Category("(B ScanningTemplate)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
		public EvvaTra.ScanningTemplate.ScanningTemplate ScanningTemplate {
			get {
				return scanningTemplate;
			}
			set {
				// Only the reference is stored here, so the grid edits the template object that
				// the host hands in.
				scanningTemplate = value;
			}
		}

        /// <summary>
        /// Every button, combo box, list box and NumericUpDown property from here on follows one
        /// pattern. The getter returns the child control object, so a host edits its settings in
        /// place, and the setter only swaps the field. Event handlers attached to the old object
        /// stay on it and are not moved to the new one.
        /// </summary>
        [IsTested]
        [Description("Will delete the Jobs from the selected fields")]
        [Category("(C JobList)")]
        [Author("Alex Sample", Version = 1, Date = "27.05.2009")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnDeleteJobsFromSelection {
            get {
                return btnDeleteJobsFromSelection;
            }
            set {
                btnDeleteJobsFromSelection = value;
            }
        }

		/// <summary>
		/// BtnAssignScanJob and BtnDeleteJobsFromSelection share the "(C JobList)" category with
		/// the job list and the combo box, so the grid shows the list and its buttons together.
		/// </summary>
		[IsTested]
		[Description("The direct settings of the embedded Buttons to assign the selected scan job")]
		[Category("(C JobList)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnAssignScanJob {
			get {
				return btnAssignScanJob;
			}
			set {
				btnAssignScanJob = value;
			}
		}

		/// <summary>
		/// Items added through the returned ComboBox go straight into that control, and its
		/// SelectedIndexChanged and similar events fire on it, not on this control.
		/// </summary>
		[IsTested]
		[Description("The direct settings of the embedded Job List")]
		[Category("(C JobList)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public ComboBox ComboBoxAFJob {
			get {
				return comboBoxAFJob;
			}
			set {
				comboBoxAFJob = value;
			}
		}

		/// <summary>
		/// The same holds for the ListBox: its Items and selection live in jobListBox, and this
		/// getter returns that live object.
		/// </summary>
		[IsTested]
		[Description("The direct settings of the embedded Job List")]
		[Category("(C JobList)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public ListBox JobListBox {
			get {
				return jobListBox;
			}
			set {
				jobListBox = value;
			}
		}

		/// <summary>
		/// BtnLabTEK1 is the only button exposed in the "(D Pre - Defined Templates)" category.
		/// </summary>
		[IsTested]
		[Description("The direct settings of the embedded Buttons for the pre - defined templates")]
		[Category("(D Pre - Defined Templates)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnLabTEK1 {
			get {
				return btnLabTEK1;
			}
			set {
				btnLabTEK1 = value;
			}
		}

		/// <summary>
		/// NumericUpDown.Value is a decimal bounded by the box's Minimum and Maximum. Assigning a
		/// value outside them throws ArgumentOutOfRangeException, so a host setting distances
		/// through this object must stay within the limits the box has.
		/// </summary>
		[IsTested]
		[Description("Adjust the X distance (in µm) of the fields")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
		public NumericUpDown NumDistanceFieldX {
			get {
				return numDistanceFieldX;
			}
			set {
				numDistanceFieldX = value;
			}
		}

		/// <summary>
		/// The X and Y distances are separate boxes, so changing one leaves the other as it is.
		/// </summary>
		[IsTested]
		[Description("Adjust the Y distance (in µm) of the fields")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
		public NumericUpDown NumDistanceFieldY {
			get {
				return numDistanceFieldY;
			}
			set {
				numDistanceFieldY = value;
			}
		}

		/// <summary>
		/// The page 2 start boxes have their own fields. NumStartPtX2 and NumStartPtX can therefore
		/// hold different values, and writing one never updates the other.
		/// </summary>
		[IsTested]
		[Description("(Page 2)Adjust the X position (in µm) of the upper, left start co-ordinate")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public NumericUpDown NumStartPtX2 {
			get {
				return numStartPtX2;
			}
			set {
				numStartPtX2 = value;
			}
		}

		[IsTested]
		[Description("Page 2)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public NumericUpDown NumStartPtY2 {
			get {
				return numStartPtY2;
			}
			set {
				numStartPtY2 = value;
			}
		}

		[IsTested]
		[Description("(Page 1)Adjust the X position (in µm) of the upper, left start co-ordinate")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public NumericUpDown NumStartPtX {
			get {
				return numStartPtX;
			}
			set {
				numStartPtX = value;
			}
		}

		[IsTested]
		[Description("(Page 1)Adjust the Y position (in µm) of the upper, left start co-ordinate")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public NumericUpDown NumStartPtY {
			get {
				return numStartPtY;
			}
			set {
				numStartPtY = value;
			}
		}

		/// <summary>
		/// Each page has its own learn button field, so BtnLearnStartPtXY2 and BtnLearnStartPtXY
		/// are distinct objects that can be replaced independently.
		/// </summary>
		[IsTested]
		[Description("(Page 2)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnLearnStartPtXY2 {
			get {
				return btnLearnStartPtXY2;
			}
			set {
				btnLearnStartPtXY2 = value;
			}
		}


		[IsTested]
		[Description("(Page 1)If you click this button an event will send to the parent that you like to learn the current xy start field position")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnLearnStartPtXY {
			get {
				return btnLearnStartPtXY;
			}
			set {
				btnLearnStartPtXY = value;
			}
		}

		/// <summary>
		/// BtnMoveToStartPtXY and BtnMoveToFieldXY carry the same Description text but back two
		/// separate fields, so replacing one leaves the other button in place.
		/// </summary>
		[IsTested]
		[Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnMoveToStartPtXY {
			get {
				return btnMoveToStartPtXY;
			}
			set {
				btnMoveToStartPtXY = value;
			}
		}

		[IsTested]
		[Description("If you click this button an event will send to the parent to ask the LASAF to move to the selected co-ordinates")]
		[Category("(C Experiment Settings)")]
		[Author("Alex Sample", Version = 1, Date = "10.03.2009")]
        [Browsable(true)]
        public EvvaTra.Button.Button BtnMoveToFieldXY {
			get {
				return btnMoveToFieldXY;
			}
			set {
				btnMoveToFieldXY = value;
			}
		}

		/// <summary>
		/// The interval has no backing field. The three boxes are its only store, so setting them
		/// one by one changes this value too.
		/// </summary>
		[IsTested]
		[Description("This is (in seconds) the total time distance between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Category("(C Experiment Timelapse)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
        public int TimeRepeatInSeconds {
			get {
				// Sums the three boxes into seconds. For example, 1 h 2 min 5 s gives 3600 + 120 +
				// 5 = 3725. The sum is a decimal, and the cast to int drops any fraction the boxes
				// allow.
				return (int)(numTimeRepeatH.Value * 60 * 60 + numTimeRepeatM.Value * 60 + numTimeRepeatS.Value);
			}
			set {
				// Only the Hours, Minutes and Seconds parts of the span are used, so whole days
				// are dropped. For example, 90061 s is 1 day 1 h 1 min 1 s, which sets 1, 1, 1,
				// and the getter then returns 3661. A negative value gives negative parts.
				// NumericUpDown.Value throws ArgumentOutOfRangeException for any part outside that
				// box's Minimum..Maximum.
				double i = Convert.ToDouble(value);
				// Every int fits in a TimeSpan (int.MaxValue seconds is about 24855 days), so
				// FromSeconds cannot overflow here.
				System.TimeSpan TimeT = TimeSpan.FromSeconds(i);
				// The parts are written one box at a time, and each assignment that changes a
				// value raises that box's ValueChanged. A handler reading TimeRepeatInSeconds in
				// between sees new and old parts mixed. For example, going from 0:59:59 to
				// 1:00:00, after the hours are set it reads 3600 + 3540 + 59 = 7199.
				numTimeRepeatH.Value = TimeT.Hours;
				numTimeRepeatM.Value = TimeT.Minutes;
				numTimeRepeatS.Value = TimeT.Seconds;
			}
		}

		/// <summary>
		/// TimeRepeatInSeconds reads these three fields on every call, so after NumTimeRepeatH is
		/// given a new box, the total is taken from that new box.
		/// </summary>
		[IsTested]
		[Description("This is the hours time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Category("(C Experiment Timelapse)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
        public NumericUpDown NumTimeRepeatH {
			get {
				return numTimeRepeatH;
			}
			set {
				numTimeRepeatH = value;
			}
		}

		[IsTested]
		[Description("This is the minutes time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Category("(C Experiment Timelapse)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public NumericUpDown NumTimeRepeatM {
			get {
				return numTimeRepeatM;
			}
			set {
				numTimeRepeatM = value;
			}
		}

		[IsTested]
		[Description("This is the seconds time value between one scan loop and the next scan loop: The time measurement will start with the first scan field)")]
		[Category("(C Experiment Timelapse)")]
		[Author("Alex Sample", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
		public NumericUpDown NumTimeRepeatS {
			get {
				return numTimeRepeatS;
			}
			set {
				numTimeRepeatS = value;
			}
		}

		/// <summary>
		/// The field default does not run the setter below. The rotation controls keep whatever
		/// visibility they were created with until IsSP5 is assigned.
		/// </summary>
		private bool isSP5 = false;
		/// <summary>
		/// The setter has no equality check, so assigning the current value still sets the four
		/// Visible flags and repaints.
		/// </summary>
		[IsTested]
		[Description("Flag to adapt the GUI in case the system is a SP5 system or not")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 2, Date = "30.06.2009")]
        [Browsable(true)]
        public bool IsSP5 {
			get {
				return isSP5;
			}
			set {
				isSP5 = value;
                // Only the rotation label, box, image and degree label follow the flag. Hiding
                // them keeps the angle in numScanImgRotation, so a hidden box still holds its last
                // value. Refresh repaints at once instead of waiting for the next paint message.
                labelScanFieldRotation.Visible = value;
                numScanImgRotation.Visible = value;
                mosImg3.Visible = value;
                labelGrad.Visible = value;
                this.Refresh();
			}
		}
		/// <summary>
		/// Returns the checkbox itself. Its Checked state is kept in that control, not in any field
		/// of this class.
		/// </summary>
		[IsTested]
		[Description("Will flip the image onto the vertical axe [ --> ]")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "30.06.2009")]
		[Browsable(true)]
		public CheckBox ChkFlipImage {
			get {
				return chkFlipImage;
			}
			set {
				chkFlipImage = value;
			}
		}
		#region Calibration Settings

		/// <summary>
		/// The calibration start and end coordinates live only in the Value of these four boxes.
		/// Each property returns one box, and none of them reads the others.
		/// </summary>
		[IsTested]
		[Description("This is the upper, left start point X - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumMosaicImgStartX {
			get {
				return numMosaicImgStartX;
			}
			set {
				numMosaicImgStartX = value;
			}
		}

		[IsTested]
		[Description("This is the upper, left start point Y - co-ordinate of the calibration mosaic. The first scan field in the upper, left corner!")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumMosaicImgStartY {
			get {
				return numMosaicImgStartY;
			}
			set {
				numMosaicImgStartY = value;
			}
		}

		[IsTested]
		[Description("This is the right, lower end point X - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumMosaicImgEndX {
			get {
				return numMosaicImgEndX;
			}
			set {
				numMosaicImgEndX = value;
			}
		}

		[IsTested]
		[Description("This is the right, lower end point Y - co-ordinate of the calibration mosaic. The last scan field in the right, lower corner!")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumMosaicImgEndY {
			get {
				return numMosaicImgEndY;
			}
			set {
				numMosaicImgEndY = value;
			}
		}

		/// <summary>
		/// Width and height are boxes of their own. Nothing here computes them from the start and
		/// end boxes, so each holds only what was entered or set into it.
		/// </summary>
		[IsTested]
		[Description("This is the total width of the mosaic scan field defined")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumMosaicImgWidth {
			get {
				return numMosaicImgWidth;
			}
			set {
				numMosaicImgWidth = value;
			}
		}

		[IsTested]
		[Description("This is the total height of the mosaic scan field defined")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumMosaicImgHeight {
			get {
				return numMosaicImgHeight;
			}
			set {
				numMosaicImgHeight = value;
			}
		}

		/// <summary>
		/// The single tile size pair sits beside the overall mosaic size in the same category, and
		/// each of the four is a separate box.
		/// </summary>
		[IsTested]
		[Description("This is the width of one, single tile image used for the mosaic image")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumSingleImgWidth {
			get {
				return numSingleImgWidth;
			}
			set {
				numSingleImgWidth = value;
			}
		}

		[IsTested]
		[Description("This is the height of one, single tile image used for the mosaic image")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumSingleImgHeight {
			get {
				return numSingleImgHeight;
			}
			set {
				numSingleImgHeight = value;
			}
		}

		/// <summary>
		/// The X and Y overlap boxes are independent, so a host can set a different overlap for
		/// each axis.
		/// </summary>
		[IsTested]
		[Description("This is the overlap of two tile images in X direction within the mosaic in µm")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumTileImgOverlapX {
			get {
				return numTileImgOverlapX;
			}
			set {
				numTileImgOverlapX = value;
			}
		}

		[IsTested]
		[Description("This is the overlap of two tile images in Y direction within the mosaic in µm")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumTileImgOverlapY {
			get {
				return numTileImgOverlapY;
			}
			set {
				numTileImgOverlapY = value;
			}
		}

		[IsTested]
		[Description("This is the angle the scan head has to rotate for an optimal match of the tile images of the mosaic (SP5 only)")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public NumericUpDown NumScanImgRotation {
			// Visible only while IsSP5 is true, because that setter toggles it. Its value is kept
			// either way.
			get {
				return numScanImgRotation;
			}
			set {
				numScanImgRotation = value;
			}
		}

		/// <summary>
		/// The learn and move buttons for the start and end points each have their own field, so
		/// any one of them can be restyled or swapped without touching the others.
		/// </summary>
		[IsTested]
		[Description("This button will learn the start co-ordinates adjusted. The start co-ordinates of the mosaic is the x,y position of the first, left, upper scan field.")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnLearnMosaicImgStartPoint {
			get {
				return btnLearnMosaicImgStartPoint;
			}
			set {
				btnLearnMosaicImgStartPoint = value;
			}
		}

		[IsTested]
		[Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnMoveToMosaicImgStartPoint {
			get {
				return btnMoveToMosaicImgStartPoint;
			}
			set {
				btnMoveToMosaicImgStartPoint = value;
			}
		}

		[IsTested]
		[Description("This button will learn the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnLearnMosaicImgEndPoint {
			get {
				return btnLearnMosaicImgEndPoint;
			}
			set {
				btnLearnMosaicImgEndPoint = value;
			}
		}

		/// <summary>
		/// BtnMoveToMosaicImgEndPoint and BtnLearnMosaicImgEndPoint form the end point pair, next
		/// to NumMosaicImgEndX and NumMosaicImgEndY in the same category.
		/// </summary>
		[IsTested]
		[Description("This button will move to the end co-ordinates adjusted. The end co-ordinates of the mosaic is the x,y position of the last, right, lower scan field.")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnMoveToMosaicImgEndPoint {
			get {
				return btnMoveToMosaicImgEndPoint;
			}
			set {
				btnMoveToMosaicImgEndPoint = value;
			}
		}

		[IsTested]
		[Description("This button will learn the current z - value and will set it to all scan fields of the selected well")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnLearnCurrentXYZ2 {
			get {
				return btnLearnCurrentXYZ2;
			}
			set {
				btnLearnCurrentXYZ2 = value;
			}
		}

		/// <summary>
		/// As with every setter here, assigning this does not touch Enabled or Visible on either
		/// the old button or the new one.
		/// </summary>
		[IsTested]
		[Description("This button will start the mosaic calibration scan to check the adjusted calibration settings")]
		[Category("(C Calibration Settings)")]
		[Author("Alex Sample", Version = 1, Date = "29.06.2009")]
        [Browsable(true)]
		public EvvaTra.Button.Button BtnStartCalibration {
			get {
				return btnStartCalibration;
			}
			set {
				btnStartCalibration = value;
			}
		}
		#endregion
	}
}
