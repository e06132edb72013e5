using System.Drawing;

namespace ALRATO.IA.LUT
{
    /// <summary>
    /// Colour tables for 8-bit images: one entry per grey level. Each palette of BELVIREX is
    /// written into m_LUT by its own setter and handed out as colours by SetPalette.
    /// </summary>
    public partial class LookUpTable
    {
        #region private
        /// <summary>
        /// The current table, 256 entries, one per grey level.
        /// </summary>
        private LUTColor[] m_LUT = new LUTColor[256];
        #endregion

        public LookUpTable()
        {
        }

        /// <summary>
        /// Fills m_LUT with the palette lutType and copies its 256 entries into lutData.
        /// </summary>
        /// <param name="lutType">palette to set</param>
        /// <param name="lutData">receives the 256 colours</param>
        public void SetPalette(BELVIREX lutType, ref Color[] lutData)
        {
            switch (lutType)
            {
                case BELVIREX.LUT_STANDARD:         SetRampLUT(true, true, true); break;
                case BELVIREX.LUT_RED_FIRE:         SetFireLUT(0, 1, 2); break;
                case BELVIREX.LUT_GREEN_FIRE:       SetFireLUT(1, 0, 2); break;
                case BELVIREX.LUT_BLUE_FIRE:        SetFireLUT(2, 1, 0); break;
                case BELVIREX.LUT_RED:              SetRampLUT(true, false, false); break;
                case BELVIREX.LUT_GREEN:            SetRampLUT(false, true, false); break;
                case BELVIREX.LUT_BLUE:             SetRampLUT(false, false, true); break;
                case BELVIREX.LUT_BLACK_BODY:       SetBlackBodyLUT(); break;
                case BELVIREX.LUT_COPPER:           SetCopperLUT(); break;
                case BELVIREX.LUT_COOLE:            SetCooleLUT(); break;
                case BELVIREX.LUT_JET:              SetJetLUT(); break;
                case BELVIREX.LUT_SPECTRUM:         SetSpectrumLUT(); break;
                case BELVIREX.LUT_CYAN:             SetRampLUT(false, true, true); break;
                case BELVIREX.LUT_YELLOW:           SetRampLUT(true, true, false); break;
                case BELVIREX.LUT_MANGENTA:         SetRampLUT(true, false, true); break;
                case BELVIREX.LUT_400nm:            Set400nmLUT(); break;
                case BELVIREX.LUT_450nm:            Set450nmLUT(); break;
                case BELVIREX.LUT_500nm:            Set500nmLUT(); break;
                case BELVIREX.LUT_550nm:            Set550nmLUT(); break;
                case BELVIREX.LUT_600nm:            Set600nmLUT(); break;
                case BELVIREX.LUT_650nm:            Set650nmLUT(); break;
                case BELVIREX.LUT_700nm:            Set700nmLUT(); break;
                case BELVIREX.LUT_750nm:            Set750nmLUT(); break;
                case BELVIREX.LUT_DAPI:             SetDAPILUT(); break;
                case BELVIREX.LUT_PROPIDIUM_IODIDE: SetPILUT(); break;
                case BELVIREX.LUT_CY2:              SetCy2LUT(); break;
                case BELVIREX.LUT_CY3:              SetCy3LUT(); break;
                case BELVIREX.LUT_CY3_5:            SetCy35LUT(); break;
                case BELVIREX.LUT_CY5:              SetCy5LUT(); break;
                case BELVIREX.LUT_CY5_5:            SetCy55LUT(); break;
                case BELVIREX.LUT_CY7:              SetCy7LUT(); break;
                case BELVIREX.LUT_FLUORESCEIN:      SetFluoresceinLUT(); break;
                case BELVIREX.LUT_FITC:             SetFITCLUT(); break;
                case BELVIREX.LUT_LUCIFER_YELLOW:   SetLuciferYellowLUT(); break;
                case BELVIREX.LUT_GFP:              SetGFPLUT(); break;
                case BELVIREX.LUT_RODAMIN:          SetRodaminLUT(); break;
                case BELVIREX.LUT_DS_RED:           SetDsRedLUT(); break;
                case BELVIREX.LUT_TEXAS_RED:        SetTexasRedLUT(); break;
                case BELVIREX.LUT_INVERSE:          SetInverseLUT(); break;
                case BELVIREX.LUT_GEO_LS:           SetGeoLSLUT(); break;
                case BELVIREX.LUT_GLOW:             SetGlowLUT(); break;
                case BELVIREX.LUT_GLOWO:            SetGlowOLUT(); break;
                case BELVIREX.LUT_GLOWU:            SetGlowULUT(); break;
                case BELVIREX.LUT_GLOWOU:           SetGlowOULUT(); break;
                case BELVIREX.LUT_RED_BLUE:         SetRedBlueLUT(); break;
                case BELVIREX.LUT_Color1:           SetColor1LUT(); break;
                case BELVIREX.LUT_Color2:           SetColor2LUT(); break;
                case BELVIREX.LUT_Color3:           SetColor3LUT(); break;
                case BELVIREX.LUT_Color4:           SetColor4LUT(); break;
                case BELVIREX.LUT_Color5:           SetColor5LUT(); break;
                case BELVIREX.LUT_Color6:           SetColor6LUT(); break;
                case BELVIREX.LUT_Color7:           SetColor7LUT(); break;
                case BELVIREX.LUT_STANDARD_OVERFLOW: SetStandardOverflowLUT(); break;
                case BELVIREX.binLUT:               SetBinaryLUT(); break;
                // LUT_Adaptive has no table of its own here: it shows the grey ramp.
                default:                            SetRampLUT(true, true, true); break;
            }

            for (int i = 0; i < 256; i++)
            {
                lutData[i] = Color.FromArgb(m_LUT[i].Red, m_LUT[i].Green, m_LUT[i].Blue);
            }
        }

