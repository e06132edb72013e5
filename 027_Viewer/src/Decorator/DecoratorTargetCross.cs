/*
 * Draws a white crosshair over the associated control while the crosshair flag is active: a
 * vertical and a horizontal line through the centre plus three concentric circles. An observer on
 * that flag repaints the control whenever it changes. Dispose removes the registration before
 * releasing the observer.
 */
using System;
using System.Drawing;
using SoftwarePatterns;

namespace Viewer.Decorator
{
    /// <summary>
    /// Decorator Target Cross
    /// 
    /// </summary>
    class DecoratorTargetCross : BDecorator
    {
        /// <summary>
        /// Observer on the crosshair flag. It is registered in the constructor and unregistered in
        /// Dispose.
        /// </summary>
        IObserver m_Observer;
        #region Construction

        /// <summary>
        /// Constructor
        ///     (Connect the Decorator to the ViewerControl of AF,
        ///      register all the events (<see cref="OnDecoratorPaint"/>) for drawing the target cross)
        /// </summary>
        ///
        public DecoratorTargetCross(System.Windows.Forms.Control associatedControl)
            : base(associatedControl)
        {
            m_Observer = SubjectManager.CreateObserver("DecoratorTargetCross");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            m_Observer.Register(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsCrosshairActive);
        }
        #endregion

        #region OnDecoratorPaint

        /// <summary>
        /// Draw the target cross.
        /// </summary>
        /// <param name="sender">ViewControl calling OnDecoratorPain</param>
        /// <param name="g">Device context for rendering.</param>
        public override void OnDecoratorPaint(object sender, Graphics g)
        {
            // When the flag is off nothing is drawn, so clearing the flag and repainting removes
            // the crosshair.
            if (GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsCrosshairActive.Value)
            {
                Pen line = new Pen(Color.White, 1);
                System.Drawing.Drawing2D.DashStyle temp = System.Drawing.Drawing2D.DashStyle.Solid;
                line.DashStyle = temp;
                System.Drawing.Drawing2D.DashCap tempCap = System.Drawing.Drawing2D.DashCap.Flat;
                line.DashCap = tempCap;
                g.DrawLine(line, new Point(m_AssociatedControl.Width / 2, 0), new Point(m_AssociatedControl.Width / 2, m_AssociatedControl.Height));
                g.DrawLine(line, new Point(0, m_AssociatedControl.Height / 2), new Point(m_AssociatedControl.Width, m_AssociatedControl.Height / 2));
                Point Ellcenter = new Point(m_AssociatedControl.Width / 2, m_AssociatedControl.Height / 2);
                // Diameters follow the control height with integer division. A height of 600 gives
                // circles of 60, 200 and 300 pixels, each centred by subtracting half its
                // diameter.
                int diameter1 = m_AssociatedControl.Height / 10;
                int diameter2 = m_AssociatedControl.Height / 3;
                int diameter3 = m_AssociatedControl.Height / 2;
                g.DrawEllipse(line, Ellcenter.X - diameter1 / 2, Ellcenter.Y - diameter1 / 2, diameter1, diameter1);
                g.DrawEllipse(line, Ellcenter.X - diameter2 / 2, Ellcenter.Y - diameter2 / 2, diameter2, diameter2);
                g.DrawEllipse(line, Ellcenter.X - diameter3 / 2, Ellcenter.Y - diameter3 / 2, diameter3, diameter3);
            }
        }
        #endregion

        void OnUpdateObserver(object sender, EventArgs e)
        {
            // The control is repainted only when the crosshair flag itself changed.
            if (m_AssociatedControl !=null)
            {
                if (m_Observer.HasEntryChanged(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsCrosshairActive))
                {
                    m_AssociatedControl.Invalidate();
                    m_AssociatedControl.Update();
                }
            }
        }

        /// <summary>
        /// Disposing operation that happens almost as a single atomar operation. 
        /// </summary>
        public override void Dispose()
        {
            // Unregistering the entry before disposing the observer ends its link to the crosshair
            // flag, so later flag changes no longer reach OnUpdateObserver.
            m_Observer.UnRegister(GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.IsCrosshairActive);
            m_Observer.Dispose();
            base.Dispose();
        }
    }
}
