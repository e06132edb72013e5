/*
 * Places a date annotation on a viewer with a single left click. The press stores the click as the
 * anchor. The release builds a provisional box there and opens a date dialog prefilled with the
 * selected image's first timestamp or the current time. On OK it stores text, colour and font in a
 * new AnnotationROI sized to the text and adds it to the current ROI set. Afterwards the box is
 * collapsed, the control repainted and the annotation status counter raised. Nothing is dragged,
 * so mouse moves are ignored.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using CommonDataStructures;
using CommonDataStructures.LUTs;
using CommonDataStructures.ROIs;

using Quantification;
using ImageProcessing;

using TaldeVel;

using SoftwarePatterns;
using GUISubject.Enums;


using Viewer.Forms;

namespace Viewer.Decorator
{
    public class CreatorAnnotationDate : BCreator
    {
        /// <summary>
        /// Screen position of the last left press; it becomes the top-left corner of the annotation
        /// box.
        /// </summary>
        private PointF m_First = new PointF(0, 0);
        
        /// <summary>
        /// Annotation built during one mouse-up; GetDateInput reads its colour and fills its text,
        /// colour and font.
        /// </summary>
        private AnnotationROI m_NewROI = null;


        public CreatorAnnotationDate( Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction) 
            : base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction)
        {
            // Four rectangle corners, in screen and in world coordinates, both filled by
            // CreateRectPoints.
            m_RoiPoints = new PointF[ 4 ];
            m_WorldPoints = new PointF[ 4 ];
        }

        public override void OnMouseDown( object sender, MouseEventArgs e )
        {
            base.OnMouseDown(sender, e);

            if (e.Button == MouseButtons.Left)
            {
                m_First = new PointF(e.X, e.Y);

                // Invalidate followed by Update repaints at once instead of waiting for the
                // message queue.
                m_AssociatedControl.Invalidate();
                m_AssociatedControl.Update();
            }
        }

        public override void OnMouseMove( object sender, MouseEventArgs e )
        {
        }


        public override void OnMouseUp( object sender, MouseEventArgs e )
        {
            if ( !( e.Button == MouseButtons.Left ) )
                return;

            // Provisional 200 x 20 box from the anchor, so the dialog has a position before the
            // real text size is known.
            CreateRectPoints( m_First, new PointF( m_First.X + 200, m_First.Y + 20 ) );

            if ( null != m_RoiSet )
            {
                m_NewROI = new AnnotationROI( EROIType.Annotation, EROIAction.All, m_RoiSet.ROITransformType );
                // Must run before Vertices is set, since it recomputes m_WorldPoints to the final
                // text size. A cancelled dialog adds nothing.
                if ( GetDateInput() ) {
                    m_NewROI.Vertices = m_WorldPoints;

                    // A Multiple set collects annotations; any other set keeps at most one, so an
                    // existing single entry is replaced.
                    if ( m_RoiSet.ROISetType.Equals( EROISetType.Multiple ) ) {
                        m_RoiSet.Add( m_NewROI );
                    } else {
                        if (m_RoiSet.Count == 1) {
                            m_RoiSet.RemoveAt(0);
                            m_RoiSet.Add( m_NewROI );
                        } else {
                            m_RoiSet.Add( m_NewROI );
                        }
                    }
                }
            }

            // Collapse the box to a zero-size rectangle at (-1, -1) so no corners from this click
            // carry over to the next one.
            m_First = new PointF( -1, -1 );
            CreateRectPoints( m_First, m_First );

            m_AssociatedControl.Invalidate();
            m_AssociatedControl.Update();

            // Raised whether or not an annotation was added, including after a cancelled dialog.
            GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Set( ( ulong )GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.AnnotationStatus.Get() + 1 );

            SubjectManager.Update();

            base.OnMouseUp(sender, e);
        }


        public override void OnDecoratorPaint( object sender, System.Drawing.Graphics g )
        {
            base.OnDecoratorPaint(sender, g);
        }


        /// <summary>
        /// Normalizes two opposite corners so their order does not matter, then writes the corners
        /// clockwise from top-left; e.g. (50, 30) and (10, 70) give left 10, right 50, top 30,
        /// bottom 70. World points are filled only when a transformation exists; otherwise null is
        /// returned and m_WorldPoints keeps its old values.
        /// </summary>
        protected PointF[] CreateRectPoints( PointF p1, PointF p2 )
        {
            float left = Math.Min( p1.X, p2.X );
            float right = Math.Max( p1.X, p2.X );
            float top = Math.Min( p1.Y, p2.Y );
            float bottom = Math.Max( p1.Y, p2.Y );

            float width = right - left;
            float height = bottom - top;

            m_RoiPoints[ 0 ] = new PointF( left, top );
            m_RoiPoints[ 1 ] = new PointF( left + width, top );
            m_RoiPoints[ 2 ] = new PointF( left + width, top + height );
            m_RoiPoints[ 3 ] = new PointF( left, top + height );

            if ( m_WorldTransformation != null ) {
                int i = 0;

                foreach ( PointF p in m_RoiPoints ) {
                    m_WorldPoints[ i ] = m_WorldTransformation.TransScreenToWorld( p );

                    ++i;
                }

                return m_WorldPoints;
            }
            return null;
        }

        private bool GetDateInput(  )
        {
            DateTime currDateTime = GetImageDateTime();

            FormAnnDate inputDialog = new FormAnnDate();
            inputDialog.TextColour = m_NewROI.AnnTextColour;
            inputDialog.DateTime = currDateTime;
            
            // The dialog opens at the box's top-left corner, converted from control to screen
            // coordinates; only Left and Top of the rectangle affect its position.
            int x = ( int )m_RoiPoints[0].X;
            int y = (int)m_RoiPoints[0].Y;
            int width = 400;
            int height = (int)(m_RoiPoints[1].Y - m_RoiPoints[0].Y);

            Rectangle winRect = new Rectangle( x, y, width, height );
            Rectangle screenRect = m_AssociatedControl.RectangleToScreen( winRect );
            inputDialog.Location = new Point( screenRect.Left, screenRect.Top );
            
            bool ok = inputDialog.ShowDialog() == DialogResult.OK;
            if ( ok ) {
                string newDateTimeString = inputDialog.DateTimeString;
                
                m_NewROI.AnnText = newDateTimeString;
                m_NewROI.AnnTextColour = inputDialog.TextColour;
                m_NewROI.AnnFont = inputDialog.TextFont;
                
                width = inputDialog.TextWidth;
                height = inputDialog.TextHeight;
                
            }
            
            // Runs on both outcomes; after OK the box spans the text width and height reported by
            // the dialog, and OnMouseUp stores those world points as the ROI vertices.
            CreateRectPoints( m_First, new PointF( m_RoiPoints[ 0 ].X + width, m_RoiPoints[ 0 ].Y + height ) );
            return ok;
        }

        private DateTime GetImageDateTime()
        {
            // Fallback when nothing is selected, the lookup throws, the element is not an image or
            // it has no timestamps.
            DateTime dateTime = DateTime.Now;

            // get the currently selected image:
            DMObject selectedObject = null;
            int selectedID = ( int )GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Get();
            if ( 0 < selectedID ) {
                try {
                    selectedObject = GUISubject.DataManager.Instance.Factory.GetElement( selectedID );
                }
                catch ( DMException dme ) {
                    DebugTracer dt = new DebugTracer();
                    dt.Write( dme );
                    dt.Trace();
                }
            }
            
            if ( null != selectedObject && selectedObject is DMImage ) {
                DMImage selectedImage = ( DMImage )selectedObject;
                // Only the first entry of the returned list is used as the default date.
                ArrayList timeStampList = selectedImage.GetTimeStampList(0, new Hashtable(), EDimIdentifier.ZPosition);
                if ( 0 < timeStampList.Count ) {
                    dateTime = ( DateTime )timeStampList[0];
                }
            }

            return dateTime;
        }

    }

}
