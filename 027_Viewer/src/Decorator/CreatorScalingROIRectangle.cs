/*
 * A rectangle creator for a scaling region. On top of the inherited painting, it outlines the
 * current box as a dotted light sea green polygon. A left release adds a rectangle ROI in that
 * style, with a resource-based name and a single-channel mask. Every new rectangle is appended to
 * the set, with no replacement rule.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SoftwarePatterns;
using GUISubject.Enums;
using CommonDataStructures;

namespace Viewer.Decorator
{
    internal class CreatorScalingROIRectangle : CreatorROIRectangle
    {
        /// <summary>
        /// The base constructor gets 0.0d as its last argument. The four-corner arrays are
        /// allocated here so CreateRectPoints and the dotted outline have corners to work with from
        /// the first event.
        /// </summary>
        public CreatorScalingROIRectangle(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
            : base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction, 0.0d)
        {
            m_First = new PointF(0, 0);
            m_RoiPoints = new PointF[4];
            m_WorldPoints = new PointF[4];
        }

        /// <summary>
        /// Overwrite OnDecoratorPaint to draw the rectangle, which has to be kept visible.
        /// </summary>
        public override void OnDecoratorPaint(Object sender, Graphics g)
        {

            base.OnDecoratorPaint(sender, g);

            Pen rectPen = new Pen(Color.LightSeaGreen, 1.5f);

            rectPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            // The corners in m_RoiPoints are joined into a closed dotted outline, drawn after the
            // inherited paint so it lies on top.
            g.DrawPolygon(rectPen, m_RoiPoints);
        }
        public override void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;

                //Create the points for the rectangle
                CreateRectPoints(m_First, new PointF(e.X, e.Y));
                // A release on the press pixel, or with no ROI set, adds nothing. The ROI takes
                // m_WorldPoints as they stand after the box update.
                if (!m_First.Equals(new PointF(e.X, e.Y)) && m_RoiSet != null)
                {
                    m_NewROI = new CommonDataStructures.ROIs.SingleROI(TaldeVel.EROIType.Rectangle,
                                                                       TaldeVel.EROIAction.All,
                                                                       m_RoiSet.ROITransformType);
                    m_NewROI.Vertices = m_WorldPoints;

                    // Name and Color
                    m_NewROI.Name = ResLibrary.ResObj.Instance.GetString("ID_ROIName_Scaling");
                    m_NewROI.ROIColor = Color.LightSeaGreen;
                    m_NewROI.PenDashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    m_NewROI.PenWidth = 1.5f;

                    // Channel Visibilities
                    m_NewROI.UseChannelMask = true;
                    // The ROI is bound to one channel: the live acquisition offset when it is at
                    // or beyond the channel count, otherwise the displayed partition. For example,
                    // with 3 channels an offset of 4 selects channel 4, and an offset of 1 selects
                    // the displayed one.
                    int displayedChannel = GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ActivePartitionIndex.Value;
                    int selectedChannel = -1;
                    int nro = (int)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ChannelCount.Value;

                    int liveChannelOffset = (int)(uint)GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.LiveAcquisitionChannelOffset.Value;
                    if (liveChannelOffset >= nro)
                        selectedChannel = liveChannelOffset;
                    else
                        selectedChannel = displayedChannel;
                    m_NewROI.Channel = selectedChannel;

                    m_RoiSet.Add(m_NewROI);
                }
                // Every left release resets the press point and the preview box, whether or not an
                // ROI was added.
                m_First = new PointF(-1, -1);
                CreateRectPoints(m_First, m_First);
                m_AssociatedControl.Invalidate();
                m_AssociatedControl.Update();
                SubjectManager.Update();
            }
            catch (System.Exception ex)
            {
                DebugTracer _trace = new DebugTracer();
                _trace.Write(ex);
                _trace.Trace();
            }
        }
    }
}
