/*
 * Publishes the control's user actions as public events, each paired with a public On... method
 * that passes its sender and arguments on to whatever handlers are attached, so code outside the
 * control decides what each click or selection change does. Every raiser uses the same steps: test
 * the event for null, then invoke it synchronously on the calling thread. The pairs share no state
 * beyond the control instance, and no call order is required between them. The attributes on each
 * event make the Windows Forms designer list it in its Events tab under a named category.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RenvaVel.Common;
using EvvaTra.ScanningTemplate;


namespace RenvaVel.MosaicApp0
{
    /// <summary>
    /// Event Class between the application and the user
    /// </summary>
    public partial class MosaicApplication0 : UserControl
    {                 
        /// <summary>
        /// Signature for handlers that receive a LogEventArgs payload together with the sender.
        /// </summary>
        public delegate void LogEventHandler(object sender, LogEventArgs e);

        /// <summary>
        /// Signature for handlers that receive a MatrixActionArgs payload together with the sender.
        /// </summary>
        public delegate void ActionEventHandler(object sender, MatrixActionArgs e);
        
        /// <summary>
        /// Inside this class the name EventHandler means this nested delegate, not
        /// System.EventHandler, so every event below is of this type. A method taking (object,
        /// System.EventArgs) can still be attached by name, but an existing System.EventHandler
        /// delegate instance cannot be assigned directly without wrapping it.
        /// </summary>
        public delegate void EventHandler(object sender, System.EventArgs e);


        #region "Application delegates"

        /// <summary>
        /// Browsable(true) exposes the event in the designer's property grid and Category decides
        /// the group it appears under there; the Description string is the help text the grid shows
        /// when the event is selected.
        /// </summary>
        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonStartScanClick;
        /// <summary>
        /// Raising pattern shared by all raisers in this class: if nothing is attached, the call
        /// does nothing; otherwise every attached handler runs to completion before this method
        /// returns.
        /// </summary>
        public void OnButtonStartScanClick(object sender, System.EventArgs e)
        {
            // An event with no subscribers holds null, so without this test an unsubscribed event
            // would throw NullReferenceException when raised.
            if (ButtonStartScanClick != null)
            {
                // Multicast invocation calls handlers in the order they were added; if one throws,
                // the remaining handlers are skipped and the exception propagates to whoever
                // called the raiser.
                ButtonStartScanClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the pause calibration scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonPauseCalibrationScanClick;
        /// <summary>
        /// Pausing a calibration scan is a separate event from the ordinary pause below, so a
        /// handler attached to one does not receive the other.
        /// </summary>
        public void OnButtonPauseCalibrationScanClick(object sender, System.EventArgs e)
        {
            if (ButtonPauseCalibrationScanClick != null)
            {
                ButtonPauseCalibrationScanClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the pause scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonPauseScanClick;
        public void OnButtonPauseScanClick(object sender, System.EventArgs e)
        {
            if (ButtonPauseScanClick != null)
            {
                ButtonPauseScanClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the stop calibration scan button")]
        [Author("John Doe", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event EventHandler ButtonStopCalibrationScanClick;
        /// <summary>
        /// Sender and arguments pass through unchanged, so handlers see whatever object the caller
        /// names as sender, which need not be this control.
        /// </summary>
        public void OnButtonStopCalibrationScanClick(object sender, System.EventArgs e)
        {
            if (ButtonStopCalibrationScanClick != null)
            {
                ButtonStopCalibrationScanClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the stop scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonStopScanClick;
        public void OnButtonStopScanClick(object sender, System.EventArgs e)
        {
            if (ButtonStopScanClick != null)
            {
                ButtonStopScanClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the autofocus test scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonTestAutofocusClick;
        /// <summary>
        /// The raiser checks no scan state before firing, so any rule about when an autofocus test
        /// may run has to be enforced by the caller or the handlers.
        /// </summary>
        public void OnButtonTestAutofocusClick(object sender, System.EventArgs e)
        {
            if (ButtonTestAutofocusClick != null)
            {
                ButtonTestAutofocusClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler AutofocusJobSelectionChanged;
        /// <summary>
        /// Although this marks a selection change, it uses the same plain EventArgs signature, so
        /// the arguments carry no detail about which job is now selected.
        /// </summary>
        public void OnAutofocusJobSelectionChanged(object sender, System.EventArgs e)
        {
            if (AutofocusJobSelectionChanged != null)
            {
                AutofocusJobSelectionChanged(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the live scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLiveScanClick;
        public void OnButtonLiveScanClick(object sender, System.EventArgs e)
        {
            if (ButtonLiveScanClick != null)
            {
                ButtonLiveScanClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSaveTemplateClick;
        /// <summary>
        /// Saving and loading a template are two independent events; nothing here orders them or
        /// passes the template through the arguments.
        /// </summary>
        public void OnButtonSaveTemplateClick(object sender, System.EventArgs e)
        {
            if (ButtonSaveTemplateClick != null)
            {
                ButtonSaveTemplateClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLoadTemplateClick;
        public void OnButtonLoadTemplateClick(object sender, System.EventArgs e)
        {
            if (ButtonLoadTemplateClick != null)
            {
                ButtonLoadTemplateClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
        [Author("John Doe", Version = 1, Date = "23.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnCurrentXYZClick;
        /// <summary>
        /// Raises ButtonLearnCurrentXYZClick, which is a different event from ButtonLearnCurrentXYZ
        /// raised by OnLearnCurrentXYZClick further down, so a subscriber has to attach to the one
        /// the caller actually fires.
        /// </summary>
        public void OnButtonLearnCurrentXYZClick(object sender, System.EventArgs e)
        {
            if (ButtonLearnCurrentXYZClick != null)
            {
                ButtonLearnCurrentXYZClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event EventHandler ButtonFocusMapPatternClick;
        public void OnButtonFocusMapPatternClick(object sender, System.EventArgs e)
        {
            if (ButtonFocusMapPatternClick != null)
            {
                ButtonFocusMapPatternClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event EventHandler ButtonDriftCompensationClick;
        /// <summary>
        /// Drift compensation, individual AF point and focus map pattern are three distinct events
        /// despite sharing one Description string in the designer.
        /// </summary>
        public void OnButtonDriftCompensationClick(object sender, System.EventArgs e)
        {
            if (ButtonDriftCompensationClick != null)
            {
                ButtonDriftCompensationClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event EventHandler ButtonIndividualAFPointClick;
        public void OnButtonIndividualAFPointClick(object sender, System.EventArgs e)
        {
            if (ButtonIndividualAFPointClick != null)
            {
                ButtonIndividualAFPointClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a new pump point pattern has been selected")]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        [IsTested()]
        public event EventHandler ButtonSetPumpPointClick;
        /// <summary>
        /// The raiser carries no pump point data; handlers receive only the sender and an
        /// EventArgs.
        /// </summary>
        public void OnButtonSetPumpPointClick(object sender, System.EventArgs e)
        {
            if (ButtonSetPumpPointClick != null)
            {
                ButtonSetPumpPointClick(sender, e);
            }
        }


        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSetAllZZeroClick;
        /// <summary>
        /// Firing this only notifies handlers; any change to z values is made by the attached code,
        /// not here.
        /// </summary>
        public void OnButtonSetAllZZeroClick(object sender, System.EventArgs e)
        {
            if (ButtonSetAllZZeroClick != null)
            {
                ButtonSetAllZZeroClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Author("John Doe", Version = 2, Date = "27.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSetZCurrentToAll;
        /// <summary>
        /// The event name drops the Click suffix used by most others, but the raiser keeps the same
        /// null test and forwarding.
        /// </summary>
        public void OnButtonSetZCurrentToAll(object sender, System.EventArgs e)
        {
            if (ButtonSetZCurrentToAll != null)
            {
                ButtonSetZCurrentToAll(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Author("John Doe", Version = 2, Date = "27.05.2009")]
        [IsTested()]
        public event EventHandler ButtonSetZCurrentToWell;
        /// <summary>
        /// Its arguments match those of ButtonSetZCurrentToAll, so handlers can tell the two cases
        /// apart only by which event they were attached to.
        /// </summary>
        public void OnButtonSetZCurrentToWell(object sender, System.EventArgs e)
        {
            if (ButtonSetZCurrentToWell != null)
            {
                ButtonSetZCurrentToWell(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Author("John Doe", Version = 1, Date = "24.05.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnCurrentXYZ;
        /// <summary>
        /// The method name ends in Click while the event it raises does not, so a search for the
        /// event name alone will not find this raiser.
        /// </summary>
        public void OnLearnCurrentXYZClick(object sender, System.EventArgs e)
        {
            if (ButtonLearnCurrentXYZ != null)
            {
                ButtonLearnCurrentXYZ(sender, e);
            }
        }

        #endregion

        #region "Calibration Events"

        /// <summary>
        /// Calibration events sit under their own designer category, so the property grid lists
        /// them apart from the application events.
        /// </summary>
        [Browsable(true)]
        [Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [Author("John Doe", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnMosaicImgStartPointClick;
        /// <summary>
        /// Learning the start and end points are separate events; nothing here requires a start
        /// point to be learned before an end point.
        /// </summary>
        public void OnButtonLearnMosaicImgStartPointClick(object sender, System.EventArgs e)
        {
            if (ButtonLearnMosaicImgStartPointClick != null)
            {
                ButtonLearnMosaicImgStartPointClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Author("John Doe", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event EventHandler ButtonLearnMosaicImgEndPointClick;
        public void OnButtonLearnMosaicImgEndPointClick(object sender, System.EventArgs e)
        {
            if (ButtonLearnMosaicImgEndPointClick != null)
            {
                ButtonLearnMosaicImgEndPointClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the Start co-ordinates (or moveto)")]
        [Author("John Doe", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event EventHandler ButtonMoveToMosaicImgStartPointClick;
        /// <summary>
        /// Moving to a point and learning it are independent events, and this raiser does not check
        /// whether a start point was ever learned.
        /// </summary>
        public void OnButtonMoveToMosaicImgStartPointClick(object sender, System.EventArgs e)
        {
            if (ButtonMoveToMosaicImgStartPointClick != null)
            {
                ButtonMoveToMosaicImgStartPointClick(sender, e);
            }
        }

        [Browsable(true)]
        [Category("(Calibration Events)")]
        [Description("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Author("John Doe", Version = 1, Date = "29.06.2009")]
        [IsTested()]
        public event EventHandler ButtonMoveToMosaicImgEndPointClick;
        /// <summary>
        /// Like the other move-to raiser, this forwards the click only; no coordinates travel in
        /// the arguments.
        /// </summary>
        public void OnButtonMoveToMosaicImgEndPointClick(object sender, System.EventArgs e)
        {
            if (ButtonMoveToMosaicImgEndPointClick != null)
            {
                ButtonMoveToMosaicImgEndPointClick(sender, e);
            }
        }

        #endregion

        #region "Wellplate events"
        /// <summary>
        /// Event which is send as soon a job was selected
        /// </summary>
        [Browsable(true)]
        [Category("(Application Events)")]
        [Description("This will delegate a mouse click event as soon a job within the listbox has been selected")]
        [Author("John Doe", Version = 1, Date = "25.08.2009")]
        [IsTested()]
        public event EventHandler ScanJobSelected;
        /// <summary>
        /// Although it sits in the wellplate region, its Category attribute places it with the
        /// application events in the designer, since the grid groups by Category alone.
        /// </summary>
        public void OnScanJobSelected(object sender, System.EventArgs e)
        {
            if (ScanJobSelected != null)
            {
                // Handlers finish before OnScanJobSelected returns, so any change they make to the
                // control is already visible to the caller when the call comes back.
                ScanJobSelected(sender, e);
            }
        }
        #endregion
    }
}
