/*
 * Reads and writes a list of annotation ROIs as an XML attachment node. Each Annotation child
 * element holds one ROI's colour, numeric type, name, transform and Vertex children, plus
 * attributes that depend on its type. InitializeFromXML builds the list, picking the ROI class
 * from the type attribute, and ToXML writes it back out. Both methods work on m_AnnList, which
 * AnnotationArray exposes directly, so callers can replace or edit the list between the two.
 */
using System;
using System.Xml;
using TaldeVel;
using System.Drawing;
using CommonDataStructures.ROIs;
using System.Globalization;

namespace CommonDataStructures.Attachments
{
  /// <summary>
  /// Attachment class for all annotations (= a collection or various ROIs)
  /// contains a list of vector ROIs
  /// </summary>
  public class AnnotationsAttachment : DMAttachment
  {
    /// <summary>
    /// Fixed culture for every number and date written or parsed here, so a value like 1.5 is
    /// always stored as "1.5" and never with a locale's comma separator.
    /// </summary>
    private static readonly CultureInfo DefaultCultureInfo = new CultureInfo("en-US", false);
    /// <summary>
    /// Stays null until a node with at least one child is read or the list is set; ToXML then
    /// writes no annotations.
    /// </summary>
    private System.Collections.ArrayList m_AnnList = null;

    public AnnotationsAttachment()
      : base()
    {
    }

    public override string Name
    {
      get
      {
        return "Annotations";
      }
    }

    public override string Application
    {
      get
      {
        return "LAS AF";
      }
    }

