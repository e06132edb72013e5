/*
 * Fills a 256-entry colour lookup table with three single-channel ramps laid end to end: indices
 * 0–83 run from black to red, 84–167 from black to green, and 168–255 from black to blue.
 * SetColor5LUT sets every channel of every entry from 0 to 255, so one call replaces the whole
 * palette held in the shared m_LUT field of the partial LookUpTable class. Within each band,
 * neighbouring indices are paired and share one colour. The level rises by 6 per pair, except for
 * a single step of 5 in the middle of each band.
 */
using System.Windows.Forms;

namespace ALRATO.IA
{
    namespace LUT
    {
        public partial class LookUpTable
        {
            /// <summary>
            /// Needs m_LUT to already hold entries at indices 0 through 255, because the method
            /// only assigns to existing elements and never creates the table. Each of those 256
            /// indices is written exactly once, and the order of the assignments does not matter.
            /// Zero channels are written out explicitly rather than skipped. This makes the method
            /// a full overwrite: without those writes, green or blue left over from an earlier
            /// palette would remain mixed into the red band, and likewise for the other bands.
            /// </summary>
            private void SetColor5LUT()
            {
                // Red band, indices 0–83. For pair k = index / 2, red is 6k while k is 21 or less
                // and 6k − 1 from k = 22 on. For example, index 40 gives k = 20, so red is 120,
                // and index 60 gives k = 30, so red is 180 − 1 = 179. Green and blue stay 0 for
                // the whole band, so these entries differ only in red intensity.
                m_LUT[0].Red = 0; m_LUT[0].Green = 0; m_LUT[0].Blue = 0;
                m_LUT[1].Red = 0; m_LUT[1].Green = 0; m_LUT[1].Blue = 0;

                // Pairing means two adjacent table indices always map to the same colour. Here
                // index 2 and index 3 both give red 6. The effective resolution of each band is
                // therefore 42 distinct levels, not 84.
                m_LUT[2].Red = 6; m_LUT[2].Green = 0; m_LUT[2].Blue = 0;
                m_LUT[3].Red = 6; m_LUT[3].Green = 0; m_LUT[3].Blue = 0;

                m_LUT[4].Red = 12; m_LUT[4].Green = 0; m_LUT[4].Blue = 0;
                m_LUT[5].Red = 12; m_LUT[5].Green = 0; m_LUT[5].Blue = 0;

                m_LUT[6].Red = 18; m_LUT[6].Green = 0; m_LUT[6].Blue = 0;
                m_LUT[7].Red = 18; m_LUT[7].Green = 0; m_LUT[7].Blue = 0;

                m_LUT[8].Red = 24; m_LUT[8].Green = 0; m_LUT[8].Blue = 0;
                m_LUT[9].Red = 24; m_LUT[9].Green = 0; m_LUT[9].Blue = 0;

                m_LUT[10].Red = 30; m_LUT[10].Green = 0; m_LUT[10].Blue = 0;
                m_LUT[11].Red = 30; m_LUT[11].Green = 0; m_LUT[11].Blue = 0;

                m_LUT[12].Red = 36; m_LUT[12].Green = 0; m_LUT[12].Blue = 0;
                m_LUT[13].Red = 36; m_LUT[13].Green = 0; m_LUT[13].Blue = 0;

                m_LUT[14].Red = 42; m_LUT[14].Green = 0; m_LUT[14].Blue = 0;
                m_LUT[15].Red = 42; m_LUT[15].Green = 0; m_LUT[15].Blue = 0;

                m_LUT[16].Red = 48; m_LUT[16].Green = 0; m_LUT[16].Blue = 0;
                m_LUT[17].Red = 48; m_LUT[17].Green = 0; m_LUT[17].Blue = 0;

                m_LUT[18].Red = 54; m_LUT[18].Green = 0; m_LUT[18].Blue = 0;
                m_LUT[19].Red = 54; m_LUT[19].Green = 0; m_LUT[19].Blue = 0;

                m_LUT[20].Red = 60; m_LUT[20].Green = 0; m_LUT[20].Blue = 0;
                m_LUT[21].Red = 60; m_LUT[21].Green = 0; m_LUT[21].Blue = 0;

                m_LUT[22].Red = 66; m_LUT[22].Green = 0; m_LUT[22].Blue = 0;
                m_LUT[23].Red = 66; m_LUT[23].Green = 0; m_LUT[23].Blue = 0;

                m_LUT[24].Red = 72; m_LUT[24].Green = 0; m_LUT[24].Blue = 0;
                m_LUT[25].Red = 72; m_LUT[25].Green = 0; m_LUT[25].Blue = 0;

                m_LUT[26].Red = 78; m_LUT[26].Green = 0; m_LUT[26].Blue = 0;
                m_LUT[27].Red = 78; m_LUT[27].Green = 0; m_LUT[27].Blue = 0;

                m_LUT[28].Red = 84; m_LUT[28].Green = 0; m_LUT[28].Blue = 0;
                m_LUT[29].Red = 84; m_LUT[29].Green = 0; m_LUT[29].Blue = 0;

                m_LUT[30].Red = 90; m_LUT[30].Green = 0; m_LUT[30].Blue = 0;
                m_LUT[31].Red = 90; m_LUT[31].Green = 0; m_LUT[31].Blue = 0;

                m_LUT[32].Red = 96; m_LUT[32].Green = 0; m_LUT[32].Blue = 0;
                m_LUT[33].Red = 96; m_LUT[33].Green = 0; m_LUT[33].Blue = 0;

                m_LUT[34].Red = 102; m_LUT[34].Green = 0; m_LUT[34].Blue = 0;
                m_LUT[35].Red = 102; m_LUT[35].Green = 0; m_LUT[35].Blue = 0;

                m_LUT[36].Red = 108; m_LUT[36].Green = 0; m_LUT[36].Blue = 0;
                m_LUT[37].Red = 108; m_LUT[37].Green = 0; m_LUT[37].Blue = 0;

                m_LUT[38].Red = 114; m_LUT[38].Green = 0; m_LUT[38].Blue = 0;
                m_LUT[39].Red = 114; m_LUT[39].Green = 0; m_LUT[39].Blue = 0;

                m_LUT[40].Red = 120; m_LUT[40].Green = 0; m_LUT[40].Blue = 0;
                m_LUT[41].Red = 120; m_LUT[41].Green = 0; m_LUT[41].Blue = 0;

                m_LUT[42].Red = 126; m_LUT[42].Green = 0; m_LUT[42].Blue = 0;
                m_LUT[43].Red = 126; m_LUT[43].Green = 0; m_LUT[43].Blue = 0;

                // The increment changes here. Pair k = 21 ends at 126, while pair k = 22 starts at
                // 131, a step of 5 instead of 6. From this point each value is 6k − 1, which keeps
                // the band's top pair at 245 rather than 246.
                m_LUT[44].Red = 131; m_LUT[44].Green = 0; m_LUT[44].Blue = 0;
                m_LUT[45].Red = 131; m_LUT[45].Green = 0; m_LUT[45].Blue = 0;

                m_LUT[46].Red = 137; m_LUT[46].Green = 0; m_LUT[46].Blue = 0;
                m_LUT[47].Red = 137; m_LUT[47].Green = 0; m_LUT[47].Blue = 0;

                m_LUT[48].Red = 143; m_LUT[48].Green = 0; m_LUT[48].Blue = 0;
                m_LUT[49].Red = 143; m_LUT[49].Green = 0; m_LUT[49].Blue = 0;

                m_LUT[50].Red = 149; m_LUT[50].Green = 0; m_LUT[50].Blue = 0;
                m_LUT[51].Red = 149; m_LUT[51].Green = 0; m_LUT[51].Blue = 0;

                m_LUT[52].Red = 155; m_LUT[52].Green = 0; m_LUT[52].Blue = 0;
                m_LUT[53].Red = 155; m_LUT[53].Green = 0; m_LUT[53].Blue = 0;

                m_LUT[54].Red = 161; m_LUT[54].Green = 0; m_LUT[54].Blue = 0;
                m_LUT[55].Red = 161; m_LUT[55].Green = 0; m_LUT[55].Blue = 0;

                m_LUT[56].Red = 167; m_LUT[56].Green = 0; m_LUT[56].Blue = 0;
                m_LUT[57].Red = 167; m_LUT[57].Green = 0; m_LUT[57].Blue = 0;

                m_LUT[58].Red = 173; m_LUT[58].Green = 0; m_LUT[58].Blue = 0;
                m_LUT[59].Red = 173; m_LUT[59].Green = 0; m_LUT[59].Blue = 0;

                m_LUT[60].Red = 179; m_LUT[60].Green = 0; m_LUT[60].Blue = 0;
                m_LUT[61].Red = 179; m_LUT[61].Green = 0; m_LUT[61].Blue = 0;

                m_LUT[62].Red = 185; m_LUT[62].Green = 0; m_LUT[62].Blue = 0;
                m_LUT[63].Red = 185; m_LUT[63].Green = 0; m_LUT[63].Blue = 0;

                m_LUT[64].Red = 191; m_LUT[64].Green = 0; m_LUT[64].Blue = 0;
                m_LUT[65].Red = 191; m_LUT[65].Green = 0; m_LUT[65].Blue = 0;

                m_LUT[66].Red = 197; m_LUT[66].Green = 0; m_LUT[66].Blue = 0;
                m_LUT[67].Red = 197; m_LUT[67].Green = 0; m_LUT[67].Blue = 0;

                m_LUT[68].Red = 203; m_LUT[68].Green = 0; m_LUT[68].Blue = 0;
                m_LUT[69].Red = 203; m_LUT[69].Green = 0; m_LUT[69].Blue = 0;

                m_LUT[70].Red = 209; m_LUT[70].Green = 0; m_LUT[70].Blue = 0;
                m_LUT[71].Red = 209; m_LUT[71].Green = 0; m_LUT[71].Blue = 0;

                m_LUT[72].Red = 215; m_LUT[72].Green = 0; m_LUT[72].Blue = 0;
                m_LUT[73].Red = 215; m_LUT[73].Green = 0; m_LUT[73].Blue = 0;

                m_LUT[74].Red = 221; m_LUT[74].Green = 0; m_LUT[74].Blue = 0;
                m_LUT[75].Red = 221; m_LUT[75].Green = 0; m_LUT[75].Blue = 0;

                m_LUT[76].Red = 227; m_LUT[76].Green = 0; m_LUT[76].Blue = 0;
                m_LUT[77].Red = 227; m_LUT[77].Green = 0; m_LUT[77].Blue = 0;

                m_LUT[78].Red = 233; m_LUT[78].Green = 0; m_LUT[78].Blue = 0;
                m_LUT[79].Red = 233; m_LUT[79].Green = 0; m_LUT[79].Blue = 0;

                // The red band peaks at 245 on indices 82 and 83. Red never reaches 255 anywhere
                // in this table.
                m_LUT[80].Red = 239; m_LUT[80].Green = 0; m_LUT[80].Blue = 0;
                m_LUT[81].Red = 239; m_LUT[81].Green = 0; m_LUT[81].Blue = 0;

                m_LUT[82].Red = 245; m_LUT[82].Green = 0; m_LUT[82].Blue = 0;
                m_LUT[83].Red = 245; m_LUT[83].Green = 0; m_LUT[83].Blue = 0;

                // Green band, indices 84–167, laid out exactly like the red band but shifted by
                // 84. Green at index i equals red at index i − 84. Index 84 drops back to pure
                // black, so the colour jumps from (245, 0, 0) at index 83 straight to (0, 0, 0).
                // The boundary between bands is a hard break, not a blend.
                m_LUT[84].Red = 0; m_LUT[84].Green = 0; m_LUT[84].Blue = 0;
                m_LUT[85].Red = 0; m_LUT[85].Green = 0; m_LUT[85].Blue = 0;

                // Worked example: index 86 is offset 2 into the band, so k = 1 and green = 6. Red
                // and blue are written as 0 on every green entry, so nothing from the red band
                // carries over.
                m_LUT[86].Red = 0; m_LUT[86].Green = 6; m_LUT[86].Blue = 0;
                m_LUT[87].Red = 0; m_LUT[87].Green = 6; m_LUT[87].Blue = 0;

                m_LUT[88].Red = 0; m_LUT[88].Green = 12; m_LUT[88].Blue = 0;
                m_LUT[89].Red = 0; m_LUT[89].Green = 12; m_LUT[89].Blue = 0;

                m_LUT[90].Red = 0; m_LUT[90].Green = 18; m_LUT[90].Blue = 0;
                m_LUT[91].Red = 0; m_LUT[91].Green = 18; m_LUT[91].Blue = 0;

                m_LUT[92].Red = 0; m_LUT[92].Green = 24; m_LUT[92].Blue = 0;
                m_LUT[93].Red = 0; m_LUT[93].Green = 24; m_LUT[93].Blue = 0;

                m_LUT[94].Red = 0; m_LUT[94].Green = 30; m_LUT[94].Blue = 0;
                m_LUT[95].Red = 0; m_LUT[95].Green = 30; m_LUT[95].Blue = 0;

                m_LUT[96].Red = 0; m_LUT[96].Green = 36; m_LUT[96].Blue = 0;
                m_LUT[97].Red = 0; m_LUT[97].Green = 36; m_LUT[97].Blue = 0;

                m_LUT[98].Red = 0; m_LUT[98].Green = 42; m_LUT[98].Blue = 0;
                m_LUT[99].Red = 0; m_LUT[99].Green = 42; m_LUT[99].Blue = 0;

                m_LUT[100].Red = 0; m_LUT[100].Green = 48; m_LUT[100].Blue = 0;
                m_LUT[101].Red = 0; m_LUT[101].Green = 48; m_LUT[101].Blue = 0;

                m_LUT[102].Red = 0; m_LUT[102].Green = 54; m_LUT[102].Blue = 0;
                m_LUT[103].Red = 0; m_LUT[103].Green = 54; m_LUT[103].Blue = 0;

                m_LUT[104].Red = 0; m_LUT[104].Green = 60; m_LUT[104].Blue = 0;
                m_LUT[105].Red = 0; m_LUT[105].Green = 60; m_LUT[105].Blue = 0;

                m_LUT[106].Red = 0; m_LUT[106].Green = 66; m_LUT[106].Blue = 0;
                m_LUT[107].Red = 0; m_LUT[107].Green = 66; m_LUT[107].Blue = 0;

                m_LUT[108].Red = 0; m_LUT[108].Green = 72; m_LUT[108].Blue = 0;
                m_LUT[109].Red = 0; m_LUT[109].Green = 72; m_LUT[109].Blue = 0;

                m_LUT[110].Red = 0; m_LUT[110].Green = 78; m_LUT[110].Blue = 0;
                m_LUT[111].Red = 0; m_LUT[111].Green = 78; m_LUT[111].Blue = 0;

                m_LUT[112].Red = 0; m_LUT[112].Green = 84; m_LUT[112].Blue = 0;
                m_LUT[113].Red = 0; m_LUT[113].Green = 84; m_LUT[113].Blue = 0;

                m_LUT[114].Red = 0; m_LUT[114].Green = 90; m_LUT[114].Blue = 0;
                m_LUT[115].Red = 0; m_LUT[115].Green = 90; m_LUT[115].Blue = 0;

                m_LUT[116].Red = 0; m_LUT[116].Green = 96; m_LUT[116].Blue = 0;
                m_LUT[117].Red = 0; m_LUT[117].Green = 96; m_LUT[117].Blue = 0;

                m_LUT[118].Red = 0; m_LUT[118].Green = 102; m_LUT[118].Blue = 0;
                m_LUT[119].Red = 0; m_LUT[119].Green = 102; m_LUT[119].Blue = 0;

                m_LUT[120].Red = 0; m_LUT[120].Green = 108; m_LUT[120].Blue = 0;
                m_LUT[121].Red = 0; m_LUT[121].Green = 108; m_LUT[121].Blue = 0;

                m_LUT[122].Red = 0; m_LUT[122].Green = 114; m_LUT[122].Blue = 0;
                m_LUT[123].Red = 0; m_LUT[123].Green = 114; m_LUT[123].Blue = 0;

                m_LUT[124].Red = 0; m_LUT[124].Green = 120; m_LUT[124].Blue = 0;
                m_LUT[125].Red = 0; m_LUT[125].Green = 120; m_LUT[125].Blue = 0;

                m_LUT[126].Red = 0; m_LUT[126].Green = 126; m_LUT[126].Blue = 0;
                m_LUT[127].Red = 0; m_LUT[127].Green = 126; m_LUT[127].Blue = 0;

                // The same step of 5 appears in the green band. Offset 44 from the band start
                // gives k = 22, so green becomes 131 after the previous pair's 126, matching red
                // at indices 44 and 45.
                m_LUT[128].Red = 0; m_LUT[128].Green = 131; m_LUT[128].Blue = 0;
                m_LUT[129].Red = 0; m_LUT[129].Green = 131; m_LUT[129].Blue = 0;

                m_LUT[130].Red = 0; m_LUT[130].Green = 137; m_LUT[130].Blue = 0;
                m_LUT[131].Red = 0; m_LUT[131].Green = 137; m_LUT[131].Blue = 0;

                m_LUT[132].Red = 0; m_LUT[132].Green = 143; m_LUT[132].Blue = 0;
                m_LUT[133].Red = 0; m_LUT[133].Green = 143; m_LUT[133].Blue = 0;

                m_LUT[134].Red = 0; m_LUT[134].Green = 149; m_LUT[134].Blue = 0;
                m_LUT[135].Red = 0; m_LUT[135].Green = 149; m_LUT[135].Blue = 0;

                m_LUT[136].Red = 0; m_LUT[136].Green = 155; m_LUT[136].Blue = 0;
                m_LUT[137].Red = 0; m_LUT[137].Green = 155; m_LUT[137].Blue = 0;

                m_LUT[138].Red = 0; m_LUT[138].Green = 161; m_LUT[138].Blue = 0;
                m_LUT[139].Red = 0; m_LUT[139].Green = 161; m_LUT[139].Blue = 0;

                m_LUT[140].Red = 0; m_LUT[140].Green = 167; m_LUT[140].Blue = 0;
                m_LUT[141].Red = 0; m_LUT[141].Green = 167; m_LUT[141].Blue = 0;

                m_LUT[142].Red = 0; m_LUT[142].Green = 173; m_LUT[142].Blue = 0;
                m_LUT[143].Red = 0; m_LUT[143].Green = 173; m_LUT[143].Blue = 0;

                m_LUT[144].Red = 0; m_LUT[144].Green = 179; m_LUT[144].Blue = 0;
                m_LUT[145].Red = 0; m_LUT[145].Green = 179; m_LUT[145].Blue = 0;

                m_LUT[146].Red = 0; m_LUT[146].Green = 185; m_LUT[146].Blue = 0;
                m_LUT[147].Red = 0; m_LUT[147].Green = 185; m_LUT[147].Blue = 0;

                m_LUT[148].Red = 0; m_LUT[148].Green = 191; m_LUT[148].Blue = 0;
                m_LUT[149].Red = 0; m_LUT[149].Green = 191; m_LUT[149].Blue = 0;

                m_LUT[150].Red = 0; m_LUT[150].Green = 197; m_LUT[150].Blue = 0;
                m_LUT[151].Red = 0; m_LUT[151].Green = 197; m_LUT[151].Blue = 0;

                m_LUT[152].Red = 0; m_LUT[152].Green = 203; m_LUT[152].Blue = 0;
                m_LUT[153].Red = 0; m_LUT[153].Green = 203; m_LUT[153].Blue = 0;

                m_LUT[154].Red = 0; m_LUT[154].Green = 209; m_LUT[154].Blue = 0;
                m_LUT[155].Red = 0; m_LUT[155].Green = 209; m_LUT[155].Blue = 0;

                m_LUT[156].Red = 0; m_LUT[156].Green = 215; m_LUT[156].Blue = 0;
                m_LUT[157].Red = 0; m_LUT[157].Green = 215; m_LUT[157].Blue = 0;

                m_LUT[158].Red = 0; m_LUT[158].Green = 221; m_LUT[158].Blue = 0;
                m_LUT[159].Red = 0; m_LUT[159].Green = 221; m_LUT[159].Blue = 0;

                m_LUT[160].Red = 0; m_LUT[160].Green = 227; m_LUT[160].Blue = 0;
                m_LUT[161].Red = 0; m_LUT[161].Green = 227; m_LUT[161].Blue = 0;

                m_LUT[162].Red = 0; m_LUT[162].Green = 233; m_LUT[162].Blue = 0;
                m_LUT[163].Red = 0; m_LUT[163].Green = 233; m_LUT[163].Blue = 0;

                m_LUT[164].Red = 0; m_LUT[164].Green = 239; m_LUT[164].Blue = 0;
                m_LUT[165].Red = 0; m_LUT[165].Green = 239; m_LUT[165].Blue = 0;

                // Green peaks at 245 on indices 166 and 167, the last entries before the blue band
                // begins.
                m_LUT[166].Red = 0; m_LUT[166].Green = 245; m_LUT[166].Blue = 0;
                m_LUT[167].Red = 0; m_LUT[167].Green = 245; m_LUT[167].Blue = 0;

                // Blue band, starting at index 168 and running to the end of the table. Blue at
                // index i uses offset i − 168 with the same pairing and step rule as the red and
                // green bands. Index 168 again resets the colour to black.
                m_LUT[168].Red = 0; m_LUT[168].Green = 0; m_LUT[168].Blue = 0;
                m_LUT[169].Red = 0; m_LUT[169].Green = 0; m_LUT[169].Blue = 0;

                // Worked example: index 170 is offset 2, so k = 1 and blue = 6. Red and green are
                // written as 0 throughout this band.
                m_LUT[170].Red = 0; m_LUT[170].Green = 0; m_LUT[170].Blue = 6;
                m_LUT[171].Red = 0; m_LUT[171].Green = 0; m_LUT[171].Blue = 6;

                m_LUT[172].Red = 0; m_LUT[172].Green = 0; m_LUT[172].Blue = 12;
                m_LUT[173].Red = 0; m_LUT[173].Green = 0; m_LUT[173].Blue = 12;

                m_LUT[174].Red = 0; m_LUT[174].Green = 0; m_LUT[174].Blue = 18;
                m_LUT[175].Red = 0; m_LUT[175].Green = 0; m_LUT[175].Blue = 18;

                m_LUT[176].Red = 0; m_LUT[176].Green = 0; m_LUT[176].Blue = 24;
                m_LUT[177].Red = 0; m_LUT[177].Green = 0; m_LUT[177].Blue = 24;

                m_LUT[178].Red = 0; m_LUT[178].Green = 0; m_LUT[178].Blue = 30;
                m_LUT[179].Red = 0; m_LUT[179].Green = 0; m_LUT[179].Blue = 30;

                m_LUT[180].Red = 0; m_LUT[180].Green = 0; m_LUT[180].Blue = 36;
                m_LUT[181].Red = 0; m_LUT[181].Green = 0; m_LUT[181].Blue = 36;

                m_LUT[182].Red = 0; m_LUT[182].Green = 0; m_LUT[182].Blue = 42;
                m_LUT[183].Red = 0; m_LUT[183].Green = 0; m_LUT[183].Blue = 42;

                m_LUT[184].Red = 0; m_LUT[184].Green = 0; m_LUT[184].Blue = 48;
                m_LUT[185].Red = 0; m_LUT[185].Green = 0; m_LUT[185].Blue = 48;

                m_LUT[186].Red = 0; m_LUT[186].Green = 0; m_LUT[186].Blue = 54;
                m_LUT[187].Red = 0; m_LUT[187].Green = 0; m_LUT[187].Blue = 54;

                m_LUT[188].Red = 0; m_LUT[188].Green = 0; m_LUT[188].Blue = 60;
                m_LUT[189].Red = 0; m_LUT[189].Green = 0; m_LUT[189].Blue = 60;

                m_LUT[190].Red = 0; m_LUT[190].Green = 0; m_LUT[190].Blue = 66;
                m_LUT[191].Red = 0; m_LUT[191].Green = 0; m_LUT[191].Blue = 66;

                m_LUT[192].Red = 0; m_LUT[192].Green = 0; m_LUT[192].Blue = 72;
                m_LUT[193].Red = 0; m_LUT[193].Green = 0; m_LUT[193].Blue = 72;

                m_LUT[194].Red = 0; m_LUT[194].Green = 0; m_LUT[194].Blue = 78;
                m_LUT[195].Red = 0; m_LUT[195].Green = 0; m_LUT[195].Blue = 78;

                m_LUT[196].Red = 0; m_LUT[196].Green = 0; m_LUT[196].Blue = 84;
                m_LUT[197].Red = 0; m_LUT[197].Green = 0; m_LUT[197].Blue = 84;

                m_LUT[198].Red = 0; m_LUT[198].Green = 0; m_LUT[198].Blue = 90;
                m_LUT[199].Red = 0; m_LUT[199].Green = 0; m_LUT[199].Blue = 90;

                m_LUT[200].Red = 0; m_LUT[200].Green = 0; m_LUT[200].Blue = 96;
                m_LUT[201].Red = 0; m_LUT[201].Green = 0; m_LUT[201].Blue = 96;

                m_LUT[202].Red = 0; m_LUT[202].Green = 0; m_LUT[202].Blue = 102;
                m_LUT[203].Red = 0; m_LUT[203].Green = 0; m_LUT[203].Blue = 102;

                m_LUT[204].Red = 0; m_LUT[204].Green = 0; m_LUT[204].Blue = 108;
                m_LUT[205].Red = 0; m_LUT[205].Green = 0; m_LUT[205].Blue = 108;

                m_LUT[206].Red = 0; m_LUT[206].Green = 0; m_LUT[206].Blue = 114;
                m_LUT[207].Red = 0; m_LUT[207].Green = 0; m_LUT[207].Blue = 114;

                m_LUT[208].Red = 0; m_LUT[208].Green = 0; m_LUT[208].Blue = 120;
                m_LUT[209].Red = 0; m_LUT[209].Green = 0; m_LUT[209].Blue = 120;

                m_LUT[210].Red = 0; m_LUT[210].Green = 0; m_LUT[210].Blue = 126;
                m_LUT[211].Red = 0; m_LUT[211].Green = 0; m_LUT[211].Blue = 126;

                // Offset 44 from 168 gives k = 22, so blue steps by 5 here, from 126 to 131, just
                // as in the other two bands.
                m_LUT[212].Red = 0; m_LUT[212].Green = 0; m_LUT[212].Blue = 131;
                m_LUT[213].Red = 0; m_LUT[213].Green = 0; m_LUT[213].Blue = 131;

                m_LUT[214].Red = 0; m_LUT[214].Green = 0; m_LUT[214].Blue = 137;
                m_LUT[215].Red = 0; m_LUT[215].Green = 0; m_LUT[215].Blue = 137;

                m_LUT[216].Red = 0; m_LUT[216].Green = 0; m_LUT[216].Blue = 143;
                m_LUT[217].Red = 0; m_LUT[217].Green = 0; m_LUT[217].Blue = 143;

                m_LUT[218].Red = 0; m_LUT[218].Green = 0; m_LUT[218].Blue = 149;
                m_LUT[219].Red = 0; m_LUT[219].Green = 0; m_LUT[219].Blue = 149;

                m_LUT[220].Red = 0; m_LUT[220].Green = 0; m_LUT[220].Blue = 155;
                m_LUT[221].Red = 0; m_LUT[221].Green = 0; m_LUT[221].Blue = 155;

                m_LUT[222].Red = 0; m_LUT[222].Green = 0; m_LUT[222].Blue = 161;
                m_LUT[223].Red = 0; m_LUT[223].Green = 0; m_LUT[223].Blue = 161;

                m_LUT[224].Red = 0; m_LUT[224].Green = 0; m_LUT[224].Blue = 167;
                m_LUT[225].Red = 0; m_LUT[225].Green = 0; m_LUT[225].Blue = 167;

                m_LUT[226].Red = 0; m_LUT[226].Green = 0; m_LUT[226].Blue = 173;
                m_LUT[227].Red = 0; m_LUT[227].Green = 0; m_LUT[227].Blue = 173;

                m_LUT[228].Red = 0; m_LUT[228].Green = 0; m_LUT[228].Blue = 179;
                m_LUT[229].Red = 0; m_LUT[229].Green = 0; m_LUT[229].Blue = 179;

                m_LUT[230].Red = 0; m_LUT[230].Green = 0; m_LUT[230].Blue = 185;
                m_LUT[231].Red = 0; m_LUT[231].Green = 0; m_LUT[231].Blue = 185;

                m_LUT[232].Red = 0; m_LUT[232].Green = 0; m_LUT[232].Blue = 191;
                m_LUT[233].Red = 0; m_LUT[233].Green = 0; m_LUT[233].Blue = 191;

                m_LUT[234].Red = 0; m_LUT[234].Green = 0; m_LUT[234].Blue = 197;
                m_LUT[235].Red = 0; m_LUT[235].Green = 0; m_LUT[235].Blue = 197;

                m_LUT[236].Red = 0; m_LUT[236].Green = 0; m_LUT[236].Blue = 203;
                m_LUT[237].Red = 0; m_LUT[237].Green = 0; m_LUT[237].Blue = 203;

                m_LUT[238].Red = 0; m_LUT[238].Green = 0; m_LUT[238].Blue = 209;
                m_LUT[239].Red = 0; m_LUT[239].Green = 0; m_LUT[239].Blue = 209;

                m_LUT[240].Red = 0; m_LUT[240].Green = 0; m_LUT[240].Blue = 215;
                m_LUT[241].Red = 0; m_LUT[241].Green = 0; m_LUT[241].Blue = 215;

                m_LUT[242].Red = 0; m_LUT[242].Green = 0; m_LUT[242].Blue = 221;
                m_LUT[243].Red = 0; m_LUT[243].Green = 0; m_LUT[243].Blue = 221;

                m_LUT[244].Red = 0; m_LUT[244].Green = 0; m_LUT[244].Blue = 227;
                m_LUT[245].Red = 0; m_LUT[245].Green = 0; m_LUT[245].Blue = 227;

                m_LUT[246].Red = 0; m_LUT[246].Green = 0; m_LUT[246].Blue = 233;
                m_LUT[247].Red = 0; m_LUT[247].Green = 0; m_LUT[247].Blue = 233;

                m_LUT[248].Red = 0; m_LUT[248].Green = 0; m_LUT[248].Blue = 239;
                m_LUT[249].Red = 0; m_LUT[249].Green = 0; m_LUT[249].Blue = 239;

                // Up to this point the blue band mirrors red and green, reaching 245 at offsets 82
                // and 83. Because this band has 88 entries instead of 84, it continues past that
                // level.
                m_LUT[250].Red = 0; m_LUT[250].Green = 0; m_LUT[250].Blue = 245;
                m_LUT[251].Red = 0; m_LUT[251].Green = 0; m_LUT[251].Blue = 245;

                // Offset 84 gives k = 42, so 6k − 1 = 251 for indices 252 and 253. This is the
                // brightest value anywhere in the table.
                m_LUT[252].Red = 0; m_LUT[252].Green = 0; m_LUT[252].Blue = 251;
                m_LUT[253].Red = 0; m_LUT[253].Green = 0; m_LUT[253].Blue = 251;

                // The final pair does not follow the 6k − 1 rule. It repeats 251, so indices 252
                // through 255 all map to the same colour, (0, 0, 251). The top of the table is
                // therefore flat, and the highest channel level the table ever produces is 251.
                m_LUT[254].Red = 0; m_LUT[254].Green = 0; m_LUT[254].Blue = 251;
                m_LUT[255].Red = 0; m_LUT[255].Green = 0; m_LUT[255].Blue = 251;
            }
        }
    }
}
