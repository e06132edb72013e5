using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using TaldeVel;

namespace CommonDataStructures.ROIs
{
    public class SingleROI : ROI
    {
        public static Color DefaultAnnotationColour = Color.Red;

        #region Public Properties

        /// <summary>
        /// Vertices are stored centred on the origin of the ROI's own frame, and the old centre is
        /// folded into the translation, so the same outline can be rotated and scaled about its
        /// middle.
        /// </summary>
        public PointF[] Vertices
        {
            // Returns a copy, so changing the returned array never moves the ROI. Assign a new
            // array to make a change.
            get { return (PointF[])m_Vertices.Clone(); }
            set {
                // Equals on arrays compares references, so any new array runs the full recentring,
                // even one with equal contents.
                if (!m_Vertices.Equals(value))
                {
                    // Stores a copy, so the caller keeps ownership of the array it passed in.
                    m_Vertices = (PointF[])value.Clone();
                    Boolean FirstVertex = true;

                    // An empty array leaves the bounds from the previous vertex set in place, and
                    // the centre then comes from those old bounds.
                    foreach (PointF Vertex in m_Vertices)
                    {   // set initial bounds:
                        if (FirstVertex)
                        {   // first set all bounds:
                            // The first vertex starts the bounds as a zero-size box, and every
                            // later vertex widens it.
                            m_InitialBounds.XBounds.Min = m_InitialBounds.XBounds.Max = Vertex.X;
                            m_InitialBounds.YBounds.Min = m_InitialBounds.YBounds.Max = Vertex.Y;
                            FirstVertex = false;
                        }
                        else
                        {   // adjust bounds:
                            m_InitialBounds.CheckBounds(Vertex);
                        }
                    }

                    // set Center to be the centre of the bounding rectangle:
                    PointF Centre = m_InitialBounds.Center;

                    // transform this translation point:
                    Matrix RotScaleTransform = new Matrix();
                    // Scale is applied first and rotation second, the same order the resultant
                    // transform uses. With XScale 2 and a rotation of 0, a centre at (10,5) adds
                    // (20,10) to the translation.
                    RotScaleTransform.Scale(Transformation.Scaling.XScale, Transformation.Scaling.YScale, MatrixOrder.Append);
                    RotScaleTransform.Rotate(Transformation.Rotation, MatrixOrder.Append);

                    PointF[] TransformedPoint = new PointF[] { Centre };

                    RotScaleTransform.TransformPoints(TransformedPoint);
                    // The translation is added to, not replaced, so a shape that is already offset
                    // keeps its offset plus the new centre.
                    m_Transformation.Translation.X += TransformedPoint[0].X; //Set this after vertices as this is operation is X and Y dependent
                    m_Transformation.Translation.Y += TransformedPoint[0].Y;

                    //and subtract the centre point from the vertices:
                    for (int i = 0; i < m_Vertices.GetLength(0); i++)
                    {
                        // PointF is a struct, so the element is copied, changed and written back.
                        // Changing the loop variable of a foreach would not reach the array.
                        PointF TempPt = m_Vertices[i];
                        TempPt.X -= Centre.X;
                        TempPt.Y -= Centre.Y;
                        m_Vertices[i] = TempPt;
                    }

                    // and remove from bounds as well:
                    m_InitialBounds.XBounds.Min -= Centre.X;
                    // After this the bounds are symmetric about (0,0). For example, x from 10 to
                    // 30 has centre 20 and becomes -10 to 10.
                    m_InitialBounds.XBounds.Max -= Centre.X;
                    m_InitialBounds.YBounds.Min -= Centre.Y;
                    m_InitialBounds.YBounds.Max -= Centre.Y;

                    // Observers are told only after the vertices, bounds and translation all
                    // agree.
                    OnRoiChanged();
                } 
            }
        }

