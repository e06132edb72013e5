/*
 * Fills the 256-entry colour table m_LUT with a pure red ramp. Every index from 0 to 255 gets
 * Green and Blue of 0, and a Red value that climbs from 0 to 125 in steps of one. SetCy7LUT is a
 * private member of the partial LookUpTable class and returns nothing: its only effect is on the
 * shared m_LUT field, which must already hold at least 256 entries when it runs. Most Red values
 * fill two neighbouring indices, but four values fill three, so index 255 ends at 125 rather than
 * the 127 that strict pairing would reach. Every index from 0 to 255 is rewritten on each call, so
 * calling it twice gives the same table.
 */
namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {
        #region "color look up table for cy7 sensor"
        /// <summary>
        /// 设置红色LUT
        /// </summary>
        private void SetCy7LUT()
        {
            // Indices 0, 1 and 2 all map to black, with Red, Green and Blue all 0. This is the
            // first of four runs where one Red value covers three entries instead of two. Each
            // channel of an entry is assigned on its own, so a channel left out of a line would
            // keep whatever the table held before. Every line in this method sets all three, so no
            // earlier content survives in entries 0 to 255.
            m_LUT[0].Red   = 0; m_LUT[0].Green = 0; m_LUT[0].Blue = 0;
            m_LUT[1].Red   = 0; m_LUT[1].Green = 0; m_LUT[1].Blue = 0;
            m_LUT[2].Red   = 0; m_LUT[2].Green = 0; m_LUT[2].Blue = 0;
            // From index 3 the Red value follows (i - 1) / 2 with integer division, so each value
            // covers two indices. For i = 3 and 4 this gives 2 / 2 = 1 and 3 / 2 = 1, and for i =
            // 5 and 6 it gives 2. Green and Blue stay 0 here and on every later line, so each
            // entry is either black or a shade of pure red.
            m_LUT[3].Red   = 1; m_LUT[3].Green = 0; m_LUT[3].Blue = 0;
            m_LUT[4].Red   = 1; m_LUT[4].Green = 0; m_LUT[4].Blue = 0;
            m_LUT[5].Red   = 2; m_LUT[5].Green = 0; m_LUT[5].Blue = 0;
            m_LUT[6].Red   = 2; m_LUT[6].Green = 0; m_LUT[6].Blue = 0;
            m_LUT[7].Red   = 3; m_LUT[7].Green = 0; m_LUT[7].Blue = 0;
            m_LUT[8].Red   = 3; m_LUT[8].Green = 0; m_LUT[8].Blue = 0;
            // Worked check against the first formula: index 9 gives (9 - 1) / 2 = 4 and index 10
            // gives 9 / 2 = 4, matching the two lines here.
            m_LUT[9].Red   = 4; m_LUT[9].Green = 0; m_LUT[9].Blue = 0;
            m_LUT[10].Red  = 4; m_LUT[10].Green = 0; m_LUT[10].Blue = 0;
            m_LUT[11].Red  = 5; m_LUT[11].Green = 0; m_LUT[11].Blue = 0;
            m_LUT[12].Red  = 5; m_LUT[12].Green = 0; m_LUT[12].Blue = 0;
            m_LUT[13].Red  = 6; m_LUT[13].Green = 0; m_LUT[13].Blue = 0;
            m_LUT[14].Red  = 6; m_LUT[14].Green = 0; m_LUT[14].Blue = 0;
            m_LUT[15].Red  = 7; m_LUT[15].Green = 0; m_LUT[15].Blue = 0;
            m_LUT[16].Red  = 7; m_LUT[16].Green = 0; m_LUT[16].Blue = 0;
            m_LUT[17].Red  = 8; m_LUT[17].Green = 0; m_LUT[17].Blue = 0;
            m_LUT[18].Red  = 8; m_LUT[18].Green = 0; m_LUT[18].Blue = 0;
            m_LUT[19].Red  = 9; m_LUT[19].Green = 0; m_LUT[19].Blue = 0;
            m_LUT[20].Red  = 9; m_LUT[20].Green = 0; m_LUT[20].Blue = 0;
            m_LUT[21].Red  = 10; m_LUT[21].Green = 0; m_LUT[21].Blue = 0;
            m_LUT[22].Red  = 10; m_LUT[22].Green = 0; m_LUT[22].Blue = 0;
            m_LUT[23].Red  = 11; m_LUT[23].Green = 0; m_LUT[23].Blue = 0;
            m_LUT[24].Red  = 11; m_LUT[24].Green = 0; m_LUT[24].Blue = 0;
            m_LUT[25].Red  = 12; m_LUT[25].Green = 0; m_LUT[25].Blue = 0;
            m_LUT[26].Red  = 12; m_LUT[26].Green = 0; m_LUT[26].Blue = 0;
            m_LUT[27].Red  = 13; m_LUT[27].Green = 0; m_LUT[27].Blue = 0;
            m_LUT[28].Red = 13; m_LUT[28].Green = 0; m_LUT[28].Blue = 0;
            m_LUT[29].Red = 14; m_LUT[29].Green = 0; m_LUT[29].Blue = 0;
            m_LUT[30].Red = 14; m_LUT[30].Green = 0; m_LUT[30].Blue = 0;
            m_LUT[31].Red = 15; m_LUT[31].Green = 0; m_LUT[31].Blue = 0;
            m_LUT[32].Red = 15; m_LUT[32].Green = 0; m_LUT[32].Blue = 0;
            // Red never falls as the index grows, and it rises by at most 1 between neighbouring
            // entries. Changing any single value in this list by hand without shifting its
            // neighbours would break that rule. For example, index 33 gives (33 - 1) / 2 = 16 and
            // index 34 also gives 16.
            m_LUT[33].Red = 16; m_LUT[33].Green = 0; m_LUT[33].Blue = 0;
            m_LUT[34].Red = 16; m_LUT[34].Green = 0; m_LUT[34].Blue = 0;
            m_LUT[35].Red = 17; m_LUT[35].Green = 0; m_LUT[35].Blue = 0;
            m_LUT[36].Red = 17; m_LUT[36].Green = 0; m_LUT[36].Blue = 0;
            m_LUT[37].Red = 18; m_LUT[37].Green = 0; m_LUT[37].Blue = 0;
            m_LUT[38].Red = 18; m_LUT[38].Green = 0; m_LUT[38].Blue = 0;
            m_LUT[39].Red = 19; m_LUT[39].Green = 0; m_LUT[39].Blue = 0;
            m_LUT[40].Red = 19; m_LUT[40].Green = 0; m_LUT[40].Blue = 0;
            m_LUT[41].Red = 20; m_LUT[41].Green = 0; m_LUT[41].Blue = 0;
            m_LUT[42].Red = 20; m_LUT[42].Green = 0; m_LUT[42].Blue = 0;
            m_LUT[43].Red = 21; m_LUT[43].Green = 0; m_LUT[43].Blue = 0;
            m_LUT[44].Red = 21; m_LUT[44].Green = 0; m_LUT[44].Blue = 0;
            m_LUT[45].Red = 22; m_LUT[45].Green = 0; m_LUT[45].Blue = 0;
            m_LUT[46].Red = 22; m_LUT[46].Green = 0; m_LUT[46].Blue = 0;
            m_LUT[47].Red = 23; m_LUT[47].Green = 0; m_LUT[47].Blue = 0;
            m_LUT[48].Red = 23; m_LUT[48].Green = 0; m_LUT[48].Blue = 0;
            m_LUT[49].Red = 24; m_LUT[49].Green = 0; m_LUT[49].Blue = 0;
            m_LUT[50].Red = 24; m_LUT[50].Green = 0; m_LUT[50].Blue = 0;
            m_LUT[51].Red = 25; m_LUT[51].Green = 0; m_LUT[51].Blue = 0;
            m_LUT[52].Red = 25; m_LUT[52].Green = 0; m_LUT[52].Blue = 0;
            m_LUT[53].Red = 26; m_LUT[53].Green = 0; m_LUT[53].Blue = 0;
            m_LUT[54].Red = 26; m_LUT[54].Green = 0; m_LUT[54].Blue = 0;
            m_LUT[55].Red = 27; m_LUT[55].Green = 0; m_LUT[55].Blue = 0;
            m_LUT[56].Red = 27; m_LUT[56].Green = 0; m_LUT[56].Blue = 0;
            m_LUT[57].Red = 28; m_LUT[57].Green = 0; m_LUT[57].Blue = 0;
            m_LUT[58].Red = 28; m_LUT[58].Green = 0; m_LUT[58].Blue = 0;
            m_LUT[59].Red = 29; m_LUT[59].Green = 0; m_LUT[59].Blue = 0;
            m_LUT[60].Red = 29; m_LUT[60].Green = 0; m_LUT[60].Blue = 0;
            m_LUT[61].Red = 30; m_LUT[61].Green = 0; m_LUT[61].Blue = 0;
            m_LUT[62].Red = 30; m_LUT[62].Green = 0; m_LUT[62].Blue = 0;
            m_LUT[63].Red = 31; m_LUT[63].Green = 0; m_LUT[63].Blue = 0;
            m_LUT[64].Red = 31; m_LUT[64].Green = 0; m_LUT[64].Blue = 0;
            // Index 65 gives (65 - 1) / 2 = 32, and this first formula still holds up to index 78.
            m_LUT[65].Red = 32; m_LUT[65].Green = 0; m_LUT[65].Blue = 0;
            m_LUT[66].Red = 32; m_LUT[66].Green = 0; m_LUT[66].Blue = 0;
            m_LUT[67].Red = 33; m_LUT[67].Green = 0; m_LUT[67].Blue = 0;
            m_LUT[68].Red = 33; m_LUT[68].Green = 0; m_LUT[68].Blue = 0;
            m_LUT[69].Red = 34; m_LUT[69].Green = 0; m_LUT[69].Blue = 0;
            m_LUT[70].Red = 34; m_LUT[70].Green = 0; m_LUT[70].Blue = 0;
            m_LUT[71].Red = 35; m_LUT[71].Green = 0; m_LUT[71].Blue = 0;
            m_LUT[72].Red = 35; m_LUT[72].Green = 0; m_LUT[72].Blue = 0;
            m_LUT[73].Red = 36; m_LUT[73].Green = 0; m_LUT[73].Blue = 0;
            m_LUT[74].Red = 36; m_LUT[74].Green = 0; m_LUT[74].Blue = 0;
            m_LUT[75].Red = 37; m_LUT[75].Green = 0; m_LUT[75].Blue = 0;
            m_LUT[76].Red = 37; m_LUT[76].Green = 0; m_LUT[76].Blue = 0;
            // At index 77 the formula (i - 1) / 2 reaches 38. Indices 77, 78 and 79 all hold 38,
            // the second run of three entries sharing one Red value. Index 79 would be 39 under
            // the first formula, so the ramp from here on lags one index behind it.
            m_LUT[77].Red = 38; m_LUT[77].Green = 0; m_LUT[77].Blue = 0;
            m_LUT[78].Red = 38; m_LUT[78].Green = 0; m_LUT[78].Blue = 0;
            m_LUT[79].Red = 38; m_LUT[79].Green = 0; m_LUT[79].Blue = 0;
            // From index 80 Red follows (i - 2) / 2. Index 80 gives 78 / 2 = 39, index 81 gives 79
            // / 2 = 39, and index 82 gives 40. Each value now starts one index later than in the
            // first segment.
            m_LUT[80].Red = 39; m_LUT[80].Green = 0; m_LUT[80].Blue = 0;
            m_LUT[81].Red = 39; m_LUT[81].Green = 0; m_LUT[81].Blue = 0;
            m_LUT[82].Red = 40; m_LUT[82].Green = 0; m_LUT[82].Blue = 0;
            m_LUT[83].Red = 40; m_LUT[83].Green = 0; m_LUT[83].Blue = 0;
            m_LUT[84].Red = 41; m_LUT[84].Green = 0; m_LUT[84].Blue = 0;
            m_LUT[85].Red = 41; m_LUT[85].Green = 0; m_LUT[85].Blue = 0;
            m_LUT[86].Red = 42; m_LUT[86].Green = 0; m_LUT[86].Blue = 0;
            m_LUT[87].Red = 42; m_LUT[87].Green = 0; m_LUT[87].Blue = 0;
            m_LUT[88].Red = 43; m_LUT[88].Green = 0; m_LUT[88].Blue = 0;
            m_LUT[89].Red = 43; m_LUT[89].Green = 0; m_LUT[89].Blue = 0;
            m_LUT[90].Red = 44; m_LUT[90].Green = 0; m_LUT[90].Blue = 0;
            m_LUT[91].Red = 44; m_LUT[91].Green = 0; m_LUT[91].Blue = 0;
            m_LUT[92].Red = 45; m_LUT[92].Green = 0; m_LUT[92].Blue = 0;
            m_LUT[93].Red = 45; m_LUT[93].Green = 0; m_LUT[93].Blue = 0;
            m_LUT[94].Red = 46; m_LUT[94].Green = 0; m_LUT[94].Blue = 0;
            m_LUT[95].Red = 46; m_LUT[95].Green = 0; m_LUT[95].Blue = 0;
            m_LUT[96].Red = 47; m_LUT[96].Green = 0; m_LUT[96].Blue = 0;
            m_LUT[97].Red = 47; m_LUT[97].Green = 0; m_LUT[97].Blue = 0;
            // Index 98 gives (98 - 2) / 2 = 48, and index 99 repeats it.
            m_LUT[98].Red = 48; m_LUT[98].Green = 0; m_LUT[98].Blue = 0;
            m_LUT[99].Red = 48; m_LUT[99].Green = 0; m_LUT[99].Blue = 0;
            m_LUT[100].Red = 49; m_LUT[100].Green = 0; m_LUT[100].Blue = 0;
            m_LUT[101].Red = 49; m_LUT[101].Green = 0; m_LUT[101].Blue = 0;
            m_LUT[102].Red = 50; m_LUT[102].Green = 0; m_LUT[102].Blue = 0;
            m_LUT[103].Red = 50; m_LUT[103].Green = 0; m_LUT[103].Blue = 0;
            m_LUT[104].Red = 51; m_LUT[104].Green = 0; m_LUT[104].Blue = 0;
            m_LUT[105].Red = 51; m_LUT[105].Green = 0; m_LUT[105].Blue = 0;
            m_LUT[106].Red = 52; m_LUT[106].Green = 0; m_LUT[106].Blue = 0;
            m_LUT[107].Red = 52; m_LUT[107].Green = 0; m_LUT[107].Blue = 0;
            m_LUT[108].Red = 53; m_LUT[108].Green = 0; m_LUT[108].Blue = 0;
            m_LUT[109].Red = 53; m_LUT[109].Green = 0; m_LUT[109].Blue = 0;
            m_LUT[110].Red = 54; m_LUT[110].Green = 0; m_LUT[110].Blue = 0;
            m_LUT[111].Red = 54; m_LUT[111].Green = 0; m_LUT[111].Blue = 0;
            m_LUT[112].Red = 55; m_LUT[112].Green = 0; m_LUT[112].Blue = 0;
            m_LUT[113].Red = 55; m_LUT[113].Green = 0; m_LUT[113].Blue = 0;
            m_LUT[114].Red = 56; m_LUT[114].Green = 0; m_LUT[114].Blue = 0;
            m_LUT[115].Red = 56; m_LUT[115].Green = 0; m_LUT[115].Blue = 0;
            m_LUT[116].Red = 57; m_LUT[116].Green = 0; m_LUT[116].Blue = 0;
            m_LUT[117].Red = 57; m_LUT[117].Green = 0; m_LUT[117].Blue = 0;
            m_LUT[118].Red = 58; m_LUT[118].Green = 0; m_LUT[118].Blue = 0;
            m_LUT[119].Red = 58; m_LUT[119].Green = 0; m_LUT[119].Blue = 0;
            m_LUT[120].Red = 59; m_LUT[120].Green = 0; m_LUT[120].Blue = 0;
            m_LUT[121].Red = 59; m_LUT[121].Green = 0; m_LUT[121].Blue = 0;
            m_LUT[122].Red = 60; m_LUT[122].Green = 0; m_LUT[122].Blue = 0;
            m_LUT[123].Red = 60; m_LUT[123].Green = 0; m_LUT[123].Blue = 0;
            m_LUT[124].Red = 61; m_LUT[124].Green = 0; m_LUT[124].Blue = 0;
            m_LUT[125].Red = 61; m_LUT[125].Green = 0; m_LUT[125].Blue = 0;
            m_LUT[126].Red = 62; m_LUT[126].Green = 0; m_LUT[126].Blue = 0;
            m_LUT[127].Red = 62; m_LUT[127].Green = 0; m_LUT[127].Blue = 0;
            // Index 128, the middle of the table, gives (128 - 2) / 2 = 63. That is about half of
            // the final value 125, so the ramp is close to linear over the whole range.
            m_LUT[128].Red = 63; m_LUT[128].Green = 0; m_LUT[128].Blue = 0;
            m_LUT[129].Red = 63; m_LUT[129].Green = 0; m_LUT[129].Blue = 0;
            m_LUT[130].Red = 64; m_LUT[130].Green = 0; m_LUT[130].Blue = 0;
            m_LUT[131].Red = 64; m_LUT[131].Green = 0; m_LUT[131].Blue = 0;
            m_LUT[132].Red = 65; m_LUT[132].Green = 0; m_LUT[132].Blue = 0;
            m_LUT[133].Red = 65; m_LUT[133].Green = 0; m_LUT[133].Blue = 0;
            m_LUT[134].Red = 66; m_LUT[134].Green = 0; m_LUT[134].Blue = 0;
            m_LUT[135].Red = 66; m_LUT[135].Green = 0; m_LUT[135].Blue = 0;
            m_LUT[136].Red = 67; m_LUT[136].Green = 0; m_LUT[136].Blue = 0;
            m_LUT[137].Red = 67; m_LUT[137].Green = 0; m_LUT[137].Blue = 0;
            m_LUT[138].Red = 68; m_LUT[138].Green = 0; m_LUT[138].Blue = 0;
            m_LUT[139].Red = 68; m_LUT[139].Green = 0; m_LUT[139].Blue = 0;
            m_LUT[140].Red = 69; m_LUT[140].Green = 0; m_LUT[140].Blue = 0;
            m_LUT[141].Red = 69; m_LUT[141].Green = 0; m_LUT[141].Blue = 0;
            m_LUT[142].Red = 70; m_LUT[142].Green = 0; m_LUT[142].Blue = 0;
            m_LUT[143].Red = 70; m_LUT[143].Green = 0; m_LUT[143].Blue = 0;
            m_LUT[144].Red = 71; m_LUT[144].Green = 0; m_LUT[144].Blue = 0;
            m_LUT[145].Red = 71; m_LUT[145].Green = 0; m_LUT[145].Blue = 0;
            m_LUT[146].Red = 72; m_LUT[146].Green = 0; m_LUT[146].Blue = 0;
            m_LUT[147].Red = 72; m_LUT[147].Green = 0; m_LUT[147].Blue = 0;
            m_LUT[148].Red = 73; m_LUT[148].Green = 0; m_LUT[148].Blue = 0;
            m_LUT[149].Red = 73; m_LUT[149].Green = 0; m_LUT[149].Blue = 0;
            m_LUT[150].Red = 74; m_LUT[150].Green = 0; m_LUT[150].Blue = 0;
            m_LUT[151].Red = 74; m_LUT[151].Green = 0; m_LUT[151].Blue = 0;
            m_LUT[152].Red = 75; m_LUT[152].Green = 0; m_LUT[152].Blue = 0;
            m_LUT[153].Red = 75; m_LUT[153].Green = 0; m_LUT[153].Blue = 0;
            m_LUT[154].Red = 76; m_LUT[154].Green = 0; m_LUT[154].Blue = 0;
            m_LUT[155].Red = 76; m_LUT[155].Green = 0; m_LUT[155].Blue = 0;
            // Indices 156, 157 and 158 share 77, the third run of three. Indices 156 and 157 still
            // fit (i - 2) / 2. Index 158 would give 78 under that formula but holds 77 here, which
            // shifts the ramp one more index later.
            m_LUT[156].Red = 77; m_LUT[156].Green = 0; m_LUT[156].Blue = 0;
            m_LUT[157].Red = 77; m_LUT[157].Green = 0; m_LUT[157].Blue = 0;
            m_LUT[158].Red = 77; m_LUT[158].Green = 0; m_LUT[158].Blue = 0;
            // From index 159 Red is (i - 3) / 2. Index 159 gives 156 / 2 = 78, index 160 gives 157
            // / 2 = 78, and index 161 gives 79.
            m_LUT[159].Red = 78; m_LUT[159].Green = 0; m_LUT[159].Blue = 0;
            m_LUT[160].Red = 78; m_LUT[160].Green = 0; m_LUT[160].Blue = 0;
            m_LUT[161].Red = 79; m_LUT[161].Green = 0; m_LUT[161].Blue = 0;
            m_LUT[162].Red = 79; m_LUT[162].Green = 0; m_LUT[162].Blue = 0;
            m_LUT[163].Red = 80; m_LUT[163].Green = 0; m_LUT[163].Blue = 0;
            m_LUT[164].Red = 80; m_LUT[164].Green = 0; m_LUT[164].Blue = 0;
            m_LUT[165].Red = 81; m_LUT[165].Green = 0; m_LUT[165].Blue = 0;
            m_LUT[166].Red = 81; m_LUT[166].Green = 0; m_LUT[166].Blue = 0;
            m_LUT[167].Red = 82; m_LUT[167].Green = 0; m_LUT[167].Blue = 0;
            m_LUT[168].Red = 82; m_LUT[168].Green = 0; m_LUT[168].Blue = 0;
            m_LUT[169].Red = 83; m_LUT[169].Green = 0; m_LUT[169].Blue = 0;
            m_LUT[170].Red = 83; m_LUT[170].Green = 0; m_LUT[170].Blue = 0;
            m_LUT[171].Red = 84; m_LUT[171].Green = 0; m_LUT[171].Blue = 0;
            m_LUT[172].Red = 84; m_LUT[172].Green = 0; m_LUT[172].Blue = 0;
            m_LUT[173].Red = 85; m_LUT[173].Green = 0; m_LUT[173].Blue = 0;
            m_LUT[174].Red = 85; m_LUT[174].Green = 0; m_LUT[174].Blue = 0;
            m_LUT[175].Red = 86; m_LUT[175].Green = 0; m_LUT[175].Blue = 0;
            m_LUT[176].Red = 86; m_LUT[176].Green = 0; m_LUT[176].Blue = 0;
            m_LUT[177].Red = 87; m_LUT[177].Green = 0; m_LUT[177].Blue = 0;
            m_LUT[178].Red = 87; m_LUT[178].Green = 0; m_LUT[178].Blue = 0;
            m_LUT[179].Red = 88; m_LUT[179].Green = 0; m_LUT[179].Blue = 0;
            m_LUT[180].Red = 88; m_LUT[180].Green = 0; m_LUT[180].Blue = 0;
            m_LUT[181].Red = 89; m_LUT[181].Green = 0; m_LUT[181].Blue = 0;
            m_LUT[182].Red = 89; m_LUT[182].Green = 0; m_LUT[182].Blue = 0;
            m_LUT[183].Red = 90; m_LUT[183].Green = 0; m_LUT[183].Blue = 0;
            m_LUT[184].Red = 90; m_LUT[184].Green = 0; m_LUT[184].Blue = 0;
            m_LUT[185].Red = 91; m_LUT[185].Green = 0; m_LUT[185].Blue = 0;
            m_LUT[186].Red = 91; m_LUT[186].Green = 0; m_LUT[186].Blue = 0;
            m_LUT[187].Red = 92; m_LUT[187].Green = 0; m_LUT[187].Blue = 0;
            m_LUT[188].Red = 92; m_LUT[188].Green = 0; m_LUT[188].Blue = 0;
            m_LUT[189].Red = 93; m_LUT[189].Green = 0; m_LUT[189].Blue = 0;
            m_LUT[190].Red = 93; m_LUT[190].Green = 0; m_LUT[190].Blue = 0;
            m_LUT[191].Red = 94; m_LUT[191].Green = 0; m_LUT[191].Blue = 0;
            m_LUT[192].Red = 94; m_LUT[192].Green = 0; m_LUT[192].Blue = 0;
            m_LUT[193].Red = 95; m_LUT[193].Green = 0; m_LUT[193].Blue = 0;
            m_LUT[194].Red = 95; m_LUT[194].Green = 0; m_LUT[194].Blue = 0;
            m_LUT[195].Red = 96; m_LUT[195].Green = 0; m_LUT[195].Blue = 0;
            m_LUT[196].Red = 96; m_LUT[196].Green = 0; m_LUT[196].Blue = 0;
            m_LUT[197].Red = 97; m_LUT[197].Green = 0; m_LUT[197].Blue = 0;
            m_LUT[198].Red = 97; m_LUT[198].Green = 0; m_LUT[198].Blue = 0;
            m_LUT[199].Red = 98; m_LUT[199].Green = 0; m_LUT[199].Blue = 0;
            // Worked check against the third formula: index 200 gives (200 - 3) / 2 = 98, and
            // index 201 would give 99, as the next line sets.
            m_LUT[200].Red = 98; m_LUT[200].Green = 0; m_LUT[200].Blue = 0;
            m_LUT[201].Red = 99; m_LUT[201].Green = 0; m_LUT[201].Blue = 0;
            m_LUT[202].Red = 99; m_LUT[202].Green = 0; m_LUT[202].Blue = 0;
            m_LUT[203].Red = 100; m_LUT[203].Green = 0; m_LUT[203].Blue = 0;
            m_LUT[204].Red = 100; m_LUT[204].Green = 0; m_LUT[204].Blue = 0;
            m_LUT[205].Red = 101; m_LUT[205].Green = 0; m_LUT[205].Blue = 0;
            m_LUT[206].Red = 101; m_LUT[206].Green = 0; m_LUT[206].Blue = 0;
            m_LUT[207].Red = 102; m_LUT[207].Green = 0; m_LUT[207].Blue = 0;
            m_LUT[208].Red = 102; m_LUT[208].Green = 0; m_LUT[208].Blue = 0;
            m_LUT[209].Red = 103; m_LUT[209].Green = 0; m_LUT[209].Blue = 0;
            m_LUT[210].Red = 103; m_LUT[210].Green = 0; m_LUT[210].Blue = 0;
            m_LUT[211].Red = 104; m_LUT[211].Green = 0; m_LUT[211].Blue = 0;
            m_LUT[212].Red = 104; m_LUT[212].Green = 0; m_LUT[212].Blue = 0;
            m_LUT[213].Red = 105; m_LUT[213].Green = 0; m_LUT[213].Blue = 0;
            m_LUT[214].Red = 105; m_LUT[214].Green = 0; m_LUT[214].Blue = 0;
            m_LUT[215].Red = 106; m_LUT[215].Green = 0; m_LUT[215].Blue = 0;
            m_LUT[216].Red = 106; m_LUT[216].Green = 0; m_LUT[216].Blue = 0;
            m_LUT[217].Red = 107; m_LUT[217].Green = 0; m_LUT[217].Blue = 0;
            m_LUT[218].Red = 107; m_LUT[218].Green = 0; m_LUT[218].Blue = 0;
            m_LUT[219].Red = 108; m_LUT[219].Green = 0; m_LUT[219].Blue = 0;
            m_LUT[220].Red = 108; m_LUT[220].Green = 0; m_LUT[220].Blue = 0;
            m_LUT[221].Red = 109; m_LUT[221].Green = 0; m_LUT[221].Blue = 0;
            m_LUT[222].Red = 109; m_LUT[222].Green = 0; m_LUT[222].Blue = 0;
            m_LUT[223].Red = 110; m_LUT[223].Green = 0; m_LUT[223].Blue = 0;
            m_LUT[224].Red = 110; m_LUT[224].Green = 0; m_LUT[224].Blue = 0;
            m_LUT[225].Red = 111; m_LUT[225].Green = 0; m_LUT[225].Blue = 0;
            m_LUT[226].Red = 111; m_LUT[226].Green = 0; m_LUT[226].Blue = 0;
            m_LUT[227].Red = 112; m_LUT[227].Green = 0; m_LUT[227].Blue = 0;
            m_LUT[228].Red = 112; m_LUT[228].Green = 0; m_LUT[228].Blue = 0;
            m_LUT[229].Red = 113; m_LUT[229].Green = 0; m_LUT[229].Blue = 0;
            m_LUT[230].Red = 113; m_LUT[230].Green = 0; m_LUT[230].Blue = 0;
            m_LUT[231].Red = 114; m_LUT[231].Green = 0; m_LUT[231].Blue = 0;
            m_LUT[232].Red = 114; m_LUT[232].Green = 0; m_LUT[232].Blue = 0;
            m_LUT[233].Red = 115; m_LUT[233].Green = 0; m_LUT[233].Blue = 0;
            m_LUT[234].Red = 115; m_LUT[234].Green = 0; m_LUT[234].Blue = 0;
            // Indices 235, 236 and 237 share 116, the last run of three. The four runs start at
            // indices 0, 77, 156 and 235, so after the first gap of 77 they are spaced 79 indices
            // apart.
            m_LUT[235].Red = 116; m_LUT[235].Green = 0; m_LUT[235].Blue = 0;
            m_LUT[236].Red = 116; m_LUT[236].Green = 0; m_LUT[236].Blue = 0;
            m_LUT[237].Red = 116; m_LUT[237].Green = 0; m_LUT[237].Blue = 0;
            // From index 238 Red is (i - 4) / 2. Index 238 gives 234 / 2 = 117, index 239 gives
            // 235 / 2 = 117, and this formula holds to the end of the table.
            m_LUT[238].Red = 117; m_LUT[238].Green = 0; m_LUT[238].Blue = 0;
            m_LUT[239].Red = 117; m_LUT[239].Green = 0; m_LUT[239].Blue = 0;
            m_LUT[240].Red = 118; m_LUT[240].Green = 0; m_LUT[240].Blue = 0;
            m_LUT[241].Red = 118; m_LUT[241].Green = 0; m_LUT[241].Blue = 0;
            m_LUT[242].Red = 119; m_LUT[242].Green = 0; m_LUT[242].Blue = 0;
            m_LUT[243].Red = 119; m_LUT[243].Green = 0; m_LUT[243].Blue = 0;
            m_LUT[244].Red = 120; m_LUT[244].Green = 0; m_LUT[244].Blue = 0;
            m_LUT[245].Red = 120; m_LUT[245].Green = 0; m_LUT[245].Blue = 0;
            m_LUT[246].Red = 121; m_LUT[246].Green = 0; m_LUT[246].Blue = 0;
            m_LUT[247].Red = 121; m_LUT[247].Green = 0; m_LUT[247].Blue = 0;
            m_LUT[248].Red = 122; m_LUT[248].Green = 0; m_LUT[248].Blue = 0;
            m_LUT[249].Red = 122; m_LUT[249].Green = 0; m_LUT[249].Blue = 0;
            // Index 250 gives (250 - 4) / 2 = 123. All Red values in the table lie between 0 and
            // 125, so each fits in an unsigned or signed 8-bit field without overflow.
            m_LUT[250].Red = 123; m_LUT[250].Green = 0; m_LUT[250].Blue = 0;
            m_LUT[251].Red = 123; m_LUT[251].Green = 0; m_LUT[251].Blue = 0;
            m_LUT[252].Red = 124; m_LUT[252].Green = 0; m_LUT[252].Blue = 0;
            m_LUT[253].Red = 124; m_LUT[253].Green = 0; m_LUT[253].Blue = 0;
            m_LUT[254].Red = 125; m_LUT[254].Green = 0; m_LUT[254].Blue = 0;
            // The last entry gives (255 - 4) / 2 = 125, the largest Red value in the table, and
            // index 254 shares it. Indices run only up to 255, so entries past 255, if m_LUT has
            // any, keep whatever values they held before this call.
            m_LUT[255].Red = 125; m_LUT[255].Green = 0; m_LUT[255].Blue = 0;
        }
        #endregion
    }

}
