/*
 * Turns an ordered list of colour segments into dense lookup tables of 256, 4096, 16384 and 65536
 * entries, for 8, 12, 14 and 16 bits of intensity. CreateRGBValues gives each segment an equal
 * share of a table, and InterpolateLUTSegment blends that segment's control colours linearly
 * across its share. Optional under- and over-modulation colours then replace the bottom entry and
 * the top two. GetRGBArray builds each table on first request and caches it, and FillBitmap paints
 * the 12-bit table as a gradient strip. The static combine and gamma methods return new instances
 * that hold only remapped copies of another LUT's four tables, with an empty name and no segments.
 */
using System;
using System.Xml;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using SoftwarePatterns;
using CommonDataStructures.LUTs;

namespace LifFileBrowser
{
    public class LUT : IDisposable
    {
        /// <summary>
        /// Each table has 2^bits entries indexed by intensity and stays null until first built.
        /// </summary>
        private RGBColor[] m_RGBValues16bit;
        private RGBColor[] m_RGBValues12bit;
        private RGBColor[] m_RGBValues14bit;
        private RGBColor[] m_RGBValues8bit;
        /// <summary>
        /// Each element is an RGBColor[] of control colours. The list order decides which part of
        /// the table each segment fills.
        /// </summary>
        private ArrayList m_LUTSegments;
        private string m_Name;
        /// <summary>
        /// Empty means no override. When set, these colours are written over the ends of every
        /// table built afterwards.
        /// </summary>
        private RGBColor m_Overmodulated = RGBColor.Empty;
        private RGBColor m_Undermodulated = RGBColor.Empty;
        /// <summary>
        /// Only the public segment constructor changes this; the XML constructor and the derived
        /// instances keep true.
        /// </summary>
        private bool m_bIsCustomLUT = true;

        #region _____ Init ________________________________________________________________

        private LUT()
        {
            m_Name = string.Empty;
        }

        /// <summary>
        /// Creates an instance of the LUT class
        /// </summary>
        /// <param name="Name">Name of the LUT</param>
        /// <param name="bIsCustomLUT">Tells if it is a custom LUT or a pre-defined LUT</param>
        /// <param name="LUTSegments">LUT segments (Note: ordering is important!)</param>
        public LUT(string Name,
                   bool bIsCustomLUT,
                   ArrayList LUTSegments,
                   RGBColor over,
                   RGBColor under,
                   bool bSuspendInitialization)
        {
            m_Name = Name;
            m_bIsCustomLUT = bIsCustomLUT;
            m_Overmodulated = over;
            m_Undermodulated = under;

            // The caller's list is kept by reference, so later changes to it show up in any table
            // built afterwards.
            m_LUTSegments = LUTSegments;
            // With initialisation suspended, no table is built here and GetRGBArray builds each on
            // demand. Otherwise the 8-, 12- and 16-bit tables are built now, and the 14-bit table
            // is always deferred.
            if (!bSuspendInitialization)
            {
                m_RGBValues16bit = CreateRGBValues(16, LUTSegments, over, under);
                m_RGBValues12bit = CreateRGBValues(12, LUTSegments, over, under);
                m_RGBValues8bit = CreateRGBValues(8, LUTSegments, over, under);
            }
        }

