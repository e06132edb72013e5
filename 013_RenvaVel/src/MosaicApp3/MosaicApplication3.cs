using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.CompilerServices;

using EvvaTra;
using EvvaTra.ScanningTemplate;
using RenvaVel.Common;
namespace RenvaVel.MosaicApp3
{
    /// <summary>
    /// This control will act like a sub module for a complete Mosaic Calibration, ScanZone and Job Handler.
    /// And handle on X and Y size > 1, therefore only as a one measurement or one calibration job.
    /// </summary>
    public partial class MosaicApplication3 : UserControl
    {
        /// <summary>
        /// This will delegate a mouse click onto the start scan button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonStartScanClick
        {
            // Synchronized on an instance accessor locks on this control object, so adding and
            // removing handlers are serialized with each other and with any other code that locks
            // on this instance. Outside code that holds lock(this) for a long time will block
            // subscription. Every add and remove accessor in this class uses the same lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate combination builds a new invocation list and stores it back in the
                // field. The lock keeps two concurrent subscribers from both reading the old list
                // and one of them being lost.
                this.buttonStartScanClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing a handler that was never added leaves the list unchanged. If the same
                // handler was added twice, one remove drops only its last occurrence.
                this.buttonStartScanClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start scan button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonStartScanClick(object sender, EventArgs e)
        {
            // The raise methods take no lock, so the field is read here and read again on the
            // invoke below. The null check means a click with no subscriber is dropped silently
            // and throws nothing.
            if (this.buttonStartScanClickHandler != null)
            {
                // The sender is passed through unchanged, so handlers see the original button (or
                // whatever the caller passes), not this control, unless the caller passes this.
                // Handlers run in subscription order on the caller's thread. An exception in one
                // handler stops the ones after it and reaches the caller.
                this.buttonStartScanClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the pause calibration scan button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the pause calibration scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonPauseCalibrationScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonPauseCalibrationScanClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonPauseCalibrationScanClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the pause calibration scan button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonPauseCalibrationScanClick(object sender, EventArgs e)
        {
            if (this.buttonPauseCalibrationScanClickHandler != null)
            {
                this.buttonPauseCalibrationScanClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the pause scan button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the pause scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonPauseScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonPauseScanClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonPauseScanClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the pause scan button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonPauseScanClick(object sender, EventArgs e)
        {
            if (this.buttonPauseScanClickHandler != null)
            {
                this.buttonPauseScanClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the stop calibration scan button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the stop calibration scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "29.06.2009")]
        [IsTested]
        public event EventHandler ButtonStopCalibrationScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonStopCalibrationScanClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonStopCalibrationScanClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the stop calibration scan button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonStopCalibrationScanClick(object sender, EventArgs e)
        {
            if (this.buttonStopCalibrationScanClickHandler != null)
            {
                this.buttonStopCalibrationScanClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the stop scan button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the stop scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonStopScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonStopScanClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonStopScanClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the stop scan button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonStopScanClick(object sender, EventArgs e)
        {
            if (this.buttonStopScanClickHandler != null)
            {
                this.buttonStopScanClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the autofocus test scan button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the autofocus test scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonTestAutofocusClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonTestAutofocusClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonTestAutofocusClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the autofocus test scan button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonTestAutofocusClick(object sender, EventArgs e)
        {
            if (this.buttonTestAutofocusClickHandler != null)
            {
                this.buttonTestAutofocusClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a change of the autofocus job selection
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler AutofocusJobSelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.autofocusJobSelectionChangedHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.autofocusJobSelectionChangedHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a change of the autofocus job selection
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnAutofocusJobSelectionChanged(object sender, EventArgs e)
        {
            if (this.autofocusJobSelectionChangedHandler != null)
            {
                this.autofocusJobSelectionChangedHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the live scan button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the live scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonLiveScanClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLiveScanClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLiveScanClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the live scan button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonLiveScanClick(object sender, EventArgs e)
        {
            if (this.buttonLiveScanClickHandler != null)
            {
                this.buttonLiveScanClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the save template button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonSaveTemplateClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonSaveTemplateClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonSaveTemplateClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the save template button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonSaveTemplateClick(object sender, EventArgs e)
        {
            if (this.buttonSaveTemplateClickHandler != null)
            {
                this.buttonSaveTemplateClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the load template button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start scan button")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonLoadTemplateClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLoadTemplateClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLoadTemplateClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the load template button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonLoadTemplateClick(object sender, EventArgs e)
        {
            if (this.buttonLoadTemplateClickHandler != null)
            {
                this.buttonLoadTemplateClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click to learn a new x,y, z position for the current selected scan field
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click to learn a new x,y, z position for the current selected scan field")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "23.05.2009")]
        [IsTested]
        public event EventHandler ButtonLearnCurrentXYZClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLearnCurrentXYZClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLearnCurrentXYZClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click to learn a new x,y, z position for the current selected scan field
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (this.buttonLearnCurrentXYZClickHandler != null)
            {
                this.buttonLearnCurrentXYZClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public event EventHandler ButtonFocusMapPatternClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonFocusMapPatternClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonFocusMapPatternClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new focus map pattern has been selected
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonFocusMapPatternClick(object sender, EventArgs e)
        {
            if (this.buttonFocusMapPatternClickHandler != null)
            {
                this.buttonFocusMapPatternClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the drift compensation button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public event EventHandler ButtonDriftCompensationClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonDriftCompensationClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonDriftCompensationClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the drift compensation button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonDriftCompensationClick(object sender, EventArgs e)
        {
            if (this.buttonDriftCompensationClickHandler != null)
            {
                this.buttonDriftCompensationClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the individual autofocus point button
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new focus map pattern has been selected")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public event EventHandler ButtonIndividualAFPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonIndividualAFPointClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonIndividualAFPointClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the individual autofocus point button
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonIndividualAFPointClick(object sender, EventArgs e)
        {
            if (this.buttonIndividualAFPointClickHandler != null)
            {
                this.buttonIndividualAFPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new pump point pattern has been selected
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a new pump point pattern has been selected")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "25.08.2009")]
        [IsTested]
        public event EventHandler ButtonSetPumpPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonSetPumpPointClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonSetPumpPointClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a new pump point pattern has been selected
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonSetPumpPointClick(object sender, EventArgs e)
        {
            if (this.buttonSetPumpPointClickHandler != null)
            {
                this.buttonSetPumpPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public event EventHandler ButtonSetAllZZeroClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonSetAllZZeroClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonSetAllZZeroClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to reset all(!) z values to be zero was selected
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonSetAllZZeroClick(object sender, EventArgs e)
        {
            if (this.buttonSetAllZZeroClickHandler != null)
            {
                this.buttonSetAllZZeroClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position 
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 2, Date = "27.05.2009")]
        [IsTested]
        public event EventHandler ButtonSetZCurrentToAll
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonSetZCurrentToAllHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonSetZCurrentToAllHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position 
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonSetZCurrentToAll(object sender, EventArgs e)
        {
            if (this.buttonSetZCurrentToAllHandler != null)
            {
                this.buttonSetZCurrentToAllHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set the z values of the well to be equal the current selected z position 
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon the button to set all(!) z values to be equal the current selected z position ")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 2, Date = "27.05.2009")]
        [IsTested]
        public event EventHandler ButtonSetZCurrentToWell
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonSetZCurrentToWellHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonSetZCurrentToWellHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon the button to set the z values of the well to be equal the current selected z position 
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonSetZCurrentToWell(object sender, EventArgs e)
        {
            if (this.buttonSetZCurrentToWellHandler != null)
            {
                this.buttonSetZCurrentToWellHandler(sender, e);
            }
        }

        /// <summary>
        /// Set the current selected z- value to all scan fields within this well
        /// </summary>
        [Browsable(true)]
        [Description("Set the current selected z- value to all scan fields within this well")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public event EventHandler ButtonLearnCurrentXYZ
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLearnCurrentXYZHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLearnCurrentXYZHandler -= value;
            }
        }

        /// <summary>
        /// Set the current selected z- value to all scan fields within this well
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnLearnCurrentXYZClick(object sender, EventArgs e)
        {
            if (this.buttonLearnCurrentXYZHandler != null)
            {
                this.buttonLearnCurrentXYZHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start co-ordinates (or moveto)
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the start co-ordinates (or moveto)")]
        [Category("(Calibration Events)")]
        [Author("Chris Walden", Version = 1, Date = "29.06.2009")]
        [IsTested]
        public event EventHandler ButtonLearnMosaicImgStartPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLearnMosaicImgStartPointClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLearnMosaicImgStartPointClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the start co-ordinates (or moveto)
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonLearnMosaicImgStartPointClick(object sender, EventArgs e)
        {
            if (this.buttonLearnMosaicImgStartPointClickHandler != null)
            {
                this.buttonLearnMosaicImgStartPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the End co-ordinates (or moveto)
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Category("(Calibration Events)")]
        [Author("Chris Walden", Version = 1, Date = "29.06.2009")]
        [IsTested]
        public event EventHandler ButtonLearnMosaicImgEndPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonLearnMosaicImgEndPointClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonLearnMosaicImgEndPointClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the End co-ordinates (or moveto)
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonLearnMosaicImgEndPointClick(object sender, EventArgs e)
        {
            if (this.buttonLearnMosaicImgEndPointClickHandler != null)
            {
                this.buttonLearnMosaicImgEndPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the Start co-ordinates (or moveto)
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the Start co-ordinates (or moveto)")]
        [Category("(Calibration Events)")]
        [Author("Chris Walden", Version = 1, Date = "29.06.2009")]
        [IsTested]
        public event EventHandler ButtonMoveToMosaicImgStartPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonMoveToMosaicImgStartPointClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonMoveToMosaicImgStartPointClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the Start co-ordinates (or moveto)
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonMoveToMosaicImgStartPointClick(object sender, EventArgs e)
        {
            if (this.buttonMoveToMosaicImgStartPointClickHandler != null)
            {
                this.buttonMoveToMosaicImgStartPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the End co-ordinates (or moveto)
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click onto the End co-ordinates (or moveto)")]
        [Category("(Calibration Events)")]
        [Author("Chris Walden", Version = 1, Date = "29.06.2009")]
        [IsTested]
        public event EventHandler ButtonMoveToMosaicImgEndPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.buttonMoveToMosaicImgEndPointClickHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.buttonMoveToMosaicImgEndPointClickHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click onto the End co-ordinates (or moveto)
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnButtonMoveToMosaicImgEndPointClick(object sender, EventArgs e)
        {
            if (this.buttonMoveToMosaicImgEndPointClickHandler != null)
            {
                this.buttonMoveToMosaicImgEndPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a job within the listbox has been selected
        /// </summary>
        [Browsable(true)]
        [Description("This will delegate a mouse click event as soon a job within the listbox has been selected")]
        [Category("(Application Events)")]
        [Author("Chris Walden", Version = 1, Date = "25.08.2009")]
        [IsTested]
        public event EventHandler ScanJobSelected
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.scanJobSelectedHandler += value;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.scanJobSelectedHandler -= value;
            }
        }

        /// <summary>
        /// This will delegate a mouse click event as soon a job within the listbox has been selected
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The event args.
        /// </param>
        public void OnScanJobSelected(object sender, EventArgs e)
        {
            if (this.scanJobSelectedHandler != null)
            {
                this.scanJobSelectedHandler(sender, e);
            }
        }

        /// <summary>
        /// Is showing the version of the current control
        /// </summary>
        [Browsable(true)]
        [Description("Is showing the version of the current control")]
        [Category("(A Application Version)")]
        [Author("Chris Walden", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public string VersionRenvaVel
        {
            get
            {
                // The version text is rebuilt on every read and is never cached, so it always
                // reflects the RenvaVel.Common assembly that is loaded at run time.
                return String.Format(
                    "RenvaVel Version: {0} -- {1}",
                    RenvaVel.Common.ControlVersion.VersionAsNumber(),
                    RenvaVel.Common.ControlVersion.AssemblyDescription());
            }
        }

        /// <summary>
        /// Is showing the version of the current control
        /// </summary>
        [Browsable(true)]
        [Description("Is showing the version of the current control")]
        [Category("(A Application Version)")]
        [Author("Chris Walden", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public string VersionEvvaTra
        {
            get
            {
                // Same pattern as VersionRenvaVel, but it reads ControlVersion from the
                // EvvaTra scanning-template namespace. The fully qualified names keep the two
                // ControlVersion types apart, because both namespaces are imported.
                return String.Format(
                    "EvvaTra Version: {0} -- {1}",
                    EvvaTra.Common.ControlVersion.VersionAsNumber(),
                    EvvaTra.Common.ControlVersion.AssemblyDescription());
            }
        }

        /// <summary>
        /// The container of this control
        /// </summary>
        [Browsable(true)]
        [Description("The container of this control")]
        [Category("(Application Parent)")]
        [Author("Chris Walden", Version = 1, Date = "10.03.2009")]
        [IsTested]
        public Control SetParent
        {
            get
            {
                // Gives the same result as Parent. It exists as a second, designer-visible name
                // for it.
                return this.Parent;
            }

            set
            {
                // Assigning Parent adds this control to the new container's Controls collection
                // and removes it from the old one. Setting null detaches the control from any
                // container.
                this.Parent = value;
            }
        }

        /// <summary>
        /// Will enable and will make it visible the drift compensation properties within the Application Module
        /// </summary>
        [Browsable(true)]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Category("(C Can Do's)")]
        [Author("Chris Walden", Version = 1, Date = "24.08.2009")]
        [IsTested]
        public bool CanDoDriftCompensation
        {
            get
            {
                return this.canDoDriftCompensation;
            }

            set
            {
                // Only stores the flag. Nothing here shows, hides, enables or refreshes any
                // control, so whatever reads this flag decides when it takes effect.
                this.canDoDriftCompensation = value;
            }
        }

        /// <summary>
        /// Will enable and will make it visible the autofocus properties within the Application Module
        /// </summary>
        [Browsable(true)]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Category("(C Can Do's)")]
        [Author("Chris Walden", Version = 1, Date = "24.08.2009")]
        [IsTested]
        public bool CanDoAutofocus
        {
            get
            {
                return this.canDoAutofocus;
            }

            set
            {
                // Only stores the flag. No UI refresh is triggered from this setter.
                this.canDoAutofocus = value;
            }
        }

        /// <summary>
        /// Will enable and will make it visible the flip image properties within the Application Module
        /// </summary>
        [Browsable(true)]
        [Description("Will enable and will make it visible the flip image properties within the Application Module")]
        [Category("(C Can Do's)")]
        [Author("Chris Walden", Version = 1, Date = "06.09.2009")]
        [IsTested]
        public bool CanDoFlipImage
        {
            get
            {
                return this.canDoFlipImage;
            }

            set
            {
                // Only stores the flag. No UI refresh is triggered from this setter.
                this.canDoFlipImage = value;
            }
        }

        /// <summary>
        /// Will enable and will make it visible the tracking properties within the Application Module
        /// </summary>
        [Browsable(true)]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Category("(C Can Do's)")]
        [Author("Chris Walden", Version = 1, Date = "24.08.2009")]
        [IsTested]
        public bool CanDoTracking
        {
            get
            {
                return this.canDoTracking;
            }

            set
            {
                // Only stores the flag. No UI refresh is triggered from this setter.
                this.canDoTracking = value;
            }
        }

        /// <summary>
        /// This will hide or show the message boxes of the control
        /// </summary>
        [Browsable(true)]
        [Description("Will enable to show the messageboxes")]
        [Category("(C Can Do's)")]
        [Author("Chris Walden", Version = 1, Date = "02.09.2009")]
        [IsTested]
        public bool CanDoMsgBox { get; set; }
        
        /// <summary>
        /// Will enable and will make it visible the pump properties within the Application Module
        /// </summary>
        [Browsable(true)]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Category("(C Can Do's)")]
        [Author("Chris Walden", Version = 1, Date = "24.08.2009")]
        [IsTested]
        public bool CanDoPump
        {
            get
            {
                return this.canDoPump;
            }

            set
            {
                // Only stores the flag. No UI refresh is triggered from this setter.
                this.canDoPump = value;
            }
        }

        /// <summary>
        /// Will enable and will make it visible the CAM properties within the Application Module
        /// </summary>
        [Browsable(true)]
        [Description("Will enable and will make it visible the autofocus properties within the Application Module")]
        [Category("(C Can Do's)")]
        [Author("Chris Walden", Version = 1, Date = "24.08.2009")]
        [IsTested]
        public bool CanDoCAM
        {
            get
            {
                return this.canDoCAM;
            }

            set
            {
                // Only stores the flag. No UI refresh is triggered from this setter.
                this.canDoCAM = value;
            }
        }

        /// <summary>
        /// The Help File Handler
        /// </summary>
        [Browsable(false)]
        [Description("The Help File Handler")]
        [Category("(Help)")]
        [Author("Chris Walden", Version = 1, Date = "07.08.2009")]
        [IsTested]
        public RenvaVel.Common.LanbeVan Help
        {
            get
            {
                return this.help;
            }

            set
            {
                // The reference is stored as given, and null is accepted. This does not change
                // HelpFileName.
                this.help = value;
            }
        }

        /// <summary>
        /// The Sub Path off the current experiment
        /// </summary>
        [Browsable(true)]
        [Description("The subfolder under the media path where the current experiment images will save")]
        [Category("(MediaPath)")]
        [Author("Chris Walden", Version = 1, Date = "13.06.2009")]
        [IsTested]
        public string CurrentExperimentFolder
        {
            get
            {
                return this.currentExperimentFolder;
            }

            set
            {
                // Stored as given, with no path check or combining with MediaPath. A null or empty
                // value is passed on unchanged to whatever reads it.
                this.currentExperimentFolder = value;
            }
        }

        /// <summary>
        /// The Media Header Path
        /// </summary>
        [Browsable(true)]
        [Description("The location where to save the data")]
        [Category("(MediaPath)")]
        [Author("Chris Walden", Version = 1, Date = "13.06.2009")]
        [IsTested]
        public string MediaPath
        {
            get
            {
                return this.mediaPath;
            }

            set
            {
                // Stored as given. No existence check or trailing-separator handling is done here.
                this.mediaPath = value;
            }
        }

        /// <summary>
        /// This will disable the GUI handling of button handling: Developer Only!
        /// </summary>
        [Browsable(false)]
        [Description("Will disable the GUI handling of the button enabbed / disabled status. Developer Only!")]
        [Category("(B Misc)")]
        [Author("Chris Walden", Version = 1, Date = "25.05.2009")]
        [IsTested]
        public bool DisableButtonHandling { get; set; }

        /// <summary>
        /// Where is the help file located
        /// </summary>
        [Browsable(true)]
        [Description("Where is the help file located")]
        [Category("(HelpFile)")]
        [Author("Chris Walden", Version = 1, Date = "14.06.2009")]
        [IsTested]
        public string HelpFileName
        {
            get
            {
                return this.helpFileName;
            }

            set
            {
                this.helpFileName = value;
                // The help handler is rebuilt on every set, even when the name is unchanged, and
                // it replaces any object assigned earlier through Help. The field is assigned
                // first so the new handler and the getter agree on the name. Assigning Help
                // directly does not update helpFileName, so the two can drift apart.
                this.help = new RenvaVel.Common.LanbeVan(this, this.helpFileName);
            }
        }

        /// <summary>
        /// The Tool Tip
        /// </summary>
        [Browsable(true)]
        [Description("Handle the ToolTips of this control elements")]
        [Category("(ToolTips)")]
        [Author("Chris Walden", Version = 1, Date = "14.06.2009")]
        [IsTested]
        public System.Windows.Forms.ToolTip ToolTip
        {
            get
            {
                return this.toolTip;
            }

            set
            {
                // Replaces only the reference held by this control. Tooltips already registered on
                // the previous ToolTip object stay with that object.
                this.toolTip = value;
            }
        }

        /// <summary>
        /// This will hide or show the TAB pages of the control.
        /// </summary>
        [Browsable(true)]
        [Description("Will hide or show the single tab pages of the control")]
        [Category("(B TAB Settings)")]
        [Author("Chris Walden", Version = 1, Date = "24.05.2009")]
        [IsTested]
        public bool HideTabPages
        {
            get
            {
                // This property has no backing field of its own. The value lives in tabsControl,
                // so tabsControl must already exist (the designer normally creates it in
                // InitializeComponent) before this is read or set, or a NullReferenceException is
                // thrown.
                return this.tabsControl.HideAllTabs;
            }

            set
            {
                // Setting this forwards straight to the tab container. Any showing or hiding of
                // pages happens there, not in this class.
                this.tabsControl.HideAllTabs = value;
            }
        }
    }
}
