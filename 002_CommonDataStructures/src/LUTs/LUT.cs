using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;
using System.Drawing ;
using System.Drawing.Imaging ;
using SoftwarePatterns ;

namespace CommonDataStructures.LUTs
{
	/// <summary>
	/// Summary description for LUT.
	/// </summary>
  public class LUT : IDisposable
  {
    /// <summary>
    /// Full-resolution table with 65536 entries; the 9 to 15 bit tables are sampled from it, so
    /// replacing it must also clear m_Other9to15BitRGBValues.
    /// </summary>
    private RGBColor[] m_RGBValues16bit;
    private RGBColor[] m_RGBValues8bit ;
    private ArrayList  m_LUTSegments;
    private string     m_Name;
    /// <summary>
    /// Cache of 9 to 15 bit tables keyed by bit count, built lazily by GetRGBArray from the 16-bit
    /// table.
    /// </summary>
    private Dictionary<int, RGBColor[]> m_Other9to15BitRGBValues = new Dictionary<int, RGBColor[]>() ;
    /// <summary>
    /// RGBColor.Empty means no override; only non-empty colours replace the end entries of the
    /// built tables.
    /// </summary>
    private RGBColor   m_Overmodulated = RGBColor.Empty;
    private RGBColor   m_Undermodulated = RGBColor.Empty;
    bool               m_bIsCustomLUT = true;

