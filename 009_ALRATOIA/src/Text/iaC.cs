namespace ALRATO.IA.Text {
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using ALRATO.IA.Convert;
    /// <summary>
    /// ImageText ( IText )
    /// <para>This class handles the adding of text to an image. The text will be writen directly onto the given image</para>
    /// <para>The text will be wriiten direct onto the given image</para>
    /// </summary>
    public class ImageText : IText {

        //-------------------------------------------------------
        // local variable definition
        //
        private Graphics graphicImage;
        /// <summary>
        /// The fields hold the last settings given, shared by every Set overload of this object.
        /// </summary>
        private string text = string.Empty;
        private Font font = new Font("Arial",12,FontStyle.Bold);
        private FSTextPosition position = FSTextPosition.UpperCenter;
        private Point posPt = new Point(0,0);
        private Color color = Color.Lime;
        private int width = 1;
        private int height = 1;
        private SolidBrush brush = new SolidBrush(Color.Lime);

        //-------------------------------------------------------
        // constructors
        //
        public ImageText() {
            // The defaults give Lime text in bold 12pt Arial at the upper centre until a Set
            // overload changes them.
            text = string.Empty;
            color = Color.Lime;
            width = 1;
            height = 1;
        }

        public ImageText( string text ) {
            this.text = text;
            color = Color.Lime;
            width = 1;
            height = 1;
        }

        public ImageText( string text, Color color ) {
            this.text = text;
            this.color = color;
            width = 1;
            height = 1;
        }

        //-------------------------------------------------------
        // private helper methods
        //
        private void DisplayText() {
            // An empty text draws nothing, but the image is still converted and returned.
            if( text != string.Empty ) {
                // The upper band starts half a font height less 5 pixels down, e.g. a font height
                // of 19 gives y = 4.
                Point upperPt = new Point(0,(font.Height / 2)-5);
                // The lower band ends 3 pixels above the bottom, e.g. height 480 and a font height
                // of 19 give y = 458.
                Point lowerPt = new Point(0,height-font.Height-3);
                // The layout band is the full image width and one font height tall, so Near,
                // Center and Far place the text left, middle or right.
                Size newSize = new Size( width, font.Height );
                Rectangle layoutRect = new Rectangle( upperPt, newSize );
                StringFormat format = new StringFormat();
                if( position == FSTextPosition.LowerCenter ) {
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    layoutRect = new Rectangle( lowerPt, newSize );
                }
                if( position == FSTextPosition.LowerLeftCorner ) {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    layoutRect = new Rectangle( lowerPt, newSize );
                }
                if( position == FSTextPosition.LowerRightCorner ) {
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    layoutRect = new Rectangle( lowerPt, newSize);
                }
                if( position == FSTextPosition.UpperCenter ) {
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    layoutRect = new Rectangle( upperPt, newSize );
                }
                if( position == FSTextPosition.UpperLeftCorner ) {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    layoutRect = new Rectangle( upperPt, newSize );
                }
                if( position == FSTextPosition.UpperRightCorner ) {
                    format.Alignment = StringAlignment.Far;
                    format.LineAlignment = StringAlignment.Center;
                    layoutRect = new Rectangle( upperPt, newSize);
                }
                // DirectPosition puts the band's top-left corner at posPt, with the text
                // left-aligned and centred in the band.
                if( position == FSTextPosition.DirectPosition ) {
                    format.Alignment = StringAlignment.Near;
                    format.LineAlignment = StringAlignment.Center;
                    layoutRect = new Rectangle( posPt, newSize);
                }
                brush = new SolidBrush( color );
                graphicImage.DrawString( text, this.font, brush, layoutRect, format );
            }
        }

        //-------------------------------------------------------
        // public methods
        //

        /// <summary>
        /// Set( Bitmap srcImg )
        /// <para>Set processes an image with the class settings</para>
        /// <para>The text is written directly onto the image to be handled</para>
        /// </summary>
        /// <param name="srcImg">The image to be changed</param>
        public Bitmap Set( Bitmap srcImg ) {
            // 1bpp images are returned untouched, with no text drawn on them.
            if( srcImg.PixelFormat == PixelFormat.Format1bppIndexed )
                return srcImg;
            // Graphics.FromImage cannot draw on an indexed format, so 8bpp images are first turned
            // into 24bpp by From8to24.
            if( srcImg.PixelFormat == PixelFormat.Format8bppIndexed ) {
                IConvert from = new From8to24( true );
                srcImg = from.Set( srcImg );
            }
            this.graphicImage = Graphics.FromImage( srcImg );
            // Smoothing is turned off so the text edges are not blended into the image.
            this.graphicImage.SmoothingMode = SmoothingMode.None;
            // width and height are the image size taken here; until Set runs they stay 1, and
            // DisplayText lays out against them.
            this.width = srcImg.Width;
            this.height = srcImg.Height;
            DisplayText();
            // srcImg may have been replaced by the converted image, so callers must use the
            // returned bitmap.
            return srcImg;
        }

        /// <summary>
        /// Set( Bitmap srcImg, string text,  Point position )
        /// <para>Set processes an image with the given text and position</para>
        /// <para>The text is written directly onto the image to be handled</para>
        /// </summary>
        /// <param name="srcImg">The image to be changed</param>
        /// <param name="text">The text to be displayed. White settings</param>
        /// <param name="position">The position of the text</param>
        public Bitmap Set( Bitmap srcImg, string text, Point position ) {
            // Only text and position are set here; colour and font stay as a previous call left
            // them.
            this.text = text;
            this.posPt = position;
            this.position = FSTextPosition.DirectPosition;
            return Set( srcImg );
        }

        /// <summary>
        /// Set( Bitmap srcImg, string text, FSTextPosition position )
        /// <para>Set processes an image with the given text</para>
        /// <para>The text is written directly onto the image to be handled</para>
        /// </summary>
        /// <param name="srcImg">The image to be changed</param>
        /// <param name="text">The text to be displayed. White settings</param>
        /// <param name="position">The position of the text</param>
        public Bitmap Set( Bitmap srcImg, string text, FSTextPosition position ) {
            // The format is checked here too, so a 1bpp image returns before the text and position
            // settings are stored.
            if( srcImg.PixelFormat == PixelFormat.Format1bppIndexed )
                return srcImg;
            if( srcImg.PixelFormat == PixelFormat.Format8bppIndexed ) {
                IConvert from = new From8to24( true );
                srcImg = from.Set( srcImg );
            }
            // These settings stay in the object, so a later Set(srcImg) draws the same text again.
            this.position = position;
            this.text = text;
            return Set( srcImg );
        }

        /// <summary>
        /// Set( string text, Bitmap srcImg, Color color, Point position )
        /// <para>Set processes an image with the given color and position</para>
        /// <para>The text is written directly onto the image to be handled</para>
        /// </summary>
        /// <param name="srcImg">The image to be changed</param>
        /// <param name="text">The text to be displayed. White settings</param>
        /// <param name="color">The color of the text</param>
        /// <param name="position">The position of the text</param>
        public Bitmap Set( Bitmap srcImg, string text, Color color, Point position ) {
            this.text = text;
            this.color = color;
            this.posPt = position;
            this.position = FSTextPosition.DirectPosition;
            return Set( srcImg );
        }

        /// <summary>
        /// Set( string text, Bitmap srcImg, Color color, Font font, Point position )
        /// <para>Set processes an image with the given color, font and position</para>
        /// <para>The text is written directly onto the image to be handled</para>
        /// </summary>
        /// <param name="srcImg">The image to be changed</param>
        /// <param name="text">The text to be displayed. White settings</param>
        /// <param name="color">The color of the text</param>
        /// <param name="font">The font of the text</param>
        /// <param name="position">The position of the text</param>
        public Bitmap Set( Bitmap srcImg, string text, Color color, Font font, Point position ) {
            // The font is kept for later calls as well; overloads without a font keep using this
            // one.
            this.text = text;
            this.color = color;
            this.font = font;
            this.posPt = position;
            this.position = FSTextPosition.DirectPosition;
            return Set( srcImg );
        }

        /// <summary>
        /// Set( Bitmap srcImg, string text, Color color, Font font, FSTextPosition position )
        /// <para>Set processes an image with the given text, color, font and position</para>
        /// <para>The text is written directly onto the image to be handled</para>
        /// </summary>
        /// <param name="srcImg">The image to be changed</param>
        /// <param name="text">The text to be displayed. White settings</param>
        /// <param name="color">The color of the text</param>
        /// <param name="font">The font of the text</param>
        /// <param name="position">The position of the text</param>
        public Bitmap Set( Bitmap srcImg, string text, Color color, Font font, FSTextPosition position ) {
            if( srcImg.PixelFormat == PixelFormat.Format1bppIndexed )
                return srcImg;
            if( srcImg.PixelFormat == PixelFormat.Format8bppIndexed ) {
                IConvert from = new From8to24( true );
                srcImg = from.Set( srcImg );
            }
            this.position = position;
            this.text = text;
            this.color = color;
            this.font = font;
            return Set( srcImg );
        }

    } // public class ImageText
} // namespace ALRATO.IA.Text
namespace ALRATO.IA.Morphology {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using ALRATO.IA.Convert;

