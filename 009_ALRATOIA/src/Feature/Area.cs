/*
 * Counts the pixels equal to 255 in an 8bpp image object. It locks the object's bitmap, walks
 * every row while skipping row padding, and stores the count in a FeatureObject tagged
 * FSFEATURE.Area.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Feature
{
    /// <summary>
    /// Returns the area of an image object: the number of its object pixels (255).
    /// </summary>
    public class Area : IFeature
    {
        #region private
        /// <summary>
        /// Compute writes each result into this field and returns it.
        /// </summary>
        private FeatureObject feat = new FeatureObject(FSFEATURE.Area);
        #endregion

        public Area()
        {
        }

        #region IFeature
        public unsafe FeatureObject Compute(ref Measurement.ImageObject imageObject)
        {
            // A missing bitmap or any other pixel format gives area 0 rather than an error.
            if (imageObject.ImgObject == null || imageObject.ImgObject.PixelFormat != PixelFormat.Format8bppIndexed)
            {
                feat.FeatureValue = 0.0;
                return feat;
            }

            int width = imageObject.ImgObject.Width;
            int height = imageObject.ImgObject.Height;
            int area = 0;
            BitmapData bmData = imageObject.ImgObject.LockBits(new Rectangle(0, 0, width, height),
                                                    ImageLockMode.ReadOnly,
                                                    PixelFormat.Format8bppIndexed);
            byte* p = (byte*)bmData.Scan0.ToPointer();
            int nOffset = bmData.Stride - width;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++, p++)
                {
                    // Only exactly 255 counts: a row of 255, 254, 0, 255 adds 2.
                    if (*p == 255)
                        area++;
                }
                p += nOffset;
            }
            imageObject.ImgObject.UnlockBits(bmData);

            feat.FeatureValue = area;
            return feat;
        }
        #endregion
    }
}
