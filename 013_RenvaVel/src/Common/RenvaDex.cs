using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using System.Globalization;

namespace RenvaVel.Common
{
    /// <summary>
    /// Class that converts string to something.
    /// if you need to convert something to string, try class "Convert"
    /// this class helps you with string conversions
    /// </summary>
    public class RenvaDex
    {
        /// <summary>
        /// convert a string like 10111111
        /// into a byte
        /// </summary>
        /// <param name="sDual">string with +/- and numbers 0 or 1</param>
        /// <returns>byte</returns>
        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public byte DualString2ByteNumber(string sDual)
        {
            // Throws when the string holds characters other than 0 and 1, or when the value
            // exceeds 8 bits.
            return Convert.ToByte(sDual, 2);
        }

        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public long HexString2DecNumber(string sHEX)
        {
            return Convert.ToInt64(sHEX, 16);
        }

        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        [IsTested()]
        public string Hex2String(int nHEX)
        {
                return String.Format("{0:X}", nHEX);
        }

       /// <summary>
       /// convert an unsigned long to its binary format as string
       /// +0000 0000
       /// </summary>
       /// <param name="number">8 byte number to convert</param>
       /// <returns>string wiith +/- and 64 numbers (0 or 1)</returns>
       [IsTested()]
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       public string DualNumber(ulong number)
       {
           String dual = String.Empty;
           for (int i = 0; i < 64; i++)
           {
               // Each pass prepends the lowest bit and shifts it out, so after 64 passes all bits
               // are written with the most significant bit first.
               dual = (number & 1).ToString() + dual;
               number = number >> 1;
           }
           // The unsigned overload always reports "+". The other overloads rely on the fixed
           // length of 65 characters for their Substring offsets.
           return "+" + dual;

       }

       /// <summary>
       /// convert an long to its binary format as string
       /// +0000 0000
       /// </summary>
       /// <param name="number">8 byte number to convert</param>
       /// <returns>string wiith +/- and 64 numbers (0 or 1)</returns>
       [IsTested()]
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       public string DualNumber(long number)
       {
           String dual = String.Empty;
           bool minus = false;
           if (number< 0 )
           {
                minus = true;
                // The bits are taken from the magnitude, and the sign is prepended separately
                // below, so this is sign and magnitude rather than two's complement.
                number *= -1;
           }
           for (int i = 0; i < 64; i++)
           {
               dual = (number & 1).ToString() + dual;
               number = number >> 1;
           }

           // The sign must be added after the loop, because the loop builds exactly 64 digits and
           // callers cut by fixed offsets.
           if (minus )
           {
                dual = "-" + dual;
           }
           else
           {
                dual = "+" + dual;
           }


           return dual;

       }

       /// <summary>
       /// convert an int to its binary format as string
       /// +0000 0000
       /// </summary>
       /// <param name="number">4 byte number to convert</param>
       /// <returns>string wiith +/- and 32 numbers (0 or 1)</returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string DualNumber(int number)
       {
            if (number >= 0)
            {
                // The long overload yields a sign plus 64 digits (65 characters), so index 33
                // skips the sign and the upper 32 bits. The long cast keeps the magnitude, so -5
                // gives "-" and 29 zeros followed by 101.
                return "+" + DualNumber((long)number).Substring(33, 32);
            }
            else
            {
                // The sign is taken from the int itself, because the 32 digits cut from the long
                // result carry only the magnitude.
                return "-" + DualNumber((long)number).Substring(33, 32);
            }
        }

       /// <summary>
       /// convert an unsigned int to its binary format as string
       /// +0000 0000
       /// </summary>
       /// <param name="number">4 byte number to convert</param>
       /// <returns>string wiith +/- and 32 numbers (0 or 1)</returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string DualNumber(uint number)
       {
           // The ulong overload also returns 65 characters, so index 33 takes the low 32 bits. For
           // example, 5 gives "+" and 29 zeros followed by 101.
           return "+" + DualNumber((ulong)number).Substring(33, 32);
       }

       /// <summary>
       /// convert an short to its binary format as string
       /// +0000 0000
       /// </summary>
       /// <param name="number">2 byte number to convert</param>
       /// <returns>string wiith +/- and 16 numbers (0 or 1)</returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string DualNumber(short number)
       {
           if (number >= 0)
           {
               // Index 49 skips the sign and the upper 48 bits of the 65-character long result,
               // which leaves the low 16 digits.
               return "+" + DualNumber((long)number).Substring(49, 16);
           }
           else
           {
               return "-" + DualNumber((long)number).Substring(49, 16);
           }
       }