    private LUT ()
    {
      m_Name = String.Empty ;
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="LUTSegments">segments of gradation. each element is color list. color list contains several colors.</param>
    public LUT(string Name, bool bIsCustomLUT, ArrayList LUTSegments, RGBColor over, RGBColor under, bool bSuspendInitialization)
    {
      m_Name = Name;
      m_bIsCustomLUT = bIsCustomLUT;
      m_Overmodulated = over;
      m_Undermodulated = under;
      m_LUTSegments = LUTSegments;
      // With initialization suspended the tables stay null and are built on first use by
      // GetRGBArray or FillBitmap.
      if (!bSuspendInitialization)
      {
        m_RGBValues16bit = CreateRGBValues(16, LUTSegments, over, under);
        m_RGBValues8bit  = CreateRGBValues(8,  LUTSegments, over, under);
      }
    }
    /// <summary>
    /// Reads Name, Undermodulated, Overmodulated and LUTSegment children; any other element names
    /// are ignored. A parse error is traced and leaves the LUT partly filled rather than throwing.
    /// </summary>
    public LUT(XmlElement LUTNode)
    {
      try
      {
        m_Name = LUTNode.GetAttribute("Name");
        m_LUTSegments = new System.Collections.ArrayList();
        foreach (XmlElement segmentNode in LUTNode.ChildNodes)
        {
          if (segmentNode.Name == "Undermodulated")
          {
            // Only the first child of the modulation element is read as the colour.
            m_Undermodulated = RGBColor.FromXML((segmentNode.ChildNodes[0] as XmlElement));
          }
          if (segmentNode.Name == "Overmodulated")
          {
            m_Overmodulated = RGBColor.FromXML((segmentNode.ChildNodes[0] as XmlElement));
          }
          if (segmentNode.Name == "LUTSegment")
          {
            RGBColor[] rgbArray = new RGBColor[segmentNode.ChildNodes.Count];
            for (int i = 0; i < segmentNode.ChildNodes.Count; ++i)
            {
              rgbArray[i] = RGBColor.FromXML((segmentNode.ChildNodes[i] as XmlElement));
            }
            m_LUTSegments.Add(rgbArray);
          }
        }
      }
      catch (Exception e)
      {
        DebugTracer Dbt = new SoftwarePatterns.DebugTracer() ;
        Dbt.Write(e);
        Dbt.Trace();
      }
    }

    public void Dispose()
    {
      this.m_RGBValues8bit = null;
      this.m_RGBValues16bit = null;
      GC.Collect();
      GC.WaitForPendingFinalizers();
    }

    /// <summary>
    /// Downsamples the 16-bit table by taking every 2^(16-bits) entry. For 12 bits the scale is 16,
    /// so entry i comes from 16*i.
    /// </summary>
    private RGBColor[] CreateRGBValuesFrom16Bit(byte bitResolution)
    {
      if (this.m_RGBValues16bit == null)
      {
        return null;
      }
      int nNumberOfValues = 1 << bitResolution;
      RGBColor[] rgbValues = new RGBColor[nNumberOfValues];
      int nScaleFactor = 1 << (16 - (int)bitResolution);
      for (int i = 0; i < nNumberOfValues; ++i)
      {
        rgbValues[i] = m_RGBValues16bit[i * nScaleFactor];
      }
      // Plain stepping never reaches the top 16-bit entry (for 12 bits the last index used is
      // 4095*16 = 65520), so the top value is copied explicitly to keep the overmodulated colour.
      rgbValues[nNumberOfValues - 1] = m_RGBValues16bit[(1<<16)-1];
      return rgbValues;
    }

    /// <summary>
    /// create RGB conversion table from LUT
    /// </summary>
    /// <param name="bitResolution">resolution of RGB values</param>
    /// <param name="LUTSegments">LUT segments</param>
    /// <returns>RGB conversion table</returns>
    private RGBColor[] CreateRGBValues(byte bitResolution, ArrayList LUTSegments, RGBColor over, RGBColor under)
    {
      int nNumberOfValues = 1 << bitResolution;
      RGBColor[] rgbValues = new RGBColor[nNumberOfValues];

      if (LUTSegments.Count == 1)
      {
        InterpolateLUTSegment(LUTSegments[0] as RGBColor[], rgbValues, 0, rgbValues.Length - 1);
      }
      else
      {
        /* number of div2 should be uniform range */
        double div = (nNumberOfValues - LUTSegments.Count) / ((double)(LUTSegments.Count));
        double destStart = 0.0;
        /* index calcultation based on the equal-interval.
         * but the uniform-range is confirmed with the modification of number of div below ( +1 ).
         * only a one grayscale is possible a gap in the boundary of adjacent segments, 
         * but the loss of this range could be improved by interpolating with adjacent segments.
         */
        for (int i = 0; i < LUTSegments.Count; ++i)
        {
          InterpolateLUTSegment(LUTSegments[i] as RGBColor[], rgbValues, (int)(destStart + 0.00005 /* prevent from round-off. regulating minus delta */), (int)(destStart + div + 0.00005));
          destStart += div + 1;
        }
      }

      if (!under.IsEmpty)
      {
        rgbValues[0].R = under.R;
        rgbValues[0].G = under.G;
        rgbValues[0].B = under.B;
      }

      // Two top entries are overwritten, so the overmodulated colour stays visible after 9 to 15
      // bit downsampling and in the rendered bitmap.
      if (!over.IsEmpty && nNumberOfValues > 1)
      {
        rgbValues[nNumberOfValues - 2].R = over.R;
        rgbValues[nNumberOfValues - 2].G = over.G;
        rgbValues[nNumberOfValues - 2].B = over.B;

        rgbValues[nNumberOfValues - 1].R = over.R;
        rgbValues[nNumberOfValues - 1].G = over.G;
        rgbValues[nNumberOfValues - 1].B = over.B;
      }

      return rgbValues;
    }

    /// <summary>
    /// Linearly stretches or compresses srcSegment into dest[start..end] inclusive. Nothing is
    /// written unless end &gt; start, both indices fit and the source is not empty.
    /// </summary>
    private void InterpolateLUTSegment(RGBColor[] srcSegment, RGBColor[] destSegment, int startDestIndex, int endDestIndex)
    {
      if (startDestIndex < destSegment.Length && endDestIndex < destSegment.Length
        && endDestIndex > startDestIndex && srcSegment.Length > 0)
      {
        // case 1 : dest segment is shorter than src segment
        // case 2 : dest segment is same as src segment
        // case 3 : dest segment is longer than src segment

        double srcIndex = 0.0 ;
        // The step is chosen so the last destination index maps to the last source index. For
        // example, 3 colours over 0..255 give a step of 2/255.
        double div      = ( double ) ( srcSegment.Length - 1 ) / ( double ) ( endDestIndex - startDestIndex ) ;

        for ( double destIndex = ( double ) startDestIndex ; destIndex <= endDestIndex ; ++destIndex )
        {
          /*
           * source index limitation to one less than the last source index
           * destination index means the index of the position to fill interpolated value.
           */
          int    srcIndexInt = ( int ) ( srcIndex + 0.00005 /* prevent from round-off. regulating minus delta */ );
          int    destIndexInt = ( int ) ( destIndex + 0.00005 /* prevent from round-off. regulating minus delta */ );
          double t = srcIndex - srcIndexInt ;
          RGBColor start = srcSegment[ srcIndexInt ], end = srcSegment[ srcIndexInt ] ;

          // At the last source colour there is no next colour, so start and end stay the same and
          // t has no effect.
          if ( srcIndexInt < srcSegment.Length - 1 )
          {
            end = srcSegment[ srcIndexInt + 1 ];
          }
          start.R = ( byte ) ( ( 1.0 - t ) * start.R + t * end.R );
          start.G = ( byte ) ( ( 1.0 - t ) * start.G + t * end.G );
          start.B = ( byte ) ( ( 1.0 - t ) * start.B + t * end.B );
          destSegment[ destIndexInt ] = start ;
          srcIndex += div ;
        }
      }
    }

    public bool IsCustomLUT
    {
      get
      {
        return m_bIsCustomLUT;
      }
    }

    /// <summary>
    /// Only 8 and 9 to 16 bits are supported; any other value returns null. Tables are built on
    /// first request and cached.
    /// </summary>
    public RGBColor[] GetRGBArray(byte bitResolution)
    {
      if (bitResolution == 8)
      {
        if (this.m_RGBValues8bit == null)
        {
          this.m_RGBValues8bit = CreateRGBValues(8, this.m_LUTSegments, this.m_Overmodulated, this.m_Undermodulated);
        }
        return this.m_RGBValues8bit;
      }
      else if (bitResolution > 8 && bitResolution <= 16)
      {
        if (this.m_RGBValues16bit == null)
        {
          // A rebuilt 16-bit table makes any cached lower-resolution tables stale, so they are
          // dropped first.
          this.m_Other9to15BitRGBValues.Clear();
          this.m_RGBValues16bit = CreateRGBValues(16, this.m_LUTSegments, this.m_Overmodulated, this.m_Undermodulated);
        }
        if (bitResolution == 16)
        {
          return this.m_RGBValues16bit;
        }
        else
        {
          if (this.m_Other9to15BitRGBValues.ContainsKey(bitResolution))
          {
            return this.m_Other9to15BitRGBValues[bitResolution];
          }
          else
          {
            RGBColor[] rgbColorArray = CreateRGBValuesFrom16Bit(bitResolution);
            this.m_Other9to15BitRGBValues.Add(bitResolution, rgbColorArray);
            return rgbColorArray;
          }
        }
      }
      else
      {
        return null;
      }
    }
    public string Name
    {
      get
      {
        return m_Name;
      }
    }

    /// <summary>
    /// generate a 24bit bitmap that includes LUT 16bit gradation values (max:65536)
    /// </summary>
    /// <param name="bitmapSize">the size of the bitmap (normally fixed size. (ex) width : 40pix height : 100pix)</param>
    /// <param name="bVertical">switch between horizontal LUT and vertical LUT</param>
    /// <returns>a bitmap image of the LUT</returns>
    public Bitmap GetBitmap(Size bitmapSize, bool bVertical)
    {
      // A zero or negative size yields a 1x1 unfilled bitmap instead of throwing.
      Bitmap bitmap = new Bitmap(1, 1);

      if ((bitmapSize.Width > 0) && (bitmapSize.Height > 0))
      {
        bitmap = new Bitmap(bitmapSize.Width, bitmapSize.Height);
        FillBitmap(bitmap, bVertical);
      }
      return bitmap;
    }

    /// <summary>
    /// fill the bitmap of the LUT
    /// </summary>
    /// <param name="bitmap">the bitmap to fill</param>
    /// <param name="bVertical">switch between horizontal LUT and vertical LUT</param>
    public unsafe void FillBitmap(Bitmap bitmap, bool bVertical)
    {
      /* 
       * Because memory writing is done for the LUTIndex differently by Horizontal or Vertical direction
       * case 1 : horizontal LUT
       *          X -> LUTIndex Aix
       *          Y -> LUT Reverse
       * case 2: vertical LUT
       *         X -> LUT Reverse
       *         Y -> LUTIndex Aix
       * 16bit by 16bit memory writing was converted to line write and table was implemented.
       */

      if ((bitmap.Width > 0) && (bitmap.Height > 0))
      {
        if (this.m_RGBValues16bit == null)
        {
          this.m_RGBValues16bit = CreateRGBValues(16, this.m_LUTSegments, this.m_Overmodulated, this.m_Undermodulated);
        }

        Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
        BitmapData bitmapData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);
        int stride = (int)bitmapData.Stride;
        int offset = stride - bitmap.Width * 3;
        byte* pLUT = (byte*)(void*)bitmapData.Scan0;

        if (bVertical)
        {
          // Top row shows entry 65535 and the bottom row shows entry 0, each row stepping
          // 65535/(Height-1). A height of 1 makes the step infinite, so only the first row is
          // written.
          double difMemory = (1.0 * 65535) / (bitmap.Height - 1);
          double curMemor = 65535;

          for (int y = 0; y < bitmap.Height && curMemor > -0.5; ++y)
          {
            RGBColor rgbcolor = this.m_RGBValues16bit[(int)(curMemor + 0.5)];
            for (int x = 0; x < bitmap.Width; ++x)
            {
              *pLUT++ = rgbcolor.B;
              *pLUT++ = rgbcolor.G;
              *pLUT++ = rgbcolor.R;
            }
            curMemor -= difMemory;
            pLUT += offset;
          }
        }
        else
        {
          double difMemory = (1.0 * 65535) / (bitmap.Width - 1);
          double curMemor = 0;
          int limit = 65535;

          for (int y = 0; y < bitmap.Height; ++y)
          {
            for (int x = 0; x < bitmap.Width; ++x)
            {
              // Rounds and clamps to 65535 so floating accumulation cannot index past the table on
              // the last column.
              int memIndex = Math.Min(limit, (int)(curMemor + 0.5));
              RGBColor rgbcolor = this.m_RGBValues16bit[memIndex];
              *pLUT++ = rgbcolor.B;
              *pLUT++ = rgbcolor.G;
              *pLUT++ = rgbcolor.R;
              curMemor += difMemory;

            }
            curMemor = 0;
            pLUT += offset;
          }
        }
        bitmap.UnlockBits(bitmapData);
      }
    }