    // Erosion ( IMorphology )
    /// <summary>
    /// <para>This class is used to erode objects in an image.</para>
    /// <para>The objects are eroded by shaving off all the outer bondaries. This results in objects becomming smaller and slightly irregular, with round corners.</para>
    /// <para>The quality of this algorithm relay highly on the quality of the Structure Element shape.</para>
    /// </summary>
    public class Erosion : IMorphology {

        // local data
        private byte[,] se = new byte[,]{
			{1,1,1},
            {1,1,1},
			{1,1,1}};
        /// <summary>
        /// size must match the side of se, since Erosion loops over size by size entries.
        /// </summary>
        private int size = 3;

        // constructor
        public Erosion() {

        }

        public Erosion( byte[,] se ) {
            int w = se.GetLength( 0 );
            // The element must be square with an odd side from 3 to 25, so it has a centre pixel;
            // a 4x4 or 3x5 array throws.
            if( w != se.GetLength( 1 ) || w < 3 || w > 25 || w % 2 == 0 )
                throw new ArgumentException( );
            this.se = se;
            this.size = w;
        }

        /// <summary>
        /// Set( Bitmap srcImg )
        /// <para>Set processes an image with the local settings.</para>
        /// </summary>
        /// <param name="srcImg">The image to be processed</param>
        public unsafe Bitmap Set( Bitmap srcImg ) {
            int width = srcImg.Width;
            int height = srcImg.Height;

            // Erosion works on 8bpp grey levels, so other formats are first sent to From24to8 with
            // the luma weights.
            if( srcImg.PixelFormat != PixelFormat.Format8bppIndexed ) {
                IConvert iCon = new From24to8( 0.299f, 0.587f, 0.114f );
                srcImg = iCon.Set( srcImg );
            }

            BitmapData srcData = srcImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed );
            Bitmap destImg = null;
            destImg = ALRATO.IA.Image.GetGrayscaleImage( width,height );
            // The result takes the source palette, so grey level n maps to the same colour in both
            // images.
            destImg.Palette = srcImg.Palette;
            BitmapData destData = destImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed );

