/*
 * Holds the fields and public events of a WinForms user control: scan and measurement state flags,
 * the child controls it lays out, and events a parent form can subscribe to. Each event has a
 * public On... method that raises it only when at least one handler is attached. The click-style
 * raisers pass the caller's sender and EventArgs through unchanged. The action and log raisers
 * build a new MatrixActionArgs or LogEventArgs and send this control as the sender. Because the
 * click raisers have the standard (object, EventArgs) signature, they can be attached directly to
 * a child control's Click event, which turns an inner click into a control-level event. The
 * raisers share no state except their own event fields and need no call order.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

using EvvaTra.RoundPanel;
using RenvaVel.Common;
using EvvaTra.ScanningTemplate;
using EvvaTra.Button;


namespace RenvaVel.MosaicApp2
{
    [System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication2 : System.Windows.Forms.UserControl
    {
        #region supporting members
        /// <summary>
        /// Both measurement-point flags start false. They are instance fields, so each control
        /// instance keeps its own values between calls.
        /// </summary>
        private bool mosaicMeasPt1Active = false;
        private bool mosaicMeasPt2Active = false;
        /// <summary>
        /// These have no initializer, so both plane values start at 0.0. Code that reads them
        /// cannot tell a plane that was never set from one set at exactly zero.
        /// </summary>
        private double currentFocusPlaneInMeter;
        private double currentImagePlaneInMeter;
        /// <summary>
        /// Both flags start false. The auto-start flag and the stop flag are separate fields, so
        /// setting one does not clear the other.
        /// </summary>
        private bool autoStartAfterAFFlagSet = false;
        private bool userSetSTOPCommand = false;
        #endregion


        #region method level members
        /// <summary>
        /// Starts null, so any member that uses this reference needs it assigned first or it will
        /// throw a NullReferenceException.
        /// </summary>
        private RenvaVel.Common.LanbeVan help = null;
        /// <summary>
        /// These four flags have no access modifier, so C# makes them private by default, the same
        /// as the explicitly private fields above. All four start false, one per start or end point
        /// and axis.
        /// </summary>
        bool onButtonLearnMosaicImgStartPointXCLicked = false;
        bool onButtonLearnMosaicImgStartPointYCLicked = false;
        bool onButtonLearnMosaicImgEndPointXCLicked = false;
        bool onButtonLearnMosaicImgEndPointYCLicked = false;
        /// <summary>
        /// Also private by default and false at construction. It is a single instance flag, not a
        /// counter, so nested loads cannot be tracked with it.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// The scan state starts at NOT_INITIALIZED, so it has a defined value before any scan
        /// runs. The short name Common.Enumerations works because this class lives inside the
        /// RenvaVel namespace, and C# name lookup searches the enclosing namespaces, so Common
        /// resolves to RenvaVel.Common.
        /// </summary>
        private RenvaVel.Common.Enumerations.EScanState curScanState = Common.Enumerations.EScanState.NOT_INITIALIZED;
        #endregion

        #region controls
        /// <summary>
        /// Container for non-visual components, in the pattern WinForms designer code uses, so that
        /// such components can be disposed together with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Top-level tab control. Its pages are declared as tabPage1, tabPage3 and, further down,
        /// tabPage2. The field order here need not match the order the tabs are shown in.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// This field, inside the controls region, and m_ScanningTemplate in the properties region
        /// are two separate fields of the same type. Assigning one does not change the other.
        /// </summary>
        private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
        private EvvaTra.Button.Button btnLive;
        private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
        /// <summary>
        /// The repeat interval is spread over three NumericUpDown fields: this seconds field plus
        /// numTimeRepeatM and numTimeRepeatH declared later. Any total time has to combine all
        /// three.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimeRepeatS;
        /// <summary>
        /// A NumericUpDown stores its value as a decimal, so code that feeds this count into int or
        /// double arithmetic has to convert it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCountLoops;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private EvvaTra.RoundPanel.RoundPanel roundPanel4;
        /// <summary>
        /// Start point and field distance, each as a separate X and Y NumericUpDown. A second
        /// start-point pair, numStartPtX2 and numStartPtY2, is declared later, and the two pairs
        /// are distinct controls with separate values.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numStartPtX;
        private System.Windows.Forms.NumericUpDown numStartPtY;
        private System.Windows.Forms.NumericUpDown numDistanceFieldX;
        private System.Windows.Forms.NumericUpDown numDistanceFieldY;
        private EvvaTra.Button.Button btnLearnStartPtXY;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private EvvaTra.Button.Button btnMoveToStartPtXY;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private EvvaTra.Button.Button btnMoveToFieldXY;
        private System.Windows.Forms.Label label14;
        private EvvaTra.RoundPanel.RoundPanel roundPanel3;
        private EvvaTra.RoundPanel.RoundPanel roundPanel11;
        private EvvaTra.Button.Button btnSaveScreenShot;
        private System.Windows.Forms.Label label43;
        private EvvaTra.Button.Button btnLoadTemplate;
        private EvvaTra.Button.Button btnPrintTemplate;
        private EvvaTra.RoundPanel.RoundPanel roundPanel10;
        /// <summary>
        /// Field counts are kept per axis, so a grid of fields is described by the X count and the
        /// Y count together. For example, 3 and 2 give 6 fields.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCountFieldsY;
        private System.Windows.Forms.NumericUpDown numCountFieldsX;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private EvvaTra.RoundPanel.RoundPanel roundPanel5;
        private EvvaTra.Button.Button btnEnableAF;
        private System.Windows.Forms.Label label42;
        private EvvaTra.Button.Button btnFlipWellText;
        private EvvaTra.Button.Button btnEnableRubberBand;
        private EvvaTra.RoundPanel.RoundPanel templateSelectPanel;
        private EvvaTra.Button.Button btnWellPlate1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label2;
        private EvvaTra.Button.Button btnLabTEK1;
        private System.Windows.Forms.Label label1;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel2;
        private EvvaTra.RoundPanel.RoundPanel monitorPanel;
        private System.Windows.Forms.Label lblCurrentStatus;
        private System.Windows.Forms.Label lblCoutOfFramesAcquired;
        private System.Windows.Forms.Label lblTotalCountOfFrames;
        private System.Windows.Forms.Label lblCurrentYPosition;
        private System.Windows.Forms.Label lblCurrentXPosition;
        private System.Windows.Forms.Label lblCurrentLoop;
        private System.Windows.Forms.Label lblCurrentJob;
        private System.Windows.Forms.Label lblCurrentWell;
        private System.Windows.Forms.Label lblCurrentField;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        /// <summary>
        /// The control has three live buttons (btnLive, btnLive2 and btnLive3), one on each
        /// experiment panel. Each is its own control with its own events.
        /// </summary>
        private EvvaTra.Button.Button btnLive2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel12;
        /// <summary>
        /// A WinForms ListBox holds the job entries. It sits next to the assign and
        /// delete-selection buttons, whose clicks are surfaced through the events below.
        /// </summary>
        private System.Windows.Forms.ListBox jobListBox;
        private EvvaTra.Button.Button btnAssignScanJob;
        private EvvaTra.Button.Button btnStop;
        private EvvaTra.Button.Button btnPause;
        private EvvaTra.Button.Button btnStart;
        private System.Windows.Forms.Label label47;
        private EvvaTra.Button.Button btnCreateFocusMap;
        private EvvaTra.RoundPanel.RoundPanel roundPanel13;
        private EvvaTra.RoundPanel.RoundPanel roundPanel14;
        private System.Windows.Forms.CheckBox chkEnableDriftCompensation;
        private System.Windows.Forms.NumericUpDown numDriftCompensationRepeatInterval;
        private EvvaTra.Button.Button btnSetDriftCompensationPoint;
        private System.Windows.Forms.Label label49;
        private EvvaTra.RoundPanel.RoundPanel roundPanel15;
        private System.Windows.Forms.NumericUpDown numStartPtX2;
        private System.Windows.Forms.NumericUpDown numStartPtY2;
        private EvvaTra.Button.Button btnLearnStartPtXY2;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private EvvaTra.Button.Button btnMoveToStartPtXY2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel16;
        private EvvaTra.Button.Button btnLoadTemplate2;
        private EvvaTra.Button.Button btnSaveScreenShot2;
        private EvvaTra.Button.Button btnPrintTemplate2;
        private EvvaTra.Button.Button btnEnableAF2;
        private EvvaTra.Button.Button btnFlipWellText2;
        private EvvaTra.Button.Button btnSaveTemplate;
        private EvvaTra.Button.Button btnEnableRubberBand2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel17;
        private System.Windows.Forms.ComboBox comboBoxAFJob;
        /// <summary>
        /// The autofocus settings (point density, scan range and slice count) are separate
        /// NumericUpDown fields, and the drift section has its own range and slice fields further
        /// down. The two sets do not share values.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numAFPointDesity;
        private System.Windows.Forms.NumericUpDown numAFScanRange;
        private System.Windows.Forms.NumericUpDown numAFCountSlices;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbldz;
        private EvvaTra.Button.Button btnTestAutoFocus;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
        private System.Windows.Forms.Label label58;
        private EvvaTra.Button.Button btnStandardAFScanFieldPattern;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel3;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.NumericUpDown numTimeRepeatM;
        private System.Windows.Forms.NumericUpDown numTimeRepeatH;
        private System.Windows.Forms.CheckBox chkShowFocusMap;
        private EvvaTra.RoundPanel.RoundPanel roundPanel1;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.NumericUpDown numCurrentZPos;
        private System.Windows.Forms.NumericUpDown numCurrentXPos;
        private System.Windows.Forms.NumericUpDown numCurrentYPos;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label50;
        private EvvaTra.Button.Button btnSetMosaicPosition;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.CheckBox chkAutoStartAfterAF;
        private EvvaTra.Button.Button btnDeleteJobsFromSelection;
        /// <summary>
        /// The monitor panel above holds plain status labels, while this field is a separate custom
        /// control type.
        /// </summary>
        private EvvaTra.Monitor.Monitor monitor;
        /// <summary>
        /// A WinForms ToolTip is a component, not a child control, so it does not show up in the
        /// Controls collection.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private EvvaTra.Button.Button btnHelp;
        private EvvaTra.Button.Button button2;
        private EvvaTra.Button.Button button1;
        /// <summary>
        /// tabPage2 is declared here, after tabPage3, and shares the top-level tabsControl with the
        /// other two pages. Declaration order has no effect on tab order.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage2;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel3;
        private EvvaTra.Button.Button btnLive3;
        private EvvaTra.Button.Button btnStop2;
        private EvvaTra.Button.Button btnPause2;
        private EvvaTra.Button.Button btnStartCalibration;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label41;
        private EvvaTra.RoundPanel.RoundPanel roundPanel7;
        private System.Windows.Forms.NumericUpDown numCurrentZPos3;
        private System.Windows.Forms.Label label62;
        private EvvaTra.Button.Button btnLearnCurrentXYZ2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel20;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel2;
        private System.Windows.Forms.NumericUpDown numScanImgRotation;
        private System.Windows.Forms.Label labelScanFieldRotation;
        private System.Windows.Forms.Label labelTotalMosaicSize;
        private System.Windows.Forms.NumericUpDown numMosaicImgWidth;
        private System.Windows.Forms.NumericUpDown numMosaicImgHeight;
        private System.Windows.Forms.NumericUpDown numMosaicImgStartX;
        private System.Windows.Forms.NumericUpDown numMosaicImgStartY;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label labelMosaicCalibrationStartPoint;
        private EvvaTra.Button.Button btnMoveToMosaicImgEndPoint;
        private EvvaTra.Button.Button btnLearnMosaicImgEndPoint;
        private System.Windows.Forms.NumericUpDown numMosaicImgEndX;
        private System.Windows.Forms.NumericUpDown numMosaicImgEndY;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label87;
        private EvvaTra.Button.Button btnMoveToMosaicImgStartPoint;
        private EvvaTra.Button.Button btnLearnMosaicImgStartPoint;
        private EvvaTra.RoundPanel.RoundPanel roundPanel25;
        private System.Windows.Forms.NumericUpDown numTileImgOverlapX;
        private System.Windows.Forms.NumericUpDown numTileImgOverlapY;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label labelTileImgOverlap;
        private System.Windows.Forms.NumericUpDown numSingleImgWidth;
        private System.Windows.Forms.NumericUpDown numSingleImgHeight;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label labelSingleScanImgSize;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label labelMosaicCalibrationEndPoint;
        /// <summary>
        /// Five mosaic image buttons, mosImg1 to mosImg5. Their declarations are split by the third
        /// rubber-band button, but they form one set.
        /// </summary>
        private EvvaTra.Button.Button mosImg1;
        private EvvaTra.Button.Button btnEnableRubberBand3;
        private EvvaTra.Button.Button mosImg2;
        private EvvaTra.Button.Button mosImg3;
        private EvvaTra.Button.Button mosImg4;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.NumericUpDown numWellHeight;
        private System.Windows.Forms.NumericUpDown numWellWidth;
        private EvvaTra.Button.Button mosImg5;
        private System.Windows.Forms.CheckBox chkFlipImage;
        private System.Windows.Forms.Label labelFlipImage;
        private System.Windows.Forms.Label labelGrad;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.CheckBox chkDzOffset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numAFOffset;
        /// <summary>
        /// Nested tab controls (tabsControl1 and tabsControl6) sit inside the top-level one. Their
        /// pages are separate TabPage fields.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl1;
        private System.Windows.Forms.TabPage tabPattern;
        private System.Windows.Forms.TabPage tabAF;
        private System.Windows.Forms.TabPage tabDrift;
        private EvvaTra.Button.Button btnIndividualAFScanFieldPattern;
        private EvvaTra.Button.Button btnSetAutofocusPoint;
        private System.Windows.Forms.TabPage tabPump;
        private System.Windows.Forms.NumericUpDown numPumpTime;
        private EvvaTra.Button.Button btnSetPumpPoint;
        private System.Windows.Forms.NumericUpDown numPumpDelay;
        private System.Windows.Forms.NumericUpDown numPumpRepeatInterval;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label lbldzDrift;
        private System.Windows.Forms.NumericUpDown numDriftScanRange;
        private System.Windows.Forms.NumericUpDown numDriftCountSlices;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox chkCAMEnabled;
        private System.Windows.Forms.CheckBox chkPumpEnabled;
        private System.Windows.Forms.CheckBox chkEnablePercent;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown numTileImgOverlapPercent;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label30;
        private EvvaTra.Button.Button btnSetZCurrentToAll;
        private EvvaTra.TabsControl.TabsControl tabsControl6;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private EvvaTra.Button.Button btnMoveToFocusPlane;
        private EvvaTra.Button.Button btnMoveToImagePlane;
        private EvvaTra.Button.Button btnSetImagePlane;
        private EvvaTra.Button.Button btnSetFocusPlane;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.CheckBox chkShowLiveJob;
        private EvvaTra.Button.Button btnResetMosaicSize;
        private EvvaTra.Button.Button btnSetRightBoundary;
        private EvvaTra.Button.Button btnSetBottomBoundary;
        private EvvaTra.Button.Button btnSetLeftBoundary;
        private EvvaTra.Button.Button btnSetTopBoundary;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick through the UI message loop on the thread that
        /// owns the control, so its handlers can touch these controls directly without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        #endregion

        #region properties

        #region ScanningTemplate
        /// <summary>
        /// Starts null, so anything that reads this template must check for null or run after it
        /// has been assigned.
        /// </summary>
        private ScanningTemplate m_ScanningTemplate = null;
        #endregion
        #endregion

        #region events
        #region ActionEvent
        /// <summary>
        /// Browsable(true) lists the event in the designer's Properties window, and Category and
        /// Description set its group and help text there. These attributes affect only design-time
        /// display, not how the event is raised.
        /// </summary>
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")
        ]
        public event ActionEventHandler ActionEvent;
        /// <summary>
        /// This is public, so parent code can raise ActionEvent too, not just this control. The
        /// MatrixActionArgs object is built inside the null check, so nothing is allocated when
        /// there are no subscribers.
        /// </summary>
        public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            // An event with no subscribers holds a null delegate, and invoking a null delegate
            // throws NullReferenceException. The check turns a raise with no listeners into a
            // no-op.
            if (null != ActionEvent)
            {
                // The sender is always this control, not the caller, so subscribers see the user
                // control as the source whatever code called OnActionEvent.
                this.ActionEvent(this, new MatrixActionArgs(matrixAction, matrixActionData));
            }
        }
        #endregion
        #region LogEvent
        [
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "12.08.2009"
            ),
        Description("A\t\t" +
                    "/// A global process event handler to inform the master about current logger events of the control."),
        Category("(Application Events)"),
        Browsable(true),
        RenvaVel.Common.IsTested
        ]
        public event ScanningTemplate.LogEventHandler LogEvent;
        /// <summary>
        /// This packs the level, message and exception into one LogEventArgs and sends this control
        /// as the sender. It does not check the message or the exception itself; it passes both on
        /// as given.
        /// </summary>
        public void OnLogEvent(ELogLevel logLevel, string logMessage, Exception logException)
        {
            // As with the other raisers, a log entry raised with no LogEvent subscribers is simply
            // dropped. Nothing is stored or queued for handlers that attach later.
            if (null != this.LogEvent)
            {
                this.LogEvent(this, new LogEventArgs(logLevel, logMessage, logException));
            }
        }
        #endregion
        #region ButtonSelectTemplateClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click event onto any pre - defined load template button")
        ]
        public event EventHandler ButtonSelectTemplateClick;
        /// <summary>
        /// The (object, EventArgs) signature matches EventHandler, so this method can be attached
        /// straight to a child button's Click. The subscriber then receives the clicked button as
        /// sender, which tells it which template button was pressed.
        /// </summary>
        public void OnButtonSelectTemplateClick(object sender, EventArgs e)
        {
            if (null != this.ButtonSelectTemplateClick)
            {
                // This is the same event field as in the null check. The this. prefix is left out
                // here, but C# resolves the name to the same member.
                ButtonSelectTemplateClick(sender, e);
            }
        }
        #endregion
        #region ButtonDesignModeClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click event on any of the design mode buttons")
        ]
        public event EventHandler ButtonDesignModeClick;
        /// <summary>
        /// This raiser forwards the sender and EventArgs without wrapping them. One subscriber on
        /// ButtonDesignModeClick can tell the design-mode buttons apart only by the sender it
        /// receives.
        /// </summary>
        public void OnButtonDesignModeClick(object sender, EventArgs e)
        {
            if (null != this.ButtonDesignModeClick)
            {
                this.ButtonDesignModeClick(sender, e);
            }
        }
        #endregion
        #region ButtonSaveLoadPrintClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click event on any of the load, save ore print buttons")
        ]
        public event EventHandler ButtonLoadSavePrintClick;
        /// <summary>
        /// Load, save and print share this one event, so a handler has to branch on the forwarded
        /// sender to know which action was asked for. With no subscribers, the click is ignored.
        /// </summary>
        public void OnButtonLoadSavePrintClick(object sender, EventArgs e)
        {
            if (null != this.ButtonLoadSavePrintClick)
            {
                ButtonLoadSavePrintClick(sender, e);
            }
        }
        #endregion

        #region JobButtonClicks
        #region ButtonAssignScanJobClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click onto the assign Job button")
        ]
        public event EventHandler ButtonAssignScanJobClick;
        /// <summary>
        /// This forwards an assign-job click to ButtonAssignScanJobClick. The EventArgs object is
        /// passed as is, so subscribers get exactly what the original click produced.
        /// </summary>
        public void OnButtonAssignScanJobClick(object sender, EventArgs e)
        {
            if (null != this.ButtonAssignScanJobClick)
            {
                ButtonAssignScanJobClick(sender, e);
            }
        }
        #endregion
        #region DeleteJobsFromSelectionClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "27.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click onto the delete selection button")
        ]
        public event EventHandler DeleteJobsFromSelectionClick;
        /// <summary>
        /// This is a separate event from ButtonAssignScanJobClick, so a parent that handles
        /// assigning jobs gets nothing when the delete-selection button is clicked unless it
        /// subscribes here too.
        /// </summary>
        public void OnDeleteJobsFromSelectionClick(object sender, EventArgs e)
        {
            if (null != this.DeleteJobsFromSelectionClick)
            {
                DeleteJobsFromSelectionClick(sender, e);
            }
        }
        #endregion
        #endregion

        #region ButtonCreateFocusMapClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click onto the Create Focus Map button")
        ]
        public event EventHandler ButtonCreateFocusMapClick;
        /// <summary>
        /// This has the same null-guarded forwarding as the other click raisers. Calling it with no
        /// subscribers does nothing and throws nothing.
        /// </summary>
        public void OnButtonCreateFocusMapClick(object sender, EventArgs e)
        {
            if (null != this.ButtonCreateFocusMapClick)
            {
                ButtonCreateFocusMapClick(sender, e);
            }
        }
        #endregion
        #region ButtonLearnMoveStartPtClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")
        ]
        public event EventHandler ButtonLearnMoveStartPtClick;
        /// <summary>
        /// One event covers both learning and moving to the start point, as the description says.
        /// The handler has to tell the two apart from the sender it receives.
        /// </summary>
        public void OnButtonLearnMoveStartPtClick(object sender, EventArgs e)
        {
            if (null != this.ButtonLearnMoveStartPtClick)
            {
                ButtonLearnMoveStartPtClick(sender, e);    
            }
        }
        #endregion
        #region ButtonLearnMoveWellDistanceClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click to learn the distance of the wells (or move to)")
        ]
        public event EventHandler ButtonLearnMoveWellDistanceClick;
        /// <summary>
        /// This works like OnButtonLearnMoveStartPtClick but raises the well-distance event, so one
        /// handler can be shared with the other learn/move events or each can have its own.
        /// </summary>
        public void OnButtonLearnMoveWellDistanceClick(object sender, EventArgs e)
        {
            if (null != this.ButtonLearnMoveWellDistanceClick)
            {
                ButtonLearnMoveWellDistanceClick(sender, e);
            }
        }
        #endregion
        #region ButtonLearnMoveFieldDistanceClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click to learn the distance of the fields (or move to)")
        ]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;
        /// <summary>
        /// This raises the field-distance learn/move event. The sender and EventArgs are forwarded
        /// unchanged, so the handler sees the original clicked control.
        /// </summary>
        public void OnButtonLearnMoveFieldDistanceClick(object sender, EventArgs e)
        {
            if (null != this.ButtonLearnMoveFieldDistanceClick)
            {
                ButtonLearnMoveFieldDistanceClick(sender, e);
            }
        }
        #endregion
        #region ButtonStartCalibrationScanClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start calibration scan button")
        ]
        public event EventHandler ButtonStartCalibrationScanClick;
        /// <summary>
        /// Starting a calibration scan is its own event, separate from ButtonStartScanClick. A
        /// subscriber to the normal start event is not told about calibration starts.
        /// </summary>
        public void OnButtonStartCalibrationScanClick(object sender, EventArgs e)
        {
            if (null != this.ButtonStartCalibrationScanClick)
            {
                ButtonStartCalibrationScanClick(sender, e);  
            }
        }
        #endregion
        #region ButtonStartScanClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click onto the start scan button")
        ]
        public event EventHandler ButtonStartScanClick;
        /// <summary>
        /// This raises the normal start-scan event. The raiser has no guard against a scan already
        /// running; whether a start is acceptable is up to the subscriber.
        /// </summary>
        public void OnButtonStartScanClick(object sender, EventArgs e)
        {
            if (null != this.ButtonStartScanClick)
            {
                ButtonStartScanClick(sender, e);   
            }
        }
        #endregion
        #region ButtonPauseCalibrationScanClick
        [
        RenvaVel.Common.IsTested,
        Browsable(true),
        RenvaVel.Common.Author
            (
                "Alex Example",
                Version = 1,
                Date = "23.05.2009"
            ),
        Category("(Application Events)"),
        Description("This will delegate a mouse click onto the pause calibration scan button")
        ]
        public event EventHandler ButtonPauseCalibrationScanClick;
        /// <summary>
        /// The pause raiser for the calibration scan forwards the click the same way as the start
        /// raisers. Like every raiser here, it returns without effect when
        /// ButtonPauseCalibrationScanClick has no handlers attached.
        /// </summary>
        public void OnButtonPauseCalibrationScanClick(object sender, EventArgs e)
        {
            if (null != this.ButtonPauseCalibrationScanClick)
            {
                ButtonPauseCalibrationScanClick(sender, e);
            }
        }
        #endregion
        #endregion
    }
}
