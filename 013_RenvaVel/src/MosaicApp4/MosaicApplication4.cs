/*
 * Declares part of a Windows Forms user control that reports activity to its host through public
 * events and holds private state flags and references to its child controls. Every On... method
 * checks its event for subscribers and invokes it only when one exists, so calling a raiser with
 * no handlers attached does nothing. The action and log raisers wrap their parameters in a new
 * MatrixActionArgs or LogEventArgs and send this control as the sender. The nine button raisers
 * forward the sender and EventArgs they receive unchanged. The DesignerAttribute names
 * ParentControlDesigner, which lets child controls be placed on this control in the Windows Forms
 * designer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using EvvaTra.Button;
using EvvaTra.ScanningTemplate;
using EvvaTra.Monitor;

using RenvaVel.Common;
using RenvaVel.Common.Enumerations;

using EvvaTra.TabsControl;
using System.Threading;

namespace RenvaVel.MosaicApp4
{
    /// <summary>
    /// A 2nd generation user control of the MosaicApplication.
    /// </summary>
    [DesignerAttribute("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MosaicApplication4 : UserControl
    {
        #region EVENTS

        #region ActionEvent

        /// <summary>
        /// A global process event handler to inform the parent about current actions of its control. Will contain different action types 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event ActionEventHandler ActionEvent;

        /// <summary>
        /// Allows processes to parent to fire / publish ActionEvent
        /// </summary>
        /// <param name="matrixAction">Type of action fired</param>
        /// <param name="matrixActionData">Action data object</param>
        public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            // If the action event is set
            if (ActionEvent != null)
            {
                // Fire the event and report action
                ActionEvent(this, new MatrixActionArgs(matrixAction, matrixActionData));
            }
        }

        #endregion

        #region LogEvent

        /// <summary>
        /// A global process event handler to inform the master about current logger events of the control.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("A       /// A global process event handler to inform the master about current logger events of the control.")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "12.08.2009")]
        [IsTested]
        public event ScanningTemplate.LogEventHandler LogEvent;
        /// <summary>
        /// Allows the subnet to parent to fire / publish LogEvent
        /// </summary>
        public void OnLogEvent(ELogLevel logLevel, string logMessage, Exception logException)
        {
            // If the log event is set
            if (LogEvent != null)
            {
                // Fire the event and report action
                LogEvent(this, new LogEventArgs(logLevel, logMessage, logException));
            }
        }

        #endregion

        #endregion

        #region EVENTS
        #region ButtonSelectTemplateClick
        /// <summary>
        /// This will delegate a mouse click event onto any pre - defined load template button 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click event onto any pre - defined load template button")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonSelectTemplateClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonSelectTemplateClick
        /// </summary>
        public void OnButtonSelectTemplateClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonSelectTemplateClick != null)
            {
                // The sender passed in is forwarded instead of this, so a subscriber receives
                // whatever object the caller supplied, such as a clicked button. One handler
                // attached here can therefore tell several source buttons apart by comparing
                // sender, and it should not assume sender is the MosaicApplication4 itself.
                ButtonSelectTemplateClick(sender, e);
            }
        }
        #endregion

        #region ButtonDesignModeClick
        /// <summary>
        /// This will delegate a mouse click event on any of the design mode buttons
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click event on any of the design mode buttons")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonDesignModeClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonDesignModeClick
        /// </summary>
        public void OnButtonDesignModeClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonDesignModeClick != null)
            {
                // The EventArgs instance is forwarded as is, so if the caller supplies a subclass
                // such as MouseEventArgs, subscribers receive that same object and can recover the
                // extra data with a type check.
                ButtonDesignModeClick(sender, e);
            }
        }
        #endregion

        #region ButtonLoadSavePrintClick
        /// <summary>
        /// This will delegate a mouse click event on any of the load, save ore print buttons
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click event on any of the load, save ore print buttons")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonLoadSavePrintClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonLoadSavePrintClick
        /// </summary>
        public void OnButtonLoadSavePrintClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonLoadSavePrintClick != null)
            {
                // No argument says which action was requested; the only thing that distinguishes
                // one source from another is the sender the caller passes in.
                ButtonLoadSavePrintClick(sender, e);
            }
        }
        #endregion

        #region ButtonAssignScanJobClick
        /// <summary>
        /// This will delegate a mouse click onto the assign Job button 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click onto the assign Job button")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonAssignScanJobClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonAssignScanJobClick
        /// </summary>
        public void OnButtonAssignScanJobClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonAssignScanJobClick != null)
            {
                // Delegate invocation is synchronous: handlers run on the calling thread in the
                // order they were subscribed. A slow handler delays the return of this method and
                // of any click handler that called it.
                ButtonAssignScanJobClick(sender, e);
            }
        }
        #endregion

        #region DeleteJobsFromSelectionClick

        /// <summary>
        /// This will delegate a mouse click onto the delete selection button 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click onto the delete selection button")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "27.05.2009")]
        [IsTested]
        public event EventHandler DeleteJobsFromSelectionClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish DeleteJobsFromSelectionClick
        /// </summary>
        public void OnDeleteJobsFromSelectionClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (DeleteJobsFromSelectionClick != null)
            {
                // If a handler throws, the exception propagates out of this method and the
                // handlers after it in the invocation list are not called.
                DeleteJobsFromSelectionClick(sender, e);
            }
        }

        #endregion

        #region ButtonCreateFocusMapClick
        /// <summary>
        /// This will delegate a mouse click onto the Create Focus Map button
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click onto the Create Focus Map button")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonCreateFocusMapClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonCreateFocusMapClick
        /// </summary>
        public void OnButtonCreateFocusMapClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonCreateFocusMapClick != null)
            {
                // The method is public, so code other than a click handler can raise this event
                // directly and trigger the same response in subscribers without any button being
                // pressed.
                ButtonCreateFocusMapClick(sender, e);
            }
        }
        #endregion

        #region ButtonLearnMoveStartPtClick
        /// <summary>
        /// This will delegate a mouse click onto the start co-ordinates (or moveto) 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonLearnMoveStartPtClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonLearnMoveStartPtClick
        /// </summary>
        public void OnButtonLearnMoveStartPtClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonLearnMoveStartPtClick != null)
            {
                // The signature matches EventHandler, so this method can itself be attached to a
                // button's Click event and will relay that click with the button as sender.
                ButtonLearnMoveStartPtClick(sender, e);
            }
        }
        #endregion

        #region ButtonLearnMoveWellDistanceClick
        /// <summary>
        /// This will delegate a mouse click to learn the distance of the wells (or move to) 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click to learn the distance of the wells (or move to)")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonLearnMoveWellDistanceClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonLearnMoveWellDistanceClick
        /// </summary>
        public void OnButtonLearnMoveWellDistanceClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonLearnMoveWellDistanceClick != null)
            {
                // Invoking a delegate field that has no subscribers throws NullReferenceException.
                // The null check above prevents that, so without it a call made while nothing is
                // attached would fail.
                ButtonLearnMoveWellDistanceClick(sender, e);
            }
        }
        #endregion

        #region ButtonLearnMoveFieldDistanceClick
        /// <summary>
        /// This will delegate a mouse click to learn the distance of the fields (or move to) 
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("This will delegate a mouse click to learn the distance of the fields (or move to)")]
        [System.ComponentModel.Category("(Application Events)")]
        [Author("Alex Sample", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;
        /// <summary>
        /// Allows the subnet to parent to fire / publish ButtonLearnMoveFieldDistanceClick
        /// </summary>
        public void OnButtonLearnMoveFieldDistanceClick(object sender, System.EventArgs e)
        {
            // Fire Event
            if (ButtonLearnMoveFieldDistanceClick != null)
            {
                // As with the other relays, nothing is returned and no field of this control
                // changes; the whole effect lies in the handlers that subscribers have attached.
                ButtonLearnMoveFieldDistanceClick(sender, e);
            }
        }
        #endregion

        #endregion

        #region NON-PUBLIC FIELDS

        /// <summary>
        /// Double fields start at 0 even without an initializer, so the explicit value changes
        /// nothing. NumericUpDown.Value is decimal, and C# needs an explicit cast in both
        /// directions between decimal and double, so moving this value to or from an up-down
        /// control requires a conversion.
        /// </summary>
        double currentFocusPlaneInMeter = 0;
        /// <summary>
        /// Both plane fields start at 0, so until one is assigned it holds the same value as the
        /// other, and a real position of 0 cannot be told apart from a value that was never set.
        /// </summary>
        double currentImagePlaneInMeter = 0;
        /// <summary>
        /// A bool has no unset state, so false here means either cleared or never assigned; both
        /// cases look the same to any code that reads it.
        /// </summary>
        bool autoStartAfterAFFlagSet = false;
        /// <summary>
        /// Starts false and is a separate field from autoStartAfterAFFlagSet, so setting one has no
        /// effect on the other.
        /// </summary>
        bool userSetSTOPCommand = false;
        // help
        LanbeVan help = new LanbeVan(null, "UM_MOSAIC_APPLICATION4.html");

        /// <summary>
        /// There is one flag for each coordinate of the start and end points. The four are
        /// independent, so code that needs both X and Y of one point must check two flags.
        /// </summary>
        bool onButtonLearnMosaicImgStartPointXCLicked = false;
        bool onButtonLearnMosaicImgStartPointYCLicked = false;
        /// <summary>
        /// The end-point pair mirrors the start-point pair, and all four start false, so a freshly
        /// created control reports no point coordinate as clicked.
        /// </summary>
        bool onButtonLearnMosaicImgEndPointXCLicked = false;
        bool onButtonLearnMosaicImgEndPointYCLicked = false;
        /// <summary>
        /// As an instance field, each MosaicApplication4 keeps its own value, so the flag on one
        /// control does not affect any other instance placed on the same form.
        /// </summary>
        bool isLoading = false;
        /// <summary>
        /// NumericUpDown raises ValueChanged for changes made in code as well as for user edits.
        /// While this flag is false, nothing in these declarations suppresses those events.
        /// </summary>
        bool ignoreOnCalibrationValueChanged = false;
        /// <summary>
        /// There is no initializer, so the field holds default(EScanState), the value whose
        /// underlying number is 0. That value need not match any named member of the enumeration.
        /// </summary>
        EScanState curScanState;

        #endregion

        #region CONTROLS

        /// <summary>
        /// An IContainer field; non-visual components such as the ToolTip below can be added to it
        /// so they are disposed together with it. It stays null until something assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The order in which tab fields are declared does not set the tab order on screen; that
        /// follows the order in which pages are added to the control's page collection.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private EvvaTra.RoundPanel.RoundPanel scanningTemplatePanel1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// This control is separate from the RoundPanel fields scanningTemplatePanel1 to
        /// scanningTemplatePanel3. Its namespace also supplies the LogEventHandler type that
        /// LogEvent is declared with.
        /// </summary>
        private EvvaTra.ScanningTemplate.ScanningTemplate scanningTemplate;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel1;
        /// <summary>
        /// btnLive, btnLive2 and btnLive3 are separate fields, and nothing in these declarations
        /// links their enabled or pressed state; keeping them in step takes explicit code for each.
        /// </summary>
        private EvvaTra.Button.Button btnLive;
        private EvvaTra.RoundPanel.RoundPanel countOfLoopsPanel;
        /// <summary>
        /// NumericUpDown defaults to a Minimum of 0, a Maximum of 100 and 0 decimal places unless
        /// those properties are set, so the seconds, minutes and hours fields each accept whole
        /// values from 0 to 100 by default.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTimeRepeatS;
        private System.Windows.Forms.NumericUpDown numCountLoops;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private EvvaTra.RoundPanel.RoundPanel roundPanel4;
        /// <summary>
        /// Setting NumericUpDown.Value in code to a number outside Minimum to Maximum throws
        /// ArgumentOutOfRangeException rather than clamping it, so coordinates assigned from
        /// outside must be checked or limited first.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numStartPtX;
        private System.Windows.Forms.NumericUpDown numStartPtY;
        private System.Windows.Forms.NumericUpDown numDistanceWellX;
        private System.Windows.Forms.NumericUpDown numDistanceWellY;
        private System.Windows.Forms.NumericUpDown numDistanceFieldX;
        private System.Windows.Forms.NumericUpDown numDistanceFieldY;
        /// <summary>
        /// There is a second learn button with the suffix 2 further down; the two are distinct
        /// fields, and any behavior they share must be wired to each one separately.
        /// </summary>
        private EvvaTra.Button.Button btnLearnStartPtXY;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private EvvaTra.Button.Button btnMoveToStartPtXY;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private EvvaTra.Button.Button btnLearnDistanceWellsXY;
        private EvvaTra.Button.Button btnMoveToWellXY;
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
        private System.Windows.Forms.NumericUpDown numWellDistanceY;
        private System.Windows.Forms.NumericUpDown numWellDistanceX;
        /// <summary>
        /// The well and field count up-down controls hold decimal values. Using them as loop bounds
        /// or array sizes needs an explicit conversion to int, which drops any fraction.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numCountWellsY;
        private System.Windows.Forms.NumericUpDown numCountWellsX;
        private System.Windows.Forms.NumericUpDown numCountFieldsY;
        private System.Windows.Forms.NumericUpDown numCountFieldsX;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private EvvaTra.RoundPanel.RoundPanel roundPanel5;
        private EvvaTra.Button.Button btnEnableAF;
        private System.Windows.Forms.Label label42;
        private EvvaTra.Button.Button btnFlipWellText;
        private EvvaTra.Button.Button btnEnableRubberBand;
        private EvvaTra.RoundPanel.RoundPanel templateSelectPanel;
        /// <summary>
        /// The well-plate and LabTEK buttons are declared in a mixed order (1, 96, 384, 24, 1536),
        /// so field order is not a reliable guide to how they are laid out or iterated.
        /// </summary>
        private EvvaTra.Button.Button btnWellPlate1;
        private System.Windows.Forms.Label label29;
        private EvvaTra.Button.Button btnWellPlate96;
        private EvvaTra.Button.Button btnWellPlate384;
        private EvvaTra.Button.Button btnWellPlate24;
        private EvvaTra.Button.Button btnWellPlate1536;
        private System.Windows.Forms.Label label2;
        private EvvaTra.Button.Button btnLabTEK2;
        private EvvaTra.Button.Button btnLabTEK4;
        private EvvaTra.Button.Button btnLabTEK1;
        private EvvaTra.Button.Button btnLabTEK8;
        private System.Windows.Forms.Label label1;
        private EvvaTra.RoundPanel.RoundPanel experimentPanel2;
        private EvvaTra.RoundPanel.RoundPanel monitorPanel;
        /// <summary>
        /// Text on Label and other controls must be changed on the thread that created them; an
        /// update coming from a worker thread has to go through Control.Invoke or BeginInvoke.
        /// </summary>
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
        private EvvaTra.Button.Button btnLive2;
        private EvvaTra.RoundPanel.RoundPanel roundPanel12;
        /// <summary>
        /// ListBox.SelectedIndex is -1 when nothing is selected, including when the list is empty,
        /// so indexing the items with it must be guarded.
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
        /// <summary>
        /// CheckBox raises CheckedChanged both when the user clicks it and when Checked is set in
        /// code, so handlers for it run during programmatic updates as well.
        /// </summary>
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
        /// <summary>
        /// ComboBox.SelectedIndex is -1 and SelectedItem is null while no entry is selected, which
        /// is the state after the item list is cleared or refilled.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxAFJob;
        /// <summary>
        /// The name is used as it stands; like the other AF up-down controls, its Value is a
        /// decimal bounded by Minimum and Maximum.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numAFPointDesity;
        private System.Windows.Forms.NumericUpDown numAFScanRange;
        private System.Windows.Forms.NumericUpDown numAFCountSlices;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lbldz;
        private EvvaTra.Button.Button btnStandardAFWellPattern;
        private EvvaTra.Button.Button btnTestAutoFocus;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private EvvaTra.Button.Button btnCornerPointAFScanFieldPattern;
        private System.Windows.Forms.Label label58;
        private EvvaTra.Button.Button btnCornerPointAFWellPattern;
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
        /// The Monitor control comes from the EvvaTra.Monitor namespace and is held like the other
        /// children as a private reference, so the host form cannot reach it directly.
        /// </summary>
        private EvvaTra.Monitor.Monitor monitor;
        /// <summary>
        /// ToolTip is a Component rather than a Control, so it does not appear in any Controls
        /// collection; it is disposed through whatever container it was added to.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip;
        private EvvaTra.Button.Button btnHelp;
        private EvvaTra.Button.Button button2;
        private EvvaTra.Button.Button button1;
        /// <summary>
        /// tabPage2 is declared after tabPage3 and after most other controls, which again shows
        /// that declaration order says nothing about the page order shown in tabsControl.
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
        /// <summary>
        /// A rotation entered here is a decimal limited by the control's DecimalPlaces and
        /// Increment; with the default DecimalPlaces of 0, fractional values are rounded for
        /// display.
        /// </summary>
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
        /// The mosImg buttons are numbered 1 to 5 and then 8; each is an independent field with its
        /// own event wiring.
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
        private System.Windows.Forms.CheckBox chkDzOffset;
        private System.Windows.Forms.NumericUpDown numAFOffset;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label lblStartCoordinateForWell;
        private EvvaTra.TabsControl.TabsControl tabsControl1;
        private System.Windows.Forms.TabPage tabPattern;
        private System.Windows.Forms.TabPage tabAF;
        private System.Windows.Forms.TabPage tabDrift;
        private System.Windows.Forms.CheckBox chkEnableIndividualMosaicSize;
        private EvvaTra.RoundPanel.RoundPanel roundPanel2;
        private EvvaTra.Button.Button btnDeleteSectionInList;
        private EvvaTra.Button.Button btnAssignSelectedSection;
        private EvvaTra.TabsControl.TabsControl tabsControl2;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.Label label48;
        private EvvaTra.Button.Button btnAssignAllSelectedSections;
        /// <summary>
        /// ListView shows its ColumnHeader captions only in Details view, and each item's SubItems
        /// line up with the columns by position.
        /// </summary>
        private System.Windows.Forms.ListView listOfMosaicSections;
        /// <summary>
        /// The five column headers are matched to subitems by index, so reordering them without
        /// reordering the subitems built for each item puts values under the wrong captions.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private EvvaTra.Button.Button btnDeleteAllSectiosnInList;
        private EvvaTra.Button.Button mosImg8;
        private EvvaTra.Button.Button btnMoveToMosaicSectionEndPoint;
        private EvvaTra.Button.Button btnMoveToMosaicSectionStartPoint;
        private EvvaTra.Button.Button btnLoadSectionList;
        private EvvaTra.Button.Button btnSaveSectionList;
        private EvvaTra.Button.Button btnIndividualAFScanFieldPattern;
        private EvvaTra.Button.Button btnSetAutofocusPoint;
        private System.Windows.Forms.TabPage tabPump;
        private System.Windows.Forms.NumericUpDown numPumpTime;
        private System.Windows.Forms.NumericUpDown numPumpRepeatInterval;
        private System.Windows.Forms.NumericUpDown numPumpDelay;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label59;
        private EvvaTra.Button.Button btnSetPumpPoint;
        private System.Windows.Forms.Label lbldzDrift;
        private System.Windows.Forms.NumericUpDown numDriftScanRange;
        private System.Windows.Forms.NumericUpDown numDriftCountSlices;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.CheckBox chkCAMEnabled;
        private System.Windows.Forms.CheckBox chkPumpEnabled;
        /// <summary>
        /// tabsControl, tabsControl1, tabsControl2, tabsControl3 and tabsControl6 are separate tab
        /// hosts, each with its own pages and its own selected index.
        /// </summary>
        private EvvaTra.TabsControl.TabsControl tabsControl3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabTrigger;
        private System.Windows.Forms.CheckBox chkTriggerEnabled;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown numTriggerRepeatCycles;
        /// <summary>
        /// The trigger input and output combo boxes keep separate selections, and either may have
        /// SelectedIndex -1 when no entry is chosen.
        /// </summary>
        private System.Windows.Forms.ComboBox cboTriggerINBox;
        private System.Windows.Forms.ComboBox cboTriggerOUTBox;
        private System.Windows.Forms.CheckBox chkEnablePercent;
        private System.Windows.Forms.Label label70;
        /// <summary>
        /// With the default Maximum of 100, a percentage overlap is limited to 0 to 100 unless the
        /// range is changed. Setting a larger value in code throws ArgumentOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numTileImgOverlapPercent;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private EvvaTra.TabsControl.TabsControl tabsControl6;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.TabPage tabPage12;
        private System.Windows.Forms.TabPage tabPage13;
        private EvvaTra.Button.Button btnMoveToFocusPlane;
        private EvvaTra.Button.Button btnMoveToImagePlane;
        private EvvaTra.Button.Button btnSetImagePlane;
        /// <summary>
        /// The set and move-to buttons for the focus and image planes come in pairs, and each of
        /// the four is a separate field whose click handling must be attached on its own.
        /// </summary>
        private EvvaTra.Button.Button btnSetFocusPlane;

        #endregion
    }   
}