    public XmlElement ToXML()
    {
      XmlDocument doc = new XmlDocument();
      XmlElement LUTNode = doc.CreateElement("LUT");
      LUTNode.SetAttribute("Name", this.m_Name);
      if (!this.m_Overmodulated.IsEmpty)
      {
        XmlElement modulated = doc.CreateElement("Overmodulated");
        modulated.AppendChild(doc.ImportNode(this.m_Overmodulated.ToXML(), true));
        LUTNode.AppendChild(modulated);
      }
      if (!this.m_Undermodulated.IsEmpty)
      {
        XmlElement modulated = doc.CreateElement("Undermodulated");
        modulated.AppendChild(doc.ImportNode(this.m_Undermodulated.ToXML(), true));
        LUTNode.AppendChild(modulated);
      }

      foreach (RGBColor[] colorList in this.m_LUTSegments)
      {
        XmlElement segmentNode = doc.CreateElement("LUTSegment");
        foreach (RGBColor color in colorList)
        {
          segmentNode.AppendChild(doc.ImportNode(color.ToXML(), true));
        }
        LUTNode.AppendChild(segmentNode);
      }

      return LUTNode;
    }

    /// <summary>
    /// combine input LUT and output LUT.
    /// !! gamma correct is not applied !!
    /// </summary>
    /// <param name="outerLUT">output LUT</param>
    /// <param name="innerLUT">input LUT</param>
    /// <param name="intervalStart">[0.0, 1.0]</param>
    /// <param name="intervalEnd">[0.0, 1.0]</param>
    /// <returns>combined LUT</returns>
    public static LUT CombineLUTs(LUT outerLUT, LUT innerLUT, double intervalStart, double intervalEnd)
    {
      if (outerLUT == null)
      {
        return CombineLUTs(innerLUT, intervalStart, intervalEnd);
      }

      LUT ret = new LUT();

      ret.m_RGBValues8bit  = ( RGBColor[] ) outerLUT.GetRGBArray( 8 ).Clone();
      ret.m_RGBValues16bit = ( RGBColor[] ) outerLUT.GetRGBArray( 16 ).Clone();
      
      RGBColor[] innerLUT8array  = innerLUT.GetRGBArray(8);
      RGBColor[] innerLUT12array = innerLUT.GetRGBArray(12);
      RGBColor[] innerLUT14array = innerLUT.GetRGBArray(14);
      RGBColor[] innerLUT16array = innerLUT.GetRGBArray(16);

      long start   = ( int ) ( intervalStart * 255 + 0.5);
      long end     = ( int ) ( intervalEnd   * 255 + 0.5);
      // Ratio maps the interval width back to the full inner table. For 0.5 to 1.0 at 8 bits,
      // start is 128 and end is 255, giving about 1.99 inner entries per output step.
      double ratio = 1.0 / ( intervalEnd - intervalStart + 1.0/255);

      for (long i = 0; i <= end - start; ++i)
      {
        ret.m_RGBValues8bit[start + i] = innerLUT8array[(long)(i * ratio + 0.5)];
      }

      start   = ( long ) ( intervalStart * 65535 + 0.5);
      end     = ( long ) ( intervalEnd   * 65535 + 0.5);
      ratio = 1.0 / ( intervalEnd - intervalStart + 1.0/65535);
      
      for ( long i = 0 ; i <= end - start ; ++i )
      {
        ret.m_RGBValues16bit[ start + i ] = innerLUT16array[ ( long ) ( i * ratio + 0.5 ) ];
      }
      return ret;
    }

