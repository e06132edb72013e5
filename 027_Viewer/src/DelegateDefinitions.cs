using System;
using System.Drawing;
using ContextMenu = VelmeTro.GUI.RALVONOContextMenu;

namespace Viewer
{
    /// <summary>
    /// Delegate definition for a processing action
    /// </summary>
    public delegate void ProcessingActionDelegate();

    #region visible rect changed event

    /// <summary>
    /// Handler to get notified about the visible rectangle has changed.
    /// </summary>
    /// <param name="sender">The sender invoking this event</param>
    /// <param name="visibleRect">the new visibleRect</param>
    public delegate void VisibleRectChangedHandler(object sender, Rectangle visibleRect);

    /// <summary>
    /// Implemented by viewers that decorators paint on and receive input events through.
    /// </summary>
    internal interface IViewerDecoratable
    {
        /// <summary>
        /// Raised so decorators can draw over the image with the supplied Graphics.
        /// </summary>
        event DecoratorPaintHandler DecoratorPaint;
        // get the event proxy of this viewer
        ViewerEventProxy EventProxy
        {
            get;
        }
    }

    // context menu support
    internal interface IViewerContextMenuOwner
    {
        /// <summary>
        /// Lets a decorator reach the viewer's own context menu.
        /// </summary>
        ContextMenu CustomContextMenu
        {
            get;
        }
    }
    #endregion

    #region virtual rect changed event

    /// <summary>
    /// Handler to get notified about the virtual rectangle has changed.
    /// </summary>
    /// <param name="sender">The sender invoking this event</param>
    /// <param name="virtualRect">the new virtualRect</param>
    public delegate void VirtualRectChangedHandler(object sender, Rectangle virtualRect);
    #endregion

    #region decorator paint event

    /// <summary>
    /// Delegate definition for decorator handling paint events to the outside world.
    /// Used to paint virtual things on top of an image (much like windows elements do by normal).
    /// </summary>
    /// <param name="sender">The send of the paint notificatoning</param>
    /// <param name="g">The device context to use</param>
    public delegate void DecoratorPaintHandler(object sender, Graphics g);
    #endregion

    #region natural size Changed event

    /// <summary>
    /// Handler to get notified about the natural size has changed.
    /// </summary>
    /// <param name="newSize">The new natural size</param>
    public delegate void NaturalSizeChangedHandler(Size newSize);

    /// <summary>
    /// Gives the size at 100 % zoom, which positioning and zoom steps are based on.
    /// </summary>
    internal interface IViewerPositionable
    {
        /// <summary>The natural zoom size of the viewer (100 % zoom)</summary>
        Size NaturalSize
        {
            get;
        }

        /// <summary>
        /// Occurs when the natural zoom size has changed
        /// </summary>
        event NaturalSizeChangedHandler NaturalSizeChanged;
    }
    #endregion

    #region histogram configuration changed event

    /// <summary>
    /// Handler to get notified if histogram data is available or not.
    /// </summary>
    /// <param name="sender">The sender</param>
    /// <param name="bEnabled">A flag if the histogram is available or not</param>
    public delegate void HistogramEnabledHandler(object sender, bool bEnabled);

    #endregion

    #region input image changed event

    /// <summary>
    /// Handler to get notified if the input image has been changed.
    /// </summary>
    /// <param name="sender">The sender</param>
    public delegate void InputImageChangedHandler(object sender);
    #endregion

    #region snapshot support

    /// <summary>
    /// Lets the viewer's current image be captured as a Bitmap.
    /// </summary>
    internal interface IViewerSnapshootable
    {
        Bitmap Snapshot();
    }

    #endregion
}