        /// <summary>
        /// Reads the Name attribute and then the children by element name, ignoring unknown ones.
        /// Segments are appended in document order, and each modulation colour comes from its
        /// element's first child. No table is built here. Any exception, including a child node
        /// that is not an element, ends the reading, is traced, and leaves whatever was read so
        /// far.
        /// </summary>
        public LUT(XmlElement LUTNode)
        {
            try
            {
                m_Name = LUTNode.GetAttribute("Name");
                m_LUTSegments = new ArrayList();
                foreach (XmlElement OneNode in LUTNode.ChildNodes)
                {
                    if (OneNode.Name == "Undermodulated")
                    {
                        m_Undermodulated = RGBColor.FromXML(OneNode.ChildNodes[0] as XmlElement);
                    }
                    if (OneNode.Name == "Overmodulated")
                    {
                        m_Overmodulated = RGBColor.FromXML(OneNode.ChildNodes[0] as XmlElement);
                    }
                    if (OneNode.Name == "LUTSegment")
                    {
                        RGBColor[] LUTSegment = new RGBColor[OneNode.ChildNodes.Count];
                        for (int i = 0; i < OneNode.ChildNodes.Count; i++)
                        {
                            LUTSegment[i] = RGBColor.FromXML(OneNode.ChildNodes[i] as XmlElement);
                        }

                        m_LUTSegments.Add(LUTSegment);
                    }
                }
            }
            catch(Exception exception)
            {
                DebugTracer dt = new DebugTracer();
                dt.Write(exception);
                dt.Trace();
            }
        }

        #endregion _____ Init ________________________________________________________________

        #region _____ RGB preparation ________________________________________________________________

