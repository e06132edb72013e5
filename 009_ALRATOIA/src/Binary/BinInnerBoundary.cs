/*
 * Extracts the inner boundary of a binary image. The source is eroded with a structuring element,
 * and the eroded image is XORed with the source, which keeps only pixels where the two differ. The
 * structuring element defaults to a full 3x3 square and is handed to the erosion filter in both
 * constructors.
 */
using System;
using System.Drawing;

namespace ALRATO.IA.Binary
{
    public class BinInnerBoundary:IBinary, IProgressEvent
    {
        /// <summary>
        /// the default se is a full 3x3 square
        /// </summary>
        private byte[,] se = new byte[3, 3] { { 1, 1, 1 }, { 1, 1, 1 }, { 1, 1, 1 } };
        private IBinary Ero = new BinErosion();
        
        public BinInnerBoundary()
        {
            Ero=new BinErosion(se);
        }

        public BinInnerBoundary(byte[,] se)
        {
            this.se=se;
            Ero=new BinErosion(se);
        }

        public event ProgressEventHandler Progress;
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if (Progress != null)
            {
                Progress(this, new ProgressEventArgs(modulName, progressText, minValue, maxValue, progressValue));
            }
        }

        public Bitmap Apply(Bitmap srcImg)
        {
            IBinLogic logXOR = new XOR();

            Bitmap tmp=Ero.Apply(srcImg);            

            // XOR sets exactly those pixels that are set in one of the two images but not in both.
            return logXOR.Apply(tmp, srcImg);
        }
    }
}