       /// <summary>
       /// convert an unsigned short to its binary format as string
       /// +0000 0000
       /// </summary>
       /// <param name="number">2 byte number to convert</param>
       /// <returns>string wiith +/- and 16 numbers (0 or 1)</returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string DualNumber(ushort number)
       {
           // This uses the same 65-character layout as the ulong overload, so index 49 keeps the
           // low 16 bits.
           return "+" + DualNumber((ulong)number).Substring(49, 16);
       }

       /// <summary>
       /// convert an byte to its binary format as string
       /// +0000 0000
       /// </summary>
       /// <param name="number">1 byte number to convert</param>
       /// <returns>string wiith +/- and 8 numbers (0 or 1)</returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string DualNumber(byte number)
       {
           // Index 57 keeps the last 8 digits. For example, 10 gives "+00001010".
           return "+" + DualNumber((ulong)number).Substring(57, 8);
       }

        /// <summary>
        /// convert to currency formated string
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string NumberAsCurrency(double number)
       {
           // The output depends on the current culture's currency symbol and decimal separator.
           return number.ToString("C");
        }

        /// <summary>
        /// convert to ^ formated string (ENtwicklungsform)
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public string NumberAsScience(double number)
        {
            return number.ToString("e");
        }

        /// <summary>
        /// convert to %-format
        /// 0,12 => 12,00 %
        ///  
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string NumberAsPercent(double number)
       {
           // The "P" format multiplies by 100, so 0.12 gives 12.00 % in the current culture's
           // notation.
           return number.ToString("P");
        }

        /// <summary>
        /// Konvertiert ein Byte Wert in einen Lesbaren Wert
        /// </summary>
        /// <param name="byteValue"></param>
        /// <param name="format">"0.000";"# ##0,0;-# ##0,0"</param>
        /// <returns></returns>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string ByteToReadableFormat(long byteValue, string format)
        {
            // Byte -> KB -> MB -> GB
            if (byteValue < 1024)
            {
                // Below 1024 the raw count is printed, and the format argument is ignored.
                return byteValue + " Byte";
            }
            else if (byteValue < 1048576)
            {
                // The thresholds are powers of 1024: 1048576 is 1024 squared and 1073741824 is
                // 1024 cubed. With format "0.0", 1536 bytes gives "1.5 KB".
                return string.Format("{0:" +format+ "} KB", byteValue / 1024f);
            }
            else if ((byteValue < 1073741824))
            {
                return string.Format("{0:" +format+ "} MB", byteValue / 1048576f);
            }
            else
            {
                // Float division keeps the fraction, so 1610612736 bytes with "0.0" gives "1.5
                // GB".
                return string.Format("{0:" +format+ "} GB", byteValue / 1073741824f);
            }
        }

       /// <summary>
       /// Konvertiert ein Byte Wert in KB
       /// </summary>
       /// <param name="byteValue"></param>
       /// <param name="format">ohne Einheit</param>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public string ByteToKiloByte(long byteValue, string format)
        {
            // No unit is appended here. With format "0.00", 1536 gives "1.50" in the current
            // culture.
            return string.Format("{0:" + format + "}", (byteValue / 1024f));
        }

        /// <summary>
        /// Konvertiert ein Byte Wert in MB
        /// </summary>
        /// <param name="byteValue"></param>
        /// <param name="format">ohne Einheit</param>
       [IsTested()]
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       public string ByteToMegaByte(long byteValue, string format)
        {
            return string.Format("{0:" + format + "}", (byteValue / 1048576f));
        }

       /// <summary>
       /// Konvertiert ein Byte Wert in GB
       /// </summary>
       /// <param name="byteValue"></param>
       /// <param name="format">ohne Einheit</param>
       [IsTested()]
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       public string ByteToGigaByte(long byteValue, string format)
        {
            return string.Format("{0:" + format + "}", (byteValue / 1073741824f));
        }


        /// <summary>Methode sortiert eine Stringcollection.</summary>
        /// <param name="col">sie zu sortierende Collection</param>
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       [IsTested()]
       public void SortStringCollection(StringCollection col)
        {
            // The collection is sorted in place. The copy is needed because StringCollection has
            // no sort of its own, and its count stays unchanged.
            String[] sortList = new String[col.Count];
            col.CopyTo(sortList, 0);
            System.Array.Sort(sortList);
            for (int i = 0; i < sortList.Length; i++)
            {
                col[i] = sortList[i];
            }
        }

        #region Laenge