        /// <summary>
        /// Drops the four cached tables and forces a full collection. The segments are kept, so
        /// GetRGBArray can rebuild the tables afterwards.
        /// </summary>
        public void Dispose()
        {
            m_RGBValues8bit = null;
            m_RGBValues12bit = null;
            m_RGBValues16bit = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Splits the table into equal, non-overlapping index ranges, one per segment. Subtracting
        /// the segment count reserves the one-step gap between neighbouring ranges. For 8 bits and
        /// three segments the share is 253/3 ≈ 84.333. The ranges become 0..84, 85..169 and
        /// 170..255. The last end sums to 254.99999…, which the 0.00005 nudge lifts to 255.
        /// </summary>
        private RGBColor[] CreateRGBValues(byte bitResolution, ArrayList LUTSegments, RGBColor over, RGBColor under)
        {
            int numberOfPossibleRGBValues = 1 << bitResolution;
            RGBColor[] result = new RGBColor[numberOfPossibleRGBValues];

            if (LUTSegments.Count == 1)
            {
                // then we don't need to care about Over and under flows.				
                InterpolateLUTSegment(
                    LUTSegments[0] as RGBColor[],
                    result,
                    0,
                    result.Length - 1);
            }
            else
            {
                double dstEstimatedSegmentSize = (numberOfPossibleRGBValues - LUTSegments.Count) / (double)LUTSegments.Count;
                double startDestIndex = 0;

                for (int i = 0; i < LUTSegments.Count; i++)
                {
                    InterpolateLUTSegment(
                        LUTSegments[i] as RGBColor[],
                        result,
                        (int)(startDestIndex + 0.000050),
                        (int)(startDestIndex + dstEstimatedSegmentSize + 0.000050));

                    startDestIndex += dstEstimatedSegmentSize + 1;

                }
            }

            // The under colour takes only entry 0, while the over colour takes the top two
            // entries. Entry 255 of the 8-bit table, for example, therefore shows the over colour.
            if (!under.IsEmpty)
            {
                result[0].R = under.R;
                result[0].G = under.G;
                result[0].B = under.B;
            }

            if (!over.IsEmpty && numberOfPossibleRGBValues > 1)
            {
                result[numberOfPossibleRGBValues - 2].R = over.R;
                result[numberOfPossibleRGBValues - 2].G = over.G;
                result[numberOfPossibleRGBValues - 2].B = over.B;
                result[numberOfPossibleRGBValues - 1].R = over.R;
                result[numberOfPossibleRGBValues - 1].G = over.G;
                result[numberOfPossibleRGBValues - 1].B = over.B;
            }

            return result;
        }

        /// <summary>
        /// Spreads the source control colours evenly over destination indices start through end
        /// inclusive, blending linearly between neighbours. If the range is reversed or of zero
        /// width, reaches past the array, or the source is empty, nothing is written. Three colours
        /// into 0..4 step by 0.5. Entry 0 gets colour 0, entry 1 is halfway to colour 1, entry 2 is
        /// colour 1, entry 3 is halfway to colour 2, and entry 4 is colour 2. A single colour gives
        /// a step of 0 and fills the range with it.
        /// </summary>
        private void InterpolateLUTSegment(RGBColor[] srcSegment, RGBColor[] destSegment, int startDestIndex, int endDestIndex)
        {
            if (startDestIndex < destSegment.Length &&
                endDestIndex < destSegment.Length &&
                endDestIndex > startDestIndex &&
                srcSegment.Length > 0)
            {

                double srcIndex = 0;
                double dstIncrementor = (srcSegment.Length - 1) / (double)(endDestIndex - startDestIndex);

                for (double dstIndex = startDestIndex; dstIndex <= endDestIndex; dstIndex++)
                {
                    // The small nudge lets accumulated sums such as 1.99999999 truncate to 2
                    // rather than 1.
                    int iSrcIndex = (int)(srcIndex + 0.000050);
                    int iDstIndex = (int)(dstIndex + 0.000050);

                    // This fraction is the weight of the next colour. It is near zero, possibly a
                    // hair below, when the nudge rounded the index up.
                    double accuracy = srcIndex - iSrcIndex;

                    RGBColor color = srcSegment[iSrcIndex];
                    RGBColor nextColor = srcSegment[iSrcIndex];
                    // The last control colour has no neighbour, so it blends with itself.
                    if (iSrcIndex < srcSegment.Length - 1)
                    {
                        nextColor = srcSegment[iSrcIndex + 1];
                    }

                    // The cast truncates, so halfway between red 0 and 255 gives 127.
                    color.R = (byte)((1 - accuracy) * color.R + accuracy * nextColor.R);
                    color.G = (byte)((1 - accuracy) * color.G + accuracy * nextColor.G);
                    color.B = (byte)((1 - accuracy) * color.B + accuracy * nextColor.B);

                    destSegment[iDstIndex] = color;

                    srcIndex += dstIncrementor;
                }
            }
        }

        #endregion _____ RGB preparation ________________________________________________________________

        #region _____ Handling ________________________________________________________________

        public bool IsCustomLUT
        {
            get
            {
                return m_bIsCustomLUT;
            }
        }

        /// <summary>
        /// Only 8, 12, 14 and 16 are accepted; any other depth returns null. The cached array
        /// itself is returned, so writes into it change this LUT.
        /// </summary>
        public RGBColor[] GetRGBArray(byte bitResolution)
        {
            switch (bitResolution)
            {
                case 8:
                    if (m_RGBValues8bit == null)
                    {
                        m_RGBValues8bit = CreateRGBValues(8, m_LUTSegments, m_Overmodulated, m_Undermodulated);
                    }
                    return m_RGBValues8bit;

                case 12:
                    if (m_RGBValues12bit == null)
                    {
                        m_RGBValues12bit = CreateRGBValues(12, m_LUTSegments, m_Overmodulated, m_Undermodulated);
                    }
                    return m_RGBValues12bit;

                case 14:
                    if (m_RGBValues14bit == null)
                    {
                        m_RGBValues14bit = CreateRGBValues(14, m_LUTSegments, m_Overmodulated, m_Undermodulated);
                    }
                    return m_RGBValues14bit;

                case 16:
                    if (m_RGBValues16bit == null)
                    {
                        m_RGBValues16bit = CreateRGBValues(16, m_LUTSegments, m_Overmodulated, m_Undermodulated);
                    }
                    return m_RGBValues16bit;
            }

            return null;
        }

        public string Name
        {
            get
            {
                return m_Name;
            }
        }

        public Bitmap GetBitmap(Size bitmapSize, bool bVertical)
        {
            // A non-positive size yields this blank 1×1 bitmap instead of throwing.
            Bitmap LUTBitmap = new Bitmap(1, 1);

            if (bitmapSize.Width > 0 && bitmapSize.Height > 0)
            {
                LUTBitmap = new Bitmap(bitmapSize.Width, bitmapSize.Height);
                this.FillBitmap(LUTBitmap, bVertical);
            }

            return LUTBitmap;
        }

        /// <summary>
        /// Fills the prepared bitmap with LUT data
        /// </summary>
        /// <param name="bitmap"></param>
        /// <param name="bVertical"></param>
        public unsafe void FillBitmap(Bitmap bitmap, bool bVertical)
        {
            if (bitmap.Width > 0 && bitmap.Height > 0)
            {
                // Whatever the bitmap size, it is always sampled from the 4096-entry 12-bit table.
                if (m_RGBValues12bit == null)
                {
                    m_RGBValues12bit = CreateRGBValues(12, m_LUTSegments, m_Overmodulated, m_Undermodulated);
                }

                Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
                // Lock the bitmap's bits.
                BitmapData bitmapData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                // Get the address of the first line.
                byte* currentPixel = (byte*)bitmapData.Scan0.ToPointer();
                int numberOfBytes = bitmapData.Stride;
                // Stride rounds each row up to a multiple of four bytes, and this is the padding
                // to skip after each row. Width 5, for example, gives 15 data bytes, a stride of
                // 16 and 1 padding byte.
                int additionalBytes = numberOfBytes - (bitmap.Width * 3);

                if (bVertical)
                {
                    // then the LUT is placed vertically
                    double dstIncrementor = 4095 / (double)(bitmap.Height - 1);
                    // Vertical strips run from entry 4095 on the top row down to 0 on the bottom
                    // row, one colour per row. A height of 4096 steps exactly one entry per row.
                    double dstIndex = 4095;

                    // The -0.5 bound stops the loop before drift could make the rounded index -1.
                    for (int y = 0; y < bitmap.Height && dstIndex > -0.5; y++)
                    {
                        RGBColor color = m_RGBValues12bit[(int)(dstIndex + 0.5)];
                        for (int x = 0; x < bitmap.Width; x++)
                        {
                            *(currentPixel++) = color.B;
                            *(currentPixel++) = color.G;
                            *(currentPixel++) = color.R;
                        }
                        dstIndex -= dstIncrementor;
                        // The pointer already sits at the end of the row's pixels, so adding the
                        // padding lands on the next row.
                        currentPixel += additionalBytes;
                    }
                }
                else
                {
                    // then the LUT is placed horizontally
                    double dstIncrementor = 4095 / (double)(bitmap.Width - 1);
                    // Horizontal strips map the left column to entry 0 and the right column to
                    // 4095. The index is reset after each row, so every row is identical.
                    double dstIndex = 0;

                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        for (int x = 0; x < bitmap.Width; x++)
                        {
                            RGBColor color = m_RGBValues12bit[(int)(dstIndex + 0.5)];
                            *(currentPixel++) = color.B;
                            *(currentPixel++) = color.G;
                            *(currentPixel++) = color.R;
                            dstIndex += dstIncrementor;
                        }
                        dstIndex = 0;
                        currentPixel += additionalBytes;
                    }
                }

                // Unlocking commits the written pixels to the bitmap.
                bitmap.UnlockBits(bitmapData);
            }
        }