    /// <summary>
    /// combine input LUT only  with interval and return created LUT
    /// !! gamma correct is not applied !!
    /// </summary>
    /// <param name="innerLUT">input LUT</param>
    /// <param name="intervalStart">[0.0, 1.0]</param>
    /// <param name="intervalEnd">[0.0, 1.0]</param>
    /// <returns>LUT</returns>
    public static LUT CombineLUTs(LUT innerLUT, double intervalStart, double intervalEnd)
    {
      LUT ret = new LUT();

      // 8bit & 16 bit
      byte[] bits = { 8, 16 };
      foreach (byte bit in bits)
      {
        RGBColor[] inputLUT  = innerLUT.GetRGBArray(bit);
        RGBColor[] resultLUT = ( RGBColor[] ) innerLUT.GetRGBArray(bit).Clone();

        switch (bit)
        {
          case 8:
            ret.m_RGBValues8bit = resultLUT;
            break;
          case 16:
            ret.m_RGBValues16bit = resultLUT;
            break;

        }

        if (resultLUT.Length > 0)
        {
          RGBColor max = resultLUT[resultLUT.Length - 1];
          RGBColor min = resultLUT[0];
          double   sizeOfSpace = Math.Pow(2.0, bit) - 1.0;
          long     start = ( int ) Math.Max( 0, Math.Round( intervalStart * sizeOfSpace ) );
          long     end = ( int ) Math.Min( sizeOfSpace, Math.Round( intervalEnd   * sizeOfSpace ) );
          double ratio = 1.0 / ( intervalEnd - intervalStart + 1.0 / sizeOfSpace );
          for (long i = 0; i < start; ++i)
          {
            resultLUT[ i ] = min ;
          }

          for (long i = 0; i <= end - start; ++i)
          {
            // The index is clamped so rounding at the interval end cannot read past the input
            // table.
            int n = ( int ) Math.Max( Math.Min( ( int ) Math.Round( i * ratio ), resultLUT.Length - 1 ), 0 );
            resultLUT[start + i] = inputLUT[ n ];
          }

          for (long i = end + 1; i < resultLUT.Length; ++i)
          {
            resultLUT[i] = max ;
          }
        }
      }

      return ret;
    }

