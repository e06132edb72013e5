/*
 * Wraps FSAVI and FSVideoStream for two jobs: it exports every frame of an AVI as numbered image
 * files, and it writes a new AVI from a sequence of bitmaps. Writing needs OpenAVIFile first, then
 * AddBitmap for each frame, then CloseAVIFile. OpenAVIFile sets the open flag that the other two
 * check. Frames that arrive as 8bpp indexed are converted to 24bpp RGB, and a frame that is still
 * not 24bpp RGB after that is not written. Progress subscribers get one event per extracted frame
 * plus a final completion event.
 */
using System;
using System.IO;
using System.Drawing;
using System.Runtime;
using System.Drawing.Imaging;

using ALRATO.IA;


namespace ALRATO.IA.AVI
{
    /// <summary>
    /// This class is used to extract images from an AVI file and to add them to an AVI file.
    /// </summary>
    public class AVI : IAVI, IProgressEvent
    {
        /// <summary>
        /// Backing delegate for the Progress event; it stays null until someone subscribes, which
        /// OnProgress checks before invoking.
        /// </summary>
        ProgressEventHandler _ProgressEventHandler;
        /// <summary>
        /// Recreated on each OpenAVIFile or AddBitmap call that receives an 8bpp frame, using the
        /// palette setting current at that moment.
        /// </summary>
        IConvert ConvertFrom8to24;
        /// <summary>
        /// Set only by OpenAVIFile, and only when both the manager and the stream were created;
        /// AddBitmap and CloseAVIFile do nothing while it is false.
        /// </summary>
        bool bAviFileOpen = false;
        /// <summary>
        /// Remembered from OpenAVIFile so that frames added later are converted with the same
        /// palette setting as the first image.
        /// </summary>
        bool bholdColorPalette = false;

        #region Progress

        public event ProgressEventHandler Progress
        {
            add
            {
                this._ProgressEventHandler += value;
            }

            remove
            {
                this._ProgressEventHandler -= value;
            }
        }

