/*
 * Two ROI types built on SingleROI: a text annotation with text, date, format, font, colour and
 * border flags, and a shape annotation with outline colour and width. Each Clone builds a new
 * instance with the same type, action and transform type, then copies the base state and its own
 * fields.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using TaldeVel;

namespace CommonDataStructures.ROIs
{
    public class AnnotationROI : SingleROI, ICloneable
    {
        #region Member variables

        private String m_AnnText = "";
        /// <summary>
        /// Set once, when the object is created; clones copy the original's value.
        /// </summary>
        private DateTime m_AnnDateTime = DateTime.Now;
        /// <summary>
        /// The format string is stored as given.
        /// </summary>
        private String m_AnnDateTimeFormat = "dd/MM/yyyy HH:mm:ss";
        /// <summary>
        /// Each instance starts with its own Font, but Clone assigns the same Font object to the
        /// copy, so both share it.
        /// </summary>
        private Font m_AnnFont = new Font("Arial", 10);
        private Color m_AnnTextColour = DefaultAnnotationColour;
        private Boolean m_ShowBorder = false;
        private Boolean m_ShowBorderWhileChanging = false;

        #endregion
        #region Public Properties

        public Boolean ShowBorderWhileChanging
        {
            get { return m_ShowBorderWhileChanging; }
            set { m_ShowBorderWhileChanging = value; }
        }

        public Boolean ShowBorder
        {
            get { return m_ShowBorder; }
            set { m_ShowBorder = value; }
        }

        public Color AnnTextColour
        {
            get { return m_AnnTextColour; }
            set { m_AnnTextColour = value; }
        }

        public String AnnText
        {
            get { return m_AnnText; }
            set { m_AnnText = value; }
        }

        public DateTime AnnDateTime
        {
            get { return m_AnnDateTime; }
            set { m_AnnDateTime = value; }
        }

        public String AnnDateTimeFormat
        {
            get { return m_AnnDateTimeFormat; }
            set { m_AnnDateTimeFormat = value; }
        }

        public Font AnnFont
        {
            get { return m_AnnFont; }
            set { m_AnnFont = value; }
        }
        #endregion

        #region Constructors
        public AnnotationROI() { }

        public AnnotationROI(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransformType) : 
            base (eRoiType, eRoiAction, eRoiTransformType) { }
      
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Transformation is assigned before Vertices because the Vertices setter adds the
        /// recentring offset to the translation. The original's vertices are already centred, so
        /// their bounding centre is (0,0) and the copied translation stays the same.
        /// </summary>
        public override object Clone()
        {
            AnnotationROI Clone = new AnnotationROI(ROIType, ROIAction, ROITransformType);
            Clone.ROIColor = ROIColor;
            Clone.Transformation = m_Transformation;
            // Array Equals compares references and a fresh copy is always a new array, so the
            // setter's recentring always runs here.
            Clone.Vertices = (PointF[])Vertices.Clone();
            Clone.AnnDateTime = m_AnnDateTime;
            Clone.AnnDateTimeFormat = m_AnnDateTimeFormat;
            Clone.AnnFont = m_AnnFont;
            Clone.AnnText = m_AnnText;
            Clone.AnnTextColour = m_AnnTextColour;
            Clone.ShowBorder = m_ShowBorder;
            Clone.ShowBorderWhileChanging = m_ShowBorderWhileChanging;
            return Clone;
        }

        #endregion
    }

    /// <summary>
    /// Defaults are red and 6 for the outline colour and width.
    /// </summary>
    public class AnnotationShapeROI : SingleROI, ICloneable
    {
        #region public properties
        public Color AnnLineColour
        {   // this property actually deals with the outline colour ... -
            get { return m_AnnLineColour; }
            set { m_AnnLineColour = value; }
        }


        public uint AnnLineWidth
        {   // this property actually deals with the outline width ... -
            get { return m_AnnLineWidth; }
            set { m_AnnLineWidth = value; }
        }
        #endregion
        
        #region Member variables:

        private UInt32 m_AnnLineWidth = 6;
        private Color m_AnnLineColour = Color.Red;

        #endregion

        #region Constructors

        public AnnotationShapeROI() { }

        public AnnotationShapeROI(EROIType eRoiType, EROIAction eRoiAction, EROITransformationType eRoiTransformType) : 
            base (eRoiType, eRoiAction, eRoiTransformType) { }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// The same copy order as the text annotation: transformation first, then vertices, then
        /// the outline colour and width.
        /// </summary>
        public override object Clone()
        {
            AnnotationShapeROI Clone = new AnnotationShapeROI(ROIType, ROIAction, ROITransformType);
            Clone.ROIColor = ROIColor;
            Clone.Transformation = m_Transformation;
            Clone.Vertices = (PointF[])Vertices.Clone();
            Clone.AnnLineColour = m_AnnLineColour;
            Clone.AnnLineWidth = m_AnnLineWidth;
            return Clone;
        }

        #endregion
    }
}
