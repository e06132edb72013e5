using System;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using EvvaTra.Common;
using EvvaTra.ScanningTemplate;

namespace RenvaVel.MatrixApp1
{
    /// <summary>
    /// matrix application user control
    /// </summary>
    public partial class MatrixApplication1 : UserControl
    {

        #region eventhandler
        /// <summary>
        /// This will enable or disable certain controls based on the scan event.
        /// </summary>
        /// <param name="scanstate">the eation to be done</param>
        public void OnScanStateChanged(Common.Enumerations.EScanState scanstate)
        {
            // The state is stored before any branch runs. A value that matches none of the four
            // cases below is still recorded, but it leaves every control unchanged.
            this.curScanState = scanstate;
            
            // Each branch compares the parameter, not curScanState. Exactly one branch runs per
            // call, even if a restart from the stop branch re-enters this method and changes
            // curScanState.
            if (scanstate == Common.Enumerations.EScanState.eScanStop)
            {


                this.scanningTemplate.ScanStatus = ESCANSTATE.ESCANSTATE_STOP;
                this.monitor.MonitorUpdateEnabled = true;

                // Stop re-enables the controls that the series and single branches turned off with
                // the same method.
                this.EnableControlsIfScanSeries(true);
                this.scanningTemplate.EnableRubberBand = true;
                this.scanningTemplate.BlinkerEnabled = false;

                // Each toggle exists as a pair (with and without the 2 suffix), and both copies
                // are reset together so they never show different states.
                this.btnEnableRubberBand2.ButtonOn = false;
                this.btnEnableRubberBand.ButtonOn = false;
                // Tracking can be changed only while stopped. Every running state below disables
                // it again.
                this.chkEnableTracking.Enabled = true;

                // The autofocus buttons and the autofocus field mask are reset as a group on every
                // stop.
                this.btnEnableAF.ButtonOn = false;
                this.btnEnableAF2.ButtonOn = false;
                this.scanningTemplate.EnableAutoFocusFieldMask = false;


                // restore the state of the checkbox
                if (this.chkShowFocusMap.Checked)
                {
                    // These are set only when the checkbox is ticked, so the value assigned is
                    // always true. With the box unticked, heat map and LUT bar keep whatever state
                    // they had.
                    this.scanningTemplate.EnableHeatMap = this.chkShowFocusMap.Checked;
                    this.scanningTemplate.EnableLUTBarInAgenda = this.chkShowFocusMap.Checked;
                }


                // start again automatically, but only if stop was not requested before
                if (this.autoStartAfterAFFlagSet && !this.userSetSTOPCommand)
                {
                    // The flag is cleared before OnStartStopPause is called. If the restart leads
                    // back to a stop, this code runs again but will not restart a second time
                    // unless the flag has been set anew.
                    this.autoStartAfterAFFlagSet = false;
                    // The restart is issued only after WaitFor(2000) returns. Stop handling above
                    // has already run, so the template is in its stopped state during the wait.
                    this.scanningTemplate.WaitFor(2000);
                    // The restart goes through the same handler as a click on btnStart, with that
                    // button as sender and a null EventArgs. Whatever OnStartStopPause does with
                    // its second argument must cope with null.
                    this.OnStartStopPause(this.btnStart, null);
                }

                // The template, job list and autofocus controls are passed by ref, so the helper
                // may replace these fields themselves. It runs after any automatic restart has
                // been issued. It also runs on every stop, whether or not a restart happened.
                Common.MatrixHelper.OnJobSelected(ref scanningTemplate, ref jobListBox, ref this.chkShowLiveJob, ref this.btnTestAutoFocus, ref this.comboBoxAFJob, ref this.numAFScanRange);
                // The stop request is cleared at the end of every stop. A request therefore blocks
                // only the next automatic restart. The clear must stay after the restart check, or
                // that check would always see false and the request would never block anything.
                this.userSetSTOPCommand = false;
            }


            // Live scanning keeps monitor updates on, unlike series and single, which switch them
            // off.
            if (scanstate == Common.Enumerations.EScanState.eScanContinuous)
            {
                this.scanningTemplate.ScanStatus = ESCANSTATE.ESCANSTATE_LIVE;
                this.monitor.MonitorUpdateEnabled = true;
                
                // Live mode uses its own enable method, while series and single share
                // EnableControlsIfScanSeries.
                this.EnableControlsIfScanLife(false);

                // Both live buttons are switched on together, matching the paired reset in the
                // stop branch.
                this.btnLive2.ButtonOn = true;
                this.btnLive.ButtonOn = true;
                this.chkEnableTracking.Enabled = false;
                
            }

            // A series scan maps to ESCANSTATE_RUN and disables the monitor and the
            // series-dependent controls.
            if (scanstate == Common.Enumerations.EScanState.eScanSeries)
            {
                this.scanningTemplate.ScanStatus = ESCANSTATE.ESCANSTATE_RUN;
                this.monitor.MonitorUpdateEnabled = false;
                this.EnableControlsIfScanSeries(false);
                this.chkEnableTracking.Enabled = false;

            }

            // A single scan maps to ESCANSTATE_AS but shares the control handling of the series
            // branch.
            if (scanstate == Common.Enumerations.EScanState.eScanSingle)
            {
                this.scanningTemplate.ScanStatus = ESCANSTATE.ESCANSTATE_AS;
                // Monitor updates stay off until a stop arrives. The stop branch is the one place
                // that turns them back on after a series or single scan.
                this.monitor.MonitorUpdateEnabled = false;
                this.EnableControlsIfScanSeries(false);
                this.chkEnableTracking.Enabled = false;
            }
        }


