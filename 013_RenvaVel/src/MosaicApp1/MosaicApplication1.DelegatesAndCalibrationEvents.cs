/*
 * Exposes five calibration and application events on the mosaic user control so a host can react
 * to button clicks and to a scan job being selected in the listbox. Each event stores subscribers
 * in its own backing delegate field through explicit add and remove accessors. Its public On
 * method invokes whatever handlers are stored there. Event types use the nested EventHandler
 * delegate declared below rather than System.EventHandler. The Browsable and Category attributes
 * place the events in the designer's event list under the named groups.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using EvvaTra.ScanningTemplate;
using EvvaTra;
using RenvaVel.Common;


namespace RenvaVel.MosaicApp1
{
	public partial class MosaicApplication1 : System.Windows.Forms.UserControl
	{

        #region Delegates

        /// <summary>
        /// Listing the events hooked in this listbox
        /// </summary>
        public delegate void EventHandler(object sender, System.EventArgs e);
        /// <summary>
        /// Delegate for handlers that receive LogEventArgs; no event in this part of the class is
        /// declared with it.
        /// </summary>
        public delegate void LogEventHandler(object sender, LogEventArgs e);
        /// <summary>
        /// Delegate for handlers that receive MatrixActionArgs; like LogEventHandler, no event here
        /// uses it.
        /// </summary>
        public delegate void ActionEventHandler(object sender, MatrixActionArgs e);



        #endregion Delegates
        #region Events

        /// <summary>
        /// Grouped under "(Calibration Events)" in the designer. The start-point learn, start-point
        /// move-to, end-point learn and end-point move-to events each keep a separate handler
        /// field, so subscribing to one never fires another.
        /// </summary>
        [
        Browsable(true),
        Category("(Calibration Events)"),
        Description("This will delegate a mouse click onto the start co-ordinates (or moveto)"),
        IsTested,
        Author("Alex Morgan", Version = 1, Date = "29.06.2009")
        ]
        public event EventHandler ButtonLearnMosaicImgStartPointClick
        {
            // Synchronized on an instance accessor locks the control instance itself, so
            // concurrent subscribe and unsubscribe calls on the same control are serialized.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLearnMosaicImgStartPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLearnMosaicImgStartPointClickHandler -= value; }
        }
        /// <summary>
        /// Public raiser: any caller can fire the event with its own sender and args, and handlers
        /// run synchronously on the calling thread.
        /// </summary>
        public void OnButtonLearnMosaicImgStartPointClick(object sender, System.EventArgs e)
        {
            // With no subscribers the field is null, and the call becomes a no-op instead of
            // throwing.
            if (buttonLearnMosaicImgStartPointClickHandler != null)
            {
                buttonLearnMosaicImgStartPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// End-point learn event; it works like the start-point one but has its own handler field.
        /// </summary>
        [
        Browsable(true),
        Category("(Calibration Events)"),
        Description("This will delegate a mouse click onto the End co-ordinates (or moveto)"),
        IsTested,
        Author("Alex Morgan", Version = 1, Date = "29.06.2009")
        ]
        public event EventHandler ButtonLearnMosaicImgEndPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonLearnMosaicImgEndPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonLearnMosaicImgEndPointClickHandler -= value; }
        }
        /// <summary>
        /// Raises the end-point learn event. Nothing happens when there are no subscribers.
        /// </summary>
        public void OnButtonLearnMosaicImgEndPointClick(object sender, System.EventArgs e)
        {
            if (buttonLearnMosaicImgEndPointClickHandler != null)
            {
                buttonLearnMosaicImgEndPointClickHandler(sender, e);
            }
        }


        /// <summary>
        /// Move-to-start event, kept separate from the learn event so the two buttons can be
        /// handled differently.
        /// </summary>
        [
        Browsable(true),
        Category("(Calibration Events)"),
        Description("This will delegate a mouse click onto the Start co-ordinates (or moveto)"),
        IsTested,
        Author("Alex Morgan", Version = 1, Date = "29.06.2009")
        ]
        public event EventHandler ButtonMoveToMosaicImgStartPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonMoveToMosaicImgStartPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonMoveToMosaicImgStartPointClickHandler -= value; }
        }
        /// <summary>
        /// Raises the move-to-start event, with the same null guard as the other raisers.
        /// </summary>
        public void OnButtonMoveToMosaicImgStartPointClick(object sender, System.EventArgs e)
        {
            if (buttonMoveToMosaicImgStartPointClickHandler != null)
            {
                buttonMoveToMosaicImgStartPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// Move-to-end event, backed by its own handler field.
        /// </summary>
        [
        Browsable(true),
        Category("(Calibration Events)"),
        Description("This will delegate a mouse click onto the End co-ordinates (or moveto)"),
        IsTested,
        Author("Alex Morgan", Version = 1, Date = "29.06.2009")
        ]
        public event EventHandler ButtonMoveToMosaicImgEndPointClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { buttonMoveToMosaicImgEndPointClickHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { buttonMoveToMosaicImgEndPointClickHandler -= value; }
        }
        /// <summary>
        /// Raises the move-to-end event. Nothing happens when there are no subscribers.
        /// </summary>
        public void OnButtonMoveToMosaicImgEndPointClick(object sender, System.EventArgs e)
        {
            if (buttonMoveToMosaicImgEndPointClickHandler != null)
            {
                buttonMoveToMosaicImgEndPointClickHandler(sender, e);
            }
        }

        /// <summary>
        /// Listed under "(Application Events)" instead of the calibration group. It signals that a
        /// job in the listbox was selected.
        /// </summary>
        [
        Browsable(true),
        Category("(Application Events)"),
        Description("This will delegate a mouse click event as soon a job within the listbox has been selected"),
        IsTested,
        Author("Alex Morgan", Version = 1, Date = "25.08.2009")
        ]
        public event EventHandler ScanJobSelected
        {
            // The same instance lock as the calibration events, so every accessor on the control
            // shares one lock.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { scanJobSelectedHandler += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { scanJobSelectedHandler -= value; }
        }
        /// <summary>
        /// Raises ScanJobSelected and passes sender and e through to each handler unchanged.
        /// </summary>
        public void OnScanJobSelected(object sender, System.EventArgs e)
        {
            if (scanJobSelectedHandler != null)
            {
                scanJobSelectedHandler(sender, e);
            }
        }

        #endregion Events
	}
}