        public PointF[] TransformedVertices
        {
            get
            {
                // Transforms a copy, so the stored centred vertices are never changed.
                PointF[] TransVertices = (PointF[])m_Vertices.Clone();
                Matrix Transform = ResultantTransformation.CreateMatrix();

                // TransformPoints is skipped when the array is empty.
                if (TransVertices.GetLength(0) > 0)
                    Transform.TransformPoints(TransVertices);

                return TransVertices;
            }
        }

        /// <summary>
        /// even though these are LineROIs and definitely not closed in one sense, both the line drawing 
        /// operation and the FindMaximum algo find the IsClosed parameter useful - (it 
        /// simplifies the line drawing to make it work this way).
        /// </summary>
        public Boolean IsClosed 
        { 
            get { return m_IsClosed; } 
            set { if (m_IsClosed != value) { m_IsClosed = value; OnRoiChanged(); } } 
        }

        /// <summary>
        /// Public field, so a direct write skips OnRoiChanged. Use IsClosed when observers must be
        /// told.
        /// </summary>
        public Boolean m_IsClosed = false;

        /// <summary>
        /// Defaults to one vertex at the origin, so bounds and TransformedVertices always have a
        /// point to work from.
        /// </summary>
        public PointF[] m_Vertices = new PointF[] { new PointF(0f, 0f) };

        #endregion

        #region Constructors
        public SingleROI() { }

        public SingleROI(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransformType)
        {
            m_eRoiType = eRoiType;
            // The closed flag comes from the CLOSEDMASK bits of the type.
            this.IsClosed = ((eRoiType & EROIType.CLOSEDMASK) != 0);
            m_eRoiAction = eRoiAction;
            m_eTransformationType = eRoiTransformType;
        }
        #endregion


        #region ICloneable Members

        /// <summary>
        /// Setting Vertices on the clone recentres them again. Vertices are already centred, so the
        /// centre should be (0,0) and add nothing to the copied translation, unless the bounds have
        /// gone out of step.
        /// </summary>
        public override object Clone()
        {
            SingleROI Clone = new SingleROI(ROIType, ROIAction, ROITransformType);
            Clone.ROIColor = ROIColor;
            // Transformation is assigned before Vertices, because the Vertices setter reads the
            // scale and rotation to place its centre.
            Clone.Transformation = m_Transformation;
            Clone.Vertices = (PointF[])Vertices.Clone();
            Clone.Name = Name;
            return(Clone);
        }

        #endregion

        #region ROI members

        /// <summary>
        /// Get a ROIBounds structure specifying the bounding rectangle of this ROI including the Outer Transformation, OuterTrans
        /// </summary>
        /// <param name="OuterTrans">
        /// Outer Transformation to be applied to the inner transformation
        /// </param>
        /// <returns>
        /// ROIBounds struct containing the bounding rectangle of the ROI
        /// </returns>
        public override ROIBounds GetBounds(TaldeVel.ROITransformation OuterTrans)
        {
            // The inner and outer transforms are combined first, so the box is the axis-aligned
            // extent of the vertices after rotation, not the rotated box of the local bounds.
            ROITransformation Trans = Transformation.GetResultantTransformation(OuterTrans);

            Matrix TransformMatrix = Trans.CreateMatrix();
            // Transforms a copy, leaving the stored vertices in local coordinates.
            PointF[] TransformedPoints = (PointF[])Vertices.Clone();
            if (TransformedPoints.GetLength(0) > 0)
                TransformMatrix.TransformPoints(TransformedPoints);
            ROIBounds Bounds = new ROIBounds();
            Boolean FirstVertex = true;

            // The first transformed vertex starts the box and later ones widen it. A single vertex
            // gives a zero-size box.
            foreach (PointF Vertex in TransformedPoints)
            {   // set initial bounds:
                if (FirstVertex)
                {   // first set all bounds:
                    Bounds.XBounds.Min = Bounds.XBounds.Max = Vertex.X;
                    Bounds.YBounds.Min = Bounds.YBounds.Max = Vertex.Y;
                    FirstVertex = false;
                }
                else
                {   // adjust bounds:
                    Bounds.CheckBounds(Vertex);
                }
            }
            return Bounds;
        }
        #endregion
    }
}
