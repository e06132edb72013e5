/*
 * Builds a two-dimensional emission-by-excitation map from a collection of three-dimensional
 * spectral scans. Each qualifying image adds one emission column, taken from its XML filter
 * settings, and each of its frames adds one excitation sample holding that frame's mean value.
 * NewContourImage sizes the output image and allocates the shared grids. GetContourImage then
 * fills the coarse raw grid and the point list, and Interpolate spreads them onto the dense
 * one-cell-per-nanometre grid that is copied into the image. The raw grid is stored as an
 * attachment, so InterpolateFromAttachment can rebuild the same state later and rerun Interpolate
 * with another m_Interpolation mode.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using TaldeVel;
using CommonDataStructures;
using CommonDataStructures.Attachments;
using CommonDataStructures.LUTs;
using Triangulator;
using Triangulator.Geometry;
using CommonDataStructures.ROIs;
using Quantification;

namespace ImageConversion
{
    /// <summary>
    /// Creates a contour plot image out of a stack of spectral images
    /// </summary>
    public class ContourPlotFilter
    {
        #region delegate (needed for progress bar)

        public delegate void ProgressEventHandler(object sender, ProgressEventArgs pe);  
        public event ProgressEventHandler ProgressEvent;
        #endregion

        /// <summary>
        /// Marks raw grid cells that received no sample; every interpolation mode reads them as
        /// zero.
        /// </summary>
        public const uint NoDataValue = 0xffffffff;
        /// <summary>
        /// Dense grid indexed [emission, excitation], with one cell per whole nanometre counted
        /// from the smallest emission and excitation wavelengths.
        /// </summary>
        uint [,] m_contourArray;
        /// <summary>
        /// Coarse grid indexed [emission scan, excitation step], holding the measured values or
        /// NoDataValue.
        /// </summary>
        uint [,] m_rawArray;
        double m_EmissionStepSize;
        double m_ExcitationStepSize;
        /// <summary>
        /// Sum of frame counts over all qualifying images, used as the denominator of the progress
        /// fraction.
        /// </summary>
        double m_totalFrames;
        /// <summary>
        /// Points in dense-grid coordinates and their values, kept as parallel lists; triangles
        /// from the triangulator refer to points by their index in m_PointList.
        /// </summary>
        List<Triangle> m_triangleList; 
        List<Point> m_PointList;
        List<double> m_PointListValues;
        public enum EInterpolation { bilinear, nearest, betweenPoints };
        public ROI m_ROI;

        public ContourPlotFilter()
        {

        }
        /// <summary>
        /// The main interface function used to calculate a contour plot out of a DMCollection
        /// </summary>
        /// <param name="collection">input stack of images</param>
        /// <returns>returns a new image that is a contour plot. The pixel values represent the qunatities of the source image</returns>
        public IImage GetContourImage(DMCollection collection)
        {
            // Must run first: it sets the step sizes and m_totalFrames, and it allocates both
            // grids that the loop below writes into.
            IImage contourImage = NewContourImage(collection);

            // get all metric dimensions of the contour plot image
            double yMin = contourImage.GetImageDescription().GetDimDescription(1).Origin*1e9;
            // The y range is excitation and the x range is emission, both in nm, read back from
            // the dimensions NewContourImage just created.
            double yMax = yMin + contourImage.GetImageDescription().GetDimDescription(1).Length*1e9;
            double xMin = contourImage.GetImageDescription().GetDimDescription(0).Origin*1e9;
            double xMax = xMin + contourImage.GetImageDescription().GetDimDescription(0).Length*1e9;

            m_PointList = new List<Point>();
            m_PointListValues = new List<double>();
            m_triangleList = new List<Triangle>();

            uint maxValue=0;


            double framesdone = 0;

            // go through all images in input stack
            foreach (DMObject obj in collection.GetChildren())
            {
                
                // Uses the same test as NewContourImage, so the frames counted here match
                // m_totalFrames.
                if (obj is DMImage && IsLambda((obj as DMImage)))
                {
                    DMImage img = obj as DMImage;
                    // get number of frames
                    DMDimensionDescription dimDesc = img.GetImageDescription().GetDimDescription(2);
                    
                    // the emission wavelength of this image
                    int emissionWl = GetEmissionWavelength(img);

                   // go through all frames
                    for (ulong frameCounter = 0; frameCounter < dimDesc.NumberOfElements; frameCounter++)
                    {
                        // The fraction is reported before the frame is processed, so it runs from
                        // 0 up to (total-1)/total.
                        ProgressEventArgs e = new ProgressEventArgs(framesdone / m_totalFrames);
                        if (ProgressEvent != null)
                            ProgressEvent(this, e);
                        framesdone++;
                        ImageProcessing.FrameFilter fframe = new ImageProcessing.FrameFilter();
                        fframe.InputImage = img;
                        IImage frame = fframe.GetFrame((long)frameCounter);

                        ROIEvaluator ev=new ROIEvaluator();
                        ev.InputImage=frame;
                        double imageData=0;
                        
                        // With ROIs present, the pixels of all ROIs are pooled, so larger ROIs
                        // weigh more. For example, sums 100 over 10 pixels and 60 over 30 pixels
                        // give 160/40 = 4, not the mean of means, 6.
                        if (ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ContourPlot).Count != 0)
                        {
                            double roiSum = 0;
                            double roiNumPixels = 0;
                            for (int roiCounter = 0; roiCounter < ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ContourPlot).Count; roiCounter++)
                            {
                                ROI roi = ROIRepository.Instance.GetROISet(ROIRepository.ROISetID_ContourPlot)[roiCounter] as ROI;
                             
                                ev.ROI = roi;
                                ROIStatistics currentRoiStatistics = ev.GetStatistics();
                                roiSum += currentRoiStatistics.PixelSum;
                                roiNumPixels += currentRoiStatistics.PixelCount;

                            }
                            imageData = roiSum / roiNumPixels;
                        }
                        else
                        {
                            // With no ROIs defined, the whole frame's mean is used.
                            imageData = ev.GetStatistics().MeanValue;
                        }
                        
                        // calculate excitation wavl....
                        double stepSize;
                        // Nanometres between consecutive frames. A single frame gets step 0, so
                        // its excitation equals the origin.
                        if (dimDesc.NumberOfElements > 1)
                        {
                            stepSize = dimDesc.Length*1e9 / (dimDesc.NumberOfElements - 1);
                        }
                        else
                        {
                            stepSize = 0;
                        }
                        // Example: origin 400 nm, length 100 nm and 11 frames give a step of 10,
                        // so frame 3 sits at 430 nm.
                        double excWl = dimDesc.Origin*1e9 + stepSize * frameCounter;
                        
                        // translate to index into contourArray
                        int iExWl=(int)(((excWl - yMin) / (yMax - yMin)) * (contourImage.GetImageDescription().GetDimDescription(1).NumberOfElements - 1));
                        // The dense axis has (max-min+1) cells, so fraction times (N-1) equals the
                        // wavelength minus the minimum, truncated. For example, emission 520 with
                        // xMin 500, xMax 600 and N 101 gives index 20.
                        int iEmWl = (int)(((emissionWl - xMin) / (xMax - xMin)) * (contourImage.GetImageDescription().GetDimDescription(0).NumberOfElements - 1));

                        // set the value of the contour image to the average of the frame
                        m_contourArray[iEmWl,iExWl]=(uint)imageData & (((uint)1 << ((int)contourImage.GetImageDescription().GetChannelDescription(0).Resolution)) - 1);
                        // The line above masks the value to the channel bit depth, so at 8 bits
                        // 300 wraps to 44. Here the raw cell is found by dividing the dense index
                        // by the step and rounding; with emission step 10, index 20 maps to raw
                        // row 2.
                        m_rawArray[(int)((iEmWl) / m_EmissionStepSize + 0.5), (int)((iExWl) / m_ExcitationStepSize + 0.5)] = m_contourArray[iEmWl, iExWl];

                        // Points use dense-grid coordinates so the triangle interpolation can
                        // write straight into m_contourArray.
                        m_PointList.Add(new Point(iEmWl, iExWl));
                        m_PointListValues.Add(m_contourArray[iEmWl, iExWl]);
                        // Tracks the largest stored sample so the LUT can be stretched to it
                        // below.
                        if (m_contourArray[iEmWl, iExWl] > maxValue)
                            maxValue = m_contourArray[iEmWl, iExWl];
                    }
                }
            }

            // set lut correctly, because one scaling factor for all frames was used

            LUTSetting[] theLutSettings;
            // Sets the first LUT setting's range end to the largest sample as a fraction of full
            // scale. For example, a maximum of 128 at 8 bits gives 128/255 ≈ 0.502.
            theLutSettings=LUTRepository.Instance.GetLUTSettings((contourImage as DMImage).GetElementID()); 

            int theResolution=(int)((contourImage as DMImage).GetImageDescription().GetChannelDescription(0).Resolution);
            double range = (1 << theResolution) - 1d;

            theLutSettings[0].RangeEnd = (double)maxValue / range;

            // Interpolation rebuilds the dense grid from the raw grid. The attachment then records
            // only the raw grid.
            Interpolate(contourImage);
            AddAttachment(contourImage as DMImage);

            return contourImage;
        }


        public void Interpolate(IImage Outimage)
        {
            // clear image
            Array.Clear(m_contourArray, 0, m_contourArray.GetLength(0)*m_contourArray.GetLength(1));
            // The dense grid was zeroed first, so betweenPoints, which writes only cells inside
            // triangles, leaves the remaining cells at zero.
            switch (m_Interpolation)
            {
                case EInterpolation.bilinear:
                  
                        BilinearInterpolation();
                    break;
                case EInterpolation.nearest:
                        NearestNeighbor();
                    break;
                case EInterpolation.betweenPoints:
                    TriangleInterpolation2();
                    break;

            }
            // The image must already match the dense grid's size, because every cell is written by
            // its indices.
            CopyArrayToImage(Outimage as DMImage);

        }

        /// <summary>
        /// Defaults to bilinear, the enum's first value, until a caller sets it.
        /// </summary>
        public EInterpolation m_Interpolation;

        /// <summary>
        /// Rebuilds the grids from the stored attachment and returns without change if the image
        /// has none. Points here use the stored wavelengths relative to the first stored one.
        /// </summary>
        public void InterpolateFromAttachment(DMImage img)
        {
            ContourPlotAttachment att = new ContourPlotAttachment();
            // An image without an attachment leaves all state untouched and is not redrawn.
            bool success = img.GetAttachment(att);
            if (success == false)
                return;

            DMImageDescription desc = img.GetImageDescription();

            // The dense grid takes its size from the image's own dimensions, not from the stored
            // axes.
            m_contourArray = new uint[desc.GetDimDescription(0).NumberOfElements, desc.GetDimDescription(1).NumberOfElements];
            
            // clear image
            Array.Clear(m_contourArray, 0, m_contourArray.GetLength(0) * m_contourArray.GetLength(1));

            // The raw grid takes one row per stored emission value and one column per stored
            // excitation value.
            m_rawArray = new uint[att.m_Emission.Length, att.m_Excitation.Length];

            m_PointList = new List<Point>();
            m_PointListValues = new List<double>();
            m_triangleList = new List<Triangle>();

            
                for (int i = 0; i < m_rawArray.Length; i++)
                {


                    // Values are stored emission-fastest. With 3 emission entries, i = 4 maps to
                    // raw cell [1, 1].
                    m_rawArray[i % m_rawArray.GetLength(0), i / m_rawArray.GetLength(0)] = att.m_Values[i];
                    // Only cells that hold data become triangulation points.
                    if (att.m_Values[i] != NoDataValue)
                    {
                        int em = (int)att.m_Emission[i % m_rawArray.GetLength(0)] - (int)att.m_Emission[0];
                        int ex = (int)att.m_Excitation[i / m_rawArray.GetLength(0)] - (int)att.m_Excitation[0];

                        m_PointList.Add(new Point(em, ex));

                        m_PointListValues.Add(att.m_Values[i]);
                    }
                }
            // Both operands are unsigned integers, so the step is an integer division. For
            // example, an emission axis from 500 to 600 with 4 entries gives 100/3 = 33.
            m_EmissionStepSize = (att.m_Emission[att.m_Emission.Length - 1] - att.m_Emission[0]) / (ulong)(att.m_Emission.Length - 1);
            m_ExcitationStepSize = (att.m_Excitation[att.m_Excitation.Length - 1] - att.m_Excitation[0]) / (ulong)(att.m_Excitation.Length - 1);
         

           
            // Interpolate clears the dense grid again and writes the result back into the same
            // image.
            Interpolate(img);

        }



        void AddAttachment(DMImage img)
        {
            DMImageDescription desc = img.GetImageDescription();

            ContourPlotAttachment att = new ContourPlotAttachment();

            // Each axis gets one entry per raw row or column, and the values are flattened into
            // one array.
            att.m_Emission = new uint[m_rawArray.GetLength(0)];
            att.m_Excitation = new uint[m_rawArray.GetLength(1)];

            att.m_Values = new uint[m_rawArray.GetLength(0) * m_rawArray.GetLength(1)];

            // Each wavelength is the image origin in nm plus the step times the index, truncated
            // to a whole number.
            for (int i = 0; i < att.m_Emission.Length; i++)
                att.m_Emission[i] = (uint)(desc.GetDimDescription(0).Origin * 1e9 + m_EmissionStepSize  * i);

            for (int i = 0; i < att.m_Excitation.Length; i++)
                att.m_Excitation[i] = (uint)(desc.GetDimDescription(1).Origin * 1e9 + m_ExcitationStepSize * i);

            // Flattened emission-fastest, the same order InterpolateFromAttachment reads back.
            for (int i = 0; i < att.m_Values.Length; i++)
                att.m_Values[i] = m_rawArray[i % m_rawArray.GetLength(0), i / m_rawArray.GetLength(0)];


            img.SetAttachment(att,true);

        }


        void NearestNeighbor()
        {
           
            for (int iEx = 0; iEx < m_contourArray.GetLength(1); iEx++)
            {
                for (int iEm = 0; iEm < m_contourArray.GetLength(0); iEm++)
                {

                    // Each dense cell takes the nearest raw cell by dividing by the step and
                    // rounding. With step 10, index 14 gives 1.4+0.5, so row 1, and index 15 gives
                    // row 2.
                    m_contourArray[iEm, iEx] = m_rawArray[(int)((iEm) / m_EmissionStepSize + 0.5), (int)((iEx) / m_ExcitationStepSize + 0.5)];
                    
                    // Cells without data are shown as zero.
                    if (m_contourArray[iEm, iEx] == NoDataValue)
                        m_contourArray[iEm, iEx] = 0;
                }
            }
        }

        // bilinear interpolation
        void BilinearInterpolation()
        {
           
            // cycle through all pixel 
            for (int iEx = 0; iEx < m_contourArray.GetLength(1); iEx++)
            {

                // Fractional raw-grid position of this excitation column; the integer part picks
                // the cell and the remainder is the weight.
                double imageIndexEx = (iEx) / m_ExcitationStepSize;

               
                for (int iEm = 0; iEm < m_contourArray.GetLength(0); iEm++)
                {
                    double imageIndexEm = (iEm) / m_EmissionStepSize;
                    
                    double dx = imageIndexEm-Math.Floor(imageIndexEm);
                    double dy = imageIndexEx-Math.Floor(imageIndexEx);

                    // the four surrounding pixel
                    double v00 =    m_rawArray[(int)imageIndexEm, (int)imageIndexEx];
                    // Neighbours are clamped to the last row or column, so cells on the far edge
                    // reuse their own value.
                    double v10 =    m_rawArray[Math.Min((int)imageIndexEm + 1, m_rawArray.GetLength(0) - 1),  (int)imageIndexEx];
                    double v01 =    m_rawArray[(int)imageIndexEm, Math.Min((int)imageIndexEx + 1, m_rawArray.GetLength(1) - 1)];
                    double v11 =    m_rawArray[Math.Min((int)imageIndexEm + 1, m_rawArray.GetLength(0) - 1),  Math.Min((int)imageIndexEx + 1, m_rawArray.GetLength(1) - 1)];

                    // pixel without data count as zero
                    v00 = (v00 == NoDataValue) ? 0 : v00;
                    v10 = (v10 == NoDataValue) ? 0 : v10;
                    v01 = (v01 == NoDataValue) ? 0 : v01;
                    v11 = (v11 == NoDataValue) ? 0 : v11;

                    // Bilinear form a + b·dx + c·dy + d·dx·dy. For example, v00 10, v10 20, v01
                    // 30, v11 40 at dx = dy = 0.5 give 10+5+10+0 = 25.
                    double a = v00;
                    double b = v10 - v00;
                    double c = v01 - v00;
                    double d = v00 - v10-v01 + v11;

                    double value = a + b * dx + c * dy + d * dx * dy;

                   // The cast truncates the result toward zero.
                   m_contourArray[iEm,iEx] = (uint)value;

                }
            }
        }


        void TriangleInterpolation2()
        {

            // Triangulates the stored sample points. Each triangle's p1, p2 and p3 are indices
            // into m_PointList and m_PointListValues.
            m_triangleList = Triangulator.Delauney.Triangulate(m_PointList);

            foreach (Triangle t in m_triangleList)
            {

                // Only the triangle's rounded bounding box is scanned; TestTriangle rejects the
                // cells that lie outside it.
                int minX = (int)(Math.Min(Math.Min(m_PointList[t.p1].X, m_PointList[t.p2].X), m_PointList[t.p3].X) + 0.5);
                int maxX = (int)(Math.Max(Math.Max(m_PointList[t.p1].X, m_PointList[t.p2].X), m_PointList[t.p3].X) + 0.5);
                int minY = (int)(Math.Min(Math.Min(m_PointList[t.p1].Y, m_PointList[t.p2].Y), m_PointList[t.p3].Y) + 0.5);
                int maxY = (int)(Math.Max(Math.Max(m_PointList[t.p1].Y, m_PointList[t.p2].Y), m_PointList[t.p3].Y) + 0.5);

                for (int y = minY; y <= maxY; y++)
                {
                    for (int x = minX; x <= maxX; x++)
                    {

                        double val = TestTriangle(new Point(x, y), t);
                        // A negative result means the cell lies outside the triangle. Cells on an
                        // edge shared by two triangles keep the value written last.
                        if (val >= 0)
                            m_contourArray[x, y] = (uint)(val + 0.5);




                    }
                }
            }

        }

        /// <summary>
        /// Tests if a point lies in a triangle, and interpolates the point
        /// based on the given triangle
        /// </summary>
        /// <param name="point"></param>
        /// <param name="t"></param>
        /// <returns>
        /// if the point is not contained in the triangle,
        /// -1 is returned
        /// </returns>
        double TestTriangle(Point point, Triangle t)
        {
            // Computes barycentric weights from the edge vectors p1→p3 and p1→p2 and the vector
            // p1→point, using dot products.
            double[] v0 = new double[2]{m_PointList[t.p3].X - m_PointList[t.p1].X,m_PointList[t.p3].Y - m_PointList[t.p1].Y};
            double[] v1 = new double[2] { m_PointList[t.p2].X - m_PointList[t.p1].X, m_PointList[t.p2].Y - m_PointList[t.p1].Y };
            double[] v2 = new double[2] { point.X - m_PointList[t.p1].X, point.Y - m_PointList[t.p1].Y };

            double dot00 = DotProduct(v0, v0);
            double dot01 = DotProduct(v0, v1);
            double dot02 = DotProduct(v0, v2);
            double dot11 = DotProduct(v1, v1);
            double dot12 = DotProduct(v1, v2);

            // The float literal is promoted to double, so the division runs in double precision.
            double invDenom = 1f / (dot00 * dot11 - dot01 * dot01);
            double u = (dot11 * dot02 - dot01 * dot12) * invDenom;
            double v = (dot00 * dot12 - dot01 * dot02) * invDenom;

            double returnValue=-1;
            // u is the weight of p3, v the weight of p2, and 1-u-v the weight of p1. Example: p1
            // (0,0) value 10, p2 (10,0) value 20 and p3 (0,10) value 30 with point (2,3) give u =
            // 0.3 and v = 0.2, so 9+4+5 = 18.
            if (u >= 0 && v >= 0 && (u + v <= 1))
            {

                returnValue = m_PointListValues[t.p3] * u + m_PointListValues[t.p2] * v + m_PointListValues[t.p1] * (1 - v - u);

            }


            return returnValue;
        }
        private double DotProduct(double[] a, double[] b)
        {
            return a[0] * b[0] + a[1] * b[1];
        }

        /// <summary>
        /// Copies the calculated contour plot array into the output image
        /// </summary>
        /// <param name="img"></param>
        void CopyArrayToImage(DMImage img)
        {
            // The dense grid's first index is written as the image x coordinate (emission) and the
            // second as y (excitation).
            ImageReader imgReader = new ImageReader(img, true);

            for (int i = 0; i < m_contourArray.GetLength(1); i++)
                for (int j = 0; j < m_contourArray.GetLength(0); j++)
                    imgReader.SetPixel(j, i, m_contourArray[j, i]);

            // The reader is disposed only after all pixels have been written.
            imgReader.Dispose();
        }


        IImage NewContourImage(DMCollection collection)
        {
            // first calculate the size of the 2D space
            // will be ymin,ymax,xmin,xmax
            int []contourDimExtent=new int[4];
            // Slots hold emission min, excitation min, emission max and excitation max, in that
            // order. They start at the opposite extremes so the first image always replaces them.
            contourDimExtent[0]=int.MaxValue;
            contourDimExtent[1]=int.MaxValue;
            contourDimExtent[2]=int.MinValue;
            contourDimExtent[3]=int.MinValue;

            // Falls back to 8 bits when no image qualifies; otherwise the last qualifying image's
            // resolution is used.
            uint resolution=8;

            m_totalFrames = 0;

            int count = 0;
            foreach (DMObject obj in collection.GetChildren())
            {
                if (obj is DMImage && IsLambda(obj as DMImage))
                {
                    count++;
                    
                    DMImage lambdaImage = obj as DMImage;
                    DMImageDescription desc = lambdaImage.GetImageDescription();
                    resolution = desc.GetChannelDescription(0).Resolution;

                    // calculate min and maximum wavlengths
                    
                    // this is exitation wl
                    if (desc.GetDimDescription(2).Origin * 1e9 < contourDimExtent[1])
                        contourDimExtent[1] = (int)(desc.GetDimDescription(2).Origin * 1e9);
                    // Excitation upper bound is origin plus length, in nm.
                    if (desc.GetDimDescription(2).Origin * 1e9 + desc.GetDimDescription(2).Length * 1e9 > contourDimExtent[3])
                        contourDimExtent[3] = (int)(desc.GetDimDescription(2).Origin * 1e9 + desc.GetDimDescription(2).Length * 1e9);


                    int wl=GetEmissionWavelength(lambdaImage);

                    // The excitation step comes from images with more than one frame, and the last
                    // such image wins.
                    if (desc.GetDimDescription(2).NumberOfElements > 1)
                    {
                        DMDimensionDescription dim = desc.GetDimDescription(2);

                        m_ExcitationStepSize = dim.Length * 1e9 / (dim.NumberOfElements - 1);

                        
                    }

                    // this is emission wl
                    if (wl < contourDimExtent[0])
                        contourDimExtent[0] = wl;
                    // Each image contributes a single emission wavelength, so the emission extent
                    // spans the images.
                    if (wl > contourDimExtent[2])
                        contourDimExtent[2] = wl;

                    m_totalFrames += (lambdaImage as DMImage).GetImageDescription().GetDimDescription(2).NumberOfElements;
                }
            }

            // With no multi-frame image, the excitation range is split evenly over the images
            // instead.
            if (m_ExcitationStepSize == 0)
                m_ExcitationStepSize = (double)(contourDimExtent[3] - contourDimExtent[1]) / (count - 1);

            // Rounded to whole nm, so 9.6 becomes 10.
            m_ExcitationStepSize = Math.Round(m_ExcitationStepSize, 0);

            // At least two images are needed, because the emission step below divides by count-1.
            if (count <= 1)
                throw new Exception("At least two scans at different emission wavelength needed.");

            // Assumes evenly spaced scans. For example, emission 500 to 600 over 5 images gives a
            // step of 25.
            m_EmissionStepSize = (double)(contourDimExtent[2] - contourDimExtent[0]) / (double)(count - 1);

            // Excitation columns are range/step+1, so 400 to 500 nm at step 10 gives 11.
            m_rawArray = new uint[count, (int)Math.Round((contourDimExtent[3] - contourDimExtent[1]) / m_ExcitationStepSize) + 1];

            // calculate the size for the contour plot image
            m_contourArray = new uint[contourDimExtent[2]-contourDimExtent[0]+1, contourDimExtent[3]-contourDimExtent[1]+1];
            
            // clear image
            Array.Clear(m_contourArray, 0, m_contourArray.GetLength(0)*m_contourArray.GetLength(1));


            // Every raw cell starts as NoDataValue; cells that get no frame keep it.
            for (int i = 0; i < m_rawArray.Length; i++)
            {


                m_rawArray[i % m_rawArray.GetLength(0), i / m_rawArray.GetLength(0)] = NoDataValue; 
            }


            #region Create new contour plot image

            // ContourPlotImage
            DMImageDescription imgDesc = new DMImageDescription();


            // first dim is wl 
            // origin in m but input in nm
            DMDimensionDescription dim1 = new DMDimensionDescription();
            DMDimensionDescription dim2 = new DMDimensionDescription();
            #region Dimension description

            // The first dimension is emission along x; wavelengths held in nm are stored in
            // metres.
            dim1.DimID = EDimIdentifier.EDimWavelength;

            dim1.Origin = (contourDimExtent[0]) * 0.000000001;
            dim1.Length = (contourDimExtent[2] - contourDimExtent[0]) * 0.000000001;
            dim1.Unit = "m";
            dim1.NumberOfElements = (uint)m_contourArray.GetLength(0);
            // Elements take one byte at 8-bit resolution and two bytes otherwise.
            if (resolution == 8)
                dim1.MemoryIncrement = new DMMemoryIncrement(1, 0);
            else
                dim1.MemoryIncrement = new DMMemoryIncrement(2, 0);


            // The second dimension is excitation, tagged with the same identifier IsLambda looks
            // for.
            dim2.DimID = EDimIdentifier.EDimSpectralRaman;

            dim2.Origin = (contourDimExtent[1]) * 0.000000001;
            dim2.Length = (contourDimExtent[3] - contourDimExtent[1]) * 0.000000001;
            dim2.Unit = "m";
            dim2.NumberOfElements = (uint)m_contourArray.GetLength(1);
            // Row stride equals the bytes per element times the row length.
            dim2.MemoryIncrement = new DMMemoryIncrement(dim1.MemoryIncrement.BytesInc * dim1.NumberOfElements, 0);
          
            
            imgDesc.AddDimDescription(dim1, true);
            imgDesc.AddDimDescription(dim2, true);
	        #endregion

            // channel
            #region Channel description
            DMChannelDescription chanDesc = new DMChannelDescription();

	        chanDesc.Resolution = resolution;
	        chanDesc.DataType = EDataType.EDataTypeNativeUnsigned;
	        chanDesc.ChannelTag = EChannelTag.EChannelTagNotUsed;
	        chanDesc.Min = 0;
	        // Full scale is 2^resolution-1, for example 255 at 8 bits.
	        chanDesc.Max = Math.Pow(2, resolution) - 1;
	        chanDesc.MemoryOffset.BytesInc = 0;
	        chanDesc.LUTName = "Spectrum";

	        imgDesc.AddChannelDescription(chanDesc, true);


            #endregion


            // The new image's description matches m_contourArray, which CopyArrayToImage relies
            // on.
            IImage img = DMImage.CreateNewImage("Contour Plot", "Contour Plot", imgDesc);

            #endregion
            return img;
        }
        


        bool IsLambda(DMImage img)
        {
            DMImageDescription imgDesc = img.GetImageDescription();

            // Accepts only images with exactly three dimensions whose third dimension is
            // EDimSpectralRaman.
            if (
                    imgDesc.NumberOfDimensions == 3 &&
                    imgDesc.GetDimDescription(2).DimID == EDimIdentifier.EDimSpectralRaman
                )
            {
                    
                        return true;
            }

            return false;
        }
      
        int GetEmissionWavelength(DMImage img)
        {

            // Reads the emission band from the image's stored filter-setting XML.
            XMLImageProperties attProp = new XMLImageProperties(img);

            XmlDocument doc;

            doc = attProp.Document;
            
            
            // A freshly constructed NumberFormatInfo is culture-independent, so the numbers parse
            // with '.' as the decimal separator.
            System.Globalization.NumberFormatInfo nFormat = new System.Globalization.NumberFormatInfo();
            
            double  measUpperEm   = 0.0;
            double  measLowerEm   = 0.0;
            double  emission      = 0.0;

            try
            {

                string detectionPath;
                XmlNode detection;


                // The active detection-unit record's Data attribute gives a suffix.
                // Spectrophotometer wavelength records whose ObjectName ends with that suffix hold
                // the band limits.
                detectionPath = "//FilterSettingRecord[@ClassName='CDetectionUnit' and @Attribute='State' and @Variant='Active']";

                detection = doc.SelectSingleNode(detectionPath);

                string paraNo;

                // only calc if detection wheele is the current element
                if (detection != null)
                {
                    paraNo = detection.Attributes["Data"].InnerText;
                    
                    // get the upper 
                    // the lower                       
                    string detChPath;
                    XmlNodeList detChElements;

                    detChPath = "//FilterSettingRecord[@ClassName='CSpectrophotometerUnit' and @Attribute='Wavelength']";

                    detChElements = doc.SelectNodes(detChPath);

                    foreach (XmlNode n in detChElements)
                    {
                        if (n.Attributes["ObjectName"].InnerText.EndsWith(paraNo))
                        {
                            // Data "0" marks the lower limit and "1" the upper limit; the number
                            // itself is in the Variant attribute.
                            if (n.Attributes["Data"].InnerText == "0")
                                measLowerEm = Convert.ToDouble(n.Attributes["Variant"].InnerText, nFormat);
                            if (n.Attributes["Data"].InnerText == "1")
                                measUpperEm = Convert.ToDouble(n.Attributes["Variant"].InnerText, nFormat);
                     
                        }
                    }
                }

            }

            catch (System.Exception exc)
            {
                // Parse or lookup errors are traced and swallowed, and any limit not yet read
                // stays at 0.
                SoftwarePatterns.DebugTracer tr = new SoftwarePatterns.DebugTracer();
                tr.Write(exc);
                tr.Trace();

            }

            // The result is the band centre; 500 and 540 give 520. If neither limit is found, the
            // result is 0.
            emission = measLowerEm+(measUpperEm-measLowerEm)/2;
            
            // The cast truncates, so 520.5 becomes 520.
            return (int)emission;
        }
    }
}