            int srcOffset = srcData.Stride;
            int destOffset = destData.Stride - width;

            // create convolution
            int temp, pixel, index, halfsize = size >> 1;
            byte is0;

            byte* src = (byte*) srcData.Scan0.ToPointer();
            byte* dest = (byte*) destData.Scan0.ToPointer();

            for ( int y = 0; y < height; y++ ) {
                // pixel starts at 255 so the minimum over the structuring element can only lower
                // it; if no neighbour is counted, the output stays 255.
                for ( int x = 0; x < width; x++, src++, dest++) {
                    pixel = 255;
                    // compare values
                    for ( int i = 0; i < size; i++ ) {
                        int ii = i - halfsize;
                        temp = y + ii;

                        // Rows above the image are skipped, so edge pixels take the minimum of
                        // their in-image neighbours only.
                        if ( temp < 0 )
                            continue;
                        // Rows only grow with i, so once one falls below the image every later one
                        // does too, and the loop can stop.
                        if ( temp >= height )
                            break;

                        for ( int j = 0; j < size; j++ ) {
                            int jj = j - halfsize;
                            temp = x + jj;

                            // A zero in the structuring element leaves that neighbour out, so
                            // HorLine, for instance, erodes along the row only.
                            if (temp < 0 || temp >= width || se[i,j] == 0)
                                continue;
                            // get array value
                            is0 = src[ii * srcOffset + jj];
                            // compare
                            if ( is0 < pixel ) {
                                pixel = is0;
                            }
                        }
                    }
                    // make destination pixel
                    *dest = (byte)pixel;
                }
                // Both bitmaps are 8bpp and the same width, so their row padding matches and
                // destOffset also moves src past its padding.
                src += destOffset;
                dest += destOffset;
            }
            
