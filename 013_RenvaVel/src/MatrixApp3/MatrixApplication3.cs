/*
 * A Windows Forms user control for a scanning-matrix screen. It holds its designer-created child
 * controls and passes user actions on to its parent as public events. Each public event is backed
 * by a private delegate field, and its add and remove accessors lock the control instance so that
 * subscription changes are serialized. A matching public On method raises each event. The
 * click-style On methods pass on the sender and arguments they receive unchanged, while
 * OnActionEvent wraps an action kind and its data in a MatrixActionArgs with this control as
 * sender. Handlers attach through the events before the On methods fire, and a call made while no
 * handler is attached does nothing.
 */
namespace RenvaVel.MatrixApp3
{
    using EvvaTra;
    using RenvaVel;
    using RenvaVel.Common;
    using RenvaVel.Common.Enumerations;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))]
    public partial class MatrixApplication3 : UserControl
    {
        /// <summary>
        /// Backing delegate for ActionEvent. It is null until the first handler is added and
        /// becomes null again once the last one is removed, which is why OnActionEvent tests it
        /// before invoking. It is typed ActionEventHandler rather than EventHandler so that it can
        /// carry MatrixActionArgs.
        /// </summary>
        private ActionEventHandler actionEvent;
        /// <summary>
        /// Backing delegate for ButtonSelectTemplateClick. It and the fields down to
        /// buttonLiveScanClick each back the public event of the same name, starting with a
        /// capital. Each is changed only through that event's add and remove accessors and invoked
        /// only by the matching On method.
        /// </summary>
        private EventHandler buttonSelectTemplateClick;
        private EventHandler buttonDesignModeClick;
        private EventHandler buttonLoadSavePrintClick;
        private EventHandler buttonAssignScanJobClick;
        private EventHandler deleteJobsFromSelectionClick;
        private EventHandler buttonCreateFocusMapClick;
        private EventHandler buttonLearnMoveStartPtClick;
        private EventHandler buttonLearnMoveWellDistanceClick;
        private EventHandler buttonLearnMoveFieldDistanceClick;
        private EventHandler buttonStartScanClick;
        private EventHandler buttonPauseScanClick;
        private EventHandler buttonStopScanClick;
        private EventHandler buttonTestAutofocusClick;
        private EventHandler autofocusJobSelectionChanged;
        private EventHandler buttonLiveScanClick;
        private EventHandler extraEvent1;
        private EventHandler extraEvent2;
        private EventHandler extraEvent3;
        private EventHandler extraEvent4;
        private EventHandler extraEvent5;
        private EventHandler extraEvent6;
        private EventHandler extraEvent7;
        private EventHandler extraEvent8;
        private EventHandler extraEvent9;
        private EventHandler extraEvent10;
        private EventHandler extraEvent11;
        private IContainer components;
        private double currentFocusPlaneInMeter;
        private double currentImagePlaneInMeter;
        private EvvaTra.Monitor.Monitor monitor;
        private EvvaTra.Button.Button btnAssignScanJob;
        private EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
        private EvvaTra.Button.Button btnCornerPointAFWellPattern;
        private EvvaTra.Button.Button btnCreateFocusMap;
        private EvvaTra.Button.Button btnDeleteJobsFromSelection;
        private EvvaTra.Button.Button btnDrawStyle;
        private EvvaTra.Button.Button btnDrawStyle2;
        private EvvaTra.Button.Button btnEnableAF;
        private EvvaTra.Button.Button btnEnableAF2;
        private EvvaTra.Button.Button btnEnableRubberBand;
        private EvvaTra.Button.Button btnEnableRubberBand2;
        private EvvaTra.Button.Button btnFlipWellText;
        private EvvaTra.Button.Button btnFlipWellText2;
        private EvvaTra.Button.Button btnHelp;
        private EvvaTra.Button.Button btnIndividualAFScanFieldPattern;
        private EvvaTra.Button.Button btnLabTEK1;
        private EvvaTra.Button.Button btnLabTEK2;
        private EvvaTra.Button.Button btnLabTEK4;
        private EvvaTra.Button.Button btnLabTEK8;
        private EvvaTra.Button.Button btnLearnCurrentXYZ;
        private EvvaTra.Button.Button btnLearnDistanceFieldsXY;
        private EvvaTra.Button.Button btnLearnDistanceWellsXY;
        private EvvaTra.Button.Button btnLearnStartPtXY;
        private EvvaTra.Button.Button btnLearnStartPtXY2;
        private EvvaTra.Button.Button btnLive;
        private EvvaTra.Button.Button btnLive2;
        private EvvaTra.Button.Button btnLoadTemplate;
        private EvvaTra.Button.Button btnLoadTemplate2;
        private EvvaTra.Button.Button btnMoveToFieldXY;
        private EvvaTra.Button.Button btnMoveToFocusPlane;
        private EvvaTra.Button.Button btnMoveToImagePlane;
        private EvvaTra.Button.Button btnMoveToStartPtXY;
        private EvvaTra.Button.Button btnMoveToStartPtXY2;
        private EvvaTra.Button.Button btnMoveToWellXY;
        private EvvaTra.Button.Button btnPause;
        private EvvaTra.Button.Button btnPrintTemplate;
        private EvvaTra.Button.Button btnPrintTemplate2;
        private EvvaTra.Button.Button btnSaveScreenShot;
        private EvvaTra.Button.Button btnSaveScreenShot2;
        private EvvaTra.Button.Button btnSaveTemplate;
        private EvvaTra.Button.Button btnSetAllZZero;
        private EvvaTra.Button.Button btnSetAutofocusPoint;
        private EvvaTra.Button.Button btnSetDriftCompensationPoint;
        private EvvaTra.Button.Button btnSetFocusPlane;
        private EvvaTra.Button.Button btnSetImagePlane;
        private EvvaTra.Button.Button btnSetPumpPoint;
        private EvvaTra.Button.Button btnSetTrackingPoint;
        private EvvaTra.Button.Button btnSetZCurrentToAll;
        private EvvaTra.Button.Button btnSetZCurrentToWell;
        private EvvaTra.Button.Button btnStandardAFScanFieldPattern;
        private EvvaTra.Button.Button btnStandardAFWellPattern;
        private EvvaTra.Button.Button btnStart;
        private EvvaTra.Button.Button btnStop;
        private EvvaTra.Button.Button btnTestAutoFocus;
        private EvvaTra.Button.Button btnWellPlate1;
        private EvvaTra.Button.Button btnWellPlate1536;
        private EvvaTra.Button.Button btnWellPlate24;
        private EvvaTra.Button.Button btnWellPlate384;
        private EvvaTra.Button.Button btnWellPlate96;
        private bool autoStartAfterAFFlagSet;
        private CheckBox chkAutoStartAfterAF;
        private CheckBox chkCAMEnabled;
        private CheckBox chkDzOffset;
        private CheckBox chkEnableDriftCompensation;
        private CheckBox chkEnableIndividualFieldCount;
        private CheckBox chkEnableIndividualStartCoordinates;
        private CheckBox chkEnableTracking;
        private CheckBox chkPumpEnabled;
        private CheckBox chkShowFocusMap;
        private CheckBox chkShowLiveJob;
        private CheckBox chkTrackRemoveBoundaryObjects;
        private CheckBox chkTrackRemoveSmallObjects;
        private ComboBox comboBoxAFJob;
        private ComboBox comboBoxTrackingJob;
        private Common.Enumerations.EScanState curScanState;
        private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel2;
        private LanbeVan help;
        private bool isLoading;
        private Label label1;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label19;
        private Label label2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label3;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label4;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label5;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label6;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label7;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label8;
        private Label label9;
        private Label lblCoutOfFramesAcquired;
        private Label lblCurrentField;
        private Label lblCurrentJob;
        private Label lblCurrentLoop;
        private Label lblCurrentStatus;
        private Label lblCurrentWell;
        private Label lblCurrentXPosition;
        private Label lblCurrentYPosition;
        private Label lbldz;
        private Label lbldzDrift;
        private Label lblStartCoordinateForWell;
        private Label lblStatus;
        private Label lblTotalCountOfFrames;
        private ListBox jobListBox;
        private NumericUpDown numAFCountSlices;
        private NumericUpDown numAFOffset;
        private NumericUpDown numAFPointDesity;
        private NumericUpDown numAFScanRange;
        private NumericUpDown numCountFieldsX;
        private NumericUpDown numCountFieldsY;
        private NumericUpDown numCountLoops;
        private NumericUpDown numCountWellsX;
        private NumericUpDown numCountWellsY;
        private NumericUpDown numCurrentXPos;
        private NumericUpDown numCurrentYPos;
        private NumericUpDown numCurrentZPos;
        private NumericUpDown numDistanceFieldX;
        private NumericUpDown numDistanceFieldY;
        private NumericUpDown numDistanceWellX;
        private NumericUpDown numDistanceWellY;
        private NumericUpDown numDriftCompensationRepeatInterval;
        private NumericUpDown numDriftCountSlices;
        private NumericUpDown numDriftScanRange;
        private NumericUpDown numFieldDistanceX;
        private NumericUpDown numFieldDistanceY;
        private NumericUpDown numPumpDelay;
        private NumericUpDown numPumpRepeatInterval;
        private NumericUpDown numPumpTime;
        private NumericUpDown numStartPtX;
        private NumericUpDown numStartPtX2;
        private NumericUpDown numStartPtY;
        private NumericUpDown numStartPtY2;
        private NumericUpDown numTimeRepeatH;
        private NumericUpDown numTimeRepeatM;
        private NumericUpDown numTimeRepeatS;
        private NumericUpDown numTotalRunTimeH;
        private NumericUpDown numTotalRunTimeM;
        private NumericUpDown numTotalRunTimeS;
        private NumericUpDown numTrackAdaptiveThreshold;
        private NumericUpDown numTrackRepeatInterval;
        private NumericUpDown numTrackSmallObjects;
        private NumericUpDown numWellDistanceX;
        private NumericUpDown numWellDistanceY;
        private NumericUpDown numWellHeight;
        private NumericUpDown numWellWidth;
        private EvvaTra.RoundPanel.RoundPanel roundPanel1;
        private EvvaTra.RoundPanel.RoundPanel roundPanel10;
        private EvvaTra.RoundPanel.RoundPanel roundPanel11;
        private EvvaTra.RoundPanel.RoundPanel roundPanel12;
        private EvvaTra.RoundPanel.RoundPanel roundPanel13;
        private EvvaTra.RoundPanel.RoundPanel roundPanel14;
        private EvvaTra.RoundPanel.RoundPanel roundPanel15;
        private EvvaTra.RoundPanel.RoundPanel roundPanel16;
        private EvvaTra.RoundPanel.RoundPanel roundPanel17;
        private EvvaTra.RoundPanel.RoundPanel roundPanel2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel3;
        private EvvaTra.RoundPanel.RoundPanel roundPanel4;
        private EvvaTra.RoundPanel.RoundPanel roundPanel5;
        private EvvaTra.RoundPanel.RoundPanel roundPanel8;
        private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel2;
        private EvvaTra.RoundPanel.RoundPanel templateSelectPanel;
        private TabPage tabAF;
        private TabPage tabDrift;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private TabPage tabPage5;
        private TabPage tabPattern;
        private TabPage tabPump;
        private TabPage tabTrack;
        private EvvaTra.TabsControl.TabsControl tabsControl;
        private EvvaTra.TabsControl.TabsControl tabsControl1;
        private EvvaTra.TabsControl.TabsControl tabsControl3;
        /// <summary>
        /// With only System and System.Windows.Forms imported, this resolves to the Windows Forms
        /// timer, whose Tick event runs on the UI thread. Tick handlers can therefore touch the
        /// child controls directly without marshalling.
        /// </summary>
        private Timer timer;
        private ToolTip toolTip;
        private bool userSetSTOPCommand;

        /// <summary>
        /// Browsable(true) with this Category lists the event in the designer's event grid under
        /// "(Application Events)". Because the grid sorts categories alphabetically, the leading
        /// parenthesis places this group ahead of letter-named categories.
        /// </summary>
        [Category("(Application Events)"), IsTested, Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types"), Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true)]
        public event ActionEventHandler ActionEvent
        {
            // MethodImplOptions.Synchronized on an instance accessor locks this control object for
            // the call. Every add and remove in this class is therefore serialized against the
            // others and against any lock(this) elsewhere. Without the lock, two concurrent +=
            // calls could both read the old delegate and one handler would be lost.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // += uses Delegate.Combine, which appends to the invocation list without checking
                // for duplicates. Adding the same handler twice makes it run twice on each raise.
                this.actionEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // -= removes the last matching occurrence from the invocation list. Removing a
                // handler that was never added leaves the list unchanged, and removing the only
                // handler sets the field back to null.
                this.actionEvent -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonSelectTemplateClick. The sender is whatever object that call receives,
        /// so a single handler can serve several template buttons and tell them apart by sender.
        /// </summary>
        [Author("Alex Example", Version=1, Date="23.05.2009"), Category("(Application Events)"), Description("This will delegate a mouse click event onto any pre - defined load template button"), IsTested, Browsable(true)]
        public event EventHandler ButtonSelectTemplateClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonSelectTemplateClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonSelectTemplateClick -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonDesignModeClick with the caller's sender and arguments unchanged. Like
        /// the other EventHandler events here, it carries no data of its own, so handlers must read
        /// any state they need from the control or the sender.
        /// </summary>
        [Description("This will delegate a mouse click event on any of the design mode buttons"), Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true), IsTested, Category("(Application Events)")]
        public event EventHandler ButtonDesignModeClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonDesignModeClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonDesignModeClick -= value;
            }
        }

        /// <summary>
        /// One event shared by several buttons. Handlers choose between load, save and print by
        /// inspecting the sender that OnButtonLoadSavePrintClick passes through, because EventArgs
        /// carries nothing to tell them apart.
        /// </summary>
        [Description("This will delegate a mouse click event on any of the load, save ore print buttons"), Author("Alex Example", Version=1, Date="23.05.2009"), Category("(Application Events)"), Browsable(true), IsTested]
        public event EventHandler ButtonLoadSavePrintClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLoadSavePrintClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLoadSavePrintClick -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonAssignScanJobClick. The event only signals the click; assigning the
        /// job is left to whatever handlers the parent attaches.
        /// </summary>
        [Category("(Application Events)"), Author("Alex Example", Version=1, Date="23.05.2009"), IsTested, Description("This will delegate a mouse click onto the assign Job button"), Browsable(true)]
        public event EventHandler ButtonAssignScanJobClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonAssignScanJobClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonAssignScanJobClick -= value;
            }
        }

        /// <summary>
        /// Raised by OnDeleteJobsFromSelectionClick. This control forwards the click without
        /// reading or changing jobListBox itself, so any change to the job list comes from the
        /// subscribers.
        /// </summary>
        [Description("This will delegate a mouse click onto the delete selection button"), Author("Alex Example", Version=1, Date="27.05.2009"), Browsable(true), Category("(Application Events)"), IsTested]
        public event EventHandler DeleteJobsFromSelectionClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.deleteJobsFromSelectionClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.deleteJobsFromSelectionClick -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonCreateFocusMapClick with sender and arguments passed through
        /// unchanged.
        /// </summary>
        [Category("(Application Events)"), Description("This will delegate a mouse click onto the Create Focus Map button"), IsTested, Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true)]
        public event EventHandler ButtonCreateFocusMapClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonCreateFocusMapClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonCreateFocusMapClick -= value;
            }
        }

        /// <summary>
        /// A single event covers both the learn and the move-to start-point buttons. Handlers tell
        /// them apart by the sender forwarded by OnButtonLearnMoveStartPtClick.
        /// </summary>
        [Author("Alex Example", Version=1, Date="23.05.2009"), IsTested, Browsable(true), Category("(Application Events)"), Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        public event EventHandler ButtonLearnMoveStartPtClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLearnMoveStartPtClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLearnMoveStartPtClick -= value;
            }
        }

        /// <summary>
        /// Shared by the learn and move buttons for well distance, distinguished by sender in the
        /// same way as the start-point event.
        /// </summary>
        [Description("This will delegate a mouse click to learn the distance of the wells (or move to)"), IsTested, Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true), Category("(Application Events)")]
        public event EventHandler ButtonLearnMoveWellDistanceClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLearnMoveWellDistanceClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLearnMoveWellDistanceClick -= value;
            }
        }

        /// <summary>
        /// Shared by the learn and move buttons for field distance, raised through
        /// OnButtonLearnMoveFieldDistanceClick.
        /// </summary>
        [Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true), Category("(Application Events)"), Description("This will delegate a mouse click to learn the distance of the fields (or move to)"), IsTested]
        public event EventHandler ButtonLearnMoveFieldDistanceClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLearnMoveFieldDistanceClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLearnMoveFieldDistanceClick -= value;
            }
        }

        /// <summary>
        /// The start, pause and stop events only notify subscribers. Their raising methods do not
        /// change curScanState, userSetSTOPCommand or any child control, so scan-state bookkeeping
        /// has to happen in the handlers.
        /// </summary>
        [Category("(Application Events)"), Description("This will delegate a mouse click onto the start scan button"), IsTested, Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true)]
        public event EventHandler ButtonStartScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonStartScanClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonStartScanClick -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonPauseScanClick. No guard in the shown raising method checks the
        /// current scan state before forwarding.
        /// </summary>
        [Category("(Application Events)"), Description("This will delegate a mouse click onto the pause scan button"), Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true), IsTested]
        public event EventHandler ButtonPauseScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonPauseScanClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonPauseScanClick -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonStopScanClick with sender and arguments unchanged.
        /// </summary>
        [Author("Alex Example", Version=1, Date="23.05.2009"), Category("(Application Events)"), Description("This will delegate a mouse click onto the stop scan button"), Browsable(true), IsTested]
        public event EventHandler ButtonStopScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonStopScanClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonStopScanClick -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonTestAutofocusClick.
        /// </summary>
        [Author("Alex Example", Version=1, Date="23.05.2009"), Category("(Application Events)"), IsTested, Description("This will delegate a mouse click onto the autofocus test scan button"), Browsable(true)]
        public event EventHandler ButtonTestAutofocusClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonTestAutofocusClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonTestAutofocusClick -= value;
            }
        }

        /// <summary>
        /// Despite its click-style description, this event is raised by
        /// OnAutofocusJobSelectionChanged. That method's EventHandler signature also lets it be
        /// attached directly to a selection-changed event, in which case the sender is the control
        /// whose selection changed.
        /// </summary>
        [Author("Alex Example", Version=1, Date="23.05.2009"), Browsable(true), Category("(Application Events)"), Description("This will delegate a mouse click onto the start scan button"), IsTested]
        public event EventHandler AutofocusJobSelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.autofocusJobSelectionChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.autofocusJobSelectionChanged -= value;
            }
        }

        /// <summary>
        /// Raised by OnButtonLiveScanClick.
        /// </summary>
        [Category("(Application Events)"), Description("This will delegate a mouse click onto the live scan button"), Author("Alex Example", Version=1, Date="23.05.2009"), IsTested, Browsable(true)]
        public event EventHandler ButtonLiveScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLiveScanClick += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLiveScanClick -= value;
            }
        }

        /// <summary>
        /// Creates a new MatrixActionArgs from the action kind and its data on each call, but only
        /// when a handler is attached, so nothing is allocated otherwise. The sender is always this
        /// control, not the object where the action started. For example, with one subscriber, a
        /// call with some action value A and data D gives that subscriber (this, args), where args
        /// wraps A and D.
        /// </summary>
        public void OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction matrixAction, EvvaTra.ScanningTemplate.FSMatrixActionData matrixActionData)
        {
            // Invoking a null delegate throws a NullReferenceException, so the call is skipped
            // when no handler is attached.
            if (this.actionEvent != null)
            {
                // Handlers run synchronously on the calling thread, in the order they were added.
                // If one throws, the handlers after it do not run, and the exception reaches the
                // caller of OnActionEvent.
                this.actionEvent(this, new EvvaTra.ScanningTemplate.MatrixActionArgs(matrixAction, matrixActionData));
            }
        }

        /// <summary>
        /// The (object, EventArgs) signature matches EventHandler, so this method, like the On
        /// methods below it, can be attached directly as a child control's event handler. The child
        /// then becomes the sender seen by subscribers.
        /// </summary>
        public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
        {
            // The same null test as in OnActionEvent applies here. A call made before any
            // subscription is silently dropped, so subscribing later does not replay earlier
            // events.
            if (this.autofocusJobSelectionChanged != null)
            {
                this.autofocusJobSelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonAssignScanJobClick subscribers. Because the method is public, code
        /// outside this control can also raise the event without any click.
        /// </summary>
        public void OnButtonAssignScanJobClick(object sender, EventArgs e)
        {
            if (this.buttonAssignScanJobClick != null)
            {
                this.buttonAssignScanJobClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonCreateFocusMapClick subscribers with the original sender and
        /// arguments.
        /// </summary>
        public void OnButtonCreateFocusMapClick(object sender, EventArgs e)
        {
            if (this.buttonCreateFocusMapClick != null)
            {
                this.buttonCreateFocusMapClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonDesignModeClick subscribers. Every design-mode button routed here
        /// shares one event, so the forwarded sender is the only way to tell them apart.
        /// </summary>
        public void OnButtonDesignModeClick(object sender, EventArgs e)
        {
            if (this.buttonDesignModeClick != null)
            {
                this.buttonDesignModeClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonLearnMoveFieldDistanceClick subscribers unchanged.
        /// </summary>
        public void OnButtonLearnMoveFieldDistanceClick(object sender, EventArgs e)
        {
            if (this.buttonLearnMoveFieldDistanceClick != null)
            {
                this.buttonLearnMoveFieldDistanceClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonLearnMoveStartPtClick subscribers. A handler comparing sender against
        /// the learn and move buttons can tell which action was asked for.
        /// </summary>
        public void OnButtonLearnMoveStartPtClick(object sender, EventArgs e)
        {
            if (this.buttonLearnMoveStartPtClick != null)
            {
                this.buttonLearnMoveStartPtClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonLearnMoveWellDistanceClick subscribers unchanged.
        /// </summary>
        public void OnButtonLearnMoveWellDistanceClick(object sender, EventArgs e)
        {
            if (this.buttonLearnMoveWellDistanceClick != null)
            {
                this.buttonLearnMoveWellDistanceClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonLiveScanClick subscribers. Any handler exception propagates to the
        /// caller, which is the child control's click dispatch when the method is attached as a
        /// Click handler.
        /// </summary>
        public void OnButtonLiveScanClick(object sender, EventArgs e)
        {
            if (this.buttonLiveScanClick != null)
            {
                this.buttonLiveScanClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonLoadSavePrintClick subscribers. The sender is left as received so that
        /// the shared handler can pick load, save or print.
        /// </summary>
        public void OnButtonLoadSavePrintClick(object sender, EventArgs e)
        {
            if (this.buttonLoadSavePrintClick != null)
            {
                this.buttonLoadSavePrintClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonPauseScanClick subscribers with no check of the current scan state.
        /// </summary>
        public void OnButtonPauseScanClick(object sender, EventArgs e)
        {
            if (this.buttonPauseScanClick != null)
            {
                this.buttonPauseScanClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonSelectTemplateClick subscribers. If several template buttons are wired
        /// to this method, each click reaches the same handlers, differing only in sender.
        /// </summary>
        public void OnButtonSelectTemplateClick(object sender, EventArgs e)
        {
            if (this.buttonSelectTemplateClick != null)
            {
                this.buttonSelectTemplateClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonStartScanClick subscribers. Handlers run before this method returns,
        /// so a long-running handler blocks the UI thread when the call comes from a click.
        /// </summary>
        public void OnButtonStartScanClick(object sender, EventArgs e)
        {
            if (this.buttonStartScanClick != null)
            {
                this.buttonStartScanClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonStopScanClick subscribers unchanged.
        /// </summary>
        public void OnButtonStopScanClick(object sender, EventArgs e)
        {
            if (this.buttonStopScanClick != null)
            {
                this.buttonStopScanClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to ButtonTestAutofocusClick subscribers unchanged.
        /// </summary>
        public void OnButtonTestAutofocusClick(object sender, EventArgs e)
        {
            if (this.buttonTestAutofocusClick != null)
            {
                this.buttonTestAutofocusClick(sender, e);
            }
        }

        /// <summary>
        /// Forwards to DeleteJobsFromSelectionClick subscribers. Like the other On methods, it
        /// checks the backing field and invokes it only when at least one handler is attached.
        /// </summary>
        public void OnDeleteJobsFromSelectionClick(object sender, EventArgs e)
        {
            if (this.deleteJobsFromSelectionClick != null)
            {
                this.deleteJobsFromSelectionClick(sender, e);
            }
        }
    }
}
