/*
 * Fills the shared lookup table m_LUT with a fixed 256-entry colour ramp, so that a gray level
 * used as an index maps to one red, green and blue triple. Red equals the index, blue is zero
 * everywhere, and green trails red by a gap that starts at 1 and widens by one every 27 entries.
 * As a formula, green = index − 1 − index / 27 (integer division), clamped to 0 at index 0. The
 * ramp runs from black at 0 to 255,245,0 at 255. Entries 0 through 255 each get all three channels
 * written, so whatever table was in m_LUT before is fully replaced across that range.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {
        #region  第一组 DS

        #region  红色

        /// <summary>
        /// Writes the red, green and blue channels of entries 0 through 255 of m_LUT in place and
        /// returns nothing. m_LUT must already exist and take indices up to 255, since every entry
        /// in that range is written and none is created here. Entries past 255, if any, are left as
        /// they were. Each entry is set by its own three assignments, so to change the ramp you
        /// edit single values. If a block lost one of its lines, that channel would keep the value
        /// from whichever table filled m_LUT last.
        /// </summary>
        private void SetDsRedLUT()
        {
            // Entry 0 is pure black. The green formula used by every other entry, index − 1 −
            // index / 27, would give −1 here, so this entry is the one place where green is pinned
            // to 0 instead of following it.
            this.m_LUT[0].Red = 0;
            this.m_LUT[0].Green = 0;
            this.m_LUT[0].Blue = 0;

            // Entry 1 is the first entry where the formula applies: 1 − 1 − 1/27 = 1 − 1 − 0 = 0.
            // Green therefore repeats the 0 of entry 0. From here on green lags red by at least
            // one step, so no entry after index 0 has equal red and green.
            this.m_LUT[1].Red = 1;
            this.m_LUT[1].Green = 0;
            this.m_LUT[1].Blue = 0;

            // Entries 2 through 26 form the first steady run. Each one raises both red and green
            // by one, so green stays exactly 1 below red. For example, entry 2 gives 2 − 1 − 0 =
            // 1, and entry 26 gives 26 − 1 − 26/27 = 25.
            this.m_LUT[2].Red = 2;
            this.m_LUT[2].Green = 1;
            this.m_LUT[2].Blue = 0;

            this.m_LUT[3].Red = 3;
            this.m_LUT[3].Green = 2;
            this.m_LUT[3].Blue = 0;

            this.m_LUT[4].Red = 4;
            this.m_LUT[4].Green = 3;
            this.m_LUT[4].Blue = 0;

            this.m_LUT[5].Red = 5;
            this.m_LUT[5].Green = 4;
            this.m_LUT[5].Blue = 0;

            this.m_LUT[6].Red = 6;
            this.m_LUT[6].Green = 5;
            this.m_LUT[6].Blue = 0;

            this.m_LUT[7].Red = 7;
            this.m_LUT[7].Green = 6;
            this.m_LUT[7].Blue = 0;

            this.m_LUT[8].Red = 8;
            this.m_LUT[8].Green = 7;
            this.m_LUT[8].Blue = 0;

            // Within a steady run, both channels step together by one per entry. The red-to-green
            // gap only changes at multiples of 27, so an entry inside a run can be checked by
            // subtracting the run's fixed gap from its index. For entry 9 that is 9 − 1 = 8.
            this.m_LUT[9].Red = 9;
            this.m_LUT[9].Green = 8;
            this.m_LUT[9].Blue = 0;

            this.m_LUT[10].Red = 10;
            this.m_LUT[10].Green = 9;
            this.m_LUT[10].Blue = 0;

            this.m_LUT[11].Red = 11;
            this.m_LUT[11].Green = 10;
            this.m_LUT[11].Blue = 0;

            this.m_LUT[12].Red = 12;
            this.m_LUT[12].Green = 11;
            this.m_LUT[12].Blue = 0;

            this.m_LUT[13].Red = 13;
            this.m_LUT[13].Green = 12;
            this.m_LUT[13].Blue = 0;

            this.m_LUT[14].Red = 14;
            this.m_LUT[14].Green = 13;
            this.m_LUT[14].Blue = 0;

            this.m_LUT[15].Red = 15;
            this.m_LUT[15].Green = 14;
            this.m_LUT[15].Blue = 0;

            this.m_LUT[16].Red = 16;
            this.m_LUT[16].Green = 15;
            this.m_LUT[16].Blue = 0;

            this.m_LUT[17].Red = 17;
            this.m_LUT[17].Green = 16;
            this.m_LUT[17].Blue = 0;

            this.m_LUT[18].Red = 18;
            this.m_LUT[18].Green = 17;
            this.m_LUT[18].Blue = 0;

            this.m_LUT[19].Red = 19;
            this.m_LUT[19].Green = 18;
            this.m_LUT[19].Blue = 0;

            this.m_LUT[20].Red = 20;
            this.m_LUT[20].Green = 19;
            this.m_LUT[20].Blue = 0;

            this.m_LUT[21].Red = 21;
            this.m_LUT[21].Green = 20;
            this.m_LUT[21].Blue = 0;

            this.m_LUT[22].Red = 22;
            this.m_LUT[22].Green = 21;
            this.m_LUT[22].Blue = 0;

            this.m_LUT[23].Red = 23;
            this.m_LUT[23].Green = 22;
            this.m_LUT[23].Blue = 0;

            this.m_LUT[24].Red = 24;
            this.m_LUT[24].Green = 23;
            this.m_LUT[24].Blue = 0;

            this.m_LUT[25].Red = 25;
            this.m_LUT[25].Green = 24;
            this.m_LUT[25].Blue = 0;

            this.m_LUT[26].Red = 26;
            this.m_LUT[26].Green = 25;
            this.m_LUT[26].Blue = 0;

            // Index 27 is the first multiple of 27, so green repeats 25 instead of rising. The
            // formula gives 27 − 1 − 27/27 = 25, and the gap to red widens from 1 to 2. This
            // hold-then-continue step is what makes the gap grow, and it recurs at every multiple
            // of 27 up to 243.
            this.m_LUT[27].Red = 27;
            this.m_LUT[27].Green = 25;
            this.m_LUT[27].Blue = 0;

            this.m_LUT[28].Red = 28;
            this.m_LUT[28].Green = 26;
            this.m_LUT[28].Blue = 0;

            this.m_LUT[29].Red = 29;
            this.m_LUT[29].Green = 27;
            this.m_LUT[29].Blue = 0;

            this.m_LUT[30].Red = 30;
            this.m_LUT[30].Green = 28;
            this.m_LUT[30].Blue = 0;

            this.m_LUT[31].Red = 31;
            this.m_LUT[31].Green = 29;
            this.m_LUT[31].Blue = 0;

            this.m_LUT[32].Red = 32;
            this.m_LUT[32].Green = 30;
            this.m_LUT[32].Blue = 0;

            this.m_LUT[33].Red = 33;
            this.m_LUT[33].Green = 31;
            this.m_LUT[33].Blue = 0;

            this.m_LUT[34].Red = 34;
            this.m_LUT[34].Green = 32;
            this.m_LUT[34].Blue = 0;

            this.m_LUT[35].Red = 35;
            this.m_LUT[35].Green = 33;
            this.m_LUT[35].Blue = 0;

            this.m_LUT[36].Red = 36;
            this.m_LUT[36].Green = 34;
            this.m_LUT[36].Blue = 0;

            this.m_LUT[37].Red = 37;
            this.m_LUT[37].Green = 35;
            this.m_LUT[37].Blue = 0;

            this.m_LUT[38].Red = 38;
            this.m_LUT[38].Green = 36;
            this.m_LUT[38].Blue = 0;

            this.m_LUT[39].Red = 39;
            this.m_LUT[39].Green = 37;
            this.m_LUT[39].Blue = 0;

            // Entries 28 through 53 keep the gap at 2. Entry 40, for instance, gives 40 − 1 −
            // 40/27 = 40 − 1 − 1 = 38, which matches the value stored here.
            this.m_LUT[40].Red = 40;
            this.m_LUT[40].Green = 38;
            this.m_LUT[40].Blue = 0;

            this.m_LUT[41].Red = 41;
            this.m_LUT[41].Green = 39;
            this.m_LUT[41].Blue = 0;

            this.m_LUT[42].Red = 42;
            this.m_LUT[42].Green = 40;
            this.m_LUT[42].Blue = 0;

            this.m_LUT[43].Red = 43;
            this.m_LUT[43].Green = 41;
            this.m_LUT[43].Blue = 0;

            this.m_LUT[44].Red = 44;
            this.m_LUT[44].Green = 42;
            this.m_LUT[44].Blue = 0;

            this.m_LUT[45].Red = 45;
            this.m_LUT[45].Green = 43;
            this.m_LUT[45].Blue = 0;

            this.m_LUT[46].Red = 46;
            this.m_LUT[46].Green = 44;
            this.m_LUT[46].Blue = 0;

            this.m_LUT[47].Red = 47;
            this.m_LUT[47].Green = 45;
            this.m_LUT[47].Blue = 0;

            this.m_LUT[48].Red = 48;
            this.m_LUT[48].Green = 46;
            this.m_LUT[48].Blue = 0;

            this.m_LUT[49].Red = 49;
            this.m_LUT[49].Green = 47;
            this.m_LUT[49].Blue = 0;

            this.m_LUT[50].Red = 50;
            this.m_LUT[50].Green = 48;
            this.m_LUT[50].Blue = 0;

            this.m_LUT[51].Red = 51;
            this.m_LUT[51].Green = 49;
            this.m_LUT[51].Blue = 0;

            this.m_LUT[52].Red = 52;
            this.m_LUT[52].Green = 50;
            this.m_LUT[52].Blue = 0;

            this.m_LUT[53].Red = 53;
            this.m_LUT[53].Green = 51;
            this.m_LUT[53].Blue = 0;

            // At index 54, which is 2 × 27, green holds at 51 for a second entry. The computation
            // is 54 − 1 − 2 = 51, and the gap to red becomes 3 for entries 54 through 80.
            this.m_LUT[54].Red = 54;
            this.m_LUT[54].Green = 51;
            this.m_LUT[54].Blue = 0;

            this.m_LUT[55].Red = 55;
            this.m_LUT[55].Green = 52;
            this.m_LUT[55].Blue = 0;

            this.m_LUT[56].Red = 56;
            this.m_LUT[56].Green = 53;
            this.m_LUT[56].Blue = 0;

            this.m_LUT[57].Red = 57;
            this.m_LUT[57].Green = 54;
            this.m_LUT[57].Blue = 0;

            this.m_LUT[58].Red = 58;
            this.m_LUT[58].Green = 55;
            this.m_LUT[58].Blue = 0;

            this.m_LUT[59].Red = 59;
            this.m_LUT[59].Green = 56;
            this.m_LUT[59].Blue = 0;

            this.m_LUT[60].Red = 60;
            this.m_LUT[60].Green = 57;
            this.m_LUT[60].Blue = 0;

            this.m_LUT[61].Red = 61;
            this.m_LUT[61].Green = 58;
            this.m_LUT[61].Blue = 0;

            this.m_LUT[62].Red = 62;
            this.m_LUT[62].Green = 59;
            this.m_LUT[62].Blue = 0;

            this.m_LUT[63].Red = 63;
            this.m_LUT[63].Green = 60;
            this.m_LUT[63].Blue = 0;

            this.m_LUT[64].Red = 64;
            this.m_LUT[64].Green = 61;
            this.m_LUT[64].Blue = 0;

            this.m_LUT[65].Red = 65;
            this.m_LUT[65].Green = 62;
            this.m_LUT[65].Blue = 0;

            this.m_LUT[66].Red = 66;
            this.m_LUT[66].Green = 63;
            this.m_LUT[66].Blue = 0;

            this.m_LUT[67].Red = 67;
            this.m_LUT[67].Green = 64;
            this.m_LUT[67].Blue = 0;

            this.m_LUT[68].Red = 68;
            this.m_LUT[68].Green = 65;
            this.m_LUT[68].Blue = 0;

            // Green never decreases from one entry to the next. It either rises by one or, at a
            // multiple of 27, stays put. Any mapping that relies on brighter inputs never getting
            // less green depends on that ordering. Here 69 − 1 − 2 = 66.
            this.m_LUT[69].Red = 69;
            this.m_LUT[69].Green = 66;
            this.m_LUT[69].Blue = 0;

            this.m_LUT[70].Red = 70;
            this.m_LUT[70].Green = 67;
            this.m_LUT[70].Blue = 0;

            this.m_LUT[71].Red = 71;
            this.m_LUT[71].Green = 68;
            this.m_LUT[71].Blue = 0;

            this.m_LUT[72].Red = 72;
            this.m_LUT[72].Green = 69;
            this.m_LUT[72].Blue = 0;

            this.m_LUT[73].Red = 73;
            this.m_LUT[73].Green = 70;
            this.m_LUT[73].Blue = 0;

            this.m_LUT[74].Red = 74;
            this.m_LUT[74].Green = 71;
            this.m_LUT[74].Blue = 0;

            this.m_LUT[75].Red = 75;
            this.m_LUT[75].Green = 72;
            this.m_LUT[75].Blue = 0;

            this.m_LUT[76].Red = 76;
            this.m_LUT[76].Green = 73;
            this.m_LUT[76].Blue = 0;

            this.m_LUT[77].Red = 77;
            this.m_LUT[77].Green = 74;
            this.m_LUT[77].Blue = 0;

            this.m_LUT[78].Red = 78;
            this.m_LUT[78].Green = 75;
            this.m_LUT[78].Blue = 0;

            this.m_LUT[79].Red = 79;
            this.m_LUT[79].Green = 76;
            this.m_LUT[79].Blue = 0;

            this.m_LUT[80].Red = 80;
            this.m_LUT[80].Green = 77;
            this.m_LUT[80].Blue = 0;

            // At index 81 (3 × 27), green repeats 77. The computation is 81 − 1 − 3 = 77, and the
            // gap becomes 4 for entries 81 through 107.
            this.m_LUT[81].Red = 81;
            this.m_LUT[81].Green = 77;
            this.m_LUT[81].Blue = 0;

            this.m_LUT[82].Red = 82;
            this.m_LUT[82].Green = 78;
            this.m_LUT[82].Blue = 0;

            this.m_LUT[83].Red = 83;
            this.m_LUT[83].Green = 79;
            this.m_LUT[83].Blue = 0;

            this.m_LUT[84].Red = 84;
            this.m_LUT[84].Green = 80;
            this.m_LUT[84].Blue = 0;

            this.m_LUT[85].Red = 85;
            this.m_LUT[85].Green = 81;
            this.m_LUT[85].Blue = 0;

            this.m_LUT[86].Red = 86;
            this.m_LUT[86].Green = 82;
            this.m_LUT[86].Blue = 0;

            this.m_LUT[87].Red = 87;
            this.m_LUT[87].Green = 83;
            this.m_LUT[87].Blue = 0;

            this.m_LUT[88].Red = 88;
            this.m_LUT[88].Green = 84;
            this.m_LUT[88].Blue = 0;

            this.m_LUT[89].Red = 89;
            this.m_LUT[89].Green = 85;
            this.m_LUT[89].Blue = 0;

            this.m_LUT[90].Red = 90;
            this.m_LUT[90].Green = 86;
            this.m_LUT[90].Blue = 0;

            this.m_LUT[91].Red = 91;
            this.m_LUT[91].Green = 87;
            this.m_LUT[91].Blue = 0;

            this.m_LUT[92].Red = 92;
            this.m_LUT[92].Green = 88;
            this.m_LUT[92].Blue = 0;

            this.m_LUT[93].Red = 93;
            this.m_LUT[93].Green = 89;
            this.m_LUT[93].Blue = 0;

            this.m_LUT[94].Red = 94;
            this.m_LUT[94].Green = 90;
            this.m_LUT[94].Blue = 0;

            this.m_LUT[95].Red = 95;
            this.m_LUT[95].Green = 91;
            this.m_LUT[95].Blue = 0;

            this.m_LUT[96].Red = 96;
            this.m_LUT[96].Green = 92;
            this.m_LUT[96].Blue = 0;

            this.m_LUT[97].Red = 97;
            this.m_LUT[97].Green = 93;
            this.m_LUT[97].Blue = 0;

            this.m_LUT[98].Red = 98;
            this.m_LUT[98].Green = 94;
            this.m_LUT[98].Blue = 0;

            this.m_LUT[99].Red = 99;
            this.m_LUT[99].Green = 95;
            this.m_LUT[99].Blue = 0;

            this.m_LUT[100].Red = 100;
            this.m_LUT[100].Green = 96;
            this.m_LUT[100].Blue = 0;

            this.m_LUT[101].Red = 101;
            this.m_LUT[101].Green = 97;
            this.m_LUT[101].Blue = 0;

            this.m_LUT[102].Red = 102;
            this.m_LUT[102].Green = 98;
            this.m_LUT[102].Blue = 0;

            this.m_LUT[103].Red = 103;
            this.m_LUT[103].Green = 99;
            this.m_LUT[103].Blue = 0;

            this.m_LUT[104].Red = 104;
            this.m_LUT[104].Green = 100;
            this.m_LUT[104].Blue = 0;

            this.m_LUT[105].Red = 105;
            this.m_LUT[105].Green = 101;
            this.m_LUT[105].Blue = 0;

            this.m_LUT[106].Red = 106;
            this.m_LUT[106].Green = 102;
            this.m_LUT[106].Blue = 0;

            this.m_LUT[107].Red = 107;
            this.m_LUT[107].Green = 103;
            this.m_LUT[107].Blue = 0;

            // At index 108 (4 × 27), green holds at 103. The computation is 108 − 1 − 4 = 103, and
            // the gap becomes 5 for entries 108 through 134.
            this.m_LUT[108].Red = 108;
            this.m_LUT[108].Green = 103;
            this.m_LUT[108].Blue = 0;

            this.m_LUT[109].Red = 109;
            this.m_LUT[109].Green = 104;
            this.m_LUT[109].Blue = 0;

            this.m_LUT[110].Red = 110;
            this.m_LUT[110].Green = 105;
            this.m_LUT[110].Blue = 0;

            this.m_LUT[111].Red = 111;
            this.m_LUT[111].Green = 106;
            this.m_LUT[111].Blue = 0;

            this.m_LUT[112].Red = 112;
            this.m_LUT[112].Green = 107;
            this.m_LUT[112].Blue = 0;

            this.m_LUT[113].Red = 113;
            this.m_LUT[113].Green = 108;
            this.m_LUT[113].Blue = 0;

            this.m_LUT[114].Red = 114;
            this.m_LUT[114].Green = 109;
            this.m_LUT[114].Blue = 0;

            this.m_LUT[115].Red = 115;
            this.m_LUT[115].Green = 110;
            this.m_LUT[115].Blue = 0;

            this.m_LUT[116].Red = 116;
            this.m_LUT[116].Green = 111;
            this.m_LUT[116].Blue = 0;

            this.m_LUT[117].Red = 117;
            this.m_LUT[117].Green = 112;
            this.m_LUT[117].Blue = 0;

            this.m_LUT[118].Red = 118;
            this.m_LUT[118].Green = 113;
            this.m_LUT[118].Blue = 0;

            this.m_LUT[119].Red = 119;
            this.m_LUT[119].Green = 114;
            this.m_LUT[119].Blue = 0;

            this.m_LUT[120].Red = 120;
            this.m_LUT[120].Green = 115;
            this.m_LUT[120].Blue = 0;

            this.m_LUT[121].Red = 121;
            this.m_LUT[121].Green = 116;
            this.m_LUT[121].Blue = 0;

            this.m_LUT[122].Red = 122;
            this.m_LUT[122].Green = 117;
            this.m_LUT[122].Blue = 0;

            this.m_LUT[123].Red = 123;
            this.m_LUT[123].Green = 118;
            this.m_LUT[123].Blue = 0;

            this.m_LUT[124].Red = 124;
            this.m_LUT[124].Green = 119;
            this.m_LUT[124].Blue = 0;

            this.m_LUT[125].Red = 125;
            this.m_LUT[125].Green = 120;
            this.m_LUT[125].Blue = 0;

            this.m_LUT[126].Red = 126;
            this.m_LUT[126].Green = 121;
            this.m_LUT[126].Blue = 0;

            this.m_LUT[127].Red = 127;
            this.m_LUT[127].Green = 122;
            this.m_LUT[127].Blue = 0;

            this.m_LUT[128].Red = 128;
            this.m_LUT[128].Green = 123;
            this.m_LUT[128].Blue = 0;

            this.m_LUT[129].Red = 129;
            this.m_LUT[129].Green = 124;
            this.m_LUT[129].Blue = 0;

            this.m_LUT[130].Red = 130;
            this.m_LUT[130].Green = 125;
            this.m_LUT[130].Blue = 0;

            this.m_LUT[131].Red = 131;
            this.m_LUT[131].Green = 126;
            this.m_LUT[131].Blue = 0;

            this.m_LUT[132].Red = 132;
            this.m_LUT[132].Green = 127;
            this.m_LUT[132].Blue = 0;

            this.m_LUT[133].Red = 133;
            this.m_LUT[133].Green = 128;
            this.m_LUT[133].Blue = 0;

            this.m_LUT[134].Red = 134;
            this.m_LUT[134].Green = 129;
            this.m_LUT[134].Blue = 0;

            // At index 135 (5 × 27), green holds at 129. The computation is 135 − 1 − 5 = 129, and
            // the gap becomes 6 for entries 135 through 161.
            this.m_LUT[135].Red = 135;
            this.m_LUT[135].Green = 129;
            this.m_LUT[135].Blue = 0;

            this.m_LUT[136].Red = 136;
            this.m_LUT[136].Green = 130;
            this.m_LUT[136].Blue = 0;

            this.m_LUT[137].Red = 137;
            this.m_LUT[137].Green = 131;
            this.m_LUT[137].Blue = 0;

            this.m_LUT[138].Red = 138;
            this.m_LUT[138].Green = 132;
            this.m_LUT[138].Blue = 0;

            this.m_LUT[139].Red = 139;
            this.m_LUT[139].Green = 133;
            this.m_LUT[139].Blue = 0;

            this.m_LUT[140].Red = 140;
            this.m_LUT[140].Green = 134;
            this.m_LUT[140].Blue = 0;

            this.m_LUT[141].Red = 141;
            this.m_LUT[141].Green = 135;
            this.m_LUT[141].Blue = 0;

            this.m_LUT[142].Red = 142;
            this.m_LUT[142].Green = 136;
            this.m_LUT[142].Blue = 0;

            this.m_LUT[143].Red = 143;
            this.m_LUT[143].Green = 137;
            this.m_LUT[143].Blue = 0;

            this.m_LUT[144].Red = 144;
            this.m_LUT[144].Green = 138;
            this.m_LUT[144].Blue = 0;

            this.m_LUT[145].Red = 145;
            this.m_LUT[145].Green = 139;
            this.m_LUT[145].Blue = 0;

            this.m_LUT[146].Red = 146;
            this.m_LUT[146].Green = 140;
            this.m_LUT[146].Blue = 0;

            this.m_LUT[147].Red = 147;
            this.m_LUT[147].Green = 141;
            this.m_LUT[147].Blue = 0;

            this.m_LUT[148].Red = 148;
            this.m_LUT[148].Green = 142;
            this.m_LUT[148].Blue = 0;

            this.m_LUT[149].Red = 149;
            this.m_LUT[149].Green = 143;
            this.m_LUT[149].Blue = 0;

            // Near the middle of the table, entry 150 gives 150 − 1 − 150/27 = 150 − 1 − 5 = 144.
            // Green stays within six steps of red here, so each entry in this run is a red and
            // green pair of nearly equal strength with blue fixed at zero.
            this.m_LUT[150].Red = 150;
            this.m_LUT[150].Green = 144;
            this.m_LUT[150].Blue = 0;

            this.m_LUT[151].Red = 151;
            this.m_LUT[151].Green = 145;
            this.m_LUT[151].Blue = 0;

            this.m_LUT[152].Red = 152;
            this.m_LUT[152].Green = 146;
            this.m_LUT[152].Blue = 0;

            this.m_LUT[153].Red = 153;
            this.m_LUT[153].Green = 147;
            this.m_LUT[153].Blue = 0;

            this.m_LUT[154].Red = 154;
            this.m_LUT[154].Green = 148;
            this.m_LUT[154].Blue = 0;

            this.m_LUT[155].Red = 155;
            this.m_LUT[155].Green = 149;
            this.m_LUT[155].Blue = 0;

            this.m_LUT[156].Red = 156;
            this.m_LUT[156].Green = 150;
            this.m_LUT[156].Blue = 0;

            this.m_LUT[157].Red = 157;
            this.m_LUT[157].Green = 151;
            this.m_LUT[157].Blue = 0;

            this.m_LUT[158].Red = 158;
            this.m_LUT[158].Green = 152;
            this.m_LUT[158].Blue = 0;

            this.m_LUT[159].Red = 159;
            this.m_LUT[159].Green = 153;
            this.m_LUT[159].Blue = 0;

            this.m_LUT[160].Red = 160;
            this.m_LUT[160].Green = 154;
            this.m_LUT[160].Blue = 0;

            this.m_LUT[161].Red = 161;
            this.m_LUT[161].Green = 155;
            this.m_LUT[161].Blue = 0;

            // At index 162 (6 × 27), green repeats 155. The computation is 162 − 1 − 6 = 155, and
            // the gap becomes 7 for entries 162 through 188.
            this.m_LUT[162].Red = 162;
            this.m_LUT[162].Green = 155;
            this.m_LUT[162].Blue = 0;

            this.m_LUT[163].Red = 163;
            this.m_LUT[163].Green = 156;
            this.m_LUT[163].Blue = 0;

            this.m_LUT[164].Red = 164;
            this.m_LUT[164].Green = 157;
            this.m_LUT[164].Blue = 0;

            this.m_LUT[165].Red = 165;
            this.m_LUT[165].Green = 158;
            this.m_LUT[165].Blue = 0;

            this.m_LUT[166].Red = 166;
            this.m_LUT[166].Green = 159;
            this.m_LUT[166].Blue = 0;

            this.m_LUT[167].Red = 167;
            this.m_LUT[167].Green = 160;
            this.m_LUT[167].Blue = 0;

            this.m_LUT[168].Red = 168;
            this.m_LUT[168].Green = 161;
            this.m_LUT[168].Blue = 0;

            this.m_LUT[169].Red = 169;
            this.m_LUT[169].Green = 162;
            this.m_LUT[169].Blue = 0;

            this.m_LUT[170].Red = 170;
            this.m_LUT[170].Green = 163;
            this.m_LUT[170].Blue = 0;

            this.m_LUT[171].Red = 171;
            this.m_LUT[171].Green = 164;
            this.m_LUT[171].Blue = 0;

            this.m_LUT[172].Red = 172;
            this.m_LUT[172].Green = 165;
            this.m_LUT[172].Blue = 0;

            this.m_LUT[173].Red = 173;
            this.m_LUT[173].Green = 166;
            this.m_LUT[173].Blue = 0;

            this.m_LUT[174].Red = 174;
            this.m_LUT[174].Green = 167;
            this.m_LUT[174].Blue = 0;

            this.m_LUT[175].Red = 175;
            this.m_LUT[175].Green = 168;
            this.m_LUT[175].Blue = 0;

            this.m_LUT[176].Red = 176;
            this.m_LUT[176].Green = 169;
            this.m_LUT[176].Blue = 0;

            this.m_LUT[177].Red = 177;
            this.m_LUT[177].Green = 170;
            this.m_LUT[177].Blue = 0;

            this.m_LUT[178].Red = 178;
            this.m_LUT[178].Green = 171;
            this.m_LUT[178].Blue = 0;

            this.m_LUT[179].Red = 179;
            this.m_LUT[179].Green = 172;
            this.m_LUT[179].Blue = 0;

            this.m_LUT[180].Red = 180;
            this.m_LUT[180].Green = 173;
            this.m_LUT[180].Blue = 0;

            this.m_LUT[181].Red = 181;
            this.m_LUT[181].Green = 174;
            this.m_LUT[181].Blue = 0;

            this.m_LUT[182].Red = 182;
            this.m_LUT[182].Green = 175;
            this.m_LUT[182].Blue = 0;

            this.m_LUT[183].Red = 183;
            this.m_LUT[183].Green = 176;
            this.m_LUT[183].Blue = 0;

            this.m_LUT[184].Red = 184;
            this.m_LUT[184].Green = 177;
            this.m_LUT[184].Blue = 0;

            this.m_LUT[185].Red = 185;
            this.m_LUT[185].Green = 178;
            this.m_LUT[185].Blue = 0;

            this.m_LUT[186].Red = 186;
            this.m_LUT[186].Green = 179;
            this.m_LUT[186].Blue = 0;

            this.m_LUT[187].Red = 187;
            this.m_LUT[187].Green = 180;
            this.m_LUT[187].Blue = 0;

            this.m_LUT[188].Red = 188;
            this.m_LUT[188].Green = 181;
            this.m_LUT[188].Blue = 0;

            // At index 189 (7 × 27), green holds at 181. The computation is 189 − 1 − 7 = 181, and
            // the gap becomes 8 for entries 189 through 215.
            this.m_LUT[189].Red = 189;
            this.m_LUT[189].Green = 181;
            this.m_LUT[189].Blue = 0;

            this.m_LUT[190].Red = 190;
            this.m_LUT[190].Green = 182;
            this.m_LUT[190].Blue = 0;

            this.m_LUT[191].Red = 191;
            this.m_LUT[191].Green = 183;
            this.m_LUT[191].Blue = 0;

            this.m_LUT[192].Red = 192;
            this.m_LUT[192].Green = 184;
            this.m_LUT[192].Blue = 0;

            this.m_LUT[193].Red = 193;
            this.m_LUT[193].Green = 185;
            this.m_LUT[193].Blue = 0;

            this.m_LUT[194].Red = 194;
            this.m_LUT[194].Green = 186;
            this.m_LUT[194].Blue = 0;

            this.m_LUT[195].Red = 195;
            this.m_LUT[195].Green = 187;
            this.m_LUT[195].Blue = 0;

            this.m_LUT[196].Red = 196;
            this.m_LUT[196].Green = 188;
            this.m_LUT[196].Blue = 0;

            this.m_LUT[197].Red = 197;
            this.m_LUT[197].Green = 189;
            this.m_LUT[197].Blue = 0;

            this.m_LUT[198].Red = 198;
            this.m_LUT[198].Green = 190;
            this.m_LUT[198].Blue = 0;

            this.m_LUT[199].Red = 199;
            this.m_LUT[199].Green = 191;
            this.m_LUT[199].Blue = 0;

            this.m_LUT[200].Red = 200;
            this.m_LUT[200].Green = 192;
            this.m_LUT[200].Blue = 0;

            this.m_LUT[201].Red = 201;
            this.m_LUT[201].Green = 193;
            this.m_LUT[201].Blue = 0;

            this.m_LUT[202].Red = 202;
            this.m_LUT[202].Green = 194;
            this.m_LUT[202].Blue = 0;

            this.m_LUT[203].Red = 203;
            this.m_LUT[203].Green = 195;
            this.m_LUT[203].Blue = 0;

            this.m_LUT[204].Red = 204;
            this.m_LUT[204].Green = 196;
            this.m_LUT[204].Blue = 0;

            this.m_LUT[205].Red = 205;
            this.m_LUT[205].Green = 197;
            this.m_LUT[205].Blue = 0;

            this.m_LUT[206].Red = 206;
            this.m_LUT[206].Green = 198;
            this.m_LUT[206].Blue = 0;

            this.m_LUT[207].Red = 207;
            this.m_LUT[207].Green = 199;
            this.m_LUT[207].Blue = 0;

            this.m_LUT[208].Red = 208;
            this.m_LUT[208].Green = 200;
            this.m_LUT[208].Blue = 0;

            this.m_LUT[209].Red = 209;
            this.m_LUT[209].Green = 201;
            this.m_LUT[209].Blue = 0;

            this.m_LUT[210].Red = 210;
            this.m_LUT[210].Green = 202;
            this.m_LUT[210].Blue = 0;

            this.m_LUT[211].Red = 211;
            this.m_LUT[211].Green = 203;
            this.m_LUT[211].Blue = 0;

            this.m_LUT[212].Red = 212;
            this.m_LUT[212].Green = 204;
            this.m_LUT[212].Blue = 0;

            this.m_LUT[213].Red = 213;
            this.m_LUT[213].Green = 205;
            this.m_LUT[213].Blue = 0;

            this.m_LUT[214].Red = 214;
            this.m_LUT[214].Green = 206;
            this.m_LUT[214].Blue = 0;

            this.m_LUT[215].Red = 215;
            this.m_LUT[215].Green = 207;
            this.m_LUT[215].Blue = 0;

            // At index 216 (8 × 27), green repeats 207. The computation is 216 − 1 − 8 = 207, and
            // the gap becomes 9 for entries 216 through 242.
            this.m_LUT[216].Red = 216;
            this.m_LUT[216].Green = 207;
            this.m_LUT[216].Blue = 0;

            this.m_LUT[217].Red = 217;
            this.m_LUT[217].Green = 208;
            this.m_LUT[217].Blue = 0;

            this.m_LUT[218].Red = 218;
            this.m_LUT[218].Green = 209;
            this.m_LUT[218].Blue = 0;

            this.m_LUT[219].Red = 219;
            this.m_LUT[219].Green = 210;
            this.m_LUT[219].Blue = 0;

            this.m_LUT[220].Red = 220;
            this.m_LUT[220].Green = 211;
            this.m_LUT[220].Blue = 0;

            this.m_LUT[221].Red = 221;
            this.m_LUT[221].Green = 212;
            this.m_LUT[221].Blue = 0;

            this.m_LUT[222].Red = 222;
            this.m_LUT[222].Green = 213;
            this.m_LUT[222].Blue = 0;

            this.m_LUT[223].Red = 223;
            this.m_LUT[223].Green = 214;
            this.m_LUT[223].Blue = 0;

            this.m_LUT[224].Red = 224;
            this.m_LUT[224].Green = 215;
            this.m_LUT[224].Blue = 0;

            this.m_LUT[225].Red = 225;
            this.m_LUT[225].Green = 216;
            this.m_LUT[225].Blue = 0;

            this.m_LUT[226].Red = 226;
            this.m_LUT[226].Green = 217;
            this.m_LUT[226].Blue = 0;

            this.m_LUT[227].Red = 227;
            this.m_LUT[227].Green = 218;
            this.m_LUT[227].Blue = 0;

            this.m_LUT[228].Red = 228;
            this.m_LUT[228].Green = 219;
            this.m_LUT[228].Blue = 0;

            this.m_LUT[229].Red = 229;
            this.m_LUT[229].Green = 220;
            this.m_LUT[229].Blue = 0;

            this.m_LUT[230].Red = 230;
            this.m_LUT[230].Green = 221;
            this.m_LUT[230].Blue = 0;

            this.m_LUT[231].Red = 231;
            this.m_LUT[231].Green = 222;
            this.m_LUT[231].Blue = 0;

            this.m_LUT[232].Red = 232;
            this.m_LUT[232].Green = 223;
            this.m_LUT[232].Blue = 0;

            this.m_LUT[233].Red = 233;
            this.m_LUT[233].Green = 224;
            this.m_LUT[233].Blue = 0;

            this.m_LUT[234].Red = 234;
            this.m_LUT[234].Green = 225;
            this.m_LUT[234].Blue = 0;

            this.m_LUT[235].Red = 235;
            this.m_LUT[235].Green = 226;
            this.m_LUT[235].Blue = 0;

            this.m_LUT[236].Red = 236;
            this.m_LUT[236].Green = 227;
            this.m_LUT[236].Blue = 0;

            this.m_LUT[237].Red = 237;
            this.m_LUT[237].Green = 228;
            this.m_LUT[237].Blue = 0;

            this.m_LUT[238].Red = 238;
            this.m_LUT[238].Green = 229;
            this.m_LUT[238].Blue = 0;

            this.m_LUT[239].Red = 239;
            this.m_LUT[239].Green = 230;
            this.m_LUT[239].Blue = 0;

            this.m_LUT[240].Red = 240;
            this.m_LUT[240].Green = 231;
            this.m_LUT[240].Blue = 0;

            this.m_LUT[241].Red = 241;
            this.m_LUT[241].Green = 232;
            this.m_LUT[241].Blue = 0;

            this.m_LUT[242].Red = 242;
            this.m_LUT[242].Green = 233;
            this.m_LUT[242].Blue = 0;

            // At index 243 (9 × 27), green holds at 233 for the last time. The computation is 243
            // − 1 − 9 = 233, and the gap becomes 10 for the closing run, entries 243 through 255.
            // No further multiple of 27 falls inside 0–255, so the gap never exceeds 10.
            this.m_LUT[243].Red = 243;
            this.m_LUT[243].Green = 233;
            this.m_LUT[243].Blue = 0;

            this.m_LUT[244].Red = 244;
            this.m_LUT[244].Green = 234;
            this.m_LUT[244].Blue = 0;

            this.m_LUT[245].Red = 245;
            this.m_LUT[245].Green = 235;
            this.m_LUT[245].Blue = 0;

            this.m_LUT[246].Red = 246;
            this.m_LUT[246].Green = 236;
            this.m_LUT[246].Blue = 0;

            this.m_LUT[247].Red = 247;
            this.m_LUT[247].Green = 237;
            this.m_LUT[247].Blue = 0;

            this.m_LUT[248].Red = 248;
            this.m_LUT[248].Green = 238;
            this.m_LUT[248].Blue = 0;

            this.m_LUT[249].Red = 249;
            this.m_LUT[249].Green = 239;
            this.m_LUT[249].Blue = 0;

            // In the closing run, each entry still moves red and green up together. Entry 250
            // gives 250 − 1 − 9 = 240, with blue held at zero as in every other entry.
            this.m_LUT[250].Red = 250;
            this.m_LUT[250].Green = 240;
            this.m_LUT[250].Blue = 0;

            this.m_LUT[251].Red = 251;
            this.m_LUT[251].Green = 241;
            this.m_LUT[251].Blue = 0;

            this.m_LUT[252].Red = 252;
            this.m_LUT[252].Green = 242;
            this.m_LUT[252].Blue = 0;

            this.m_LUT[253].Red = 253;
            this.m_LUT[253].Green = 243;
            this.m_LUT[253].Blue = 0;

            this.m_LUT[254].Red = 254;
            this.m_LUT[254].Green = 244;
            this.m_LUT[254].Blue = 0;

            // Entry 255 is the last index written and the brightest colour of the ramp: red
            // reaches 255, green tops out at 255 − 1 − 9 = 245, and blue stays 0. Green never
            // reaches 255 anywhere in the table. Any index above 255 used with m_LUT gets nothing
            // from this method, so callers mapping 8-bit values are covered exactly by entries 0
            // through 255.
            this.m_LUT[255].Red = 255;
            this.m_LUT[255].Green = 245;
            this.m_LUT[255].Blue = 0;
        }

        #endregion  红色

        #endregion  第一组 DS
    }
}