            destImg.UnlockBits( destData );
            srcImg.UnlockBits( srcData );
            return destImg; 
        } 
    } // public class Erosion
} // namespace ALRATO.IA.Morphology
namespace ALRATO.IA.Convert {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    /// <summary>
    /// From24to8
    /// <para>This class archives the conversion from the 24 bit RGB image to the 8 bit Grayscale image.</para>
    /// </summary>
    public class From24to8 : IConvert, IProgressEvent {

        //---------------------------------------------------
        // Local variable definition
        private float cr;
        private float cg;
        private float cb;

        //---------------------------------------------------
        // constructors
        public From24to8( float cr, float cg, float cb ) {
            // The weights are applied as given and are not checked, so the caller sets the red,
            // green and blue shares, e.g. 0.299, 0.587 and 0.114.
            this.cr = cr;
            this.cg = cg;
            this.cb = cb;
        }

        //---------------------------------------------------
        // public functions and methods
        /// <summary>
        /// Set( Bitmap srcImage )
        /// <para>This functions converts the image in a 24 bit RBG format to
        /// an 8 bit graylevel image. The Gray conversion vlues must be set per object.</para>
        /// </summary>
        /// <param name="Bitmap srcImg">Source input of the RGB color image.</param>
        public unsafe Bitmap Set( Bitmap srcImg ) {

            // Check if the conversion can be done
            if( srcImg.PixelFormat == PixelFormat.Format8bppIndexed )
                return srcImg;
            // Only 24bpp RGB is converted; any other format comes back as the same object, not as
            // grey.
            if( srcImg.PixelFormat != PixelFormat.Format24bppRgb )
                return srcImg;

            int width = srcImg.Width;
            int height = srcImg.Height;
            BitmapData srcData = srcImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb );

            Bitmap destImg = null;
            destImg = ALRATO.IA.Image.GetGrayscaleImage( width, height );
            
            BitmapData destData = destImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed );

            // Rows are padded to a multiple of 4 bytes, e.g. width 5 gives 15 data bytes in a
            // 16-byte stride, so 1 byte is skipped per row.
            int srcPad = srcData.Stride - width * 3;
            int destPad = destData.Stride - width;
 
            byte* src = (byte*) srcData.Scan0.ToPointer();
            byte* dest = (byte*) destData.Scan0.ToPointer();

            // finaly convert :)
            for ( int y = 0; y < height; y++ ) {
                for ( int x = 0; x < width; x++, src += 3, dest++ ) {
                    *(dest)   = (byte) (cr * *(src+2) + cg * *(src+1) + cb * *(src + 0));
                }
                src += srcPad;
                dest += destPad;
                // Progress fires once per row with y from 0 to height - 1, so it never reports the
                // maximum itself.
                OnProgress( "Convert 24Bit to 8 Bit", "Converting image from 24Bit to 8Bit", 0, height, y );
            }
            destImg.UnlockBits( destData );
            srcImg.UnlockBits( srcData );
            return destImg;
        } // public Bitmap

        // events
        public event ProgressEventHandler Progress;
        
        /// <summary>
        /// Progress is raised only when a handler is attached; otherwise the call does nothing.
        /// </summary>
        public void OnProgress( string modulName, string progressText, int minValue, int maxValue, int progressValue ) {
            if( Progress != null )
                Progress( this, new ProgressEventArgs( modulName, progressText, minValue, maxValue, progressValue ) ); 
        }
    } // public class From24to8
} // namespace ALRATO.IA.Convert
namespace ALRATO.IA.Feature {
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using ALRATO.IA.Measurement;
    /// <summary>
    /// <para>This class returns the Height of the image object in numbers of pixels.</para>
    /// </summary>
    public class Height : IFeature {
        //----------------------------------------
        // variable definition
        //
        FeatureObject feat = new FeatureObject( FSFEATURE.HEIGHT );

        // Constructor
        /// <summary>
        /// Height()
        /// <para>There are no settings for this Height class</para>
        /// </summary>
        public Height() {
            
        }

