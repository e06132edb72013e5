/*
 * Converts between System.Drawing colors and six-digit hexadecimal RGB strings. ColorToHex writes
 * red, green and blue as two uppercase digits each and drops alpha. HexToColor first passes its
 * input through ExtractHD, which keeps only hex-digit characters, and then parses three two-digit
 * pairs. Malformed hex text yields Color.Empty rather than an exception.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace EvvaTra.Common
{
    public class FSConvert
    {
        public static string ColorToHex(Color color)
        {
            //get the ints from the color
            var bytes = new byte[3];
            bytes[0] = color.R;
            bytes[1] = color.G;
            bytes[2] = color.B;


            //create the hex characters
            var chars = new char[bytes.Length * 2];

            for (var i = 0; i < bytes.Length; i++)
            {
                var b = bytes[i];

                // The high nibble and then the low nibble index hexDigits. For Color.FromArgb(255,
                // 128, 0), the bytes 255, 128 and 0 give F F, 8 0 and 0 0, so the result is
                // "FF8000" with no leading #.
                chars[i * 2] = hexDigits[b >> 4];
                chars[i * 2 + 1] = hexDigits[b & 0xF];
            }

            return new string(chars);
        }
        private static readonly char[] hexDigits = {
            '0', '1', '2', '3', '4', '5', '6', '7',
            '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
        };

        public static Color HexToColor(string hexString)
        {
            var s = ExtractHD(hexString);

            // Because non-hex characters were stripped, "#ff8000" and "ff 80 00" both arrive here
            // as "ff8000". Three-digit shorthand and eight-digit ARGB text fail this length check.
            if (s.Length != 6)
            {
                return Color.Empty;
            }

            var r = s.Substring(0, 2);
            var g = s.Substring(2, 2);
            var b = s.Substring(4, 2);

            Color result;

            try
            {
                var rr = int.Parse(r, System.Globalization.NumberStyles.HexNumber);
                var gg = int.Parse(g, System.Globalization.NumberStyles.HexNumber);
                var bb = int.Parse(b, System.Globalization.NumberStyles.HexNumber);

                // Color.FromArgb with three components sets alpha to 255, so a round trip through
                // ColorToHex loses any transparency.
                result = Color.FromArgb(rr, gg, bb);
            }
            catch
            {
                return Color.Empty;
            }

            return result;
        }
        public static string ExtractHD(string input)
        {
            var hdRegex = new Regex("[abcdefABCDEF\\d]+", RegexOptions.Compiled);

            var hd = string.Empty;

            try
            {
                // A null input makes the foreach throw. The catch then shows a warning box, and
                // the method returns the empty string whichever button is pressed, which
                // HexToColor rejects as not six digits.
                foreach (var a in input)
                {
                    if (hdRegex.IsMatch(a.ToString()))
                    {
                        hd += a.ToString();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(
                    @"Unable to read any color XMLElement! May be you have chosen any old XML file version. I am going ahead loading the XML file. But, to fix the problem, save this XML file one time using the same name!",
                    @"Have a small conversion problem detected!", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);
            }


            return hd;
        }
    }
}
