using System;
using System.Drawing;
using System.Drawing.Imaging;
using ALRATO.IA.Filter;
using ALRATO.IA;
using ALRATO.IA.Convert;

namespace ALRATO.IA.Threshold
{
    /// <summary>
    /// Klasse stellt einen adaptiven Thresholder zur verfügung(Local Mean Thresholding)
    /// </summary>
    public class Adaptive : IThreshold,IProgressEvent
    {  
        private ProgressEventHandler progressEvent;
        public event ProgressEventHandler Progress
        {
            add { progressEvent += new ProgressEventHandler(value); }
            remove { progressEvent -= new ProgressEventHandler(value); }
        }
        public void OnProgress(string modulName, string progressText, int minValue, int maxValue, int progressValue)
        {
            if(progressEvent != null)
                progressEvent(this,new ProgressEventArgs(modulName,progressText,minValue,maxValue,progressValue));
        }

        /// <summary>
        /// Last computed per-pixel threshold, kept as a field, so concurrent Apply calls on one
        /// instance overwrite each other.
        /// </summary>
        byte threshold = 0;        
        private int constantFactor = 7;
        /// <summary>
        /// Kontruktor!
        /// </summary>
        /// <param name="constantFactor">Eine Kostante die vom durchschnittlichen Grauwert im Filterbereich abgezogen werden soll (7 Standartwert)</param>
        public Adaptive(int constantFactor)
        {
            this.constantFactor = constantFactor;
            // The subtracted constant is clamped to 0..255.
            if (this.constantFactor < 0) { this.constantFactor = 0; }
            if (this.constantFactor > 255) { this.constantFactor = 255; }
        }
        /// <summary>
        /// Liefert ein 8bit Graustufenbild. Ein evtl. index Bild wird ignoriert.
        /// </summary>
        /// <param name="srcImg"></param>
        /// <returns></returns>
        private Bitmap GetGrayScaleImage(Bitmap srcImg)
        {
            //prüfen auf falsches Farbformat
            if (srcImg.PixelFormat != PixelFormat.Format8bppIndexed &&
                srcImg.PixelFormat != PixelFormat.Format24bppRgb &&
                srcImg.PixelFormat != PixelFormat.Format32bppRgb)
                throw new ArgumentException();

            //convert zu 8bit Grayscale mit ner gleichen LUT
            IConvert coColor     = null;
            Bitmap   destImg     = null;
            // 32bppArgb is rejected by the check above, unlike in NewLUT.
            if (srcImg.PixelFormat == PixelFormat.Format8bppIndexed) { return (Bitmap)srcImg.Clone(); }
            if (srcImg.PixelFormat == PixelFormat.Format24bppRgb)    { coColor = new From24to8(0.299f,0.587f,0.114f); return coColor.Set(srcImg); }
            if (srcImg.PixelFormat == PixelFormat.Format32bppRgb)    { coColor = new From32to8();  return coColor.Set(srcImg); }
            return destImg;
        }
        /// <summary>
        /// Thressholdet ein Bild mit dem Adaptiven verfahren
        /// </summary>
        /// <param name="srcImg"></param>
        /// <returns></returns>
        public Bitmap Apply(Bitmap srcImg)
        {
            // Works on an 8-bit copy; it is disposed at the end, while the caller's image is left
            // untouched.
            Bitmap colorImg = this.GetGrayScaleImage(srcImg);

            //prüfen auf 8bit Graustufen colorImg
            if (colorImg.PixelFormat != PixelFormat.Format8bppIndexed) { throw new ArgumentException();}
            
            //neues Bild auf Basis des LUT der anderen Bibliothek erzeugen und die Pixeldaten schreiben
            Bitmap destImg = Image.GetGrayscaleImage(colorImg.Width,colorImg.Height);
			//groessen ermitteln
			int width  = colorImg.Width;
            int height = colorImg.Height;
            //Bilddaten im unmanaged Code auslesen und speichern als Image Structur
            BitmapData srcdata = colorImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed);
            BitmapData destdata = destImg.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed);

            /* platzhalter für die Faltungsmaske */
            IFilter meanFilter = new Mean15x15();
            int[,] cMask = meanFilter.Set();
            int r = cMask.GetLength(0);
            // Half window size, e.g. 7 for a 15x15 mask, so the window spans -7..+7 around the
            // pixel.
            int filterOffset = r >> 1;

            int cWeight = 0;
            byte winner     = 0;
            int maskWeight   = 0;
            for (int i = 0; i < r; i++)  // cols
            {
                for (int j = 0; j < r; j++)  // rows
                {
                    // Sum of mask weights, used as the divisor that turns the weighted sum into a
                    // mean.
                    maskWeight += cMask[i,j];  // wird zum Schluss benöttigt
                }
            }
            /* rand für halbwegs gute Ergebnisse am rand  */
            byte[,] BorderReplicate = new byte[r, r];

            //Zeiger unsafe holen
            unsafe
            {
                byte* pSrc = (byte*)srcdata.Scan0.ToPointer();
                byte* pDest = (byte*)destdata.Scan0.ToPointer();
                 //schreibt den Offsetwert der Bilddaten in pDest pro Zeile (Breite ist nicht immer dem Wert aus srcimg.Width gleich) addiert wird zur Breite von -1
                int offset = destdata.Stride - width;
                for (int i = 0; i < height; i++)
                {
                    for (int j=0; j < width; j++)
                    {
						cWeight = 0;
						for (int k = 0; k < r; k++)  // cols
						{
							int p1 = k - filterOffset;
							int offsetRow = i + p1;//checko da offset
							//prüft an welcher y stelle die matrix sich befindet
							if (offsetRow < 0) p1 = -i;
							if (offsetRow >= height) p1 = height - 1 - i;
							for (int s = 0; s < r; s++)  // rows
							{
								int p2 = s - filterOffset;
								offsetRow = j + p2;
								if (offsetRow < 0) p2 = -j;
								if (offsetRow >= width) p2 = width - 1 - j;
								BorderReplicate[k,s]=*(pSrc+(p1 * srcdata.Stride)+p2);
							}
						}
						// * Falltungsmaske(h) über das Bild(f) laufen lassen
						for (int k = 0; k < r; k++)  // cols
						{
							for (int s = 0; s < r; s++)  // rows
							{
								int cCalc = cMask[k,s] * BorderReplicate[k,s];
								cWeight += cCalc;
							}
						}
						// * Daraus wird der Durchschnitt gebildet!!
						if(maskWeight!= 0)
                            winner = (byte)Math.Round((double)cWeight / maskWeight );
						else
							winner = (byte)cWeight;
						winner= winner>255?(byte)255:winner;
						winner= winner<0?(byte)0:winner;
						// Pixels at or below the local mean minus the constant become 0, others
						// 255; e.g. mean 120, constant 7 gives threshold 113.
						threshold = (byte)Math.Max(0, winner-constantFactor);
                        *pDest = (byte)((*pSrc) <= threshold ? 0 : 255);
                        pDest++; pSrc++; 
                    }
                    /*inkrementiert um offset*/
                    pSrc += offset;
                    pDest+= offset;
                }
            }
            //Speichert die Daten
            colorImg.UnlockBits(srcdata);
            colorImg.Dispose();
            destImg.UnlockBits(destdata);
            return destImg;
        }
    }
}