        //----------------------------------------
        // Function and methods
        // Compute ( IFeature )
        /// <summary>
        /// Compute
        /// <para>Compute = ImageObject.Height</para>
        /// <para>Measures the Height of the image object</para>
        /// </summary>
        /// <param name="imageObject">The image object to be measured</param>
        public FeatureObject Compute(ref ImageObject imageObject) {
            // The same FeatureObject is returned each call, so a later Compute overwrites the
            // value held by an earlier result.
            feat.FeatureValue = imageObject.ImgObject.Height;
            return feat;
        }
       
    } // public class Height
} // namespace ALRATO.IA.Feature
namespace ALRATO.IA.Binary {

    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    /// <summary>
    /// <para>This class inverts the intensities on a binary image. </para>
    /// </summary>
    public class Invert : IBinary, IProgressEvent {
        // Constructor
        /// <summary>
        /// Invert()
        /// <para>There are no settings for this Invert class</para>
        /// </summary>
        public Invert() {
        }

        //---------------------------------------------------
        // events
        public event ProgressEventHandler Progress;
        
        public void OnProgress( string modulName, string progressText, int minValue, int maxValue, int progressValue ) {
            if( Progress != null )
                Progress( this, new ProgressEventArgs( modulName, progressText, minValue, maxValue, progressValue ) ); 
        }
        /// <summary>
        /// Apply( Bitmap srcImg )
        /// <para>Apply processes an image with the local settings.</para>
        /// </summary>
        /// <param name="srcImg">The image to be processed</param>
        public unsafe Bitmap Apply(Bitmap srcImg) {
            // Only 1bpp images are inverted; any other format comes back as the same object.
            if( srcImg.PixelFormat != PixelFormat.Format1bppIndexed )
                return srcImg;
            int width = srcImg.Width;
            int height = srcImg.Height;
            BitmapData srcData = srcImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed );

            Bitmap destImg = new Bitmap( width, height, PixelFormat.Format1bppIndexed );
            BitmapData destData = destImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed );

            uint *src   = (uint*) srcData.Scan0.ToPointer();
            uint *dest  = (uint*) destData.Scan0.ToPointer();

            //Time to invert. Works on 32 bits at a time over the whole row
            for ( int y = 0; y < height; y ++ ) {
                // A 1bpp stride is a whole number of 4-byte words, so stride / 4 words cover the
                // row with its padding, and the pointers run straight on into the next row.
                for ( int x = 0; x < srcData.Stride / 4; x++, src += 1, dest += 1 ) {
                    *dest = uint.MaxValue - *src;
                }
                OnProgress("Binary image -- Invert","Binary logical - Invert", 0, height, y);
            }
            destImg.UnlockBits( destData );
            srcImg.UnlockBits( srcData );
            return destImg;
        }
    } // public class Invert
} // namespace ALRATO.IA.Binary
namespace ALRATO.IA.Arithmetric {

    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using ALRATO.IA.Convert;
    /// <summary>
    /// <para>This class performs a division function between two images. The images must
    /// be of equal size. The resulting image is a division of the left and right image.
    /// IMg_left/Img_right</para>
    /// </summary>
    public class Division : IArithmetric, IProgressEvent {

        //---------------------------------------------------
        // events
        public event ProgressEventHandler Progress;
        
        public void OnProgress( string modulName, string progressText, int minValue, int maxValue, int progressValue ) {
            if( Progress != null )
                Progress( this, new ProgressEventArgs( modulName, progressText, minValue, maxValue, progressValue ) ); 
        }

