using System;
using System.Drawing;
using System.Collections;

using TaldeVel;

namespace CommonDataStructures.ROIs
{
	/// <summary>
	/// Converts an ROI into a table of pixel runs on an image.
	/// </summary>
	public class ROIPixelizer
	{
		private IImage m_Image = null;
		private ROI m_ROI = null;
		private PixelRun[] m_RunTable = null;
		private ScaleTransform m_RealWorldToImageTransformation = new ScaleTransform();
		private bool m_bOutline = false;

		public ROIPixelizer()
		{
		}

		public bool Outline
		{
			get
			{
				return m_bOutline;
			}
			set
			{
				if (value != m_bOutline)
				{
					m_bOutline = value;
					// Changing between outline and fill changes which runs are produced, so the
					// cached table is dropped.
					m_RunTable = null;
				}
			}
		}

		public IImage InputImage
		{
			get
			{
				return m_Image;
			}
			set
			{
				if (value != null)
				{
					DMDimensionDescription newXDim = value.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eXDim);
					DMDimensionDescription newYDim = value.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eYDim);

					// The transform is rebuilt only when the X or Y dimension description changes;
					// an image with equal dimensions keeps the cached table.
					if ( m_Image == null
						|| !newXDim.Equals(m_Image.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eXDim))
						|| !newYDim.Equals(m_Image.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eYDim)) )
					{
						// set up real world to image transformation
						m_RealWorldToImageTransformation.DrawingArea = new RectangleF(0.0f, 0.0f, (float)newXDim.NumberOfElements, (float)newYDim.NumberOfElements);
						m_RealWorldToImageTransformation.YStart = EnumYOrigin.Top;
						// Stretches the world extent by N/(N-1) so the first and last voxel
						// centres land on the drawing-area edges; for 512 elements the factor is
						// 512/511, about 1.00196. A dimension with one element divides by zero
						// here.
						float fXVoxelScaling = (float)newXDim.NumberOfElements / (float)(newXDim.NumberOfElements-1);
						float fYVoxelScaling = (float)newYDim.NumberOfElements / (float)(newYDim.NumberOfElements-1);
						// X origin is negated while Y is not, and Y starts at the top, so world Y
						// and screen Y run in opposite senses.
						m_RealWorldToImageTransformation.WorldCoordinates = new RectangleF( (float)(-newXDim.Origin - (newXDim.Length / 2)), (float)(newYDim.Origin - (newYDim.Length / 2)), (float)newXDim.Length * fXVoxelScaling, (float)newYDim.Length * fYVoxelScaling);

						// reset the run table to force update next time it's accessed
						m_RunTable = null;
					}
				}
				else
				{
						// reset the run table to force update next time it's accessed
						m_RunTable = null;
				}
				
				m_Image = value;
			}
		}

		public ROI ROI
		{
			get
			{
				return m_ROI;
			}
			set
			{
				m_ROI = value;

				// reset the run table to force update next time it's accessed
				m_RunTable = null;
			}
		}

		public PixelRun[] RunTable
		{
			get
			{
				// The table is built lazily and cached; each setter that changes its inputs sets
				// it back to null.
				if (m_RunTable == null)
				{
					UpdateRunTable();
				}
				return m_RunTable;
			}
		}

		private RectangleF IntersectRectangles(RectangleF rect1, RectangleF rect2)
		{
			RectangleF intersection = RectangleF.Intersect(rect1, rect2);
			
			// protect against rollover-protected rectangles (zero height OR width)
			//  so that scanline algorithms have both a height AND a width to scan
			if (intersection.Height == 0.0f && intersection.Width != 0.0f)
			{
				intersection.Height = 0.1f;
			}
			if (intersection.Width == 0.0f && intersection.Height != 0.0f)
			{
				intersection.Width = 0.1f;
			}
			
			return intersection;
		}

		private bool IntersectSegmentWithHorizontalScanline(float scanline, PointF vertex_A, PointF vertex_B, out float intersectionX)
		{
			// INITIALIZE RETURN VALUE
			intersectionX = 0.0f;

			// INNER VARIABLES
			float segmentWidth = vertex_B.X - vertex_A.X;
			float segmentHeight = vertex_B.Y - vertex_A.Y;

			//  (CHECK iF THE SEGMENT IS NOT HORIZONTAL)
			if (segmentHeight != 0.0f)
			{
				// (2)  CHECK iF THE SCANLINE IS WITHIN THE Y-RANGE OF THE SEGMENT
				if ((scanline >= vertex_A.Y && scanline < vertex_B.Y) || ((scanline >= vertex_B.Y && scanline < vertex_A.Y)))
				{
					// (3)  iNTERPOLATE iNTERSECTION POINT
					float fScanlineRatio = (scanline - vertex_A.Y) / segmentHeight;
                    // Example: A=(0,0), B=(10,4), scanline 2 gives ratio 0.5 and X = 5.
                    intersectionX = vertex_A.X + fScanlineRatio * segmentWidth;

                    // (4)  RETURN SUCCESS
					return true;
				}
				// else return failure
				return false;
			}

			//  IF THE SEGMENT IS HORIZONTAL
			return false;
		}

		private bool IntersectSegmentWithVerticalScanline(float scanline, PointF vertex_A, PointF vertex_B, out float intersectionY)
		{
			// INITIALIZE RETURN VALUE
			intersectionY = 0.0f;

			// INNER VARIABLES
			float segmentWidth = vertex_B.X - vertex_A.X;
			float segmentHeight = vertex_B.Y - vertex_A.Y;

			// (CHECK iF THE SEGMENT IS NOT VERTICAL)
			if (segmentWidth != 0.0f)
			{
				// (2)  CHECK iF THE SCANLINE IS WITHIN THE X-RANGE OF THE SEGMENT
				if ((scanline >= vertex_A.X && scanline < vertex_B.X) ||
					(scanline >= vertex_B.X && scanline < vertex_A.X))

				{
					// (3)  iNTERPOLATE iNTERSECTION POiNT
					float fScanlineRatio = (scanline - vertex_A.X) / segmentWidth;
                    intersectionY = vertex_A.Y + fScanlineRatio * segmentHeight;

                    // (4)  RETURN SUCCESS
					return true;
				}

				// else RETURN FAILURE
				return false;
			}
			//  IF THE SEGMENT IS VERTICAL
			return false;
		}


		private void UpdateRunTable()
		{
			// CLEAR OLD TABLE
			PixelRun[] newTable = new PixelRun[0];
			PixelRun[] prevTable = new PixelRun[0];
			//  INNER VARIABLES
			ArrayList intersections = new ArrayList();
			float imageXMax = 0;
			float imageYMax = 0;
			// Byte increments per step along X and Y; each run's MemOffset is Y*incY + X*incX.
			ulong[] memIncrements = {0, 0};
			if( m_Image != null )
			{
				// Max index, not count: a 512-wide image gives 511.
				imageXMax = (float)(m_Image.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eXDim).NumberOfElements - 1);
				imageYMax = (float)(m_Image.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eYDim).NumberOfElements - 1);
				memIncrements[(int)DMDimensionDescription.eImageDimIndex.eXDim] = m_Image.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eXDim).MemoryIncrement.BytesInc;
				memIncrements[(int)DMDimensionDescription.eImageDimIndex.eYDim] = m_Image.GetImageDescription().GetDimDescription((int)DMDimensionDescription.eImageDimIndex.eYDim).MemoryIncrement.BytesInc;
			}
			// NULL VALIDATION CHECK
			if (m_Image != null && m_ROI != null)
			{
				// SINGLE-ROI USE		
				if (!(m_ROI is CompositeROI))
				{
					SingleROI pROI = (SingleROI)m_ROI;
					PointF[] roiVertices = pROI.TransformedVertices;
					ROIBounds roiBounds = pROI.TransformedBounds;
					RectangleF roiSize = roiBounds.BoundingRect;

					// TRANSFORM ROI INTO IMAGE COORDINATE SYSTEM
					roiVertices = m_RealWorldToImageTransformation.TransWorldToScreen(roiVertices);
					roiSize = m_RealWorldToImageTransformation.TransWorldToScreen(roiSize);

					// CHECK FOR ROI-entirely-outside-of-frame CASE
					RectangleF imageSize = new RectangleF(0.0f, 0.0f, imageXMax, imageYMax);
					RectangleF scanArea = IntersectRectangles(imageSize, roiSize);
					if ( ! scanArea.IsEmpty )
					{
						// (7)  CHECK THE ROI TYPE FOR FILLING
						if ( ! pROI.IsClosed || m_bOutline )
						{
							newTable = CreateRunTableOutline(roiVertices, scanArea, memIncrements[(int)DMDimensionDescription.eImageDimIndex.eXDim], memIncrements[(int)DMDimensionDescription.eImageDimIndex.eYDim], pROI.IsClosed);
						}
						else
						{
							newTable = CreateRunTableAreaFill(roiVertices, scanArea, memIncrements[(int)DMDimensionDescription.eImageDimIndex.eXDim], memIncrements[(int)DMDimensionDescription.eImageDimIndex.eYDim]);
						}
					}
				}
				else
				{
					CompositeROI compositeROI = (CompositeROI)m_ROI;
					SingleROI pROI = null;
					// Each child is pixelized on its own and its runs are appended; runs that
					// overlap between children are kept twice.
					foreach (ROI roi in compositeROI)
					{
						newTable = new PixelRun[0];
						pROI = (SingleROI)roi;
						PointF[] roiVertices = pROI.TransformedVertices;
						RectangleF roiRect = pROI.TransformedBounds.BoundingRect;

						// TRANSFORM ROI INTO IMAGE COORDINATE SYSTEM
						roiVertices = m_RealWorldToImageTransformation.TransWorldToScreen(roiVertices);
						roiRect = m_RealWorldToImageTransformation.TransWorldToScreen(roiRect);
					
						// CHECK FOR ROI-entirely-outside-of-frame CASE
						RectangleF imageRect = new RectangleF(0.0f, 0.0f, imageXMax, imageYMax);
						RectangleF scanArea = IntersectRectangles(imageRect, roiRect);
						if ( ! scanArea.IsEmpty )
						{
							// (7)  CHECK THE ROI TYPE FOR FILLING
							if ( ! pROI.IsClosed || m_bOutline )
							{
								newTable = CreateRunTableOutline(roiVertices, scanArea, memIncrements[(int)DMDimensionDescription.eImageDimIndex.eXDim], memIncrements[(int)DMDimensionDescription.eImageDimIndex.eYDim], pROI.IsClosed);
							}
							else
							{
								newTable = CreateRunTableAreaFill(roiVertices, scanArea, memIncrements[(int)DMDimensionDescription.eImageDimIndex.eXDim], memIncrements[(int)DMDimensionDescription.eImageDimIndex.eYDim]);
							}
						}

						PixelRun[] mergedArray = new PixelRun[prevTable.Length + newTable.Length];
						if (prevTable.Length > 0)
						{
							prevTable.CopyTo(mergedArray, 0);
						}
						newTable.CopyTo(mergedArray, prevTable.Length);
						prevTable = mergedArray;
					}
					newTable = prevTable;
				}
			
			}
			else if (m_Image != null)
			{
				// For 512 by 512 this gives 512 runs of length 512, MemOffset advancing by the Y
				// increment per row.
				newTable = CreateRunTableAreaFillForWholeFrame((uint)imageXMax, (uint)imageYMax, memIncrements[(int)DMDimensionDescription.eImageDimIndex.eXDim], memIncrements[(int)DMDimensionDescription.eImageDimIndex.eYDim]);
			}

			m_RunTable = newTable;
		}

		private PixelRun[] CreateRunTableAreaFillForWholeFrame(uint XMax, uint YMax, ulong memIncX, ulong memIncY)
		{
			ArrayList intersections = new ArrayList();
            ulong memOffset = 0;
			for (int i=0; i <= YMax; i++)
			{
				PixelRun newRun;
				newRun.Start = new Point(0, i);
				newRun.MemOffset = memOffset;
				// RunLength is ushort, so widths over 65535 wrap.
				newRun.RunLength = (ushort)(XMax + 1);
		        intersections.Add(newRun);
                memOffset += memIncY;
			}

            return (PixelRun[])intersections.ToArray(typeof(PixelRun));

		}

		private PixelRun[] CreateRunTableAreaFill(PointF[] vertices, RectangleF scanArea, ulong memIncX, ulong memIncY)
		{
			ArrayList intersections = new ArrayList();
			ArrayList temporaryIntersections = new ArrayList();
			// Fractional part of the scan-area origin, subtracted when rounding so pixel positions
			// are relative to whole pixels.
			PointF subPixelOffset = new PointF(scanArea.Left - (int)scanArea.Left, scanArea.Top - (int)scanArea.Top);

			//  NOTE:  there's one more line than pairs of vertices, too -- don't skip the extra closing line!
			//    remember last_vertex and first_vertex -- not so simple!  (think 4 vertices: 0-->3, 1-->4, 2-->5)
			for (float y = scanArea.Top; y <= scanArea.Bottom; y++)
			{
				for (int i=0; i < (vertices.Length - 1); i++)
				{
					float fIntersection = 0.0f;
					if (this.IntersectSegmentWithHorizontalScanline(y, vertices[i], vertices[i+1], out fIntersection))
					{
						// Crossings are clamped to the scan area so runs never start or end
						// outside the image.
						fIntersection = Math.Min(scanArea.Right, Math.Max(scanArea.Left, fIntersection));
						temporaryIntersections.Add(fIntersection);
					}
				}

				// add the closing segment
				float fClosingIntersection = 0.0f;
				// The last-to-first segment closes the polygon; the loop above only covers
				// consecutive pairs.
				if (this.IntersectSegmentWithHorizontalScanline(y, vertices[vertices.Length-1], vertices[0], out fClosingIntersection))
				{
					fClosingIntersection = Math.Min(scanArea.Right, Math.Max(scanArea.Left, fClosingIntersection));
					temporaryIntersections.Add(fClosingIntersection);
				}

				// NOW we've got, oh, **NUMEROUS** floating-pt intersection points to consider at this scanline -- fill in those regions!
				//  there are 3 cases: 1, 2, or "more than two" which really means "any even number -- and we need pairs"
				PixelRun newRun;
				// A lone crossing becomes a single pixel so the row is not left empty; negative
				// positions are dropped.
				if (temporaryIntersections.Count == 1)
				{  //  case 1, "a single intersection" should be operator error, but let's make the graph look more ok anyway...
					if ((float)temporaryIntersections[0] >= 0.0f)
					{
						newRun.Start = new Point( (int)((float)temporaryIntersections[0] + 0.5f - subPixelOffset.X), (int)(y + 0.5f - subPixelOffset.Y) );								
						newRun.MemOffset = memIncY * (ulong)newRun.Start.Y + memIncX * (ulong)newRun.Start.X;
						newRun.RunLength = 1;
						intersections.Add(newRun);
					}
				}
				else
				{  //  case 2, "split into pairs of runs and count range of absolute value coverage (replacing -/+ jump with 0)
					// Sorting lets consecutive pairs (0,1), (2,3)... bound the inside spans under
					// the even-odd rule; an odd trailing crossing is ignored.
					temporaryIntersections.Sort();
		
					for (int j=0; j < (temporaryIntersections.Count - 1); j += 2)
					{
						newRun.Start = new Point( (int)((float)temporaryIntersections[j] + 0.5f - subPixelOffset.X), (int)(y + 0.5f - subPixelOffset.Y) );
						newRun.MemOffset = memIncY * (ulong)newRun.Start.Y + memIncX * (ulong)newRun.Start.X;
						// Adding 0.5 rounds the span length; example: 3.2 to 7.9 gives 5.
						// Zero-length runs are skipped.
						newRun.RunLength = (ushort)((float)temporaryIntersections[j+1] - (float)temporaryIntersections[j] + 0.5f);
						if (newRun.RunLength > 0)
						{
							intersections.Add(newRun);
						}
					}
				}
				// clear this pool of intersections before continuing on to the next scanline
				temporaryIntersections.Clear();
			}

            
            return (PixelRun[])intersections.ToArray(typeof(PixelRun));
		}

		private PixelRun[] CreateRunTableOutline(PointF[] vertices, RectangleF scanArea, ulong memIncX, ulong memIncY, bool bIsClosed)
		{
			ArrayList runs = new ArrayList();
			PointF subPixelOffset = new PointF(scanArea.Left - (int)scanArea.Left, scanArea.Top - (int)scanArea.Top);
			
			for (int i=0; i < (vertices.Length - 1); i++)
			{
				ArrayList segmentRuns = ScanSegment(vertices[i], vertices[i+1], scanArea, subPixelOffset, memIncX, memIncY);
				foreach (PixelRun run in segmentRuns)
				{
					// Segments that share a vertex can produce the same pixel; Contains keeps each
					// run once, at a cost linear in the list size per check.
					if (!runs.Contains(run))
					{
						runs.Add(run);
					}
				}
			}

			// Closing Segment
			if (bIsClosed)
			{
				ArrayList closingRuns = ScanSegment(vertices[vertices.Length-1], vertices[0], scanArea, subPixelOffset, memIncX, memIncY);
				foreach (PixelRun run in closingRuns)
				{
					if (!runs.Contains(run))
					{
						runs.Add(run);
					}
				}
			}

            
            return (PixelRun[])runs.ToArray(typeof(PixelRun));
		}

		private ArrayList ScanSegment(PointF vertex_A, PointF vertex_B, RectangleF scanArea, PointF subPixelOffset, ulong memIncX, ulong memIncY)
		{
			ArrayList segmentRuns = new ArrayList();

            RectangleF segmentBounds = RectangleF.FromLTRB(Math.Min(vertex_A.X, vertex_B.X), Math.Min(vertex_A.Y, vertex_B.Y), Math.Max(vertex_A.X, vertex_B.X), Math.Max(vertex_A.Y, vertex_B.Y));

			RectangleF intersectedScanArea = IntersectRectangles(scanArea, segmentBounds);
			if ( ! intersectedScanArea.IsEmpty )
			{
				//  NORMALIZE ORDER OF SEGMENT ENDPOINTS
				PointF top_vertex, bottom_vertex;
				top_vertex = vertex_A;
				bottom_vertex = vertex_B;

				//  PROCESS EACH ARC SEGMENT "FORWARD" (vertical-oriented -> horizontal-scan intersections)
				if (intersectedScanArea.Height > intersectedScanArea.Width)
				{
					// NORMALIZE DIRECTION SO THAT IT'S "PROCESS TOP"
					if (top_vertex.Y > bottom_vertex.Y)
					{
						// only flip if top-of-screen comparison fails (the comparison is less obvious in modifiable "downward-growing-Y" screen space than the cartesian "upward-growing-Y" arc vertex space)
						top_vertex = vertex_B;
						bottom_vertex = vertex_A;
					}

					//  GENERATE PIXEL RUNLENGTH
					float intersectionX = 0.0f;
					for (float scanline = intersectedScanArea.Top; scanline <= intersectedScanArea.Bottom; scanline++)
					{
						if (this.IntersectSegmentWithHorizontalScanline(scanline, top_vertex, bottom_vertex, out intersectionX) && ( intersectedScanArea.Left <= intersectionX && intersectionX <= intersectedScanArea.Right ))
						{
							PixelRun newRun;
							// Each outline pixel is its own run of length 1.
							newRun.Start = new Point((int)(intersectionX + 0.5f - subPixelOffset.X), (int)(scanline + 0.5f - subPixelOffset.Y));								
							newRun.MemOffset = memIncY * (ulong)newRun.Start.Y + memIncX * (ulong)newRun.Start.X;
							newRun.RunLength = 1;
							segmentRuns.Add(newRun);
						}
					}
				}
					// PROCESS EACH ARC SEGMENT "ACROSS" (horizontal-oriented -> vertical-scan intersections)
				else
				{
					// NORMALIZE DIRECTION SO THAT IT'S "PROCESS LEFT"
					if (top_vertex.X > bottom_vertex.X)
					{
						// only flip if left-of-screen comparison fails
						top_vertex = vertex_B;
						bottom_vertex = vertex_A;
					}

					//  GENERATE PIXEL RUNLENGTH
					float intersectionY = 0.0f;
					for (float scanline = intersectedScanArea.Left; scanline <= intersectedScanArea.Right; scanline++)
					{
						if (this.IntersectSegmentWithVerticalScanline(scanline, top_vertex, bottom_vertex, out intersectionY) && ( intersectedScanArea.Top <= intersectionY && intersectionY <= intersectedScanArea.Bottom ))
						{
							PixelRun newRun;
							newRun.Start = new Point((int)(scanline + 0.5f - subPixelOffset.X), (int)(intersectionY + 0.5f - subPixelOffset.Y));								
							newRun.MemOffset = memIncY * (ulong)newRun.Start.Y + memIncX * (ulong)newRun.Start.X;
							newRun.RunLength = 1;
							segmentRuns.Add(newRun);
						}
					}
				}
			}

			return segmentRuns;
		}
	}
}