        #region generated tables
        /// <summary>
        /// Grey level i on each chosen channel, 0 on the others.
        /// </summary>
        private void SetRampLUT(bool red, bool green, bool blue)
        {
            for (int i = 0; i < 256; i++)
            {
                m_LUT[i].Red = red ? (byte)i : (byte)0;
                m_LUT[i].Green = green ? (byte)i : (byte)0;
                m_LUT[i].Blue = blue ? (byte)i : (byte)0;
            }
        }

        /// <summary>
        /// Fire tones: the first channel rises over the first third of the levels, the second over
        /// the middle third and the third over the last third (0 = red, 1 = green, 2 = blue).
        /// </summary>
        private void SetFireLUT(int first, int second, int third)
        {
            byte[] c = new byte[3];
            for (int i = 0; i < 256; i++)
            {
                c[first] = (byte)System.Math.Min(255, i * 3);
                c[second] = (byte)System.Math.Min(255, System.Math.Max(0, i * 3 - 255));
                c[third] = (byte)System.Math.Min(255, System.Math.Max(0, i * 3 - 510));
                m_LUT[i].Red = c[0];
                m_LUT[i].Green = c[1];
                m_LUT[i].Blue = c[2];
            }
        }

        /// <summary>
        /// Grey ramp from white to black.
        /// </summary>
        private void SetInverseLUT()
        {
            for (int i = 0; i < 256; i++)
            {
                m_LUT[i].Red = m_LUT[i].Green = m_LUT[i].Blue = (byte)(255 - i);
            }
        }

        /// <summary>
        /// Grey ramp with the saturated level 255 shown in red.
        /// </summary>
        private void SetStandardOverflowLUT()
        {
            SetRampLUT(true, true, true);
            m_LUT[255].Green = 0;
            m_LUT[255].Blue = 0;
        }

        /// <summary>
        /// Binary map: background 0 black, every object level white.
        /// </summary>
        private void SetBinaryLUT()
        {
            for (int i = 0; i < 256; i++)
            {
                m_LUT[i].Red = m_LUT[i].Green = m_LUT[i].Blue = (i == 0) ? (byte)0 : (byte)255;
            }
        }
        #endregion
    }
}
