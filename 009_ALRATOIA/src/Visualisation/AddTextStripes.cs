using System;
using ALRATO.IA.Convert;
using ALRATO.IA.Measurement;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Visualisation
{
	/// <summary>
	/// Summary description for AddTextStripes.
	/// </summary>
	public class AddTextStripes : IVisualisation, IException
	{
		/// <summary>
		/// define ExceptionEventHandler
		/// </summary>
		public event ExceptionEventHandler			Exception;

		/// <summary>
		/// generate ExceotionEvent 
		/// </summary>
		/// <param name="modulName"></param>
		/// <param name="ExceptionText"></param>
		/// <param name="ExceptionNumber"></param>
		/// <param name="ExceptionImportance"></param>
		public void OnException(string modulName, string ExceptionText, int ExceptionNumber, FSException ExceptionImportance)
		{
			if (Exception != null)
				Exception(this, new ExceptionEventArgs(modulName, ExceptionText ,ExceptionNumber, ExceptionImportance));
		}
		private FSAnnotationType shape;
		/// <summary>
		/// The colour is used for both the frame rectangle and, per the summary, the stripes. The
		/// stripes are actually written as 0,0,0 below.
		/// </summary>
		private Color color = System.Drawing.Color.Lavender;	// Color of lines
		private int lineThickness = 1;							// Thicknes of the shape lines
		private bool drawRect = true;							// Boolean for draw annotation rectangle
		private int stripeSize = 10;							// stripe width/height

		public AddTextStripes()
		{
			shape = FSAnnotationType.Rectangle;
			color = System.Drawing.Color.Lavender;
			drawRect = true;
			stripeSize = 10;
			lineThickness = 1;
		}

		/// <summary>
		/// Constructor AddTextStripes, create these object with adding text with the specified thickness at the
		/// height of the image and 20/10 pixel width/height stripes on the top and bottom. (Stripes
		/// have the same color like the annotation rectangle).
		///
		/// Attention:
		/// Stripe wiedth/height must be at least a non-even number! A to small stripe leads to problems like
		/// processing time or reflection of the related processing steps. For annotation rectangle stripes
		/// a size higher than 8 or 10 is recommended.
		/// 
		/// The line thicknes and shape parameter was ignored
		/// </summary>
		/// <param name="drawRect">
		/// Draw anntation as rectangle
		/// </param>
		/// <param name="lineThickness">
		/// No effect at moment
		/// </param>
		/// <param name="color">
		/// color of annotation rectangle and annotation border stripes
		/// </param>
		/// <param name="stripeSize">
		/// the stripesize as int
		/// </param>
		public AddTextStripes(bool drawRect, int lineThickness, Color color, int stripeSize)
		{
			shape = FSAnnotationType.Rectangle;
			this.lineThickness = lineThickness;
			this.stripeSize = stripeSize;
			this.drawRect = drawRect;
			this.color = color;
		}

		/// <summary>
		/// Function to add stripes at the upper and lower end of
		/// the specified image. The stripes were black and stripeSize pixel high.
		/// </summary>
		/// <param name="srcImg">source image</param>
		/// <returns>stripped image</returns>
        private unsafe Bitmap AddStripes(Bitmap srcImg)
        {
            int width = srcImg.Width;
            int height = srcImg.Height;

            if (drawRect == true)
            {
                IPaint drawRectangle = new DrawShape(color, shape, lineThickness);		// call the draw rectangle class
                Rect[] region = new Rect[1];											// but only one rectangle
                Point startPoint = new Point(1,1);										// first point of the rectangle
                // The rectangle is inset by 1 pixel so that a line of thickness 1 lies fully
                // inside the image.
                region[0] = new Rect(startPoint, width-2, height-2 );					// init the rectangle
                // This draws on srcImg in place. Get passes its own clone or converted copy, so
                // the caller's image stays untouched.
                drawRectangle.Apply(ref srcImg, region);
            }

            // Bitmap with size larger so that the annotationstripes are shown
            Bitmap dstImg = new Bitmap( width, height + 2*stripeSize, PixelFormat.Format24bppRgb );

            BitmapData srcData = srcImg.LockBits(
                new Rectangle( 0, 0, width, height ),					// whole image where can lock
                ImageLockMode.ReadOnly,									// want only data read
                PixelFormat.Format24bppRgb );							// 24 bit Farbformat (RGB)

            BitmapData dstData = dstImg.LockBits(
                new Rectangle( 0, 0, width, height + 2*stripeSize ),	//whole image where can lock (larger so that annotation stripe appears 
                ImageLockMode.ReadWrite,
                PixelFormat.Format24bppRgb );							// 24 Bit Farbformat (RGB)

            // These are padding bytes per row rather than full strides, added after each row of
            // width*3 bytes.
            int srcStride = srcData.Stride - width*3;
            int dstStride = dstData.Stride - width*3;

            int i, j;
    
            unsafe{
                byte* src = (byte*) srcData.Scan0.ToPointer();					//address first pixel from src
                byte* dst = (byte*) dstData.Scan0.ToPointer();					//address first pixel from dst

                // top annotation stripe black with height of stripeSize
                for ( i = 0; i < stripeSize; i++ )				                // loop over the stripe height
                {
                    for(j = 0; j < width; j++)
                    {
                        dst[2] = 0;	// red
                        dst[1] = 0;	// green
                        dst[0] = 0;	// blue

                        dst +=3;									
                    }
                    dst += dstStride;
                }

                // orignal image
                for ( i = 0; i < height; i++ )				
                {
                    // Only the top stripe is written explicitly. The bottom stripeSize rows are
                    // left as the new bitmap's initial contents.
                    for (j = 0; j < width; j++)
                    {
                        dst[2] = src[2];	// red
                        dst[1] = src[1];	// green
                        dst[0] = src[0];	// blue
                        src +=3;											//3 bytes increase
                        dst +=3;
                    }	
                    src += srcStride;
                    dst += dstStride;
                }
	        }
	
            // free image bits
            srcImg.UnlockBits(srcData);
            dstImg.UnlockBits(dstData);        
	        return dstImg;		// return with stripes.
        }	
        #region IVisualisation Members

		/// <summary>
		/// Function to add stripes at the upper and lower end of
		/// the specified image. The stripes were black.
		/// Add stripes from Binary Images is deactivate, because of reflection of the other specified functions.
		/// </summary>
		/// <param name="img">source image</param>
		/// <returns>stripped image</returns>
		public Bitmap Get(Bitmap img)
		{
			Bitmap srcImgClone = (Bitmap) img.Clone();			// Clone img

			// 1bpp images are returned as given, with no frame and no stripes.
			if (srcImgClone.PixelFormat == PixelFormat.Format1bppIndexed)
				return img;

			if (srcImgClone.PixelFormat == PixelFormat.Format8bppIndexed)
			{
				IConvert convert = new From8to24(true);		// Convert 8bpp in 24bpp image
				// The conversion reads the original img rather than the clone. The result is a new
				// 24bpp bitmap.
				srcImgClone = convert.Set(img);						// Convert 8bpp in 24bpp image
			}

			if (srcImgClone.PixelFormat == PixelFormat.Format32bppArgb)
			{
				IConvert convert = new From32to24();				// Convert 32bpp in 24bpp image
				srcImgClone = convert.Set(img);						// Convert 32bpp in 24bpp image			
			}
			
			return AddStripes(srcImgClone);											// Add the both stripes
		}

		#endregion
	}
}
