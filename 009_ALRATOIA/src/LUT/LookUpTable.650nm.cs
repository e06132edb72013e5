/*
 * Fills the m_LUT table shared by the partial LookUpTable class with a pure red ramp. For every
 * index from 0 to 255, Set650nmLUT sets Red to the index itself and sets Green and Blue to zero,
 * so an input level v maps to the colour (v, 0, 0). The method only writes into m_LUT and returns
 * nothing. It never allocates or resizes the table, so m_LUT must already hold at least 256
 * entries before the call. Running it again writes the same values, so repeated calls leave the
 * table unchanged.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

/*************************************************************************
 *   look up table 
 *************************************************************************/
namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {
        //========================================================================
        private void Set650nmLUT()
        {
            // Entry 0 becomes (0, 0, 0), which is black, so the lowest input level shows as no
            // colour at all. The table is written by fixed positions rather than by a loop, so
            // each index's colour can be read straight off its three lines. The same pattern
            // repeats for all 256 entries: Red equals the index written in hex, and Green and Blue
            // are zero.
            m_LUT[0].Red = 0x00;
            // Green is written as zero even here, where Red is also zero. These three explicit
            // writes set the entry's colour in full and do not depend on what an earlier fill of
            // m_LUT left behind. If any Green or Blue write were dropped, that channel would keep
            // its old value and the entry would no longer be pure red.
            m_LUT[0].Green = 0x00;
            // Blue is cleared for the same reason as Green. After these three lines, entry 0 holds
            // exactly (0, 0, 0) no matter what the table held before the call.
            m_LUT[0].Blue = 0x00;

            // Entry 1 is (1, 0, 0). Each step up in index raises Red by exactly one and leaves
            // Green and Blue at zero. The ramp is therefore linear with slope 1 and offset 0.
            m_LUT[1].Red = 0x01;
            // Green stays zero on every entry of this table. Only the red channel ever carries the
            // input level.
            m_LUT[1].Green = 0x00;
            m_LUT[1].Blue = 0x00;

            // Entry 2 follows the rule Red = index: 0x02 is 2.
            m_LUT[2].Red = 0x02;
            m_LUT[2].Green = 0x00;
            m_LUT[2].Blue = 0x00;

            m_LUT[3].Red = 0x03;
            m_LUT[3].Green = 0x00;
            m_LUT[3].Blue = 0x00;

            m_LUT[4].Red = 0x04;
            m_LUT[4].Green = 0x00;
            m_LUT[4].Blue = 0x00;

            m_LUT[5].Red = 0x05;
            m_LUT[5].Green = 0x00;
            m_LUT[5].Blue = 0x00;

            m_LUT[6].Red = 0x06;
            m_LUT[6].Green = 0x00;
            m_LUT[6].Blue = 0x00;

            m_LUT[7].Red = 0x07;
            m_LUT[7].Green = 0x00;
            m_LUT[7].Blue = 0x00;

            m_LUT[8].Red = 0x08;
            m_LUT[8].Green = 0x00;
            m_LUT[8].Blue = 0x00;

            m_LUT[9].Red = 0x09;
            m_LUT[9].Green = 0x00;
            m_LUT[9].Blue = 0x00;

            // The hex digits now pass 9: 0x0A is 10, so entry 10 still maps to (10, 0, 0). Hex
            // literals are used throughout, so 0x0A through 0x0F stand for 10 through 15. When
            // checking an entry, read the literal as base 16, not base 10.
            m_LUT[10].Red = 0x0A;
            m_LUT[10].Green = 0x00;
            m_LUT[10].Blue = 0x00;

            m_LUT[11].Red = 0x0B;
            m_LUT[11].Green = 0x00;
            m_LUT[11].Blue = 0x00;

            m_LUT[12].Red = 0x0C;
            m_LUT[12].Green = 0x00;
            m_LUT[12].Blue = 0x00;

            m_LUT[13].Red = 0x0D;
            m_LUT[13].Green = 0x00;
            m_LUT[13].Blue = 0x00;

            m_LUT[14].Red = 0x0E;
            m_LUT[14].Green = 0x00;
            m_LUT[14].Blue = 0x00;

            m_LUT[15].Red = 0x0F;
            m_LUT[15].Green = 0x00;
            m_LUT[15].Blue = 0x00;

            // Index 16 is the first that needs two hex digits: 0x10 = 1 × 16 + 0 = 16. The
            // identity rule still holds, giving (16, 0, 0).
            m_LUT[16].Red = 0x10;
            m_LUT[16].Green = 0x00;
            m_LUT[16].Blue = 0x00;

            m_LUT[17].Red = 0x11;
            m_LUT[17].Green = 0x00;
            m_LUT[17].Blue = 0x00;

            m_LUT[18].Red = 0x12;
            m_LUT[18].Green = 0x00;
            m_LUT[18].Blue = 0x00;

            m_LUT[19].Red = 0x13;
            m_LUT[19].Green = 0x00;
            m_LUT[19].Blue = 0x00;

            m_LUT[20].Red = 0x14;
            m_LUT[20].Green = 0x00;
            m_LUT[20].Blue = 0x00;

            m_LUT[21].Red = 0x15;
            m_LUT[21].Green = 0x00;
            m_LUT[21].Blue = 0x00;

            m_LUT[22].Red = 0x16;
            m_LUT[22].Green = 0x00;
            m_LUT[22].Blue = 0x00;

            m_LUT[23].Red = 0x17;
            m_LUT[23].Green = 0x00;
            m_LUT[23].Blue = 0x00;

            m_LUT[24].Red = 0x18;
            m_LUT[24].Green = 0x00;
            m_LUT[24].Blue = 0x00;

            m_LUT[25].Red = 0x19;
            m_LUT[25].Green = 0x00;
            m_LUT[25].Blue = 0x00;

            m_LUT[26].Red = 0x1A;
            m_LUT[26].Green = 0x00;
            m_LUT[26].Blue = 0x00;

            m_LUT[27].Red = 0x1B;
            m_LUT[27].Green = 0x00;
            m_LUT[27].Blue = 0x00;

            m_LUT[28].Red = 0x1C;
            m_LUT[28].Green = 0x00;
            m_LUT[28].Blue = 0x00;

            m_LUT[29].Red = 0x1D;
            m_LUT[29].Green = 0x00;
            m_LUT[29].Blue = 0x00;

            m_LUT[30].Red = 0x1E;
            m_LUT[30].Green = 0x00;
            m_LUT[30].Blue = 0x00;

            m_LUT[31].Red = 0x1F;
            m_LUT[31].Green = 0x00;
            m_LUT[31].Blue = 0x00;

            // Entry 32 gets Red 0x20 = 2 × 16 = 32. Even this far up the table, the red value is
            // still the index unchanged.
            m_LUT[32].Red = 0x20;
            m_LUT[32].Green = 0x00;
            m_LUT[32].Blue = 0x00;

            m_LUT[33].Red = 0x21;
            m_LUT[33].Green = 0x00;
            m_LUT[33].Blue = 0x00;

            m_LUT[34].Red = 0x22;
            m_LUT[34].Green = 0x00;
            m_LUT[34].Blue = 0x00;

            m_LUT[35].Red = 0x23;
            m_LUT[35].Green = 0x00;
            m_LUT[35].Blue = 0x00;

            m_LUT[36].Red = 0x24;
            m_LUT[36].Green = 0x00;
            m_LUT[36].Blue = 0x00;

            m_LUT[37].Red = 0x25;
            m_LUT[37].Green = 0x00;
            m_LUT[37].Blue = 0x00;

            m_LUT[38].Red = 0x26;
            m_LUT[38].Green = 0x00;
            m_LUT[38].Blue = 0x00;

            m_LUT[39].Red = 0x27;
            m_LUT[39].Green = 0x00;
            m_LUT[39].Blue = 0x00;

            m_LUT[40].Red = 0x28;
            m_LUT[40].Green = 0x00;
            m_LUT[40].Blue = 0x00;

            m_LUT[41].Red = 0x29;
            m_LUT[41].Green = 0x00;
            m_LUT[41].Blue = 0x00;

            m_LUT[42].Red = 0x2A;
            m_LUT[42].Green = 0x00;
            m_LUT[42].Blue = 0x00;

            m_LUT[43].Red = 0x2B;
            m_LUT[43].Green = 0x00;
            m_LUT[43].Blue = 0x00;

            m_LUT[44].Red = 0x2C;
            m_LUT[44].Green = 0x00;
            m_LUT[44].Blue = 0x00;

            m_LUT[45].Red = 0x2D;
            m_LUT[45].Green = 0x00;
            m_LUT[45].Blue = 0x00;

            m_LUT[46].Red = 0x2E;
            m_LUT[46].Green = 0x00;
            m_LUT[46].Blue = 0x00;

            m_LUT[47].Red = 0x2F;
            m_LUT[47].Green = 0x00;
            m_LUT[47].Blue = 0x00;

            m_LUT[48].Red = 0x30;
            m_LUT[48].Green = 0x00;
            m_LUT[48].Blue = 0x00;

            m_LUT[49].Red = 0x31;
            m_LUT[49].Green = 0x00;
            m_LUT[49].Blue = 0x00;

            m_LUT[50].Red = 0x32;
            m_LUT[50].Green = 0x00;
            m_LUT[50].Blue = 0x00;

            m_LUT[51].Red = 0x33;
            m_LUT[51].Green = 0x00;
            m_LUT[51].Blue = 0x00;

            m_LUT[52].Red = 0x34;
            m_LUT[52].Green = 0x00;
            m_LUT[52].Blue = 0x00;

            m_LUT[53].Red = 0x35;
            m_LUT[53].Green = 0x00;
            m_LUT[53].Blue = 0x00;

            m_LUT[54].Red = 0x36;
            m_LUT[54].Green = 0x00;
            m_LUT[54].Blue = 0x00;

            m_LUT[55].Red = 0x37;
            m_LUT[55].Green = 0x00;
            m_LUT[55].Blue = 0x00;

            m_LUT[56].Red = 0x38;
            m_LUT[56].Green = 0x00;
            m_LUT[56].Blue = 0x00;

            m_LUT[57].Red = 0x39;
            m_LUT[57].Green = 0x00;
            m_LUT[57].Blue = 0x00;

            m_LUT[58].Red = 0x3A;
            m_LUT[58].Green = 0x00;
            m_LUT[58].Blue = 0x00;

            m_LUT[59].Red = 0x3B;
            m_LUT[59].Green = 0x00;
            m_LUT[59].Blue = 0x00;

            m_LUT[60].Red = 0x3C;
            m_LUT[60].Green = 0x00;
            m_LUT[60].Blue = 0x00;

            m_LUT[61].Red = 0x3D;
            m_LUT[61].Green = 0x00;
            m_LUT[61].Blue = 0x00;

            m_LUT[62].Red = 0x3E;
            m_LUT[62].Green = 0x00;
            m_LUT[62].Blue = 0x00;

            m_LUT[63].Red = 0x3F;
            m_LUT[63].Green = 0x00;
            m_LUT[63].Blue = 0x00;

            // Entry 64, a quarter of the way up the 256-entry table, gets Red 0x40 = 4 × 16 = 64.
            // The colour is therefore a quarter of the top red value, with no green or blue.
            m_LUT[64].Red = 0x40;
            m_LUT[64].Green = 0x00;
            // Blue stays zero at every level, so no entry of this table carries any blue.
            m_LUT[64].Blue = 0x00;

            m_LUT[65].Red = 0x41;
            m_LUT[65].Green = 0x00;
            m_LUT[65].Blue = 0x00;

            m_LUT[66].Red = 0x42;
            m_LUT[66].Green = 0x00;
            m_LUT[66].Blue = 0x00;

            m_LUT[67].Red = 0x43;
            m_LUT[67].Green = 0x00;
            m_LUT[67].Blue = 0x00;

            m_LUT[68].Red = 0x44;
            m_LUT[68].Green = 0x00;
            m_LUT[68].Blue = 0x00;

            m_LUT[69].Red = 0x45;
            m_LUT[69].Green = 0x00;
            m_LUT[69].Blue = 0x00;

            m_LUT[70].Red = 0x46;
            m_LUT[70].Green = 0x00;
            m_LUT[70].Blue = 0x00;

            m_LUT[71].Red = 0x47;
            m_LUT[71].Green = 0x00;
            m_LUT[71].Blue = 0x00;

            m_LUT[72].Red = 0x48;
            m_LUT[72].Green = 0x00;
            m_LUT[72].Blue = 0x00;

            m_LUT[73].Red = 0x49;
            m_LUT[73].Green = 0x00;
            m_LUT[73].Blue = 0x00;

            m_LUT[74].Red = 0x4A;
            m_LUT[74].Green = 0x00;
            m_LUT[74].Blue = 0x00;

            m_LUT[75].Red = 0x4B;
            m_LUT[75].Green = 0x00;
            m_LUT[75].Blue = 0x00;

            m_LUT[76].Red = 0x4C;
            m_LUT[76].Green = 0x00;
            m_LUT[76].Blue = 0x00;

            m_LUT[77].Red = 0x4D;
            m_LUT[77].Green = 0x00;
            m_LUT[77].Blue = 0x00;

            m_LUT[78].Red = 0x4E;
            m_LUT[78].Green = 0x00;
            m_LUT[78].Blue = 0x00;

            m_LUT[79].Red = 0x4F;
            m_LUT[79].Green = 0x00;
            m_LUT[79].Blue = 0x00;

            m_LUT[80].Red = 0x50;
            m_LUT[80].Green = 0x00;
            m_LUT[80].Blue = 0x00;

            m_LUT[81].Red = 0x51;
            m_LUT[81].Green = 0x00;
            m_LUT[81].Blue = 0x00;

            m_LUT[82].Red = 0x52;
            m_LUT[82].Green = 0x00;
            m_LUT[82].Blue = 0x00;

            m_LUT[83].Red = 0x53;
            m_LUT[83].Green = 0x00;
            m_LUT[83].Blue = 0x00;

            m_LUT[84].Red = 0x54;
            m_LUT[84].Green = 0x00;
            m_LUT[84].Blue = 0x00;

            m_LUT[85].Red = 0x55;
            m_LUT[85].Green = 0x00;
            m_LUT[85].Blue = 0x00;

            m_LUT[86].Red = 0x56;
            m_LUT[86].Green = 0x00;
            m_LUT[86].Blue = 0x00;

            m_LUT[87].Red = 0x57;
            m_LUT[87].Green = 0x00;
            m_LUT[87].Blue = 0x00;

            m_LUT[88].Red = 0x58;
            m_LUT[88].Green = 0x00;
            m_LUT[88].Blue = 0x00;

            m_LUT[89].Red = 0x59;
            m_LUT[89].Green = 0x00;
            m_LUT[89].Blue = 0x00;

            m_LUT[90].Red = 0x5A;
            m_LUT[90].Green = 0x00;
            m_LUT[90].Blue = 0x00;

            m_LUT[91].Red = 0x5B;
            m_LUT[91].Green = 0x00;
            m_LUT[91].Blue = 0x00;

            m_LUT[92].Red = 0x5C;
            m_LUT[92].Green = 0x00;
            m_LUT[92].Blue = 0x00;

            m_LUT[93].Red = 0x5D;
            m_LUT[93].Green = 0x00;
            m_LUT[93].Blue = 0x00;

            m_LUT[94].Red = 0x5E;
            m_LUT[94].Green = 0x00;
            m_LUT[94].Blue = 0x00;

            m_LUT[95].Red = 0x5F;
            m_LUT[95].Green = 0x00;
            m_LUT[95].Blue = 0x00;

            // Entry 96 gets Red 0x60 = 6 × 16 = 96. Because each entry's red value differs from
            // the others, a red value read back from the table gives back its index exactly.
            m_LUT[96].Red = 0x60;
            m_LUT[96].Green = 0x00;
            m_LUT[96].Blue = 0x00;

            m_LUT[97].Red = 0x61;
            m_LUT[97].Green = 0x00;
            m_LUT[97].Blue = 0x00;

            m_LUT[98].Red = 0x62;
            m_LUT[98].Green = 0x00;
            m_LUT[98].Blue = 0x00;

            m_LUT[99].Red = 0x63;
            m_LUT[99].Green = 0x00;
            m_LUT[99].Blue = 0x00;

            m_LUT[100].Red = 0x64;
            m_LUT[100].Green = 0x00;
            m_LUT[100].Blue = 0x00;

            m_LUT[101].Red = 0x65;
            m_LUT[101].Green = 0x00;
            m_LUT[101].Blue = 0x00;

            m_LUT[102].Red = 0x66;
            m_LUT[102].Green = 0x00;
            m_LUT[102].Blue = 0x00;

            m_LUT[103].Red = 0x67;
            m_LUT[103].Green = 0x00;
            m_LUT[103].Blue = 0x00;

            m_LUT[104].Red = 0x68;
            m_LUT[104].Green = 0x00;
            m_LUT[104].Blue = 0x00;

            m_LUT[105].Red = 0x69;
            m_LUT[105].Green = 0x00;
            m_LUT[105].Blue = 0x00;

            m_LUT[106].Red = 0x6A;
            m_LUT[106].Green = 0x00;
            m_LUT[106].Blue = 0x00;

            m_LUT[107].Red = 0x6B;
            m_LUT[107].Green = 0x00;
            m_LUT[107].Blue = 0x00;

            m_LUT[108].Red = 0x6C;
            m_LUT[108].Green = 0x00;
            m_LUT[108].Blue = 0x00;

            m_LUT[109].Red = 0x6D;
            m_LUT[109].Green = 0x00;
            m_LUT[109].Blue = 0x00;

            m_LUT[110].Red = 0x6E;
            m_LUT[110].Green = 0x00;
            m_LUT[110].Blue = 0x00;

            m_LUT[111].Red = 0x6F;
            m_LUT[111].Green = 0x00;
            m_LUT[111].Blue = 0x00;

            m_LUT[112].Red = 0x70;
            m_LUT[112].Green = 0x00;
            m_LUT[112].Blue = 0x00;

            m_LUT[113].Red = 0x71;
            m_LUT[113].Green = 0x00;
            m_LUT[113].Blue = 0x00;

            m_LUT[114].Red = 0x72;
            m_LUT[114].Green = 0x00;
            m_LUT[114].Blue = 0x00;

            m_LUT[115].Red = 0x73;
            m_LUT[115].Green = 0x00;
            m_LUT[115].Blue = 0x00;

            m_LUT[116].Red = 0x74;
            m_LUT[116].Green = 0x00;
            m_LUT[116].Blue = 0x00;

            m_LUT[117].Red = 0x75;
            m_LUT[117].Green = 0x00;
            m_LUT[117].Blue = 0x00;

            m_LUT[118].Red = 0x76;
            m_LUT[118].Green = 0x00;
            m_LUT[118].Blue = 0x00;

            m_LUT[119].Red = 0x77;
            m_LUT[119].Green = 0x00;
            m_LUT[119].Blue = 0x00;

            m_LUT[120].Red = 0x78;
            m_LUT[120].Green = 0x00;
            m_LUT[120].Blue = 0x00;

            m_LUT[121].Red = 0x79;
            m_LUT[121].Green = 0x00;
            m_LUT[121].Blue = 0x00;

            m_LUT[122].Red = 0x7A;
            m_LUT[122].Green = 0x00;
            m_LUT[122].Blue = 0x00;

            m_LUT[123].Red = 0x7B;
            m_LUT[123].Green = 0x00;
            m_LUT[123].Blue = 0x00;

            m_LUT[124].Red = 0x7C;
            m_LUT[124].Green = 0x00;
            m_LUT[124].Blue = 0x00;

            m_LUT[125].Red = 0x7D;
            m_LUT[125].Green = 0x00;
            m_LUT[125].Blue = 0x00;

            m_LUT[126].Red = 0x7E;
            m_LUT[126].Green = 0x00;
            m_LUT[126].Blue = 0x00;

            // Entry 127 gets Red 0x7F = 7 × 16 + 15 = 127. It is the last entry below the table's
            // midpoint.
            m_LUT[127].Red = 0x7F;
            m_LUT[127].Green = 0x00;
            m_LUT[127].Blue = 0x00;

            // Entry 128 gets Red 0x80 = 8 × 16 = 128, half of the 256 entries up. Its colour is
            // (128, 0, 0), about half of the top red value.
            m_LUT[128].Red = 0x80;
            m_LUT[128].Green = 0x00;
            // Green and Blue remain zero past the midpoint as well. The upper half of the table
            // keeps the same pure red rule as the lower half.
            m_LUT[128].Blue = 0x00;

            m_LUT[129].Red = 0x81;
            m_LUT[129].Green = 0x00;
            m_LUT[129].Blue = 0x00;

            m_LUT[130].Red = 0x82;
            m_LUT[130].Green = 0x00;
            m_LUT[130].Blue = 0x00;

            m_LUT[131].Red = 0x83;
            m_LUT[131].Green = 0x00;
            m_LUT[131].Blue = 0x00;

            m_LUT[132].Red = 0x84;
            m_LUT[132].Green = 0x00;
            m_LUT[132].Blue = 0x00;

            m_LUT[133].Red = 0x85;
            m_LUT[133].Green = 0x00;
            m_LUT[133].Blue = 0x00;

            m_LUT[134].Red = 0x86;
            m_LUT[134].Green = 0x00;
            m_LUT[134].Blue = 0x00;

            m_LUT[135].Red = 0x87;
            m_LUT[135].Green = 0x00;
            m_LUT[135].Blue = 0x00;

            m_LUT[136].Red = 0x88;
            m_LUT[136].Green = 0x00;
            m_LUT[136].Blue = 0x00;

            m_LUT[137].Red = 0x89;
            m_LUT[137].Green = 0x00;
            m_LUT[137].Blue = 0x00;

            m_LUT[138].Red = 0x8A;
            m_LUT[138].Green = 0x00;
            m_LUT[138].Blue = 0x00;

            m_LUT[139].Red = 0x8B;
            m_LUT[139].Green = 0x00;
            m_LUT[139].Blue = 0x00;

            m_LUT[140].Red = 0x8C;
            m_LUT[140].Green = 0x00;
            m_LUT[140].Blue = 0x00;

            m_LUT[141].Red = 0x8D;
            m_LUT[141].Green = 0x00;
            m_LUT[141].Blue = 0x00;

            m_LUT[142].Red = 0x8E;
            m_LUT[142].Green = 0x00;
            m_LUT[142].Blue = 0x00;

            m_LUT[143].Red = 0x8F;
            m_LUT[143].Green = 0x00;
            m_LUT[143].Blue = 0x00;

            m_LUT[144].Red = 0x90;
            m_LUT[144].Green = 0x00;
            m_LUT[144].Blue = 0x00;

            m_LUT[145].Red = 0x91;
            m_LUT[145].Green = 0x00;
            m_LUT[145].Blue = 0x00;

            m_LUT[146].Red = 0x92;
            m_LUT[146].Green = 0x00;
            m_LUT[146].Blue = 0x00;

            m_LUT[147].Red = 0x93;
            m_LUT[147].Green = 0x00;
            m_LUT[147].Blue = 0x00;

            m_LUT[148].Red = 0x94;
            m_LUT[148].Green = 0x00;
            m_LUT[148].Blue = 0x00;

            m_LUT[149].Red = 0x95;
            m_LUT[149].Green = 0x00;
            m_LUT[149].Blue = 0x00;

            m_LUT[150].Red = 0x96;
            m_LUT[150].Green = 0x00;
            m_LUT[150].Blue = 0x00;

            m_LUT[151].Red = 0x97;
            m_LUT[151].Green = 0x00;
            m_LUT[151].Blue = 0x00;

            m_LUT[152].Red = 0x98;
            m_LUT[152].Green = 0x00;
            m_LUT[152].Blue = 0x00;

            m_LUT[153].Red = 0x99;
            m_LUT[153].Green = 0x00;
            m_LUT[153].Blue = 0x00;

            m_LUT[154].Red = 0x9A;
            m_LUT[154].Green = 0x00;
            m_LUT[154].Blue = 0x00;

            m_LUT[155].Red = 0x9B;
            m_LUT[155].Green = 0x00;
            m_LUT[155].Blue = 0x00;

            m_LUT[156].Red = 0x9C;
            m_LUT[156].Green = 0x00;
            m_LUT[156].Blue = 0x00;

            m_LUT[157].Red = 0x9D;
            m_LUT[157].Green = 0x00;
            m_LUT[157].Blue = 0x00;

            m_LUT[158].Red = 0x9E;
            m_LUT[158].Green = 0x00;
            m_LUT[158].Blue = 0x00;

            m_LUT[159].Red = 0x9F;
            m_LUT[159].Green = 0x00;
            m_LUT[159].Blue = 0x00;

            // Entry 160 gets Red 0xA0 = 10 × 16 = 160. The high hex digit A stands for 10.
            m_LUT[160].Red = 0xA0;
            m_LUT[160].Green = 0x00;
            m_LUT[160].Blue = 0x00;

            m_LUT[161].Red = 0xA1;
            m_LUT[161].Green = 0x00;
            m_LUT[161].Blue = 0x00;

            m_LUT[162].Red = 0xA2;
            m_LUT[162].Green = 0x00;
            m_LUT[162].Blue = 0x00;

            m_LUT[163].Red = 0xA3;
            m_LUT[163].Green = 0x00;
            m_LUT[163].Blue = 0x00;

            m_LUT[164].Red = 0xA4;
            m_LUT[164].Green = 0x00;
            m_LUT[164].Blue = 0x00;

            m_LUT[165].Red = 0xA5;
            m_LUT[165].Green = 0x00;
            m_LUT[165].Blue = 0x00;

            m_LUT[166].Red = 0xA6;
            m_LUT[166].Green = 0x00;
            m_LUT[166].Blue = 0x00;

            m_LUT[167].Red = 0xA7;
            m_LUT[167].Green = 0x00;
            m_LUT[167].Blue = 0x00;

            m_LUT[168].Red = 0xA8;
            m_LUT[168].Green = 0x00;
            m_LUT[168].Blue = 0x00;

            m_LUT[169].Red = 0xA9;
            m_LUT[169].Green = 0x00;
            m_LUT[169].Blue = 0x00;

            m_LUT[170].Red = 0xAA;
            m_LUT[170].Green = 0x00;
            m_LUT[170].Blue = 0x00;

            m_LUT[171].Red = 0xAB;
            m_LUT[171].Green = 0x00;
            m_LUT[171].Blue = 0x00;

            m_LUT[172].Red = 0xAC;
            m_LUT[172].Green = 0x00;
            m_LUT[172].Blue = 0x00;

            m_LUT[173].Red = 0xAD;
            m_LUT[173].Green = 0x00;
            m_LUT[173].Blue = 0x00;

            m_LUT[174].Red = 0xAE;
            m_LUT[174].Green = 0x00;
            m_LUT[174].Blue = 0x00;

            m_LUT[175].Red = 0xAF;
            m_LUT[175].Green = 0x00;
            m_LUT[175].Blue = 0x00;

            m_LUT[176].Red = 0xB0;
            m_LUT[176].Green = 0x00;
            m_LUT[176].Blue = 0x00;

            m_LUT[177].Red = 0xB1;
            m_LUT[177].Green = 0x00;
            m_LUT[177].Blue = 0x00;

            m_LUT[178].Red = 0xB2;
            m_LUT[178].Green = 0x00;
            m_LUT[178].Blue = 0x00;

            m_LUT[179].Red = 0xB3;
            m_LUT[179].Green = 0x00;
            m_LUT[179].Blue = 0x00;

            m_LUT[180].Red = 0xB4;
            m_LUT[180].Green = 0x00;
            m_LUT[180].Blue = 0x00;

            m_LUT[181].Red = 0xB5;
            m_LUT[181].Green = 0x00;
            m_LUT[181].Blue = 0x00;

            m_LUT[182].Red = 0xB6;
            m_LUT[182].Green = 0x00;
            m_LUT[182].Blue = 0x00;

            m_LUT[183].Red = 0xB7;
            m_LUT[183].Green = 0x00;
            m_LUT[183].Blue = 0x00;

            m_LUT[184].Red = 0xB8;
            m_LUT[184].Green = 0x00;
            m_LUT[184].Blue = 0x00;

            m_LUT[185].Red = 0xB9;
            m_LUT[185].Green = 0x00;
            m_LUT[185].Blue = 0x00;

            m_LUT[186].Red = 0xBA;
            m_LUT[186].Green = 0x00;
            m_LUT[186].Blue = 0x00;

            m_LUT[187].Red = 0xBB;
            m_LUT[187].Green = 0x00;
            m_LUT[187].Blue = 0x00;

            m_LUT[188].Red = 0xBC;
            m_LUT[188].Green = 0x00;
            m_LUT[188].Blue = 0x00;

            m_LUT[189].Red = 0xBD;
            m_LUT[189].Green = 0x00;
            m_LUT[189].Blue = 0x00;

            m_LUT[190].Red = 0xBE;
            m_LUT[190].Green = 0x00;
            m_LUT[190].Blue = 0x00;

            m_LUT[191].Red = 0xBF;
            m_LUT[191].Green = 0x00;
            m_LUT[191].Blue = 0x00;

            // Entry 192, three quarters of the way up, gets Red 0xC0 = 12 × 16 = 192.
            m_LUT[192].Red = 0xC0;
            m_LUT[192].Green = 0x00;
            m_LUT[192].Blue = 0x00;

            m_LUT[193].Red = 0xC1;
            m_LUT[193].Green = 0x00;
            m_LUT[193].Blue = 0x00;

            m_LUT[194].Red = 0xC2;
            m_LUT[194].Green = 0x00;
            m_LUT[194].Blue = 0x00;

            m_LUT[195].Red = 0xC3;
            m_LUT[195].Green = 0x00;
            m_LUT[195].Blue = 0x00;

            m_LUT[196].Red = 0xC4;
            m_LUT[196].Green = 0x00;
            m_LUT[196].Blue = 0x00;

            m_LUT[197].Red = 0xC5;
            m_LUT[197].Green = 0x00;
            m_LUT[197].Blue = 0x00;

            m_LUT[198].Red = 0xC6;
            m_LUT[198].Green = 0x00;
            m_LUT[198].Blue = 0x00;

            m_LUT[199].Red = 0xC7;
            m_LUT[199].Green = 0x00;
            m_LUT[199].Blue = 0x00;

            m_LUT[200].Red = 0xC8;
            m_LUT[200].Green = 0x00;
            m_LUT[200].Blue = 0x00;

            m_LUT[201].Red = 0xC9;
            m_LUT[201].Green = 0x00;
            m_LUT[201].Blue = 0x00;

            m_LUT[202].Red = 0xCA;
            m_LUT[202].Green = 0x00;
            m_LUT[202].Blue = 0x00;

            m_LUT[203].Red = 0xCB;
            m_LUT[203].Green = 0x00;
            m_LUT[203].Blue = 0x00;

            m_LUT[204].Red = 0xCC;
            m_LUT[204].Green = 0x00;
            m_LUT[204].Blue = 0x00;

            m_LUT[205].Red = 0xCD;
            m_LUT[205].Green = 0x00;
            m_LUT[205].Blue = 0x00;

            m_LUT[206].Red = 0xCE;
            m_LUT[206].Green = 0x00;
            m_LUT[206].Blue = 0x00;

            m_LUT[207].Red = 0xCF;
            m_LUT[207].Green = 0x00;
            m_LUT[207].Blue = 0x00;

            m_LUT[208].Red = 0xD0;
            m_LUT[208].Green = 0x00;
            m_LUT[208].Blue = 0x00;

            m_LUT[209].Red = 0xD1;
            m_LUT[209].Green = 0x00;
            m_LUT[209].Blue = 0x00;

            m_LUT[210].Red = 0xD2;
            m_LUT[210].Green = 0x00;
            m_LUT[210].Blue = 0x00;

            m_LUT[211].Red = 0xD3;
            m_LUT[211].Green = 0x00;
            m_LUT[211].Blue = 0x00;

            m_LUT[212].Red = 0xD4;
            m_LUT[212].Green = 0x00;
            m_LUT[212].Blue = 0x00;

            m_LUT[213].Red = 0xD5;
            m_LUT[213].Green = 0x00;
            m_LUT[213].Blue = 0x00;

            m_LUT[214].Red = 0xD6;
            m_LUT[214].Green = 0x00;
            m_LUT[214].Blue = 0x00;

            m_LUT[215].Red = 0xD7;
            m_LUT[215].Green = 0x00;
            m_LUT[215].Blue = 0x00;

            m_LUT[216].Red = 0xD8;
            m_LUT[216].Green = 0x00;
            m_LUT[216].Blue = 0x00;

            m_LUT[217].Red = 0xD9;
            m_LUT[217].Green = 0x00;
            m_LUT[217].Blue = 0x00;

            m_LUT[218].Red = 0xDA;
            m_LUT[218].Green = 0x00;
            m_LUT[218].Blue = 0x00;

            m_LUT[219].Red = 0xDB;
            m_LUT[219].Green = 0x00;
            m_LUT[219].Blue = 0x00;

            m_LUT[220].Red = 0xDC;
            m_LUT[220].Green = 0x00;
            m_LUT[220].Blue = 0x00;

            m_LUT[221].Red = 0xDD;
            m_LUT[221].Green = 0x00;
            m_LUT[221].Blue = 0x00;

            m_LUT[222].Red = 0xDE;
            m_LUT[222].Green = 0x00;
            m_LUT[222].Blue = 0x00;

            m_LUT[223].Red = 0xDF;
            m_LUT[223].Green = 0x00;
            m_LUT[223].Blue = 0x00;

            // Entry 224 gets Red 0xE0 = 14 × 16 = 224. Red still grows by one for each index, with
            // no clamping or curve near the top.
            m_LUT[224].Red = 0xE0;
            m_LUT[224].Green = 0x00;
            m_LUT[224].Blue = 0x00;

            m_LUT[225].Red = 0xE1;
            m_LUT[225].Green = 0x00;
            m_LUT[225].Blue = 0x00;

            m_LUT[226].Red = 0xE2;
            m_LUT[226].Green = 0x00;
            m_LUT[226].Blue = 0x00;

            m_LUT[227].Red = 0xE3;
            m_LUT[227].Green = 0x00;
            m_LUT[227].Blue = 0x00;

            m_LUT[228].Red = 0xE4;
            m_LUT[228].Green = 0x00;
            m_LUT[228].Blue = 0x00;

            m_LUT[229].Red = 0xE5;
            m_LUT[229].Green = 0x00;
            m_LUT[229].Blue = 0x00;

            m_LUT[230].Red = 0xE6;
            m_LUT[230].Green = 0x00;
            m_LUT[230].Blue = 0x00;

            m_LUT[231].Red = 0xE7;
            m_LUT[231].Green = 0x00;
            m_LUT[231].Blue = 0x00;

            m_LUT[232].Red = 0xE8;
            m_LUT[232].Green = 0x00;
            m_LUT[232].Blue = 0x00;

            m_LUT[233].Red = 0xE9;
            m_LUT[233].Green = 0x00;
            m_LUT[233].Blue = 0x00;

            m_LUT[234].Red = 0xEA;
            m_LUT[234].Green = 0x00;
            m_LUT[234].Blue = 0x00;

            m_LUT[235].Red = 0xEB;
            m_LUT[235].Green = 0x00;
            m_LUT[235].Blue = 0x00;

            m_LUT[236].Red = 0xEC;
            m_LUT[236].Green = 0x00;
            m_LUT[236].Blue = 0x00;

            m_LUT[237].Red = 0xED;
            m_LUT[237].Green = 0x00;
            m_LUT[237].Blue = 0x00;

            m_LUT[238].Red = 0xEE;
            m_LUT[238].Green = 0x00;
            m_LUT[238].Blue = 0x00;

            m_LUT[239].Red = 0xEF;
            m_LUT[239].Green = 0x00;
            m_LUT[239].Blue = 0x00;

            m_LUT[240].Red = 0xF0;
            m_LUT[240].Green = 0x00;
            m_LUT[240].Blue = 0x00;

            m_LUT[241].Red = 0xF1;
            m_LUT[241].Green = 0x00;
            m_LUT[241].Blue = 0x00;

            m_LUT[242].Red = 0xF2;
            m_LUT[242].Green = 0x00;
            m_LUT[242].Blue = 0x00;

            m_LUT[243].Red = 0xF3;
            m_LUT[243].Green = 0x00;
            m_LUT[243].Blue = 0x00;

            m_LUT[244].Red = 0xF4;
            m_LUT[244].Green = 0x00;
            m_LUT[244].Blue = 0x00;

            m_LUT[245].Red = 0xF5;
            m_LUT[245].Green = 0x00;
            m_LUT[245].Blue = 0x00;

            m_LUT[246].Red = 0xF6;
            m_LUT[246].Green = 0x00;
            m_LUT[246].Blue = 0x00;

            m_LUT[247].Red = 0xF7;
            m_LUT[247].Green = 0x00;
            m_LUT[247].Blue = 0x00;

            m_LUT[248].Red = 0xF8;
            m_LUT[248].Green = 0x00;
            m_LUT[248].Blue = 0x00;

            m_LUT[249].Red = 0xF9;
            m_LUT[249].Green = 0x00;
            m_LUT[249].Blue = 0x00;

            // Entry 250 gets Red 0xFA = 15 × 16 + 10 = 250.
            m_LUT[250].Red = 0xFA;
            m_LUT[250].Green = 0x00;
            m_LUT[250].Blue = 0x00;

            m_LUT[251].Red = 0xFB;
            m_LUT[251].Green = 0x00;
            m_LUT[251].Blue = 0x00;

            m_LUT[252].Red = 0xFC;
            m_LUT[252].Green = 0x00;
            m_LUT[252].Blue = 0x00;

            m_LUT[253].Red = 0xFD;
            m_LUT[253].Green = 0x00;
            m_LUT[253].Blue = 0x00;

            // Entry 254 gets Red 0xFE = 254, one below the top of the range.
            m_LUT[254].Red = 0xFE;
            m_LUT[254].Green = 0x00;
            m_LUT[254].Blue = 0x00;

            // Entry 255 is the last index written, and its Red is 0xFF = 15 × 16 + 15 = 255, the
            // brightest colour in the table. Indices 0 through 255 give exactly 256 entries, so
            // the table needs at least that many slots. Any slot past 255 is not touched by this
            // method and keeps whatever value it held before.
            m_LUT[255].Red = 0xFF;
            // Even at the top level, Green stays zero, so the brightest entry is (255, 0, 0) and
            // not a tint toward white.
            m_LUT[255].Green = 0x00;
            // This closing Blue write completes the last of the 256 entries. Every index from 0 to
            // 255 has now had all three channels set, with each entry set to (index, 0, 0).
            m_LUT[255].Blue = 0x00;
        }
    }
}
