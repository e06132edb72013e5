/*
 * Fills a look-up table with a fixed, looping rainbow palette, entry by entry from literal values.
 * SetColor2LUT takes no input and reads nothing. It writes only the Red, Green and Blue members of
 * m_LUT[0] to m_LUT[255] in index order, so calling it again gives the same table. Hue advances
 * with the index through red, yellow, green, cyan, blue and magenta, then back toward red.
 * Anything else an entry holds is left untouched.
 */
using System.Windows.Forms;

namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {
        /// <summary>
        /// Overwrites Red, Green and Blue of entries 0 to 255 with a hue wheel in six legs of 21 or
        /// 22 colours. In every entry one channel is 255, one is 0 and the third ramps, so only the
        /// hue changes and brightness stays at full. m_LUT must hold at least 256 entries, or the
        /// first write past its end fails. The result doesn't depend on what those three channels
        /// held before.
        /// </summary>
        private void SetColor2LUT()
        {
            // Each colour fills two neighbouring entries, 2k and 2k+1, so the table has 128
            // distinct colours. Two intensities that differ by one show a change only across an
            // odd-to-even step: 4 and 5 look alike, while 5 and 6 do not. Index 0 is pure red
            // (255, 0, 0), the only exact primary or secondary hue in the table.
            m_LUT[0].Red = 255; m_LUT[0].Green = 0; m_LUT[0].Blue = 0;
            // The duplicate write makes index 1 identical to index 0; changing one member of a
            // pair without the other splits that colour into two.
            m_LUT[1].Red = 255; m_LUT[1].Green = 0; m_LUT[1].Blue = 0;

            // Green rises from 0 to 251 with red held at 255, going from red to yellow. Steps are
            // mostly 12 or 13, but a few are 8 or 9 (0 to 8, 59 to 68, 119 to 127, 191 to 200). An
            // evenly spaced formula will therefore not reproduce these entries exactly, so keep
            // the literal values if the output must match.
            m_LUT[2].Red = 255; m_LUT[2].Green = 8; m_LUT[2].Blue = 0;
            m_LUT[3].Red = 255; m_LUT[3].Green = 8; m_LUT[3].Blue = 0;

            m_LUT[4].Red = 255; m_LUT[4].Green = 21; m_LUT[4].Blue = 0;
            m_LUT[5].Red = 255; m_LUT[5].Green = 21; m_LUT[5].Blue = 0;

            m_LUT[6].Red = 255; m_LUT[6].Green = 34; m_LUT[6].Blue = 0;
            m_LUT[7].Red = 255; m_LUT[7].Green = 34; m_LUT[7].Blue = 0;

            m_LUT[8].Red = 255; m_LUT[8].Green = 46; m_LUT[8].Blue = 0;
            m_LUT[9].Red = 255; m_LUT[9].Green = 46; m_LUT[9].Blue = 0;

            m_LUT[10].Red = 255; m_LUT[10].Green = 59; m_LUT[10].Blue = 0;
            m_LUT[11].Red = 255; m_LUT[11].Green = 59; m_LUT[11].Blue = 0;

            m_LUT[12].Red = 255; m_LUT[12].Green = 68; m_LUT[12].Blue = 0;
            m_LUT[13].Red = 255; m_LUT[13].Green = 68; m_LUT[13].Blue = 0;

            m_LUT[14].Red = 255; m_LUT[14].Green = 80; m_LUT[14].Blue = 0;
            m_LUT[15].Red = 255; m_LUT[15].Green = 80; m_LUT[15].Blue = 0;

            m_LUT[16].Red = 255; m_LUT[16].Green = 93; m_LUT[16].Blue = 0;
            m_LUT[17].Red = 255; m_LUT[17].Green = 93; m_LUT[17].Blue = 0;

            m_LUT[18].Red = 255; m_LUT[18].Green = 106; m_LUT[18].Blue = 0;
            m_LUT[19].Red = 255; m_LUT[19].Green = 106; m_LUT[19].Blue = 0;

            m_LUT[20].Red = 255; m_LUT[20].Green = 119; m_LUT[20].Blue = 0;
            m_LUT[21].Red = 255; m_LUT[21].Green = 119; m_LUT[21].Blue = 0;

            // Green crosses the middle of its range here: 119 at index 20, 127 at 22 and 140 at
            // 24, so orange sits at index 22, a little past halfway through this 44-entry leg.
            m_LUT[22].Red = 255; m_LUT[22].Green = 127; m_LUT[22].Blue = 0;
            m_LUT[23].Red = 255; m_LUT[23].Green = 127; m_LUT[23].Blue = 0;

            m_LUT[24].Red = 255; m_LUT[24].Green = 140; m_LUT[24].Blue = 0;
            m_LUT[25].Red = 255; m_LUT[25].Green = 140; m_LUT[25].Blue = 0;

            m_LUT[26].Red = 255; m_LUT[26].Green = 153; m_LUT[26].Blue = 0;
            m_LUT[27].Red = 255; m_LUT[27].Green = 153; m_LUT[27].Blue = 0;

            m_LUT[28].Red = 255; m_LUT[28].Green = 166; m_LUT[28].Blue = 0;
            m_LUT[29].Red = 255; m_LUT[29].Green = 166; m_LUT[29].Blue = 0;

            m_LUT[30].Red = 255; m_LUT[30].Green = 178; m_LUT[30].Blue = 0;
            m_LUT[31].Red = 255; m_LUT[31].Green = 178; m_LUT[31].Blue = 0;

            m_LUT[32].Red = 255; m_LUT[32].Green = 191; m_LUT[32].Blue = 0;
            m_LUT[33].Red = 255; m_LUT[33].Green = 191; m_LUT[33].Blue = 0;

            m_LUT[34].Red = 255; m_LUT[34].Green = 200; m_LUT[34].Blue = 0;
            m_LUT[35].Red = 255; m_LUT[35].Green = 200; m_LUT[35].Blue = 0;

            m_LUT[36].Red = 255; m_LUT[36].Green = 213; m_LUT[36].Blue = 0;
            m_LUT[37].Red = 255; m_LUT[37].Green = 213; m_LUT[37].Blue = 0;

            m_LUT[38].Red = 255; m_LUT[38].Green = 225; m_LUT[38].Blue = 0;
            m_LUT[39].Red = 255; m_LUT[39].Green = 225; m_LUT[39].Blue = 0;

            m_LUT[40].Red = 255; m_LUT[40].Green = 238; m_LUT[40].Blue = 0;
            m_LUT[41].Red = 255; m_LUT[41].Green = 238; m_LUT[41].Blue = 0;

            // Green stops at 251, four short of full; entries 42 and 43 are the last with red at
            // 255 until index 214.
            m_LUT[42].Red = 255; m_LUT[42].Green = 251; m_LUT[42].Blue = 0;
            m_LUT[43].Red = 255; m_LUT[43].Green = 251; m_LUT[43].Blue = 0;

            // Red starts falling at 250, not 255, right after green 251, so no entry is exactly
            // yellow (255, 255, 0). Yellow falls between 43 and 44. Red then falls to 7 with green
            // held at 255, going from yellow to green.
            m_LUT[44].Red = 250; m_LUT[44].Green = 255; m_LUT[44].Blue = 0;
            m_LUT[45].Red = 250; m_LUT[45].Green = 255; m_LUT[45].Blue = 0;

            m_LUT[46].Red = 237; m_LUT[46].Green = 255; m_LUT[46].Blue = 0;
            m_LUT[47].Red = 237; m_LUT[47].Green = 255; m_LUT[47].Blue = 0;

            m_LUT[48].Red = 224; m_LUT[48].Green = 255; m_LUT[48].Blue = 0;
            m_LUT[49].Red = 224; m_LUT[49].Green = 255; m_LUT[49].Blue = 0;

            m_LUT[50].Red = 211; m_LUT[50].Green = 255; m_LUT[50].Blue = 0;
            m_LUT[51].Red = 211; m_LUT[51].Green = 255; m_LUT[51].Blue = 0;

            m_LUT[52].Red = 198; m_LUT[52].Green = 255; m_LUT[52].Blue = 0;
            m_LUT[53].Red = 198; m_LUT[53].Green = 255; m_LUT[53].Blue = 0;

            // 198 to 190 is the first short step (8) of this falling red leg; the four steps
            // before it are all 13.
            m_LUT[54].Red = 190; m_LUT[54].Green = 255; m_LUT[54].Blue = 0;
            m_LUT[55].Red = 190; m_LUT[55].Green = 255; m_LUT[55].Blue = 0;

            m_LUT[56].Red = 177; m_LUT[56].Green = 255; m_LUT[56].Blue = 0;
            m_LUT[57].Red = 177; m_LUT[57].Green = 255; m_LUT[57].Blue = 0;

            m_LUT[58].Red = 164; m_LUT[58].Green = 255; m_LUT[58].Blue = 0;
            m_LUT[59].Red = 164; m_LUT[59].Green = 255; m_LUT[59].Blue = 0;

            m_LUT[60].Red = 152; m_LUT[60].Green = 255; m_LUT[60].Blue = 0;
            m_LUT[61].Red = 152; m_LUT[61].Green = 255; m_LUT[61].Blue = 0;

            m_LUT[62].Red = 139; m_LUT[62].Green = 255; m_LUT[62].Blue = 0;
            m_LUT[63].Red = 139; m_LUT[63].Green = 255; m_LUT[63].Blue = 0;

            // Index 64, the middle of this leg's 21 colours, has red 126, just under half of 255.
            m_LUT[64].Red = 126; m_LUT[64].Green = 255; m_LUT[64].Blue = 0;
            m_LUT[65].Red = 126; m_LUT[65].Green = 255; m_LUT[65].Blue = 0;

            // 126 to 117 is a step of 9. With 198 to 190 and 66 to 58, these are the three short
            // steps in this leg; the rest are 12 or 13.
            m_LUT[66].Red = 117; m_LUT[66].Green = 255; m_LUT[66].Blue = 0;
            m_LUT[67].Red = 117; m_LUT[67].Green = 255; m_LUT[67].Blue = 0;

            m_LUT[68].Red = 105; m_LUT[68].Green = 255; m_LUT[68].Blue = 0;
            m_LUT[69].Red = 105; m_LUT[69].Green = 255; m_LUT[69].Blue = 0;

            m_LUT[70].Red = 92; m_LUT[70].Green = 255; m_LUT[70].Blue = 0;
            m_LUT[71].Red = 92; m_LUT[71].Green = 255; m_LUT[71].Blue = 0;

            m_LUT[72].Red = 79; m_LUT[72].Green = 255; m_LUT[72].Blue = 0;
            m_LUT[73].Red = 79; m_LUT[73].Green = 255; m_LUT[73].Blue = 0;

            m_LUT[74].Red = 66; m_LUT[74].Green = 255; m_LUT[74].Blue = 0;
            m_LUT[75].Red = 66; m_LUT[75].Green = 255; m_LUT[75].Blue = 0;

            m_LUT[76].Red = 58; m_LUT[76].Green = 255; m_LUT[76].Blue = 0;
            m_LUT[77].Red = 58; m_LUT[77].Green = 255; m_LUT[77].Blue = 0;

            m_LUT[78].Red = 45; m_LUT[78].Green = 255; m_LUT[78].Blue = 0;
            m_LUT[79].Red = 45; m_LUT[79].Green = 255; m_LUT[79].Blue = 0;

            m_LUT[80].Red = 32; m_LUT[80].Green = 255; m_LUT[80].Blue = 0;
            m_LUT[81].Red = 32; m_LUT[81].Green = 255; m_LUT[81].Blue = 0;

            m_LUT[82].Red = 19; m_LUT[82].Green = 255; m_LUT[82].Blue = 0;
            m_LUT[83].Red = 19; m_LUT[83].Green = 255; m_LUT[83].Blue = 0;

            // Red 7 at indices 84 and 85 closes a 21-colour leg (indices 44 to 85), one colour
            // fewer than the red-to-yellow leg.
            m_LUT[84].Red = 7; m_LUT[84].Green = 255; m_LUT[84].Blue = 0;
            m_LUT[85].Red = 7; m_LUT[85].Green = 255; m_LUT[85].Blue = 0;

            // Green is passed the same way: red drops from 7 to 0 as blue jumps to 1, so 84 to 87
            // straddle pure green without hitting it. From here blue rises with green at 255,
            // going from green to cyan.
            m_LUT[86].Red = 0; m_LUT[86].Green = 255; m_LUT[86].Blue = 1;
            m_LUT[87].Red = 0; m_LUT[87].Green = 255; m_LUT[87].Blue = 1;
            
            // Blue steps in this leg are 12 or 13, except 65 to 73, 125 to 133 and 184 to 193,
            // which are 8 or 9.
            m_LUT[88].Red = 0; m_LUT[88].Green = 255; m_LUT[88].Blue = 14;
            m_LUT[89].Red = 0; m_LUT[89].Green = 255; m_LUT[89].Blue = 14;

            m_LUT[90].Red = 0; m_LUT[90].Green = 255; m_LUT[90].Blue = 26;
            m_LUT[91].Red = 0; m_LUT[91].Green = 255; m_LUT[91].Blue = 26;
            
            m_LUT[92].Red = 0; m_LUT[92].Green = 255; m_LUT[92].Blue = 39;
            m_LUT[93].Red = 0; m_LUT[93].Green = 255; m_LUT[93].Blue = 39;

            m_LUT[94].Red = 0; m_LUT[94].Green = 255; m_LUT[94].Blue = 52;
            m_LUT[95].Red = 0; m_LUT[95].Green = 255; m_LUT[95].Blue = 52;
            
            m_LUT[96].Red = 0; m_LUT[96].Green = 255; m_LUT[96].Blue = 65;
            m_LUT[97].Red = 0; m_LUT[97].Green = 255; m_LUT[97].Blue = 65;

            m_LUT[98].Red = 0; m_LUT[98].Green = 255; m_LUT[98].Blue = 73;
            m_LUT[99].Red = 0; m_LUT[99].Green = 255; m_LUT[99].Blue = 73;

            m_LUT[100].Red = 0; m_LUT[100].Green = 255; m_LUT[100].Blue = 86;
            m_LUT[101].Red = 0; m_LUT[101].Green = 255; m_LUT[101].Blue = 86;

            m_LUT[102].Red = 0; m_LUT[102].Green = 255; m_LUT[102].Blue = 99;
            m_LUT[103].Red = 0; m_LUT[103].Green = 255; m_LUT[103].Blue = 99;

            m_LUT[104].Red = 0; m_LUT[104].Green = 255; m_LUT[104].Blue = 112;
            m_LUT[105].Red = 0; m_LUT[105].Green = 255; m_LUT[105].Blue = 112;

            // Index 106, the middle of this leg's 21 colours, has blue 125, just under half of
            // 255.
            m_LUT[106].Red = 0; m_LUT[106].Green = 255; m_LUT[106].Blue = 125;
            m_LUT[107].Red = 0; m_LUT[107].Green = 255; m_LUT[107].Blue = 125;

            m_LUT[108].Red = 0; m_LUT[108].Green = 255; m_LUT[108].Blue = 133;
            m_LUT[109].Red = 0; m_LUT[109].Green = 255; m_LUT[109].Blue = 133;

            m_LUT[110].Red = 0; m_LUT[110].Green = 255; m_LUT[110].Blue = 146;
            m_LUT[111].Red = 0; m_LUT[111].Green = 255; m_LUT[111].Blue = 146;

            m_LUT[112].Red = 0; m_LUT[112].Green = 255; m_LUT[112].Blue = 159;
            m_LUT[113].Red = 0; m_LUT[113].Green = 255; m_LUT[113].Blue = 159;

            m_LUT[114].Red = 0; m_LUT[114].Green = 255; m_LUT[114].Blue = 171;
            m_LUT[115].Red = 0; m_LUT[115].Green = 255; m_LUT[115].Blue = 171;

            m_LUT[116].Red = 0; m_LUT[116].Green = 255; m_LUT[116].Blue = 184;
            m_LUT[117].Red = 0; m_LUT[117].Green = 255; m_LUT[117].Blue = 184;

            m_LUT[118].Red = 0; m_LUT[118].Green = 255; m_LUT[118].Blue = 193;
            m_LUT[119].Red = 0; m_LUT[119].Green = 255; m_LUT[119].Blue = 193;

            m_LUT[120].Red = 0; m_LUT[120].Green = 255; m_LUT[120].Blue = 205;
            m_LUT[121].Red = 0; m_LUT[121].Green = 255; m_LUT[121].Blue = 205;

            m_LUT[122].Red = 0; m_LUT[122].Green = 255; m_LUT[122].Blue = 218;
            m_LUT[123].Red = 0; m_LUT[123].Green = 255; m_LUT[123].Blue = 218;

            m_LUT[124].Red = 0; m_LUT[124].Green = 255; m_LUT[124].Blue = 231;
            m_LUT[125].Red = 0; m_LUT[125].Green = 255; m_LUT[125].Blue = 231;

            // Blue stops at 244, eleven short of full, which is a wider gap than any other leg
            // leaves before its end hue. The next entry changes blue by 11 and green by 3 at once.
            m_LUT[126].Red = 0; m_LUT[126].Green = 255; m_LUT[126].Blue = 244;
            m_LUT[127].Red = 0; m_LUT[127].Green = 255; m_LUT[127].Blue = 244;

            // Cyan is skipped too, since blue reaches 255 as green drops from 255 to 252. Green
            // then falls to 1 at 171, going from cyan to blue. This leg has 22 colours, like the
            // first.
            m_LUT[128].Red = 0; m_LUT[128].Green = 252; m_LUT[128].Blue = 255;
            m_LUT[129].Red = 0; m_LUT[129].Green = 252; m_LUT[129].Blue = 255;

            // 252 to 244 is a step of 8. With 193 to 184, 133 to 125 and 61 to 52, these are the
            // short steps of this leg; the others are 12 or 13.
            m_LUT[130].Red = 0; m_LUT[130].Green = 244; m_LUT[130].Blue = 255;
            m_LUT[131].Red = 0; m_LUT[131].Green = 244; m_LUT[131].Blue = 255;

            m_LUT[132].Red = 0; m_LUT[132].Green = 231; m_LUT[132].Blue = 255;
            m_LUT[133].Red = 0; m_LUT[133].Green = 231; m_LUT[133].Blue = 255;

            m_LUT[134].Red = 0; m_LUT[134].Green = 218; m_LUT[134].Blue = 255;
            m_LUT[135].Red = 0; m_LUT[135].Green = 218; m_LUT[135].Blue = 255;

            m_LUT[136].Red = 0; m_LUT[136].Green = 205; m_LUT[136].Blue = 255;
            m_LUT[137].Red = 0; m_LUT[137].Green = 205; m_LUT[137].Blue = 255;

            // Apart from the extra 252 at the start and 61 in place of 65, this leg uses the
            // rising blue leg's values in reverse order. For example, 193 and 184 here stand
            // against 184 and 193 at indices 116 and 118.
            m_LUT[138].Red = 0; m_LUT[138].Green = 193; m_LUT[138].Blue = 255;
            m_LUT[139].Red = 0; m_LUT[139].Green = 193; m_LUT[139].Blue = 255;

            m_LUT[140].Red = 0; m_LUT[140].Green = 184; m_LUT[140].Blue = 255;
            m_LUT[141].Red = 0; m_LUT[141].Green = 184; m_LUT[141].Blue = 255;

            m_LUT[142].Red = 0; m_LUT[142].Green = 171; m_LUT[142].Blue = 255;
            m_LUT[143].Red = 0; m_LUT[143].Green = 171; m_LUT[143].Blue = 255;

            m_LUT[144].Red = 0; m_LUT[144].Green = 159; m_LUT[144].Blue = 255;
            m_LUT[145].Red = 0; m_LUT[145].Green = 159; m_LUT[145].Blue = 255;

            m_LUT[146].Red = 0; m_LUT[146].Green = 146; m_LUT[146].Blue = 255;
            m_LUT[147].Red = 0; m_LUT[147].Green = 146; m_LUT[147].Blue = 255;
            
            m_LUT[148].Red = 0; m_LUT[148].Green = 133; m_LUT[148].Blue = 255;
            m_LUT[149].Red = 0; m_LUT[149].Green = 133; m_LUT[149].Blue = 255;

            m_LUT[150].Red = 0; m_LUT[150].Green = 125; m_LUT[150].Blue = 255;
            m_LUT[151].Red = 0; m_LUT[151].Green = 125; m_LUT[151].Blue = 255;

            m_LUT[152].Red = 0; m_LUT[152].Green = 112; m_LUT[152].Blue = 255;
            m_LUT[153].Red = 0; m_LUT[153].Green = 112; m_LUT[153].Blue = 255;

            m_LUT[154].Red = 0; m_LUT[154].Green = 99; m_LUT[154].Blue = 255;
            m_LUT[155].Red = 0; m_LUT[155].Green = 99; m_LUT[155].Blue = 255;

            m_LUT[156].Red = 0; m_LUT[156].Green = 86; m_LUT[156].Blue = 255;
            m_LUT[157].Red = 0; m_LUT[157].Green = 86; m_LUT[157].Blue = 255;

            m_LUT[158].Red = 0; m_LUT[158].Green = 73; m_LUT[158].Blue = 255;
            m_LUT[159].Red = 0; m_LUT[159].Green = 73; m_LUT[159].Blue = 255;

            // Green 61 here sits against 65 at 96 in the rising blue leg, so this leg is not an
            // exact mirror of that one.
            m_LUT[160].Red = 0; m_LUT[160].Green = 61; m_LUT[160].Blue = 255;
            m_LUT[161].Red = 0; m_LUT[161].Green = 61; m_LUT[161].Blue = 255;

            m_LUT[162].Red = 0; m_LUT[162].Green = 52; m_LUT[162].Blue = 255;
            m_LUT[163].Red = 0; m_LUT[163].Green = 52; m_LUT[163].Blue = 255;

            m_LUT[164].Red = 0; m_LUT[164].Green = 39; m_LUT[164].Blue = 255;
            m_LUT[165].Red = 0; m_LUT[165].Green = 39; m_LUT[165].Blue = 255;

            m_LUT[166].Red = 0; m_LUT[166].Green = 26; m_LUT[166].Blue = 255;
            m_LUT[167].Red = 0; m_LUT[167].Green = 26; m_LUT[167].Blue = 255;

            m_LUT[168].Red = 0; m_LUT[168].Green = 14; m_LUT[168].Blue = 255;
            m_LUT[169].Red = 0; m_LUT[169].Green = 14; m_LUT[169].Blue = 255;

            m_LUT[170].Red = 0; m_LUT[170].Green = 1; m_LUT[170].Blue = 255;
            m_LUT[171].Red = 0; m_LUT[171].Green = 1; m_LUT[171].Blue = 255;

            // Blue (0, 0, 255) is skipped between 171 and 172. Red now rises with blue at 255,
            // going from blue to magenta, in roughly the reverse steps of the falling red leg at
            // 80 to 141.
            m_LUT[172].Red = 7; m_LUT[172].Green = 0; m_LUT[172].Blue = 255;
            m_LUT[173].Red = 7; m_LUT[173].Green = 0; m_LUT[173].Blue = 255;

            m_LUT[174].Red = 19; m_LUT[174].Green = 0; m_LUT[174].Blue = 255;
            m_LUT[175].Red = 19; m_LUT[175].Green = 0; m_LUT[175].Blue = 255;

            m_LUT[176].Red = 32; m_LUT[176].Green = 0; m_LUT[176].Blue = 255;
            m_LUT[177].Red = 32; m_LUT[177].Green = 0; m_LUT[177].Blue = 255;

            m_LUT[178].Red = 45; m_LUT[178].Green = 0; m_LUT[178].Blue = 255;
            m_LUT[179].Red = 45; m_LUT[179].Green = 0; m_LUT[179].Blue = 255;

            m_LUT[180].Red = 58; m_LUT[180].Green = 0; m_LUT[180].Blue = 255;
            m_LUT[181].Red = 58; m_LUT[181].Green = 0; m_LUT[181].Blue = 255;

            // 58 to 66 is a step of 8. With 130 to 139 and 190 to 198, these are the short steps
            // of this leg; the others are 12 or 13.
            m_LUT[182].Red = 66; m_LUT[182].Green = 0; m_LUT[182].Blue = 255;
            m_LUT[183].Red = 66; m_LUT[183].Green = 0; m_LUT[183].Blue = 255;

            m_LUT[184].Red = 79; m_LUT[184].Green = 0; m_LUT[184].Blue = 255;
            m_LUT[185].Red = 79; m_LUT[185].Green = 0; m_LUT[185].Blue = 255;

            m_LUT[186].Red = 92; m_LUT[186].Green = 0; m_LUT[186].Blue = 255;
            m_LUT[187].Red = 92; m_LUT[187].Green = 0; m_LUT[187].Blue = 255;

            m_LUT[188].Red = 105; m_LUT[188].Green = 0; m_LUT[188].Blue = 255;
            m_LUT[189].Red = 105; m_LUT[189].Green = 0; m_LUT[189].Blue = 255;

            m_LUT[190].Red = 117; m_LUT[190].Green = 0; m_LUT[190].Blue = 255;
            m_LUT[191].Red = 117; m_LUT[191].Green = 0; m_LUT[191].Blue = 255;

            // Red 130 here sits where the falling red leg has 126, so these two legs are not exact
            // mirrors either. Edit each leg by its own values rather than copying one from the
            // other.
            m_LUT[192].Red = 130; m_LUT[192].Green = 0; m_LUT[192].Blue = 255;
            m_LUT[193].Red = 130; m_LUT[193].Green = 0; m_LUT[193].Blue = 255;

            m_LUT[194].Red = 139; m_LUT[194].Green = 0; m_LUT[194].Blue = 255;
            m_LUT[195].Red = 139; m_LUT[195].Green = 0; m_LUT[195].Blue = 255;

            m_LUT[196].Red = 152; m_LUT[196].Green = 0; m_LUT[196].Blue = 255;
            m_LUT[197].Red = 152; m_LUT[197].Green = 0; m_LUT[197].Blue = 255;

            m_LUT[198].Red = 164; m_LUT[198].Green = 0; m_LUT[198].Blue = 255;
            m_LUT[199].Red = 164; m_LUT[199].Green = 0; m_LUT[199].Blue = 255;

            m_LUT[200].Red = 177; m_LUT[200].Green = 0; m_LUT[200].Blue = 255;
            m_LUT[201].Red = 177; m_LUT[201].Green = 0; m_LUT[201].Blue = 255;

            m_LUT[202].Red = 190; m_LUT[202].Green = 0; m_LUT[202].Blue = 255;
            m_LUT[203].Red = 190; m_LUT[203].Green = 0; m_LUT[203].Blue = 255;

            // 190 to 198 is a step of 8, matching the 198 to 190 step at indices 52 to 55 in the
            // falling red leg.
            m_LUT[204].Red = 198; m_LUT[204].Green = 0; m_LUT[204].Blue = 255;
            m_LUT[205].Red = 198; m_LUT[205].Green = 0; m_LUT[205].Blue = 255;

            m_LUT[206].Red = 211; m_LUT[206].Green = 0; m_LUT[206].Blue = 255;
            m_LUT[207].Red = 211; m_LUT[207].Green = 0; m_LUT[207].Blue = 255;

            m_LUT[208].Red = 224; m_LUT[208].Green = 0; m_LUT[208].Blue = 255;
            m_LUT[209].Red = 224; m_LUT[209].Green = 0; m_LUT[209].Blue = 255;

            m_LUT[210].Red = 237; m_LUT[210].Green = 0; m_LUT[210].Blue = 255;
            m_LUT[211].Red = 237; m_LUT[211].Green = 0; m_LUT[211].Blue = 255;

            // Red ends at 250, the value the falling red leg starts with, so entries 212 and 213
            // equal entries 44 and 45 with green and blue swapped.
            m_LUT[212].Red = 250; m_LUT[212].Green = 0; m_LUT[212].Blue = 255;
            m_LUT[213].Red = 250; m_LUT[213].Green = 0; m_LUT[213].Blue = 255;

            // Magenta (255, 0, 255) is skipped between 213 and 214. Blue now falls with red at
            // 255, going from magenta back toward red.
            m_LUT[214].Red = 255; m_LUT[214].Green = 0; m_LUT[214].Blue = 251;
            m_LUT[215].Red = 255; m_LUT[215].Green = 0; m_LUT[215].Blue = 251;
            
            // Steps here are 12 or 13, except 187 to 178 and 68 to 59 (9) and 127 to 119 (8).
            m_LUT[216].Red = 255; m_LUT[216].Green = 0; m_LUT[216].Blue = 238;
            m_LUT[217].Red = 255; m_LUT[217].Green = 0; m_LUT[217].Blue = 238;

            m_LUT[218].Red = 255; m_LUT[218].Green = 0; m_LUT[218].Blue = 225;
            m_LUT[219].Red = 255; m_LUT[219].Green = 0; m_LUT[219].Blue = 225;

            m_LUT[220].Red = 255; m_LUT[220].Green = 0; m_LUT[220].Blue = 213;
            m_LUT[221].Red = 255; m_LUT[221].Green = 0; m_LUT[221].Blue = 213;

            m_LUT[222].Red = 255; m_LUT[222].Green = 0; m_LUT[222].Blue = 200;
            m_LUT[223].Red = 255; m_LUT[223].Green = 0; m_LUT[223].Blue = 200;

            // Blue 187 has no counterpart in the red-to-yellow leg, which has 191 at index 32.
            // Otherwise this leg reads that leg's green values backward from 251 down to 8,
            // leaving out 0 because index 0 supplies it.
            m_LUT[224].Red = 255; m_LUT[224].Green = 0; m_LUT[224].Blue = 187;
            m_LUT[225].Red = 255; m_LUT[225].Green = 0; m_LUT[225].Blue = 187;

            m_LUT[226].Red = 255; m_LUT[226].Green = 0; m_LUT[226].Blue = 178;
            m_LUT[227].Red = 255; m_LUT[227].Green = 0; m_LUT[227].Blue = 178;

            m_LUT[228].Red = 255; m_LUT[228].Green = 0; m_LUT[228].Blue = 166;
            m_LUT[229].Red = 255; m_LUT[229].Green = 0; m_LUT[229].Blue = 166;

            m_LUT[230].Red = 255; m_LUT[230].Green = 0; m_LUT[230].Blue = 153;
            m_LUT[231].Red = 255; m_LUT[231].Green = 0; m_LUT[231].Blue = 153;

            m_LUT[232].Red = 255; m_LUT[232].Green = 0; m_LUT[232].Blue = 140;
            m_LUT[233].Red = 255; m_LUT[233].Green = 0; m_LUT[233].Blue = 140;

            // Blue 127 at indices 234 and 235 matches green 127 at indices 22 and 23, the middle
            // of the first leg.
            m_LUT[234].Red = 255; m_LUT[234].Green = 0; m_LUT[234].Blue = 127;
            m_LUT[235].Red = 255; m_LUT[235].Green = 0; m_LUT[235].Blue = 127;

            m_LUT[236].Red = 255; m_LUT[236].Green = 0; m_LUT[236].Blue = 119;
            m_LUT[237].Red = 255; m_LUT[237].Green = 0; m_LUT[237].Blue = 119;

            m_LUT[238].Red = 255; m_LUT[238].Green = 0; m_LUT[238].Blue = 106;
            m_LUT[239].Red = 255; m_LUT[239].Green = 0; m_LUT[239].Blue = 106;

            m_LUT[240].Red = 255; m_LUT[240].Green = 0; m_LUT[240].Blue = 93;
            m_LUT[241].Red = 255; m_LUT[241].Green = 0; m_LUT[241].Blue = 93;

            m_LUT[242].Red = 255; m_LUT[242].Green = 0; m_LUT[242].Blue = 80;
            m_LUT[243].Red = 255; m_LUT[243].Green = 0; m_LUT[243].Blue = 80;

            m_LUT[244].Red = 255; m_LUT[244].Green = 0; m_LUT[244].Blue = 68;
            m_LUT[245].Red = 255; m_LUT[245].Green = 0; m_LUT[245].Blue = 68;

            m_LUT[246].Red = 255; m_LUT[246].Green = 0; m_LUT[246].Blue = 59;
            m_LUT[247].Red = 255; m_LUT[247].Green = 0; m_LUT[247].Blue = 59;

            m_LUT[248].Red = 255; m_LUT[248].Green = 0; m_LUT[248].Blue = 46;
            m_LUT[249].Red = 255; m_LUT[249].Green = 0; m_LUT[249].Blue = 46;

            m_LUT[250].Red = 255; m_LUT[250].Green = 0; m_LUT[250].Blue = 34;
            m_LUT[251].Red = 255; m_LUT[251].Green = 0; m_LUT[251].Blue = 34;

            // Entries 252 and 253 mirror entries 4 and 5, (255, 21, 0), with the 21 moved from
            // green to blue. Entries 254 and 255 do the same with 8 against entries 2 and 3.
            m_LUT[252].Red = 255; m_LUT[252].Green = 0; m_LUT[252].Blue = 21;
            m_LUT[253].Red = 255; m_LUT[253].Green = 0; m_LUT[253].Blue = 21;

            // The last pair is (255, 0, 8), one step from (255, 0, 0) at index 0, so the palette
            // loops. The highest and lowest intensities both show as nearly the same red and can't
            // be told apart by colour alone.
            m_LUT[254].Red = 255; m_LUT[254].Green = 0; m_LUT[254].Blue = 8;
            m_LUT[255].Red = 255; m_LUT[255].Green = 0; m_LUT[255].Blue = 8;

        }
    }
}
