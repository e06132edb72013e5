using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenvaVel;
using RenvaVel.Common;
using EvvaTra.ScanningTemplate;
using System.Threading;


namespace RenvaVel.MosaicApp1
{
    /// <summary>
    /// A General GUI representation of a matrix
    /// </summary>
    [Designer(typeof(System.Windows.Forms.Design.ParentControlDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication1 : UserControl
    {

        /// <summary>
        /// subscribers for joint event notifications
        /// </summary>
        private event ActionEventHandler actionEventSubscribers = null;


        /// <summary>
        /// A global process event handler to inform the parent about current actions of its control. Will contain different action types
        /// </summary>
        [Category("(Application Events)")]
        [Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event ActionEventHandler ActionEvent
        {
            //To raise this event simply call OnActionEvent()
            add
            {
                // Adding and removing subscribers for all events of this control take the same
                // lock on the control instance, so concurrent subscriptions from several threads
                // cannot lose one another's handlers. The raise methods read the field without
                // taking this lock.
                lock (this) { actionEventSubscribers += value; }
            }
            remove
            {
                lock (this) { actionEventSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raising the action event
        /// </summary>
        /// <param name="matrixAction">The action</param>
        /// <param name="matrixActionData">The data belonging to this action</param>
        public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            // Handlers run synchronously on the caller's thread, in the order they subscribed. An
            // exception thrown by one handler propagates to the caller and the later handlers are
            // not called.
            if (this.actionEventSubscribers != null)
            {
                // The sender is always this control, whatever called the method, and the action
                // and its data are wrapped in a fresh MatrixActionArgs for each raise.
                this.actionEventSubscribers(this, new MatrixActionArgs(matrixAction, matrixActionData));
            }
        }

    

        /// <summary>
        /// subscribers for log notifications
        /// </summary>
        private event ScanningTemplate.LogEventHandler logEventSubscribers = null;

        /// <summary>
        /// A global process event handler to inform the master about current logger events of the control.
        /// </summary>
        [Category("(Application Events)")]
        [Description("A       /// A global process event handler to inform the master about current logger events of the control.")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "12.08.2009")]
        [IsTested()]
        public event ScanningTemplate.LogEventHandler LogEvent
        {
            add
            {
                lock (this) { this.logEventSubscribers += value; }
            }
            remove
            {
                lock (this) { this.logEventSubscribers -= value; }
            }
        }

        /// <summary>
        /// A global process event handler to inform the master about current logger events of the control.
        /// </summary>
        /// <param name="logLevel">the level of the log message</param>
        /// <param name="logMessage">the current message</param>
        /// <param name="logException">current exception</param>
        public void OnLogEvent(ELogLevel logLevel, string logMessage, Exception logException)
        {
            // Without subscribers the log message and exception are dropped silently, and no local
            // logging happens here.
            if (this.logEventSubscribers != null)
            {
                // The sender is this control. The level, message and exception are passed
                // unchanged, and the exception may be null.
                this.logEventSubscribers(this, new LogEventArgs(logLevel, logMessage, logException));
            }
        }



        /// <summary>
        /// subscribers for mouse select template button click notifications
        /// </summary>
        private event EventHandler selectTemplateClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event onto any pre - defined load template button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event onto any pre - defined load template button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSelectTemplateClick
        {
            add
            {
                lock (this) { this.selectTemplateClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.selectTemplateClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonSelectTemplateClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonSelectTemplateClick(object sender, EventArgs e)
        {
            // Unlike the action and log events, the button events pass the caller's sender and
            // arguments through unchanged instead of substituting this control.
            if (this.selectTemplateClickSubscribers != null)
            {
                // Handlers run synchronously on the calling thread, which for button clicks is the
                // UI thread, so a long handler blocks the form until it returns.
                this.selectTemplateClickSubscribers(sender, e);
            }
        }


        /// <summary>
        /// subscribers for mouse design button click notifications
        /// </summary>
        private event EventHandler designModeClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event on any of the design mode buttons
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event on any of the design mode buttons")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonDesignModeClick
        {
            add
            {
                lock (this) { this.designModeClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.designModeClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonDesignModeClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonDesignModeClick(object sender, EventArgs e)
        {
            if (this.designModeClickSubscribers != null)
            {
                this.designModeClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse load save print button click notifications
        /// </summary>
        private event EventHandler loadSavePrintClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event on any of the load, save ore print buttons
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event on any of the load, save ore print buttons")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLoadSavePrintClick
        {
            add
            {
                lock (this) { this.loadSavePrintClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.loadSavePrintClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLoadSavePrintClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonLoadSavePrintClick(object sender, EventArgs e)
        {
            if (this.loadSavePrintClickSubscribers != null)
            {
                this.loadSavePrintClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for assign scan job button click notifications
        /// </summary>
        private event EventHandler assignScanJobClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the assign Job button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the assign Job button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonAssignScanJobClick
        {
            add
            {
                lock (this) { this.assignScanJobClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.assignScanJobClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonAssignScanJobClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonAssignScanJobClick(object sender, EventArgs e)
        {
            if (this.assignScanJobClickSubscribers != null)
            {
                this.assignScanJobClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse delete jobs from selection button click notifications
        /// </summary>
        private event EventHandler deleteJobsFromSelectionClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the delete selection button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the delete selection button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "27.05.2009")]
        [IsTested()]
        public event EventHandler DeleteJobsFromSelectionClick
        {
            add
            {
                lock (this) { this.deleteJobsFromSelectionClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.deleteJobsFromSelectionClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the DeleteJobsFromSelectionClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnDeleteJobsFromSelectionClick(object sender, EventArgs e)
        {
            if (this.deleteJobsFromSelectionClickSubscribers != null)
            {
                this.deleteJobsFromSelectionClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse create focus map button click notifications
        /// </summary>
        private event EventHandler createFocusMapClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the Create Focus Map button
        /// </summary>
        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the Create Focus Map button")]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonCreateFocusMapClick
        {
            add
            {
                lock (this) { this.createFocusMapClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.createFocusMapClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonCreateFocusMapClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonCreateFocusMapClick(object sender, EventArgs e)
        {
            if (this.createFocusMapClickSubscribers != null)
            {
                this.createFocusMapClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for learn moveto start co-ordinates button click notifications
        /// </summary>
        private event EventHandler learnMoveStartPtClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the start co-ordinates (or moveto)
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnMoveStartPtClick
        {
            add
            {
                lock (this) { this.learnMoveStartPtClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.learnMoveStartPtClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLearnMoveStartPtClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonLearnMoveStartPtClick(object sender, EventArgs e)
        {
            if (this.learnMoveStartPtClickSubscribers != null)
            {
                this.learnMoveStartPtClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse click on learn/ move to well button notifications
        /// </summary>
        private event EventHandler learnMoveWellDistanceClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click to learn the distance of the wells (or move to)
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn the distance of the wells (or move to)")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnMoveWellDistanceClick
        {
            add
            {
                lock (this) { this.learnMoveWellDistanceClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.learnMoveWellDistanceClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLearnMoveWellDistanceClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonLearnMoveWellDistanceClick(object sender, EventArgs e)
        {
            if (this.learnMoveWellDistanceClickSubscribers != null)
            {
                this.learnMoveWellDistanceClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse click on learn move to field distance notifications
        /// </summary>
        private event EventHandler learnMoveFieldDistanceClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click to learn the distance of the fields (or move to)
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn the distance of the fields (or move to)")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnMoveFieldDistanceClick
        {
            add
            {
                lock (this) { this.learnMoveFieldDistanceClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.learnMoveFieldDistanceClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLearnMoveFieldDistanceClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonLearnMoveFieldDistanceClick(object sender, EventArgs e)
        {
            if (this.learnMoveFieldDistanceClickSubscribers != null)
            {
                this.learnMoveFieldDistanceClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse calibration scan click notifications
        /// </summary>
        private event EventHandler startCalibrationScanClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the start calibration scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start calibration scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonStartCalibrationScanClick
        {
            add
            {
                lock (this) { this.startCalibrationScanClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.startCalibrationScanClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonStartCalibrationScanClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonStartCalibrationScanClick(object sender, EventArgs e)
        {
            if (this.startCalibrationScanClickSubscribers != null)
            {
                this.startCalibrationScanClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse start scan click notifications
        /// </summary>
        private event EventHandler startScanClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the start scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonStartScanClick
        {
            add
            {
                lock (this) { this.startScanClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.startScanClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonStartScanClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonStartScanClick(object sender, EventArgs e)
        {
            if (this.startScanClickSubscribers != null)
            {
                this.startScanClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse pause calibration scan click notifications
        /// </summary>
        private event EventHandler pauseCalibrationScanClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the pause calibration scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the pause calibration scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonPauseCalibrationScanClick
        {
            add
            {
                lock (this) { this.pauseCalibrationScanClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.pauseCalibrationScanClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonPauseCalibrationScanClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonPauseCalibrationScanClick(object sender, EventArgs e)
        {
            if (this.pauseCalibrationScanClickSubscribers != null)
            {
                this.pauseCalibrationScanClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse pause scan click notifications
        /// </summary>
        private event EventHandler pauseScanClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the pause scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the pause scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonPauseScanClick
        {
            add
            {
                lock (this) { this.pauseScanClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.pauseScanClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonPauseScanClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonPauseScanClick(object sender, EventArgs e)
        {
            if (this.pauseScanClickSubscribers != null)
            {
                this.pauseScanClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse stop calibration scan click notifications
        /// </summary>
        private event EventHandler stopCalibrationScanClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the stop calibration scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the stop calibration scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event EventHandler ButtonStopCalibrationScanClick
        {
            add
            {
                lock (this) { this.stopCalibrationScanClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.stopCalibrationScanClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonStopCalibrationScanClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonStopCalibrationScanClick(object sender, EventArgs e)
        {
            if (this.stopCalibrationScanClickSubscribers != null)
            {
                this.stopCalibrationScanClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse stop scan  click notifications
        /// </summary>
        private event EventHandler stopScanClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the stop scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the stop scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonStopScanClick
        {
            add
            {
                lock (this) { this.stopScanClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.stopScanClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonStopScanClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonStopScanClick(object sender, EventArgs e)
        {
            if (this.stopScanClickSubscribers != null)
            {
                this.stopScanClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse test auto focus click notifications
        /// </summary>
        private event EventHandler testAutofocusClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the autofocus test scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the autofocus test scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonTestAutofocusClick
        {
            add
            {
                lock (this) { this.testAutofocusClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.testAutofocusClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonTestAutofocusClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonTestAutofocusClick(object sender, EventArgs e)
        {
            if (this.testAutofocusClickSubscribers != null)
            {
                this.testAutofocusClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for autofocus job selection change notifications
        /// </summary>
        private event EventHandler autofocusJobSelectionChangedSubscribers = null;

        /// <summary>
        /// This will delegate a change of the autofocus job selection
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler AutofocusJobSelectionChanged
        {
            add
            {
                lock (this) { this.autofocusJobSelectionChangedSubscribers += value; }
            }
            remove
            {
                lock (this) { this.autofocusJobSelectionChangedSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the AutofocusJobSelectionChanged event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
        {
            // This forwards a change of the autofocus job selection, not a button click, but it
            // follows the same pass-through rule: sender and arguments are handed on unchanged.
            if (this.autofocusJobSelectionChangedSubscribers != null)
            {
                this.autofocusJobSelectionChangedSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse live scan  click notifications
        /// </summary>
        private event EventHandler liveScanClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the live scan button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the live scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLiveScanClick
        {
            add
            {
                lock (this) { this.liveScanClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.liveScanClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLiveScanClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonLiveScanClick(object sender, EventArgs e)
        {
            if (this.liveScanClickSubscribers != null)
            {
                this.liveScanClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse save template click notifications
        /// </summary>
        private event EventHandler saveTemplateClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the save template button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSaveTemplateClick
        {
            add
            {
                lock (this) { this.saveTemplateClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.saveTemplateClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonSaveTemplateClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonSaveTemplateClick(object sender, EventArgs e)
        {
            if (this.saveTemplateClickSubscribers != null)
            {
                this.saveTemplateClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for mouse load template click notifications
        /// </summary>
        private event EventHandler loadTemplateClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click onto the load template button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLoadTemplateClick
        {
            add
            {
                lock (this) { this.loadTemplateClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.loadTemplateClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLoadTemplateClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonLoadTemplateClick(object sender, EventArgs e)
        {
            if (this.loadTemplateClickSubscribers != null)
            {
                this.loadTemplateClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for learn current xyz button click notifications
        /// </summary>
        private event EventHandler learnCurrentXYZClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click to learn a new x,y, z position for the current selected scan field
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnCurrentXYZClick
        {
            add
            {
                lock (this) { this.learnCurrentXYZClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.learnCurrentXYZClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLearnCurrentXYZClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (this.learnCurrentXYZClickSubscribers != null)
            {
                this.learnCurrentXYZClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for f map pattern selection button  click notifications
        /// </summary>
        private event EventHandler focusMapPatternClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>
        [Author("Alex Carter", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Browsable(true)]
        public event EventHandler ButtonFocusMapPatternClick
        {
            add
            {
                lock (this) { this.focusMapPatternClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.focusMapPatternClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonFocusMapPatternClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonFocusMapPatternClick(object sender, EventArgs e)
        {
            if (this.focusMapPatternClickSubscribers != null)
            {
                this.focusMapPatternClickSubscribers(sender, e);
            }
        }


        /// <summary>
        /// subscribers for drift compensation button  click notifications
        /// </summary>
        private event EventHandler driftCompensationClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event onto the drift compensation button
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event EventHandler ButtonDriftCompensationClick
        {
            add
            {
                lock (this) { this.driftCompensationClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.driftCompensationClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonDriftCompensationClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonDriftCompensationClick(object sender, EventArgs e)
        {
            if (this.driftCompensationClickSubscribers != null)
            {
                this.driftCompensationClickSubscribers(sender, e);
            }
        }


        /// <summary>
        /// subscribers for individual points button  click notifications
        /// </summary>
        private event EventHandler individualAFPointClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event onto the individual autofocus point button
        /// </summary>
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [IsTested()]
        [Author("Alex Carter", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonIndividualAFPointClick
        {
            add
            {
                lock (this) { this.individualAFPointClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.individualAFPointClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonIndividualAFPointClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonIndividualAFPointClick(object sender, EventArgs e)
        {
            if (this.individualAFPointClickSubscribers != null)
            {
                this.individualAFPointClickSubscribers(sender, e);
            }
        }


        /// <summary>
        /// subscribers for pump points button  click notifications
        /// </summary>
        private event EventHandler setPumpPointClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event as soon a new pump point pattern has been selected
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new pump point pattern has been selected")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "25.08.2009")]
        [IsTested()]
        public event EventHandler ButtonSetPumpPointClick
        {
            add
            {
                lock (this) { this.setPumpPointClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.setPumpPointClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonSetPumpPointClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonSetPumpPointClick(object sender, EventArgs e)
        {
            if (this.setPumpPointClickSubscribers != null)
            {
                this.setPumpPointClickSubscribers(sender, e);
            }
        }


        /// <summary>
        /// subscribers for zero all button button  click notifications
        /// </summary>
        private event EventHandler setAllZZeroClickSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected
        /// </summary>
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
        [Browsable(true)]
        [Author("Alex Carter", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSetAllZZeroClick
        {
            add
            {
                lock (this) { this.setAllZZeroClickSubscribers += value; }
            }
            remove
            {
                lock (this) { this.setAllZZeroClickSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonSetAllZZeroClick event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonSetAllZZeroClick(object sender, EventArgs e)
        {
            // This only forwards the click. Resetting the z values to zero is left entirely to the
            // subscribers.
            if (this.setAllZZeroClickSubscribers != null)
            {
                this.setAllZZeroClickSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for set current zpos to all button  click notifications
        /// </summary>
        private event EventHandler setZCurrentToAllSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position 
        /// </summary>
        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Author("Alex Carter", Version = 2, Date = "27.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSetZCurrentToAll
        {
            add
            {
                lock (this) { this.setZCurrentToAllSubscribers += value; }
            }
            remove
            {
                lock (this) { this.setZCurrentToAllSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonSetZCurrentToAll event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonSetZCurrentToAll(object sender, EventArgs e)
        {
            // Every subscriber is informed. What "all" fields means is decided by the handlers,
            // not by this control.
            if (this.setZCurrentToAllSubscribers != null)
            {
                this.setZCurrentToAllSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for set current zpos to well button  click notifications
        /// </summary>
        private event EventHandler setZCurrentToWellSubscribers = null;


        /// <summary>
        /// Set the current selected z- value to all scan fields within this well 
        /// </summary>
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Browsable(true)]
        [Category("(Application Events)")]
        [Author("Alex Carter", Version = 2, Date = "27.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSetZCurrentToWell
        {
            add
            {
                lock (this) { this.setZCurrentToWellSubscribers += value; }
            }
            remove
            {
                lock (this) { this.setZCurrentToWellSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonSetZCurrentToWell event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnButtonSetZCurrentToWell(object sender, EventArgs e)
        {
            // This covers the current well only, in contrast to OnButtonSetZCurrentToAll, which
            // covers all fields.
            if (this.setZCurrentToWellSubscribers != null)
            {
                this.setZCurrentToWellSubscribers(sender, e);
            }
        }

        /// <summary>
        /// subscribers for learn current xyz notifications
        /// </summary>
        private event EventHandler learnCurrentXYZSubscribers = null;

        /// <summary>
        /// This will delegate a mouse click to learn a new x,y, z position for the current selected scan field
        /// </summary>
        [Description("Set the current selected z- value to all scan fields within this well")]
        [IsTested()]
        [Author("Alex Carter", Version = 1, Date = "24.05.2009")]
        [Browsable(true)]
        [Category("(Application Events)")]
        public event EventHandler ButtonLearnCurrentXYZ
        {
            add
            {
                lock (this) { this.learnCurrentXYZSubscribers += value; }
            }
            remove
            {
                lock (this) { this.learnCurrentXYZSubscribers -= value; }
            }
        }

        /// <summary>
        /// Raises the ButtonLearnCurrentXYZ event to inform the application.
        /// </summary>
        /// <param name="sender">The parent, which launches the event</param>
        /// <param name="e">the parameters of the event</param>
        public void OnLearnCurrentXYZClick(object sender, EventArgs e)
        {
            // This raises ButtonLearnCurrentXYZ. It is separate from OnButtonLearnCurrentXYZClick,
            // which raises ButtonLearnCurrentXYZClick, so subscribers to one are not called by the
            // other.
            if (this.learnCurrentXYZSubscribers != null)
            {
                this.learnCurrentXYZSubscribers(sender, e);
            }
        }



        /// <summary>
        /// Timer tick: selects the first job if none is selected, stops the timer,
        /// synchronizes the tile overlap values with the overlap percentage and
        /// recalculates the mosaic area and the GUI elements.
        /// </summary>
        [Author("Alex Carter", Version = 2, Date = "20.09.2010")]
        [IsTested()]
        private void OnTimer(object sender, EventArgs e)
        {

            // When jobs exist but none is selected, the first job is selected, so the block below
            // always has a job to work on. Setting SelectedIndex raises the list box's
            // SelectedIndexChanged, so any handler on it runs here, before the mosaic is
            // recalculated.
            if ((jobListBox.SelectedItems.Count == 0) && (jobListBox.Items.Count > 0))
            {
                jobListBox.SelectedIndex = 0;
            }
            // With an empty job list nothing below runs and the timer stays enabled. It therefore
            // keeps ticking until at least one job exists.
            if (jobListBox.SelectedItems.Count > 0)
            {//only run if jobs are selected. Otherwise an exception will occure!
                // The selected job has to be applied to the template and the controls first,
                // because the overlap and mosaic steps below read the values those controls now
                // hold.
                MatrixHelper.OnMosaicJobSelected(ref this.scanningTemplate, ref this.jobListBox, ref this.chkShowLiveJob, ref this.btnTestAutoFocus, ref this.comboBoxAFJob, ref this.numAFScanRange);
          
            
                // The timer is switched off only after a job has been applied, so the work below
                // runs once per enable rather than on every tick.
                timer.Enabled = false;  //deactivate the timer...



                //sync overlaping when using pixel and percentage values
                double newMavebackoneverlapX = (double)this.numSingleImgHeight.Value;
                double newMavebackoneverlapY = (double)this.numSingleImgWidth.Value;

                // The overlap is the image edge length in pixels times the percentage divided by
                // 100, rounded to a whole pixel. For example, 1000 px at 10 % gives 100 px, and
                // 1001 px at 15 % gives 150.15, which rounds to 150. Math.Round uses banker's
                // rounding here, so an exact .5 goes to the even neighbour: 12.5 becomes 12 and
                // 13.5 becomes 14.
                int operlapX = Convert.ToInt32(Math.Round(newMavebackoneverlapX * (double)this.numTileImgOverlapPercent.Value / 100.0));
                // This value comes from numSingleImgWidth, through newMavebackoneverlapY. The one
                // above comes from numSingleImgHeight. Keep the two sources apart when editing,
                // because each result lands in a different control below.
                int operlap = Convert.ToInt32(Math.Round(newMavebackoneverlapY * (double)this.numTileImgOverlapPercent.Value / 100.0));
                // numTileImgOverlapX receives the width-based value and numTileImgOverlapY
                // receives the height-based value. NumericUpDown.Value throws
                // ArgumentOutOfRangeException when the number lies outside the control's Minimum
                // and Maximum, so those bounds must allow every overlap the percentage can
                // produce.
                this.numTileImgOverlapX.Value = operlap;
                this.numTileImgOverlapY.Value = operlapX;




                //Now synchronize all boundary and overlaping values along this line...
                 CalculateRectangleMosaicArea();

                //...will resync the GUI elements
                UpdateGUIElements();


                // This runs after CalculateRectangleMosaicArea and UpdateGUIElements, so the
                // mosaic is built from the overlap and boundary values just synchronized.
                CalculateMosaic();

    
                // The live-job checkbox state is remembered only while a tab other than tabPage2
                // is shown. While tabPage2 is active, the previously stored value is kept.
                if (tabsControl.SelectedTab != tabPage2) this.selectLiveJobChecked = this.chkShowLiveJob.Checked;

            }
        }
    }
}
