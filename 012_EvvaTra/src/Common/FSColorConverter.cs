/*
 * Converts colours between 0..255 RGB channels and an HSI triple whose hue runs 0..359 degrees and
 * whose saturation and intensity run 0..255. ColorToHSI and HSIToColor copy channels between
 * System.Drawing.Color and RGB and then call RGBtoHSI or HSItoRGB, which rely on the min and max
 * helpers. Intensity is the largest channel and saturation is the spread relative to it, much like
 * the HSV model. Both converters return an all-zero result when any input is out of range, and
 * integer truncation means a round trip may not return the exact input.
 */
using System;
using System.Drawing;

namespace EvvaTra.Common
{
    public class RGB
    {
        public RGB()
        {
            R = 0;
            G = 0;
            B = 0;
        }

        public int R {get;set;}
        public int G {get;set;}
        public int B { get; set; }
    }

    /// <summary>
    /// Starts at zero; the converters hand back an untouched instance when their input is out of
    /// range.
    /// </summary>
    public class HSI
    {
        public HSI()
        {
            H = 0;
            S = 0;
            I = 0;
        }

        public int H {get;set;}
        public int S { get; set; }
        public int I { get; set; }
    }

    [IsTested]
    [Author("Alex Example", Version = 1, Date = "28.02.2009")]
    public class FSColorConverter
    {
        /// <summary>
        /// Returns the largest of three values using pairwise comparisons; on a tie the shared
        /// value comes back, e.g. (5, 9, 9) gives 9.
        /// </summary>
        [IsTested]
        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        static int GetGreatestValue(int r, int g, int b)
        {
            if (r < g)
            {
                if (g >= b)
                {
                    return g;
                }
                else
                {
                    return b;
                }
            }
            else
            {
                if (r < b)
                {
                    if (b >= g)
                    {
                        return b;
                    }
                    else
                    {
                        return g;
                    }
                }
                else
                {
                    return r;
                }
            }
        }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        static int GetGreatestValue(RGB rgb)
        {
            if (rgb.R < rgb.G)
            {
                if (rgb.G >= rgb.B)
                {
                    return rgb.G;
                }
                else
                {
                    return rgb.B;
                }
            }
            else
            {
                if (rgb.R < rgb.B)
                {
                    if (rgb.B >= rgb.G)
                    {
                        return rgb.B;
                    }
                    else
                    {
                        return rgb.G;
                    }
                }
                else
                {
                    return rgb.R;
                }
            }
        }

        /// <summary>
        /// Returns the smallest of three values, mirroring GetGreatestValue: (200, 50, 120) takes
        /// the g &lt; r branch and, as b &gt;= g, returns 50.
        /// </summary>
        [IsTested]
        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        static int GetSmallestValue(int r, int g, int b)
        {
            if (g < r)
            {
                if (b >= g)
                {
                    return g;
                }
                else
                {
                    return b;
                }
            }
            else
            {
                if (b < r)
                {
                    if (g >= b)
                    {
                        return b;
                    }
                    else
                    {
                        return g;
                    }
                }
                else
                {
                    return r;
                }
            }
        }

        /// <summary>
        /// RGBtoHSI subtracts this result from the maximum to get the chroma c.
        /// </summary>
        [IsTested]
        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        static int GetSmallestValue(RGB rgb)
        {
            if (rgb.G < rgb.R)
            {
                if (rgb.B >= rgb.G)
                {
                    return rgb.G;
                }
                else
                {
                    return rgb.B;
                }
            }
            else
            {
                if (rgb.B < rgb.R)
                {
                    if (rgb.G >= rgb.B)
                    {
                        return rgb.B;
                    }
                    else
                    {
                        return rgb.G;
                    }
                }
                else
                {
                    return rgb.R;
                }
            }
        }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        public static HSI ColorToHSI(Color color)
        {
            // Only the red, green and blue bytes are copied, so alpha plays no part in the result.
            RGB rgb = new RGB();
            rgb.R=color.R;
            rgb.G=color.G;
            rgb.B=color.B;

            return RGBtoHSI(rgb);
        }

