/*
 * Exposes the control's button clicks and selection changes as public events that a hosting form
 * can subscribe to, and holds the application flags, unit factors and paths used by the rest of
 * this partial class. Each event has custom add and remove accessors that combine handlers into a
 * private delegate field while holding a lock on this control instance. Each event also has a
 * public On method that passes a sender and arguments to the handlers combined at that moment. The
 * On methods are public, so any code holding the control can raise an event, while hosts subscribe
 * through the accessors. Field initializers run before the constructor body calls
 * InitializeComponent, so the defaults at the end of the class are set before any designer-created
 * control exists.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;


namespace RenvaVel.MosaicApp4
{
    /// <summary>
    /// Summary description for MosaicApplication4.
    /// </summary>
    public partial class MosaicApplication4 : System.Windows.Forms.UserControl
    {
        #region Delegates
        /// <summary>
        /// Browsable, Category and Description let the Windows Forms designer list this event in
        /// the events tab of the property grid, under the category heading and with that text. The
        /// same set of attributes is repeated on every event below, each with its own category and
        /// text.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click onto the start calibration scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonStartCalibrationScanClick
        {
            // Synchronized makes this instance accessor lock on the control itself. Concurrent
            // subscribe and unsubscribe calls on any event in this class therefore run one at a
            // time, and two threads combining the same delegate cannot overwrite each other's
            // handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonStartCalibrationScanClickHandler += value; }
            // Removing a handler that was never added leaves the delegate unchanged. Removing the
            // last remaining handler sets the field back to null, which the On method treats as
            // having no subscribers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonStartCalibrationScanClickHandler -= value; }
        }
        /// <summary>
        /// Raises the event by invoking the combined delegate with the caller's sender and
        /// arguments unchanged, so subscribers receive whatever object the caller passed, not
        /// necessarily this control.
        /// </summary>
        public void OnButtonStartCalibrationScanClick(object sender, System.EventArgs e)
        {
            // The null check skips the call when nothing is subscribed. Otherwise each handler
            // runs in the order it was added, on the calling thread, and an exception from one
            // stops the remaining handlers and propagates to whoever called this method.
            if (buttonStartCalibrationScanClickHandler != null)
                buttonStartCalibrationScanClickHandler(sender, e);
        }

        /// <summary>
        /// Follows the same accessor and raise pattern as the calibration variant above but uses
        /// its own delegate field, so a calibration scan start and a normal scan start never reach
        /// each other's subscribers.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the start scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonStartScanClick
        {
            // A handler added twice is kept twice and runs twice per raise, and each removal takes
            // out only its most recently added occurrence.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonStartScanClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonStartScanClickHandler -= value; }
        }
        /// <summary>
        /// Runs synchronously, so the caller continues only after every subscriber has returned,
        /// and long work inside a handler holds up the raising thread.
        /// </summary>
        public void OnButtonStartScanClick(object sender, System.EventArgs e)
        {
            if (buttonStartScanClickHandler != null)
                buttonStartScanClickHandler(sender, e);
        }

        /// <summary>
        /// The pause events follow the start events and keep separate delegate fields for the
        /// calibration scan and the normal scan.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the pause calibration scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonPauseCalibrationScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonPauseCalibrationScanClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonPauseCalibrationScanClickHandler -= value; }
        }
        /// <summary>
        /// With one handler added and then removed, the field is null again and this method returns
        /// without doing anything.
        /// </summary>
        public void OnButtonPauseCalibrationScanClick(object sender, System.EventArgs e)
        {
            if (buttonPauseCalibrationScanClickHandler != null)
                buttonPauseCalibrationScanClickHandler(sender, e);
        }

        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the pause scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonPauseScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonPauseScanClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonPauseScanClickHandler -= value; }
        }
        /// <summary>
        /// Passing EventArgs.Empty for e is enough here because EventHandler subscribers receive no
        /// click details beyond the sender.
        /// </summary>
        public void OnButtonPauseScanClick(object sender, System.EventArgs e)
        {
            if (buttonPauseScanClickHandler != null)
                buttonPauseScanClickHandler(sender, e);
        }

        /// <summary>
        /// Stop calibration and stop scan are separate events, so a host that wants to react to
        /// both kinds of stop must subscribe to each one.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the stop calibration scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "29.06.2009")]
        public event EventHandler ButtonStopCalibrationScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonStopCalibrationScanClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonStopCalibrationScanClickHandler -= value; }
        }
        public void OnButtonStopCalibrationScanClick(object sender, System.EventArgs e)
        {
            if (buttonStopCalibrationScanClickHandler != null)
                buttonStopCalibrationScanClickHandler(sender, e);
        }

        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the stop scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonStopScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonStopScanClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonStopScanClickHandler -= value; }
        }
        /// <summary>
        /// Nothing here checks that a scan was started or paused before this is raised; the start,
        /// pause and stop events are independent of each other.
        /// </summary>
        public void OnButtonStopScanClick(object sender, System.EventArgs e)
        {
            if (buttonStopScanClickHandler != null)
                buttonStopScanClickHandler(sender, e);
        }

        /// <summary>
        /// Raised for the autofocus test button, separately from the autofocus job selection event
        /// that follows.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the autofocus test scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonTestAutofocusClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonTestAutofocusClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonTestAutofocusClickHandler -= value; }
        }
        public void OnButtonTestAutofocusClick(object sender, System.EventArgs e)
        {
            if (buttonTestAutofocusClickHandler != null)
                buttonTestAutofocusClickHandler(sender, e);
        }

        /// <summary>
        /// Reports a selection change rather than a click but uses the plain EventHandler
        /// signature, so e carries no selected item and subscribers have to read the current
        /// selection from the sender or the control.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the start scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler AutofocusJobSelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { autofocusJobSelectionChangedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { autofocusJobSelectionChangedHandler -= value; }
        }
        public void OnAutofocusJobSelectionChanged(object sender, System.EventArgs e)
        {
            if (autofocusJobSelectionChangedHandler != null)
                autofocusJobSelectionChangedHandler(sender, e);
        }

        /// <summary>
        /// The live scan event has its own field, independent of the start, pause and stop scan
        /// events above.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the live scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLiveScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLiveScanClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLiveScanClickHandler -= value; }
        }
        public void OnButtonLiveScanClick(object sender, System.EventArgs e)
        {
            if (buttonLiveScanClickHandler != null)
                buttonLiveScanClickHandler(sender, e);
        }

        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the start scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonSaveTemplateClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonSaveTemplateClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonSaveTemplateClickHandler -= value; }
        }
        /// <summary>
        /// Save and load template are raised independently, and nothing here checks that a template
        /// was saved before a load is raised.
        /// </summary>
        public void OnButtonSaveTemplateClick(object sender, System.EventArgs e)
        {
            if (buttonSaveTemplateClickHandler != null)
                buttonSaveTemplateClickHandler(sender, e);
        }

        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click onto the start scan button")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLoadTemplateClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLoadTemplateClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLoadTemplateClickHandler -= value; }
        }
        public void OnButtonLoadTemplateClick(object sender, System.EventArgs e)
        {
            if (buttonLoadTemplateClickHandler != null)
                buttonLoadTemplateClickHandler(sender, e);
        }


        /// <summary>
        /// ButtonLearnCurrentXYZClick and the ButtonLearnCurrentXYZ event further down each keep
        /// their own delegate field. OnButtonLearnCurrentXYZClick reaches only subscribers of this
        /// event, and OnLearnCurrentXYZClick reaches only subscribers of the other.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)")]
        [DescriptionAttribute("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnCurrentXYZClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLearnCurrentXYZClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLearnCurrentXYZClickHandler -= value; }
        }
        public void OnButtonLearnCurrentXYZClick(object sender, System.EventArgs e)
        {
            if (buttonLearnCurrentXYZClickHandler != null)
                buttonLearnCurrentXYZClickHandler(sender, e);
        }

        /// <summary>
        /// The focus map pattern, drift compensation and individual AF point events each have their
        /// own delegate field, so one subscription covers exactly one of them.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonFocusMapPatternClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonFocusMapPatternClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonFocusMapPatternClickHandler -= value; }
        }
        public void OnButtonFocusMapPatternClick(object sender, System.EventArgs e)
        {
            if (buttonFocusMapPatternClickHandler != null)
                buttonFocusMapPatternClickHandler(sender, e);
        }

        /// <summary>
        /// Subscribing here does not hook the focus map pattern event above, because each event
        /// combines into a different field.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonDriftCompensationClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonDriftCompensationClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonDriftCompensationClickHandler -= value; }
        }
        public void OnButtonDriftCompensationClick(object sender, System.EventArgs e)
        {
            if (buttonDriftCompensationClickHandler != null)
                buttonDriftCompensationClickHandler(sender, e);
        }

        /// <summary>
        /// Raising OnButtonIndividualAFPointClick reaches only handlers added through this event's
        /// accessor.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonIndividualAFPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonIndividualAFPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonIndividualAFPointClickHandler -= value; }
        }
        public void OnButtonIndividualAFPointClick(object sender, System.EventArgs e)
        {
            if (buttonIndividualAFPointClickHandler != null)
                buttonIndividualAFPointClickHandler(sender, e);
        }

        /// <summary>
        /// The pump point event is independent of the z-value events that follow.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon a new pump point pattern has been selected")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "25.08.2009")]
        public event EventHandler ButtonSetPumpPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonSetPumpPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonSetPumpPointClickHandler -= value; }
        }
        public void OnButtonSetPumpPointClick(object sender, System.EventArgs e)
        {
            if (buttonSetPumpPointClickHandler != null)
                buttonSetPumpPointClickHandler(sender, e);
        }

        /// <summary>
        /// The reset-all-z event only forwards the click to subscribers; any change to z values
        /// happens in their handlers, not in this class.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonSetAllZZeroClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonSetAllZZeroClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonSetAllZZeroClickHandler -= value; }
        }
        public void OnButtonSetAllZZeroClick(object sender, System.EventArgs e)
        {
            if (buttonSetAllZZeroClickHandler != null)
                buttonSetAllZZeroClickHandler(sender, e);
        }

        /// <summary>
        /// The raise methods of this event and the next lack the Click suffix used elsewhere, so
        /// look for OnButtonSetZCurrentToAll and OnButtonSetZCurrentToWell by those exact names.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 2, Date = "27.05.2009")]
        public event EventHandler ButtonSetZCurrentToAll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonSetZCurrentToAllHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonSetZCurrentToAllHandler -= value; }
        }
        public void OnButtonSetZCurrentToAll(object sender, System.EventArgs e)
        {
            if (buttonSetZCurrentToAllHandler != null)
                buttonSetZCurrentToAllHandler(sender, e);
        }

        /// <summary>
        /// The all-fields and per-well z events use separate fields, so a host that applies the
        /// current z in both ways subscribes to both.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 2, Date = "27.05.2009")]
        public event EventHandler ButtonSetZCurrentToWell
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonSetZCurrentToWellHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonSetZCurrentToWellHandler -= value; }
        }
        public void OnButtonSetZCurrentToWell(object sender, System.EventArgs e)
        {
            if (buttonSetZCurrentToWellHandler != null)
                buttonSetZCurrentToWellHandler(sender, e);
        }

        /// <summary>
        /// This is the second learn-XYZ event. Its raise method, OnLearnCurrentXYZClick, has no
        /// Button prefix and invokes buttonLearnCurrentXYZHandler, not the Click field used above.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("Set the current selected z- value to all scan fields within this well")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonLearnCurrentXYZ
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLearnCurrentXYZHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLearnCurrentXYZHandler -= value; }
        }
        public void OnLearnCurrentXYZClick(object sender, System.EventArgs e)
        {
            if (buttonLearnCurrentXYZHandler != null)
                buttonLearnCurrentXYZHandler(sender, e);
        }

        /// <summary>
        /// The four mosaic start and end point events use the Calibration Events category, so the
        /// designer groups them apart from the application events.
        /// </summary>
        [BrowsableAttribute(true)]
        [CategoryAttribute("(Calibration Events)"),
        DescriptionAttribute("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [Common.Author("John Doe", Version = 1, Date = "29.06.2009")]
        [Common.IsTested]
        public event EventHandler ButtonLearnMosaicImgStartPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLearnMosaicImgStartPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLearnMosaicImgStartPointClickHandler -= value; }
        }
        /// <summary>
        /// Learning the start point and moving to it are separate events: this one fires the learn
        /// handlers only, and OnButtonMoveToMosaicImgStartPointClick fires the move handlers.
        /// </summary>
        public void OnButtonLearnMosaicImgStartPointClick(object sender, System.EventArgs e)
        {
            if (buttonLearnMosaicImgStartPointClickHandler != null)
                buttonLearnMosaicImgStartPointClickHandler(sender, e);
        }


        [BrowsableAttribute(true)]
        [CategoryAttribute("(Calibration Events)"),
        DescriptionAttribute("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Common.Author("John Doe", Version = 1, Date = "29.06.2009")]
        [Common.IsTested]
        public event EventHandler ButtonLearnMosaicImgEndPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLearnMosaicImgEndPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLearnMosaicImgEndPointClickHandler -= value; }
        }
        /// <summary>
        /// The learn end point event mirrors the start point one with its own field, so the start
        /// and end handlers are never mixed.
        /// </summary>
        public void OnButtonLearnMosaicImgEndPointClick(object sender, System.EventArgs e)
        {
            if (buttonLearnMosaicImgEndPointClickHandler != null)
                buttonLearnMosaicImgEndPointClickHandler(sender, e);
        }

        [BrowsableAttribute(true)]
        [CategoryAttribute("(Calibration Events)"),
        DescriptionAttribute("This will delegate a mouse click onto the Start co-ordinates (or moveto)")]
        [Common.Author("John Doe", Version = 1, Date = "29.06.2009")]
        [Common.IsTested]
        public event EventHandler ButtonMoveToMosaicImgStartPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonMoveToMosaicImgStartPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonMoveToMosaicImgStartPointClickHandler -= value; }
        }
        /// <summary>
        /// Passes the caller's arguments through unchanged, so any coordinates must come from state
        /// the subscriber reads, not from e.
        /// </summary>
        public void OnButtonMoveToMosaicImgStartPointClick(object sender, System.EventArgs e)
        {
            if (buttonMoveToMosaicImgStartPointClickHandler != null)
                buttonMoveToMosaicImgStartPointClickHandler(sender, e);
        }

        [BrowsableAttribute(true)]
        [CategoryAttribute("(Calibration Events)"),
        DescriptionAttribute("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Common.Author("John Doe", Version = 1, Date = "29.06.2009")]
        [Common.IsTested]
        public event EventHandler ButtonMoveToMosaicImgEndPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonMoveToMosaicImgEndPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonMoveToMosaicImgEndPointClickHandler -= value; }
        }
        /// <summary>
        /// The last of the four calibration point events, with the same null check and synchronous
        /// call as the others.
        /// </summary>
        public void OnButtonMoveToMosaicImgEndPointClick(object sender, System.EventArgs e)
        {
            if (buttonMoveToMosaicImgEndPointClickHandler != null)
                buttonMoveToMosaicImgEndPointClickHandler(sender, e);
        }

        [BrowsableAttribute(true)]
        [CategoryAttribute("(Application Events)"),
        DescriptionAttribute("This will delegate a mouse click event as soon a job within the listbox has been selected")]
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "25.08.2009")]
        public event EventHandler ScanJobSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { scanJobSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { scanJobSelectedHandler -= value; }
        }
        /// <summary>
        /// Raised for a job selection in the list, separately from AutofocusJobSelectionChanged, so
        /// each kind of selection has its own subscribers.
        /// </summary>
        public void OnScanJobSelected(object sender, System.EventArgs e)
        {
            if (scanJobSelectedHandler != null)
                scanJobSelectedHandler(sender, e);
        }

        #endregion

        #region SpecialScanAppImplementations
        /// <summary>
        /// Every boolean in this region and in the canDo group starts true for this control.
        /// </summary>
        private bool isSP5 = true;
        private bool updateMosImgWidth = true;
        private bool updateMosImgHeight = true;
        /// <summary>
        /// Both well coordinates start at -1, which is not a valid zero-based index, so a check for
        /// a non-negative value can tell whether a well has been set.
        /// </summary>
        private int curWellX = -1;
        private int curWellY = -1;
        /// <summary>
        /// Fixed to eMosaicApplication4 for this control. The field is not readonly, so other
        /// members of the partial class could still reassign it.
        /// </summary>
        private Common.Enumerations.EMatrixApp thisApp = Common.Enumerations.EMatrixApp.eMosaicApplication4;
        /// <summary>
        /// All seven canDo flags default to true, and only an explicit assignment elsewhere can
        /// turn one off.
        /// </summary>
        private bool canDoFlipImage = true;
        private bool canDoAutofocus = true;
        private bool canDoDriftCompensation = true;
        private bool canDoCAM = true;
        private bool canDoTracking = true;
        private bool canDoPump = true;
        private bool canDoTrigger = true;
        #endregion

#region Common

        /// <summary>
        /// Multiply a length in microns by this factor to get meters, for example 250 microns times
        /// 1E-6 gives 0.00025 m.
        /// </summary>
        private readonly double MicronsToMeter = 1E-6;
        /// <summary>
        /// This is the inverse of the factor above, so 0.00025 m times 1E6 gives 250 microns. A
        /// round trip through both factors can differ in the last bits of a double, so compare
        /// results with a tolerance.
        /// </summary>
        private readonly double MeterToMicrons = 1E6;
        /// <summary>
        /// Starts as an empty string, so code that builds paths from it must handle the case where
        /// no folder has been set.
        /// </summary>
        private string currentExperimentFolder = string.Empty;
        /// <summary>
        /// Evaluated once per instance when the field initializer runs, before the constructor
        /// body, and gives the current user's Documents folder as the starting media path.
        /// </summary>
        private string mediaPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        private string helpFileName = string.Empty;

#endregion
        #region Constructor

        /// <summary>
        /// Summary description for MosaicApplication4.
        /// Performs initialization.
        /// <para>This class displays a user control</para>
        /// </summary>
        [Common.IsTested]
        [Common.Author("John Doe", Version = 1, Date = "22.05.2009")]
        public MosaicApplication4()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support
            //
            InitializeComponent();
        }
        #endregion

    }
}
