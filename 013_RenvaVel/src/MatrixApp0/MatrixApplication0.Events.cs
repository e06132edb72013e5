/*
 * Publishes the control's user actions as events that the parent form subscribes to, so the parent
 * decides what each button does. Each public On… method raises exactly one event and is meant to
 * be called from the control's own handlers, forwarding the original sender and arguments
 * unchanged. ActionEvent is the one exception: it wraps an action kind and its data in a
 * MatrixActionArgs and reports the control itself as sender. Every raiser checks for subscribers
 * first, so a call made before the parent has hooked up does nothing. The events share no state
 * and need no particular order of calls.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

using EvvaTra;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;

namespace RenvaVel.MatrixApp0
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(IDesigner))] // must be added for UserControls - otherwise Add of objects inside your UserControl is not possible!
    public partial class MatrixApplication0 : UserControl
    {
        #region I Events ActionEvent CHANGED 23.05.2009

        /// <summary>
        /// Signature for ActionEvent; a handler receives the action kind and its payload bundled
        /// together in one MatrixActionArgs rather than as separate parameters.
        /// </summary>
        public delegate void ActionEventHandler(object sender, MatrixActionArgs e);

        /// <summary>
        /// class level events about the overlay control will be raised from this event
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("A global process event handler to inform the parent about current actions of its control. Will contain different action types")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event ActionEventHandler ActionEvent;
        
        /// <summary>
        /// delegate actions to the parent class of an action process event
        /// </summary>
        /// <param name="matrixAction"></param>
        /// <param name="matrixActionData"></param>
        public void OnActionEvent(EMatrixAction matrixAction, FSMatrixActionData matrixActionData)
        {
            // Invoking a null event would throw a NullReferenceException, so with no subscriber
            // the action is silently dropped. The sender is always this control, not whichever
            // child element started the action.
            if (ActionEvent != null)
                ActionEvent(this, new MatrixActionArgs(matrixAction, matrixActionData));
        }

        /// <summary>
        /// This nested delegate hides System.EventHandler inside the class, so every event below
        /// declared as EventHandler uses this type; handlers with the (object, EventArgs) shape
        /// still bind to it through method group conversion.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);

        /// <summary>
        /// User defined event handler invokation for mouse clicks on the selectTemplate button
        /// Template Layer
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event onto any pre - defined load template button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonSelectTemplateClick;
        
        /// <summary>
        /// Passes the caller's sender through instead of this control, so the parent can tell which
        /// template button was clicked.
        /// </summary>
        public void OnButtonSelectTemplateClick(object sender, EventArgs e)
        {
            // Same guard as every raiser here: no subscriber means no call and no exception.
            if (ButtonSelectTemplateClick != null)
                ButtonSelectTemplateClick(sender, e);
        }

        /// <summary>
        /// User defined event handler invokation for mouse clicks on the designMode button
        /// Template Layer
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event on any of the design mode buttons")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonDesignModeClick;
        
        /// <summary>
        /// Several design-mode buttons can share this raiser; the forwarded sender is what tells
        /// them apart.
        /// </summary>
        public void OnButtonDesignModeClick(object sender, EventArgs e)
        {
            if (ButtonDesignModeClick != null)
                ButtonDesignModeClick(sender, e);
        }

        /// <summary>
        /// User defined event handler invokation for mouse clicks on the load, save, and print button
        /// Template Layer
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event on any of the load, save ore print buttons")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLoadSavePrintClick;

        /// <summary>
        /// Load, save and print clicks all arrive through this one event, so a subscriber must
        /// inspect the sender to tell them apart.
        /// </summary>
        public void OnButtonLoadSavePrintClick(object sender, EventArgs e)
        {
            if (ButtonLoadSavePrintClick != null)
                ButtonLoadSavePrintClick(sender, e);
        }

        /// <summary>
        /// User defined event handler invokation for mouse clicks on the assignScanJob button
        /// Scanning Layer
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the assign Job button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonAssignScanJobClick;

        /// <summary>
        /// Only forwards the click; assigning the scan job is left entirely to the subscriber.
        /// </summary>
        public void OnButtonAssignScanJobClick(object sender, EventArgs e)
        {
            if (ButtonAssignScanJobClick != null)
                ButtonAssignScanJobClick(sender, e);
        }

        /// <summary>
        /// User defined event handler invokation for mouse clicks on the removeScanJob button
        /// Scanning Layer
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the delete selection button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "27.05.2009")]
        public event EventHandler DeleteJobsFromSelectionClick;

        /// <summary>
        /// The raiser and event break the Button…Click naming used by their neighbours, so
        /// subscribers must use these exact names.
        /// </summary>
        public void OnDeleteJobsFromSelectionClick(object sender, EventArgs e)
        {
            if (DeleteJobsFromSelectionClick != null)
                DeleteJobsFromSelectionClick(sender, e);
        }
        
        /// <summary>
        /// Browsable and Category place this event in the designer's event list under the
        /// application-events group, like every event in this file.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the Create Focus Map button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonCreateFocusMapClick;

        /// <summary>
        /// Forwards the create-focus-map click unchanged; building the map happens in the
        /// subscriber.
        /// </summary>
        public void OnButtonCreateFocusMapClick(object sender, EventArgs e)
        {
            if (ButtonCreateFocusMapClick != null)
                ButtonCreateFocusMapClick(sender, e);
        }

        /// <summary>
        /// Covers both teaching the start coordinate and moving to it; the subscriber decides which
        /// from the sender or its own state.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnMoveStartPtClick;

        /// <summary>
        /// Forwards the start-point click with the original sender and arguments.
        /// </summary>
        public void OnButtonLearnMoveStartPtClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveStartPtClick != null)
                ButtonLearnMoveStartPtClick(sender, e);
        }

        /// <summary>
        /// Covers both learning the well spacing and moving by it.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn the distance of the wells (or move to)")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnMoveWellDistanceClick;

        /// <summary>
        /// Forwards the well-distance click unchanged.
        /// </summary>
        public void OnButtonLearnMoveWellDistanceClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveWellDistanceClick != null)
                ButtonLearnMoveWellDistanceClick(sender, e);
        }

        /// <summary>
        /// The field-level counterpart of the well-distance event above; the two are separate
        /// events, so a handler for one never sees the other.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn the distance of the fields (or move to)")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnMoveFieldDistanceClick;

        /// <summary>
        /// Forwards the field-distance click unchanged.
        /// </summary>
        public void OnButtonLearnMoveFieldDistanceClick(object sender, EventArgs e)
        {
            if (ButtonLearnMoveFieldDistanceClick != null)
                ButtonLearnMoveFieldDistanceClick(sender, e);
        }

        /// <summary>
        /// Live scan, start, pause and stop are four independent events; nothing here enforces an
        /// order between them, so any sequencing must live in the subscribers.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the live scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLiveScanClick;

        /// <summary>
        /// Forwards the live-scan click unchanged.
        /// </summary>
        public void OnButtonLiveScanClick(object sender, EventArgs e)
        {
            if (ButtonLiveScanClick != null)
                ButtonLiveScanClick(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonStartScanClick;

        /// <summary>
        /// Forwards the start-scan click unchanged.
        /// </summary>
        public void OnButtonStartScanClick(object sender, EventArgs e)
        {
            if (ButtonStartScanClick != null)
                ButtonStartScanClick(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the pause scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonPauseScanClick;

        /// <summary>
        /// Forwards the pause-scan click unchanged.
        /// </summary>
        public void OnButtonPauseScanClick(object sender, EventArgs e)
        {
            if (ButtonPauseScanClick != null)
                ButtonPauseScanClick(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the stop scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonStopScanClick;

        /// <summary>
        /// Forwards the stop-scan click unchanged.
        /// </summary>
        public void OnButtonStopScanClick(object sender, EventArgs e)
        {
            if (ButtonStopScanClick != null)
                ButtonStopScanClick(sender, e);
        }

        /// <summary>
        /// Event for the autofocus test button, kept apart from the regular start-scan event.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the autofocus test scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonTestAutofocusClick;

        /// <summary>
        /// Forwards the autofocus test click unchanged.
        /// </summary>
        public void OnButtonTestAutofocusClick(object sender, EventArgs e)
        {
            if (ButtonTestAutofocusClick != null)
                ButtonTestAutofocusClick(sender, e);
        }

        /// <summary>
        /// Reports a change of autofocus job selection rather than a button click, but is raised
        /// the same way with the caller's sender and arguments.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler AutofocusJobSelectionChanged;

        /// <summary>
        /// Called whenever the selection changes; with no subscriber the change goes unreported.
        /// </summary>
        public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
        {
            if (AutofocusJobSelectionChanged != null)
                AutofocusJobSelectionChanged(sender, e);
        }

        /// <summary>
        /// Separate from ButtonLearnCurrentXYZ further down, which is raised by
        /// OnLearnCurrentXYZClick; subscribing to one does not deliver the other.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLearnCurrentXYZClick;

        /// <summary>
        /// Raises only ButtonLearnCurrentXYZClick, not ButtonLearnCurrentXYZ.
        /// </summary>
        public void OnButtonLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (ButtonLearnCurrentXYZClick != null)
                ButtonLearnCurrentXYZClick(sender, e);
        }

        /// <summary>
        /// Separate from the combined ButtonLoadSavePrintClick; a click raised through one of the
        /// two is not seen by subscribers of the other.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonLoadTemplateClick;

        /// <summary>
        /// Forwards the load-template click unchanged.
        /// </summary>
        public void OnButtonLoadTemplateClick(object sender, EventArgs e)
        {
            if (ButtonLoadTemplateClick != null)
                ButtonLoadTemplateClick(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        public event EventHandler ButtonSaveTemplateClick;

        /// <summary>
        /// Forwards the save-template click unchanged.
        /// </summary>
        public void OnButtonSaveTemplateClick(object sender, EventArgs e)
        {
            if (ButtonSaveTemplateClick != null)
                ButtonSaveTemplateClick(sender, e);
        }

        /// <summary>
        /// Raised when a focus map pattern is chosen; the chosen pattern is not in the arguments,
        /// so the subscriber must read it from the sender or the control.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonFocusMapPatternClick;

        /// <summary>
        /// Forwards the pattern selection with the original sender and arguments.
        /// </summary>
        public void OnButtonFocusMapPatternClick(object sender, EventArgs e)
        {
            if (ButtonFocusMapPatternClick != null)
                ButtonFocusMapPatternClick(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonDriftCompensationClick;

        /// <summary>
        /// Forwards the drift-compensation click unchanged.
        /// </summary>
        public void OnButtonDriftCompensationClick(object sender, EventArgs e)
        {
            if (ButtonDriftCompensationClick != null)
                ButtonDriftCompensationClick(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        public event EventHandler ButtonIndividualAFPointClick;

        /// <summary>
        /// The raiser's name uses Btn while the event it raises uses Button; callers must use
        /// OnBtnIndividualAFPointClick.
        /// </summary>
        public void OnBtnIndividualAFPointClick(object sender, EventArgs e)
        {
            if (ButtonIndividualAFPointClick != null)
                ButtonIndividualAFPointClick(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "13.08.2009")]
        public event EventHandler ButtonSetTrackingPointClick;

        /// <summary>
        /// Forwards the tracking-point click unchanged.
        /// </summary>
        public void OnButtonSetTrackingPointClick(object sender, EventArgs e)
        {
            if (ButtonSetTrackingPointClick != null)
                ButtonSetTrackingPointClick(sender, e);
        }

        /// <summary>
        /// Event for the button that resets every z value to zero; the reset itself is done by the
        /// subscriber.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonSetAllZZeroClick;

        /// <summary>
        /// Forwards the reset-all-z click unchanged.
        /// </summary>
        public void OnButtonSetAllZZeroClick(object sender, EventArgs e)
        {
            if (ButtonSetAllZZeroClick != null)
                ButtonSetAllZZeroClick(sender, e);
        }

        /// <summary>
        /// Unlike most events here, the name has no Click suffix, although the event is raised by a
        /// button click all the same.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Browsable(true)]
        [Author("John Doe", Version = 2, Date = "27.05.2009")]
        public event EventHandler ButtonSetZCurrentToAll;

        /// <summary>
        /// Applies to every field; the per-well variant below is a separate event.
        /// </summary>
        public void OnButtonSetZCurrentToAll(object sender, EventArgs e)
        {
            if (ButtonSetZCurrentToAll != null)
                ButtonSetZCurrentToAll(sender, e);
        }

        [IsTested]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Browsable(true)]
        [Author("John Doe", Version = 2, Date = "27.05.2009")]
        public event EventHandler ButtonSetZCurrentToWell;

        /// <summary>
        /// Raises ButtonSetZCurrentToWell, limited to the current well rather than all fields.
        /// </summary>
        public void OnButtonSetZCurrentToWell(object sender, EventArgs e)
        {
            if (ButtonSetZCurrentToWell != null)
                ButtonSetZCurrentToWell(sender, e);
        }

        /// <summary>
        /// Distinct from ButtonLearnCurrentXYZClick above, despite the near-identical name.
        /// </summary>
        [IsTested]
        [Category("(Application Events)")]
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Browsable(true)]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        public event EventHandler ButtonLearnCurrentXYZ;

        /// <summary>
        /// Raises ButtonLearnCurrentXYZ; the method name drops the Button prefix the event carries.
        /// </summary>
        public void OnLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (ButtonLearnCurrentXYZ != null)
                ButtonLearnCurrentXYZ(sender, e);
        }

        #endregion
    }
}
