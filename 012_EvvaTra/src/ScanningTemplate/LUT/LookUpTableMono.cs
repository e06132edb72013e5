/*
 * Fills a 256-entry colour table with three separate single-channel ramps: indices 0–83 hold red,
 * 84–167 green and 168–255 blue, and the other two channels are zero in each band. Neighbouring
 * indices are paired and share one value, which rises by 6 per pair, with one step of 5 after 126.
 * Each band restarts at black, so the colour jumps rather than blends where two bands meet. The
 * method relies on the lut field declared in another part of this partial class. It assigns every
 * channel of every index it touches, so nothing from an earlier table survives in entries 0–255.
 */
namespace EvvaTra.ScanningTemplate.LUT
{
    public partial class LookUpTable
    {
        /// <summary>
        /// Takes no input and returns nothing; the whole table is written as literals, one per
        /// channel, so a change to the ramp has to be made pair by pair. A rule that reproduces
        /// every value: take the band start s (0, 84 or 168) and the pair number k = (i - s) / 2
        /// using integer division. The value is 6k while k is 21 or less and 6k - 1 after that, and
        /// the final blue pair repeats the one before it. The entries are independent, so the order
        /// of the assignments has no effect on the result.
        /// </summary>
        private void SetColor5LUT()
        {
            // Red band, indices 0 through 83, which is 42 pairs. Green and Blue are 0 throughout
            // this band, and Red starts at 0, so indices 0 and 1 are both pure black.
            lut[0].Red = 0; lut[0].Green = 0; lut[0].Blue = 0;
            lut[1].Red = 0; lut[1].Green = 0; lut[1].Blue = 0;
            // Each value covers two neighbouring indices, so the ramp climbs 6 every second index.
            // Index 10 and index 11 both give k = 5 and Red 30.
            lut[2].Red = 6; lut[2].Green = 0; lut[2].Blue = 0;
            lut[3].Red = 6; lut[3].Green = 0; lut[3].Blue = 0;
            lut[4].Red = 12; lut[4].Green = 0; lut[4].Blue = 0;
            lut[5].Red = 12; lut[5].Green = 0; lut[5].Blue = 0;
            lut[6].Red = 18; lut[6].Green = 0; lut[6].Blue = 0;
            lut[7].Red = 18; lut[7].Green = 0; lut[7].Blue = 0;
            lut[8].Red = 24; lut[8].Green = 0; lut[8].Blue = 0;
            lut[9].Red = 24; lut[9].Green = 0; lut[9].Blue = 0;
            lut[10].Red = 30; lut[10].Green = 0; lut[10].Blue = 0;
            lut[11].Red = 30; lut[11].Green = 0; lut[11].Blue = 0;
            lut[12].Red = 36; lut[12].Green = 0; lut[12].Blue = 0;
            lut[13].Red = 36; lut[13].Green = 0; lut[13].Blue = 0;
            lut[14].Red = 42; lut[14].Green = 0; lut[14].Blue = 0;
            lut[15].Red = 42; lut[15].Green = 0; lut[15].Blue = 0;
            lut[16].Red = 48; lut[16].Green = 0; lut[16].Blue = 0;
            lut[17].Red = 48; lut[17].Green = 0; lut[17].Blue = 0;
            lut[18].Red = 54; lut[18].Green = 0; lut[18].Blue = 0;
            lut[19].Red = 54; lut[19].Green = 0; lut[19].Blue = 0;
            lut[20].Red = 60; lut[20].Green = 0; lut[20].Blue = 0;
            lut[21].Red = 60; lut[21].Green = 0; lut[21].Blue = 0;
            lut[22].Red = 66; lut[22].Green = 0; lut[22].Blue = 0;
            lut[23].Red = 66; lut[23].Green = 0; lut[23].Blue = 0;
            lut[24].Red = 72; lut[24].Green = 0; lut[24].Blue = 0;
            lut[25].Red = 72; lut[25].Green = 0; lut[25].Blue = 0;
            lut[26].Red = 78; lut[26].Green = 0; lut[26].Blue = 0;
            lut[27].Red = 78; lut[27].Green = 0; lut[27].Blue = 0;
            lut[28].Red = 84; lut[28].Green = 0; lut[28].Blue = 0;
            lut[29].Red = 84; lut[29].Green = 0; lut[29].Blue = 0;
            lut[30].Red = 90; lut[30].Green = 0; lut[30].Blue = 0;
            lut[31].Red = 90; lut[31].Green = 0; lut[31].Blue = 0;
            lut[32].Red = 96; lut[32].Green = 0; lut[32].Blue = 0;
            lut[33].Red = 96; lut[33].Green = 0; lut[33].Blue = 0;
            lut[34].Red = 102; lut[34].Green = 0; lut[34].Blue = 0;
            lut[35].Red = 102; lut[35].Green = 0; lut[35].Blue = 0;
            lut[36].Red = 108; lut[36].Green = 0; lut[36].Blue = 0;
            lut[37].Red = 108; lut[37].Green = 0; lut[37].Blue = 0;
            lut[38].Red = 114; lut[38].Green = 0; lut[38].Blue = 0;
            lut[39].Red = 114; lut[39].Green = 0; lut[39].Blue = 0;
            lut[40].Red = 120; lut[40].Green = 0; lut[40].Blue = 0;
            lut[41].Red = 120; lut[41].Green = 0; lut[41].Blue = 0;
            // Pair k = 21 (indices 42–43) reaches 126, the last red value that is exactly 6k.
            lut[42].Red = 126; lut[42].Green = 0; lut[42].Blue = 0;
            lut[43].Red = 126; lut[43].Green = 0; lut[43].Blue = 0;
            // The step to this pair is 5, not 6, so this and every later red value is 6k - 1.
            // Index 44 gives k = 22 and 132 - 1 = 131; index 57 gives k = 28 and 168 - 1 = 167.
            lut[44].Red = 131; lut[44].Green = 0; lut[44].Blue = 0;
            lut[45].Red = 131; lut[45].Green = 0; lut[45].Blue = 0;
            lut[46].Red = 137; lut[46].Green = 0; lut[46].Blue = 0;
            lut[47].Red = 137; lut[47].Green = 0; lut[47].Blue = 0;
            lut[48].Red = 143; lut[48].Green = 0; lut[48].Blue = 0;
            lut[49].Red = 143; lut[49].Green = 0; lut[49].Blue = 0;
            lut[50].Red = 149; lut[50].Green = 0; lut[50].Blue = 0;
            lut[51].Red = 149; lut[51].Green = 0; lut[51].Blue = 0;
            lut[52].Red = 155; lut[52].Green = 0; lut[52].Blue = 0;
            lut[53].Red = 155; lut[53].Green = 0; lut[53].Blue = 0;
            lut[54].Red = 161; lut[54].Green = 0; lut[54].Blue = 0;
            lut[55].Red = 161; lut[55].Green = 0; lut[55].Blue = 0;
            lut[56].Red = 167; lut[56].Green = 0; lut[56].Blue = 0;
            lut[57].Red = 167; lut[57].Green = 0; lut[57].Blue = 0;
            lut[58].Red = 173; lut[58].Green = 0; lut[58].Blue = 0;
            lut[59].Red = 173; lut[59].Green = 0; lut[59].Blue = 0;
            lut[60].Red = 179; lut[60].Green = 0; lut[60].Blue = 0;
            lut[61].Red = 179; lut[61].Green = 0; lut[61].Blue = 0;
            lut[62].Red = 185; lut[62].Green = 0; lut[62].Blue = 0;
            lut[63].Red = 185; lut[63].Green = 0; lut[63].Blue = 0;
            lut[64].Red = 191; lut[64].Green = 0; lut[64].Blue = 0;
            lut[65].Red = 191; lut[65].Green = 0; lut[65].Blue = 0;
            lut[66].Red = 197; lut[66].Green = 0; lut[66].Blue = 0;
            lut[67].Red = 197; lut[67].Green = 0; lut[67].Blue = 0;
            lut[68].Red = 203; lut[68].Green = 0; lut[68].Blue = 0;
            lut[69].Red = 203; lut[69].Green = 0; lut[69].Blue = 0;
            lut[70].Red = 209; lut[70].Green = 0; lut[70].Blue = 0;
            lut[71].Red = 209; lut[71].Green = 0; lut[71].Blue = 0;
            lut[72].Red = 215; lut[72].Green = 0; lut[72].Blue = 0;
            lut[73].Red = 215; lut[73].Green = 0; lut[73].Blue = 0;
            lut[74].Red = 221; lut[74].Green = 0; lut[74].Blue = 0;
            lut[75].Red = 221; lut[75].Green = 0; lut[75].Blue = 0;
            lut[76].Red = 227; lut[76].Green = 0; lut[76].Blue = 0;
            lut[77].Red = 227; lut[77].Green = 0; lut[77].Blue = 0;
            lut[78].Red = 233; lut[78].Green = 0; lut[78].Blue = 0;
            lut[79].Red = 233; lut[79].Green = 0; lut[79].Blue = 0;
            lut[80].Red = 239; lut[80].Green = 0; lut[80].Blue = 0;
            lut[81].Red = 239; lut[81].Green = 0; lut[81].Blue = 0;
            // The last red pair, k = 41, holds 246 - 1 = 245, the brightest red in the table.
            lut[82].Red = 245; lut[82].Green = 0; lut[82].Blue = 0;
            lut[83].Red = 245; lut[83].Green = 0; lut[83].Blue = 0;
            // Green band, indices 84 through 167, starts over at black, so the output drops from
            // red 245 at index 83 to black at 84. The pair number here is (i - 84) / 2.
            lut[84].Red = 0; lut[84].Green = 0; lut[84].Blue = 0;
            lut[85].Red = 0; lut[85].Green = 0; lut[85].Blue = 0;
            // Only Green is non-zero in this band, and its steps match the red band value for
            // value. Index 86 gives k = 1 and Green 6.
            lut[86].Red = 0; lut[86].Green = 6; lut[86].Blue = 0;
            lut[87].Red = 0; lut[87].Green = 6; lut[87].Blue = 0;
            lut[88].Red = 0; lut[88].Green = 12; lut[88].Blue = 0;
            lut[89].Red = 0; lut[89].Green = 12; lut[89].Blue = 0;
            lut[90].Red = 0; lut[90].Green = 18; lut[90].Blue = 0;
            lut[91].Red = 0; lut[91].Green = 18; lut[91].Blue = 0;
            lut[92].Red = 0; lut[92].Green = 24; lut[92].Blue = 0;
            lut[93].Red = 0; lut[93].Green = 24; lut[93].Blue = 0;
            lut[94].Red = 0; lut[94].Green = 30; lut[94].Blue = 0;
            lut[95].Red = 0; lut[95].Green = 30; lut[95].Blue = 0;
            lut[96].Red = 0; lut[96].Green = 36; lut[96].Blue = 0;
            lut[97].Red = 0; lut[97].Green = 36; lut[97].Blue = 0;
            lut[98].Red = 0; lut[98].Green = 42; lut[98].Blue = 0;
            lut[99].Red = 0; lut[99].Green = 42; lut[99].Blue = 0;
            lut[100].Red = 0; lut[100].Green = 48; lut[100].Blue = 0;
            lut[101].Red = 0; lut[101].Green = 48; lut[101].Blue = 0;
            lut[102].Red = 0; lut[102].Green = 54; lut[102].Blue = 0;
            lut[103].Red = 0; lut[103].Green = 54; lut[103].Blue = 0;
            lut[104].Red = 0; lut[104].Green = 60; lut[104].Blue = 0;
            lut[105].Red = 0; lut[105].Green = 60; lut[105].Blue = 0;
            lut[106].Red = 0; lut[106].Green = 66; lut[106].Blue = 0;
            lut[107].Red = 0; lut[107].Green = 66; lut[107].Blue = 0;
            lut[108].Red = 0; lut[108].Green = 72; lut[108].Blue = 0;
            lut[109].Red = 0; lut[109].Green = 72; lut[109].Blue = 0;
            lut[110].Red = 0; lut[110].Green = 78; lut[110].Blue = 0;
            lut[111].Red = 0; lut[111].Green = 78; lut[111].Blue = 0;
            lut[112].Red = 0; lut[112].Green = 84; lut[112].Blue = 0;
            lut[113].Red = 0; lut[113].Green = 84; lut[113].Blue = 0;
            lut[114].Red = 0; lut[114].Green = 90; lut[114].Blue = 0;
            lut[115].Red = 0; lut[115].Green = 90; lut[115].Blue = 0;
            lut[116].Red = 0; lut[116].Green = 96; lut[116].Blue = 0;
            lut[117].Red = 0; lut[117].Green = 96; lut[117].Blue = 0;
            lut[118].Red = 0; lut[118].Green = 102; lut[118].Blue = 0;
            lut[119].Red = 0; lut[119].Green = 102; lut[119].Blue = 0;
            lut[120].Red = 0; lut[120].Green = 108; lut[120].Blue = 0;
            lut[121].Red = 0; lut[121].Green = 108; lut[121].Blue = 0;
            lut[122].Red = 0; lut[122].Green = 114; lut[122].Blue = 0;
            lut[123].Red = 0; lut[123].Green = 114; lut[123].Blue = 0;
            lut[124].Red = 0; lut[124].Green = 120; lut[124].Blue = 0;
            lut[125].Red = 0; lut[125].Green = 120; lut[125].Blue = 0;
            // Index 126 is pair k = 21, the last exact multiple of 6 (126), as at index 42 in the
            // red band.
            lut[126].Red = 0; lut[126].Green = 126; lut[126].Blue = 0;
            lut[127].Red = 0; lut[127].Green = 126; lut[127].Blue = 0;
            // The single step of 5 appears here too, and after it each value is 6k - 1. Index 130
            // gives k = 23 and 138 - 1 = 137.
            lut[128].Red = 0; lut[128].Green = 131; lut[128].Blue = 0;
            lut[129].Red = 0; lut[129].Green = 131; lut[129].Blue = 0;
            lut[130].Red = 0; lut[130].Green = 137; lut[130].Blue = 0;
            lut[131].Red = 0; lut[131].Green = 137; lut[131].Blue = 0;
            lut[132].Red = 0; lut[132].Green = 143; lut[132].Blue = 0;
            lut[133].Red = 0; lut[133].Green = 143; lut[133].Blue = 0;
            lut[134].Red = 0; lut[134].Green = 149; lut[134].Blue = 0;
            lut[135].Red = 0; lut[135].Green = 149; lut[135].Blue = 0;
            lut[136].Red = 0; lut[136].Green = 155; lut[136].Blue = 0;
            lut[137].Red = 0; lut[137].Green = 155; lut[137].Blue = 0;
            lut[138].Red = 0; lut[138].Green = 161; lut[138].Blue = 0;
            lut[139].Red = 0; lut[139].Green = 161; lut[139].Blue = 0;
            lut[140].Red = 0; lut[140].Green = 167; lut[140].Blue = 0;
            lut[141].Red = 0; lut[141].Green = 167; lut[141].Blue = 0;
            lut[142].Red = 0; lut[142].Green = 173; lut[142].Blue = 0;
            lut[143].Red = 0; lut[143].Green = 173; lut[143].Blue = 0;
            lut[144].Red = 0; lut[144].Green = 179; lut[144].Blue = 0;
            lut[145].Red = 0; lut[145].Green = 179; lut[145].Blue = 0;
            lut[146].Red = 0; lut[146].Green = 185; lut[146].Blue = 0;
            lut[147].Red = 0; lut[147].Green = 185; lut[147].Blue = 0;
            lut[148].Red = 0; lut[148].Green = 191; lut[148].Blue = 0;
            lut[149].Red = 0; lut[149].Green = 191; lut[149].Blue = 0;
            lut[150].Red = 0; lut[150].Green = 197; lut[150].Blue = 0;
            lut[151].Red = 0; lut[151].Green = 197; lut[151].Blue = 0;
            lut[152].Red = 0; lut[152].Green = 203; lut[152].Blue = 0;
            lut[153].Red = 0; lut[153].Green = 203; lut[153].Blue = 0;
            lut[154].Red = 0; lut[154].Green = 209; lut[154].Blue = 0;
            lut[155].Red = 0; lut[155].Green = 209; lut[155].Blue = 0;
            lut[156].Red = 0; lut[156].Green = 215; lut[156].Blue = 0;
            lut[157].Red = 0; lut[157].Green = 215; lut[157].Blue = 0;
            lut[158].Red = 0; lut[158].Green = 221; lut[158].Blue = 0;
            lut[159].Red = 0; lut[159].Green = 221; lut[159].Blue = 0;
            lut[160].Red = 0; lut[160].Green = 227; lut[160].Blue = 0;
            lut[161].Red = 0; lut[161].Green = 227; lut[161].Blue = 0;
            lut[162].Red = 0; lut[162].Green = 233; lut[162].Blue = 0;
            lut[163].Red = 0; lut[163].Green = 233; lut[163].Blue = 0;
            lut[164].Red = 0; lut[164].Green = 239; lut[164].Blue = 0;
            lut[165].Red = 0; lut[165].Green = 239; lut[165].Blue = 0;
            // Green tops out at 245 at indices 166–167 (k = 41), the same maximum as red.
            lut[166].Red = 0; lut[166].Green = 245; lut[166].Blue = 0;
            lut[167].Red = 0; lut[167].Green = 245; lut[167].Blue = 0;
            // Blue band, indices 168 through 255, again starts at black, so index 167 to 168 goes
            // from green 245 to black. With 88 entries this band has two more pairs than each of
            // the other two, so it climbs further.
            lut[168].Red = 0; lut[168].Green = 0; lut[168].Blue = 0;
            lut[169].Red = 0; lut[169].Green = 0; lut[169].Blue = 0;
            // Only Blue is non-zero from here to the end, and the pair number is (i - 168) / 2.
            // Index 170 gives k = 1 and Blue 6; index 200 gives k = 16 and 96.
            lut[170].Red = 0; lut[170].Green = 0; lut[170].Blue = 6;
            lut[171].Red = 0; lut[171].Green = 0; lut[171].Blue = 6;
            lut[172].Red = 0; lut[172].Green = 0; lut[172].Blue = 12;
            lut[173].Red = 0; lut[173].Green = 0; lut[173].Blue = 12;
            lut[174].Red = 0; lut[174].Green = 0; lut[174].Blue = 18;
            lut[175].Red = 0; lut[175].Green = 0; lut[175].Blue = 18;
            lut[176].Red = 0; lut[176].Green = 0; lut[176].Blue = 24;
            lut[177].Red = 0; lut[177].Green = 0; lut[177].Blue = 24;
            lut[178].Red = 0; lut[178].Green = 0; lut[178].Blue = 30;
            lut[179].Red = 0; lut[179].Green = 0; lut[179].Blue = 30;
            lut[180].Red = 0; lut[180].Green = 0; lut[180].Blue = 36;
            lut[181].Red = 0; lut[181].Green = 0; lut[181].Blue = 36;
            lut[182].Red = 0; lut[182].Green = 0; lut[182].Blue = 42;
            lut[183].Red = 0; lut[183].Green = 0; lut[183].Blue = 42;
            lut[184].Red = 0; lut[184].Green = 0; lut[184].Blue = 48;
            lut[185].Red = 0; lut[185].Green = 0; lut[185].Blue = 48;
            lut[186].Red = 0; lut[186].Green = 0; lut[186].Blue = 54;
            lut[187].Red = 0; lut[187].Green = 0; lut[187].Blue = 54;
            lut[188].Red = 0; lut[188].Green = 0; lut[188].Blue = 60;
            lut[189].Red = 0; lut[189].Green = 0; lut[189].Blue = 60;
            lut[190].Red = 0; lut[190].Green = 0; lut[190].Blue = 66;
            lut[191].Red = 0; lut[191].Green = 0; lut[191].Blue = 66;
            lut[192].Red = 0; lut[192].Green = 0; lut[192].Blue = 72;
            lut[193].Red = 0; lut[193].Green = 0; lut[193].Blue = 72;
            lut[194].Red = 0; lut[194].Green = 0; lut[194].Blue = 78;
            lut[195].Red = 0; lut[195].Green = 0; lut[195].Blue = 78;
            lut[196].Red = 0; lut[196].Green = 0; lut[196].Blue = 84;
            lut[197].Red = 0; lut[197].Green = 0; lut[197].Blue = 84;
            lut[198].Red = 0; lut[198].Green = 0; lut[198].Blue = 90;
            lut[199].Red = 0; lut[199].Green = 0; lut[199].Blue = 90;
            lut[200].Red = 0; lut[200].Green = 0; lut[200].Blue = 96;
            lut[201].Red = 0; lut[201].Green = 0; lut[201].Blue = 96;
            lut[202].Red = 0; lut[202].Green = 0; lut[202].Blue = 102;
            lut[203].Red = 0; lut[203].Green = 0; lut[203].Blue = 102;
            lut[204].Red = 0; lut[204].Green = 0; lut[204].Blue = 108;
            lut[205].Red = 0; lut[205].Green = 0; lut[205].Blue = 108;
            lut[206].Red = 0; lut[206].Green = 0; lut[206].Blue = 114;
            lut[207].Red = 0; lut[207].Green = 0; lut[207].Blue = 114;
            lut[208].Red = 0; lut[208].Green = 0; lut[208].Blue = 120;
            lut[209].Red = 0; lut[209].Green = 0; lut[209].Blue = 120;
            // Index 210 is k = 21 and holds the exact 126. The next pair follows the 6k - 1 rule,
            // giving 131 at index 212.
            lut[210].Red = 0; lut[210].Green = 0; lut[210].Blue = 126;
            lut[211].Red = 0; lut[211].Green = 0; lut[211].Blue = 126;
            lut[212].Red = 0; lut[212].Green = 0; lut[212].Blue = 131;
            lut[213].Red = 0; lut[213].Green = 0; lut[213].Blue = 131;
            lut[214].Red = 0; lut[214].Green = 0; lut[214].Blue = 137;
            lut[215].Red = 0; lut[215].Green = 0; lut[215].Blue = 137;
            lut[216].Red = 0; lut[216].Green = 0; lut[216].Blue = 143;
            lut[217].Red = 0; lut[217].Green = 0; lut[217].Blue = 143;
            lut[218].Red = 0; lut[218].Green = 0; lut[218].Blue = 149;
            lut[219].Red = 0; lut[219].Green = 0; lut[219].Blue = 149;
            lut[220].Red = 0; lut[220].Green = 0; lut[220].Blue = 155;
            lut[221].Red = 0; lut[221].Green = 0; lut[221].Blue = 155;
            lut[222].Red = 0; lut[222].Green = 0; lut[222].Blue = 161;
            lut[223].Red = 0; lut[223].Green = 0; lut[223].Blue = 161;
            lut[224].Red = 0; lut[224].Green = 0; lut[224].Blue = 167;
            lut[225].Red = 0; lut[225].Green = 0; lut[225].Blue = 167;
            lut[226].Red = 0; lut[226].Green = 0; lut[226].Blue = 173;
            lut[227].Red = 0; lut[227].Green = 0; lut[227].Blue = 173;
            lut[228].Red = 0; lut[228].Green = 0; lut[228].Blue = 179;
            lut[229].Red = 0; lut[229].Green = 0; lut[229].Blue = 179;
            lut[230].Red = 0; lut[230].Green = 0; lut[230].Blue = 185;
            lut[231].Red = 0; lut[231].Green = 0; lut[231].Blue = 185;
            lut[232].Red = 0; lut[232].Green = 0; lut[232].Blue = 191;
            lut[233].Red = 0; lut[233].Green = 0; lut[233].Blue = 191;
            lut[234].Red = 0; lut[234].Green = 0; lut[234].Blue = 197;
            lut[235].Red = 0; lut[235].Green = 0; lut[235].Blue = 197;
            lut[236].Red = 0; lut[236].Green = 0; lut[236].Blue = 203;
            lut[237].Red = 0; lut[237].Green = 0; lut[237].Blue = 203;
            lut[238].Red = 0; lut[238].Green = 0; lut[238].Blue = 209;
            lut[239].Red = 0; lut[239].Green = 0; lut[239].Blue = 209;
            lut[240].Red = 0; lut[240].Green = 0; lut[240].Blue = 215;
            lut[241].Red = 0; lut[241].Green = 0; lut[241].Blue = 215;
            // Index 250 is k = 41 with 245, where the red and green bands end. Blue has two more
            // pairs after this one.
            lut[242].Red = 0; lut[242].Green = 0; lut[242].Blue = 221;
            lut[243].Red = 0; lut[243].Green = 0; lut[243].Blue = 221;
            lut[244].Red = 0; lut[244].Green = 0; lut[244].Blue = 227;
            lut[245].Red = 0; lut[245].Green = 0; lut[245].Blue = 227;
            lut[246].Red = 0; lut[246].Green = 0; lut[246].Blue = 233;
            lut[247].Red = 0; lut[247].Green = 0; lut[247].Blue = 233;
            lut[248].Red = 0; lut[248].Green = 0; lut[248].Blue = 239;
            lut[249].Red = 0; lut[249].Green = 0; lut[249].Blue = 239;
            lut[250].Red = 0; lut[250].Green = 0; lut[250].Blue = 245;
            lut[251].Red = 0; lut[251].Green = 0; lut[251].Blue = 245;
            // Index 252 gives k = 42 and 252 - 1 = 251, the last value that follows the regular
            // ramp.
            lut[252].Red = 0; lut[252].Green = 0; lut[252].Blue = 251;
            lut[253].Red = 0; lut[253].Green = 0; lut[253].Blue = 251;
            // The final pair, indices 254–255, stays at 251, the top of the blue ramp, as in the
            // ALRATO.IA copy of this table; another step of 6 would pass the byte limit.
            lut[254].Red = 0; lut[254].Green = 0; lut[254].Blue = 251;
            // Index 255 is the last entry written. Every index from 0 up has now had Red, Green
            // and Blue each assigned exactly once by this method.
            lut[255].Red = 0; lut[255].Green = 0; lut[255].Blue = 251;
        }
    }
}
