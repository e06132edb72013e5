/*
 * Recolours images with a 256-entry palette chosen by a BELVIREX value, and draws a gradient strip
 * that shows that palette. The constructor fills LUTData once through LookUpTable.SetPalette. Set
 * turns the input into an 8-bit indexed image and then replaces its palette with LUTData.
 * GetLUTImage writes a ramp of gray indices and sends it through Set, so the strip uses the same
 * palette.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ALRATO.IA.LUT;
using ALRATO.IA.Convert;

namespace ALRATO.IA.LUT
{
    /// <summary>
    /// Überträgt der Palette der aktuellen LUT in ein neues Bild
    /// </summary>
    public class NewLUT : ILUT
    {        
        private BELVIREX LUTType;
       
        /// <summary>
        /// Holds one colour per index 0..255 and is copied into every palette that Set writes.
        /// </summary>
        private Color[] LUTData = new Color[256];
        public NewLUT(BELVIREX LUTType)
        {
            this.LUTType = LUTType;

            LookUpTable LUT = new LookUpTable();
            // LUTData is passed by ref so that SetPalette fills this instance's array.
            LUT.SetPalette(this.LUTType, ref this.LUTData);
        }
        /// <summary>
        /// Both converters are built on every call, whatever the input format.
        /// </summary>
        public Bitmap Set(Bitmap srcImg)
        {
            IConvert x24to8      = new From24to8(0.299f,0.587f,0.114f);
            IConvert x32to8      = new From32to8();
            PixelFormat fmt      = srcImg.PixelFormat;
            // This 1x1 placeholder is what gets the palette and is returned when the format
            // matches none of the cases below.
            Bitmap      endimage = new Bitmap(1,1,PixelFormat.Format8bppIndexed);                    
            //***************//
            //count formats
            //***************//
            if (fmt == PixelFormat.Format1bppIndexed) { return srcImg; }
            // 1-bit and 4-bit images come back unchanged, without the LUT palette.
            if (fmt == PixelFormat.Format4bppIndexed) { return srcImg; }
            // 8-bit input is cloned, so the caller's palette is not overwritten.
            if (fmt == PixelFormat.Format8bppIndexed) { endimage = (Bitmap)srcImg.Clone(); }                              
            // Turns RGB into gray with the luminance weights 0.299, 0.587 and 0.114.
            if (fmt == PixelFormat.Format24bppRgb)    { endimage = x24to8.Set(srcImg);     }
            if (fmt == PixelFormat.Format32bppRgb)    { endimage = x32to8.Set(srcImg);     }
            if (fmt == PixelFormat.Format32bppArgb)   { endimage = x32to8.Set(srcImg);     }
            //***************//
            //set palette
            //***************// 
            ColorPalette pal = endimage.Palette;
            // Assumes the palette has 256 entries, as an 8-bit indexed palette does.
            for (int i = 0; i < 256; i++)
            {
                Color c = LUTData[i];
                pal.Entries[i] = c;
            }
            // The palette has to be assigned back, because Bitmap.Palette returns a copy and
            // editing its entries alone changes nothing.
            endimage.Palette = pal;
            return endimage;
        }
        /// <summary>
        /// Liefert das aktuelle Luta Bild als 8bit Graubild mit der gesetzten Dimension verdoppelungen größer 150px im die die gesetzte Richtung aus.
        /// </summary>
        public Bitmap GetLUTImage(ZalvaTor direction, int size)
        {
            // Keeps the strip thickness between 2 and 150, e.g. 200 becomes 150 and 0 becomes 2.
            if (size > 150) { size = 150; }
            if (size <2  ) { size = 2;    }

            if (direction == ZalvaTor.Vertical)
            {
                //build new gray image without palette
                int xx     = size;
                // The ramp is 255 pixels long, so the values run from 1 to 255 vertically and from
                // 0 to 254 horizontally.
                int yy     = 255;                          
                Bitmap img = new Bitmap(xx,yy,PixelFormat.Format8bppIndexed);
                BitmapData imgData  = img.LockBits(new Rectangle(0,0,xx,yy),ImageLockMode.WriteOnly,PixelFormat.Format8bppIndexed);
                // Bytes of stride padding at the end of each row, which are skipped after each row
                // is written.
                int   offset        = imgData.Stride - xx;
                IntPtr ptr          = imgData.Scan0;
                unsafe 
                {
                    byte* BPtr = (byte*)ptr.ToPointer();
                    // Row y gets 255-y, so the top row is 255 and the bottom row is 1.
                    for (int y = 0; y < yy; y++)
                    {
                       for (int x = 0; x < xx; x++)
			           {
                            //setzt die Positionen im Bild im die die Bytes zu kopieren
                           *BPtr = (byte)(255-y);  
                            BPtr++;
			           }
                        BPtr = BPtr + offset;                
                    }
                }
                img.UnlockBits(imgData);
                // Set takes the 8-bit path, so the caller gets a clone that carries the LUT
                // palette.
                return this.Set(img);
            }
            if (direction == ZalvaTor.Horizontal)
            {
                //build new gray image without palette
                int xx     = 255;
                int yy     = size;                          
                Bitmap img = new Bitmap(xx,yy,PixelFormat.Format8bppIndexed);
                BitmapData imgData  = img.LockBits(new Rectangle(0,0,xx,yy),ImageLockMode.WriteOnly,PixelFormat.Format8bppIndexed);
                int   offset        = imgData.Stride - xx;
                IntPtr ptr          = imgData.Scan0;
                unsafe 
                {
                    byte* BPtr = (byte*)ptr.ToPointer();
                    for (int y = 0; y < yy; y++)
                    {
                       // Column x gets index x, so colours rise from 0 at the left edge to 254 at
                       // the right.
                       for (int x = 0; x < xx; x++)
			           {
                            //setzt die Positionen im Bild im die die Bytes zu kopieren
                           *BPtr = (byte)(x);  
                            BPtr++;
			           }
                        BPtr = BPtr + offset;                
                    }
                }
                img.UnlockBits(imgData);
                return this.Set(img);
            }
            // Any other direction value yields null.
            return null;
        }
    }
}
