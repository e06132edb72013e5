/*
 * Lets the user drag out an ellipse ROI on a control. A left press fixes one corner, and each
 * left-button drag rebuilds the bounding box in m_RoiPoints and repaints the green preview. The
 * release turns the box into an ellipse in world coordinates and stores it in the current ROI set.
 * m_First and m_RoiPoints are shared by the mouse handlers and OnDecoratorPaint, so the box starts
 * at the intended corner only when a press comes before the drag and release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SoftwarePatterns;
using GUISubject.Enums;
using CommonDataStructures;

namespace Viewer.Decorator
{
    /// <summary>
    /// Creator of ellipse ROIs.
    /// </summary>
    public class CreatorROIEllipse : BCreator
    {
        /// <summary>
        /// Press position in control pixels. After a finished release it is reset to (-1,-1), which
        /// collapses the preview.
        /// </summary>
        PointF m_First;

        public CreatorROIEllipse(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
            : base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
        {
            m_First = new PointF(0,0);
            // CreateRectPoints writes four corners into m_RoiPoints and OnDecoratorPaint reads
            // them, so both arrays get length four before any event arrives.
            m_RoiPoints = new PointF[4];
            m_WorldPoints = new PointF[4];
        }

        /// <summary>
        /// Overwrite OnMouseDown - capture the points for the ROI.
        /// </summary>
        public override void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);
            if (e.Button != MouseButtons.Left)
                return;

            if (e.Button == MouseButtons.Left) 
            {
                m_First = new PointF(e.X, e.Y);
                // Update after Invalidate repaints the control at once instead of waiting for the
                // next idle paint.
                m_AssociatedControl.Invalidate();
                m_AssociatedControl.Update();
            }
        }

        /// <summary>
        /// Overwrite OnMouseMove - compute the actual elipse points.
        /// </summary>
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(sender, e);
            if (e.Button != MouseButtons.Left)
                return;

            // Rebuilds the box between the press point and the cursor in whichever direction the
            // drag went, so the preview ellipse follows the mouse.
            CreateRectPoints(m_First, new PointF(e.X, e.Y));
            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();
        }

        /// <summary>
        /// Overwrite OnMouseUp - to finish creating the ROI
        /// </summary>
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A release on the press pixel has no area and creates nothing.
                if ((e.Button != MouseButtons.Left) || m_First.Equals(new PointF(e.X, e.Y)))
                    return;

                if (m_RoiSet == null)
                {
                    DebugSystem.Trace("No RoiSet in CreatorROIEllipse defined");
                    return;
                }

                // Costruct Ellipse
                PointF[] rect = this.CreateRectPoints(m_First, new PointF(e.X, e.Y));

                // CreateRectPoints orders the corners, so these are the box extents. For example,
                // press (10,40) and release (50,20) give corners (10,20) to (50,40), width 40,
                // height 20 and centre (30,30).
                float width = (float)Math.Abs(rect[1].X - rect[0].X);
                float height = (float)Math.Abs(rect[3].Y - rect[0].Y);
                PointF center = new PointF((rect[1].X + rect[0].X) / 2.0f,
                                           (rect[3].Y + rect[0].Y) / 2.0f);
                // The point array that CreateEllipse returns for this centre and size is mapped to
                // world coordinates. With no world transformation the result is null, and the ROI
                // gets null vertices.
                m_WorldPoints = this.TransformToWorldPoints(ImageConversion.GraphicsObjects.GraphicsObjectEllipse.CreateEllipse(center, width, height)); ;

                if (!m_First.Equals(new PointF(e.X, e.Y)))
                {
                    CommonDataStructures.ROIs.SingleROI newSingleROI = null;
                    newSingleROI = new CommonDataStructures.ROIs.SingleROI(TaldeVel.EROIType.Ellipse,
                                                                           TaldeVel.EROIAction.All,
                                                                           m_RoiSet.ROITransformType);
                    newSingleROI.Vertices = m_WorldPoints;

                    // Region sets collect every new ellipse. In any other set, a single existing
                    // ROI is replaced, while an empty set or one with two or more ROIs gets the
                    // new one appended.
                    if (m_RoiSet.ROISetType.Equals(TaldeVel.EROISetType.Region))
                    {
                        m_RoiSet.Add(newSingleROI);
                    } 
                    else 
                    {
                        if (m_RoiSet.Count == 1)
                        {
                            m_RoiSet.RemoveAt(0);
                            m_RoiSet.Add(newSingleROI);
                        }
                        else
                        {
                            m_RoiSet.Add(newSingleROI);
                        }
                    }
                    // Ellipses drawn into the annotation set get an empty name and the default
                    // annotation colour.
                    if (m_RoiSet.ID == CommonDataStructures.ROIs.ROIRepository.ROISetID_Annotation)
                    {
                        newSingleROI.Name = "";
                        newSingleROI.ROIColor = CommonDataStructures.ROIs.SingleROI.DefaultAnnotationColour;
                    }
                }

                m_First = new PointF(-1,-1);

                // Collapsing the box to zero size at (-1,-1) makes the next paint draw an empty
                // ellipse, which clears the preview.
                CreateRectPoints(m_First, m_First);
                m_AssociatedControl.Invalidate();
                m_AssociatedControl.Update();

                // The annotation status counter rises by one for each finished ellipse, so its
                // entry holds a new value when SubjectManager.Update runs.
                ulong annotationEventCounter = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Value + 1;
                GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set(annotationEventCounter);

                SubjectManager.Update();
                base.OnMouseUp(sender, e);
            }
            catch (System.Exception ex)
            {
                // Any failure during creation is written to the debug trace and is not rethrown
                // out of the mouse handler.
                DebugTracer _trace = new DebugTracer();
                _trace.Write(ex);
                _trace.Trace();
            }
        }

        /// <summary>
        /// Draw the ellipse (Called during re-drawing sequences)
        /// </summary>
        public override void OnDecoratorPaint(Object sender, Graphics g)
        {
            base.OnDecoratorPaint(sender, g);

            // The box is axis-aligned with corner 0 at top-left, so corners 1 and 3 give its width
            // and height, and the ellipse is inscribed in it.
            float width = (float)Math.Abs(m_RoiPoints[1].X - m_RoiPoints[0].X);
            float height = (float)Math.Abs(m_RoiPoints[3].Y - m_RoiPoints[0].Y);
            g.DrawEllipse(new Pen(Color.Green, 2), m_RoiPoints[0].X, m_RoiPoints[0].Y, width, height);
        }

        /// <summary>
        /// Auxiliary function - calculate the points that make up the bounding box around the ellipse.
        /// </summary>
        protected PointF[] CreateRectPoints(PointF p1, PointF p2)
        {
            // Normalises two opposite corners given in any order into a box listed top-left,
            // top-right, bottom-right, bottom-left. For example, (50,20) and (10,40) give (10,20),
            // (50,20), (50,40), (10,40). The same m_RoiPoints array is filled and returned, so
            // callers hold the live preview array.
            float minX = (float)Math.Min(p1.X, p2.X);
            float maxX = (float)Math.Max(p1.X, p2.X);
            float minY = (float)Math.Min(p1.Y, p2.Y);
            float maxY = (float)Math.Max(p1.Y, p2.Y);
            float width = maxX - minX;
            float height = maxY - minY;

            m_RoiPoints[0] = new PointF(minX, minY);
            m_RoiPoints[1] = new PointF(minX + width, minY);
            m_RoiPoints[2] = new PointF(minX + width, minY + height);
            m_RoiPoints[3] = new PointF(minX, minY + height);
            return m_RoiPoints;
        }

        private PointF[] TransformToWorldPoints(System.Drawing.PointF[] PixelData)
        {
            // Maps each screen point through the world transformation into a new array of the same
            // length, or returns null when no transformation is set.
            PointF[] result = new PointF[PixelData.GetLength(0)];
            // calc world co-ordinates if possible
            if (m_WorldTransformation != null)
            {
                int i = 0;
                foreach (PointF p in PixelData)
                {
                    result[i] = m_WorldTransformation.TransScreenToWorld(p);
                    i++;
                }
                return result;
            }
            else
            {
                return null;
            }
        }
    }
}