        /// <summary>
        /// The element belongs to a fresh document, so the caller must import it into its own. The
        /// modulation colours and the segments are written in list order, which the XML constructor
        /// reads back. The custom flag and the tables are not written.
        /// </summary>
        public XmlElement ToXML()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement lut = doc.CreateElement("LUT");
            lut.SetAttribute("Name", m_Name);

            if (!m_Overmodulated.IsEmpty)
            {
                XmlElement over = doc.CreateElement("Overmodulated");
                over.AppendChild(doc.ImportNode(m_Overmodulated.ToXML(), true));
                lut.AppendChild(over);
            }

            if (!m_Undermodulated.IsEmpty)
            {
                XmlElement under = doc.CreateElement("Undermodulated");
                under.AppendChild(doc.ImportNode(m_Undermodulated.ToXML(), true));
                lut.AppendChild(under);
            }

            foreach (RGBColor[] LUTSegment in m_LUTSegments)
            {
                XmlElement segment = doc.CreateElement("LUTSegment");
                lut.AppendChild(segment);
                foreach (RGBColor OneRGBColor in LUTSegment)
                {
                    segment.AppendChild(doc.ImportNode(OneRGBColor.ToXML(), true));
                }
            }

            return lut;
        }

        /// <summary>
        /// Copies the outer LUT's tables and overwrites the entries from round(start·max) to
        /// round(end·max) with the whole inner table, squeezed in by nearest-entry sampling. At 8
        /// bits with 0.25..0.5, Start is 64, End is 128 and the step is 1/(0.25+1/255) ≈ 3.938.
        /// Slot 64 plus i then takes inner entry round(i·3.938), from 0 up to 252. The intervals
        /// are fractions of the full range from 0 to 1.
        /// </summary>
        public static LUT CombineLUTs(LUT outerLUT, LUT innerLUT, double intervalStart, double intervalEnd)
        {
            LUT Result = new LUT();

            // Clone gives the result its own arrays. Replacing entries in them leaves the source
            // LUT's tables as they were.
            Result.m_RGBValues8bit = (RGBColor[])outerLUT.GetRGBArray(8).Clone();
            Result.m_RGBValues12bit = (RGBColor[])outerLUT.GetRGBArray(12).Clone();
            Result.m_RGBValues14bit = (RGBColor[])outerLUT.GetRGBArray(14).Clone();
            Result.m_RGBValues16bit = (RGBColor[])outerLUT.GetRGBArray(16).Clone();

            RGBColor[] innerRGB8bit = innerLUT.GetRGBArray(8);
            RGBColor[] innerRGB12bit = innerLUT.GetRGBArray(12);
            RGBColor[] innerRGB14bit = innerLUT.GetRGBArray(14);
            RGBColor[] innerRGB16bit = innerLUT.GetRGBArray(16);

            long Start = (int)(intervalStart * 255 + 0.5);
            long End = (int)(intervalEnd * 255 + 0.5);
            double iterator = 1 / (intervalEnd - intervalStart + 1.0 / 255);

            for (long i = 0; i <= End - Start; i++)
            {
                Result.m_RGBValues8bit[Start + i] = innerRGB8bit[(long)(i * iterator + 0.5)];
            }

            Start = (long)(intervalStart * 4095 + 0.5);
            End = (long)(intervalEnd * 4095 + 0.5);
            iterator = 1 / (intervalEnd - intervalStart + 1.0 / 4095);

            for (long i = 0; i <= End - Start; i++)
            {
                Result.m_RGBValues12bit[Start + i] = innerRGB12bit[(long)(i * iterator + 0.5)];
            }

            Start = (long)(intervalStart * 16383 + 0.5);
            End = (long)(intervalEnd * 16383 + 0.5);
            iterator = 1 / (intervalEnd - intervalStart + 1.0 / 16383);

            for (long i = 0; i <= End - Start; i++)
            {
                Result.m_RGBValues14bit[Start + i] = innerRGB14bit[(long)(i * iterator + 0.5)];
            }

            Start = (long)(intervalStart * 65535 + 0.5);
            End = (long)(intervalEnd * 65535 + 0.5);
            iterator = 1 / (intervalEnd - intervalStart + 1.0 / 65535);

            for (long i = 0; i <= End - Start; i++)
            {
                Result.m_RGBValues16bit[Start + i] = innerRGB16bit[(long)(i * iterator + 0.5)];
            }

            return Result;
        }