        #region ActionEvent
        /// <summary>
        /// A global process event handler to inform the parent about current actions 
        /// of its control. Will contain different  action types.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")]
        public event ActionEventHandler ActionEvent;

        /// <summary>
        /// emit a matrix action event
        /// </summary>
        /// <param name="matrixAction">description of the action</param>
        /// <param name="matrixActionData">data connect to the action</param>
        public void OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            // The event is null when no handler is subscribed. Raising is then skipped, because
            // invoking a null delegate would throw NullReferenceException.
            if (ActionEvent != null)
            {
                // A fresh MatrixActionArgs is built for every raise, with this panel as sender.
                // The click relays below pass the original sender through instead.
                ActionEvent(this, new MatrixActionArgs(matrixAction, matrixActionData));
            }
        }
        #endregion ActionEvent

        #region PublishActionDelegateButton
        /// <summary>
        /// This will delegate a mouse click event on any pre - defined load template button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event onto any pre - defined load template button")]
        public event EventHandler ButtonSelectTemplateClick;

        /// <summary>
        /// This will delegate a mouse click event on any pre - defined load template button.
        /// </summary>
        public void OnButtonSelectTemplateClick(object sender, System.EventArgs e)
        {
            if (ButtonSelectTemplateClick != null)
            {
                // The original sender and arguments are passed on unchanged, so the host sees the
                // actual control that was clicked, not this panel.
                ButtonSelectTemplateClick(sender, e);
            }
        }


        #region ButtonDesignModeClick
        /// <summary>
        /// This will delegate a mouse click event on any of the design
        /// mode buttons.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event on any of the design mode buttons")]
        public event EventHandler ButtonDesignModeClick;

        /// <summary>
        /// This will delegate a mouse click event on any of the design
        /// mode buttons.
        /// </summary>
        public void OnButtonDesignModeClick(object sender, System.EventArgs e)
        {
            // Like every relay here, this does nothing when no handler is attached.
            if (ButtonDesignModeClick != null)
            {
                ButtonDesignModeClick(sender, e);
            }
        }
        #endregion ButtonDesignModeClick


        #region ButtonLoadSaveClick
        /// <summary>
        /// This will delegate a mouse click event on any of the load, save ore print
        /// buttons.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event on any of the load, save ore print buttons")]
        public event EventHandler ButtonLoadSavePrintClick;

