/*
 * Fills the class's colour table m_LUT with a ramp for 256 input levels. Each index i gets Green
 * equal to i, Blue 0, and Red close to half of i. The Red values follow (i + i/65) / 2 in integer
 * arithmetic. So Red rises by one every two levels, but gains an extra step at 65, 130 and 195,
 * and reaches 129 at index 255 instead of 127. The method writes only entries 0 to 255, so m_LUT
 * must already hold at least that many entries when it runs. All three channels of each of those
 * entries are overwritten, so their earlier contents have no effect on the result.
 */
using ALRATO.IA.LUT;

namespace ALRATO.IA.LUT
	{
	public partial class LookUpTable
		{
		/// <summary>
		/// Every row is a literal assignment, so editing one row changes the colour for that single
		/// index only. If the ramp is to stay smooth, the Red column has to keep the (i + i/65) / 2
		/// pattern by hand. The index runs from 0 to 255, one entry for each possible 8-bit value.
		/// Entries above 255, if m_LUT has any, are left as they were.
		/// </summary>
		private void SetGFPLUT()									// appropriate for 8-bit images
			{
			// Index 0 maps to all channels at zero. Blue stays 0 on every row, so each entry mixes
			// only red and green. Up to index 64 the i/65 term is 0, so Red is simply i/2 with
			// integer division: indices 0 and 1 both give 0, and 2 and 3 both give 1.
			m_LUT[0].Red = 0;	m_LUT[0].Green = 0;		m_LUT[0].Blue = 0;
			m_LUT[1].Red = 0;	m_LUT[1].Green = 1;		m_LUT[1].Blue = 0;
			m_LUT[2].Red = 1;	m_LUT[2].Green = 2;		m_LUT[2].Blue = 0;
			m_LUT[3].Red = 1;	m_LUT[3].Green = 3;		m_LUT[3].Blue = 0;
			m_LUT[4].Red = 2;	m_LUT[4].Green = 4;		m_LUT[4].Blue = 0;

			m_LUT[5].Red = 2;	m_LUT[5].Green = 5;		m_LUT[5].Blue = 0;
			m_LUT[6].Red = 3;	m_LUT[6].Green = 6;		m_LUT[6].Blue = 0;
			m_LUT[7].Red = 3;	m_LUT[7].Green = 7;		m_LUT[7].Blue = 0;
			m_LUT[8].Red = 4;	m_LUT[8].Green = 8;		m_LUT[8].Blue = 0;
			m_LUT[9].Red = 4;	m_LUT[9].Green = 9;		m_LUT[9].Blue = 0;

			// Green tracks the index exactly on every row and carries the full 0..255 range, while
			// Red runs at about half of it. For example, index 10 gives Red 5 and Green 10.
			m_LUT[10].Red = 5;		m_LUT[10].Green = 10;	m_LUT[10].Blue = 0;
			m_LUT[11].Red = 5;		m_LUT[11].Green = 11;	m_LUT[11].Blue = 0;
			m_LUT[12].Red = 6;		m_LUT[12].Green = 12;	m_LUT[12].Blue = 0;
			m_LUT[13].Red = 6;		m_LUT[13].Green = 13;	m_LUT[13].Blue = 0;
			m_LUT[14].Red = 7;		m_LUT[14].Green = 14;	m_LUT[14].Blue = 0;

			m_LUT[15].Red = 7;		m_LUT[15].Green = 15;	m_LUT[15].Blue = 0;
			m_LUT[16].Red = 8;		m_LUT[16].Green = 16;	m_LUT[16].Blue = 0;
			m_LUT[17].Red = 8;		m_LUT[17].Green = 17;	m_LUT[17].Blue = 0;
			m_LUT[18].Red = 9;		m_LUT[18].Green = 18;	m_LUT[18].Blue = 0;
			m_LUT[19].Red = 9;		m_LUT[19].Green = 19;	m_LUT[19].Blue = 0;

			m_LUT[20].Red = 10;		m_LUT[20].Green = 20;	m_LUT[20].Blue = 0;
			m_LUT[21].Red = 10;		m_LUT[21].Green = 21;	m_LUT[21].Blue = 0;
			m_LUT[22].Red = 11;		m_LUT[22].Green = 22;	m_LUT[22].Blue = 0;
			m_LUT[23].Red = 11;		m_LUT[23].Green = 23;	m_LUT[23].Blue = 0;
			m_LUT[24].Red = 12;		m_LUT[24].Green = 24;	m_LUT[24].Blue = 0;

			m_LUT[25].Red = 12;		m_LUT[25].Green = 25;	m_LUT[25].Blue = 0;
			m_LUT[26].Red = 13;		m_LUT[26].Green = 26;	m_LUT[26].Blue = 0;
			m_LUT[27].Red = 13;		m_LUT[27].Green = 27;	m_LUT[27].Blue = 0;
			m_LUT[28].Red = 14;		m_LUT[28].Green = 28;	m_LUT[28].Blue = 0;
			m_LUT[29].Red = 14;		m_LUT[29].Green = 29;	m_LUT[29].Blue = 0;

			// In this first run, each even index i and the odd index after it share Red = i/2. For
			// example, 30 and 31 both give 15.
			m_LUT[30].Red = 15;		m_LUT[30].Green = 30;	m_LUT[30].Blue = 0;

			m_LUT[31].Red = 15;		m_LUT[31].Green = 31;	m_LUT[31].Blue = 0;

			m_LUT[32].Red = 16;		m_LUT[32].Green = 32;	m_LUT[32].Blue = 0;

			m_LUT[33].Red = 16;		m_LUT[33].Green = 33;	m_LUT[33].Blue = 0;

			m_LUT[34].Red = 17;		m_LUT[34].Green = 34;	m_LUT[34].Blue = 0;

			m_LUT[35].Red = 17;		m_LUT[35].Green = 35;	m_LUT[35].Blue = 0;

			m_LUT[36].Red = 18;		m_LUT[36].Green = 36;	m_LUT[36].Blue = 0;

			m_LUT[37].Red = 18;		m_LUT[37].Green = 37;	m_LUT[37].Blue = 0;

			m_LUT[38].Red = 19;		m_LUT[38].Green = 38;	m_LUT[38].Blue = 0;

			m_LUT[39].Red = 19;		m_LUT[39].Green = 39;	m_LUT[39].Blue = 0;

			m_LUT[40].Red = 20;		m_LUT[40].Green = 40;	m_LUT[40].Blue = 0;

			m_LUT[41].Red = 20;		m_LUT[41].Green = 41;	m_LUT[41].Blue = 0;

			m_LUT[42].Red = 21;		m_LUT[42].Green = 42;	m_LUT[42].Blue = 0;

			m_LUT[43].Red = 21;		m_LUT[43].Green = 43;	m_LUT[43].Blue = 0;

			m_LUT[44].Red = 22;		m_LUT[44].Green = 44;	m_LUT[44].Blue = 0;

			m_LUT[45].Red = 22;		m_LUT[45].Green = 45;	m_LUT[45].Blue = 0;

			m_LUT[46].Red = 23;		m_LUT[46].Green = 46;	m_LUT[46].Blue = 0;

			m_LUT[47].Red = 23;		m_LUT[47].Green = 47;	m_LUT[47].Blue = 0;

			m_LUT[48].Red = 24;		m_LUT[48].Green = 48;	m_LUT[48].Blue = 0;

			m_LUT[49].Red = 24;		m_LUT[49].Green = 49;	m_LUT[49].Blue = 0;

			m_LUT[50].Red = 25;		m_LUT[50].Green = 50;	m_LUT[50].Blue = 0;

			m_LUT[51].Red = 25;		m_LUT[51].Green = 51;	m_LUT[51].Blue = 0;

			m_LUT[52].Red = 26;		m_LUT[52].Green = 52;	m_LUT[52].Blue = 0;

			m_LUT[53].Red = 26;		m_LUT[53].Green = 53;	m_LUT[53].Blue = 0;

			m_LUT[54].Red = 27;		m_LUT[54].Green = 54;	m_LUT[54].Blue = 0;

			m_LUT[55].Red = 27;		m_LUT[55].Green = 55;	m_LUT[55].Blue = 0;

			m_LUT[56].Red = 28;		m_LUT[56].Green = 56;	m_LUT[56].Blue = 0;

			m_LUT[57].Red = 28;		m_LUT[57].Green = 57;	m_LUT[57].Blue = 0;

			m_LUT[58].Red = 29;		m_LUT[58].Green = 58;	m_LUT[58].Blue = 0;

			m_LUT[59].Red = 29;		m_LUT[59].Green = 59;	m_LUT[59].Blue = 0;

			m_LUT[60].Red = 30;		m_LUT[60].Green = 60;	m_LUT[60].Blue = 0;

			m_LUT[61].Red = 30;		m_LUT[61].Green = 61;	m_LUT[61].Blue = 0;

			m_LUT[62].Red = 31;		m_LUT[62].Green = 62;	m_LUT[62].Blue = 0;

			m_LUT[63].Red = 31;		m_LUT[63].Green = 63;	m_LUT[63].Blue = 0;

			// Index 64 gives 64 / 2 = 32, the last value of the plain i/2 run. It stands alone
			// rather than in a pair, because index 65 already moves on to 33.
			m_LUT[64].Red = 32;		m_LUT[64].Green = 64;	m_LUT[64].Blue = 0;

			// First extra step: from 65 the i/65 term becomes 1, so Red is (i + 1) / 2. That gives
			// (65 + 1) / 2 = 33 here, where i/2 alone would give 32. Pairs now start on odd
			// indices: 65 and 66 share 33, and 67 and 68 share 34.
			m_LUT[65].Red = 33;		m_LUT[65].Green = 65;	m_LUT[65].Blue = 0;

			m_LUT[66].Red = 33;		m_LUT[66].Green = 66;	m_LUT[66].Blue = 0;

			m_LUT[67].Red = 34;		m_LUT[67].Green = 67;	m_LUT[67].Blue = 0;

			m_LUT[68].Red = 34;		m_LUT[68].Green = 68;	m_LUT[68].Blue = 0;

			m_LUT[69].Red = 35;		m_LUT[69].Green = 69;	m_LUT[69].Blue = 0;

			m_LUT[70].Red = 35;		m_LUT[70].Green = 70;	m_LUT[70].Blue = 0;

			m_LUT[71].Red = 36;		m_LUT[71].Green = 71;	m_LUT[71].Blue = 0;

			m_LUT[72].Red = 36;		m_LUT[72].Green = 72;	m_LUT[72].Blue = 0;

			m_LUT[73].Red = 37;		m_LUT[73].Green = 73;	m_LUT[73].Blue = 0;

			m_LUT[74].Red = 37;		m_LUT[74].Green = 74;	m_LUT[74].Blue = 0;

			m_LUT[75].Red = 38;		m_LUT[75].Green = 75;	m_LUT[75].Blue = 0;

			m_LUT[76].Red = 38;		m_LUT[76].Green = 76;	m_LUT[76].Blue = 0;

			m_LUT[77].Red = 39;		m_LUT[77].Green = 77;	m_LUT[77].Blue = 0;

			m_LUT[78].Red = 39;		m_LUT[78].Green = 78;	m_LUT[78].Blue = 0;

			m_LUT[79].Red = 40;		m_LUT[79].Green = 79;	m_LUT[79].Blue = 0;

			m_LUT[80].Red = 40;		m_LUT[80].Green = 80;	m_LUT[80].Blue = 0;

			m_LUT[81].Red = 41;		m_LUT[81].Green = 81;	m_LUT[81].Blue = 0;

			m_LUT[82].Red = 41;		m_LUT[82].Green = 82;	m_LUT[82].Blue = 0;

			m_LUT[83].Red = 42;		m_LUT[83].Green = 83;	m_LUT[83].Blue = 0;

			m_LUT[84].Red = 42;		m_LUT[84].Green = 84;	m_LUT[84].Blue = 0;

			m_LUT[85].Red = 43;		m_LUT[85].Green = 85;	m_LUT[85].Blue = 0;

			m_LUT[86].Red = 43;		m_LUT[86].Green = 86;	m_LUT[86].Blue = 0;

			m_LUT[87].Red = 44;		m_LUT[87].Green = 87;	m_LUT[87].Blue = 0;

			m_LUT[88].Red = 44;		m_LUT[88].Green = 88;	m_LUT[88].Blue = 0;

			m_LUT[89].Red = 45;		m_LUT[89].Green = 89;	m_LUT[89].Blue = 0;

			m_LUT[90].Red = 45;		m_LUT[90].Green = 90;	m_LUT[90].Blue = 0;

			m_LUT[91].Red = 46;		m_LUT[91].Green = 91;	m_LUT[91].Blue = 0;

			m_LUT[92].Red = 46;		m_LUT[92].Green = 92;	m_LUT[92].Blue = 0;

			m_LUT[93].Red = 47;		m_LUT[93].Green = 93;	m_LUT[93].Blue = 0;

			m_LUT[94].Red = 47;		m_LUT[94].Green = 94;	m_LUT[94].Blue = 0;

			m_LUT[95].Red = 48;		m_LUT[95].Green = 95;	m_LUT[95].Blue = 0;

			m_LUT[96].Red = 48;		m_LUT[96].Green = 96;	m_LUT[96].Blue = 0;

			m_LUT[97].Red = 49;		m_LUT[97].Green = 97;	m_LUT[97].Blue = 0;

			m_LUT[98].Red = 49;		m_LUT[98].Green = 98;	m_LUT[98].Blue = 0;

			// Still in the second run: (99 + 1) / 2 = 50, and index 100 gives (100 + 1) / 2 = 50
			// as well.
			m_LUT[99].Red = 50;		m_LUT[99].Green = 99;	m_LUT[99].Blue = 0;

			m_LUT[100].Red = 50;		m_LUT[100].Green = 100;	m_LUT[100].Blue = 0;

			m_LUT[101].Red = 51;		m_LUT[101].Green = 101;	m_LUT[101].Blue = 0;

			m_LUT[102].Red = 51;		m_LUT[102].Green = 102;	m_LUT[102].Blue = 0;

			m_LUT[103].Red = 52;		m_LUT[103].Green = 103;	m_LUT[103].Blue = 0;

			m_LUT[104].Red = 52;		m_LUT[104].Green = 104;	m_LUT[104].Blue = 0;

			m_LUT[105].Red = 53;		m_LUT[105].Green = 105;	m_LUT[105].Blue = 0;

			m_LUT[106].Red = 53;		m_LUT[106].Green = 106;	m_LUT[106].Blue = 0;

			m_LUT[107].Red = 54;		m_LUT[107].Green = 107;	m_LUT[107].Blue = 0;

			m_LUT[108].Red = 54;		m_LUT[108].Green = 108;	m_LUT[108].Blue = 0;

			m_LUT[109].Red = 55;		m_LUT[109].Green = 109;	m_LUT[109].Blue = 0;

			m_LUT[110].Red = 55;		m_LUT[110].Green = 110;	m_LUT[110].Blue = 0;

			m_LUT[111].Red = 56;		m_LUT[111].Green = 111;	m_LUT[111].Blue = 0;

			m_LUT[112].Red = 56;		m_LUT[112].Green = 112;	m_LUT[112].Blue = 0;

			m_LUT[113].Red = 57;		m_LUT[113].Green = 113;	m_LUT[113].Blue = 0;

			m_LUT[114].Red = 57;		m_LUT[114].Green = 114;	m_LUT[114].Blue = 0;

			m_LUT[115].Red = 58;		m_LUT[115].Green = 115;	m_LUT[115].Blue = 0;

			m_LUT[116].Red = 58;		m_LUT[116].Green = 116;	m_LUT[116].Blue = 0;

			m_LUT[117].Red = 59;		m_LUT[117].Green = 117;	m_LUT[117].Blue = 0;

			m_LUT[118].Red = 59;		m_LUT[118].Green = 118;	m_LUT[118].Blue = 0;

			m_LUT[119].Red = 60;		m_LUT[119].Green = 119;	m_LUT[119].Blue = 0;

			m_LUT[120].Red = 60;		m_LUT[120].Green = 120;	m_LUT[120].Blue = 0;

			m_LUT[121].Red = 61;		m_LUT[121].Green = 121;	m_LUT[121].Blue = 0;

			m_LUT[122].Red = 61;		m_LUT[122].Green = 122;	m_LUT[122].Blue = 0;

			m_LUT[123].Red = 62;		m_LUT[123].Green = 123;	m_LUT[123].Blue = 0;

			m_LUT[124].Red = 62;		m_LUT[124].Green = 124;	m_LUT[124].Blue = 0;

			m_LUT[125].Red = 63;		m_LUT[125].Green = 125;	m_LUT[125].Blue = 0;

			m_LUT[126].Red = 63;		m_LUT[126].Green = 126;	m_LUT[126].Blue = 0;

			m_LUT[127].Red = 64;		m_LUT[127].Green = 127;	m_LUT[127].Blue = 0;

			m_LUT[128].Red = 64;		m_LUT[128].Green = 128;	m_LUT[128].Blue = 0;

			// Index 129 closes the second run with (129 + 1) / 2 = 65. It is a single entry
			// because index 130 already reaches 66.
			m_LUT[129].Red = 65;		m_LUT[129].Green = 129;	m_LUT[129].Blue = 0;

			// Second extra step: from 130 the i/65 term is 2, so Red is (i + 2) / 2. That gives
			// (130 + 2) / 2 = 66, and pairs start on even indices again, with 130 and 131 sharing
			// 66.
			m_LUT[130].Red = 66;		m_LUT[130].Green = 130;	m_LUT[130].Blue = 0;

			m_LUT[131].Red = 66;		m_LUT[131].Green = 131;	m_LUT[131].Blue = 0;

			m_LUT[132].Red = 67;		m_LUT[132].Green = 132;	m_LUT[132].Blue = 0;

			m_LUT[133].Red = 67;		m_LUT[133].Green = 133;	m_LUT[133].Blue = 0;

			m_LUT[134].Red = 68;		m_LUT[134].Green = 134;	m_LUT[134].Blue = 0;

			m_LUT[135].Red = 68;		m_LUT[135].Green = 135;	m_LUT[135].Blue = 0;

			m_LUT[136].Red = 69;		m_LUT[136].Green = 136;	m_LUT[136].Blue = 0;

			m_LUT[137].Red = 69;		m_LUT[137].Green = 137;	m_LUT[137].Blue = 0;

			m_LUT[138].Red = 70;		m_LUT[138].Green = 138;	m_LUT[138].Blue = 0;

			m_LUT[139].Red = 70;		m_LUT[139].Green = 139;	m_LUT[139].Blue = 0;

			m_LUT[140].Red = 71;		m_LUT[140].Green = 140;	m_LUT[140].Blue = 0;

			m_LUT[141].Red = 71;		m_LUT[141].Green = 141;	m_LUT[141].Blue = 0;

			m_LUT[142].Red = 72;		m_LUT[142].Green = 142;	m_LUT[142].Blue = 0;

			m_LUT[143].Red = 72;		m_LUT[143].Green = 143;	m_LUT[143].Blue = 0;

			m_LUT[144].Red = 73;		m_LUT[144].Green = 144;	m_LUT[144].Blue = 0;

			m_LUT[145].Red = 73;		m_LUT[145].Green = 145;	m_LUT[145].Blue = 0;

			m_LUT[146].Red = 74;		m_LUT[146].Green = 146;	m_LUT[146].Blue = 0;

			m_LUT[147].Red = 74;		m_LUT[147].Green = 147;	m_LUT[147].Blue = 0;

			m_LUT[148].Red = 75;		m_LUT[148].Green = 148;	m_LUT[148].Blue = 0;

			m_LUT[149].Red = 75;		m_LUT[149].Green = 149;	m_LUT[149].Blue = 0;

			m_LUT[150].Red = 76;		m_LUT[150].Green = 150;	m_LUT[150].Blue = 0;

			m_LUT[151].Red = 76;		m_LUT[151].Green = 151;	m_LUT[151].Blue = 0;

			m_LUT[152].Red = 77;		m_LUT[152].Green = 152;	m_LUT[152].Blue = 0;

			m_LUT[153].Red = 77;		m_LUT[153].Green = 153;	m_LUT[153].Blue = 0;

			m_LUT[154].Red = 78;		m_LUT[154].Green = 154;	m_LUT[154].Blue = 0;

			m_LUT[155].Red = 78;		m_LUT[155].Green = 155;	m_LUT[155].Blue = 0;

			m_LUT[156].Red = 79;		m_LUT[156].Green = 156;	m_LUT[156].Blue = 0;

			// In the third run, (157 + 2) / 2 = 79, and index 156 gives (156 + 2) / 2 = 79 too.
			m_LUT[157].Red = 79;		m_LUT[157].Green = 157;	m_LUT[157].Blue = 0;

			m_LUT[158].Red = 80;		m_LUT[158].Green = 158;	m_LUT[158].Blue = 0;

			m_LUT[159].Red = 80;		m_LUT[159].Green = 159;	m_LUT[159].Blue = 0;

			m_LUT[160].Red = 81;		m_LUT[160].Green = 160;	m_LUT[160].Blue = 0;

			m_LUT[161].Red = 81;		m_LUT[161].Green = 161;	m_LUT[161].Blue = 0;

			m_LUT[162].Red = 82;		m_LUT[162].Green = 162;	m_LUT[162].Blue = 0;

			m_LUT[163].Red = 82;		m_LUT[163].Green = 163;	m_LUT[163].Blue = 0;

			m_LUT[164].Red = 83;		m_LUT[164].Green = 164;	m_LUT[164].Blue = 0;

			m_LUT[165].Red = 83;		m_LUT[165].Green = 165;	m_LUT[165].Blue = 0;

			m_LUT[166].Red = 84;		m_LUT[166].Green = 166;	m_LUT[166].Blue = 0;

			m_LUT[167].Red = 84;		m_LUT[167].Green = 167;	m_LUT[167].Blue = 0;

			m_LUT[168].Red = 85;		m_LUT[168].Green = 168;	m_LUT[168].Blue = 0;

			m_LUT[169].Red = 85;		m_LUT[169].Green = 169;	m_LUT[169].Blue = 0;

			m_LUT[170].Red = 86;		m_LUT[170].Green = 170;	m_LUT[170].Blue = 0;

			m_LUT[171].Red = 86;		m_LUT[171].Green = 171;	m_LUT[171].Blue = 0;

			m_LUT[172].Red = 87;		m_LUT[172].Green = 172;	m_LUT[172].Blue = 0;

			m_LUT[173].Red = 87;		m_LUT[173].Green = 173;	m_LUT[173].Blue = 0;

			m_LUT[174].Red = 88;		m_LUT[174].Green = 174;	m_LUT[174].Blue = 0;

			m_LUT[175].Red = 88;		m_LUT[175].Green = 175;	m_LUT[175].Blue = 0;

			m_LUT[176].Red = 89;		m_LUT[176].Green = 176;	m_LUT[176].Blue = 0;

			m_LUT[177].Red = 89;		m_LUT[177].Green = 177;	m_LUT[177].Blue = 0;

			m_LUT[178].Red = 90;		m_LUT[178].Green = 178;	m_LUT[178].Blue = 0;

			m_LUT[179].Red = 90;		m_LUT[179].Green = 179;	m_LUT[179].Blue = 0;

			m_LUT[180].Red = 91;		m_LUT[180].Green = 180;	m_LUT[180].Blue = 0;

			m_LUT[181].Red = 91;		m_LUT[181].Green = 181;	m_LUT[181].Blue = 0;

			m_LUT[182].Red = 92;		m_LUT[182].Green = 182;	m_LUT[182].Blue = 0;

			m_LUT[183].Red = 92;		m_LUT[183].Green = 183;	m_LUT[183].Blue = 0;

			m_LUT[184].Red = 93;		m_LUT[184].Green = 184;	m_LUT[184].Blue = 0;

			m_LUT[185].Red = 93;		m_LUT[185].Green = 185;	m_LUT[185].Blue = 0;

			m_LUT[186].Red = 94;		m_LUT[186].Green = 186;	m_LUT[186].Blue = 0;

			m_LUT[187].Red = 94;		m_LUT[187].Green = 187;	m_LUT[187].Blue = 0;

			m_LUT[188].Red = 95;		m_LUT[188].Green = 188;	m_LUT[188].Blue = 0;

			m_LUT[189].Red = 95;		m_LUT[189].Green = 189;	m_LUT[189].Blue = 0;

			m_LUT[190].Red = 96;		m_LUT[190].Green = 190;	m_LUT[190].Blue = 0;

			m_LUT[191].Red = 96;		m_LUT[191].Green = 191;	m_LUT[191].Blue = 0;

			m_LUT[192].Red = 97;		m_LUT[192].Green = 192;	m_LUT[192].Blue = 0;

			m_LUT[193].Red = 97;		m_LUT[193].Green = 193;	m_LUT[193].Blue = 0;

			// Index 194 gives (194 + 2) / 2 = 98. It ends the third run as a single entry, since
			// 195 moves on to 99.
			m_LUT[194].Red = 98;		m_LUT[194].Green = 194;	m_LUT[194].Blue = 0;

			// Third extra step: from 195 the i/65 term is 3, so Red is (i + 3) / 2. That gives
			// (195 + 3) / 2 = 99, and pairs start on odd indices again, with 195 and 196 sharing
			// 99.
			m_LUT[195].Red = 99;		m_LUT[195].Green = 195;	m_LUT[195].Blue = 0;

			m_LUT[196].Red = 99;		m_LUT[196].Green = 196;	m_LUT[196].Blue = 0;

			m_LUT[197].Red = 100;		m_LUT[197].Green = 197;	m_LUT[197].Blue = 0;

			m_LUT[198].Red = 100;		m_LUT[198].Green = 198;	m_LUT[198].Blue = 0;

			m_LUT[199].Red = 101;		m_LUT[199].Green = 199;	m_LUT[199].Blue = 0;

			m_LUT[200].Red = 101;		m_LUT[200].Green = 200;	m_LUT[200].Blue = 0;

			m_LUT[201].Red = 102;		m_LUT[201].Green = 201;	m_LUT[201].Blue = 0;

			m_LUT[202].Red = 102;		m_LUT[202].Green = 202;	m_LUT[202].Blue = 0;

			m_LUT[203].Red = 103;		m_LUT[203].Green = 203;	m_LUT[203].Blue = 0;

			m_LUT[204].Red = 103;		m_LUT[204].Green = 204;	m_LUT[204].Blue = 0;

			m_LUT[205].Red = 104;		m_LUT[205].Green = 205;	m_LUT[205].Blue = 0;

			m_LUT[206].Red = 104;		m_LUT[206].Green = 206;	m_LUT[206].Blue = 0;

			m_LUT[207].Red = 105;		m_LUT[207].Green = 207;	m_LUT[207].Blue = 0;

			m_LUT[208].Red = 105;		m_LUT[208].Green = 208;	m_LUT[208].Blue = 0;

			m_LUT[209].Red = 106;		m_LUT[209].Green = 209;	m_LUT[209].Blue = 0;

			m_LUT[210].Red = 106;		m_LUT[210].Green = 210;	m_LUT[210].Blue = 0;

			m_LUT[211].Red = 107;		m_LUT[211].Green = 211;	m_LUT[211].Blue = 0;

			m_LUT[212].Red = 107;		m_LUT[212].Green = 212;	m_LUT[212].Blue = 0;
			// The rule is unchanged here: (213 + 3) / 2 = 108, and index 214 gives (214 + 3) / 2 =
			// 108.
			m_LUT[213].Red = 108;		m_LUT[213].Green = 213;	m_LUT[213].Blue = 0;
			m_LUT[214].Red = 108;		m_LUT[214].Green = 214;	m_LUT[214].Blue = 0;
			m_LUT[215].Red = 109;		m_LUT[215].Green = 215;	m_LUT[215].Blue = 0;
			m_LUT[216].Red = 109;		m_LUT[216].Green = 216;	m_LUT[216].Blue = 0;

			m_LUT[217].Red = 110;		m_LUT[217].Green = 217;	m_LUT[217].Blue = 0;
			m_LUT[218].Red = 110;		m_LUT[218].Green = 218;	m_LUT[218].Blue = 0;
			m_LUT[219].Red = 111;		m_LUT[219].Green = 219;	m_LUT[219].Blue = 0;
			m_LUT[220].Red = 111;		m_LUT[220].Green = 220;	m_LUT[220].Blue = 0;
			m_LUT[221].Red = 112;		m_LUT[221].Green = 221;	m_LUT[221].Blue = 0;

			m_LUT[222].Red = 112;		m_LUT[222].Green = 222;	m_LUT[222].Blue = 0;
			m_LUT[223].Red = 113;		m_LUT[223].Green = 223;	m_LUT[223].Blue = 0;
			m_LUT[224].Red = 113;		m_LUT[224].Green = 224;	m_LUT[224].Blue = 0;
			m_LUT[225].Red = 114;		m_LUT[225].Green = 225;	m_LUT[225].Blue = 0;
			m_LUT[226].Red = 114;		m_LUT[226].Green = 226;	m_LUT[226].Blue = 0;
			m_LUT[227].Red = 115;		m_LUT[227].Green = 227;	m_LUT[227].Blue = 0;
			m_LUT[228].Red = 115;		m_LUT[228].Green = 228;	m_LUT[228].Blue = 0;
			m_LUT[229].Red = 116;		m_LUT[229].Green = 229;	m_LUT[229].Blue = 0;
			m_LUT[230].Red = 116;		m_LUT[230].Green = 230;	m_LUT[230].Blue = 0;

			// In this last run, index 231 gives (231 + 3) / 2 = 117, and 232 gives (232 + 3) / 2 =
			// 117. The odd index starts each pair.
			m_LUT[231].Red = 117;		m_LUT[231].Green = 231;	m_LUT[231].Blue = 0;

			m_LUT[232].Red = 117;		m_LUT[232].Green = 232;	m_LUT[232].Blue = 0;

			m_LUT[233].Red = 118;		m_LUT[233].Green = 233;	m_LUT[233].Blue = 0;

			m_LUT[234].Red = 118;		m_LUT[234].Green = 234;	m_LUT[234].Blue = 0;

			m_LUT[235].Red = 119;		m_LUT[235].Green = 235;	m_LUT[235].Blue = 0;

			m_LUT[236].Red = 119;		m_LUT[236].Green = 236;	m_LUT[236].Blue = 0;

			m_LUT[237].Red = 120;		m_LUT[237].Green = 237;	m_LUT[237].Blue = 0;

			m_LUT[238].Red = 120;		m_LUT[238].Green = 238;	m_LUT[238].Blue = 0;

			m_LUT[239].Red = 121;		m_LUT[239].Green = 239;	m_LUT[239].Blue = 0;

			m_LUT[240].Red = 121;		m_LUT[240].Green = 240;	m_LUT[240].Blue = 0;

			m_LUT[241].Red = 122;		m_LUT[241].Green = 241;	m_LUT[241].Blue = 0;

			m_LUT[242].Red = 122;		m_LUT[242].Green = 242;	m_LUT[242].Blue = 0;

			m_LUT[243].Red = 123;		m_LUT[243].Green = 243;	m_LUT[243].Blue = 0;

			m_LUT[244].Red = 123;		m_LUT[244].Green = 244;	m_LUT[244].Blue = 0;

			m_LUT[245].Red = 124;		m_LUT[245].Green = 245;	m_LUT[245].Blue = 0;

			m_LUT[246].Red = 124;		m_LUT[246].Green = 246;	m_LUT[246].Blue = 0;

			m_LUT[247].Red = 125;		m_LUT[247].Green = 247;	m_LUT[247].Blue = 0;

			m_LUT[248].Red = 125;		m_LUT[248].Green = 248;	m_LUT[248].Blue = 0;

			m_LUT[249].Red = 126;		m_LUT[249].Green = 249;	m_LUT[249].Blue = 0;

			m_LUT[250].Red = 126;		m_LUT[250].Green = 250;	m_LUT[250].Blue = 0;
			// Index 251 gives (251 + 3) / 2 = 127, the value that plain i/2 would only have given
			// at 254 or 255.
			m_LUT[251].Red = 127;		m_LUT[251].Green = 251;	m_LUT[251].Blue = 0;
			m_LUT[252].Red = 127;		m_LUT[252].Green = 252;	m_LUT[252].Blue = 0;
			m_LUT[253].Red = 128;		m_LUT[253].Green = 253;	m_LUT[253].Blue = 0;
			m_LUT[254].Red = 128;		m_LUT[254].Green = 254;	m_LUT[254].Blue = 0;
			// The last entry, 255, gets (255 + 3) / 2 = 129 for Red with Green at 255. Because of
			// the three extra steps, the largest Red value is 129 rather than 127, and Red stays
			// at about half of Green across the whole table. Both values lie within 0..255.
			m_LUT[255].Red = 129;		m_LUT[255].Green = 255;	m_LUT[255].Blue = 0;
			}
		}
	}
