using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace ALRATO.IA.Visualisation
{
	/// <summary>
	/// Summary description for RotateImage.
	/// </summary>
	public class RotateImage : IVisualisation, IException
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

		private float angle;

		public RotateImage()
		{

		}
		/// <summary>
		/// Class for rotation an object around the center. You must
		/// set the rotate angle. A  positive angle rotates counterclockwise
		/// </summary>
		/// <param name="angle">Rotation angle in degree as float</param>
		public RotateImage(float angle )
		{
			this.angle = angle;
		}
														  
		/// <summary>
		/// Rotates an 8-bit (grey-scale) image. 
		/// The image is enlarged so that the whole image is shown. The background besides
		/// the image is black 
		/// </summary>
		/// <param name="imgSrc">8-bit grey-scale image</param>
		/// <param name="angle">rotation angle in degree</param>
		/// <returns>the rotated image as a new created bitmap</returns>
        public unsafe Bitmap Rotate8bppImage(Bitmap imgSrc, float angle)
        {
            int        		i, j;

            // Angle 0 returns a clone, so the caller always gets a new bitmap it can dispose
            // independently.
            if (angle==0) return (Bitmap) imgSrc.Clone();			// clone the image

            int width=imgSrc.Width, height= imgSrc.Height;

            // The angle is negated because the loop maps each destination pixel back to its source
            // position, which needs the inverse rotation.
            double		angleRad = -angle * Math.PI / 180;			// convert from degree to bogenmass	
            double		cosA = Math.Cos( angleRad );				// cos(bogenmass)
            double		sinA = Math.Sin( angleRad );				// sin(bogenmass)
            double		offsetXDst, offsetYDst;						// distances from the rotation axis
    
            double		dx, dy;
            double      x0    = width / 2.0;								// rotationsaxis 
            double      y0    = height / 2.0;
            int         ix, iy;
            
            // Corner offsets of a half-size box from the origin. The spread between min and max is
            // the half extent after rotation, and it is doubled below.
            double p2x = x0 * cosA;										// calculate the different of the image sizes
            double p2y = x0 * sinA;										// p1 .. p4 the new points of the rotated image
            double p3x = x0 * cosA - y0 * sinA;
            double p3y = x0 * sinA + y0 * cosA;
            double p4x = -y0 * sinA;
            double p4y = y0 * cosA; 
            double p1x = 0;
            double p1y = 0;

            offsetXDst = Math.Max( Math.Max( p2x, p3x ), Math.Max( p4x, p1x ) ) - Math.Min( Math.Min( p2x, p3x ), Math.Min( p4x, p1x ) );
            offsetYDst = Math.Max( Math.Max( p2y, p3y ), Math.Max( p4y, p1y ) ) - Math.Min( Math.Min( p2y, p3y ), Math.Min( p4y, p1y ) );

            int fillDstWidth;
            int fillDstHeight;

            // Example: a 100x50 image at 90 degrees gives offsets 25 and 50, so the result is
            // 50x100. Adding 0.5 rounds to the nearest integer.
            fillDstWidth = (int) (offsetXDst * 2 + 0.5);		// calculate the size of the rotated image, with offset width
            fillDstHeight = (int) (offsetYDst * 2 + 0.5);	// so that everything is visible												

            BitmapData	srcData = imgSrc.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly,
                PixelFormat.Format8bppIndexed );			// Source image data
			
	        // create new image with destination size & source palette
			
	        Bitmap dstImg = Image.GetGrayscaleImage(fillDstWidth, fillDstHeight );
	        dstImg.Palette = imgSrc.Palette;
	        // destination image data
	        BitmapData dstData = dstImg.LockBits(
	            new Rectangle(0, 0, fillDstWidth, fillDstHeight ),
	            ImageLockMode.WriteOnly,
	            PixelFormat.Format8bppIndexed );

	        int srcStride = srcData.Stride;
            // The padding bytes at the end of each destination row are skipped after the row is
            // written.
            int dstOffset = dstData.Stride - fillDstWidth;

            // The destination is centred on the source centre, with dx and dy running from -offset
            // to +offset.
            dy = -offsetYDst;		// start y-value of the new image

	        unsafe{

                byte* src = (byte*) srcData.Scan0.ToPointer();					// address first pixel from imgSrc
                byte* dst = (byte*) dstData.Scan0.ToPointer();					// address first pixel from dstImg

                for ( i = 0; i < fillDstHeight; i++ )				
		        {
			        dx = -offsetXDst;										// x-Wert start Image

			        for ( j = 0; j < fillDstWidth; j++ )
			        {
				        // The cast truncates toward zero, so it uses nearest-lower sampling with
				        // no interpolation. Pixels that map outside the source become black (0).
				        ix = (int) (cosA * (dx) + sinA * (dy) + x0);				// calculation original x-position
				        iy = (int) (-sinA * (dx) + cosA * (dy) + y0);				// calculation original y-position
				
				        if ( (ix < 0) || (iy < 0) || ( ix >= width ) || (iy >= height) )
                            *dst=0;
				        else
                            *dst= src[iy*srcStride+ix];

				        dx++;		// increase
                        dst++;												
			        }
			        dy++;			// increase and set one stride
                    dst += dstOffset;
		        }
	        }
	        imgSrc.UnlockBits( srcData );			// unlock bitmap data
	        dstImg.UnlockBits( dstData );
	        return dstImg;
        }
		/// <summary>
		/// function to rotate an 8-bit (grey-scale) bitmap image
		/// internal call Rotate8bitImage
		/// </summary>
		/// <param name="img">the 8-bit grey scale image</param>
		/// <returns>the rotated image at specified angle</returns>
		public Bitmap Get(Bitmap img)
		{
			return Rotate8bppImage(img, angle);
		}
	}
}
