/*
 * Builds a polygon ROI from mouse input. The first left press starts the outline, left drags add
 * each new cursor pixel, and each left release adds its point. A double-click converts the
 * collected screen points to world coordinates and stores them as one ROI. m_ROIPointList,
 * m_Current and m_bStartedDrawing are shared with OnDecoratorPaint, which draws the outline so far
 * plus a rubber-band line to the cursor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using SoftwarePatterns;
using GUISubject.Enums;
using CommonDataStructures;

namespace Viewer.Decorator
{
    /// <summary>
    /// Creator of polygon ROIs.
    /// </summary>
    public class CreatorROIPolygon : BCreator
    {
        PointF m_First;     // First point for the ROI
        PointF m_Current;   // current point
        /// <summary>
        /// The polygon created by the latest successful double-click.
        /// </summary>
        CommonDataStructures.ROIs.SingleROI m_NewROI;

        /// <summary>
        /// True from the first left press until the polygon is finished. While it is true, further
        /// presses extend the same outline instead of starting a new one.
        /// </summary>
        bool m_bStartedDrawing = false;

        /// <summary>
        /// Collected vertices in control pixels, stored in input order as boxed PointF values.
        /// </summary>
        ArrayList m_ROIPointList = new ArrayList();


        /// <summary>
        /// Creator of ROI polygons.
        /// </summary>
        public CreatorROIPolygon(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
            : base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
        {
            m_First = new PointF(0,0);
        }

        /// <summary>
        /// Overwrite OnMouseDown to init the drawing of a polygon ROI
        /// </summary>
        public override void OnMouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(sender, e);
            if (e.Button != MouseButtons.Left)
				return;

            // Only the first press clears old points and seeds the list with the start vertex;
            // later presses just repaint.
            if ( !(m_bStartedDrawing))
            {
                m_ROIPointList.Clear();
                m_Current = m_First = new PointF(e.X, e.Y);
                m_ROIPointList.Add(m_First);
                m_bStartedDrawing = true;
            }
            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();
        }

        /// <summary>
        /// Overwrite OnMouseMove for performing the actual drawing.
        /// </summary>
        public override void OnMouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(sender, e);
            if (e.Button == MouseButtons.Left)
            {
                if (m_ROIPointList.Count > 0)
                {
                    PointF pointToCompare = (PointF)(m_ROIPointList[m_ROIPointList.Count - 1]);
                    // Repeated events at the same pixel add one vertex, not duplicates. The points
                    // come from whole pixels, so comparing float with int coordinates is exact.
                    if (pointToCompare.X != e.X || pointToCompare.Y != e.Y)
                        m_ROIPointList.Add(new PointF(e.X, e.Y));
        
                }
                m_Current = new PointF(e.X, e.Y);
                m_AssociatedControl.Invalidate();
                m_AssociatedControl.Update();
                return;
            }
            else
            {
                // With no button held, only the rubber-band end follows the cursor, and only once
                // a polygon has been started.
                if (m_bStartedDrawing)
                {
                    m_Current = new PointF(e.X, e.Y);
                    m_AssociatedControl.Invalidate();
                    m_AssociatedControl.Update();
                }
            }
        }

        /// <summary>
        /// Overwrite OnMouseUp to finalize the ROI polygon.
        /// </summary>
        public override void OnMouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if ((m_bStartedDrawing) && (e.Button == MouseButtons.Left))
                {
                    // The release point is appended without the duplicate check used while
                    // dragging, so it can repeat the last dragged vertex.
                    m_ROIPointList.Add(new PointF(e.X, e.Y));
                    m_AssociatedControl.Invalidate();
                    m_AssociatedControl.Update();
                }
                base.OnMouseUp(sender, e);
            }
            catch (System.Exception ex)
            {
                DebugTracer _trace = new DebugTracer();
                _trace.Write(ex);
                _trace.Trace();
            }
        }

        /// <summary>
        /// Overwrite OnDoubleClick to finished the polygon ROI.
        /// </summary>
        public override void OnDoubleClick(object sender, EventArgs e)
        {
            // A double click with no points is ignored, as is a polygon whose last point equals
            // the first.
            if (m_ROIPointList.Count == 0 || m_First.Equals(m_ROIPointList[m_ROIPointList.Count-1]))
                return;

            // One slot per vertex. Without a world transformation the array keeps default PointF
            // values.
            m_WorldPoints = new PointF[m_ROIPointList.Count];

            // calc world co-ordinates if possible
            if (m_WorldTransformation != null)
            {
                int i = 0;
                foreach (PointF p in m_ROIPointList)
                {
                    m_WorldPoints[i] = m_WorldTransformation.TransScreenToWorld(p);
                    i++;
                }
            }

            // With no ROI set nothing is stored, but the drawing state below is still reset and
            // the counter is still raised.
            if (m_RoiSet != null)
            {
                m_NewROI = new CommonDataStructures.ROIs.SingleROI(TaldeVel.EROIType.Polygon,
                                                                   TaldeVel.EROIAction.All,
                                                                   m_RoiSet.ROITransformType);
                m_NewROI.Vertices = m_WorldPoints;
                // Region sets accumulate polygons. Other sets replace a lone existing ROI and
                // otherwise append.
                if (m_RoiSet.ROISetType.Equals(TaldeVel.EROISetType.Region))
                {
                    m_RoiSet.Add(m_NewROI);
                } 
                else 
                {
                    if (m_RoiSet.Count == 1)
                    {
                        m_RoiSet.RemoveAt(0);
                        m_RoiSet.Add(m_NewROI);
                    } else 
                    {
                        m_RoiSet.Add(m_NewROI);
                    }
                }
            }

            // Clearing m_bStartedDrawing lets the next left press begin a fresh polygon, and
            // clearing the list removes the outline from the next paint.
            m_First = new PointF(0, 0);
            m_ROIPointList.Clear();
            m_WorldPoints = null;
            m_bStartedDrawing = false;
            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();

            // Raising the annotation counter by one per finished polygon gives its entry a new
            // value before SubjectManager.Update.
            ulong annotationEventCounter = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Value + 1;
            GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set(annotationEventCounter);

            SubjectManager.Update();
            base.OnDoubleClick(sender, e);
        }

        /// <summary>
        /// Overwrite OnDecoratorPaint to draw the individual lines of the polygon ROI
        /// </summary>
        public override void OnDecoratorPaint(Object sender, Graphics g)
        {
            base.OnDecoratorPaint(sender, g);

            // The ArrayList is copied into a typed array because the Graphics calls take PointF[].
            PointF[] Temparr = new PointF[m_ROIPointList.Count];
            for (int i = 0; i < m_ROIPointList.Count; i++)
            {
                Temparr[i] = (PointF)(m_ROIPointList[i]);
            }
            if (Temparr.GetLength(0) > 0)
            {
                g.DrawLine(new Pen(Color.Green, 2), Temparr[Temparr.GetLength(0) - 1], m_Current);
            }
            // Graphics.DrawLines needs at least two points, so a single vertex shows only the
            // rubber-band line.
            if (Temparr.GetLength(0) > 1)
            {
                g.DrawLines(new Pen(Color.Green, 2), Temparr);
            }
        }
    }
}