        /// <summary>
        /// This will delegate a mouse click event on any of the load, save or print
        /// buttons.
        /// </summary>
        public void OnButtonLoadSavePrintClick(object sender, System.EventArgs e)
        {
            // One event serves load, save and print alike. Subscribers must tell them apart by
            // sender.
            if (ButtonLoadSavePrintClick != null)
            {
                ButtonLoadSavePrintClick(sender, e);
            }
        }
        #endregion ButtonLoadSaveClick


        #region ButtonAssignScanJobClick
        /// <summary>
        /// This will delegate a mouse click event onto the assign scan job button
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the assign Job button")]
        public event EventHandler ButtonAssignScanJobClick;

        /// <summary>
        /// This will delegate a mouse click event onto the assign scan job button
        /// </summary>
        public void OnButtonAssignScanJobClick(object sender, System.EventArgs e)
        {
            if (ButtonAssignScanJobClick != null)
            {
                ButtonAssignScanJobClick(sender, e);
            }
        }
        #endregion ButtonAssignScanJobClick


        #region DeleteJobsFromSelectionClick
        /// <summary>
        /// This will delegate a mouse click event onto the delete job from the list based on 
        /// the current selection (only the selected group) button
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "27.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the delete selection button")]
        public event EventHandler DeleteJobsFromSelectionClick;

        /// <summary>
        /// This will delegate a mouse click event onto the delete job from the list based on 
        /// the current selection (only the selected group) button
        /// </summary>
        public void OnDeleteJobsFromSelectionClick(object sender, System.EventArgs e)
        {
            // The subscriber receives only the click. Which jobs or group are affected is left to
            // the handler.
            if (DeleteJobsFromSelectionClick != null)
            {
                DeleteJobsFromSelectionClick(sender, e);
            }
        }
        #endregion DeleteJobsFromSelectionClick


        #region ButtonCreateFocusMapClick
        /// <summary>
        /// This will delegate a mouse click event onto the create focus map button
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the Create Focus Map button")]
        public event EventHandler ButtonCreateFocusMapClick;

        /// <summary>
        /// This will delegate a mouse click event onto the create focus map button
        /// </summary>
        public void OnButtonCreateFocusMapClick(object sender, System.EventArgs e)
        {
            if (ButtonCreateFocusMapClick != null)
            {
                ButtonCreateFocusMapClick(sender, e);
            }
        }
        #endregion ButtonCreateFocusMapClick


        #region ButtonLearnMoveStartPtClick
        /// <summary>
        /// This will delegate a mouse click event onto the learn/move start point button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        public event EventHandler ButtonLearnMoveStartPtClick;

        /// <summary>
        /// This will delegate a mouse click event onto the learn/move start point button.
        /// </summary>
        public void OnButtonLearnMoveStartPtClick(object sender, System.EventArgs e)
        {
            if (ButtonLearnMoveStartPtClick != null)
            {
                ButtonLearnMoveStartPtClick(sender, e);
            }
        }
        #endregion ButtonLearnMoveStartPtClick


        #region ButtonLearnMoveWellDistanceClick
        /// <summary>
        /// This will delegate a mouse click event to the learn/move distance of the wells button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click to learn the distance of the wells (or move to)")]
        public event EventHandler ButtonLearnMoveWellDistanceClick;

        /// <summary>
        /// This will delegate a mouse click event to the learn/move distance of the wells button.
        /// </summary>
        public void OnButtonLearnMoveWellDistanceClick(object sender, System.EventArgs e)
        {
            if (ButtonLearnMoveWellDistanceClick != null)
            {
                ButtonLearnMoveWellDistanceClick(sender, e);
            }
        }
        #endregion ButtonLearnMoveWellDistanceClick


        #region ButtonLearnMoveFieldDistanceClick
        /// <summary>
        /// This will delegate a mouse click event to the learn/move distance of the fields button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click to learn the distance of the fields (or move to)")]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;

        /// <summary>
        /// This will delegate a mouse click event to the learn/move distance of the fields button.
        /// </summary>
        public void OnButtonLearnMoveFieldDistanceClick(object sender, System.EventArgs e)
        {
            if (ButtonLearnMoveFieldDistanceClick != null)
            {
                ButtonLearnMoveFieldDistanceClick(sender, e);
            }
        }
        #endregion ButtonLearnMoveFieldDistanceClick


        #region ButtonStartScanClick
        /// <summary>
        /// This will delegate a mouse click event onto the start scan button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        public event EventHandler ButtonStartScanClick;

        /// <summary>
        /// This will delegate a mouse click event onto the start scan button.
        /// </summary>
        public void OnButtonStartScanClick(object sender, System.EventArgs e)
        {
            // This only forwards the click. The scan state itself changes when the host later
            // calls OnScanStateChanged.
            if (ButtonStartScanClick != null)
            {
                ButtonStartScanClick(sender, e);
            }
        }
        #endregion ButtonStartScanClick


        #region ButtonPauseScanClick
        /// <summary>
        /// This will delegate a mouse click event onto the pause scan button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the pause scan button")]
        public event EventHandler ButtonPauseScanClick;

        /// <summary>
        /// This will delegate a mouse click event onto the pause scan button.
        /// </summary>
        public void OnButtonPauseScanClick(object sender, System.EventArgs e)
        {
            if (ButtonPauseScanClick != null)
            {
                ButtonPauseScanClick(sender, e);
            }
        }
        #endregion ButtonPauseScanClick


        #region ButtonStopScanClick
        /// <summary>
        /// This will delegate a mouse click event onto the stop scan button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the stop scan button")]
        public event EventHandler ButtonStopScanClick;

        /// <summary>
        /// This will delegate a mouse click event onto the stop scan button.
        /// </summary>
        public void OnButtonStopScanClick(object sender, System.EventArgs e)
        {
            // Forwarding the stop click does not set the stop-request flag. That flag is read in
            // the stop branch of OnScanStateChanged.
            if (ButtonStopScanClick != null)
            {
                ButtonStopScanClick(sender, e);
            }
        }
        #endregion ButtonStopScanClick


        #region ButtonTestAutofocusClick
        /// <summary>
        /// This will delegate a mouse click event onto the test autofocus button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the autofocus test scan button")]
        public event EventHandler ButtonTestAutofocusClick;

        /// <summary>
        /// This will delegate a mouse click event onto the start test autofocus button.
        /// </summary>
        public void OnButtonTestAutofocusClick(object sender, System.EventArgs e)
        {
            if (ButtonTestAutofocusClick != null)
            {
                ButtonTestAutofocusClick(sender, e);
            }
        }
        #endregion ButtonTestAutofocusClick


        /// <summary>
        /// This will delegate a mouse click event onto the autofocus jobs
        /// selection
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        public event EventHandler AutofocusJobSelectionChanged;

        /// <summary>
        /// This will delegate a mouse click event onto the autofocus jobs
        /// selection
        /// </summary>
        public void OnAutofocusJobSelectionChanged(object sender, System.EventArgs e)
        {
            // The sender and arguments come from the selection control and are passed on
            // unchanged.
            if (AutofocusJobSelectionChanged != null)
            {
                AutofocusJobSelectionChanged(sender, e);
            }
        }


        #region ButtonLiveScanClick
        /// <summary>
        /// This will delegate a mouse click event onto the live scan button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the live scan button")]
        public event EventHandler ButtonLiveScanClick;

        /// <summary>
        /// This will delegate a mouse click event onto the live scan button.
        /// </summary>
        public void OnButtonLiveScanClick(object sender, System.EventArgs e)
        {
            if (ButtonLiveScanClick != null)
            {
                ButtonLiveScanClick(sender, e);
            }
        }
        #endregion ButtonLiveScanClick


        #region ButtonSaveTemplateClick
        /// <summary>
        /// This will delegate a mouse click event onto the save template button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        public event EventHandler ButtonSaveTemplateClick;

        /// <summary>
        /// This will delegate a mouse click event onto the save template button.
        /// </summary>
        public void OnButtonSaveTemplateClick(object sender, System.EventArgs e)
        {
            if (ButtonSaveTemplateClick != null)
            {
                ButtonSaveTemplateClick(sender, e);
            }
        }
        #endregion ButtonSaveTemplateClick


        #region ButtonLoadTemplateClick
        /// <summary>
        /// This will delegate a mouse click event onto the load template button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        public event EventHandler ButtonLoadTemplateClick;

        /// <summary>
        /// This will delegate a mouse click event onto the load template button.
        /// </summary>
        public void OnButtonLoadTemplateClick(object sender, System.EventArgs e)
        {
            if (ButtonLoadTemplateClick != null)
            {
                ButtonLoadTemplateClick(sender, e);
            }
        }
        #endregion ButtonLoadTemplateClick


        #region ButtonLearnCurrentXYZClick
        /// <summary>
        /// This will delegate a mouse click event onto the learn / move current z
        /// value button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "23.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
        public event EventHandler ButtonLearnCurrentXYZClick;

        /// <summary>
        /// This will delegate a mouse click event onto the learn / move current
        /// z value.
        /// </summary>
        public void OnButtonLearnCurrentXYZClick(object sender, System.EventArgs e)
        {
            // This raises ButtonLearnCurrentXYZClick, which is a different event from
            // ButtonLearnCurrentXYZ. A handler attached to one is not called by the other.
            if (ButtonLearnCurrentXYZClick != null)
            {
                ButtonLearnCurrentXYZClick(sender, e);
            }
        }
        #endregion ButtonLearnCurrentXYZClick


        #region ButtonFocusMapPatternClick
        /// <summary>
        /// This will delegate a mouse click event onto the seclected focus map pattern
        /// combo box.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "24.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        public event EventHandler ButtonFocusMapPatternClick;

        /// <summary>
        /// This will delegate a mouse click event onto the seclected focus map pattern
        /// combo box.
        /// </summary>
        public void OnButtonFocusMapPatternClick(object sender, System.EventArgs e)
        {
            if (ButtonFocusMapPatternClick != null)
            {
                ButtonFocusMapPatternClick(sender, e);
            }
        }
        #endregion ButtonFocusMapPatternClick


        #region ButtonDriftCompensationClick
        /// <summary>
        /// This will delegate a mouse click event onto the selected drift compensation
        /// check box.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "24.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        public event EventHandler ButtonDriftCompensationClick;

        /// <summary>
        /// This will delegate a mouse click event onto the selected drift compensation
        /// check box.
        /// </summary>
        public void OnButtonDriftCompensationClick(object sender, System.EventArgs e)
        {
            if (ButtonDriftCompensationClick != null)
            {
                ButtonDriftCompensationClick(sender, e);
            }
        }
        #endregion ButtonDriftCompensationClick


        #region ButtonIndividualAFPointClick
        /// <summary>
        /// This will delegate a mouse click event onto the selected individual AF point.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "25.08.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        public event EventHandler ButtonIndividualAFPointClick;

        /// <summary>
        /// This will delegate a mouse click event onto the selected individual AF point.
        /// </summary>
        public void OnBtnIndividualAFPointClick(object sender, System.EventArgs e)
        {
            // The raising method is named OnBtnIndividualAFPointClick, although the event is
            // ButtonIndividualAFPointClick. Designer wiring must use this method name.
            if (ButtonIndividualAFPointClick != null)
            {
                ButtonIndividualAFPointClick(sender, e);
            }
        }
        #endregion ButtonIndividualAFPointClick


        #region ButtonSetTrackingPointClick
        /// <summary>
        /// This will delegate a mouse click event onto the set tracking point button.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "13.08.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        public event EventHandler ButtonSetTrackingPointClick;

        /// <summary>
        /// This will delegate a mouse click event onto the set tracking point button.
        /// </summary>
        public void OnButtonSetTrackingPointClick(object sender, System.EventArgs e)
        {
            if (ButtonSetTrackingPointClick != null)
            {
                ButtonSetTrackingPointClick(sender, e);
            }
        }
        #endregion ButtonSetTrackingPointClick


        #region ButtonSetAllZZeroClick
        /// <summary>
        /// This will delegate a mouse click event onto the button that will set all scan fields
        /// z- value to zero.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "24.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
        public event EventHandler ButtonSetAllZZeroClick;

        /// <summary>
        /// This will delegate a mouse click event onto the button that will set all scan fields
        /// z- value to zero.
        /// </summary>
        public void OnButtonSetAllZZeroClick(object sender, System.EventArgs e)
        {
            if (ButtonSetAllZZeroClick != null)
            {
                // The panel does not reset any z values itself. The host handler does the work,
                // and nothing happens when none is attached.
                ButtonSetAllZZeroClick(sender, e);
            }
        }
        #endregion ButtonSetAllZZeroClick


        #region ButtonSetZCurrentToAll
        /// <summary>
        /// This will delegate a mouse click event onto the button that will set all scan fields
        /// z- value to equal the current selected z value.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 02, Date = "27.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        public event EventHandler ButtonSetZCurrentToAll;

        /// <summary>
        /// This will delegate a mouse click event onto the button that will set all scan fields
        /// z- value to equal the current selected z value.
        /// </summary>
        public void OnButtonSetZCurrentToAll(object sender, System.EventArgs e)
        {
            if (ButtonSetZCurrentToAll != null)
            {
                // This and ButtonSetZCurrentToWell are separate events, so a host must subscribe
                // to each to handle both scopes.
                ButtonSetZCurrentToAll(sender, e);
            }
        }
        #endregion ButtonSetZCurrentToAll


        #region ButtonSetZCurrentToWell
        /// <summary>
        /// This will delegate a mouse click event onto the button that will set the scan fields
        /// z- value of the current well to equal the current selected z value.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 02, Date = "27.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        public event EventHandler ButtonSetZCurrentToWell;

        /// <summary>
        /// This will delegate a mouse click event onto the button that will set the scan fields
        /// z- value of the current well to equal the current selected z value.
        /// </summary>
        public void OnButtonSetZCurrentToWell(object sender, System.EventArgs e)
        {
            if (ButtonSetZCurrentToWell != null)
            {
                ButtonSetZCurrentToWell(sender, e);
            }
        }
        #endregion ButtonSetZCurrentToWell


        #region ButtonLearnCurrentXYZ
        /// <summary>
        /// This will delegate a mouse click event onto the button that will set all scan fields
        /// z- value to equal the current selected z value.
        /// </summary>
        [Common.IsTested]
        [Common.Author("Alex Example", Version = 01, Date = "24.05.2009")]
        [Category("(Application Events)")]
        [Browsable(true)]
        [Description("Set the current selected z- value to all scan fields within this well")]
        public event EventHandler ButtonLearnCurrentXYZ;

        /// <summary>
        /// This will delegate a mouse click event onto the button that will set all scan fields
        /// z- value to equal the current selected z value.
        /// </summary>
        public void OnLearnCurrentXYZClick(object sender, System.EventArgs e)
        {
            // This raises ButtonLearnCurrentXYZ, not ButtonLearnCurrentXYZClick. The two share a
            // purpose but have separate subscriber lists.
            if (ButtonLearnCurrentXYZ != null)
            {
                ButtonLearnCurrentXYZ(sender, e);
            }
        }
        #endregion ButtonLearnCurrentXYZ
        #endregion PublishActionDelegateButton
        #endregion eventhandler


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer added no components, so the null check avoids a
            // NullReferenceException. Nothing is disposed when called from a finalizer (disposing
            // false).
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on every path, so the child controls and window handle are
            // released even when components is null.
            base.Dispose(disposing);
        }

    }
}
