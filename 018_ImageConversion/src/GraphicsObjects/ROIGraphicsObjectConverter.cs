/*
 * Turns a region of interest from the model into the graphics object that displays it. A single
 * region is mapped by its type tag to one shape class, each built from the region itself. A
 * composite region is converted member by member through the same static method, so nested
 * composites are handled by recursion. The result is null whenever no shape matches.
 */
using TaldeVel;
using System.Collections;

namespace ImageConversion.GraphicsObjects
{
    /// <summary>
    /// Handles conversion between ROIs as represented in the model and 
    /// GraphicsObjects as represented for display
    /// </summary>
    public class ROIGraphicsObjectConverter
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public ROIGraphicsObjectConverter()
        {
        }

        /// <summary>
        /// Converts a ROIs to GraphicsObject
        /// </summary>
        /// <param name="roi">The roi.</param>
        /// <returns>The GraphicsObjectBase of the ROI</returns>
        public static GraphicsObjectBase ROIToGraphicsObject(CommonDataStructures.ROIs.ROI roi)
        {
            // Stays null for every unmatched case, so callers must handle a null result.
            GraphicsObjectBase go = null;

            if (roi is CommonDataStructures.ROIs.SingleROI)
            {
                CommonDataStructures.ROIs.SingleROI sroi = roi as CommonDataStructures.ROIs.SingleROI;
                // Plain and 3D rectangles share one shape class, both scale bar tags share
                // another, and the text, clip-region text and date-time tags all become text
                // objects.
                switch (roi.ROIType)
                {
                    case EROIType.eRectROI:
                        go = new GraphicsObjectRectangle(sroi);
                        break;
                    case EROIType.eRect3DROI:
                        go = new GraphicsObjectRectangle(sroi);
                        break;
                    case EROIType.eEllipseROI:
                        go = new GraphicsObjectEllipse(sroi);
                        break;
                    case EROIType.ePolyROI:
                        go = new GraphicsObjectPolygon(sroi);
                        break;
                    case EROIType.ePolyLineROI:
                        go = new GraphicsObjectPolyline(sroi);
                        break;
                    case EROIType.eLineROI:
                        go = new GraphicsObjectLine(sroi);
                        break;
                    case EROIType.ePointROI:
                        go = new GraphicsObjectPoint(sroi);
                        break;
                    // A triangle has no display shape here, so it yields null.
                    case EROIType.eTriangleROI:
                        break;
                    case EROIType.eScaleBarROI:
					case EROIType.eScaleBarSROI:
						go = new GraphicsObjectScaleBar(sroi);
						break;
					case EROIType.eArrowROI:
                        go = new GraphicsObjectArrow(sroi);
                        break;
                    case EROIType.eTextROI:
					case EROIType.eClipRegionTextROI:
					case EROIType.ROIDateTime:
						go = new GraphicsObjectText(sroi);
						break;
					case EROIType.eImageLutROI:
						go = new GraphicsObjectLUT(sroi);
						break;
					case EROIType.eRangeIndicatorROI:
						go = new GraphicsObjectRange(sroi);
						break;
                    default:
                        break;
                }
            }
            else if (roi is CommonDataStructures.ROIs.CompositeROI)
            {
                CommonDataStructures.ROIs.CompositeROI croi = roi as CommonDataStructures.ROIs.CompositeROI;
                ArrayList gos = new ArrayList();
              
  				// Each member is converted recursively, and a member that yields null is still
  				// added, so the list keeps one entry per member in the composite's order.
  				foreach(CommonDataStructures.ROIs.ROI sro in croi) {
					gos.Add(ROIToGraphicsObject(sro));
				}
                // The composite object receives both the source region and the converted member
                // list.
                go = new GraphicsObjectComposite(croi, gos);
            }

            return go;
        }
    }
}
