/*
 * Fills lut entries 0 through 255 with a fully saturated color wheel, writing Red, Green and Blue
 * for each entry so nothing earlier in that range survives. Entries come in pairs: 2k and 2k+1
 * always hold the same color, so the 256 slots carry 128 distinct colors. Six ramps of 42 or 44
 * entries each move one channel while another is held at 255 and the third at 0, in the order red,
 * yellow, green, cyan, blue, magenta and back to red. The last color sits one small step from the
 * first, so the wheel closes on itself.
 */
namespace EvvaTra.ScanningTemplate.LUT
{
    public partial class LookUpTable
    {
        /// <summary>
        /// Set lut colors
        /// </summary>
        private void SetColor2LUT()
        {
            // First ramp, entries 0 through 43. Red is held at 255 and Blue at 0 while Green
            // climbs from 0 to 251, running from pure red toward yellow. The method indexes lut
            // directly up to 255 with no check of its own, so lut must already exist and accept at
            // least 256 entries before this runs.
            lut[0].Red = 255;
            lut[0].Green = 0;
            lut[0].Blue = 0;

            // Every odd entry copies the even entry before it, so indices 2k and 2k+1 resolve to
            // the same color. Editing one entry of a pair without its partner breaks this
            // two-level banding for that pair only.
            lut[1].Red = 255;
            lut[1].Green = 0;
            lut[1].Blue = 0;


            // Green climbs 0, 8, 21, 34, 46, 59 over the first pairs. Over the 21 steps from 0 to
            // 251 the average is about 12 per pair, made up mostly of 13s with a few shorter steps
            // of 8 or 9.
            lut[2].Red = 255;
            lut[2].Green = 8;
            lut[2].Blue = 0;


            lut[3].Red = 255;
            lut[3].Green = 8;
            lut[3].Blue = 0;


            // From here the ramp settles into its usual rhythm: 8 to 21 is 13, 21 to 34 is 13, and
            // 34 to 46 is 12.
            lut[4].Red = 255;
            lut[4].Green = 21;
            lut[4].Blue = 0;


            lut[5].Red = 255;
            lut[5].Green = 21;
            lut[5].Blue = 0;


            lut[6].Red = 255;
            lut[6].Green = 34;
            lut[6].Blue = 0;


            lut[7].Red = 255;
            lut[7].Green = 34;
            lut[7].Blue = 0;


            // Pair 8 and 9 reaches Green 46, about a fifth of the way to yellow, giving a
            // red-orange of (255,46,0).
            lut[8].Red = 255;
            lut[8].Green = 46;
            lut[8].Blue = 0;


            lut[9].Red = 255;
            lut[9].Green = 46;
            lut[9].Blue = 0;


            lut[10].Red = 255;
            lut[10].Green = 59;
            lut[10].Blue = 0;


            lut[11].Red = 255;
            lut[11].Green = 59;
            lut[11].Blue = 0;



            // The step into this pair is only 9 (59 to 68), one of the shorter increments. Pairs
            // 22 and 34 have similar short steps, 119 to 127 and 191 to 200, so Green does not
            // follow a straight line in the index.
            lut[12].Red = 255;
            lut[12].Green = 68;
            lut[12].Blue = 0;


            lut[13].Red = 255;
            lut[13].Green = 68;
            lut[13].Blue = 0;



            lut[14].Red = 255;
            lut[14].Green = 80;
            lut[14].Blue = 0;



            lut[15].Red = 255;
            lut[15].Green = 80;
            lut[15].Blue = 0;


            lut[16].Red = 255;
            lut[16].Green = 93;
            lut[16].Blue = 0;



            lut[17].Red = 255;
            lut[17].Green = 93;
            lut[17].Blue = 0;


            // Green 106 here; the run 80, 93, 106, 119 is four steps of exactly 13.
            lut[18].Red = 255;
            lut[18].Green = 106;
            lut[18].Blue = 0;



            lut[19].Red = 255;
            lut[19].Green =106;
            lut[19].Blue = 0;


            lut[20].Red = 255;
            lut[20].Green = 119;
            lut[20].Blue = 0;



            lut[21].Red = 255;
            lut[21].Green = 119;
            lut[21].Blue = 0;



            // Entry 22, Green 127, is close to the middle of the first ramp: (255,127,0) is an
            // orange halfway between red and yellow.
            lut[22].Red = 255;
            lut[22].Green = 127;
            lut[22].Blue = 0;


            lut[23].Red = 255;
            lut[23].Green = 127;
            lut[23].Blue = 0;



            lut[24].Red = 255;
            lut[24].Green = 140;
            lut[24].Blue = 0;



            lut[25].Red = 255;
            lut[25].Green = 140;
            lut[25].Blue = 0;



            lut[26].Red = 255;
            lut[26].Green = 153;
            lut[26].Blue = 0;


            lut[27].Red = 255;
            lut[27].Green = 153;
            lut[27].Blue = 0;



            lut[28].Red = 255;
            lut[28].Green = 166;
            lut[28].Blue = 0;



            lut[29].Red = 255;
            lut[29].Green = 166;
            lut[29].Blue = 0;



            lut[30].Red = 255;
            lut[30].Green = 178;
            lut[30].Blue = 0;



            lut[31].Red = 255;
            lut[31].Green = 178;
            lut[31].Blue = 0;



            lut[32].Red = 255;
            lut[32].Green = 191;
            lut[32].Blue = 0;



            lut[33].Red = 255;
            lut[33].Green = 191;
            lut[33].Blue = 0;



            // Green 200 after 191 is another short step of 9; the following steps return to 13 and
            // 12.
            lut[34].Red = 255;
            lut[34].Green = 200;
            lut[34].Blue = 0;



            lut[35].Red = 255;
            lut[35].Green = 200;
            lut[35].Blue = 0;



            lut[36].Red = 255;
            lut[36].Green = 213;
            lut[36].Blue = 0;



            lut[37].Red = 255;
            lut[37].Green = 213;
            lut[37].Blue = 0;



            lut[38].Red = 255;
            lut[38].Green = 225;
            lut[38].Blue = 0;



            lut[39].Red = 255;
            lut[39].Green = 225;
            lut[39].Blue = 0;



            lut[40].Red = 255;
            lut[40].Green = 238;
            lut[40].Blue = 0;



            lut[41].Red = 255;
            lut[41].Green = 238;
            lut[41].Blue = 0;



            // Entries 42 and 43 end the first ramp at (255,251,0), nearly yellow. The next pair
            // swaps roles, putting Green at 255 and starting Red downward.
            lut[42].Red = 255;
            lut[42].Green = 251;
            lut[42].Blue = 0;



            lut[43].Red = 255;
            lut[43].Green = 251;
            lut[43].Blue = 0;



            // Second ramp, entries 44 through 85. Green is held at 255 and Blue at 0 while Red
            // falls 250, 237, 224 and onward to 7, running from yellow to green. The seam from
            // (255,251,0) to (250,255,0) changes two channels by only 5 and 4, smaller than a
            // regular step.
            lut[44].Red = 250;
            lut[44].Green = 255;
            lut[44].Blue = 0;



            lut[45].Red = 250;
            lut[45].Green = 255;
            lut[45].Blue = 0;



            lut[46].Red = 237;
            lut[46].Green = 255;
            lut[46].Blue = 0;



            lut[47].Red = 237;
            lut[47].Green = 255;
            lut[47].Blue = 0;



            lut[48].Red = 224;
            lut[48].Green = 255;
            lut[48].Blue = 0;



            lut[49].Red = 224;
            lut[49].Green = 255;
            lut[49].Blue = 0;



            lut[50].Red = 211;
            lut[50].Green = 255;
            lut[50].Blue = 0;



            lut[51].Red = 211;
            lut[51].Green = 255;
            lut[51].Blue = 0;



            lut[52].Red = 198;
            lut[52].Green = 255;
            lut[52].Blue = 0;



            lut[53].Red = 198;
            lut[53].Green = 255;
            lut[53].Blue = 0;



            // Red drops only 8 here, from 198 to 190; most other steps in this ramp are 13 or 12.
            lut[54].Red = 190;
            lut[54].Green = 255;
            lut[54].Blue = 0;



            lut[55].Red = 190;
            lut[55].Green = 255;
            lut[55].Blue = 0;



            lut[56].Red = 177;
            lut[56].Green = 255;
            lut[56].Blue = 0;



            lut[57].Red = 177;
            lut[57].Green = 255;
            lut[57].Blue = 0;



            lut[58].Red = 164;
            lut[58].Green = 255;
            lut[58].Blue = 0;



            lut[59].Red = 164;
            lut[59].Green = 255;
            lut[59].Blue = 0;



            lut[60].Red = 152;
            lut[60].Green = 255;
            lut[60].Blue = 0;



            lut[61].Red = 152;
            lut[61].Green = 255;
            lut[61].Blue = 0;



            lut[62].Red = 139;
            lut[62].Green = 255;
            lut[62].Blue = 0;



            lut[63].Red = 139;
            lut[63].Green = 255;
            lut[63].Blue = 0;



            lut[64].Red = 126;
            lut[64].Green = 255;
            lut[64].Blue = 0;



            lut[65].Red = 126;
            lut[65].Green = 255;
            lut[65].Blue = 0;



            // Red 117 after 126 is a step of 9, the second short step of this ramp.
            lut[66].Red = 117;
            lut[66].Green = 255;
            lut[66].Blue = 0;



            lut[67].Red = 117;
            lut[67].Green = 255;
            lut[67].Blue = 0;



            lut[68].Red = 105;
            lut[68].Green = 255;
            lut[68].Blue = 0;



            lut[69].Red = 105;
            lut[69].Green = 255;
            lut[69].Blue = 0;



            lut[70].Red = 92;
            lut[70].Green = 255;
            lut[70].Blue = 0;



            lut[71].Red = 92;
            lut[71].Green = 255;
            lut[71].Blue = 0;



            lut[72].Red = 79;
            lut[72].Green = 255;
            lut[72].Blue = 0;



            lut[73].Red = 79;
            lut[73].Green = 255;
            lut[73].Blue = 0;



            lut[74].Red = 66;
            lut[74].Green = 255;
            lut[74].Blue = 0;



            lut[75].Red = 66;
            lut[75].Green = 255;
            lut[75].Blue = 0;



            // Red 58 after 66 is a step of 8, the third short step in the falling-red ramp.
            lut[76].Red = 58;
            lut[76].Green = 255;
            lut[76].Blue = 0;



            lut[77].Red = 58;
            lut[77].Green = 255;
            lut[77].Blue = 0;



            lut[78].Red = 45;
            lut[78].Green = 255;
            lut[78].Blue = 0;



            lut[79].Red = 45;
            lut[79].Green = 255;
            lut[79].Blue = 0;



            lut[80].Red = 32;
            lut[80].Green = 255;
            lut[80].Blue = 0;



            lut[81].Red = 32;
            lut[81].Green = 255;
            lut[81].Blue = 0;



            lut[82].Red = 19;
            lut[82].Green = 255;
            lut[82].Blue = 0;



            lut[83].Red = 19;
            lut[83].Green = 255;
            lut[83].Blue = 0;



            // Entries 84 and 85 end the ramp at Red 7, so the last green here is (7,255,0). Pure
            // (0,255,0) is never written anywhere in the table.
            lut[84].Red = 7;
            lut[84].Green = 255;
            lut[84].Blue = 0;



            lut[85].Red = 7;
            lut[85].Green = 255;
            lut[85].Blue = 0;



            // Third ramp, entries 86 through 127. Red is now 0 and Green held at 255 while Blue
            // rises 1, 14, 26, 39 and onward to 244, running from green to cyan. Red jumps from 7
            // straight to 0 while Blue starts at 1 instead of 0.
            lut[86].Red = 0;
            lut[86].Green = 255;
            lut[86].Blue = 1;



            lut[87].Red = 0;
            lut[87].Green = 255;
            lut[87].Blue = 1;



            // Blue 14 after 1 is a step of 13, the usual increment, and the rise continues 26, 39,
            // 52, 65.
            lut[88].Red = 0;
            lut[88].Green = 255;
            lut[88].Blue = 14;



            lut[89].Red = 0;
            lut[89].Green = 255;
            lut[89].Blue = 14;



            lut[90].Red = 0;
            lut[90].Green = 255;
            lut[90].Blue = 26;



            lut[91].Red = 0;
            lut[91].Green = 255;
            lut[91].Blue = 26;



            lut[92].Red = 0;
            lut[92].Green = 255;
            lut[92].Blue = 39;



            lut[93].Red = 0;
            lut[93].Green = 255;
            lut[93].Blue = 39;



            lut[94].Red = 0;
            lut[94].Green = 255;
            lut[94].Blue = 52;



            lut[95].Red = 0;
            lut[95].Green = 255;
            lut[95].Blue = 52;



            lut[96].Red = 0;
            lut[96].Green = 255;
            lut[96].Blue = 65;



            lut[97].Red = 0;
            lut[97].Green = 255;
            lut[97].Blue = 65;



            // Blue 73 after 65 is a short step of 8; the next pairs resume steps of 13.
            lut[98].Red = 0;
            lut[98].Green = 255;
            lut[98].Blue = 73;



            lut[99].Red = 0;
            lut[99].Green = 255;
            lut[99].Blue = 73;



            lut[100].Red = 0;
            lut[100].Green = 255;
            lut[100].Blue = 86;



            lut[101].Red = 0;
            lut[101].Green = 255;
            lut[101].Blue = 86;



            lut[102].Red = 0;
            lut[102].Green = 255;
            lut[102].Blue = 99;



            lut[103].Red = 0;
            lut[103].Green = 255;
            lut[103].Blue = 99;



            lut[104].Red = 0;
            lut[104].Green = 255;
            lut[104].Blue = 112;



            lut[105].Red = 0;
            lut[105].Green = 255;
            lut[105].Blue = 112;



            // Entry 106, Blue 125, sits near the middle of this ramp: (0,255,125) lies between
            // green and cyan.
            lut[106].Red = 0;
            lut[106].Green = 255;
            lut[106].Blue = 125;


            lut[107].Red = 0;
            lut[107].Green = 255;
            lut[107].Blue = 125;



            lut[108].Red = 0;
            lut[108].Green = 255;
            lut[108].Blue = 133;



            lut[109].Red = 0;
            lut[109].Green = 255;
            lut[109].Blue = 133;



            lut[110].Red = 0;
            lut[110].Green = 255;
            lut[110].Blue = 146;



            lut[111].Red = 0;
            lut[111].Green = 255;
            lut[111].Blue = 146;




            lut[112].Red = 0;
            lut[112].Green = 255;
            lut[112].Blue = 159;



            lut[113].Red = 0;
            lut[113].Green = 255;
            lut[113].Blue = 159;



            lut[114].Red = 0;
            lut[114].Green = 255;
            lut[114].Blue = 171;



            lut[115].Red = 0;
            lut[115].Green = 255;
            lut[115].Blue = 171;



            lut[116].Red = 0;
            lut[116].Green = 255;
            lut[116].Blue = 184;



            lut[117].Red = 0;
            lut[117].Green = 255;
            lut[117].Blue = 184;



            // Blue 193 after 184 is a step of 9, the last short step before the run of 13s up to
            // 244.
            lut[118].Red = 0;
            lut[118].Green = 255;
            lut[118].Blue = 193;



            lut[119].Red = 0;
            lut[119].Green = 255;
            lut[119].Blue = 193;



            lut[120].Red = 0;
            lut[120].Green = 255;
            lut[120].Blue = 205;



            lut[121].Red = 0;
            lut[121].Green = 255;
            lut[121].Blue = 205;



            lut[122].Red = 0;
            lut[122].Green = 255;
            lut[122].Blue = 218;



            lut[123].Red = 0;
            lut[123].Green = 255;
            lut[123].Blue = 218;



            lut[124].Red = 0;
            lut[124].Green = 255;
            lut[124].Blue = 231;



            lut[125].Red = 0;
            lut[125].Green = 255;
            lut[125].Blue = 231;



            lut[126].Red = 0;
            lut[126].Green = 255;
            lut[126].Blue = 244;



            // Entries 126 and 127 hold (0,255,244), the last color with Green at 255. Index 127
            // also ends the first half of the table, which has covered red through cyan.
            lut[127].Red = 0;
            lut[127].Green = 255;
            lut[127].Blue = 244;



            // Fourth ramp, entries 128 through 171. Blue is held at 255 and Red at 0 while Green
            // falls 252, 244, 231 and onward to 1, running from cyan to blue. With 22 pairs it
            // matches the first ramp in length; those two together fill 88 of the 256 entries.
            lut[128].Red = 0;
            lut[128].Green = 252;
            lut[128].Blue = 255;



            lut[129].Red = 0;
            lut[129].Green = 252;
            lut[129].Blue = 255;




            // Green 244 after 252 is a step of 8, the first short step; from here the fall is
            // mostly 13 per pair.
            lut[130].Red = 0;
            lut[130].Green = 244;
            lut[130].Blue = 255;



            lut[131].Red = 0;
            lut[131].Green = 244;
            lut[131].Blue = 255;



            lut[132].Red = 0;
            lut[132].Green = 231;
            lut[132].Blue = 255;



            lut[133].Red = 0;
            lut[133].Green = 231;
            lut[133].Blue = 255;



            lut[134].Red = 0;
            lut[134].Green = 218;
            lut[134].Blue = 255;



            lut[135].Red = 0;
            lut[135].Green = 218;
            lut[135].Blue = 255;



            lut[136].Red = 0;
            lut[136].Green = 205;
            lut[136].Blue = 255;



            lut[137].Red = 0;
            lut[137].Green = 205;
            lut[137].Blue = 255;



            lut[138].Red = 0;
            lut[138].Green = 193;
            lut[138].Blue = 255;



            lut[139].Red = 0;
            lut[139].Green = 193;
            lut[139].Blue = 255;



            // Green 184 after 193 is a step of 9.
            lut[140].Red = 0;
            lut[140].Green = 184;
            lut[140].Blue = 255;



            lut[141].Red = 0;
            lut[141].Green = 184;
            lut[141].Blue = 255;



            lut[142].Red = 0;
            lut[142].Green = 171;
            lut[142].Blue = 255;



            lut[143].Red = 0;
            lut[143].Green = 171;
            lut[143].Blue = 255;



            lut[144].Red = 0;
            lut[144].Green = 159;
            lut[144].Blue = 255;



            lut[145].Red = 0;
            lut[145].Green = 159;
            lut[145].Blue = 255;



            lut[146].Red = 0;
            lut[146].Green = 146;
            lut[146].Blue = 255;



            lut[147].Red = 0;
            lut[147].Green = 146;
            lut[147].Blue = 255;



            lut[148].Red = 0;
            lut[148].Green = 133;
            lut[148].Blue = 255;



            lut[149].Red = 0;
            lut[149].Green = 133;
            lut[149].Blue = 255;



            // Entry 150, Green 125, is close to the middle of this ramp: (0,125,255) lies between
            // cyan and blue.
            lut[150].Red = 0;
            lut[150].Green = 125;
            lut[150].Blue = 255;



            lut[151].Red = 0;
            lut[151].Green = 125;
            lut[151].Blue = 255;



            lut[152].Red = 0;
            lut[152].Green = 112;
            lut[152].Blue = 255;



            lut[153].Red = 0;
            lut[153].Green = 112;
            lut[153].Blue = 255;



            lut[154].Red = 0;
            lut[154].Green =99;
            lut[154].Blue = 255;



            lut[155].Red = 0;
            lut[155].Green = 99;
            lut[155].Blue = 255;



            lut[156].Red = 0;
            lut[156].Green = 86;
            lut[156].Blue = 255;



            lut[157].Red = 0;
            lut[157].Green = 86;
            lut[157].Blue = 255;



            lut[158].Red = 0;
            lut[158].Green = 73;
            lut[158].Blue = 255;



            lut[159].Red = 0;
            lut[159].Green = 73;
            lut[159].Blue = 255;



            // Green 61 after 73 is a step of 12; 61 to 52 after it is a step of 9.
            lut[160].Red = 0;
            lut[160].Green = 61;
            lut[160].Blue = 255;



            lut[161].Red = 0;
            lut[161].Green = 61;
            lut[161].Blue = 255;



            lut[162].Red = 0;
            lut[162].Green = 52;
            lut[162].Blue = 255;



            lut[163].Red = 0;
            lut[163].Green = 52;
            lut[163].Blue = 255;



            lut[164].Red = 0;
            lut[164].Green = 39;
            lut[164].Blue = 255;



            lut[165].Red = 0;
            lut[165].Green = 39;
            lut[165].Blue = 255;



            lut[166].Red = 0;
            lut[166].Green = 26;
            lut[166].Blue = 255;



            lut[167].Red = 0;
            lut[167].Green = 26;
            lut[167].Blue = 255;



            lut[168].Red = 0;
            lut[168].Green = 14;
            lut[168].Blue = 255;



            lut[169].Red = 0;
            lut[169].Green = 14;
            lut[169].Blue = 255;



            // Entries 170 and 171 end the ramp at Green 1, giving (0,1,255). Pure (0,0,255) is
            // never written; the next pair moves to Red 7 with Green 0.
            lut[170].Red = 0;
            lut[170].Green = 1;
            lut[170].Blue = 255;



            lut[171].Red = 0;
            lut[171].Green = 1;
            lut[171].Blue = 255;



            // Fifth ramp, entries 172 through 213. Blue is held at 255 and Green at 0 while Red
            // rises 7, 19, 32 and onward to 250, running from blue to magenta.
            lut[172].Red = 7;
            lut[172].Green = 0;
            lut[172].Blue = 255;



            lut[173].Red = 7;
            lut[173].Green = 0;
            lut[173].Blue = 255;



            lut[174].Red = 19;
            lut[174].Green = 0;
            lut[174].Blue = 255;



            lut[175].Red = 19;
            lut[175].Green = 0;
            lut[175].Blue = 255;



            lut[176].Red = 32;
            lut[176].Green = 0;
            lut[176].Blue = 255;



            lut[177].Red = 32;
            lut[177].Green = 0;
            lut[177].Blue = 255;



            lut[178].Red = 45;
            lut[178].Green = 0;
            lut[178].Blue = 255;



            lut[179].Red = 45;
            lut[179].Green = 0;
            lut[179].Blue = 255;



            lut[180].Red = 58;
            lut[180].Green = 0;
            lut[180].Blue = 255;



            lut[181].Red = 58;
            lut[181].Green = 0;
            lut[181].Blue = 255;



            // Red 66 after 58 is a step of 8, the first short step of the rising-red ramp.
            lut[182].Red = 66;
            lut[182].Green = 0;
            lut[182].Blue = 255;



            lut[183].Red = 66;
            lut[183].Green = 0;
            lut[183].Blue = 255;



            lut[184].Red = 79;
            lut[184].Green = 0;
            lut[184].Blue = 255;



            lut[185].Red = 79;
            lut[185].Green = 0;
            lut[185].Blue = 255;



            lut[186].Red = 92;
            lut[186].Green = 0;
            lut[186].Blue = 255;



            lut[187].Red = 92;
            lut[187].Green = 0;
            lut[187].Blue = 255;



            lut[188].Red = 105;
            lut[188].Green = 0;
            lut[188].Blue = 255;



            lut[189].Red = 105;
            lut[189].Green = 0;
            lut[189].Blue = 255;



            lut[190].Red = 117;
            lut[190].Green = 0;
            lut[190].Blue = 255;



            lut[191].Red = 117;
            lut[191].Green = 0;
            lut[191].Blue = 255;



            // Entries 192 and 193 hold Red 130, close to the ramp's midpoint: (130,0,255) is a
            // violet between blue and magenta. The step in is 13 and the step out to 139 is 9.
            lut[192].Red = 130;
            lut[192].Green = 0;
            lut[192].Blue = 255;



            lut[193].Red = 130;
            lut[193].Green = 0;
            lut[193].Blue = 255;



            lut[194].Red = 139;
            lut[194].Green = 0;
            lut[194].Blue = 255;



            lut[195].Red = 139;
            lut[195].Green = 0;
            lut[195].Blue = 255;



            lut[196].Red = 152;
            lut[196].Green = 0;
            lut[196].Blue = 255;



            lut[197].Red = 152;
            lut[197].Green = 0;
            lut[197].Blue = 255;



            lut[198].Red = 164;
            lut[198].Green = 0;
            lut[198].Blue = 255;



            lut[199].Red = 164;
            lut[199].Green = 0;
            lut[199].Blue = 255;



            lut[200].Red = 177;
            lut[200].Green = 0;
            lut[200].Blue = 255;



            lut[201].Red = 177;
            lut[201].Green = 0;
            lut[201].Blue = 255;



            // Red 190 after 177 is 13; the following step to 198 is a short one of 8.
            lut[202].Red = 190;
            lut[202].Green = 0;
            lut[202].Blue = 255;



            lut[203].Red = 190;
            lut[203].Green = 0;
            lut[203].Blue = 255;



            lut[204].Red = 198;
            lut[204].Green = 0;
            lut[204].Blue = 255;



            lut[205].Red = 198;
            lut[205].Green = 0;
            lut[205].Blue = 255;



            lut[206].Red = 211;
            lut[206].Green = 0;
            lut[206].Blue = 255;



            lut[207].Red = 211;
            lut[207].Green = 0;
            lut[207].Blue = 255;



            lut[208].Red = 224;
            lut[208].Green = 0;
            lut[208].Blue = 255;



            lut[209].Red = 224;
            lut[209].Green = 0;
            lut[209].Blue = 255;



            lut[210].Red = 237;
            lut[210].Green = 0;
            lut[210].Blue = 255;



            lut[211].Red = 237;
            lut[211].Green = 0;
            lut[211].Blue = 255;



            // Entries 212 and 213 end the ramp at (250,0,255), nearly magenta. The next pair puts
            // Red at 255 and starts Blue downward.
            lut[212].Red = 250;
            lut[212].Green = 0;
            lut[212].Blue = 255;



            lut[213].Red = 250;
            lut[213].Green = 0;
            lut[213].Blue = 255;



            // Sixth ramp, entries 214 through 255. Red is held at 255 and Green at 0 while Blue
            // falls 251, 238, 225 and onward to 8, running from magenta back toward red. The seam
            // from (250,0,255) to (255,0,251) moves two channels by only 5 and 4.
            lut[214].Red = 255;
            lut[214].Green = 0;
            lut[214].Blue = 251;



            lut[215].Red = 255;
            lut[215].Green = 0;
            lut[215].Blue = 251;



            lut[216].Red = 255;
            lut[216].Green = 0;
            lut[216].Blue = 238;



            lut[217].Red = 255;
            lut[217].Green = 0;
            lut[217].Blue = 238;



            lut[218].Red = 255;
            lut[218].Green = 0;
            lut[218].Blue = 225;



            lut[219].Red = 255;
            lut[219].Green = 0;
            lut[219].Blue = 225;



            lut[220].Red = 255;
            lut[220].Green = 0;
            lut[220].Blue = 213;



            lut[221].Red = 255;
            lut[221].Green = 0;
            lut[221].Blue = 213;



            lut[222].Red = 255;
            lut[222].Green = 0;
            lut[222].Blue = 200;



            lut[223].Red = 255;
            lut[223].Green = 0;
            lut[223].Blue = 200;



            lut[224].Red = 255;
            lut[224].Green = 0;
            lut[224].Blue = 187;



            lut[225].Red = 255;
            lut[225].Green = 0;
            lut[225].Blue = 187;



            // Blue 178 after 187 is a step of 9; steps of 12 and 13 follow.
            lut[226].Red = 255;
            lut[226].Green = 0;
            lut[226].Blue = 178;



            lut[227].Red = 255;
            lut[227].Green = 0;
            lut[227].Blue = 178;



            lut[228].Red = 255;
            lut[228].Green = 0;
            lut[228].Blue = 166;

            lut[229].Red = 255;
            lut[229].Green = 0;
            lut[229].Blue = 166;



            lut[230].Red = 255;
            lut[230].Green = 0;
            lut[230].Blue = 153;



            lut[231].Red = 255;
            lut[231].Green = 0;
            lut[231].Blue = 153;



            lut[232].Red = 255;
            lut[232].Green = 0;
            lut[232].Blue = 140;



            lut[233].Red = 255;
            lut[233].Green = 0;
            lut[233].Blue = 140;



            lut[234].Red = 255;
            lut[234].Green = 0;
            lut[234].Blue = 127;



            lut[235].Red = 255;
            lut[235].Green = 0;
            lut[235].Blue = 127;



            // Blue 119 after 127 is a step of 8, another short step in this falling ramp.
            lut[236].Red = 255;
            lut[236].Green = 0;
            lut[236].Blue = 119;



            lut[237].Red = 255;
            lut[237].Green = 0;
            lut[237].Blue = 119;



            lut[238].Red = 255;
            lut[238].Green = 0;
            lut[238].Blue = 106;



            lut[239].Red = 255;
            lut[239].Green = 0;
            lut[239].Blue = 106;



            lut[240].Red = 255;
            lut[240].Green = 0;
            lut[240].Blue = 93;



            lut[241].Red = 255;
            lut[241].Green = 0;
            lut[241].Blue = 93;



            lut[242].Red = 255;
            lut[242].Green = 0;
            lut[242].Blue = 80;



            lut[243].Red = 255;
            lut[243].Green = 0;
            lut[243].Blue = 80;



            lut[244].Red = 255;
            lut[244].Green = 0;
            lut[244].Blue = 68;



            lut[245].Red = 255;
            lut[245].Green = 0;
            lut[245].Blue = 68;



            // Blue 59 after 68 is a step of 9, the last short step before the run down to 8.
            lut[246].Red = 255;
            lut[246].Green = 0;
            lut[246].Blue = 59;



            lut[247].Red = 255;
            lut[247].Green = 0;
            lut[247].Blue = 59;



            lut[248].Red = 255;
            lut[248].Green = 0;
            lut[248].Blue = 46;



            lut[249].Red = 255;
            lut[249].Green = 0;
            lut[249].Blue = 46;



            lut[250].Red = 255;
            lut[250].Green = 0;
            lut[250].Blue = 34;



            lut[251].Red = 255;
            lut[251].Green = 0;
            lut[251].Blue = 34;



            lut[252].Red = 255;
            lut[252].Green = 0;
            lut[252].Blue = 21;



            lut[253].Red = 255;
            lut[253].Green = 0;
            lut[253].Blue = 21;



            // Entries 254 and 255 hold (255,0,8), the last color. Going from it back to entry 0's
            // (255,0,0) is a step of 8 in Blue alone, the same size as the first step in Green, so
            // the wheel closes without a gap.
            lut[254].Red = 255;
            lut[254].Green = 0;
            lut[254].Blue = 8;



            // Entry 255 is the last index written. Any lut entry past 255 is left untouched by
            // this method.
            lut[255].Red = 255;
            lut[255].Green = 0;
            lut[255].Blue = 8;

        }
    }
}
