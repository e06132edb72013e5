/*
 * Fills the lut table of LookUpTable with one fixed set of 256 entries, written out one channel
 * assignment at a time with no loop or formula. For every index from 0 to 255, Red is set to 0 and
 * Blue to the index itself. Green climbs from 0 to 70 without ever falling or jumping by more than
 * one between neighbouring indices. The method reads no input and keeps no state of its own; its
 * only effect is to overwrite the Red, Green and Blue members of those 256 existing elements of
 * lut. Because every channel of every listed index is written, calling it again gives the same
 * table whatever lut held before.
 */
namespace EvvaTra.ScanningTemplate.LUT {
	public partial class LookUpTable {

        #region Get Look Up Table

        /// <summary>
        /// Takes no arguments and returns nothing, so all of its output lands in lut. Being
        /// private, it can be called only from inside LookUpTable. No bounds or null check happens
        /// here: lut must already exist and hold at least 256 elements. If lut is null, the first
        /// access throws and nothing is written. If lut is too short, the first write past its end
        /// throws after the lower entries have already been overwritten, which leaves a
        /// half-updated table behind.
        /// </summary>
        private void Set450nmLUT() {
            // Index 0 is the only entry whose three channels are all zero, and the only one where
            // Green equals Blue. From index 1 upward, Blue is always strictly larger than Green,
            // because Blue grows by one per index while Green grows far more slowly.
            lut[0].Red = 0;
            // Green is the only channel that repeats a value between neighbours. So two adjacent
            // indices often differ in Blue alone, as indices 0 through 3 do here with Green held
            // at 0.
            lut[0].Green = 0;
            lut[0].Blue = 0;

            // Blue tracks the index exactly across the whole table, rising by one per entry from 0
            // up to 255, while Red stays 0 in every entry. Only Green has to be read entry by
            // entry rather than from the index.
            lut[1].Red = 0;
            lut[1].Green = 0;
            lut[1].Blue = 1;

            lut[2].Red = 0;
            lut[2].Green = 0;
            lut[2].Blue = 2;

            lut[3].Red = 0;
            lut[3].Green = 0;
            lut[3].Blue = 3;

            // Green leaves 0 for the first time at index 4, after a run of four zero entries. From
            // here on, Green changes by exactly one at each step and holds each value for three or
            // four neighbouring indices. A hand edit to a single entry can break this steady,
            // never-falling staircase.
            lut[4].Red = 0;
            lut[4].Green = 1;
            lut[4].Blue = 4;

            lut[5].Red = 0;
            lut[5].Green = 1;
            lut[5].Blue = 5;

            lut[6].Red = 0;
            lut[6].Green = 1;
            lut[6].Blue = 6;

            lut[7].Red = 0;
            lut[7].Green = 1;
            lut[7].Blue = 7;

            // Worked example of the spacing: Green 1 spans indices 4 to 7 (four entries), while
            // Green 2 spans only 8 to 10 (three entries). The run lengths switch between four and
            // three instead of repeating with one fixed period.
            lut[8].Red = 0;
            lut[8].Green = 2;
            lut[8].Blue = 8;

            lut[9].Red = 0;
            lut[9].Green = 2;
            lut[9].Blue = 9;

            lut[10].Red = 0;
            lut[10].Green = 2;
            lut[10].Blue = 10;

            lut[11].Red = 0;
            lut[11].Green = 3;
            lut[11].Blue = 11;

            lut[12].Red = 0;
            lut[12].Green = 3;
            lut[12].Blue = 12;

            lut[13].Red = 0;
            lut[13].Green = 3;
            lut[13].Blue = 13;

            lut[14].Red = 0;
            lut[14].Green = 3;
            lut[14].Blue = 14;

            lut[15].Red = 0;
            lut[15].Green = 4;
            lut[15].Blue = 15;

            lut[16].Red = 0;
            lut[16].Green = 4;
            lut[16].Blue = 16;

            lut[17].Red = 0;
            lut[17].Green = 4;
            lut[17].Blue = 17;

            lut[18].Red = 0;
            lut[18].Green = 4;
            lut[18].Blue = 18;

            lut[19].Red = 0;
            lut[19].Green = 5;
            lut[19].Blue = 19;

            lut[20].Red = 0;
            lut[20].Green = 5;
            lut[20].Blue = 20;

            lut[21].Red = 0;
            lut[21].Green = 5;
            lut[21].Blue = 21;

            lut[22].Red = 0;
            lut[22].Green = 6;
            lut[22].Blue = 22;

            lut[23].Red = 0;
            lut[23].Green = 6;
            lut[23].Blue = 23;

            lut[24].Red = 0;
            lut[24].Green = 6;
            lut[24].Blue = 24;

            lut[25].Red = 0;
            lut[25].Green = 6;
            lut[25].Blue = 25;

            lut[26].Red = 0;
            lut[26].Green = 7;
            lut[26].Blue = 26;

            lut[27].Red = 0;
            lut[27].Green = 7;
            lut[27].Blue = 27;

            lut[28].Red = 0;
            lut[28].Green = 7;
            lut[28].Blue = 28;

            lut[29].Red = 0;
            lut[29].Green = 8;
            lut[29].Blue = 29;

            lut[30].Red = 0;
            lut[30].Green = 8;
            lut[30].Blue = 30;

            lut[31].Red = 0;
            lut[31].Green = 8;
            lut[31].Blue = 31;

            // At index 32, Green is 8, exactly a quarter of the index. This one-to-four ratio does
            // not hold everywhere: index 64 further down has Green 17 rather than 16.
            lut[32].Red = 0;
            lut[32].Green = 8;
            lut[32].Blue = 32;

            lut[33].Red = 0;
            lut[33].Green = 9;
            lut[33].Blue = 33;

            lut[34].Red = 0;
            lut[34].Green = 9;
            lut[34].Blue = 34;

            lut[35].Red = 0;
            lut[35].Green = 9;
            lut[35].Blue = 35;

            lut[36].Red = 0;
            lut[36].Green = 9;
            lut[36].Blue = 36;

            lut[37].Red = 0;
            lut[37].Green = 10;
            lut[37].Blue = 37;

            lut[38].Red = 0;
            lut[38].Green = 10;
            lut[38].Blue = 38;

            lut[39].Red = 0;
            lut[39].Green = 10;
            lut[39].Blue = 39;

            lut[40].Red = 0;
            lut[40].Green = 11;
            lut[40].Blue = 40;

            lut[41].Red = 0;
            lut[41].Green = 11;
            lut[41].Blue = 41;

            lut[42].Red = 0;
            lut[42].Green = 11;
            lut[42].Blue = 42;

            lut[43].Red = 0;
            lut[43].Green = 11;
            lut[43].Blue = 43;

            lut[44].Red = 0;
            lut[44].Green = 12;
            lut[44].Blue = 44;

            lut[45].Red = 0;
            lut[45].Green = 12;
            lut[45].Blue = 45;

            lut[46].Red = 0;
            lut[46].Green = 12;
            lut[46].Blue = 46;

            lut[47].Red = 0;
            lut[47].Green = 12;
            lut[47].Blue = 47;

            lut[48].Red = 0;
            lut[48].Green = 13;
            lut[48].Blue = 48;

            lut[49].Red = 0;
            lut[49].Green = 13;
            lut[49].Blue = 49;

            lut[50].Red = 0;
            lut[50].Green = 13;
            lut[50].Blue = 50;

            lut[51].Red = 0;
            lut[51].Green = 14;
            lut[51].Blue = 51;

            lut[52].Red = 0;
            lut[52].Green = 14;
            lut[52].Blue = 52;

            lut[53].Red = 0;
            lut[53].Green = 14;
            lut[53].Blue = 53;

            lut[54].Red = 0;
            lut[54].Green = 14;
            lut[54].Blue = 54;

            lut[55].Red = 0;
            lut[55].Green = 15;
            lut[55].Blue = 55;

            lut[56].Red = 0;
            lut[56].Green = 15;
            lut[56].Blue = 56;

            lut[57].Red = 0;
            lut[57].Green = 15;
            lut[57].Blue = 57;

            lut[58].Red = 0;
            lut[58].Green = 16;
            lut[58].Blue = 58;

            lut[59].Red = 0;
            lut[59].Green = 16;
            lut[59].Blue = 59;

            lut[60].Red = 0;
            lut[60].Green = 16;
            lut[60].Blue = 60;

            lut[61].Red = 0;
            lut[61].Green = 16;
            lut[61].Blue = 61;

            lut[62].Red = 0;
            lut[62].Green = 17;
            lut[62].Blue = 62;

            lut[63].Red = 0;
            lut[63].Green = 17;
            lut[63].Blue = 63;

            // At a quarter of the index range, index 64, Green is 17 and Blue is 64. That Green
            // value is a little under a quarter of the final Green of 70.
            lut[64].Red = 0;
            lut[64].Green = 17;
            lut[64].Blue = 64;

            lut[65].Red = 0;
            lut[65].Green = 17;
            lut[65].Blue = 65;

            lut[66].Red = 0;
            lut[66].Green = 18;
            lut[66].Blue = 66;

            lut[67].Red = 0;
            lut[67].Green = 18;
            lut[67].Blue = 67;

            lut[68].Red = 0;
            lut[68].Green = 18;
            lut[68].Blue = 68;

            lut[69].Red = 0;
            lut[69].Green = 19;
            lut[69].Blue = 69;

            lut[70].Red = 0;
            lut[70].Green = 19;
            lut[70].Blue = 70;

            lut[71].Red = 0;
            lut[71].Green = 19;
            lut[71].Blue = 71;

            lut[72].Red = 0;
            lut[72].Green = 19;
            lut[72].Blue = 72;

            lut[73].Red = 0;
            lut[73].Green = 20;
            lut[73].Blue = 73;

            lut[74].Red = 0;
            lut[74].Green = 20;
            lut[74].Blue = 74;

            lut[75].Red = 0;
            lut[75].Green = 20;
            lut[75].Blue = 75;

            lut[76].Red = 0;
            lut[76].Green = 20;
            lut[76].Blue = 76;

            lut[77].Red = 0;
            lut[77].Green = 21;
            lut[77].Blue = 77;

            lut[78].Red = 0;
            lut[78].Green = 21;
            lut[78].Blue = 78;

            lut[79].Red = 0;
            lut[79].Green = 21;
            lut[79].Blue = 79;

            lut[80].Red = 0;
            lut[80].Green = 22;
            lut[80].Blue = 80;

            lut[81].Red = 0;
            lut[81].Green = 22;
            lut[81].Blue = 81;

            lut[82].Red = 0;
            lut[82].Green = 22;
            lut[82].Blue = 82;

            lut[83].Red = 0;
            lut[83].Green = 22;
            lut[83].Blue = 83;

            lut[84].Red = 0;
            lut[84].Green = 23;
            lut[84].Blue = 84;

            lut[85].Red = 0;
            lut[85].Green = 23;
            lut[85].Blue = 85;

            lut[86].Red = 0;
            lut[86].Green = 23;
            lut[86].Blue = 86;

            lut[87].Red = 0;
            lut[87].Green = 24;
            lut[87].Blue = 87;

            lut[88].Red = 0;
            lut[88].Green = 24;
            lut[88].Blue = 88;

            lut[89].Red = 0;
            lut[89].Green = 24;
            lut[89].Blue = 89;

            lut[90].Red = 0;
            lut[90].Green = 24;
            lut[90].Blue = 90;

            lut[91].Red = 0;
            lut[91].Green = 25;
            lut[91].Blue = 91;

            lut[92].Red = 0;
            lut[92].Green = 25;
            lut[92].Blue = 92;

            lut[93].Red = 0;
            lut[93].Green = 25;
            lut[93].Blue = 93;

            lut[94].Red = 0;
            lut[94].Green = 25;
            lut[94].Blue = 94;

            lut[95].Red = 0;
            lut[95].Green = 26;
            lut[95].Blue = 95;

            lut[96].Red = 0;
            lut[96].Green = 26;
            lut[96].Blue = 96;

            lut[97].Red = 0;
            lut[97].Green = 26;
            lut[97].Blue = 97;

            lut[98].Red = 0;
            lut[98].Green = 27;
            lut[98].Blue = 98;

            lut[99].Red = 0;
            lut[99].Green = 27;
            lut[99].Blue = 99;

            lut[100].Red = 0;
            lut[100].Green = 27;
            lut[100].Blue = 100;

            lut[101].Red = 0;
            lut[101].Green = 27;
            lut[101].Blue = 101;

            lut[102].Red = 0;
            lut[102].Green = 28;
            lut[102].Blue = 102;

            lut[103].Red = 0;
            lut[103].Green = 28;
            lut[103].Blue = 103;

            lut[104].Red = 0;
            lut[104].Green = 28;
            lut[104].Blue = 104;

            lut[105].Red = 0;
            lut[105].Green = 28;
            lut[105].Blue = 105;

            lut[106].Red = 0;
            lut[106].Green = 29;
            lut[106].Blue = 106;

            lut[107].Red = 0;
            lut[107].Green = 29;
            lut[107].Blue = 107;

            lut[108].Red = 0;
            lut[108].Green = 29;
            lut[108].Blue = 108;

            lut[109].Red = 0;
            lut[109].Green = 30;
            lut[109].Blue = 109;

            lut[110].Red = 0;
            lut[110].Green = 30;
            lut[110].Blue = 110;

            lut[111].Red = 0;
            lut[111].Green = 30;
            lut[111].Blue = 111;

            lut[112].Red = 0;
            lut[112].Green = 30;
            lut[112].Blue = 112;

            lut[113].Red = 0;
            lut[113].Green = 31;
            lut[113].Blue = 113;

            lut[114].Red = 0;
            lut[114].Green = 31;
            lut[114].Blue = 114;

            lut[115].Red = 0;
            lut[115].Green = 31;
            lut[115].Blue = 115;

            lut[116].Red = 0;
            lut[116].Green = 32;
            lut[116].Blue = 116;

            lut[117].Red = 0;
            lut[117].Green = 32;
            lut[117].Blue = 117;

            lut[118].Red = 0;
            lut[118].Green = 32;
            lut[118].Blue = 118;

            lut[119].Red = 0;
            lut[119].Green = 32;
            lut[119].Blue = 119;

            lut[120].Red = 0;
            lut[120].Green = 33;
            lut[120].Blue = 120;

            lut[121].Red = 0;
            lut[121].Green = 33;
            lut[121].Blue = 121;

            lut[122].Red = 0;
            lut[122].Green = 33;
            lut[122].Blue = 122;

            lut[123].Red = 0;
            lut[123].Green = 33;
            lut[123].Blue = 123;

            lut[124].Red = 0;
            lut[124].Green = 34;
            lut[124].Blue = 124;

            lut[125].Red = 0;
            lut[125].Green = 34;
            lut[125].Blue = 125;

            lut[126].Red = 0;
            lut[126].Green = 34;
            lut[126].Blue = 126;

            // Indices 127 and 128 straddle the middle of the range and share Green 35. That is
            // exactly half of the top Green value of 70, while Blue passes from 127 to 128 across
            // them.
            lut[127].Red = 0;
            lut[127].Green = 35;
            lut[127].Blue = 127;

            lut[128].Red = 0;
            lut[128].Green = 35;
            lut[128].Blue = 128;

            lut[129].Red = 0;
            lut[129].Green = 35;
            lut[129].Blue = 129;

            lut[130].Red = 0;
            lut[130].Green = 35;
            lut[130].Blue = 130;

            lut[131].Red = 0;
            lut[131].Green = 36;
            lut[131].Blue = 131;

            lut[132].Red = 0;
            lut[132].Green = 36;
            lut[132].Blue = 132;

            lut[133].Red = 0;
            lut[133].Green = 36;
            lut[133].Blue = 133;

            lut[134].Red = 0;
            lut[134].Green = 36;
            lut[134].Blue = 134;

            lut[135].Red = 0;
            lut[135].Green = 37;
            lut[135].Blue = 135;

            lut[136].Red = 0;
            lut[136].Green = 37;
            lut[136].Blue = 136;

            lut[137].Red = 0;
            lut[137].Green = 37;
            lut[137].Blue = 137;

            lut[138].Red = 0;
            lut[138].Green = 38;
            lut[138].Blue = 138;

            lut[139].Red = 0;
            lut[139].Green = 38;
            lut[139].Blue = 139;

            lut[140].Red = 0;
            lut[140].Green = 38;
            lut[140].Blue = 140;

            lut[141].Red = 0;
            lut[141].Green = 38;
            lut[141].Blue = 141;

            lut[142].Red = 0;
            lut[142].Green = 39;
            lut[142].Blue = 142;

            lut[143].Red = 0;
            lut[143].Green = 39;
            lut[143].Blue = 143;

            lut[144].Red = 0;
            lut[144].Green = 39;
            lut[144].Blue = 144;

            // Green first reaches 40 at index 145, which is 40 steps over 145 indices, or one step
            // about every 3.6 entries. The whole table keeps a similar pace, spreading 70 Green
            // steps over 255 indices.
            lut[145].Red = 0;
            lut[145].Green = 40;
            lut[145].Blue = 145;

            lut[146].Red = 0;
            lut[146].Green = 40;
            lut[146].Blue = 146;

            lut[147].Red = 0;
            lut[147].Green = 40;
            lut[147].Blue = 147;

            lut[148].Red = 0;
            lut[148].Green = 40;
            lut[148].Blue = 148;

            lut[149].Red = 0;
            lut[149].Green = 41;
            lut[149].Blue = 149;

            lut[150].Red = 0;
            lut[150].Green = 41;
            lut[150].Blue = 150;

            lut[151].Red = 0;
            lut[151].Green = 41;
            lut[151].Blue = 151;

            lut[152].Red = 0;
            lut[152].Green = 41;
            lut[152].Blue = 152;

            lut[153].Red = 0;
            lut[153].Green = 42;
            lut[153].Blue = 153;

            lut[154].Red = 0;
            lut[154].Green = 42;
            lut[154].Blue = 154;

            lut[155].Red = 0;
            lut[155].Green = 42;
            lut[155].Blue = 155;

            lut[156].Red = 0;
            lut[156].Green = 43;
            lut[156].Blue = 156;

            lut[157].Red = 0;
            lut[157].Green = 43;
            lut[157].Blue = 157;

            lut[158].Red = 0;
            lut[158].Green = 43;
            lut[158].Blue = 158;

            lut[159].Red = 0;
            lut[159].Green = 43;
            lut[159].Blue = 159;

            lut[160].Red = 0;
            lut[160].Green = 44;
            lut[160].Blue = 160;

            lut[161].Red = 0;
            lut[161].Green = 44;
            lut[161].Blue = 161;

            lut[162].Red = 0;
            lut[162].Green = 44;
            lut[162].Blue = 162;

            lut[163].Red = 0;
            lut[163].Green = 44;
            lut[163].Blue = 163;

            lut[164].Red = 0;
            lut[164].Green = 45;
            lut[164].Blue = 164;

            lut[165].Red = 0;
            lut[165].Green = 45;
            lut[165].Blue = 165;

            lut[166].Red = 0;
            lut[166].Green = 45;
            lut[166].Blue = 166;

            lut[167].Red = 0;
            lut[167].Green = 46;
            lut[167].Blue = 167;

            lut[168].Red = 0;
            lut[168].Green = 46;
            lut[168].Blue = 168;

            lut[169].Red = 0;
            lut[169].Green = 46;
            lut[169].Blue = 169;

            lut[170].Red = 0;
            lut[170].Green = 46;
            lut[170].Blue = 170;

            lut[171].Red = 0;
            lut[171].Green = 47;
            lut[171].Blue = 171;

            lut[172].Red = 0;
            lut[172].Green = 47;
            lut[172].Blue = 172;

            lut[173].Red = 0;
            lut[173].Green = 47;
            lut[173].Blue = 173;

            lut[174].Red = 0;
            lut[174].Green = 48;
            lut[174].Blue = 174;

            lut[175].Red = 0;
            lut[175].Green = 48;
            lut[175].Blue = 175;

            lut[176].Red = 0;
            lut[176].Green = 48;
            lut[176].Blue = 176;

            lut[177].Red = 0;
            lut[177].Green = 48;
            lut[177].Blue = 177;

            lut[178].Red = 0;
            lut[178].Green = 49;
            lut[178].Blue = 178;

            lut[179].Red = 0;
            lut[179].Green = 49;
            lut[179].Blue = 179;

            lut[180].Red = 0;
            lut[180].Green = 49;
            lut[180].Blue = 180;

            lut[181].Red = 0;
            lut[181].Green = 49;
            lut[181].Blue = 181;

            lut[182].Red = 0;
            lut[182].Green = 50;
            lut[182].Blue = 182;

            lut[183].Red = 0;
            lut[183].Green = 50;
            lut[183].Blue = 183;

            lut[184].Red = 0;
            lut[184].Green = 50;
            lut[184].Blue = 184;

            lut[185].Red = 0;
            lut[185].Green = 51;
            lut[185].Blue = 185;

            lut[186].Red = 0;
            lut[186].Green = 51;
            lut[186].Blue = 186;

            lut[187].Red = 0;
            lut[187].Green = 51;
            lut[187].Blue = 187;

            lut[188].Red = 0;
            lut[188].Green = 51;
            lut[188].Blue = 188;

            lut[189].Red = 0;
            lut[189].Green = 52;
            lut[189].Blue = 189;

            lut[190].Red = 0;
            lut[190].Green = 52;
            lut[190].Blue = 190;

            lut[191].Red = 0;
            lut[191].Green = 52;
            lut[191].Blue = 191;

            // At three quarters of the range, index 192, Green is 52 and Blue is 192, a
            // Green-to-Blue ratio near 0.27. Through the upper part of the table that ratio stays
            // close to the final 70 over 255.
            lut[192].Red = 0;
            lut[192].Green = 52;
            lut[192].Blue = 192;

            lut[193].Red = 0;
            lut[193].Green = 53;
            lut[193].Blue = 193;

            lut[194].Red = 0;
            lut[194].Green = 53;
            lut[194].Blue = 194;

            lut[195].Red = 0;
            lut[195].Green = 53;
            lut[195].Blue = 195;

            lut[196].Red = 0;
            lut[196].Green = 54;
            lut[196].Blue = 196;

            lut[197].Red = 0;
            lut[197].Green = 54;
            lut[197].Blue = 197;

            lut[198].Red = 0;
            lut[198].Green = 54;
            lut[198].Blue = 198;

            lut[199].Red = 0;
            lut[199].Green = 54;
            lut[199].Blue = 199;

            lut[200].Red = 0;
            lut[200].Green = 55;
            lut[200].Blue = 200;

            lut[201].Red = 0;
            lut[201].Green = 55;
            lut[201].Blue = 201;

            lut[202].Red = 0;
            lut[202].Green = 55;
            lut[202].Blue = 202;

            lut[203].Red = 0;
            lut[203].Green = 56;
            lut[203].Blue = 203;

            lut[204].Red = 0;
            lut[204].Green = 56;
            lut[204].Blue = 204;

            lut[205].Red = 0;
            lut[205].Green = 56;
            lut[205].Blue = 205;

            lut[206].Red = 0;
            lut[206].Green = 56;
            lut[206].Blue = 206;

            lut[207].Red = 0;
            lut[207].Green = 57;
            lut[207].Blue = 207;

            lut[208].Red = 0;
            lut[208].Green = 57;
            lut[208].Blue = 208;

            lut[209].Red = 0;
            lut[209].Green = 57;
            lut[209].Blue = 209;

            lut[210].Red = 0;
            lut[210].Green = 57;
            lut[210].Blue = 210;

            lut[211].Red = 0;
            lut[211].Green = 58;
            lut[211].Blue = 211;

            lut[212].Red = 0;
            lut[212].Green = 58;
            lut[212].Blue = 212;

            lut[213].Red = 0;
            lut[213].Green = 58;
            lut[213].Blue = 213;

            lut[214].Red = 0;
            lut[214].Green = 59;
            lut[214].Blue = 214;

            lut[215].Red = 0;
            lut[215].Green = 59;
            lut[215].Blue = 215;

            lut[216].Red = 0;
            lut[216].Green = 59;
            lut[216].Blue = 216;

            lut[217].Red = 0;
            lut[217].Green = 59;
            lut[217].Blue = 217;

            lut[218].Red = 0;
            lut[218].Green = 60;
            lut[218].Blue = 218;

            lut[219].Red = 0;
            lut[219].Green = 60;
            lut[219].Blue = 219;

            lut[220].Red = 0;
            lut[220].Green = 60;
            lut[220].Blue = 220;

            lut[221].Red = 0;
            lut[221].Green = 60;
            lut[221].Blue = 221;

            lut[222].Red = 0;
            lut[222].Green = 61;
            lut[222].Blue = 222;

            lut[223].Red = 0;
            lut[223].Green = 61;
            lut[223].Blue = 223;

            lut[224].Red = 0;
            lut[224].Green = 61;
            lut[224].Blue = 224;

            lut[225].Red = 0;
            lut[225].Green = 62;
            lut[225].Blue = 225;

            lut[226].Red = 0;
            lut[226].Green = 62;
            lut[226].Blue = 226;

            lut[227].Red = 0;
            lut[227].Green = 62;
            lut[227].Blue = 227;

            lut[228].Red = 0;
            lut[228].Green = 62;
            lut[228].Blue = 228;

            lut[229].Red = 0;
            lut[229].Green = 63;
            lut[229].Blue = 229;

            lut[230].Red = 0;
            lut[230].Green = 63;
            lut[230].Blue = 230;

            lut[231].Red = 0;
            lut[231].Green = 63;
            lut[231].Blue = 231;

            lut[232].Red = 0;
            lut[232].Green = 64;
            lut[232].Blue = 232;

            lut[233].Red = 0;
            lut[233].Green = 64;
            lut[233].Blue = 233;

            lut[234].Red = 0;
            lut[234].Green = 64;
            lut[234].Blue = 234;

            lut[235].Red = 0;
            lut[235].Green = 64;
            lut[235].Blue = 235;

            lut[236].Red = 0;
            lut[236].Green = 65;
            lut[236].Blue = 236;

            lut[237].Red = 0;
            lut[237].Green = 65;
            lut[237].Blue = 237;

            lut[238].Red = 0;
            lut[238].Green = 65;
            lut[238].Blue = 238;

            lut[239].Red = 0;
            lut[239].Green = 65;
            lut[239].Blue = 239;

            // From index 240 upward, Green takes only the values 66 to 70. The largest Blue values
            // therefore always pair with a Green far below them, and Green never exceeds 70
            // anywhere in the table.
            lut[240].Red = 0;
            lut[240].Green = 66;
            lut[240].Blue = 240;

            lut[241].Red = 0;
            lut[241].Green = 66;
            lut[241].Blue = 241;

            lut[242].Red = 0;
            lut[242].Green = 66;
            lut[242].Blue = 242;

            lut[243].Red = 0;
            lut[243].Green = 67;
            lut[243].Blue = 243;

            lut[244].Red = 0;
            lut[244].Green = 67;
            lut[244].Blue = 244;

            lut[245].Red = 0;
            lut[245].Green = 67;
            lut[245].Blue = 245;

            lut[246].Red = 0;
            lut[246].Green = 67;
            lut[246].Blue = 246;

            lut[247].Red = 0;
            lut[247].Green = 68;
            lut[247].Blue = 247;

            lut[248].Red = 0;
            lut[248].Green = 68;
            lut[248].Blue = 248;

            lut[249].Red = 0;
            lut[249].Green = 68;
            lut[249].Blue = 249;

            lut[250].Red = 0;
            lut[250].Green = 68;
            lut[250].Blue = 250;

            // The last steps: Green 69 covers indices 251 to 253. The final run of Green 70 then
            // has only two entries, 254 and 255, shorter than every earlier run of the staircase.
            lut[251].Red = 0;
            lut[251].Green = 69;
            lut[251].Blue = 251;

            lut[252].Red = 0;
            lut[252].Green = 69;
            lut[252].Blue = 252;

            lut[253].Red = 0;
            lut[253].Green = 69;
            lut[253].Blue = 253;

            lut[254].Red = 0;
            lut[254].Green = 70;
            lut[254].Blue = 254;

            // Index 255 is the last entry written and holds the largest Blue (255) and the largest
            // Green (70) in the table. Every value written lies between 0 and 255, so each fits an
            // 8-bit channel. Nothing above index 255 is touched, so if lut is longer, those extra
            // entries keep whatever they held before.
            lut[255].Red = 0;
            lut[255].Green = 70;
            lut[255].Blue = 255;
        }
        #endregion
    }
}
