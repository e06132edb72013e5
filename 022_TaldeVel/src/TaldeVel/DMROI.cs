/*
 * Defines the ROI kinds, actions and transformations as flag enums, along with the descriptions of
 * a ROI set, a single ROI and a composite ROI and their round trip to XML. Each description writes
 * its values as attributes on one element. Numbers use the invariant culture, and floats use
 * round-trip form, so reading back yields the same values. The DM element classes build a document
 * from a description and pass its text to CreateElement for a new element. Reading or replacing a
 * description goes through GetDataDocument and SetDataDocument. ROITransformation composes
 * placements and builds their matrices, and ROIBounds widens an extent point by point.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;

namespace TaldeVel
{
    #region ROI enums

    /// <summary>
    /// Kinds of ROI, combinable: a ROI set lists the kinds it takes.
    /// </summary>
    [Flags]
    public enum EROIType : uint
    {
        /// <summary>
        /// Each base kind is one bit, so a set's PossibleChildROITypes can OR several kinds
        /// together and test them with a bitwise AND.
        /// </summary>
        None = 0,
        Point = 0x1,
        Polygon = 0x2,
        Ellipse = 0x4,
        Text = 0x8,
        GridLine = 0x10,
        MeasROI = 0x20,
        SignalROI = 0x40,
        Scanfield = 0x80,
        TimingSquareROI = 0x100,
        ApplicationSpecific = 0x200,
        ROI_WINDOW = 0x400,
        ROI_LEVEL = 0x800,
        ROI_CONTRAST = 0x1000,
        ROIShape = 0x2000,
        ROIText = 0x4000,
        ROIDateTime = 0x8000,
        /// <summary>
        /// Kinds the drawing and export code (018 ImageConversion) names; the ones that match a
        /// kind above share its value.
        /// </summary>
        ePointROI = Point,
        ePolyROI = Polygon,
        eEllipseROI = Ellipse,
        eTextROI = Text,
        eLineROI = GridLine,
        eClipRegionTextROI = ROIText,
        /// <summary>
        /// Drawing kinds with no base counterpart get their own bits from 0x10000 upward, above the
        /// highest base bit 0x8000, so they never overlap a base kind.
        /// </summary>
        eRectROI = 0x10000,
        eRect3DROI = 0x20000,
        ePolyLineROI = 0x40000,
        eTriangleROI = 0x80000,
        eScaleBarROI = 0x100000,
        eScaleBarSROI = 0x200000,
        eArrowROI = 0x400000,
        eImageLutROI = 0x800000,
        eRangeIndicatorROI = 0x1000000,
        eFreeHandLineROI = 0x2000000,
        /// <summary>
        /// The kinds whose outline is closed.
        /// </summary>
        CLOSEDMASK = Polygon | Ellipse | MeasROI | SignalROI | Scanfield | TimingSquareROI,
        /// <summary>
        /// 0x7FFFFFFF sets every bit but the top one, so All covers every kind defined here, up to
        /// 0x10000000.
        /// </summary>
        All = 0x7FFFFFFF,
        /// <summary>
        /// Many aliases share a value with a base kind, so a switch can have only one case per
        /// value, and ToString may return any of the names that share it.
        /// </summary>
        Rectangle = Polygon, eRectangle = Polygon, eSquare = Polygon, eShapeRectangle = Polygon,
        Annotation = ROIText, eAnnotation = ROIText, eAnnotationTimeStamp = ROIDateTime,
        // ROI-set shapes the confocal ROI scan switches between (line for xt, rounded rectangle for xy)
        eShapeLine = 0x4000000, eShapeRectangleRound = 0x8000000,
        EROIType_Rectangle = Polygon, EROIType_Ellipse_Shaped_Point = Point, Elliptic = Ellipse,
        /// <summary>
        /// ESelectionROIType_Circumference is the whole closed mask, so (value &amp;
        /// ESelectionROIType_Circumference) != 0 is true for any closed kind rather than one.
        /// </summary>
        ESelectionROIType_Polygon = Polygon, ESelectionROIType_Ellipse = Ellipse, ESelectionROIType_Circumference = CLOSEDMASK,
        // Spellings of the viewer's ROI tools (027 DecoratorROI, ViewerButtonsROI)
        eRectangleROI = eRectROI, eSquareROI = 0x10000000, eElipseROI = eEllipseROI, ePolygonROI = ePolyROI, ePolylineROI = ePolyLineROI,
        eDistanceLineROI = eScaleBarSROI, eAnnotationArrowROI = eArrowROI, eAnnotationTextROI = ROIText, eAnnotationCountROI = Text,
        eLUTROI = eImageLutROI, eRangeROI = eRangeIndicatorROI,
        /// <summary>
        /// Line is GridLine (0x10), not eShapeLine, and Counter is the Text bit through
        /// eAnnotationCountROI.
        /// </summary>
        Rect = Polygon, Square = Polygon, Line = GridLine, Polyline = ePolyLineROI, ScalingBar = eScaleBarROI, Arrow = eArrowROI,
        Date = ROIDateTime, Counter = eAnnotationCountROI, Range = eRangeIndicatorROI
    }

    /// <summary>
    /// What the user may do with a ROI, combinable.
    /// </summary>
    [Flags]
    public enum EROIAction : uint
    {
        None = 0,
        NONE = None,
        ROI_ACTION_PAINT = 0x1,
        MoveResize = 0x2,
        Edit = 0x4,
        Delete = 0x8,
        Add = 0x10,
        /// <summary>
        /// Equals 0x12.
        /// </summary>
        AddMoveResize = Add | MoveResize,
        /// <summary>
        /// 0xFF covers the five defined bits and three spare ones.
        /// </summary>
        All = 0xFF,
        /// <summary>
        /// Below, eInEditable is None, eInterActive is MoveResize | Edit (0x6), and SelectAll is
        /// Edit alone.
        /// </summary>
        eUndefined = None, eActionAll = All, EROIAction_All = All, Unspecified = None,
        // Spellings of the viewer's ROI tools (027 DecoratorROI, ViewerButtonsROI)
        eAll = All, eInEditable = None, eInterActive = MoveResize | Edit, SelectAll = Edit, Create = Add, Modify = MoveResize
    }

    /// <summary>
    /// The transformations a ROI may undergo, combinable.
    /// </summary>
    [Flags]
    public enum EROITransformationType : uint
    {
        None = 0,
        NONE = None,
        ROI_TRN_LEVEL = 0x1,
        CameraPixel = 0x2,
        Beampark = 0x4,
        All = 0xFF
    }

    /// <summary>
    /// Whether a ROI set holds one ROI or many.
    /// </summary>
    public enum EROISetType
    {
        /// <summary>
        /// Only two values exist, and every alias is Single (0) or Multiple (1); the ROI set XML
        /// stores the value as an int.
        /// </summary>
        Single = 0,
        AddSingle = Single,
        Multiple = 1,
        AddMultiple = Multiple,
        eMultiContainerSet = Multiple,
        // Spellings of the viewer's ROI tools (027 creators, DecoratorROI, ViewerButtonsROI)
        Region = Multiple, eSingleROISetAnnotations = Single, CrossHair = Single
    }

    #endregion

    #region ROITransformation

    /// <summary>
    /// Scale factors in x and y.
    /// </summary>
    public struct ROIScaling
    {
        public float XScale;
        public float YScale;
    }

    /// <summary>
    /// Places a ROI: scaled first, then rotated (degrees), then translated.
    /// </summary>
    public struct ROITransformation
    {
        /// <summary>
        /// A default ROITransformation has zero scale and maps every point onto Translation, so
        /// call Reset to get the identity.
        /// </summary>
        public PointF Translation;
        public ROIScaling Scaling;
        public float Rotation;

        /// <summary>
        /// The identity: no translation or rotation, scale 1.
        /// </summary>
        public void Reset()
        {
            Translation = PointF.Empty;
            Scaling.XScale = 1;
            Scaling.YScale = 1;
            Rotation = 0;
        }

        /// <summary>
        /// The matrix of this transformation (scale, rotate, translate).
        /// </summary>
        public Matrix CreateMatrix()
        {
            // Every step is appended, so a point is scaled, then rotated about the origin, then
            // translated. For example, with scale 2, rotation 90 and translation (10,0), the point
            // (1,0) becomes (2,0), then (0,2), then (10,2).
            Matrix Result = new Matrix();
            Result.Scale(Scaling.XScale, Scaling.YScale, MatrixOrder.Append);
            Result.Rotate(Rotation, MatrixOrder.Append);
            Result.Translate(Translation.X, Translation.Y, MatrixOrder.Append);
            // The caller owns the returned Matrix and disposes it, as GetResultantTransformation
            // does.
            return Result;
        }

        /// <summary>
        /// This transformation followed by the outer one, as one transformation: the scales
        /// multiply, the rotations add, and the translation is this one's mapped by the outer one.
        /// </summary>
        public ROITransformation GetResultantTransformation(ROITransformation Outer)
        {
            // Example: an inner transformation with translation (1,0) and an outer one with scale
            // 2, rotation 90 and translation (10,0) give a translation of (10,2), twice the inner
            // scale and the inner rotation plus 90.
            ROITransformation Result = new ROITransformation();
            Result.Scaling.XScale = Scaling.XScale * Outer.Scaling.XScale;
            Result.Scaling.YScale = Scaling.YScale * Outer.Scaling.YScale;
            Result.Rotation = Rotation + Outer.Rotation;
            // The inner translation goes through the outer matrix as a point, so the outer scale
            // and rotation act on it before the outer translation is added.
            PointF[] Point = new PointF[] { Translation };
            using (Matrix OuterMatrix = Outer.CreateMatrix())
                OuterMatrix.TransformPoints(Point);
            Result.Translation = Point[0];
            return Result;
        }

        /// <summary>
        /// The "R" format writes round-trip text, so ReadFrom parses back exactly the same floats.
        /// </summary>
        internal void WriteTo(XmlElement Node)
        {
            Node.SetAttribute("TransX", Translation.X.ToString("R", CultureInfo.InvariantCulture));
            Node.SetAttribute("TransY", Translation.Y.ToString("R", CultureInfo.InvariantCulture));
            Node.SetAttribute("ScaleX", Scaling.XScale.ToString("R", CultureInfo.InvariantCulture));
            Node.SetAttribute("ScaleY", Scaling.YScale.ToString("R", CultureInfo.InvariantCulture));
            Node.SetAttribute("Rotation", Rotation.ToString("R", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Needs all five attributes; if one is missing or not numeric, float.Parse throws, and no
        /// partly read value is returned.
        /// </summary>
        internal static ROITransformation ReadFrom(XmlElement Node)
        {
            ROITransformation Result = new ROITransformation();
            Result.Translation.X = float.Parse(Node.GetAttribute("TransX"), CultureInfo.InvariantCulture);
            Result.Translation.Y = float.Parse(Node.GetAttribute("TransY"), CultureInfo.InvariantCulture);
            Result.Scaling.XScale = float.Parse(Node.GetAttribute("ScaleX"), CultureInfo.InvariantCulture);
            Result.Scaling.YScale = float.Parse(Node.GetAttribute("ScaleY"), CultureInfo.InvariantCulture);
            Result.Rotation = float.Parse(Node.GetAttribute("Rotation"), CultureInfo.InvariantCulture);
            return Result;
        }
    }

    #endregion

    #region ROIBounds

    /// <summary>
    /// Axis-aligned extent of a ROI, with X and Y handled separately.
    /// </summary>
    public struct ROIBounds
    {
        public Bounds XBounds;
        public Bounds YBounds;

        /// <summary>
        /// Widens the extent to take in the point.
        /// </summary>
        public void CheckBounds(PointF p)
        {
            XBounds.CheckBounds(p.X);
            YBounds.CheckBounds(p.Y);
        }

        /// <summary>
        /// Widens the extent to take in another one.
        /// </summary>
        public void CheckBounds(ROIBounds A)
        {
            XBounds.CheckBounds(A.XBounds);
            YBounds.CheckBounds(A.YBounds);
        }

        public PointF Center
        {
            get { return new PointF(XBounds.Center, YBounds.Center); }
        }

        /// <summary>
        /// The corners Min/Min, Max/Min, Max/Max, Min/Max.
        /// </summary>
        public PointF[] BoundsRectPointArray
        {
            get
            {
                // The corners run around the rectangle in order, so the array can be transformed
                // or drawn as a closed outline.
                return new PointF[] {
                    new PointF(XBounds.Min, YBounds.Min),
                    new PointF(XBounds.Max, YBounds.Min),
                    new PointF(XBounds.Max, YBounds.Max),
                    new PointF(XBounds.Min, YBounds.Max) };
            }
        }

        public RectangleF BoundingRect
        {
            // Width and height are Max minus Min; for example, X from 2 to 5 gives width 3.
            get { return new RectangleF(XBounds.Min, YBounds.Min, XBounds.Max - XBounds.Min, YBounds.Max - YBounds.Min); }
        }
    }

    #endregion

    #region Descriptions

    /// <summary>
    /// What a ROI set allows its ROIs.
    /// </summary>
    public class DMROISetDescription
    {
        public EROIAction PossibleROIActions;
        public EROISetType ROISetType;
        public EROITransformationType PossibleROITransforms;
        public EROIType PossibleChildROITypes;
        public bool TransformToRealWorld;

        /// <summary>
        /// Only TransformToRealWorld is set here, and the other fields stay zero (None, Single)
        /// until the caller assigns them.
        /// </summary>
        public DMROISetDescription(bool bTransformToRealWorld)
        {
            TransformToRealWorld = bTransformToRealWorld;
        }

        internal XmlElement ToXML(XmlDocument Doc)
        {
            // The element takes DMROISet's tag name, and the ROISetDescription getter reads this
            // same element back as the document root.
            XmlElement Node = Doc.CreateElement(DMROISet.XMLTagName);
            // Flags are stored as unsigned decimal numbers, not names, so the many aliases don't
            // affect the round trip.
            Node.SetAttribute("PossibleROIActions", ((uint)PossibleROIActions).ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("ROISetType", ((int)ROISetType).ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("PossibleROITransforms", ((uint)PossibleROITransforms).ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("PossibleChildROITypes", ((uint)PossibleChildROITypes).ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("TransformToRealWorld", TransformToRealWorld ? "1" : "0");
            return Node;
        }

        internal static DMROISetDescription FromXML(XmlElement Node)
        {
            // Any value other than "1" reads as false.
            DMROISetDescription Result = new DMROISetDescription(Node.GetAttribute("TransformToRealWorld") == "1");
            // The parsed numbers are cast to the enums without checking, so bits not defined here
            // are kept as they are.
            Result.PossibleROIActions = (EROIAction)uint.Parse(Node.GetAttribute("PossibleROIActions"), CultureInfo.InvariantCulture);
            Result.ROISetType = (EROISetType)int.Parse(Node.GetAttribute("ROISetType"), CultureInfo.InvariantCulture);
            Result.PossibleROITransforms = (EROITransformationType)uint.Parse(Node.GetAttribute("PossibleROITransforms"), CultureInfo.InvariantCulture);
            Result.PossibleChildROITypes = (EROIType)uint.Parse(Node.GetAttribute("PossibleChildROITypes"), CultureInfo.InvariantCulture);
            return Result;
        }
    }

    /// <summary>
    /// What ROIs and composite ROIs share: kind, actions, placement, colour.
    /// </summary>
    public class DMROIDescription
    {
        public EROIType RoiType;
        public EROIAction RoiAction;
        public EROITransformationType TransformationType;
        public ROITransformation Transformation;
        /// <summary>
        /// ARGB colour.
        /// </summary>
        public uint Color;

        /// <summary>
        /// Reset is needed because a zero-initialised transformation would collapse every vertex
        /// onto its translation.
        /// </summary>
        public DMROIDescription()
        {
            Transformation.Reset();
        }

        /// <summary>
        /// Virtual, so the single description can add its outline after these shared attributes.
        /// The placement goes into a "Transformation" child of the same element.
        /// </summary>
        internal virtual void WriteTo(XmlElement Node)
        {
            Node.SetAttribute("RoiType", ((uint)RoiType).ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("RoiAction", ((uint)RoiAction).ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("TransformationType", ((uint)TransformationType).ToString(CultureInfo.InvariantCulture));
            Node.SetAttribute("Color", Color.ToString(CultureInfo.InvariantCulture));
            // The child is created from the node's own OwnerDocument, because appending a node
            // from another document throws.
            XmlElement Trans = Node.OwnerDocument.CreateElement("Transformation");
            Transformation.WriteTo(Trans);
            Node.AppendChild(Trans);
        }

        internal virtual void ReadFrom(XmlElement Node)
        {
            RoiType = (EROIType)uint.Parse(Node.GetAttribute("RoiType"), CultureInfo.InvariantCulture);
            RoiAction = (EROIAction)uint.Parse(Node.GetAttribute("RoiAction"), CultureInfo.InvariantCulture);
            TransformationType = (EROITransformationType)uint.Parse(Node.GetAttribute("TransformationType"), CultureInfo.InvariantCulture);
            Color = uint.Parse(Node.GetAttribute("Color"), CultureInfo.InvariantCulture);
            // Node["Transformation"] is the first child element of that name; if it is missing,
            // ReadFrom gets null and throws.
            Transformation = ROITransformation.ReadFrom(Node["Transformation"]);
        }
    }

    /// <summary>
    /// A single ROI: its outline (vertices in its own frame) besides the shared values.
    /// </summary>
    public class DMROISingleDescription : DMROIDescription
    {
        /// <summary>
        /// Starts empty, never null, so WriteTo can loop over a new description.
        /// </summary>
        public PointF[] Vertices = new PointF[0];
        public bool IsClosed;
        public bool Inverted;

        internal override void WriteTo(XmlElement Node)
        {
            base.WriteTo(Node);
            Node.SetAttribute("IsClosed", IsClosed ? "1" : "0");
            Node.SetAttribute("Inverted", Inverted ? "1" : "0");
            XmlElement VerticesNode = Node.OwnerDocument.CreateElement("Vertices");
            // Each vertex becomes a P child holding X and Y in round-trip form, in array order,
            // and ReadFrom keeps that order.
            foreach (PointF Vertex in Vertices)
            {
                XmlElement P = Node.OwnerDocument.CreateElement("P");
                P.SetAttribute("X", Vertex.X.ToString("R", CultureInfo.InvariantCulture));
                P.SetAttribute("Y", Vertex.Y.ToString("R", CultureInfo.InvariantCulture));
                VerticesNode.AppendChild(P);
            }
            Node.AppendChild(VerticesNode);
        }

        internal override void ReadFrom(XmlElement Node)
        {
            base.ReadFrom(Node);
            IsClosed = Node.GetAttribute("IsClosed") == "1";
            Inverted = Node.GetAttribute("Inverted") == "1";
            // GetElementsByTagName searches all descendants of Vertices, and WriteTo puts the P
            // elements directly under it.
            XmlNodeList Points = Node["Vertices"].GetElementsByTagName("P");
            // The array is replaced and sized to the P count, so an empty Vertices element gives
            // an empty array.
            Vertices = new PointF[Points.Count];
            for (int i = 0; i < Points.Count; i++)
            {
                XmlElement P = (XmlElement)Points[i];
                Vertices[i] = new PointF(float.Parse(P.GetAttribute("X"), CultureInfo.InvariantCulture),
                                         float.Parse(P.GetAttribute("Y"), CultureInfo.InvariantCulture));
            }
        }
    }

    /// <summary>
    /// A composite ROI: its children are the ROIs it groups.
    /// </summary>
    public class DMROICompositeDescription : DMROIDescription
    {
    }

    #endregion

    #region Elements

    /// <summary>
    /// A set of ROIs (single or composite ROIs as children).
    /// </summary>
    public class DMROISet : DMObject
    {
        /// <summary>
        /// new hides the base member; this tag names the root element the set description is
        /// written under.
        /// </summary>
        internal new const string XMLTagName = "ROISet";

        public DMROISet(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        {
        }

        /// <summary>
        /// Creates a top-level ROI set.
        /// </summary>
        public static DMROISet CreateNewROISet(string Name, DMROISetDescription Description)
        {
            // The description becomes the root of a fresh document, and that document's outer XML
            // text is what CreateElement receives.
            XmlDocument Doc = new XmlDocument();
            Doc.AppendChild(Description.ToXML(Doc));
            // The as cast gives null instead of throwing if the created element is not a DMROISet.
            return CreateElement(Doc.OuterXml, Name, 0) as DMROISet;
        }

        public DMROISetDescription ROISetDescription
        {
            // Each read parses the stored document into a new object, so changes to the returned
            // object are kept only when it is assigned back.
            get { return DMROISetDescription.FromXML(GetDataDocument().DocumentElement); }
            set
            {
                // Assigning replaces the whole stored document with one built from the value.
                XmlDocument Doc = new XmlDocument();
                Doc.AppendChild(value.ToXML(Doc));
                SetDataDocument(Doc);
            }
        }
    }

    /// <summary>
    /// A single ROI.
    /// </summary>
    public class DMROISingle : DMObject
    {
        internal new const string XMLTagName = "ROISingle";

        public DMROISingle(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        {
        }

        /// <summary>
        /// Creates a top-level ROI; AddChild puts it into a set or composite.
        /// </summary>
        public static DMROISingle CreateNewROISingle(string Name, DMROISingleDescription Description)
        {
            // Goes through the same ToXML as the setter, so a new ROI and a replaced description
            // are stored in the same form.
            return CreateElement(ToXML(Description), Name, 0) as DMROISingle;
        }

        /// <summary>
        /// Writes the description under a ROISingle root and returns the document's text.
        /// </summary>
        private static string ToXML(DMROISingleDescription Description)
        {
            XmlDocument Doc = new XmlDocument();
            XmlElement Node = Doc.CreateElement(XMLTagName);
            Doc.AppendChild(Node);
            Description.WriteTo(Node);
            return Doc.OuterXml;
        }

        public DMROISingleDescription ROISingleDescription
        {
            get
            {
                DMROISingleDescription Result = new DMROISingleDescription();
                Result.ReadFrom(GetDataDocument().DocumentElement);
                return Result;
            }
            set
            {
                XmlDocument Doc = new XmlDocument();
                // The text is parsed again into a fresh document for SetDataDocument.
                Doc.LoadXml(ToXML(value));
                SetDataDocument(Doc);
            }
        }
    }

    /// <summary>
    /// A ROI that groups other ROIs (its children).
    /// </summary>
    public class DMROIComposite : DMObject
    {
        internal new const string XMLTagName = "ROIComposite";

        public DMROIComposite(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        {
        }

        public static DMROIComposite CreateNewROIComposite(string Name, DMROICompositeDescription Description)
        {
            return CreateElement(ToXML(Description), Name, 0) as DMROIComposite;
        }

        /// <summary>
        /// Only the shared DMROIDescription values are written, because the composite description
        /// adds none and its children are not part of this XML.
        /// </summary>
        private static string ToXML(DMROICompositeDescription Description)
        {
            XmlDocument Doc = new XmlDocument();
            XmlElement Node = Doc.CreateElement(XMLTagName);
            Doc.AppendChild(Node);
            Description.WriteTo(Node);
            return Doc.OuterXml;
        }

        public DMROICompositeDescription ROICompositeDescription
        {
            get
            {
                DMROICompositeDescription Result = new DMROICompositeDescription();
                Result.ReadFrom(GetDataDocument().DocumentElement);
                return Result;
            }
            set
            {
                XmlDocument Doc = new XmlDocument();
                Doc.LoadXml(ToXML(value));
                SetDataDocument(Doc);
            }
        }
    }

    #endregion
}