        /// <summary>
        /// Kuerzt einen string auf eine gewuenschte Groesse || sprengt er nicht zusammen
        /// </summary>
        /// <param name="source">string soll gekuerzt werden</param>
        /// <param name="maxCharCount">gewuenschte Laenge</param>
        /// <returns>gekuerzter string</returns>
       [IsTested()]
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       public static string MatchStringLength(string source, int maxCharCount)
        {
            string dest = string.Empty;
            string[] words = source.Split(' ');

            if (source.Length <= maxCharCount)
            {
                return source;
            }

            // When even the first word does not fit, it is cut to maxCharCount - 4 so that " ..."
            // brings the result back to exactly maxCharCount.
            if ((words.Length > 0) && (words[0].Length + 5 > maxCharCount))
            {
                //abschneiden... mit " ..."
                return words[0].Substring(0, maxCharCount - 4) + " ...";
            }

            // sonnst wortweise
            for (int i = 0; i < words.Length; i++)
            {
                // The 5 reserves room for the leading space of the next word plus " ...". Note
                // that dest starts with a space, because every word is prepended with one.
                if (dest.Length + words[i].Length + 5 > maxCharCount)
                {
                    return dest + " ...";
                }
                else
                {
                    dest = dest + " " + words[i];
                }
            }

            // This is only reached when every word fit during the loop.
            return source;
        }

        #endregion Laenge

        #region Zahl

        /// <summary>
        /// Extrahiert alle gefundenenen Zahlen
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
       [IsTested()]
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       public Int64[] ExtractNumbers(string source)
        {
            // Each run of digits becomes one number, so "a12b345" gives {12, 345}. Convert.ToInt64
            // throws on a run that exceeds the range of long.
            MatchCollection matches = Regex.Matches(source, @"\d{1,}");
            Int64[] result = new Int64[matches.Count];
            for (int i = 0; i < matches.Count; i++)
            {
                result[i] = Convert.ToInt64(matches[i].Value);
            }

            return result;
        }

        /// <summary>
        /// es wird geprüft ob der String mit einer Zahl beginnt, 
        /// wenn dieser mit einer zahl beginnt wird die Anzahl der
        /// gefundenen Ziffern zurückgegeben
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public int NumberAtStart(string source)
        {
            Match m = Regex.Match(source, @"^\d+");
            if (m.Success)
            {
                // The returned value is the count of leading digits, not their value. For example,
                // "123abc" gives 3 and "abc" gives 0.
                return m.Length;
            }

            return 0;
        }
        #endregion Zahl

