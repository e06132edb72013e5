using System;
using System.Drawing;
using System.Windows.Forms;
using GUISubject;
using HWServerConnection;
using SoftwarePatterns;

namespace Viewer.Decorator
{
    /// <summary>
    /// Decorator that paints a rectangle indicating the GIST region size of the camera
    /// </summary>
    internal class DecoratorGISTRegion : BDecorator
    {
        /// <summary>
        /// The observer object for observing a property change in the application
        /// </summary>
        private IObserver m_Observer;

        /// <summary>
        /// Initializes a new instance of the DecoratorGISTRegion class
        /// </summary>
        /// <param name="associatedControl">The control that has to be draw on top</param>
        public DecoratorGISTRegion(Control associatedControl) : base(associatedControl)
        {
            m_Observer=SubjectManager.CreateObserver("DecoratorFRAPsmallTarget");
            m_Observer.UpdateEvent += OnUpdateObserver;
            m_Observer.Register(GUISubjectNode.Instance.IsGISTRegionEnabled);
            // Both entries are registered so toggling the region or changing its size triggers a
            // repaint.
            m_Observer.Register(ServerStateNode_Root.Instance.Acquire.GIST.CameraGISTRegionSize);
        }

        /// <summary>
        /// Delegate that is called when this decorator gets an OnPaint() call
        /// </summary>
        /// <param name="sender">Object that caused the event</param>
        /// <param name="g">The Graphics object to draw to</param>
        public override void OnDecoratorPaint(object sender, Graphics g)
        {
            // Nothing is drawn while the region display is switched off.
            if(GUISubjectNode.Instance.IsGISTRegionEnabled.Value)
            {
                ViewerDisplayImage viewerDisplayImage = m_AssociatedControl as ViewerDisplayImage;
                // The size can only be mapped onto a ViewerDisplayImage; other controls get no
                // overlay.
                if(viewerDisplayImage != null)
                {
                    Size virtualSize = viewerDisplayImage.VirtualSize;
                    Rectangle frame=viewerDisplayImage.OutputImage.FrameRectangle;
                    // The region size is in camera pixels and frame.Width is the full camera frame
                    // width, so the ratio gives the fraction of the image the region covers; for
                    // example 512 of 2048 gives 0.25.
                    double gistRegionSize = (double)ServerStateNode_Root.Instance.Acquire.GIST.CameraGISTRegionSize.Value;
                    double scaleFactor = gistRegionSize / frame.Width;
                    // The fraction is applied to the displayed width only and reused for the
                    // height, so the drawn outline is always a square.
                    int squarewidth = (int)(virtualSize.Width * scaleFactor);

                    Pen inactivePen = new Pen(Color.CornflowerBlue, 2.0F);
                    inactivePen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    inactivePen.DashCap = System.Drawing.Drawing2D.DashCap.Flat;
                    // The square is centred on the control rather than on the image.
                    Point center = new Point(m_AssociatedControl.Width / 2, m_AssociatedControl.Height / 2);

                    g.DrawRectangle(inactivePen,center.X - squarewidth / 2, center.Y - squarewidth / 2,squarewidth,squarewidth);
                }
            }
        }

        /// <summary>
        /// Delegate that is called when the observer object has observed an update in the subject
        /// </summary>
        /// <param name="sender">Object that caused the event</param>
        /// <param name="e">Event parameters</param>
        private void OnUpdateObserver(object sender, EventArgs e)
        {
            if(m_Observer.HasEntryChanged(GUISubjectNode.Instance.IsGISTRegionEnabled)
                || m_Observer.HasEntryChanged(ServerStateNode_Root.Instance.Acquire.GIST.CameraGISTRegionSize))
            {
                if(m_AssociatedControl!=null)
                {
                    // Update forces the repaint to happen now instead of waiting for the message
                    // queue.
                    m_AssociatedControl.Invalidate();
                    m_AssociatedControl.Update();
                }
            }

        }

        /// <summary>
        /// Releases the observer
        /// </summary>
        public override void Dispose()
        {
            // Only the enabled flag is unregistered here before the observer itself is disposed.
            m_Observer.UnRegister(GUISubjectNode.Instance.IsGISTRegionEnabled);
            m_Observer.Dispose();
            base.Dispose();
        }
    }
}
