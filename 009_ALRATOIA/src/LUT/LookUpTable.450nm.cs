/*
 * Fills the 256-entry color table m_LUT with a blue-dominant palette. Entry i gets Red 0, Blue
 * equal to i, and a Green value that climbs slowly from 0 to 70. Set450nmLUT is a private member
 * of the partial LookUpTable class, so only another member of that class can run it. It reads
 * nothing, returns nothing and keeps no state of its own: its whole effect is what it writes into
 * m_LUT, which must already exist with at least 256 entries before the call.
 */
using System.Windows.Forms;

namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {
        /// <summary>
        /// Runs as one straight sequence of 768 assignments, three per entry, with no branches or
        /// loops, so the result never depends on what m_LUT held before. Any entry at index 256 or
        /// above keeps its old values. Each entry is written independently, so the order of the
        /// blocks carries no meaning. Deleting a block would leave that entry with its previous
        /// color instead of raising an error.
        /// </summary>
        private void Set450nmLUT()
        {
            // Entry 0 maps to black, with all three channels zero, so the lowest index produces no
            // color at all. This is also the first write. If m_LUT is null it throws a
            // NullReferenceException here before anything changes. If the table holds fewer than
            // 256 entries, the write at the first missing index throws, leaving the entries below
            // it already replaced and the rest unchanged.
            m_LUT[0].Red = 0;
            m_LUT[0].Green = 0;
            m_LUT[0].Blue = 0;

            // Entries 1 to 3 are pure blue, with Blue equal to the index and Green still 0,
            // because the Green ramp needs four entries before its first step. Red is 0 here and
            // in every later entry too, so the palette has no red component anywhere and every
            // color lies between black and a blue with a slight green tint.
            m_LUT[1].Red = 0;
            m_LUT[1].Green = 0;
            m_LUT[1].Blue = 1;

            m_LUT[2].Red = 0;
            m_LUT[2].Green = 0;
            m_LUT[2].Blue = 2;

            m_LUT[3].Red = 0;
            m_LUT[3].Green = 0;
            m_LUT[3].Blue = 3;

            // Index 4 is where Green first becomes 1. From here on Green roughly tracks index × 70
            // ÷ 255: for index 4 that is 280 ÷ 255 ≈ 1.1, which the table holds as 1. Green never
            // decreases from one entry to the next and rises by exactly 1 whenever it changes, so
            // it forms a staircase beneath the straight Blue ramp.
            m_LUT[4].Red = 0;
            m_LUT[4].Green = 1;
            m_LUT[4].Blue = 4;

            m_LUT[5].Red = 0;
            m_LUT[5].Green = 1;
            m_LUT[5].Blue = 5;

            m_LUT[6].Red = 0;
            m_LUT[6].Green = 1;
            m_LUT[6].Blue = 6;

            m_LUT[7].Red = 0;
            m_LUT[7].Green = 1;
            m_LUT[7].Blue = 7;

            // Green reaches 2 at index 8, four entries after it reached 1 at index 4. Between the
            // first and last levels, every Green level is held for either three or four
            // consecutive entries, never fewer and never more. The widths alternate unevenly so
            // that 70 steps spread over indices 0 to 254, about 254 ÷ 70 ≈ 3.6 entries per step.
            m_LUT[8].Red = 0;
            m_LUT[8].Green = 2;
            m_LUT[8].Blue = 8;

            m_LUT[9].Red = 0;
            m_LUT[9].Green = 2;
            m_LUT[9].Blue = 9;

            m_LUT[10].Red = 0;
            m_LUT[10].Green = 2;
            m_LUT[10].Blue = 10;

            // Index 11 ends a three-entry step: Green held 2 only for indices 8, 9 and 10 before
            // moving to 3 here. The rough rule agrees, since 11 × 70 ÷ 255 ≈ 3.02, giving Green 3
            // against Blue 11. Blue always equals the index itself, so a lookup at i returns Blue
            // i unchanged; only Green carries a scaled value.
            m_LUT[11].Red = 0;
            m_LUT[11].Green = 3;
            m_LUT[11].Blue = 11;

            m_LUT[12].Red = 0;
            m_LUT[12].Green = 3;
            m_LUT[12].Blue = 12;

            m_LUT[13].Red = 0;
            m_LUT[13].Green = 3;
            m_LUT[13].Blue = 13;

            m_LUT[14].Red = 0;
            m_LUT[14].Green = 3;
            m_LUT[14].Blue = 14;

            m_LUT[15].Red = 0;
            m_LUT[15].Green = 4;
            m_LUT[15].Blue = 15;

            m_LUT[16].Red = 0;
            m_LUT[16].Green = 4;
            m_LUT[16].Blue = 16;

            m_LUT[17].Red = 0;
            m_LUT[17].Green = 4;
            m_LUT[17].Blue = 17;

            m_LUT[18].Red = 0;
            m_LUT[18].Green = 4;
            m_LUT[18].Blue = 18;

            m_LUT[19].Red = 0;
            m_LUT[19].Green = 5;
            m_LUT[19].Blue = 19;

            m_LUT[20].Red = 0;
            m_LUT[20].Green = 5;
            m_LUT[20].Blue = 20;

            m_LUT[21].Red = 0;
            m_LUT[21].Green = 5;
            m_LUT[21].Blue = 21;

            // At index 22 Green becomes 6 against Blue 22, a Green-to-Blue ratio near 0.27. That
            // matches the overall slope of 70 over 255, about 0.2745. Away from the first few
            // entries, the ratio stays close to this figure. So the non-black entries share almost
            // the same hue, and mainly their brightness grows with the index.
            m_LUT[22].Red = 0;
            m_LUT[22].Green = 6;
            m_LUT[22].Blue = 22;

            m_LUT[23].Red = 0;
            m_LUT[23].Green = 6;
            m_LUT[23].Blue = 23;

            m_LUT[24].Red = 0;
            m_LUT[24].Green = 6;
            m_LUT[24].Blue = 24;

            m_LUT[25].Red = 0;
            m_LUT[25].Green = 6;
            m_LUT[25].Blue = 25;

            m_LUT[26].Red = 0;
            m_LUT[26].Green = 7;
            m_LUT[26].Blue = 26;

            m_LUT[27].Red = 0;
            m_LUT[27].Green = 7;
            m_LUT[27].Blue = 27;

            m_LUT[28].Red = 0;
            m_LUT[28].Green = 7;
            m_LUT[28].Blue = 28;

            // Index 29 shows that the staircase is not a plain truncation of index × 70 ÷ 255.
            // That product is about 7.96 here, yet Green is 8. Rounding fails too: at index 2 the
            // product is 0.55, yet Green is still 0. Anyone regenerating this table from a formula
            // should compare the output with these stored values entry by entry, not assume floor
            // or rounding reproduces them.
            m_LUT[29].Red = 0;
            m_LUT[29].Green = 8;
            m_LUT[29].Blue = 29;

            m_LUT[30].Red = 0;
            m_LUT[30].Green = 8;
            m_LUT[30].Blue = 30;

            m_LUT[31].Red = 0;
            m_LUT[31].Green = 8;
            m_LUT[31].Blue = 31;

            m_LUT[32].Red = 0;
            m_LUT[32].Green = 8;
            m_LUT[32].Blue = 32;

            m_LUT[33].Red = 0;
            m_LUT[33].Green = 9;
            m_LUT[33].Blue = 33;

            m_LUT[34].Red = 0;
            m_LUT[34].Green = 9;
            m_LUT[34].Blue = 34;

            m_LUT[35].Red = 0;
            m_LUT[35].Green = 9;
            m_LUT[35].Blue = 35;

            m_LUT[36].Red = 0;
            m_LUT[36].Green = 9;
            m_LUT[36].Blue = 36;

            m_LUT[37].Red = 0;
            m_LUT[37].Green = 10;
            m_LUT[37].Blue = 37;

            m_LUT[38].Red = 0;
            m_LUT[38].Green = 10;
            m_LUT[38].Blue = 38;

            m_LUT[39].Red = 0;
            m_LUT[39].Green = 10;
            m_LUT[39].Blue = 39;

            m_LUT[40].Red = 0;
            m_LUT[40].Green = 11;
            m_LUT[40].Blue = 40;

            m_LUT[41].Red = 0;
            m_LUT[41].Green = 11;
            m_LUT[41].Blue = 41;

            m_LUT[42].Red = 0;
            m_LUT[42].Green = 11;
            m_LUT[42].Blue = 42;

            m_LUT[43].Red = 0;
            m_LUT[43].Green = 11;
            m_LUT[43].Blue = 43;

            m_LUT[44].Red = 0;
            m_LUT[44].Green = 12;
            m_LUT[44].Blue = 44;

            m_LUT[45].Red = 0;
            m_LUT[45].Green = 12;
            m_LUT[45].Blue = 45;

            m_LUT[46].Red = 0;
            m_LUT[46].Green = 12;
            m_LUT[46].Blue = 46;

            m_LUT[47].Red = 0;
            m_LUT[47].Green = 12;
            m_LUT[47].Blue = 47;

            m_LUT[48].Red = 0;
            m_LUT[48].Green = 13;
            m_LUT[48].Blue = 48;

            m_LUT[49].Red = 0;
            m_LUT[49].Green = 13;
            m_LUT[49].Blue = 49;

            m_LUT[50].Red = 0;
            m_LUT[50].Green = 13;
            m_LUT[50].Blue = 50;

            m_LUT[51].Red = 0;
            m_LUT[51].Green = 14;
            m_LUT[51].Blue = 51;

            m_LUT[52].Red = 0;
            m_LUT[52].Green = 14;
            m_LUT[52].Blue = 52;

            m_LUT[53].Red = 0;
            m_LUT[53].Green = 14;
            m_LUT[53].Blue = 53;

            m_LUT[54].Red = 0;
            m_LUT[54].Green = 14;
            m_LUT[54].Blue = 54;

            m_LUT[55].Red = 0;
            m_LUT[55].Green = 15;
            m_LUT[55].Blue = 55;

            m_LUT[56].Red = 0;
            m_LUT[56].Green = 15;
            m_LUT[56].Blue = 56;

            m_LUT[57].Red = 0;
            m_LUT[57].Green = 15;
            m_LUT[57].Blue = 57;

            m_LUT[58].Red = 0;
            m_LUT[58].Green = 16;
            m_LUT[58].Blue = 58;

            m_LUT[59].Red = 0;
            m_LUT[59].Green = 16;
            m_LUT[59].Blue = 59;

            m_LUT[60].Red = 0;
            m_LUT[60].Green = 16;
            m_LUT[60].Blue = 60;

            m_LUT[61].Red = 0;
            m_LUT[61].Green = 16;
            m_LUT[61].Blue = 61;

            // Index 62 brings Green to 17 against Blue 62. A quarter of the way up, at index 64,
            // Green is still 17 while 64 × 70 ÷ 255 is about 17.6, so Green sits slightly below
            // the straight-line value. The lowest quarter of indices therefore covers only the
            // darkest quarter of the Blue range and a similar share of the Green range.
            m_LUT[62].Red = 0;
            m_LUT[62].Green = 17;
            m_LUT[62].Blue = 62;

            m_LUT[63].Red = 0;
            m_LUT[63].Green = 17;
            m_LUT[63].Blue = 63;

            m_LUT[64].Red = 0;
            m_LUT[64].Green = 17;
            m_LUT[64].Blue = 64;

            m_LUT[65].Red = 0;
            m_LUT[65].Green = 17;
            m_LUT[65].Blue = 65;

            m_LUT[66].Red = 0;
            m_LUT[66].Green = 18;
            m_LUT[66].Blue = 66;

            m_LUT[67].Red = 0;
            m_LUT[67].Green = 18;
            m_LUT[67].Blue = 67;

            m_LUT[68].Red = 0;
            m_LUT[68].Green = 18;
            m_LUT[68].Blue = 68;

            m_LUT[69].Red = 0;
            m_LUT[69].Green = 19;
            m_LUT[69].Blue = 69;

            m_LUT[70].Red = 0;
            m_LUT[70].Green = 19;
            m_LUT[70].Blue = 70;

            m_LUT[71].Red = 0;
            m_LUT[71].Green = 19;
            m_LUT[71].Blue = 71;

            m_LUT[72].Red = 0;
            m_LUT[72].Green = 19;
            m_LUT[72].Blue = 72;

            m_LUT[73].Red = 0;
            m_LUT[73].Green = 20;
            m_LUT[73].Blue = 73;

            m_LUT[74].Red = 0;
            m_LUT[74].Green = 20;
            m_LUT[74].Blue = 74;

            m_LUT[75].Red = 0;
            m_LUT[75].Green = 20;
            m_LUT[75].Blue = 75;

            m_LUT[76].Red = 0;
            m_LUT[76].Green = 20;
            m_LUT[76].Blue = 76;

            m_LUT[77].Red = 0;
            m_LUT[77].Green = 21;
            m_LUT[77].Blue = 77;

            m_LUT[78].Red = 0;
            m_LUT[78].Green = 21;
            m_LUT[78].Blue = 78;

            m_LUT[79].Red = 0;
            m_LUT[79].Green = 21;
            m_LUT[79].Blue = 79;

            m_LUT[80].Red = 0;
            m_LUT[80].Green = 22;
            m_LUT[80].Blue = 80;

            m_LUT[81].Red = 0;
            m_LUT[81].Green = 22;
            m_LUT[81].Blue = 81;

            m_LUT[82].Red = 0;
            m_LUT[82].Green = 22;
            m_LUT[82].Blue = 82;

            m_LUT[83].Red = 0;
            m_LUT[83].Green = 22;
            m_LUT[83].Blue = 83;

            m_LUT[84].Red = 0;
            m_LUT[84].Green = 23;
            m_LUT[84].Blue = 84;

            m_LUT[85].Red = 0;
            m_LUT[85].Green = 23;
            m_LUT[85].Blue = 85;

            m_LUT[86].Red = 0;
            m_LUT[86].Green = 23;
            m_LUT[86].Blue = 86;

            m_LUT[87].Red = 0;
            m_LUT[87].Green = 24;
            m_LUT[87].Blue = 87;

            m_LUT[88].Red = 0;
            m_LUT[88].Green = 24;
            m_LUT[88].Blue = 88;

            m_LUT[89].Red = 0;
            m_LUT[89].Green = 24;
            m_LUT[89].Blue = 89;

            m_LUT[90].Red = 0;
            m_LUT[90].Green = 24;
            m_LUT[90].Blue = 90;

            m_LUT[91].Red = 0;
            m_LUT[91].Green = 25;
            m_LUT[91].Blue = 91;

            m_LUT[92].Red = 0;
            m_LUT[92].Green = 25;
            m_LUT[92].Blue = 92;

            m_LUT[93].Red = 0;
            m_LUT[93].Green = 25;
            m_LUT[93].Blue = 93;

            m_LUT[94].Red = 0;
            m_LUT[94].Green = 25;
            m_LUT[94].Blue = 94;

            m_LUT[95].Red = 0;
            m_LUT[95].Green = 26;
            m_LUT[95].Blue = 95;

            m_LUT[96].Red = 0;
            m_LUT[96].Green = 26;
            m_LUT[96].Blue = 96;

            m_LUT[97].Red = 0;
            m_LUT[97].Green = 26;
            m_LUT[97].Blue = 97;

            m_LUT[98].Red = 0;
            m_LUT[98].Green = 27;
            m_LUT[98].Blue = 98;

            m_LUT[99].Red = 0;
            m_LUT[99].Green = 27;
            m_LUT[99].Blue = 99;

            // At index 100 the color is (0, 27, 100). Here 100 × 70 ÷ 255 ≈ 27.5, so Green lies
            // about half a step below the straight-line value, whereas at index 29 it lies just
            // above it. The stored Green can fall on either side of that line from one region of
            // the table to another.
            m_LUT[100].Red = 0;
            m_LUT[100].Green = 27;
            m_LUT[100].Blue = 100;

            m_LUT[101].Red = 0;
            m_LUT[101].Green = 27;
            m_LUT[101].Blue = 101;

            m_LUT[102].Red = 0;
            m_LUT[102].Green = 28;
            m_LUT[102].Blue = 102;

            m_LUT[103].Red = 0;
            m_LUT[103].Green = 28;
            m_LUT[103].Blue = 103;

            m_LUT[104].Red = 0;
            m_LUT[104].Green = 28;
            m_LUT[104].Blue = 104;

            m_LUT[105].Red = 0;
            m_LUT[105].Green = 28;
            m_LUT[105].Blue = 105;

            m_LUT[106].Red = 0;
            m_LUT[106].Green = 29;
            m_LUT[106].Blue = 106;

            m_LUT[107].Red = 0;
            m_LUT[107].Green = 29;
            m_LUT[107].Blue = 107;

            m_LUT[108].Red = 0;
            m_LUT[108].Green = 29;
            m_LUT[108].Blue = 108;

            m_LUT[109].Red = 0;
            m_LUT[109].Green = 30;
            m_LUT[109].Blue = 109;

            m_LUT[110].Red = 0;
            m_LUT[110].Green = 30;
            m_LUT[110].Blue = 110;

            m_LUT[111].Red = 0;
            m_LUT[111].Green = 30;
            m_LUT[111].Blue = 111;

            m_LUT[112].Red = 0;
            m_LUT[112].Green = 30;
            m_LUT[112].Blue = 112;

            m_LUT[113].Red = 0;
            m_LUT[113].Green = 31;
            m_LUT[113].Blue = 113;

            m_LUT[114].Red = 0;
            m_LUT[114].Green = 31;
            m_LUT[114].Blue = 114;

            m_LUT[115].Red = 0;
            m_LUT[115].Green = 31;
            m_LUT[115].Blue = 115;

            m_LUT[116].Red = 0;
            m_LUT[116].Green = 32;
            m_LUT[116].Blue = 116;

            m_LUT[117].Red = 0;
            m_LUT[117].Green = 32;
            m_LUT[117].Blue = 117;

            m_LUT[118].Red = 0;
            m_LUT[118].Green = 32;
            m_LUT[118].Blue = 118;

            m_LUT[119].Red = 0;
            m_LUT[119].Green = 32;
            m_LUT[119].Blue = 119;

            m_LUT[120].Red = 0;
            m_LUT[120].Green = 33;
            m_LUT[120].Blue = 120;

            m_LUT[121].Red = 0;
            m_LUT[121].Green = 33;
            m_LUT[121].Blue = 121;

            m_LUT[122].Red = 0;
            m_LUT[122].Green = 33;
            m_LUT[122].Blue = 122;

            m_LUT[123].Red = 0;
            m_LUT[123].Green = 33;
            m_LUT[123].Blue = 123;

            m_LUT[124].Red = 0;
            m_LUT[124].Green = 34;
            m_LUT[124].Blue = 124;

            m_LUT[125].Red = 0;
            m_LUT[125].Green = 34;
            m_LUT[125].Blue = 125;

            m_LUT[126].Red = 0;
            m_LUT[126].Green = 34;
            m_LUT[126].Blue = 126;

            // Index 127 is where Green steps from 34 to 35, just below the middle of the range.
            // The next entry, index 128, also has Green 35, and 128 × 70 ÷ 255 ≈ 35.1. So the
            // midpoint color is (0, 35, 128), about half the brightness of the final entry on both
            // Green and Blue.
            m_LUT[127].Red = 0;
            m_LUT[127].Green = 35;
            m_LUT[127].Blue = 127;

            m_LUT[128].Red = 0;
            m_LUT[128].Green = 35;
            m_LUT[128].Blue = 128;

            m_LUT[129].Red = 0;
            m_LUT[129].Green = 35;
            m_LUT[129].Blue = 129;

            m_LUT[130].Red = 0;
            m_LUT[130].Green = 35;
            m_LUT[130].Blue = 130;

            m_LUT[131].Red = 0;
            m_LUT[131].Green = 36;
            m_LUT[131].Blue = 131;

            m_LUT[132].Red = 0;
            m_LUT[132].Green = 36;
            m_LUT[132].Blue = 132;

            m_LUT[133].Red = 0;
            m_LUT[133].Green = 36;
            m_LUT[133].Blue = 133;

            m_LUT[134].Red = 0;
            m_LUT[134].Green = 36;
            m_LUT[134].Blue = 134;

            m_LUT[135].Red = 0;
            m_LUT[135].Green = 37;
            m_LUT[135].Blue = 135;

            m_LUT[136].Red = 0;
            m_LUT[136].Green = 37;
            m_LUT[136].Blue = 136;

            m_LUT[137].Red = 0;
            m_LUT[137].Green = 37;
            m_LUT[137].Blue = 137;

            m_LUT[138].Red = 0;
            m_LUT[138].Green = 38;
            m_LUT[138].Blue = 138;

            m_LUT[139].Red = 0;
            m_LUT[139].Green = 38;
            m_LUT[139].Blue = 139;

            m_LUT[140].Red = 0;
            m_LUT[140].Green = 38;
            m_LUT[140].Blue = 140;

            m_LUT[141].Red = 0;
            m_LUT[141].Green = 38;
            m_LUT[141].Blue = 141;

            m_LUT[142].Red = 0;
            m_LUT[142].Green = 39;
            m_LUT[142].Blue = 142;

            m_LUT[143].Red = 0;
            m_LUT[143].Green = 39;
            m_LUT[143].Blue = 143;

            m_LUT[144].Red = 0;
            m_LUT[144].Green = 39;
            m_LUT[144].Blue = 144;

            m_LUT[145].Red = 0;
            m_LUT[145].Green = 40;
            m_LUT[145].Blue = 145;

            m_LUT[146].Red = 0;
            m_LUT[146].Green = 40;
            m_LUT[146].Blue = 146;

            m_LUT[147].Red = 0;
            m_LUT[147].Green = 40;
            m_LUT[147].Blue = 147;

            m_LUT[148].Red = 0;
            m_LUT[148].Green = 40;
            m_LUT[148].Blue = 148;

            m_LUT[149].Red = 0;
            m_LUT[149].Green = 41;
            m_LUT[149].Blue = 149;

            m_LUT[150].Red = 0;
            m_LUT[150].Green = 41;
            m_LUT[150].Blue = 150;

            m_LUT[151].Red = 0;
            m_LUT[151].Green = 41;
            m_LUT[151].Blue = 151;

            m_LUT[152].Red = 0;
            m_LUT[152].Green = 41;
            m_LUT[152].Blue = 152;

            m_LUT[153].Red = 0;
            m_LUT[153].Green = 42;
            m_LUT[153].Blue = 153;

            m_LUT[154].Red = 0;
            m_LUT[154].Green = 42;
            m_LUT[154].Blue = 154;

            m_LUT[155].Red = 0;
            m_LUT[155].Green = 42;
            m_LUT[155].Blue = 155;

            m_LUT[156].Red = 0;
            m_LUT[156].Green = 43;
            m_LUT[156].Blue = 156;

            m_LUT[157].Red = 0;
            m_LUT[157].Green = 43;
            m_LUT[157].Blue = 157;

            m_LUT[158].Red = 0;
            m_LUT[158].Green = 43;
            m_LUT[158].Blue = 158;

            m_LUT[159].Red = 0;
            m_LUT[159].Green = 43;
            m_LUT[159].Blue = 159;

            m_LUT[160].Red = 0;
            m_LUT[160].Green = 44;
            m_LUT[160].Blue = 160;

            m_LUT[161].Red = 0;
            m_LUT[161].Green = 44;
            m_LUT[161].Blue = 161;

            m_LUT[162].Red = 0;
            m_LUT[162].Green = 44;
            m_LUT[162].Blue = 162;

            m_LUT[163].Red = 0;
            m_LUT[163].Green = 44;
            m_LUT[163].Blue = 163;

            m_LUT[164].Red = 0;
            m_LUT[164].Green = 45;
            m_LUT[164].Blue = 164;

            m_LUT[165].Red = 0;
            m_LUT[165].Green = 45;
            m_LUT[165].Blue = 165;

            m_LUT[166].Red = 0;
            m_LUT[166].Green = 45;
            m_LUT[166].Blue = 166;

            m_LUT[167].Red = 0;
            m_LUT[167].Green = 46;
            m_LUT[167].Blue = 167;

            m_LUT[168].Red = 0;
            m_LUT[168].Green = 46;
            m_LUT[168].Blue = 168;

            m_LUT[169].Red = 0;
            m_LUT[169].Green = 46;
            m_LUT[169].Blue = 169;

            m_LUT[170].Red = 0;
            m_LUT[170].Green = 46;
            m_LUT[170].Blue = 170;

            m_LUT[171].Red = 0;
            m_LUT[171].Green = 47;
            m_LUT[171].Blue = 171;

            m_LUT[172].Red = 0;
            m_LUT[172].Green = 47;
            m_LUT[172].Blue = 172;

            m_LUT[173].Red = 0;
            m_LUT[173].Green = 47;
            m_LUT[173].Blue = 173;

            m_LUT[174].Red = 0;
            m_LUT[174].Green = 48;
            m_LUT[174].Blue = 174;

            m_LUT[175].Red = 0;
            m_LUT[175].Green = 48;
            m_LUT[175].Blue = 175;

            m_LUT[176].Red = 0;
            m_LUT[176].Green = 48;
            m_LUT[176].Blue = 176;

            m_LUT[177].Red = 0;
            m_LUT[177].Green = 48;
            m_LUT[177].Blue = 177;

            m_LUT[178].Red = 0;
            m_LUT[178].Green = 49;
            m_LUT[178].Blue = 178;

            m_LUT[179].Red = 0;
            m_LUT[179].Green = 49;
            m_LUT[179].Blue = 179;

            m_LUT[180].Red = 0;
            m_LUT[180].Green = 49;
            m_LUT[180].Blue = 180;

            m_LUT[181].Red = 0;
            m_LUT[181].Green = 49;
            m_LUT[181].Blue = 181;

            m_LUT[182].Red = 0;
            m_LUT[182].Green = 50;
            m_LUT[182].Blue = 182;

            m_LUT[183].Red = 0;
            m_LUT[183].Green = 50;
            m_LUT[183].Blue = 183;

            m_LUT[184].Red = 0;
            m_LUT[184].Green = 50;
            m_LUT[184].Blue = 184;

            m_LUT[185].Red = 0;
            m_LUT[185].Green = 51;
            m_LUT[185].Blue = 185;

            m_LUT[186].Red = 0;
            m_LUT[186].Green = 51;
            m_LUT[186].Blue = 186;

            m_LUT[187].Red = 0;
            m_LUT[187].Green = 51;
            m_LUT[187].Blue = 187;

            m_LUT[188].Red = 0;
            m_LUT[188].Green = 51;
            m_LUT[188].Blue = 188;

            m_LUT[189].Red = 0;
            m_LUT[189].Green = 52;
            m_LUT[189].Blue = 189;

            m_LUT[190].Red = 0;
            m_LUT[190].Green = 52;
            m_LUT[190].Blue = 190;

            m_LUT[191].Red = 0;
            m_LUT[191].Green = 52;
            m_LUT[191].Blue = 191;

            m_LUT[192].Red = 0;
            m_LUT[192].Green = 52;
            m_LUT[192].Blue = 192;

            m_LUT[193].Red = 0;
            m_LUT[193].Green = 53;
            m_LUT[193].Blue = 193;

            m_LUT[194].Red = 0;
            m_LUT[194].Green = 53;
            m_LUT[194].Blue = 194;

            m_LUT[195].Red = 0;
            m_LUT[195].Green = 53;
            m_LUT[195].Blue = 195;

            m_LUT[196].Red = 0;
            m_LUT[196].Green = 54;
            m_LUT[196].Blue = 196;

            m_LUT[197].Red = 0;
            m_LUT[197].Green = 54;
            m_LUT[197].Blue = 197;

            m_LUT[198].Red = 0;
            m_LUT[198].Green = 54;
            m_LUT[198].Blue = 198;

            m_LUT[199].Red = 0;
            m_LUT[199].Green = 54;
            m_LUT[199].Blue = 199;

            // Index 200 gives (0, 55, 200). Since 200 × 70 ÷ 255 ≈ 54.9, Green here sits just
            // above the straight-line value. At this point Blue has covered about 78% of its 0 to
            // 255 span (200 ÷ 255) and Green about 79% of its 0 to 70 span (55 ÷ 70), so the two
            // channels keep almost the same pace.
            m_LUT[200].Red = 0;
            m_LUT[200].Green = 55;
            m_LUT[200].Blue = 200;

            m_LUT[201].Red = 0;
            m_LUT[201].Green = 55;
            m_LUT[201].Blue = 201;

            m_LUT[202].Red = 0;
            m_LUT[202].Green = 55;
            m_LUT[202].Blue = 202;

            m_LUT[203].Red = 0;
            m_LUT[203].Green = 56;
            m_LUT[203].Blue = 203;

            m_LUT[204].Red = 0;
            m_LUT[204].Green = 56;
            m_LUT[204].Blue = 204;

            m_LUT[205].Red = 0;
            m_LUT[205].Green = 56;
            m_LUT[205].Blue = 205;

            m_LUT[206].Red = 0;
            m_LUT[206].Green = 56;
            m_LUT[206].Blue = 206;

            m_LUT[207].Red = 0;
            m_LUT[207].Green = 57;
            m_LUT[207].Blue = 207;

            m_LUT[208].Red = 0;
            m_LUT[208].Green = 57;
            m_LUT[208].Blue = 208;

            m_LUT[209].Red = 0;
            m_LUT[209].Green = 57;
            m_LUT[209].Blue = 209;

            m_LUT[210].Red = 0;
            m_LUT[210].Green = 57;
            m_LUT[210].Blue = 210;

            m_LUT[211].Red = 0;
            m_LUT[211].Green = 58;
            m_LUT[211].Blue = 211;

            m_LUT[212].Red = 0;
            m_LUT[212].Green = 58;
            m_LUT[212].Blue = 212;

            m_LUT[213].Red = 0;
            m_LUT[213].Green = 58;
            m_LUT[213].Blue = 213;

            m_LUT[214].Red = 0;
            m_LUT[214].Green = 59;
            m_LUT[214].Blue = 214;

            m_LUT[215].Red = 0;
            m_LUT[215].Green = 59;
            m_LUT[215].Blue = 215;

            m_LUT[216].Red = 0;
            m_LUT[216].Green = 59;
            m_LUT[216].Blue = 216;

            m_LUT[217].Red = 0;
            m_LUT[217].Green = 59;
            m_LUT[217].Blue = 217;

            m_LUT[218].Red = 0;
            m_LUT[218].Green = 60;
            m_LUT[218].Blue = 218;

            m_LUT[219].Red = 0;
            m_LUT[219].Green = 60;
            m_LUT[219].Blue = 219;

            // Index 220 gives (0, 60, 220), with 220 × 70 ÷ 255 ≈ 60.4. From here only ten more
            // Green steps remain, from 60 up to 70, spread across the 35 entries 221 to 255. That
            // is consistent with the three-or-four width of each step.
            m_LUT[220].Red = 0;
            m_LUT[220].Green = 60;
            m_LUT[220].Blue = 220;

            m_LUT[221].Red = 0;
            m_LUT[221].Green = 60;
            m_LUT[221].Blue = 221;

            m_LUT[222].Red = 0;
            m_LUT[222].Green = 61;
            m_LUT[222].Blue = 222;

            m_LUT[223].Red = 0;
            m_LUT[223].Green = 61;
            m_LUT[223].Blue = 223;

            m_LUT[224].Red = 0;
            m_LUT[224].Green = 61;
            m_LUT[224].Blue = 224;

            m_LUT[225].Red = 0;
            m_LUT[225].Green = 62;
            m_LUT[225].Blue = 225;

            m_LUT[226].Red = 0;
            m_LUT[226].Green = 62;
            m_LUT[226].Blue = 226;

            m_LUT[227].Red = 0;
            m_LUT[227].Green = 62;
            m_LUT[227].Blue = 227;

            m_LUT[228].Red = 0;
            m_LUT[228].Green = 62;
            m_LUT[228].Blue = 228;

            m_LUT[229].Red = 0;
            m_LUT[229].Green = 63;
            m_LUT[229].Blue = 229;

            m_LUT[230].Red = 0;
            m_LUT[230].Green = 63;
            m_LUT[230].Blue = 230;

            m_LUT[231].Red = 0;
            m_LUT[231].Green = 63;
            m_LUT[231].Blue = 231;

            m_LUT[232].Red = 0;
            m_LUT[232].Green = 64;
            m_LUT[232].Blue = 232;

            m_LUT[233].Red = 0;
            m_LUT[233].Green = 64;
            m_LUT[233].Blue = 233;

            m_LUT[234].Red = 0;
            m_LUT[234].Green = 64;
            m_LUT[234].Blue = 234;

            m_LUT[235].Red = 0;
            m_LUT[235].Green = 64;
            m_LUT[235].Blue = 235;

            m_LUT[236].Red = 0;
            m_LUT[236].Green = 65;
            m_LUT[236].Blue = 236;

            m_LUT[237].Red = 0;
            m_LUT[237].Green = 65;
            m_LUT[237].Blue = 237;

            m_LUT[238].Red = 0;
            m_LUT[238].Green = 65;
            m_LUT[238].Blue = 238;

            // Near the top the steps keep their three-or-four width. Green 65 spans indices 236 to
            // 239, and Green 66 spans indices 240 to 242 before 67 begins at 243.
            m_LUT[239].Red = 0;
            m_LUT[239].Green = 65;
            m_LUT[239].Blue = 239;

            m_LUT[240].Red = 0;
            m_LUT[240].Green = 66;
            m_LUT[240].Blue = 240;

            m_LUT[241].Red = 0;
            m_LUT[241].Green = 66;
            m_LUT[241].Blue = 241;

            m_LUT[242].Red = 0;
            m_LUT[242].Green = 66;
            m_LUT[242].Blue = 242;

            m_LUT[243].Red = 0;
            m_LUT[243].Green = 67;
            m_LUT[243].Blue = 243;

            m_LUT[244].Red = 0;
            m_LUT[244].Green = 67;
            m_LUT[244].Blue = 244;

            m_LUT[245].Red = 0;
            m_LUT[245].Green = 67;
            m_LUT[245].Blue = 245;

            m_LUT[246].Red = 0;
            m_LUT[246].Green = 67;
            m_LUT[246].Blue = 246;

            m_LUT[247].Red = 0;
            m_LUT[247].Green = 68;
            m_LUT[247].Blue = 247;

            m_LUT[248].Red = 0;
            m_LUT[248].Green = 68;
            m_LUT[248].Blue = 248;

            m_LUT[249].Red = 0;
            m_LUT[249].Green = 68;
            m_LUT[249].Blue = 249;

            m_LUT[250].Red = 0;
            m_LUT[250].Green = 68;
            m_LUT[250].Blue = 250;

            m_LUT[251].Red = 0;
            m_LUT[251].Green = 69;
            m_LUT[251].Blue = 251;

            m_LUT[252].Red = 0;
            m_LUT[252].Green = 69;
            m_LUT[252].Blue = 252;

            m_LUT[253].Red = 0;
            m_LUT[253].Green = 69;
            m_LUT[253].Blue = 253;

            // Index 254 is the last step, where Green reaches its maximum of 70. This final level
            // lasts only two entries, 254 and 255. It is the one place in the table where a Green
            // level is held for fewer than three entries; level 0 at the bottom covers four
            // entries, 0 to 3.
            m_LUT[254].Red = 0;
            m_LUT[254].Green = 70;
            m_LUT[254].Blue = 254;

            // Entry 255 is the brightest color in the table, (0, 70, 255). Blue is at the top of
            // its 0 to 255 span, and Green is at about 27% of that span. The Green-to-Blue ratio
            // here is 70 ÷ 255 ≈ 0.2745, the slope that the rough rule in the earlier entries
            // follows.
            m_LUT[255].Red = 0;
            m_LUT[255].Green = 70;
            m_LUT[255].Blue = 255;
        }

    }
}
