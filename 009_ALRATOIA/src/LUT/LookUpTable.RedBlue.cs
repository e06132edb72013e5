using System.Windows.Forms;
using System.Drawing.Imaging;

namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {

        private void SetRedBlueLUT()
        {
            // Entries come in pairs; the lower half fades blue to black, the upper half mirrors it in red.
            byte level = 254;
            // 64 passes of two entries each; level runs 254, 250, ..., 2, so the centre pair
            // 127/128 is darkest but never pure black.
            for (int i = 0; i < 128; i += 2)
            {
                m_LUT[i].Red = 0;
                m_LUT[i].Green = 0;
                m_LUT[i].Blue = level;
                m_LUT[i + 1].Red = 0;
                m_LUT[i + 1].Green = 0;
                m_LUT[i + 1].Blue = level;

                m_LUT[255 - i].Red = level;
                m_LUT[255 - i].Green = 0;
                m_LUT[255 - i].Blue = 0;
                m_LUT[254 - i].Red = level;
                m_LUT[254 - i].Green = 0;
                m_LUT[254 - i].Blue = 0;

                // After the last pass this wraps to 254, but level is not read again.
                level -= 4;
            }

            // Both ends are saturated.
            m_LUT[0].Blue = 255;
            // Raises the loop's 254 to 255 at both ends.
            m_LUT[1].Blue = 255;
            m_LUT[254].Red = 255;
            m_LUT[255].Red = 255;
        }
    }
}