        [IsTested]
        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        public static Color HSIToColor(HSI hsi)
        {
            RGB rgb=HSItoRGB(hsi);
            // The three-argument FromArgb gives a fully opaque colour; an out-of-range HSI arrives
            // here as black.
            Color color = Color.FromArgb(rgb.R, rgb.G, rgb.B);

            return color;
        }

        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        [IsTested]
        public static HSI RGBtoHSI(RGB rgb)
        {
            HSI hsi = new HSI();
            // Each channel must lie in 0..255. Any other value returns the all-zero HSI instead of
            // throwing, and callers cannot tell that apart from pure black.
            if (0 > rgb.R || rgb.R > 255)
            {
                return hsi;
            }

            if (0 > rgb.G || rgb.G > 255)
            {
                return hsi;
            }

            if (0 > rgb.B || rgb.B > 255)
            {
                return hsi;
            }

            int max = GetGreatestValue(rgb);
            int min = GetSmallestValue(rgb);
            // c is a double so the hue divisions below run in floating point.
            double c = max - min;

            hsi.I = max;

            //Compute S
            if (c == 0)
            {
                //for all Colors with S = 0 the hue is not defined
                //this happens when all r,g and b have the same value
                hsi.S = 0;
            }
            else
            {
                // c never exceeds max, so S stays in 0..255, and max is nonzero here because c >
                // 0. For (255, 128, 0): c = 255 and S = 255.
                hsi.S = (int)((c *255) / max);
            }

            //Compute H
            if (hsi.S == 0)
            {
                //for colors with no color information hue is not defined and set to 0
                hsi.H = 0;
            }
            else
            {
                // Each temp is max minus its channel scaled to 60 degrees per unit of chroma,
                // truncated separately; the differences below cancel max. For (255, 128, 0): temp2
                // = 255 - 30 = 225 and temp3 = 255.
                int temp1 = max - (int)(rgb.R * 60.0 / c);
                int temp2 = max - (int)(rgb.G * 60.0 / c);
                int temp3 = max - (int)(rgb.B * 60.0 / c);

                //detect Section
                if (rgb.R == max)
                {
                    // Red is checked first, so it wins ties with another channel; the example
                    // gives 255 - 225 = 30.
                    hsi.H = temp3 - temp2;
                }
                else if (rgb.G == max)
                {
                    hsi.H = 120 + temp1 - temp3;
                }
                else
                {
                    hsi.H = 240 + temp2 - temp1;
                }

                //move a negative Hue into the positive range
                if (hsi.H < 0)
                {
                    // A red-sector hue goes negative when blue exceeds green, e.g. -20 becomes
                    // 340.
                    hsi.H = hsi.H + 360;
                }
            }

            return hsi;
        }


        [IsTested]
        [Author("Alex Example", Version = 1, Date = "28.02.2009")]
        public static RGB HSItoRGB(HSI hsi)
        {
            RGB rgb = new RGB();
            // H must be 0..359 and S and I 0..255, else black is returned. The cap on H keeps the
            // sector index n / 360 within 0..5.
            if (0 > hsi.H || hsi.H > 359)
            {
                return rgb;
            }

            if (0 > hsi.S || hsi.S > 255)
            {
                return rgb;
            }

            if (0 > hsi.I || hsi.I > 255)
            {
                return rgb;
            }

            //A very simple transformation.
            if (hsi.S == 0)
            {
                rgb.R = rgb.G = rgb.B = hsi.I;
            }
            else
            {
                //convert hue to 360 parts
                int n = hsi.H * 6;
                // n / 360 picks the 60-degree sector, and f is the position inside it, from 0 up
                // to below 360.
                double f = n % 360;

                // b is the lowest channel; r falls and g rises as f moves through the sector. For
                // H = 30, S = 255, I = 255: n = 180, f = 180, b = 0 and g = (int)127.5 = 127.
                int b = (int)(hsi.I * (255.0 - hsi.S) / 255.0);
                int r = (int)(hsi.I * (255.0 - (hsi.S * f / 360.0)) / 255.0);
                int g = (int)(hsi.I * (255.0 - (hsi.S * (360.0 - f) / 360.0)) / 255.0);

                // Each sector places I, the rising value and the falling value on different
                // channels. The example lands in sector 0 and gives (255, 127, 0), one below the
                // 128 it started from in RGBtoHSI.
                switch (n / 360)
                {
                    case 0:
                        rgb.R = hsi.I;
                        rgb.G = g;
                        rgb.B = b;

                        break;
                    case 1:
                        rgb.R = r;
                        rgb.G = hsi.I;
                        rgb.B = b;
                        break;
                    case 2:
                        rgb.R = b;
                        rgb.G = hsi.I;
                        rgb.B = g;
                        break;
                    case 3:
                        rgb.R = b;
                        rgb.G = r;
                        rgb.B = hsi.I;
                        break;
                    case 4:
                        rgb.R = g;
                        rgb.G = b;
                        rgb.B = hsi.I;
                        break;
                    default:
                        rgb.R = hsi.I;
                        rgb.G = b;
                        rgb.B = r;
                        break;
                }
            }

            return rgb;
        }
    }
}
