/*
 * Moves the objects of a binary image down and then left by the same pixel count. It runs a
 * ShiftDown filter and feeds that result into a ShiftLeft filter.
 */
using System;

namespace ALRATO.IA.Binary
{
    /// <summary>
    /// shifts the object in an image by 225 down and left - binary image operation
    /// </summary>
    public class Shift225:IBinary,IProgressEvent
    {
        private int countOfPixel;

        public Shift225(int countOfPixel)
        {
            this.countOfPixel=countOfPixel;
        }

        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }
        public System.Drawing.Bitmap Apply(System.Drawing.Bitmap srcImg)
        {
            IBinary sl = new ShiftLeft(countOfPixel);
            IBinary sd = new ShiftDown(countOfPixel);

            // Shift down runs first and its output is the input of shift left; both filters are
            // created anew on every call.
            return sl.Apply(sd.Apply(srcImg));
        }
    }
}