    /// <summary>
    /// Returns true only when the whole node is read without error. Any parse error stops loading and keeps the
    /// annotations read so far.
    /// </summary>
    public override bool InitializeFromXML(XmlElement AttachmentNode)
    {
      // Stays false when verification fails or any exception is thrown, including parse errors
      // from missing attributes: GetAttribute returns an empty string for an absent attribute, and
      // int.Parse or float.Parse rejects it.
      bool bRetVal = false;

      if (VerifyAttachmentNode(AttachmentNode) == true)
      {
        try
        {
          // Each child of the attachment node is taken as one annotation; a node with no children
          // leaves m_AnnList as it was before the call and still returns true.
          int iNumberOfAnnotations = AttachmentNode.ChildNodes.Count;
          if (iNumberOfAnnotations > 0)
          {
            // A new list replaces any previous one, so a second load does not append to the first.
            m_AnnList = new System.Collections.ArrayList();
            for (int i = 0; i < iNumberOfAnnotations; i++)
            {
              System.Xml.XmlElement nextAnnotation = (XmlElement)AttachmentNode.ChildNodes[i];

              // The type number decides both the ROI class created below and which extra
              // attributes the second switch reads; a value outside EROIType still passes the cast
              // and gets a plain SingleROI.
              int intType = int.Parse(nextAnnotation.GetAttribute("type"), DefaultCultureInfo);
              SingleROI ROI;

              // Create a ROI of the specified type
              switch ((EROIType)intType)
              {
                case EROIType.ROIShape:
                  {
                    ROI = new AnnotationShapeROI();
                    break;
                  }
                case EROIType.ROIText:
                case EROIType.ROIDateTime:
                  {
                    ROI = new AnnotationROI();
                    break;
                  }
                default:
                  {
                    ROI = new SingleROI();
                    break;
                  }
              }

              ROI.Name = nextAnnotation.GetAttribute("name");

              // The colour is a signed ARGB integer as written by Color.ToArgb, so opaque black is
              // stored as -16777216 (0xFF000000) and keeps its alpha when read back.
              int intColor = int.Parse(nextAnnotation.GetAttribute("color"), DefaultCultureInfo);
              ROI.ROIColor = Color.FromArgb(intColor);
              ROI.ROIType = (EROIType)intType;
              // Every child of an annotation is read as a Vertex with x and y; with no children,
              // Vertices is left unset.
              int iNumberOfVerticies = nextAnnotation.ChildNodes.Count;

              if (iNumberOfVerticies > 0)
              {
                PointF[] aVertices = new PointF[iNumberOfVerticies];
                for (int j = 0; j < iNumberOfVerticies; j++)
                {
                  System.Xml.XmlElement nextVertex = (XmlElement)nextAnnotation.ChildNodes[j];
                  aVertices[j].X = float.Parse(nextVertex.GetAttribute("x"), DefaultCultureInfo); ;
                  aVertices[j].Y = float.Parse(nextVertex.GetAttribute("y"), DefaultCultureInfo); ;
                }
                // Clone copies the array, and PointF is a value type, so the ROI gets its own copy
                // and not the local buffer.
                ROI.Vertices = (PointF[])aVertices.Clone();
              }

              // All five transform attributes are required; an absent one throws and ends loading.
              ROITransformation transformation = new ROITransformation();
              //Load The Transformation as well
              transformation.Rotation = float.Parse(nextAnnotation.GetAttribute("transRotation"), DefaultCultureInfo);
              transformation.Translation.X = float.Parse(nextAnnotation.GetAttribute("transTransX"), DefaultCultureInfo);
              transformation.Translation.Y = float.Parse(nextAnnotation.GetAttribute("transTransY"), DefaultCultureInfo);
              transformation.Scaling.XScale = float.Parse(nextAnnotation.GetAttribute("transScalingX"), DefaultCultureInfo);
              transformation.Scaling.YScale = float.Parse(nextAnnotation.GetAttribute("transScalingY"), DefaultCultureInfo);
              ROI.Transformation = transformation;

              // Runs after the common fields, so each cast matches the class chosen in the first
              // switch; types other than these three read nothing more.
              switch (ROI.ROIType)
              {
                case EROIType.ROIShape:
                  {
                    AnnotationShapeROI ShapeROI = (AnnotationShapeROI)ROI;
                    ShapeROI.AnnLineWidth = uint.Parse(nextAnnotation.GetAttribute("linewidth"), DefaultCultureInfo);
                    break;
                  }
                case EROIType.ROIText:
                  {
                    AnnotationROI RoiText = (AnnotationROI)ROI;
                    // The text colour is not stored separately: ToXML writes it into the shared
                    // color attribute, so it is restored from ROIColor.
                    RoiText.AnnTextColour = RoiText.ROIColor;
                    RoiText.AnnText = nextAnnotation.GetAttribute("text");
                    string fontName = nextAnnotation.GetAttribute("fontName");
                    float fontSize = float.Parse(nextAnnotation.GetAttribute("fontSize"), DefaultCultureInfo);
                    RoiText.AnnFont = new Font(fontName, fontSize);
                    // Boolean.Parse accepts the "True"/"False" written by ToXML, ignoring case.
                    RoiText.ShowBorder = Boolean.Parse(nextAnnotation.GetAttribute("showBorder"));
                    break;
                  }
                case EROIType.ROIDateTime:
                  {
                    AnnotationROI RoiDateTime = (AnnotationROI)ROI;
                    RoiDateTime.AnnTextColour = RoiDateTime.ROIColor;
                    RoiDateTime.AnnText = nextAnnotation.GetAttribute("text");
                    // Parsed with the same en-US culture that ToXML uses, so the date round-trips;
                    // date-time annotations carry no showBorder attribute.
                    RoiDateTime.AnnDateTime = DateTime.Parse(nextAnnotation.GetAttribute("date"), DefaultCultureInfo);
                    RoiDateTime.AnnDateTimeFormat = nextAnnotation.GetAttribute("dateFormat");
                    string fontNameDT = nextAnnotation.GetAttribute("fontName");
                    float fontSizeDT = float.Parse(nextAnnotation.GetAttribute("fontSize"), DefaultCultureInfo);
                    RoiDateTime.AnnFont = new Font(fontNameDT, fontSizeDT);
                    break;
                  }
              }
              m_AnnList.Add(ROI);

            }
          }
          bRetVal = true;
        }
        catch (Exception e)
        {
          // This exception handling should stay in place to return gracefully if an XmlElement
          // contains XmlElements of a different type (which is unexpected and not handled here)
          System.Diagnostics.Trace.WriteLine(e.Message);
        }
      }

      return bRetVal;

    } // InitializeFromXML

