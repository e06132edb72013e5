/*
 * Draws a crosshair, with optional concentric ellipses, over an image view, centred on a point
 * given in image pixel coordinates. An observer on the current image ID reloads the image size
 * into a ScaleTransform and resets the centre to the middle of the image. The virtual and visible
 * rectangle callbacks keep the transform's drawing area in step with scrolling. Painting maps the
 * centre to screen coordinates and draws white lines and ellipses framed by black ones one pixel
 * to each side.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VelmeTro.GUI;

using TaldeVel;
using SoftwarePatterns;
using CommonDataStructures;

namespace Viewer.Decorator
{
    public class DecoratorTargetFinder : BDecorator
    {
        private IObserver m_Observer;

        protected ITSubjectEntry<int> m_CurrentImageID;
        protected ScaleTransform m_ImageToScreenTransformation = new ScaleTransform();

        /// <summary>
        /// Starts false, so nothing is drawn until it is enabled; the ellipses also need
        /// m_bShowCircle, which starts true.
        /// </summary>
        protected bool m_bShowTargetFinder;
        protected bool m_bShowCircle = true;

        private Point CenterPosition = new Point(0, 0);

        public DecoratorTargetFinder(Control associatedControl, ITSubjectEntry<int> currentImageID)
            : base(associatedControl)
        {
            m_CurrentImageID = currentImageID;

            m_Observer = SubjectManager.CreateObserver("DecoratorTargetFinder");
            m_Observer.UpdateEvent += new ObserverUpdateHandler(OnUpdateObserver);
            m_Observer.Register(m_CurrentImageID);

            InitializeTransformationWorldCoords();

            if (m_AssociatedControl is ViewerDisplayImage)
            {
                // The drawing area takes the size of the virtual rectangle and, as its origin, the
                // negated location of the visible rectangle: a view scrolled to (100, 50) gives a
                // drawing area starting at (-100, -50). Controls of other types keep the default
                // drawing area.
                Rectangle drawingRect = ((ViewerDisplayImage)m_AssociatedControl).VirtualRectangle;
                drawingRect.Location = ((ViewerDisplayImage)m_AssociatedControl).VisibleRectangle.Location;
                drawingRect.X = -drawingRect.X;
                drawingRect.Y = -drawingRect.Y;
                m_ImageToScreenTransformation.DrawingArea = drawingRect;
            }
        }

        /// <summary>
        /// Detaches and disposes the observer so that image changes no longer reach
        /// OnUpdateObserver; nulling the field makes a second call skip this block.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            if (m_Observer != null)
            {
                m_Observer.UpdateEvent -= new ObserverUpdateHandler(OnUpdateObserver);
                m_Observer.Dispose(); m_Observer = null;
            }
        }

        protected virtual void InitializeTransformationWorldCoords()
        {
            CommonDataStructures.EnumYOrigin YOrigin = CommonDataStructures.EnumYOrigin.Top;
            DMImage image = GUISubject.DataManager.RetrieveImage(m_CurrentImageID.Value);
            if (image != null)
            {
                m_ImageToScreenTransformation.YStart = YOrigin;
                // World coordinates run from 0 to size minus one: a 512 by 512 image gives a 511
                // by 511 rectangle and a centre of (255, 255).
                Rectangle worldRect = new Rectangle(0, 0, image.FrameRectangle.Width - 1, image.FrameRectangle.Height - 1);
                // The centre is reset only when the size changes, so a position set through
                // SetCenterPosition survives a switch to an image of the same size.
                if (m_ImageToScreenTransformation.WorldCoordinates != worldRect)
                {
                    m_ImageToScreenTransformation.WorldCoordinates = worldRect;
                    CenterPosition.X = worldRect.Width / 2;
                    CenterPosition.Y = worldRect.Height / 2;
                }

                // The image is needed only for its frame size. If no image exists for the ID, the
                // transform keeps its previous settings.
                image.Dispose();
            }
        }

        private void OnUpdateObserver(object sender, EventArgs e)
        {
            bool updateView = false;

            if (m_Observer.HasEntryChanged(m_CurrentImageID))
            {
                InitializeTransformationWorldCoords();
                updateView = true;
            }

            if (updateView)
            {
                // Invalidate followed by Update repaints at once instead of waiting for the next
                // paint cycle.
                m_AssociatedControl.Invalidate();
                m_AssociatedControl.Update();
            }
        }

        public override void OnDecoratorPaint(object sender, Graphics g)
        {
            if (m_bShowTargetFinder)
            {
                int circleW; int circleH;
                int releifOffset = 1;
                Point worldPosition = CenterPosition;
                Point screenPosition = Point.Round(m_ImageToScreenTransformation.TransWorldToScreen(worldPosition));
                // The mapped centre is clamped into the control, 0 to Width-1 and 0 to Height-1,
                // so the crosshair stays visible even when the centre is scrolled out of view.
                screenPosition.X = Math.Min(screenPosition.X, m_AssociatedControl.Width - 1);
                screenPosition.Y = Math.Min(screenPosition.Y, m_AssociatedControl.Height - 1);
                screenPosition.X = Math.Max(screenPosition.X, 0);
                screenPosition.Y = Math.Max(screenPosition.Y, 0);
                Pen pen = new Pen(Color.White, 1);
                pen.DashStyle = DashStyle.Solid;
                pen.DashCap = DashCap.Flat;
                pen.Width = 1;

                // The black lines one pixel to either side are drawn first, so the white line
                // drawn afterwards sits between them.
                pen = new Pen(Color.Black, 1);
                g.DrawLine(pen, new Point(screenPosition.X - releifOffset, 0), new Point(screenPosition.X - releifOffset, m_AssociatedControl.Height));
                g.DrawLine(pen, new Point(0, screenPosition.Y - releifOffset), new Point(m_AssociatedControl.Width, screenPosition.Y - releifOffset));

                g.DrawLine(pen, new Point(screenPosition.X + releifOffset, 0), new Point(screenPosition.X + releifOffset, m_AssociatedControl.Height));
                g.DrawLine(pen, new Point(0, screenPosition.Y + releifOffset), new Point(m_AssociatedControl.Width, screenPosition.Y + releifOffset));

                pen.Width = 2;

                pen = new Pen(Color.White, 1);
                g.DrawLine(pen, new Point(screenPosition.X, 0), new Point(screenPosition.X, m_AssociatedControl.Height));
                g.DrawLine(pen, new Point(0, screenPosition.Y), new Point(m_AssociatedControl.Width, screenPosition.Y));

                if (m_bShowCircle)
                {
                    //Circle 1
                    pen = new Pen(Color.White, 1);
                    // Ellipse radii scale with the clamped screen position, not with the control
                    // size: at screen position (200, 100) this ellipse has radii 25 and 12 and
                    // spans from (175, 88) with size 50 by 24.
                    circleW = (int)(screenPosition.X * 0.125);
                    circleH = (int)(screenPosition.Y * 0.125);
                    g.DrawEllipse(pen, screenPosition.X - circleW, screenPosition.Y - circleH, circleW * 2, circleH * 2);

                    pen = new Pen(Color.Black, 1);
                    // The two black ellipses sit one pixel outside and one pixel inside the white
                    // one, matching the relief of the lines.
                    g.DrawEllipse(pen, screenPosition.X - circleW - releifOffset, screenPosition.Y - circleH - releifOffset, circleW * 2 + releifOffset * 2, circleH * 2 + releifOffset * 2);
                    g.DrawEllipse(pen, screenPosition.X - circleW + releifOffset, screenPosition.Y - circleH + releifOffset, circleW * 2 - releifOffset * 2, circleH * 2 - releifOffset * 2);

                    //Circle 2
                    pen = new Pen(Color.White, 1);
                    // The same pattern at half the position: for (200, 100) the radii are 100 and
                    // 50, so the ellipse runs from x = 100 to x = 300.
                    circleW = (int)(screenPosition.X * 0.5);
                    circleH = (int)(screenPosition.Y * 0.5);
                    g.DrawEllipse(pen, screenPosition.X - circleW, screenPosition.Y - circleH, circleW * 2, circleH * 2);

                    pen = new Pen(Color.Black, 1);
                    g.DrawEllipse(pen, screenPosition.X - circleW - releifOffset, screenPosition.Y - circleH - releifOffset, circleW * 2 + releifOffset * 2, circleH * 2 + releifOffset * 2);
                    g.DrawEllipse(pen, screenPosition.X - circleW + releifOffset, screenPosition.Y - circleH + releifOffset, circleW * 2 - releifOffset * 2, circleH * 2 - releifOffset * 2);

                    //Circle 3
                    pen = new Pen(Color.White, 1);
                    // At 0.875 the radii for (200, 100) are 175 and 87, so the ellipse comes
                    // within 25 and 13 pixels of the left and top edges.
                    circleW = (int)(screenPosition.X * 0.875);
                    circleH = (int)(screenPosition.Y * 0.875);
                    g.DrawEllipse(pen, screenPosition.X - circleW, screenPosition.Y - circleH, circleW * 2, circleH * 2);

                    pen = new Pen(Color.Black, 1);
                    g.DrawEllipse(pen, screenPosition.X - circleW - releifOffset, screenPosition.Y - circleH - releifOffset, circleW * 2 + releifOffset * 2, circleH * 2 + releifOffset * 2);
                    g.DrawEllipse(pen, screenPosition.X - circleW + releifOffset, screenPosition.Y - circleH + releifOffset, circleW * 2 - releifOffset * 2, circleH * 2 - releifOffset * 2);
                }
            }
        }

        /// <summary>
        /// Assumes the associated control is a ViewerDisplayImage, since the cast throws otherwise.
        /// The new virtual size is paired with the current visible location, negated as in the
        /// constructor.
        /// </summary>
        public override void OnVirtualRectChanged(object sender, Rectangle virtualRect)
        {
            Rectangle drawingRect = virtualRect;

            drawingRect.Location = ((ViewerDisplayImage)m_AssociatedControl).VisibleRectangle.Location;
            drawingRect.X = -drawingRect.X;
            drawingRect.Y = -drawingRect.Y;

            m_ImageToScreenTransformation.DrawingArea = drawingRect;
        }

        public override void OnVisibleRectChanged(object sender, Rectangle visibleRect)
        {
            Rectangle drawingRect = ((ViewerDisplayImage)m_AssociatedControl).VirtualRectangle;

            drawingRect.Location = visibleRect.Location;
            drawingRect.X = -drawingRect.X;
            drawingRect.Y = -drawingRect.Y;

            m_ImageToScreenTransformation.DrawingArea = drawingRect;
        }

        public override void FillContextMenu(RALVONOContextMenu contextMenu)
        {
            VelmeTro.SubControls.MenuCommand mc = new VelmeTro.SubControls.MenuCommand();
            mc.Text = "Hide TargetFinder";
            mc.Click += new EventHandler(mcHideTargetFinder_Click);
            contextMenu.MenuCommands.Add(mc);
        }

        private void mcHideTargetFinder_Click(object sender, EventArgs e)
        {
            // Each click flips visibility, so the same item both hides and shows the crosshair
            // even though its text does not change.
            m_bShowTargetFinder = !m_bShowTargetFinder;
            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();
        }
        public void ActivateTargetFinder(bool flag)
        {
            m_bShowTargetFinder = flag;
            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();
        }

        public void ActivateCircle(bool flag)
        {
            m_bShowCircle = flag;
            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();
        }

        /// <summary>
        /// Takes the centre in world coordinates; it is overwritten the next time the image size
        /// changes.
        /// </summary>
        public void SetCenterPosition(int PositionX, int PositionY)
        {
            CenterPosition = new Point(PositionX, PositionY);
            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();
        }
    }
}
