using System.Drawing;

namespace ALRATO.IA.BitmapCollection
{
    /// <summary>
    /// One entry of an image stack: a bitmap and its meta information.
    /// </summary>
    public class FSBitmap : IBitmap
    {
        private ImageMetaInfo imi;
        private Bitmap bmp;

        public FSBitmap(ImageMetaInfo imi, Bitmap bmp)
        {
            this.imi = imi;
            this.bmp = bmp;
        }

        /// <summary>
        /// Returns the bitmap of this entry; the index is not used.
        /// </summary>
        public Bitmap GetBmp(int ItemIndex)
        {
            return bmp;
        }

        /// <summary>
        /// Returns the meta information of this entry; the index is not used.
        /// </summary>
        public ImageMetaInfo GetImi(int ItemIndex)
        {
            return imi;
        }
    }
}