        /// <summary>
        /// Raises Progress with this instance as sender, and is a no-op when nothing is subscribed.
        /// </summary>
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (this._ProgressEventHandler != null)
            {
                this._ProgressEventHandler((object)this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        #endregion
        public AVI()
        {
        }

        /// <summary>
        /// ExtractImages and OpenAVIFile both assign these two fields, so each call replaces
        /// whatever the other one stored.
        /// </summary>
        FSAVI aviManager;
        FSVideoStream aviStream;

        /// <summary>
        /// Extract images from an avi file
        /// </summary>
        /// <param name="aviFileName">path to AVI</param>
        /// <param name="targetFolder">target path</param>
        /// <param name="imageFormat">image format</param>
        public void ExtractImages(string aviFileName, string targetFolder, ImageFormat imageFormat)
        {
            // These three formats return before the file is opened; any other format not handled
            // below still opens the stream, exports nothing and only raises the final progress
            // event.
            if (imageFormat == ImageFormat.Exif) { return; }
            if (imageFormat == ImageFormat.Icon) { return; }
            if (imageFormat == ImageFormat.MemoryBmp) { return; }

            int frame;

            // The file name is concatenated straight onto targetFolder, so the folder must end
            // with a path separator: with "out/" and frame 3 as Bmp the file becomes
            // "out/Image_3.bmp".
            aviManager = new FSAVI(aviFileName, true);
            aviStream = aviManager.GetVideoStream();

            aviStream.GetFrameOpen();

            if (imageFormat == ImageFormat.Bmp)
            {
                for (frame = 0; frame < aviStream.CountFrames; frame++)
                {
                    aviStream.ExportBitmap(frame, targetFolder + "Image_" + frame.ToString() + ".bmp", imageFormat);
                    // The progress value is the index of the frame just written, so inside the
                    // loop it runs from 0 to CountFrames − 1; the completion event after the loops
                    // reports CountFrames.
                    this.OnProgress("ExtractImages", "Extracting image " + frame.ToString() + " to '" + targetFolder + "' as Bitmap", 0, aviStream.CountFrames, frame);
                }
            }

            if (imageFormat == ImageFormat.Tiff)
            {
                for (frame = 0; frame < aviStream.CountFrames; frame++)
                {
                    aviStream.ExportBitmap(frame, targetFolder + "Image_" + frame.ToString() + ".tif", imageFormat);
                    this.OnProgress("ExtractImages", "Extracting image " + frame.ToString() + " to '" + targetFolder + "' as TIFF", 0, aviStream.CountFrames, frame);
                }
            }

            if (imageFormat == ImageFormat.Gif)
            {
                for (frame = 0; frame < aviStream.CountFrames; frame++)
                {
                    aviStream.ExportBitmap(frame, targetFolder + "Image_" + frame.ToString() + ".gif", imageFormat);
                    this.OnProgress("ExtractImages", "Extracting image " + frame.ToString() + " to '" + targetFolder + "' as GIF", 0, aviStream.CountFrames, frame);
                }
            }

            if (imageFormat == ImageFormat.Jpeg)
            {
                for (frame = 0; frame < aviStream.CountFrames; frame++)
                {
                    aviStream.ExportBitmap(frame, targetFolder + "Image_" + frame.ToString() + ".jpg", imageFormat);
                    this.OnProgress("ExtractImages", "Extracting image " + frame.ToString() + " to '" + targetFolder + "' as JPEG", 0, aviStream.CountFrames, frame);
                }
            }

            if (imageFormat == ImageFormat.Png)
            {
                for (frame = 0; frame < aviStream.CountFrames; frame++)
                {
                    aviStream.ExportBitmap(frame, targetFolder + "Image_" + frame.ToString() + ".png", imageFormat);
                    this.OnProgress("ExtractImages", "Extracting image " + frame.ToString() + " to '" + targetFolder + "' as PNG", 0, aviStream.CountFrames, frame);
                }
            }

            if (imageFormat == ImageFormat.Wmf)
            {
                for (frame = 0; frame < aviStream.CountFrames; frame++)
                {
                    aviStream.ExportBitmap(frame, targetFolder + "Image_" + frame.ToString() + ".wmf", imageFormat);
                    this.OnProgress("ExtractImages", "Extracting image " + frame.ToString() + " to '" + targetFolder + "' as WMF", 0, aviStream.CountFrames, frame);
                }
            }

            this.OnProgress("ExtractImages", "All images extracted!", 0, aviStream.CountFrames, aviStream.CountFrames);

            // Releases the frame reader before closing the file, the reverse of the opening order
            // above.
            aviStream.GetFrameClose();
            aviManager.Close();
        }

        /// <summary>
        /// Close AVI File
        /// </summary>
        public void CloseAVIFile()
        {
            // Skips the close when OpenAVIFile never succeeded, because aviManager may then be
            // null or may belong to an extraction.
            if (bAviFileOpen == true)
            {
                aviManager.AVIFileClose();
            }
        }

        /// <summary>
        /// Open AVI File
        /// </summary>
        /// <param name="aviFileName">path to avi file</param>
        /// <param name="isCompressed">compress</param>
        /// <param name="holdColorPalette">hold color palette</param>
        /// <param name="frameRate">frame rate</param>
        /// <param name="firstImage">first image</param>
        public void OpenAVIFile(string aviFileName, bool isCompressed, bool holdColorPalette, double frameRate, Bitmap firstImage)
        {
            bholdColorPalette = holdColorPalette;

            // The conversion happens before the format check below, so an 8bpp first image is
            // accepted and becomes the 24bpp image that sets up the stream.
            if (firstImage.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                ConvertFrom8to24 = new Convert.From8to24(holdColorPalette);
                firstImage = ConvertFrom8to24.Set(firstImage);
            }

            // Any other format returns silently without creating the file, leaving bAviFileOpen
            // unchanged.
            if (firstImage.PixelFormat != PixelFormat.Format24bppRgb) { return; }

            aviManager = new FSAVI(aviFileName, false);
            aviStream = aviManager.AddVideoStream(isCompressed, frameRate, firstImage);

            if (aviManager != null && aviStream != null)
            {
                bAviFileOpen = true;
            }
        }

        /// <summary>
        /// Add bitmap to open avi file
        /// </summary>
        /// <param name="imgSrc">source image</param>
        public void AddBitmap(Bitmap imgSrc)
        {
            // Mirrors OpenAVIFile: an 8bpp frame is converted first, and a frame still not 24bpp,
            // or any frame sent while no file is open, is dropped without an error.
            if (imgSrc.PixelFormat == PixelFormat.Format8bppIndexed)
            {
                ConvertFrom8to24 = new Convert.From8to24(bholdColorPalette);
                imgSrc = ConvertFrom8to24.Set(imgSrc);
            }

            if (imgSrc.PixelFormat != PixelFormat.Format24bppRgb) { return; }

            if (bAviFileOpen == true)
            {
                aviStream.AddFrame(imgSrc);
            }
        }
    }
}