        #region RandomString
        /// <summary>
        /// Erzeugt einen zufaelligen String
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
       [IsTested()]
       [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
       public string RandomString(int count)
        {
            string s = string.Empty;
            RNGCryptoServiceProvider rnd = new RNGCryptoServiceProvider();
            byte[] data = new byte[count];

            // Count bytes are drawn, so the result has exactly count characters.
            rnd.GetNonZeroBytes(data);

            for (int i = 0; i < count; i++)
            {
                // a - z        von 97 - 122
                data[i] = (byte)((data[i] / 9.81) + 97);

                s += (char)data[i];
            }

            return s;
        }
        #endregion RandomString

        #region ToSingleSpace

        /// <summary>
        /// Reduziert alle mehrfach Spaces auf Spaces
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public string ToSingleSpace(string source)
        {
            // A single Replace pass turns four spaces into two, so the loop repeats until no
            // double space remains.
            while (source.IndexOf("  ") > -1)
            {
                source = source.Replace("  ", " ");
            }

            return source;
        }
        #endregion
        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public string ToSingleChar(string source, char c)
        {
            string r2 = new string(c, 2);
            string r1 = new string(c, 1);

            // This follows the same repeat-until-stable rule as ToSingleSpace, but for any
            // character c.
            while (source.IndexOf(r2) > -1)
            {
                source = source.Replace(r2, r1);
            }

            return source;
        }

        #region GetWords
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        [IsTested()]
        public string[] GetWords(string source)
        {
            // Words are runs of letters, digits or underscores. Everything else separates them.
            MatchCollection matches = Regex.Matches(source, @"\w{1,}");
            string[] result = new string[matches.Count];
            for (int i = 0; i < matches.Count; i++)
            {
                result[i] = matches[i].Value;
            }

            return result;
        }
        #endregion GetWords

        #region Replace
        /// <summary>
        /// Replace
        /// </summary>
        /// <param name="source"></param>
        /// <param name="find"></param>
        /// <param name="replacement"></param>
        /// <param name="ignoreCase"></param>
        /// <param name="start">first occurrence a 1 to replace</param>
        /// <param name="count">number of replacements, dont have to use (enter -1)</param>
        /// <returns></returns>
        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public static string Replace(string source, string find, string replacement, bool ignoreCase, int start, int count)
        {
            int startmatchpos = 0;
            int matchpos = 0;
            // The length is taken before lowering, and positions found in the lowered copy are
            // applied to the original source. This assumes that lowering does not change the
            // length.
            int findlen = find.Length;
            string dest = string.Empty;
            if (count == 0)
            {
                return source;
            }


            string sourcestr;

            if (ignoreCase)
            {
                // Only the search copy is lowered, so replaced-around text keeps its original
                // casing in the result.
                sourcestr = source.ToLower();
                find = find.ToLower();
            }
            else
                sourcestr = source;


            matchpos = sourcestr.IndexOf(find);
            int loopcnt = 0;
            int replaces = 0;

            while (matchpos != -1)
            {
                loopcnt++;

                // The parameter start is 1-based over occurrences. Replace("a-b-c", "-", "+",
                // false, 2, -1) keeps the first "-" and returns "a-b+c".
                if (loopcnt >= start)
                {
                    dest = dest + source.Substring(startmatchpos, matchpos - startmatchpos) + replacement;
                    startmatchpos = matchpos + findlen;
                    matchpos = sourcestr.IndexOf(find, startmatchpos);

                    replaces++;

                    // A negative count means unlimited. A count of zero already returned the
                    // source unchanged above.
                    if (replaces >= count && count > -1)
                    {
                        break;
                    }
                }
                else
                {
                    // Occurrences before start are copied through unchanged, including the matched
                    // text itself.
                    dest += source.Substring(startmatchpos, matchpos - startmatchpos + findlen);
                    startmatchpos = matchpos + findlen;
                    matchpos = sourcestr.IndexOf(find, startmatchpos);
                }
            }


            // This appends the tail after the last handled match. When no match exists, dest is
            // still empty, so the whole source is appended.
            if (startmatchpos < source.Length)
            {
                dest = dest + source.Substring(startmatchpos, source.Length - startmatchpos);
            }

            return dest;
        }
        #endregion Replace
        #region IsDate
        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public bool IsDate(string dateString)
        {
            try
            {
                // Any exception from parsing, including one caused by null, is reported as false.
                // This uses the current culture.
                DateTime d = DateTime.Parse(dateString);
                return true;
            }
            catch
            {
                return false;
            }
        }
        [IsTested()]
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        public bool IsDate(string dateString, CultureInfo culture)
        {
            try
            {
                // This is the same as the overload above, but the date is parsed with the given
                // culture.
                DateTime d = DateTime.Parse(dateString, culture);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion IsDate
        #region Count/Get Token
        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        [IsTested()]
        public int NumToken(string src, string separator)
        {
            string parsestring = src;
            int nCount = 0;
            MatchCollection mc;

            if (separator == " ")
            {
                parsestring = ToSingleSpace(parsestring);
                mc = Regex.Matches(parsestring, @"\w{1,}");
                nCount = mc.Count;

                return nCount;
            }

            parsestring = ToSingleSpace(parsestring);
            // For a separator other than a space, all spaces are removed first and then each
            // separator becomes a space. This way "a; b;c" with ";" becomes "a b c" and counts 3.
            string nstring = Replace(parsestring, " ", string.Empty, true, 1, -1);
            nstring = Replace(nstring, separator, " ", true, 1, -1);
            nstring = ToSingleSpace(nstring);
            // Tokens are counted as runs of word characters, so punctuation or other non-word
            // characters inside a token also split it.
            mc = Regex.Matches(nstring, @"\w{1,}");
            nCount = mc.Count;

            return nCount;
        }

        [Author("Max Mustermann", Version = 1, Date = "13.06.2009")]
        [IsTested()]
        public string GetToken(string src, string separator, int tockenPosition)
        {
            string parsestring = src;
            int nCount = 0;
            MatchCollection mc;

            // This must build the same match list as NumToken so that positions agree between the
            // two methods.
            if (separator == " ")
            {
                parsestring = ToSingleSpace(parsestring);
                mc = Regex.Matches(parsestring, @"\w{1,}");
                nCount = mc.Count;
            }
            else
            {
                parsestring = ToSingleSpace(parsestring);
                string nstring = Replace(parsestring, " ", string.Empty, true, 1, -1);
                nstring = Replace(nstring, separator, " ", true, 1, -1);
                nstring = ToSingleSpace(nstring);
                mc = Regex.Matches(nstring, @"\w{1,}");
                nCount = mc.Count;
            }

            if (nCount == 0)
            {
                return string.Empty;
            }

            // The parameter tockenPosition is zero-based. A position at or beyond the token count
            // returns an empty string rather than throwing.
            if (nCount > tockenPosition)
            {
                return mc[tockenPosition].Value;
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