        /// <summary>
        /// Stretches this one LUT's own tables into the interval. Entries below Start take the
        /// table's first colour and entries above End take its last, so the full colour range
        /// appears only inside the interval.
        /// </summary>
        public static LUT CombineLUTs(LUT innerLUT, double intervalStart, double intervalEnd)
        {
            LUT Result = new LUT();

            Result.m_RGBValues8bit = (RGBColor[])innerLUT.GetRGBArray(8).Clone();
            Result.m_RGBValues12bit = (RGBColor[])innerLUT.GetRGBArray(12).Clone();
            Result.m_RGBValues14bit = (RGBColor[])innerLUT.GetRGBArray(14).Clone();
            Result.m_RGBValues16bit = (RGBColor[])innerLUT.GetRGBArray(16).Clone();

            // Samples come from the source's own arrays, so writes into the cloned result never
            // disturb entries still to be read.
            RGBColor[] innerRGB8bit = innerLUT.GetRGBArray(8);
            RGBColor[] innerRGB12bit = innerLUT.GetRGBArray(12);
            RGBColor[] innerRGB14bit = innerLUT.GetRGBArray(14);
            RGBColor[] innerRGB16bit = innerLUT.GetRGBArray(16);

            RGBColor white = RGBColor.FromColor(System.Drawing.Color.White);
            RGBColor black = RGBColor.FromColor(System.Drawing.Color.Black);

            if (Result.m_RGBValues8bit.Length > 0)
            {
                // Despite the names, these hold the table's own end colours, replacing the white
                // and black set above.
                white = Result.m_RGBValues8bit[Result.m_RGBValues8bit.Length - 1];
                black = Result.m_RGBValues8bit[0];
                long Start = (int)(intervalStart * 255 + 0.5);
                long End = (int)(intervalEnd * 255 + 0.5);
                double iterator = 1 / (intervalEnd - intervalStart + 1.0 / 255);
                for (long i = 0; i < Start; i++)
                    Result.m_RGBValues8bit[i] = black;
                for (long i = 0; i <= End - Start; i++)
                {
                    Result.m_RGBValues8bit[Start + i] = innerRGB8bit[(long)(i * iterator + 0.5)];
                }
                // At 8 bits the end-colour fill starts after End. At the other depths it starts at
                // End, so the End entry itself takes the last colour.
                for (long i = End + 1; i < Result.m_RGBValues8bit.Length; i++)
                    Result.m_RGBValues8bit[i] = white;
            }

            if (Result.m_RGBValues12bit.Length > 0)
            {
                white = Result.m_RGBValues12bit[Result.m_RGBValues12bit.Length - 1];
                black = Result.m_RGBValues12bit[0];
                long Start = (long)(intervalStart * 4095 + 0.5);
                long End = (long)(intervalEnd * 4095 + 0.5);
                double iterator = 1 / (intervalEnd - intervalStart + 1.0 / 4095);
                for (long i = 0; i < Start; i++)
                    Result.m_RGBValues12bit[i] = black;
                for (long i = 0; i <= End - Start; i++)
                {
                    Result.m_RGBValues12bit[Start + i] = innerRGB12bit[(long)(i * iterator + 0.5)];
                }
                for (long i = End; i < Result.m_RGBValues12bit.Length; i++)
                    Result.m_RGBValues12bit[i] = white;
            }

            if (Result.m_RGBValues14bit.Length > 0)
            {
                white = Result.m_RGBValues14bit[Result.m_RGBValues14bit.Length - 1];
                black = Result.m_RGBValues14bit[0];
                long Start = (long)(intervalStart * 16383 + 0.5);
                long End = (long)(intervalEnd * 16383 + 0.5);
                double iterator = 1 / (intervalEnd - intervalStart + 1.0 / 16383);
                for (long i = 0; i < Start; i++)
                    Result.m_RGBValues14bit[i] = black;
                for (long i = 0; i <= End - Start; i++)
                {
                    Result.m_RGBValues14bit[Start + i] = innerRGB14bit[(long)(i * iterator + 0.5)];
                }
                for (long i = End; i < Result.m_RGBValues14bit.Length; i++)
                    Result.m_RGBValues14bit[i] = white;
            }

            if (Result.m_RGBValues16bit.Length > 0)
            {
                white = Result.m_RGBValues16bit[Result.m_RGBValues16bit.Length - 1];
                black = Result.m_RGBValues16bit[0];
                long Start = (long)(intervalStart * 65535 + 0.5);
                long End = (long)(intervalEnd * 65535 + 0.5);
                double iterator = 1 / (intervalEnd - intervalStart + 1.0 / 65535);
                for (long i = 0; i < Start; i++)
                    Result.m_RGBValues16bit[i] = black;
                for (long i = 0; i <= End - Start; i++)
                {
                    Result.m_RGBValues16bit[Start + i] = innerRGB16bit[(long)(i * iterator + 0.5)];
                }
                for (long i = End; i < Result.m_RGBValues16bit.Length; i++)
                    Result.m_RGBValues16bit[i] = white;
            }

            return Result;
        }