        /// <summary>
        /// Division24bpp()
        /// <para>The 24bit per pixel devision of two images</para>
        /// </summary>
        /// <param name="imgLeft">The input image - The left image as left image / right image</param>
        /// <param name="imgRight">The input image - The right image as left image / right image</param>
        /// <returns>A new image that is the division between the two input images</returns>
        private unsafe Bitmap Division24bpp( Bitmap imgLeft, Bitmap imgRight ) {
            // do some checks first. The two images must be be of same size, same PixelFormat
            if( imgLeft.Height != imgRight.Height || imgLeft.Width != imgRight.Width )
                return imgLeft;
            int width = imgLeft.Width;
            int height = imgLeft.Height;

            Bitmap destImg = new Bitmap( width, height, PixelFormat.Format24bppRgb );

            BitmapData leftData = imgLeft.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb );
            BitmapData rightData = imgRight.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb );
            BitmapData destData = destImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb );

            // Each image is padded separately because the strides of the three bitmaps are read on
            // their own.
            int leftPad = leftData.Stride - (width * 3);
            int rightPad = rightData.Stride - (width * 3);
            int destPad = destData.Stride - (width*3);

            int r, g, bl;

            byte* left   = (byte*) leftData.Scan0.ToPointer();
            byte* right  = (byte*) rightData.Scan0.ToPointer();
            byte* dest   = (byte*) destData.Scan0.ToPointer();
            for ( int y = 0; y < height; y++ ) {
                for ( int x = 0; x < width; x++, left += 3, right += 3, dest += 3 ) {
                    // A zero divisor gives 255 rather than dividing by zero.
                    if( *(right+2) <= 0 )  
                        r = 255;
                    else
                        r = (int) System.Math.Round( (float)*(left+2) / (float)*(right+2) );

                    if( *(right+1) <= 0 )  
                        g = 255;
                    else
                        g = (int) System.Math.Round( (float)*(left+1) / (float)*(right+1) );

                    if( *(right) <= 0 )    
                        bl = 255;
                    else
                        bl = (int) System.Math.Round( (float)*(left) / (float)*(right) );

                    *(dest+2) = (r <= 255 ) ? (byte)r : (byte)255;
                    *(dest+1) = (g <= 255 ) ? (byte)g : (byte)255;
                    *(dest)   = (bl <= 255 ) ? (byte)bl : (byte)255;
                }
                left += leftPad;
                right += rightPad;
                dest += destPad;
            }

            imgLeft.UnlockBits( leftData );
            imgRight.UnlockBits( rightData );
            destImg.UnlockBits( destData );

            return destImg;
        }
        
        /// <summary>
        /// Division8bpp()
        /// <para>The 8bit per pixel devision of two images</para>
        /// </summary>
        /// <param name="imgLeft">The input image - The left image as left image / right image</param>
        /// <param name="imgRight">The input image - The right image as left image / right image</param>
        /// <returns>A new image that is the division between the two input images</returns>
        private unsafe Bitmap Division8bpp( Bitmap imgLeft, Bitmap imgRight ) {
            IConvert converter = new From24to8( 0.299f, 0.587f, 0.114f );

            // The sizes are compared before any conversion, so a mismatch returns the original
            // left image.
            if( imgLeft.Height != imgRight.Height || imgLeft.Width != imgRight.Width )
                return imgLeft;
            if( imgLeft.PixelFormat != PixelFormat.Format8bppIndexed )
                imgLeft = converter.Set( imgLeft );
            if( imgRight.PixelFormat != PixelFormat.Format8bppIndexed )
                imgRight = converter.Set( imgRight );

            int width = imgLeft.Width;
            int height = imgLeft.Height;

            Bitmap destImg = ALRATO.IA.Image.GetGrayscaleImage( width,height );
            // The result takes the left image's palette, so grey levels mean the same in both.
            destImg.Palette = imgLeft.Palette;

            BitmapData srcData1 = imgLeft.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed );
            BitmapData srcData2 = imgRight.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadOnly, PixelFormat.Format8bppIndexed );
            BitmapData destData = destImg.LockBits(
                new Rectangle( 0, 0, width, height ),
                ImageLockMode.ReadWrite, PixelFormat.Format8bppIndexed );

            int srcPad1 = srcData1.Stride - width;
            int srcPad2 = srcData2.Stride - width;
            int destPad = destData.Stride - width;
            int calc = 0;

            byte* src1   = (byte*) srcData1.Scan0.ToPointer();
            byte* src2   = (byte*) srcData2.Scan0.ToPointer();
            byte* dest   = (byte*) destData.Scan0.ToPointer();
            for ( int y = 0; y < height; y++ ) {
                for ( int x = 0; x < width; x++, src1++, src2++, dest++ ) {
                    if( *(src2) <= 0 )  
                        calc = 255;
                    else
                        calc = (int) System.Math.Round( (float)*(src1) / (float)*(src2) );

                    *(dest) = ( calc <= 255 ) ? (byte)calc : (byte)255;
                }
                src1 += srcPad1;
                src2 += srcPad2;
                dest += destPad;
            }

            imgLeft.UnlockBits( srcData1 );
            imgRight.UnlockBits( srcData2 );
            destImg.UnlockBits( destData );

            return destImg;
        }
        
        /// <summary>
        /// Calc( Bitmap imgLeft, Bitmap imgRight )
        /// <para>Calc calculates the divide between two images</para>
        /// </summary>
        /// <param name="imgLeft">The input image - The left image as left image / right image</param>
        /// <param name="imgRight">The input image - The right image as left image / right image</param>
        public Bitmap Calc( Bitmap imgLeft, Bitmap imgRight ) {
            // Both images must share a pixel format and only 8bpp and 24bpp are divided; otherwise
            // imgLeft itself comes back, not a new image.
            if( imgLeft.PixelFormat != imgRight.PixelFormat )
                return imgLeft;
            PixelFormat format = imgLeft.PixelFormat;
            switch( format ) {
                case PixelFormat.Format8bppIndexed:
                    return Division8bpp( imgLeft, imgRight );
                case PixelFormat.Format24bppRgb:
                    return Division24bpp( imgLeft, imgRight );
                default:
                    return imgLeft;
            }
        } // public Bitmap Calc
       
        /// <summary>
        /// Return the divide of two images
        /// Insert no functinality in this version
        /// </summary>
        /// <param name="imgLeft">The input image - The left image as left image / right image</param>
        /// <param name="imgRight">The input image - The right image as left image / right image</param>
        public void Insert( ref Bitmap imgLeft, Bitmap imgRight ) {
            
        }

     
    } // public class Division
} // namespace ALRATO.IA.Arithmetric
namespace ALRATO.IA.SE {