    public override XmlElement ToXML()
    {
      XmlElement AttachmentNode = CreateAttachmentNode();
      XmlDocument doc = AttachmentNode.OwnerDocument;

      if (m_AnnList == null)
      {
        return AttachmentNode;
      }

      // Each item must be a SingleROI and, for the three special types, an object of the class
      // that InitializeFromXML creates for that type; otherwise the cast throws, and nothing here
      // catches it.
      foreach (SingleROI ROIAnnotation in m_AnnList)
      {
        XmlElement nextAnnotation = doc.CreateElement("Annotation");
        nextAnnotation.SetAttribute("color", ROIAnnotation.ROIColor.ToArgb().ToString(DefaultCultureInfo));
        int iType = (int)ROIAnnotation.ROIType;
        nextAnnotation.SetAttribute("type", iType.ToString(DefaultCultureInfo));
        nextAnnotation.SetAttribute("name", ROIAnnotation.Name);

        if (ROIAnnotation.m_Vertices.Length > 0)
        {
          foreach (PointF Vertex in ROIAnnotation.m_Vertices)
          {
            XmlElement nextVertex = doc.CreateElement("Vertex");
            nextVertex.SetAttribute("x", Vertex.X.ToString(DefaultCultureInfo));
            nextVertex.SetAttribute("y", Vertex.Y.ToString(DefaultCultureInfo));

            nextAnnotation.AppendChild(nextVertex);
          }
        }

        nextAnnotation.SetAttribute("transRotation", ROIAnnotation.Transformation.Rotation.ToString(DefaultCultureInfo));
        nextAnnotation.SetAttribute("transTransX", ROIAnnotation.Transformation.Translation.X.ToString(DefaultCultureInfo));
        nextAnnotation.SetAttribute("transTransY", ROIAnnotation.Transformation.Translation.Y.ToString(DefaultCultureInfo));
        nextAnnotation.SetAttribute("transScalingX", ROIAnnotation.Transformation.Scaling.XScale.ToString(DefaultCultureInfo));
        nextAnnotation.SetAttribute("transScalingY", ROIAnnotation.Transformation.Scaling.YScale.ToString(DefaultCultureInfo));

        switch (ROIAnnotation.ROIType)
        {
          case EROIType.ROIShape:
            {
              AnnotationShapeROI shapeROI = (AnnotationShapeROI)ROIAnnotation;
              nextAnnotation.SetAttribute("linewidth", shapeROI.AnnLineWidth.ToString(DefaultCultureInfo));
              break;
            }
          case EROIType.ROIText:
            {
              AnnotationROI annROI = (AnnotationROI)ROIAnnotation;
              nextAnnotation.SetAttribute("text", annROI.AnnText);
              nextAnnotation.SetAttribute("fontName", annROI.AnnFont.Name);
              nextAnnotation.SetAttribute("fontSize", annROI.AnnFont.Size.ToString(DefaultCultureInfo));
              // Overwrites the generic ROI colour set above, so for text and date-time annotations
              // the file keeps only the text colour.
              nextAnnotation.SetAttribute("color", annROI.AnnTextColour.ToArgb().ToString(DefaultCultureInfo));
              nextAnnotation.SetAttribute("showBorder", annROI.ShowBorder.ToString(DefaultCultureInfo));
              break;
            }
          case EROIType.ROIDateTime:
            {
              AnnotationROI annROI = (AnnotationROI)ROIAnnotation;
              nextAnnotation.SetAttribute("text", annROI.AnnText);
              nextAnnotation.SetAttribute("date", annROI.AnnDateTime.ToString(DefaultCultureInfo));
              nextAnnotation.SetAttribute("dateFormat", annROI.AnnDateTimeFormat);
              nextAnnotation.SetAttribute("fontName", annROI.AnnFont.Name);
              nextAnnotation.SetAttribute("fontSize", annROI.AnnFont.Size.ToString(DefaultCultureInfo));
              nextAnnotation.SetAttribute("color", annROI.AnnTextColour.ToArgb().ToString(DefaultCultureInfo));
              break;
            }
        }

        AttachmentNode.AppendChild(nextAnnotation);
      }

      return AttachmentNode;

    } //ToXML()

    /// <summary>
    /// Get/set the array of vector ROIs that this attechment object contains
    /// </summary>
    public System.Collections.ArrayList AnnotationArray
    {
      // Returns the live list, not a copy, and it may be null; the setter stores the reference it
      // is given, so later edits by the caller show up in ToXML.
      get
      {
        return m_AnnList;
      }
      set
      {
        m_AnnList = value;
      }
    } // AnnotationArray
  }
}
