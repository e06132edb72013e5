/*
 * Computes a feature value for an image object: the x coordinate of the first pixel with value
 * 255. The 8bpp indexed image is scanned row by row from the top, left to right within each row.
 * Compute guards against a missing image or another pixel format. It stores the result in one
 * FeatureObject and returns that object on every call.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Feature
{
    /// <summary>
    /// Summary description for FCPX.
    /// </summary>
    public class FCPX:IFeature
    {
        #region private
        /// <summary>
        /// One instance per FCPX object; every Compute call overwrites and returns this same
        /// object.
        /// </summary>
        private FeatureObject feat = new FeatureObject(FSFEATURE.FCPX);
        #endregion

        private unsafe double GetXFCP(ref Measurement.ImageObject imageObject)
        {
            //image Width,Height
            int width = imageObject.ImgObject.Width;
            int height = imageObject.ImgObject.Height;
            //x position of the first object pixel
            double xfcp = 0.0;
            //
            double min = 0.0;

            //lock bitmap
            BitmapData bmData = imageObject.ImgObject.LockBits(new Rectangle(0, 0, width, height), 
                                                    ImageLockMode.ReadOnly, 
                                                    PixelFormat.Format8bppIndexed);
            //Pointer
            byte* p = (byte*)bmData.Scan0.ToPointer();

            int stride = bmData.Stride;
            int nOffset = stride - width;

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // The first hit ends both loops: break leaves the row, and y = height stops
                    // the outer loop. If rows 0 to 2 have no 255 and row 3 has 255 at x = 2 and x
                    // = 7, the result is 2.
                    if (*p == 255)
                    {
                        min = (double)x;
                        p += width - x;
                        y = height;
                        break;
                    }
                    ++p;
                }
                // Skips the row padding, Stride minus width, so the pointer reaches the next row's
                // first pixel.
                p += nOffset;
            }
            imageObject.ImgObject.UnlockBits(bmData);

            // If no pixel equals 255, min keeps 0.0.
            xfcp = min;
            return xfcp;
        }//for *GetXFCP*
        
        #region IFeature
        public FeatureObject Compute(ref Measurement.ImageObject imageObject)
        {
            if (imageObject.ImgObject == null)
            {
                // A missing image gives the value 0.0.
                feat.FeatureValue=0.0;
                return feat;
            }

            if (imageObject.ImgObject.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                // Any other pixel format also gives 0.0, since the scan reads one byte per pixel.
                feat.FeatureValue=0.0;
                return feat;
            }

            feat.FeatureValue = GetXFCP(ref imageObject);
            return feat;
        }
        #endregion    
    }//end for class
}//end for namespace
