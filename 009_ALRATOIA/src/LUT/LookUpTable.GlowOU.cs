/*
 * Fills the shared m_LUT table with a fixed 256-entry color palette by assigning Red, Green and
 * Blue at every index from 0 to 255, so anything the table held before is fully replaced. Indices
 * 1 to 254 form a dark-to-bright ramp in which red climbs first, green follows and blue rises
 * last, ending near white. The ramp is written in pairs: each even index from 2 to 252 gets the
 * same color as the odd index after it. The two end indices are then given pure green and pure
 * blue, colors the ramp never uses. Writing index 255 requires the table to hold at least 256
 * entries.
 */
using System.Windows.Forms;

namespace ALRATO.IA.LUT
{
    /// <summary>
    /// 轉image的類別
    /// </summary>
    public partial class LookUpTable
    {
        /// <summary>
        /// 設定內功模式lookup table 
        /// </summary>
        private void SetGlowOULUT()
        {
            // Index 0 is set to pure green (0,255,0) instead of a ramp color. No ramp entry has
            // any channel above 252, so the lowest index is the only one with full-strength green
            // and stands apart from the black at the dark end of the ramp. Index 1, which would
            // otherwise share its color under the pairing rule, keeps the ramp's first color
            // instead.
            m_LUT[0].Red = 0;
            m_LUT[0].Green = 255;
            m_LUT[0].Blue = 0;
            // Index 1 is black (0,0,0) and starts the ramp. It stands alone because its pair
            // partner, index 0, was given green above.
            m_LUT[1].Red = 0;
            m_LUT[1].Green = 0;
            m_LUT[1].Blue = 0;

            // From here each color is written twice, to an even index and the odd index after it,
            // so the ramp has half the table's resolution: for example, inputs 2 and 3 both give
            // (3,0,0). Changing only one entry of a pair would put a one-step jump inside a flat
            // pair. In this early stretch only red moves, by 4 per pair: 3, 7, 11, 15 and so on.
            m_LUT[2].Red = 3;
            m_LUT[2].Green = 0;
            m_LUT[2].Blue = 0;
            m_LUT[3].Red = 3;
            m_LUT[3].Green = 0;
            m_LUT[3].Blue = 0;

            m_LUT[4].Red = 7;
            m_LUT[4].Green = 0;
            m_LUT[4].Blue = 0;
            m_LUT[5].Red = 7;
            m_LUT[5].Green = 0;
            m_LUT[5].Blue = 0;

            m_LUT[6].Red = 11;
            m_LUT[6].Green = 0;
            m_LUT[6].Blue = 0;
            m_LUT[7].Red = 11;
            m_LUT[7].Green = 0;
            m_LUT[7].Blue = 0;

            // Blue leaves zero here at 4 while red keeps its 4-per-pair climb. Across the whole
            // ramp from 1 to 254, every channel is nondecreasing as the index grows.
            m_LUT[8].Red = 15;
            m_LUT[8].Green = 0;
            m_LUT[8].Blue = 4;
            m_LUT[9].Red = 15;
            m_LUT[9].Green = 0;
            m_LUT[9].Blue = 4;

            m_LUT[10].Red = 19;
            m_LUT[10].Green = 0;
            m_LUT[10].Blue = 4;
            m_LUT[11].Red = 19;
            m_LUT[11].Green = 0;
            m_LUT[11].Blue = 4;

            m_LUT[12].Red = 23;
            m_LUT[12].Green = 0;
            m_LUT[12].Blue = 4;
            m_LUT[13].Red = 23;
            m_LUT[13].Green = 0;
            m_LUT[13].Blue = 4;

            m_LUT[14].Red = 27;
            m_LUT[14].Green = 0;
            m_LUT[14].Blue = 4;
            m_LUT[15].Red = 27;
            m_LUT[15].Green = 0;
            m_LUT[15].Blue = 4;

            // Worked value: at index 16, red is 31, which is 2×16−1. This relation holds from
            // index 2 (3) up to index 38 (75), after which red runs a little ahead of it.
            m_LUT[16].Red = 31;
            m_LUT[16].Green = 0;
            m_LUT[16].Blue = 8;
            m_LUT[17].Red = 31;
            m_LUT[17].Green = 0;
            m_LUT[17].Blue = 8;

            m_LUT[18].Red = 35;
            m_LUT[18].Green = 0;
            m_LUT[18].Blue = 8;
            m_LUT[19].Red = 35;
            m_LUT[19].Green = 0;
            m_LUT[19].Blue = 8;

            m_LUT[20].Red = 39;
            m_LUT[20].Green = 0;
            m_LUT[20].Blue = 8;
            m_LUT[21].Red = 39;
            m_LUT[21].Green = 0;
            m_LUT[21].Blue = 8;

            m_LUT[22].Red = 43;
            m_LUT[22].Green = 0;
            m_LUT[22].Blue = 8;
            m_LUT[23].Red = 43;
            m_LUT[23].Green = 0;
            m_LUT[23].Blue = 8;

            // Blue goes from 8 to 11 here, then to 12 at index 26, and holds there until index 35.
            // These small blue values keep the early reds slightly off pure red.
            m_LUT[24].Red = 47;
            m_LUT[24].Green = 0;
            m_LUT[24].Blue = 11;
            m_LUT[25].Red = 47;
            m_LUT[25].Green = 0;
            m_LUT[25].Blue = 11;

            m_LUT[26].Red = 51;
            m_LUT[26].Green = 0;
            m_LUT[26].Blue = 12;
            m_LUT[27].Red = 51;
            m_LUT[27].Green = 0;
            m_LUT[27].Blue = 12;

            m_LUT[28].Red = 55;
            m_LUT[28].Green = 0;
            m_LUT[28].Blue = 12;
            m_LUT[29].Red = 55;
            m_LUT[29].Green = 0;
            m_LUT[29].Blue = 12;

            m_LUT[30].Red = 59;
            m_LUT[30].Green = 0;
            m_LUT[30].Blue = 12;
            m_LUT[31].Red = 59;
            m_LUT[31].Green = 0;
            m_LUT[31].Blue = 12;

            // Green first becomes nonzero at index 32, with the value 4. Before this point the
            // ramp is dark red with a faint blue tint.
            m_LUT[32].Red = 63;
            m_LUT[32].Green = 4;
            m_LUT[32].Blue = 12;
            m_LUT[33].Red = 63;
            m_LUT[33].Green = 4;
            m_LUT[33].Blue = 12;

            m_LUT[34].Red = 67;
            m_LUT[34].Green = 4;
            m_LUT[34].Blue = 12;
            m_LUT[35].Red = 67;
            m_LUT[35].Green = 4;
            m_LUT[35].Blue = 12;

            m_LUT[36].Red = 71;
            m_LUT[36].Green = 4;
            m_LUT[36].Blue = 15;
            m_LUT[37].Red = 71;
            m_LUT[37].Green = 4;
            m_LUT[37].Blue = 15;

            m_LUT[38].Red = 75;
            m_LUT[38].Green = 4;
            m_LUT[38].Blue = 16;
            m_LUT[39].Red = 75;
            m_LUT[39].Green = 4;
            m_LUT[39].Blue = 16;

            // Red steps by 5 here (75 to 80) instead of 4, so from index 40 on it sits one above
            // the 2×index−1 line: 40 gives 80 and 42 gives 84. The pairs in this block have no
            // blank lines between them, but the even/odd pairing is unchanged.
            m_LUT[40].Red = 80;
            m_LUT[40].Green = 4;
            m_LUT[40].Blue = 16;
            m_LUT[41].Red = 80;
            m_LUT[41].Green = 4;
            m_LUT[41].Blue = 16;
            m_LUT[42].Red = 84;
            m_LUT[42].Green = 4;
            m_LUT[42].Blue = 16;
            m_LUT[43].Red = 84;
            m_LUT[43].Green = 4;
            m_LUT[43].Blue = 16;

            m_LUT[44].Red = 88;
            m_LUT[44].Green = 7;
            m_LUT[44].Blue = 16;
            m_LUT[45].Red = 88;
            m_LUT[45].Green = 7;
            m_LUT[45].Blue = 16;
            m_LUT[46].Red = 92;
            m_LUT[46].Green = 8;
            m_LUT[46].Blue = 16;
            m_LUT[47].Red = 92;
            m_LUT[47].Green = 8;
            m_LUT[47].Blue = 16;

            m_LUT[48].Red = 96;
            m_LUT[48].Green = 8;
            m_LUT[48].Blue = 16;
            m_LUT[49].Red = 96;
            m_LUT[49].Green = 8;
            m_LUT[49].Blue = 16;
            m_LUT[50].Red = 100;
            m_LUT[50].Green = 8;
            m_LUT[50].Blue = 16;
            m_LUT[51].Red = 100;
            m_LUT[51].Green = 8;
            m_LUT[51].Blue = 16;

            m_LUT[52].Red = 104;
            m_LUT[52].Green = 8;
            m_LUT[52].Blue = 16;
            m_LUT[53].Red = 104;
            m_LUT[53].Green = 8;
            m_LUT[53].Blue = 16;
            m_LUT[54].Red = 108;
            m_LUT[54].Green = 12;
            m_LUT[54].Blue = 16;
            m_LUT[55].Red = 108;
            m_LUT[55].Green = 12;
            m_LUT[55].Blue = 16;

            m_LUT[56].Red = 112;
            m_LUT[56].Green = 12;
            m_LUT[56].Blue = 16;
            m_LUT[57].Red = 112;
            m_LUT[57].Green = 12;
            m_LUT[57].Blue = 16;
            m_LUT[58].Red = 116;
            m_LUT[58].Green = 12;
            m_LUT[58].Blue = 16;
            m_LUT[59].Red = 116;
            m_LUT[59].Green = 12;
            m_LUT[59].Blue = 16;

            // Red jumps by 7 here, from 116 at index 58 to 123 at index 60. This is the largest
            // single step red takes anywhere in the table, and from index 62 its rise starts to
            // slow.
            m_LUT[60].Red = 123;
            m_LUT[60].Green = 12;
            m_LUT[60].Blue = 16;
            m_LUT[61].Red = 123;
            m_LUT[61].Green = 12;
            m_LUT[61].Blue = 16;
            m_LUT[62].Red = 127;
            m_LUT[62].Green = 15;
            m_LUT[62].Blue = 16;
            m_LUT[63].Red = 127;
            m_LUT[63].Green = 15;
            m_LUT[63].Blue = 16;

            // Blue moves to 19 here and then to 20 at index 66. It stays flat at 20 for the next
            // seventy entries, up to index 135, so only red and green change through that stretch.
            m_LUT[64].Red = 131;
            m_LUT[64].Green = 16;
            m_LUT[64].Blue = 19;
            m_LUT[65].Red = 131;
            m_LUT[65].Green = 16;
            m_LUT[65].Blue = 19;

            m_LUT[66].Red = 134;
            m_LUT[66].Green = 16;
            m_LUT[66].Blue = 20;
            m_LUT[67].Red = 134;
            m_LUT[67].Green = 16;
            m_LUT[67].Blue = 20;

            m_LUT[68].Red = 138;
            m_LUT[68].Green = 16;
            m_LUT[68].Blue = 20;
            m_LUT[69].Red = 138;
            m_LUT[69].Green = 16;
            m_LUT[69].Blue = 20;

            // Green reaches 20 here. From about this point it steps up by 2 or 4 per pair while
            // red's steps shrink, so the color turns from deep red toward orange.
            m_LUT[70].Red = 142;
            m_LUT[70].Green = 20;
            m_LUT[70].Blue = 20;
            m_LUT[71].Red = 142;
            m_LUT[71].Green = 20;
            m_LUT[71].Blue = 20;

            m_LUT[72].Red = 146;
            m_LUT[72].Green = 20;
            m_LUT[72].Blue = 20;
            m_LUT[73].Red = 146;
            m_LUT[73].Green = 20;
            m_LUT[73].Blue = 20;

            m_LUT[74].Red = 150;
            m_LUT[74].Green = 22;
            m_LUT[74].Blue = 20;
            m_LUT[75].Red = 150;
            m_LUT[75].Green = 22;
            m_LUT[75].Blue = 20;

            m_LUT[76].Red = 154;
            m_LUT[76].Green = 24;
            m_LUT[76].Blue = 20;
            m_LUT[77].Red = 154;
            m_LUT[77].Green = 24;
            m_LUT[77].Blue = 20;

            m_LUT[78].Red = 156;
            m_LUT[78].Green = 24;
            m_LUT[78].Blue = 20;
            m_LUT[79].Red = 156;
            m_LUT[79].Green = 24;
            m_LUT[79].Blue = 20;

            // At index 80 the entry is (160,28,20). From here red gains 2 or 4 per pair and green
            // gains 0 to 4, so both rise at a similar pace and the gap between them stays between
            // 132 and 142 up to index 100.
            m_LUT[80].Red = 160;
            m_LUT[80].Green = 28;
            m_LUT[80].Blue = 20;
            m_LUT[81].Red = 160;
            m_LUT[81].Green = 28;
            m_LUT[81].Blue = 20;

            m_LUT[82].Red = 164;
            m_LUT[82].Green = 28;
            m_LUT[82].Blue = 20;
            m_LUT[83].Red = 164;
            m_LUT[83].Green = 28;
            m_LUT[83].Blue = 20;

            m_LUT[84].Red = 168;
            m_LUT[84].Green = 32;
            m_LUT[84].Blue = 20;
            m_LUT[85].Red = 168;
            m_LUT[85].Green = 32;
            m_LUT[85].Blue = 20;

            m_LUT[86].Red = 170;
            m_LUT[86].Green = 32;
            m_LUT[86].Blue = 20;
            m_LUT[87].Red = 170;
            m_LUT[87].Green = 32;
            m_LUT[87].Blue = 20;

            m_LUT[88].Red = 174;
            m_LUT[88].Green = 36;
            m_LUT[88].Blue = 20;
            m_LUT[89].Red = 174;
            m_LUT[89].Green = 36;
            m_LUT[89].Blue = 20;

            m_LUT[90].Red = 176;
            m_LUT[90].Green = 36;
            m_LUT[90].Blue = 20;
            m_LUT[91].Red = 176;
            m_LUT[91].Green = 36;
            m_LUT[91].Blue = 20;

            m_LUT[92].Red = 180;
            m_LUT[92].Green = 40;
            m_LUT[92].Blue = 20;
            m_LUT[93].Red = 180;
            m_LUT[93].Green = 40;
            m_LUT[93].Blue = 20;

            m_LUT[94].Red = 182;
            m_LUT[94].Green = 42;
            m_LUT[94].Blue = 20;
            m_LUT[95].Red = 182;
            m_LUT[95].Green = 42;
            m_LUT[95].Blue = 20;

            m_LUT[96].Red = 186;
            m_LUT[96].Green = 44;
            m_LUT[96].Blue = 20;
            m_LUT[97].Red = 186;
            m_LUT[97].Green = 44;
            m_LUT[97].Blue = 20;

            m_LUT[98].Red = 188;
            m_LUT[98].Green = 48;
            m_LUT[98].Blue = 20;
            m_LUT[99].Red = 188;
            m_LUT[99].Green = 48;
            m_LUT[99].Blue = 20;

            m_LUT[100].Red = 192;
            m_LUT[100].Green = 50;
            m_LUT[100].Blue = 20;
            m_LUT[101].Red = 192;
            m_LUT[101].Green = 50;
            m_LUT[101].Blue = 20;

            // Red stays at 192 for a second pair while green goes from 50 to 52, the first place
            // red stalls. After this, red often repeats its value across several pairs (208 at 114
            // and 116, and 220 from 130 to 135), while green keeps climbing by about 4 per pair.
            m_LUT[102].Red = 192;
            m_LUT[102].Green = 52;
            m_LUT[102].Blue = 20;
            m_LUT[103].Red = 192;
            m_LUT[103].Green = 52;
            m_LUT[103].Blue = 20;

            m_LUT[104].Red = 196;
            m_LUT[104].Green = 56;
            m_LUT[104].Blue = 20;
            m_LUT[105].Red = 196;
            m_LUT[105].Green = 56;
            m_LUT[105].Blue = 20;

            m_LUT[106].Red = 198;
            m_LUT[106].Green = 60;
            m_LUT[106].Blue = 20;
            m_LUT[107].Red = 198;
            m_LUT[107].Green = 60;
            m_LUT[107].Blue = 20;

            m_LUT[108].Red = 200;
            m_LUT[108].Green = 62;
            m_LUT[108].Blue = 20;
            m_LUT[109].Red = 200;
            m_LUT[109].Green = 62;
            m_LUT[109].Blue = 20;

            m_LUT[110].Red = 202;
            m_LUT[110].Green = 66;
            m_LUT[110].Blue = 20;
            m_LUT[111].Red = 202;
            m_LUT[111].Green = 66;
            m_LUT[111].Blue = 20;

            m_LUT[112].Red = 204;
            m_LUT[112].Green = 68;
            m_LUT[112].Blue = 20;
            m_LUT[113].Red = 204;
            m_LUT[113].Green = 68;
            m_LUT[113].Blue = 20;

            m_LUT[114].Red = 208;
            m_LUT[114].Green = 72;
            m_LUT[114].Blue = 20;
            m_LUT[115].Red = 208;
            m_LUT[115].Green = 72;
            m_LUT[115].Blue = 20;

            m_LUT[116].Red = 208;
            m_LUT[116].Green = 76;
            m_LUT[116].Blue = 20;
            m_LUT[117].Red = 208;
            m_LUT[117].Green = 76;
            m_LUT[117].Blue = 20;

            m_LUT[118].Red = 210;
            m_LUT[118].Green = 80;
            m_LUT[118].Blue = 20;
            m_LUT[119].Red = 210;
            m_LUT[119].Green = 80;
            m_LUT[119].Blue = 20;

            m_LUT[120].Red = 212;
            m_LUT[120].Green = 84;
            m_LUT[120].Blue = 20;
            m_LUT[121].Red = 212;
            m_LUT[121].Green = 84;
            m_LUT[121].Blue = 20;

            m_LUT[122].Red = 212;
            m_LUT[122].Green = 88;
            m_LUT[122].Blue = 20;
            m_LUT[123].Red = 212;
            m_LUT[123].Green = 88;
            m_LUT[123].Blue = 20;

            m_LUT[124].Red = 216;
            m_LUT[124].Green = 92;
            m_LUT[124].Blue = 20;
            m_LUT[125].Red = 216;
            m_LUT[125].Green = 92;
            m_LUT[125].Blue = 20;

            m_LUT[126].Red = 216;
            m_LUT[126].Green = 96;
            m_LUT[126].Blue = 20;
            m_LUT[127].Red = 216;
            m_LUT[127].Green = 96;
            m_LUT[127].Blue = 20;

            // Midpoint: indices 128 and 129 both give (218,100,20). Red is already within 34 of
            // its 252 ceiling, while green is not yet halfway to its own.
            m_LUT[128].Red = 218;
            m_LUT[128].Green = 100;
            m_LUT[128].Blue = 20;
            m_LUT[129].Red = 218;
            m_LUT[129].Green = 100;
            m_LUT[129].Blue = 20;

            m_LUT[130].Red = 220;
            m_LUT[130].Green = 104;
            m_LUT[130].Blue = 20;
            m_LUT[131].Red = 220;
            m_LUT[131].Green = 104;
            m_LUT[131].Blue = 20;

            m_LUT[132].Red = 220;
            m_LUT[132].Green = 108;
            m_LUT[132].Blue = 20;
            m_LUT[133].Red = 220;
            m_LUT[133].Green = 108;
            m_LUT[133].Blue = 20;

            m_LUT[134].Red = 220;
            m_LUT[134].Green = 112;
            m_LUT[134].Blue = 20;
            m_LUT[135].Red = 220;
            m_LUT[135].Green = 112;
            m_LUT[135].Blue = 20;

            // Blue leaves its plateau of 20 here, rising to 21 and then to 24. From this index on,
            // blue keeps rising alongside green.
            m_LUT[136].Red = 224;
            m_LUT[136].Green = 116;
            m_LUT[136].Blue = 21;
            m_LUT[137].Red = 224;
            m_LUT[137].Green = 116;
            m_LUT[137].Blue = 21;

            m_LUT[138].Red = 224;
            m_LUT[138].Green = 120;
            m_LUT[138].Blue = 24;
            m_LUT[139].Red = 224;
            m_LUT[139].Green = 120;
            m_LUT[139].Blue = 24;

            m_LUT[140].Red = 224;
            m_LUT[140].Green = 124;
            m_LUT[140].Blue = 24;
            m_LUT[141].Red = 224;
            m_LUT[141].Green = 124;
            m_LUT[141].Blue = 24;

            m_LUT[142].Red = 225;
            m_LUT[142].Green = 128;
            m_LUT[142].Blue = 24;
            m_LUT[143].Red = 225;
            m_LUT[143].Green = 128;
            m_LUT[143].Blue = 24;

            // Index 144 gives (228,132,25). Blue now moves by up to 4 per pair, and red changes
            // only every few pairs, by 1 to 3.
            m_LUT[144].Red = 228;
            m_LUT[144].Green = 132;
            m_LUT[144].Blue = 25;
            m_LUT[145].Red = 228;
            m_LUT[145].Green = 132;
            m_LUT[145].Blue = 25;

            m_LUT[146].Red = 228;
            m_LUT[146].Green = 136;
            m_LUT[146].Blue = 28;
            m_LUT[147].Red = 228;
            m_LUT[147].Green = 136;
            m_LUT[147].Blue = 28;

            m_LUT[148].Red = 228;
            m_LUT[148].Green = 140;
            m_LUT[148].Blue = 28;
            m_LUT[149].Red = 228;
            m_LUT[149].Green = 140;
            m_LUT[149].Blue = 28;

            m_LUT[150].Red = 229;
            m_LUT[150].Green = 144;
            m_LUT[150].Blue = 32;
            m_LUT[151].Red = 229;
            m_LUT[151].Green = 144;
            m_LUT[151].Blue = 32;

            m_LUT[152].Red = 232;
            m_LUT[152].Green = 145;
            m_LUT[152].Blue = 32;
            m_LUT[153].Red = 232;
            m_LUT[153].Green = 145;
            m_LUT[153].Blue = 32;

            m_LUT[154].Red = 232;
            m_LUT[154].Green = 149;
            m_LUT[154].Blue = 33;
            m_LUT[155].Red = 232;
            m_LUT[155].Green = 149;
            m_LUT[155].Blue = 33;

            m_LUT[156].Red = 232;
            m_LUT[156].Green = 153;
            m_LUT[156].Blue = 36;
            m_LUT[157].Red = 232;
            m_LUT[157].Green = 153;
            m_LUT[157].Blue = 36;

            m_LUT[158].Red = 233;
            m_LUT[158].Green = 157;
            m_LUT[158].Blue = 37;
            m_LUT[159].Red = 233;
            m_LUT[159].Green = 157;
            m_LUT[159].Blue = 37;

            // At index 160, green equals the index (160) and red is 236. From here blue picks up
            // speed, stepping 3 to 4 per pair and later 4 to 8, while red moves only a few more
            // times before reaching its top.
            m_LUT[160].Red = 236;
            m_LUT[160].Green = 160;
            m_LUT[160].Blue = 40;
            m_LUT[161].Red = 236;
            m_LUT[161].Green = 160;
            m_LUT[161].Blue = 40;

            m_LUT[162].Red = 236;
            m_LUT[162].Green = 164;
            m_LUT[162].Blue = 41;
            m_LUT[163].Red = 236;
            m_LUT[163].Green = 164;
            m_LUT[163].Blue = 41;

            m_LUT[164].Red = 236;
            m_LUT[164].Green = 168;
            m_LUT[164].Blue = 44;
            m_LUT[165].Red = 236;
            m_LUT[165].Green = 168;
            m_LUT[165].Blue = 44;

            m_LUT[166].Red = 236;
            m_LUT[166].Green = 172;
            m_LUT[166].Blue = 48;
            m_LUT[167].Red = 236;
            m_LUT[167].Green = 172;
            m_LUT[167].Blue = 48;

            m_LUT[168].Red = 237;
            m_LUT[168].Green = 173;
            m_LUT[168].Blue = 49;
            m_LUT[169].Red = 237;
            m_LUT[169].Green = 173;
            m_LUT[169].Blue = 49;

            m_LUT[170].Red = 240;
            m_LUT[170].Green = 177;
            m_LUT[170].Blue = 52;
            m_LUT[171].Red = 240;
            m_LUT[171].Green = 177;
            m_LUT[171].Blue = 52;

            m_LUT[172].Red = 240;
            m_LUT[172].Green = 180;
            m_LUT[172].Blue = 56;
            m_LUT[173].Red = 240;
            m_LUT[173].Green = 180;
            m_LUT[173].Blue = 56;

            m_LUT[174].Red = 240;
            m_LUT[174].Green = 184;
            m_LUT[174].Blue = 60;
            m_LUT[175].Red = 240;
            m_LUT[175].Green = 184;
            m_LUT[175].Blue = 60;

            m_LUT[176].Red = 240;
            m_LUT[176].Green = 188;
            m_LUT[176].Blue = 61;
            m_LUT[177].Red = 240;
            m_LUT[177].Green = 188;
            m_LUT[177].Blue = 61;

            m_LUT[178].Red = 240;
            m_LUT[178].Green = 189;
            m_LUT[178].Blue = 65;
            m_LUT[179].Red = 240;
            m_LUT[179].Green = 189;
            m_LUT[179].Blue = 65;

            m_LUT[180].Red = 244;
            m_LUT[180].Green = 192;
            m_LUT[180].Blue = 69;
            m_LUT[181].Red = 244;
            m_LUT[181].Green = 192;
            m_LUT[181].Blue = 69;

            // Green repeats 192 here while blue keeps rising (69 to 73). The next pair then jumps
            // green by 8 to 200, its largest single step in the table.
            m_LUT[182].Red = 244;
            m_LUT[182].Green = 192;
            m_LUT[182].Blue = 73;
            m_LUT[183].Red = 244;
            m_LUT[183].Green = 192;
            m_LUT[183].Blue = 73;

            m_LUT[184].Red = 244;
            m_LUT[184].Green = 200;
            m_LUT[184].Blue = 77;
            m_LUT[185].Red = 244;
            m_LUT[185].Green = 200;
            m_LUT[185].Blue = 77;

            m_LUT[186].Red = 244;
            m_LUT[186].Green = 201;
            m_LUT[186].Blue = 81;
            m_LUT[187].Red = 244;
            m_LUT[187].Green = 201;
            m_LUT[187].Blue = 81;

            m_LUT[188].Red = 244;
            m_LUT[188].Green = 204;
            m_LUT[188].Blue = 85;
            m_LUT[189].Red = 244;
            m_LUT[189].Green = 204;
            m_LUT[189].Blue = 85;

            m_LUT[190].Red = 244;
            m_LUT[190].Green = 208;
            m_LUT[190].Blue = 89;
            m_LUT[191].Red = 244;
            m_LUT[191].Green = 208;
            m_LUT[191].Blue = 89;

            m_LUT[192].Red = 245;
            m_LUT[192].Green = 209;
            m_LUT[192].Blue = 93;
            m_LUT[193].Red = 245;
            m_LUT[193].Green = 209;
            m_LUT[193].Blue = 93;

            m_LUT[194].Red = 248;
            m_LUT[194].Green = 212;
            m_LUT[194].Blue = 96;
            m_LUT[195].Red = 248;
            m_LUT[195].Green = 212;
            m_LUT[195].Blue = 96;

            // Blue jumps by 8 here (96 to 104). From this point blue gains 4 or 8 per pair, while
            // green moves by only 0 or 4, so blue closes on the other two channels.
            m_LUT[196].Red = 248;
            m_LUT[196].Green = 216;
            m_LUT[196].Blue = 104;
            m_LUT[197].Red = 248;
            m_LUT[197].Green = 216;
            m_LUT[197].Blue = 104;

            m_LUT[198].Red = 248;
            m_LUT[198].Green = 216;
            m_LUT[198].Blue = 108;
            m_LUT[199].Red = 248;
            m_LUT[199].Green = 216;
            m_LUT[199].Blue = 108;

            m_LUT[200].Red = 248;
            m_LUT[200].Green = 220;
            m_LUT[200].Blue = 112;
            m_LUT[201].Red = 248;
            m_LUT[201].Green = 220;
            m_LUT[201].Blue = 112;

            m_LUT[202].Red = 248;
            m_LUT[202].Green = 224;
            m_LUT[202].Blue = 116;
            m_LUT[203].Red = 248;
            m_LUT[203].Green = 224;
            m_LUT[203].Blue = 116;

            m_LUT[204].Red = 248;
            m_LUT[204].Green = 224;
            m_LUT[204].Blue = 120;
            m_LUT[205].Red = 248;
            m_LUT[205].Green = 224;
            m_LUT[205].Blue = 120;

            m_LUT[206].Red = 248;
            m_LUT[206].Green = 228;
            m_LUT[206].Blue = 124;
            m_LUT[207].Red = 248;
            m_LUT[207].Green = 228;
            m_LUT[207].Blue = 124;

            m_LUT[208].Red = 248;
            m_LUT[208].Green = 228;
            m_LUT[208].Blue = 128;
            m_LUT[209].Red = 248;
            m_LUT[209].Green = 228;
            m_LUT[209].Blue = 128;

            m_LUT[210].Red = 248;
            m_LUT[210].Green = 232;
            m_LUT[210].Blue = 136;
            m_LUT[211].Red = 248;
            m_LUT[211].Green = 232;
            m_LUT[211].Blue = 136;

            // Red reaches 252 here and stays there for every remaining ramp entry up to index 254.
            // In every channel, 252 rather than 255 is the ramp's ceiling.
            m_LUT[212].Red = 252;
            m_LUT[212].Green = 232;
            m_LUT[212].Blue = 140;
            m_LUT[213].Red = 252;
            m_LUT[213].Green = 232;
            m_LUT[213].Blue = 140;

            m_LUT[214].Red = 252;
            m_LUT[214].Green = 236;
            m_LUT[214].Blue = 144;
            m_LUT[215].Red = 252;
            m_LUT[215].Green = 236;
            m_LUT[215].Blue = 144;

            m_LUT[216].Red = 252;
            m_LUT[216].Green = 236;
            m_LUT[216].Blue = 148;
            m_LUT[217].Red = 252;
            m_LUT[217].Green = 236;
            m_LUT[217].Blue = 148;

            m_LUT[218].Red = 252;
            m_LUT[218].Green = 240;
            m_LUT[218].Blue = 156;
            m_LUT[219].Red = 252;
            m_LUT[219].Green = 240;
            m_LUT[219].Blue = 156;

            m_LUT[220].Red = 252;
            m_LUT[220].Green = 240;
            m_LUT[220].Blue = 160;
            m_LUT[221].Red = 252;
            m_LUT[221].Green = 240;
            m_LUT[221].Blue = 160;

            m_LUT[222].Red = 252;
            m_LUT[222].Green = 240;
            m_LUT[222].Blue = 164;
            m_LUT[223].Red = 252;
            m_LUT[223].Green = 240;
            m_LUT[223].Blue = 164;

            m_LUT[224].Red = 252;
            m_LUT[224].Green = 244;
            m_LUT[224].Blue = 168;
            m_LUT[225].Red = 252;
            m_LUT[225].Green = 244;
            m_LUT[225].Blue = 168;

            m_LUT[226].Red = 252;
            m_LUT[226].Green = 244;
            m_LUT[226].Blue = 172;
            m_LUT[227].Red = 252;
            m_LUT[227].Green = 244;
            m_LUT[227].Blue = 172;

            // Blue skips by 8 here (172 to 180), as it does at several points in this last
            // stretch, while green holds at 244 for a third pair.
            m_LUT[228].Red = 252;
            m_LUT[228].Green = 244;
            m_LUT[228].Blue = 180;
            m_LUT[229].Red = 252;
            m_LUT[229].Green = 244;
            m_LUT[229].Blue = 180;

            m_LUT[230].Red = 252;
            m_LUT[230].Green = 248;
            m_LUT[230].Blue = 184;
            m_LUT[231].Red = 252;
            m_LUT[231].Green = 248;
            m_LUT[231].Blue = 184;

            m_LUT[232].Red = 252;
            m_LUT[232].Green = 248;
            m_LUT[232].Blue = 188;
            m_LUT[233].Red = 252;
            m_LUT[233].Green = 248;
            m_LUT[233].Blue = 188;

            m_LUT[234].Red = 252;
            m_LUT[234].Green = 248;
            m_LUT[234].Blue = 192;
            m_LUT[235].Red = 252;
            m_LUT[235].Green = 248;
            m_LUT[235].Blue = 192;

            m_LUT[236].Red = 252;
            m_LUT[236].Green = 248;
            m_LUT[236].Blue = 200;
            m_LUT[237].Red = 252;
            m_LUT[237].Green = 248;
            m_LUT[237].Blue = 200;

            // Green also reaches its ceiling of 252 at index 238. From here to 254 only blue
            // changes, climbing from 204 to 244 and taking the ramp toward white.
            m_LUT[238].Red = 252;
            m_LUT[238].Green = 252;
            m_LUT[238].Blue = 204;
            m_LUT[239].Red = 252;
            m_LUT[239].Green = 252;
            m_LUT[239].Blue = 204;

            m_LUT[240].Red = 252;
            m_LUT[240].Green = 252;
            m_LUT[240].Blue = 208;
            m_LUT[241].Red = 252;
            m_LUT[241].Green = 252;
            m_LUT[241].Blue = 208;

            m_LUT[242].Red = 252;
            m_LUT[242].Green = 252;
            m_LUT[242].Blue = 212;
            m_LUT[243].Red = 252;
            m_LUT[243].Green = 252;
            m_LUT[243].Blue = 212;

            m_LUT[244].Red = 252;
            m_LUT[244].Green = 252;
            m_LUT[244].Blue = 220;
            m_LUT[245].Red = 252;
            m_LUT[245].Green = 252;
            m_LUT[245].Blue = 220;

            m_LUT[246].Red = 252;
            m_LUT[246].Green = 252;
            m_LUT[246].Blue = 224;
            m_LUT[247].Red = 252;
            m_LUT[247].Green = 252;
            m_LUT[247].Blue = 224;

            m_LUT[248].Red = 252;
            m_LUT[248].Green = 252;
            m_LUT[248].Blue = 228;
            m_LUT[249].Red = 252;
            m_LUT[249].Green = 252;
            m_LUT[249].Blue = 228;

            m_LUT[250].Red = 252;
            m_LUT[250].Green = 252;
            m_LUT[250].Blue = 236;
            m_LUT[251].Red = 252;
            m_LUT[251].Green = 252;
            m_LUT[251].Blue = 236;

            m_LUT[252].Red = 252;
            m_LUT[252].Green = 252;
            m_LUT[252].Blue = 240;
            m_LUT[253].Red = 252;
            m_LUT[253].Green = 252;
            m_LUT[253].Blue = 240;

            // Index 254 is the last ramp entry, (252,252,244), and is written alone because its
            // pair partner 255 is overwritten next. As a result, inputs 252 and 253 share
            // (252,252,240), but 254 has its own color.
            m_LUT[254].Red = 252;
            m_LUT[254].Green = 252;
            m_LUT[254].Blue = 244;
            // Index 255 is set to pure blue (0,0,255), mirroring the green at index 0. Both ends
            // of the range map to full-strength colors found nowhere else in the table, so neither
            // can be mistaken for the near-white bright end of the ramp.
            m_LUT[255].Red = 0;
            m_LUT[255].Green = 0;
            m_LUT[255].Blue = 255;
        }
    }
}