    /// <summary>
    /// gamma correct input LUT with gamma, and create new LUT
    /// </summary>
    /// <param name="scrLUT">source lut</param>
    /// <param name="gamma">gamma</param>
    /// <returns></returns>
    public static LUT GammaCorrectLUT(LUT scrLUT, double gamma)
    {
      try
      {
        LUT ret = new LUT();

        ret.m_RGBValues8bit = ( RGBColor[] ) scrLUT.GetRGBArray( 8 ).Clone() ;
        ret.m_RGBValues16bit = ( RGBColor[] ) scrLUT.GetRGBArray( 16 ).Clone() ;
            
        RGBColor[] array8  = scrLUT.GetRGBArray(8);
        RGBColor[] array16 = scrLUT.GetRGBArray(16);

        double pows = gamma;

        for (long i = 0; i <= 255; i++)
        {
          double t = Math.Pow(255, pows);
          long j = (long)( Math.Min( 255, 255 * Math.Pow( i, pows ) / t ) );
          ret.m_RGBValues8bit[i] = array8[j] ;
        }
        for (long i = 0; i <= 65535; i++)
        {
          double t = Math.Pow(65535, pows);
          long j = (long)(Math.Min(65535, 65535 * Math.Pow(i, pows) / t));
          ret.m_RGBValues16bit[i] = array16[j];
        }
        return ret;
      }
      catch (Exception e)
      {
        DebugTracer Dbt = new DebugTracer();
        Dbt.Write(e);
        Dbt.Trace();
        return scrLUT;
      }
    }

    /// <summary>
    /// Top entry of the 8-bit table, which holds the overmodulated colour when one is set.
    /// </summary>
    public System.Drawing.Color MaxColor
    {
      get
      {
        RGBColor[] tmp = GetRGBArray( 8 ) ;
        RGBColor max = tmp[ tmp.Length - 1 ];
        return Color.FromArgb( max.R, max.G, max.B );
      }
    }

    public System.Drawing.Color MinColor
    {
      get
      {
        RGBColor[] tmp = GetRGBArray( 8 );
        RGBColor min = tmp[0];
        return Color.FromArgb( min.R, min.G, min.B );
      }
    }
  }


}