        /// <summary>
        /// Remaps each output index i to the source entry max·(i/max)^(1/gamma), truncated and
        /// capped at max. At 8 bits with gamma 2, i = 64 picks entry 255·8/√255 ≈ 127.7, which
        /// truncates to 127. Gamma above 1 therefore draws lower indices from further up the source
        /// table. On any exception the source LUT itself is returned.
        /// </summary>
        public static LUT GammaCorrectLUT(LUT scrLUT, double gamma)
        {
            try
            {
                LUT Result = new LUT();

                Result.m_RGBValues8bit = (RGBColor[])scrLUT.GetRGBArray(8).Clone();
                Result.m_RGBValues12bit = (RGBColor[])scrLUT.GetRGBArray(12).Clone();
                Result.m_RGBValues14bit = (RGBColor[])scrLUT.GetRGBArray(14).Clone();
                Result.m_RGBValues16bit = (RGBColor[])scrLUT.GetRGBArray(16).Clone();

                RGBColor[] innerRGB8bit = scrLUT.GetRGBArray(8);
                RGBColor[] innerRGB12bit = scrLUT.GetRGBArray(12);
                RGBColor[] innerRGB14bit = scrLUT.GetRGBArray(14);
                RGBColor[] innerRGB16bit = scrLUT.GetRGBArray(16);

                double invGamma = 1 / gamma;

                for (long index = 0; index <= 255; index++)
                {
                    double modeMax = Math.Pow(255, invGamma);
                    long mode = (long)Math.Min(255, 255 * Math.Pow(index, invGamma) / modeMax);
                    Result.m_RGBValues8bit[index] = innerRGB8bit[mode];
                }

                for (long index = 0; index <= 4095; index++)
                {
                    double modeMax = Math.Pow(4095, invGamma);
                    long mode = (long)Math.Min(4095, 4095 * Math.Pow(index, invGamma) / modeMax);
                    Result.m_RGBValues12bit[index] = innerRGB12bit[mode];
                }

                for (long index = 0; index <= 16383; index++)
                {
                    double modeMax = Math.Pow(16383, invGamma);
                    long mode = (long)Math.Min(16383, 16383 * Math.Pow(index, invGamma) / modeMax);
                    Result.m_RGBValues14bit[index] = innerRGB14bit[mode];
                }

                for (long index = 0; index <= 65535; index++)
                {
                    double modeMax = Math.Pow(65535, invGamma);
                    long mode = (long)Math.Min(65535, 65535 * Math.Pow(index, invGamma) / modeMax);
                    Result.m_RGBValues16bit[index] = innerRGB16bit[mode];
                }

                return Result;
            }
            catch (Exception exception)
            {
                DebugTracer dt = new DebugTracer();
                dt.Write(exception);
                dt.Trace();

                return scrLUT;
            }
        }


        public System.Drawing.Color MaxColor
        {
            get
            {
                // Reads entry 255 of the 8-bit table, building that table if needed. With an over
                // colour set, that is the over colour.
                RGBColor[] colors = this.GetRGBArray(8);
                RGBColor color = colors[colors.Length - 1];
                return System.Drawing.Color.FromArgb(color.R, color.G, color.B);
            }
        }

        public System.Drawing.Color MinColor
        {
            get
            {
                // Entry 0 of the 8-bit table, which is the under colour whenever one is set.
                RGBColor[] colors = this.GetRGBArray(8);
                RGBColor color = colors[0];
                return System.Drawing.Color.FromArgb(color.R, color.G, color.B);
            }
        }

        #endregion _____ Handling ________________________________________________________________
    }
}