    using System;
    /// <summary>
    /// Horizontal SE
    /// </summary>
    public class HorLine : ISE {
        /// <summary>
        /// Set SE filter
        /// </summary>
        public byte[,] Set() {
            // Only the middle row is set, so used as an Erosion element it compares each pixel
            // with its left and right neighbours only.
            return new byte[,]{{0,0,0},
                               { 1, 1, 1},
                               { 0,0,0}};
        } 
    }
}
namespace ALRATO.IA.Feature {
    using System;
    using System.Drawing;
    using ALRATO.IA.Measurement;

    /// <summary>
    /// <para>This class returns the Y-Max point for the image object</para>
    /// </summary>
    public class YMax : IFeature {
        //----------------------------------------
        // variable definition
        //
        FeatureObject feat = new FeatureObject( FSFEATURE.YMAX );

        // Constructor
        public YMax() {
            
        }

        //----------------------------------------
        // Function and methods
        // Compute ( IFeature )
        /// <summary>
        /// Compute
        /// <para>For the image object the northern border must be computed.</para>
        /// </summary>
        /// <param name="imageObject">The image object</param>
        public FeatureObject Compute(ref ImageObject imageObject) {
            // The value is location plus height, e.g. Y 10 and height 5 give 15, not 14.
            feat.FeatureValue = imageObject.ImgLocation.Y + imageObject.ImgObject.Height;
            return feat;
        } 
       
    } // public class YMax
    
    // ----------------------------------------------------------------------
   /// <summary>
    /// <para>This class returns the X-Max point for the image border points</para>
    /// </summary>
    public class XMax : IFeature {
        //----------------------------------------
        // variable definition
        //
        FeatureObject feat = new FeatureObject( FSFEATURE.XMAX );

        // Constructor
        public XMax() {
            
        }

        //----------------------------------------
        // Function and methods
        // Compute ( IFeature )
        /// <summary>
        /// Compute
        /// <para>The eastern border for the image object must be computed.</para>
        /// </summary>
        /// <param name="imageObject">The image object</param>
        public FeatureObject Compute(ref ImageObject imageObject) {
            // The value is location plus width, e.g. X 20 and width 8 give 28.
            feat.FeatureValue = imageObject.ImgLocation.X + imageObject.ImgObject.Width;
            return feat;
        } 
    } // public class XMax
} // namespace ALRATO.IA.Feature
namespace ALRATO.IA.Filter {

    using System;
    using System.Drawing;

    /// <summary>
    /// ALRATO.IA.Fitler - Gauss3x3_2
    /// </summary>
    public class Gauss3x3_2 : IFilter {
        public int[,] Set() {
            // The weights sum to 32, e.g. a flat area of 100 gives 3200, which divided by 32 is
            // 100 again.
            return new int[,]{{1, 4, 1},
                              {4,12, 4},
                              {1, 4, 1}};
        }
    } // public class Gauss3x3_2
} // namespace ALRATO.IA.Filter
