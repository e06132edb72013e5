/*
 * Scales an image to a percentage of its width, keeping the width-to-height ratio, using
 * Bitmap.GetThumbnailImage. It also exposes an Exception event for error reports.
 */
using System;
using System.Drawing;

namespace ALRATO.IA.Visualisation
{
    /// <summary>
    /// thumbnail for ...
    /// </summary>
    public class Thumbnail:IVisualisation,IException
    {
        /// <summary>
        /// Default thumbnail width is 50 percent of the source width.
        /// </summary>
        private int sizePercent = 50;
        //default sizePercent = 50%

        public Thumbnail()
        {
        }

        public Thumbnail(int sizePercent)
        {
            this.sizePercent=sizePercent;
        }

        public System.Drawing.Bitmap Get(System.Drawing.Bitmap img)
        {
            float whRatio = (float)img.Width / (float)img.Height;
            // Integer math truncates. 50 percent of 400x200 gives nx = 200, ratio 2 and height
            // 100, while 33 percent of a 100 px width gives 33.
            int nx = (int)((int)sizePercent * (int)img.Width / 100);
            if (whRatio > 1)
            {
                return (Bitmap)img.GetThumbnailImage(nx, (int)((float)nx / whRatio), null, System.IntPtr.Zero);
            }
            else
            {
                return (Bitmap)img.GetThumbnailImage(nx, (int)((float)nx / whRatio), null, System.IntPtr.Zero);
            }            
        }

        public event ExceptionEventHandler Exception;
        public void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance)
        {
            // Raises Exception only when a handler is attached.
            if (Exception != null)
            {
                Exception(this, new ExceptionEventArgs(modulName, ExceptionText, ExceptionNumber, ExceptionImportance));
            }
        }
    }
}
