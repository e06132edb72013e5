#region # using   *.*
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RenvaVel.Common;
#endregion

namespace RenvaVel.MatrixApp2
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public partial class MatrixApplication2 : UserControl
    {
        #region ** ActionEvent

        /// <summary>
        /// Declared inside the control, so subscribers must name it as
        /// MatrixApplication2.ActionEventHandler. The args type comes from
        /// EvvaTra.ScanningTemplate, so the host needs a reference to that assembly as well.
        /// </summary>
        public delegate void ActionEventHandler(object sender, EvvaTra.ScanningTemplate.MatrixActionArgs e);

        /// <summary>
        /// A global process event handler to inform the parent about current actions of its control. Will contain different action types
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types"),
            Browsable(true),
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event ActionEventHandler ActionEvent;

        /// <summary>
        /// Send the actual working step of the application to the attached Parent Form
        /// </summary>
        public void OnActionEvent(EvvaTra.ScanningTemplate.EMatrixAction matrixAction, EvvaTra.ScanningTemplate.FSMatrixActionData matrixActionData)
        {
            // With no subscriber the event field is null and the action is dropped silently. The
            // check and the call read the field twice, so a handler removed on another thread
            // between them could cause a NullReferenceException. Copy the field to a local first
            // if handlers may detach off the UI thread.
            if (ActionEvent != null)
            {
                // A new MatrixActionArgs is built on every raise and wraps the caller's data
                // object as given. Handlers run one after another on the calling thread, in the
                // order they subscribed, and an exception in one stops the rest from running.
                ActionEvent(this, new EvvaTra.ScanningTemplate.MatrixActionArgs(matrixAction,matrixActionData));
            }
        }

        #endregion ***

        #region ** Application Events

        #region ** Properties

        /// <summary>
        /// This nested delegate hides System.EventHandler inside this class. Every button event
        /// below uses this type, not the framework one, so a method group typed as
        /// System.EventHandler cannot be attached directly. Only a matching method or a lambda can.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);

        /// <summary>
        /// This will delegate a mouse click event onto any pre - defined load template button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click event onto any pre - defined load template button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonSelectTemplateClick;

        /// <summary>
        /// Each On... method below passes on the caller's sender, not this control, so subscribers
        /// see the inner button as the source. All of them do nothing when no handler is attached.
        /// They also share the same read-twice null check as OnActionEvent.
        /// </summary>
        public void OnButtonSelectTemplateClick(object sender, EventArgs e)
        {
            if (ButtonSelectTemplateClick != null)
            {
                ButtonSelectTemplateClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event on any of the design mode buttons
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click event on any of the design mode buttons"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonDesignModeClick;

        /// <summary>
        /// This will delegate a mouse click event on any of the design mode buttons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnButtonDesignModeClick(object sender, EventArgs e)
        {
            // Several design mode buttons may be wired to this one event. Subscribers tell them
            // apart only by the sender they receive.
            if (ButtonDesignModeClick != null)
            {
                ButtonDesignModeClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event on any of the load, save ore print buttons
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click event on any of the load, save ore print buttons"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLoadSavePrintClick;

        /// <summary>
        /// Load, save and print share one event, so the host must tell the action from the sender.
        /// </summary>
        public void OnButtonLoadSavePrintClick(object sender, EventArgs e)
        {
            if (ButtonLoadSavePrintClick != null)
            {
                ButtonLoadSavePrintClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the assign Job button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the assign Job button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonAssignScanJobClick;

        /// <summary>
        /// Passes the assign job click through unchanged; the control keeps no job state of its
        /// own.
        /// </summary>
        public void OnButtonAssignScanJobClick(object sender, EventArgs e)
        {
            if (ButtonAssignScanJobClick != null)
            {
                ButtonAssignScanJobClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the delete selection button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the delete selection button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "27.05.2009")]
        public event EventHandler DeleteJobsFromSelectionClick;

        /// <summary>
        /// Only forwards the click. Deleting the selected jobs is left entirely to the subscriber.
        /// </summary>
        public void OnDeleteJobsFromSelectionClick(object sender, EventArgs e)
        {
            if (DeleteJobsFromSelectionClick != null)
            {
                DeleteJobsFromSelectionClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the Create Focus Map button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the Create Focus Map button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonCreateFocusMapClick;

        /// <summary>
        /// Only forwards the click. Creating the focus map happens in the subscriber.
        /// </summary>
        public void OnButtonCreateFocusMapClick(object sender, EventArgs e)
        {
            if (ButtonCreateFocusMapClick != null)
            {
                ButtonCreateFocusMapClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start co-ordinates (or moveto)
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the start co-ordinates (or moveto)"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnMoveStartPtClick;

        /// <summary>
        /// One event covers both learning and moving to the start point. Which of the two applies
        /// must come from the sender or from the host's own state.
        /// </summary>
        public void OnButtonLearnMoveStartPtClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveStartPtClick != null)
            {
                ButtonLearnMoveStartPtClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click to learn the distance of the wells (or move to)
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click to learn the distance of the wells (or move to)"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnMoveWellDistanceClick;

        /// <summary>
        /// Learn and move for the well distance share this single event.
        /// </summary>
        public void OnButtonLearnMoveWellDistanceClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveWellDistanceClick != null)
            {
                ButtonLearnMoveWellDistanceClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click to learn the distance of the fields (or move to)
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click to learn the distance of the fields (or move to)"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;

        /// <summary>
        /// Learn and move for the field distance share this single event.
        /// </summary>
        public void OnButtonLearnMoveFieldDistanceClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveFieldDistanceClick != null)
            {
                ButtonLearnMoveFieldDistanceClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start scan button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the start scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonStartScanClick;

        /// <summary>
        /// Start, pause and stop are three separate events. The control does not keep the order
        /// between them, so the host must handle a stop or pause that arrives with no scan running.
        /// </summary>
        public void OnButtonStartScanClick(object sender, EventArgs e)
        {
            if (ButtonStartScanClick != null)
            {
                ButtonStartScanClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the pause scan button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the pause scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonPauseScanClick;

        /// <summary>
        /// Only forwards the click. The control does not track whether a scan is actually running.
        /// </summary>
        public void OnButtonPauseScanClick(object sender, EventArgs e)
        {
            if (ButtonPauseScanClick != null)
            {
                ButtonPauseScanClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the stop scan button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the stop scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonStopScanClick;

        /// <summary>
        /// Only forwards the click. Any ending or cleanup of the scan is the subscriber's job.
        /// </summary>
        public void OnButtonStopScanClick(object sender, EventArgs e)
        {
            if (ButtonStopScanClick != null)
            {
                ButtonStopScanClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the autofocus test scan button
        /// </summary>
        [IsTested, 
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the autofocus test scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonTestAutofocusClick;

        /// <summary>
        /// Raised even when CanDoAutofocus is false; this method never checks that switch.
        /// </summary>
        public void OnButtonTestAutofocusClick(object sender, EventArgs e)
        {
            if (ButtonTestAutofocusClick != null)
            {
                ButtonTestAutofocusClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start scan button
        /// </summary>
        [IsTested, 
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the start scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler AutofocusJobSelectionChanged;

        /// <summary>
        /// This is a selection change, not a button click, although it uses the same signature as
        /// the click events.
        /// </summary>
        public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
        {
            if (AutofocusJobSelectionChanged != null)
            {
                AutofocusJobSelectionChanged(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the live scan button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the live scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLiveScanClick;

        /// <summary>
        /// Only forwards the click. The control adds no data to it.
        /// </summary>
        public void OnButtonLiveScanClick(object sender, EventArgs e)
        {
            if (ButtonLiveScanClick != null)
            {
                ButtonLiveScanClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start scan button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the start scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonSaveTemplateClick;

        /// <summary>
        /// Saving and loading a template are separate events here. ButtonSelectTemplateClick above
        /// is a third, independent path.
        /// </summary>
        public void OnButtonSaveTemplateClick(object sender, EventArgs e)
        {
            if (ButtonSaveTemplateClick != null)
            {
                ButtonSaveTemplateClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start scan button
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click onto the start scan button"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLoadTemplateClick;

        /// <summary>
        /// Only forwards the click, with the caller's sender and args unchanged.
        /// </summary>
        public void OnButtonLoadTemplateClick(object sender, EventArgs e)
        {
            if (ButtonLoadTemplateClick != null)
            {
                ButtonLoadTemplateClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click to learn a new x,y, z position for the current selected scan field
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnCurrentXYZClick;

        /// <summary>
        /// This raises ButtonLearnCurrentXYZClick. OnLearnCurrentXYZClick further down raises a
        /// different event, ButtonLearnCurrentXYZ. A handler attached to one is not called by the
        /// other.
        /// </summary>
        public void OnButtonLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (ButtonLearnCurrentXYZClick != null)
            {
                ButtonLearnCurrentXYZClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click event as soon a new focus map pattern has been selected"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonFocusMapPatternClick;

        /// <summary>
        /// Only forwards the click to whoever subscribed to the focus map pattern event.
        /// </summary>
        public void OnButtonFocusMapPatternClick(object sender, EventArgs e)
        {
            if (ButtonFocusMapPatternClick != null)
            {
                ButtonFocusMapPatternClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click event as soon a new focus map pattern has been selected"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonDriftCompensationClick;

        /// <summary>
        /// Raised even when CanDoDriftCompensation is false; this method never checks that switch.
        /// </summary>
        public void OnButtonDriftCompensationClick(object sender, EventArgs e)
        {
            if (ButtonDriftCompensationClick != null)
            {
                ButtonDriftCompensationClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>
        [IsTested, 
            Category("(Application Events)"),
            Description("This will delegate a mouse click event as soon a new focus map pattern has been selected"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "25.08.2009")]
        public event EventHandler ButtonIndividualAFPointClick;

        /// <summary>
        /// The method name uses "Btn" while the event uses "Button". Search for both spellings when
        /// tracing callers.
        /// </summary>
        public void OnBtnIndividualAFPointClick(object sender, EventArgs e)
        {
            if (ButtonIndividualAFPointClick != null)
            {
                ButtonIndividualAFPointClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click event as soon a new focus map pattern has been selected"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "13.08.2009")]
        public event EventHandler ButtonSetTrackingPointClick;

        /// <summary>
        /// Raised even when CanDoTracking is false; this method never checks that switch.
        /// </summary>
        public void OnButtonSetTrackingPointClick(object sender, EventArgs e)
        {
            if (ButtonSetTrackingPointClick != null)
            {
                ButtonSetTrackingPointClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonSetAllZZeroClick;

        /// <summary>
        /// The reset of every z value is done by the subscriber. This control changes no values
        /// itself.
        /// </summary>
        public void OnButtonSetAllZZeroClick(object sender, EventArgs e)
        {
            if (ButtonSetAllZZeroClick != null)
            {
                ButtonSetAllZZeroClick(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position 
        /// </summary>
        [IsTested,
            Category("(Application Events)"), 
            Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position "), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 2, Date = "27.05.2009")]
        public event EventHandler ButtonSetZCurrentToAll;

        /// <summary>
        /// The event name has no "Click" suffix, unlike most events in this class. Keep the name as
        /// it is, because hosts subscribe to it by name.
        /// </summary>
        public void OnButtonSetZCurrentToAll(object sender, EventArgs e)
        {
            if (ButtonSetZCurrentToAll != null)
            {
                ButtonSetZCurrentToAll(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position 
        /// </summary>
        [IsTested,
            Category("(Application Events)"), 
            Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position "), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 2, Date = "27.05.2009")]
        public event EventHandler ButtonSetZCurrentToWell;

        /// <summary>
        /// Same pattern as the all-fields variant above, but meant to cover a single well.
        /// </summary>
        public void OnButtonSetZCurrentToWell(object sender, EventArgs e)
        {
            if (ButtonSetZCurrentToWell != null)
            {
                ButtonSetZCurrentToWell(sender, e);
            }
        }

        /// <summary>
        /// Set the current selected z- value to all scan fields within this well
        /// </summary>
        [IsTested,
            Category("(Application Events)"),
            Description("Set the current selected z- value to all scan fields within this well"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonLearnCurrentXYZ;

        /// <summary>
        /// Raises ButtonLearnCurrentXYZ, not ButtonLearnCurrentXYZClick. See
        /// OnButtonLearnCurrentXYZClick for the other path.
        /// </summary>
        public void OnLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (ButtonLearnCurrentXYZ != null)
            {
                ButtonLearnCurrentXYZ(sender, e);
            }
        }

        #endregion
        #endregion

        #region ** properties


        /// <summary>
        /// Is showing the version of the current control
        /// </summary>
        [IsTested, 
            Author("Dana Whitfield", Version = 1, Date = "10.03.2009"),
            Category("(A Application Version)"),
            Description("Is showing the version of the current control"),
            Browsable(true)]
        public string VersionRenvaVel
        {
            // The string is rebuilt on each read, so the property grid always shows the version of
            // the loaded assembly.
            get
            {
                // For example, with version 1.2 and description "Lib" this gives "RenvaVel
                // Version: 1.2 -- Lib".
                return string.Format("RenvaVel Version: {0} -- {1}",
                   RenvaVel.Common.ControlVersion.VersionAsNumber(),
                   RenvaVel.Common.ControlVersion.AssemblyDescription());
            }
        }

        /// <summary>
        /// Is showing the version of the current control
        /// </summary>
        [IsTested,
            Category("(A Application Version)"),
            Browsable(true),
            Description("Is showing the version of the current control"),
            Author("Dana Whitfield", Version = 1, Date = "10.03.2009")]
        public string VersionEvvaTra
        {
            // Reports the referenced EvvaTra, not this assembly, so the two version strings
            // can differ.
            get
            {
                // Uses the same "Name Version: {0} -- {1}" layout as the property above, so the
                // two read alike side by side.
                return string.Format("EvvaTra Version: {0} -- {1}",
                   EvvaTra.Common.ControlVersion.VersionAsNumber(),
                   EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }

        /// <summary>
        /// The container of this control
        /// </summary>
        [IsTested, 
            Author("Dana Whitfield", Version = 1, Date = "10.03.2009"),
            Category("(Application Parent)"),
            Description("The container of this control"),
            Browsable(true)]
        public Control SetParent
        {
            // This is just another name for Control.Parent.
            get { return Parent; }
            // Setting it re-parents the control exactly as Parent does. A null value detaches it
            // from its container.
            set { Parent = value; }
        }

        /// <summary>
        /// Will enable and will make it visible the autofocus properties within the Application Module
        /// </summary>
        [IsTested, 
            Category("(C Can Do's)"), 
            Description("Will enable and will make it visible the autofocus properties within the Application Module"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.08.2009")]
        public bool CanDoDriftCompensation
        {
            // A plain field read. Changing this switch does not by itself show or hide anything.
            get { return canDoDriftCompensation; }
            // Stores the value only. No UI refresh and no change notification follow.
            set { canDoDriftCompensation = value; }
        }

        /// <summary>
        /// Will enable and will make it visible the autofocus properties within the Application Module
        /// </summary>
        [IsTested, 
            Category("(C Can Do's)"), 
            Description("Will enable and will make it visible the autofocus properties within the Application Module"),
            Browsable(true),
            Author("Dana Whitfield", Version = 1, Date = "24.08.2009")]
        public bool CanDoAutofocus
        {
            // A plain field read. The On... methods never look at this value before raising their
            // events.
            get { return canDoAutofocus; }
            // Stores the value only. Callers have to apply any visibility change themselves.
            set { canDoAutofocus = value; }
        }

        /// <summary>
        /// Will enable and will make it visible the autofocus properties within the Application Module
        /// </summary>
        [IsTested, 
            Category("(C Can Do's)"),
            Description("Will enable and will make it visible the autofocus properties within the Application Module"),
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.08.2009")]
        public bool CanDoTracking
        {
            // A plain field read of the tracking switch.
            get { return canDoTracking; }
            // Stores the value only. Setting it again to the same value has no side effect.
            set { canDoTracking = value; }
        }

        /// <summary>
        /// Will enable to show the messageboxes
        /// </summary>
        [IsTested,
            Category("(C Can Do's)"),
            Description("Will enable to show the messageboxes"),
            Browsable(true),
            Author("Dana Whitfield", Version = 1, Date = "02.09.2009")]
        public bool CanDoMsgBox { get; set; }

        /// <summary>
        /// Will enable and will make it visible the autofocus properties within the Application Module
        /// </summary>
        [IsTested,
            Category("(C Can Do's)"),
            Description("Will enable and will make it visible the autofocus properties within the Application Module"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.08.2009")]
        public bool CanDoPump
        {
            // A plain field read of the pump switch.
            get { return canDoPump; }
            // Stores the value only. The control raises no event when it changes.
            set { canDoPump = value; }
        }

        /// <summary>
        /// Will enable and will make it visible the autofocus properties within the Application Module
        /// </summary>
        [IsTested,
            Category("(C Can Do's)"),
            Description("Will enable and will make it visible the autofocus properties within the Application Module"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "24.08.2009")]
        public bool CanDoCAM
        {
            // A plain field read of the CAM switch.
            get { return canDoCAM; }
            // Stores the value only. The control raises no event when it changes.
            set { canDoCAM = value; }
        }

        /// <summary>
        /// The Help File Handler
        /// </summary>
        [IsTested,
            Category(@"(Help)"),
            Description("The Help File Handler"),
            Browsable(false),
            Author("Dana Whitfield", Version = 1, Date = "07.08.2009")]
        public RenvaVel.Common.LanbeVan Help
        {
            // Browsable(false) hides this from the property grid, so the host must assign it in
            // code. It stays null until then.
            get { return help; }
            // The reference is stored as given, so the host and this control share the same LanbeVan
            // object.
            set { help = value; }
        }

        /// <summary>
        /// The subfolder under the media path where the current experiment images will save
        /// </summary>
        [IsTested, 
            Category("(MediaPath)"),
            Description("The subfolder under the media path where the current experiment images will save"),
            Browsable(true),
            Author("Dana Whitfield", Version = 1, Date = "13.06.2009")]
        public string CurrentExperimentFolder
        {
            // Stored as a plain string. This property does not combine it with MediaPath or check
            // it.
            get { return currentExperimentFolder; }
            // Accepts null or empty. Any path building or validation is left to the reader.
            set { currentExperimentFolder = value; }
        }
        
        /// <summary>
        /// The location where to save the data
        /// </summary>
        [IsTested, 
            Category("(MediaPath)"), 
            Description("The location where to save the data"), 
            Browsable(true), 
            Author("Dana Whitfield", Version = 1, Date = "13.06.2009")]
        public string MediaPath
        {
            // Returns the raw stored string, with no check that the folder exists.
            get { return mediaPath; }
            // Stored as given. No trailing separator is added and no path is normalized.
            set { mediaPath = value; }
        }
        #endregion
    }
}
