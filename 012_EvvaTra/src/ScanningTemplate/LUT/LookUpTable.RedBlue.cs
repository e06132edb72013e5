#region


#endregion

namespace EvvaTra.ScanningTemplate.LUT
{
    /// <summary>
    ///     Offers various methods for applying and manipulating lookup tables (LUT) on image pixels. A LUT defines
    ///     pixel color for specific pixel values.
    /// </summary>
    public partial class LookUpTable
    {
        /// <summary>
        ///     Fills color table with values for colors in the table:
        ///     Blue/Red
        /// </summary>
        /// <remarks>
        ///     The lower half fades from full blue down to black, the upper half mirrors it from black up to full red.
        ///     Every intensity step covers two neighbouring entries.
        /// </remarks>
        private void SetRedBlueLUT()
        {
            for (int i = 0; i < 128; i++)
            {
                int step = i / 2;
                // Step 0 is pinned to 255; from step 1 the value drops 4 per step, e.g. step 1
                // gives 250 and step 63 gives 2, so the cast never wraps.
                byte intensity = (byte)(step == 0 ? 255 : 254 - 4 * step);

                lut[i].Red = 0;
                lut[i].Green = 0;
                lut[i].Blue = intensity;

                // Index 255 - i mirrors i into the upper half, so together the two writes fill all
                // 256 entries.
                lut[255 - i].Red = intensity;
                lut[255 - i].Green = 0;
                lut[255 - i].Blue = 0;
            }
        }
    }
}
