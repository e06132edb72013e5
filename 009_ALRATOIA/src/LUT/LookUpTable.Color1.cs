/*
 * Fills the colour look-up table m_LUT with one fixed 256-entry palette by setting Red, Green and
 * Blue on each entry as a literal. SetColor1LUT only assigns and never reads the table, so a call
 * replaces entries 0 to 255 whatever they held before. Entries come in identical pairs (2k and
 * 2k+1), so an index and the same index with its lowest bit flipped give the same colour, and the
 * palette has 128 distinct colours. It runs from black at index 0 to near-white at 255. The summed
 * channel value rises roughly linearly, while each channel rises and falls on its own, so the hue
 * keeps changing as brightness grows.
 */
using System.Windows.Forms;

namespace ALRATO.IA.LUT
{
	public partial class LookUpTable
	{
		/// <summary>
		/// Writes indices 0 to 255 in ascending order, one entry per line, so m_LUT must already
		/// exist with at least 256 entries before this runs. No entry is read back, so the order of
		/// the lines has no effect on the result. Entries past 255, if any, are left untouched.
		/// Every value lies between 0 and 254, so it fits any byte-sized channel. The method
		/// returns nothing; its only effect is on the shared table.
		/// </summary>
		private void SetColor1LUT()
		{
			// Indices 0 and 1 are the only entries with all three channels at zero. Pairing worked
			// through: an input v takes the colour of entry 2*(v/2), so v = 101 gives the same
			// (132, 51, 115) as entry 100.
			m_LUT[0].Red = 0; m_LUT[0].Green = 0; m_LUT[0].Blue = 0;
			m_LUT[1].Red = 0; m_LUT[1].Green = 0; m_LUT[1].Blue = 0;
			// At the dark end red leads, rising by about 3 per pair (3, 6, 10, 14 and so on up to
			// 30 at index 22). Blue starts at 0 and only catches up later.
			m_LUT[2].Red = 3; m_LUT[2].Green = 1; m_LUT[2].Blue = 0;
			m_LUT[3].Red = 3; m_LUT[3].Green = 1; m_LUT[3].Blue = 0;
			m_LUT[4].Red = 6; m_LUT[4].Green = 3; m_LUT[4].Blue = 1;
			m_LUT[5].Red = 6; m_LUT[5].Green = 3; m_LUT[5].Blue = 1;
			m_LUT[6].Red = 10; m_LUT[6].Green = 4; m_LUT[6].Blue = 2;
			m_LUT[7].Red = 10; m_LUT[7].Green = 4; m_LUT[7].Blue = 2;
			m_LUT[8].Red = 14; m_LUT[8].Green = 5; m_LUT[8].Blue = 4;
			m_LUT[9].Red = 14; m_LUT[9].Green = 5; m_LUT[9].Blue = 4;
			// Green holds at 5 from index 10 through 23. Over this stretch only red and blue
			// change, which tints the dark end instead of leaving it grey.
			m_LUT[10].Red = 17; m_LUT[10].Green = 5; m_LUT[10].Blue = 6;
			m_LUT[11].Red = 17; m_LUT[11].Green = 5; m_LUT[11].Blue = 6;
			m_LUT[12].Red = 20; m_LUT[12].Green = 5; m_LUT[12].Blue = 9;
			m_LUT[13].Red = 20; m_LUT[13].Green = 5; m_LUT[13].Blue = 9;
			m_LUT[14].Red = 23; m_LUT[14].Green = 5; m_LUT[14].Blue = 12;
			m_LUT[15].Red = 23; m_LUT[15].Green = 5; m_LUT[15].Blue = 12;
			m_LUT[16].Red = 26; m_LUT[16].Green = 5; m_LUT[16].Blue = 16;
			m_LUT[17].Red = 26; m_LUT[17].Green = 5; m_LUT[17].Blue = 16;
			m_LUT[18].Red = 28; m_LUT[18].Green = 5; m_LUT[18].Blue = 20;
			m_LUT[19].Red = 28; m_LUT[19].Green = 5; m_LUT[19].Blue = 20;
			m_LUT[20].Red = 29; m_LUT[20].Green = 5; m_LUT[20].Blue = 25;
			m_LUT[21].Red = 29; m_LUT[21].Green = 5; m_LUT[21].Blue = 25;
			m_LUT[22].Red = 30; m_LUT[22].Green = 5; m_LUT[22].Blue = 29;
			m_LUT[23].Red = 30; m_LUT[23].Green = 5; m_LUT[23].Blue = 29;
			// Blue passes red at index 24 (34 against 30) and keeps climbing while red levels off
			// at 30.
			m_LUT[24].Red = 30; m_LUT[24].Green = 6; m_LUT[24].Blue = 34;
			m_LUT[25].Red = 30; m_LUT[25].Green = 6; m_LUT[25].Blue = 34;
			m_LUT[26].Red = 30; m_LUT[26].Green = 7; m_LUT[26].Blue = 39;
			m_LUT[27].Red = 30; m_LUT[27].Green = 7; m_LUT[27].Blue = 39;
			// From index 28 red starts falling, from 29 down to 15 at indices 46 and 47, while
			// green climbs from 9 toward 54. Even though red drops, the sum keeps rising.
			m_LUT[28].Red = 29; m_LUT[28].Green = 9; m_LUT[28].Blue = 44;
			m_LUT[29].Red = 29; m_LUT[29].Green = 9; m_LUT[29].Blue = 44;
			m_LUT[30].Red = 27; m_LUT[30].Green = 12; m_LUT[30].Blue = 49;
			m_LUT[31].Red = 27; m_LUT[31].Green = 12; m_LUT[31].Blue = 49;
			m_LUT[32].Red = 26; m_LUT[32].Green = 15; m_LUT[32].Blue = 53;
			m_LUT[33].Red = 26; m_LUT[33].Green = 15; m_LUT[33].Blue = 53;
			m_LUT[34].Red = 24; m_LUT[34].Green = 19; m_LUT[34].Blue = 57;
			m_LUT[35].Red = 24; m_LUT[35].Green = 19; m_LUT[35].Blue = 57;
			m_LUT[36].Red = 22; m_LUT[36].Green = 24; m_LUT[36].Blue = 61;
			m_LUT[37].Red = 22; m_LUT[37].Green = 24; m_LUT[37].Blue = 61;
			m_LUT[38].Red = 20; m_LUT[38].Green = 29; m_LUT[38].Blue = 63;
			m_LUT[39].Red = 20; m_LUT[39].Green = 29; m_LUT[39].Blue = 63;
			m_LUT[40].Red = 18; m_LUT[40].Green = 35; m_LUT[40].Blue = 65;
			m_LUT[41].Red = 18; m_LUT[41].Green = 35; m_LUT[41].Blue = 65;
			m_LUT[42].Red = 17; m_LUT[42].Green = 41; m_LUT[42].Blue = 66;
			m_LUT[43].Red = 17; m_LUT[43].Green = 41; m_LUT[43].Blue = 66;
			// Blue peaks at 67 on indices 44 and 45 and then falls, reaching its first low of 31
			// at indices 72 to 75.
			m_LUT[44].Red = 16; m_LUT[44].Green = 47; m_LUT[44].Blue = 67;
			m_LUT[45].Red = 16; m_LUT[45].Green = 47; m_LUT[45].Blue = 67;
			m_LUT[46].Red = 15; m_LUT[46].Green = 54; m_LUT[46].Blue = 66;
			m_LUT[47].Red = 15; m_LUT[47].Green = 54; m_LUT[47].Blue = 66;
			m_LUT[48].Red = 16; m_LUT[48].Green = 61; m_LUT[48].Blue = 65;
			m_LUT[49].Red = 16; m_LUT[49].Green = 61; m_LUT[49].Blue = 65;
			// Green passes blue at index 50 (68 against 63) and becomes the largest channel
			// through the next segment.
			m_LUT[50].Red = 17; m_LUT[50].Green = 68; m_LUT[50].Blue = 63;
			m_LUT[51].Red = 17; m_LUT[51].Green = 68; m_LUT[51].Blue = 63;
			m_LUT[52].Red = 19; m_LUT[52].Green = 75; m_LUT[52].Blue = 61;
			m_LUT[53].Red = 19; m_LUT[53].Green = 75; m_LUT[53].Blue = 61;
			m_LUT[54].Red = 21; m_LUT[54].Green = 81; m_LUT[54].Blue = 58;
			m_LUT[55].Red = 21; m_LUT[55].Green = 81; m_LUT[55].Blue = 58;
			m_LUT[56].Red = 25; m_LUT[56].Green = 87; m_LUT[56].Blue = 54;
			m_LUT[57].Red = 25; m_LUT[57].Green = 87; m_LUT[57].Blue = 54;
			m_LUT[58].Red = 30; m_LUT[58].Green = 92; m_LUT[58].Blue = 51;
			m_LUT[59].Red = 30; m_LUT[59].Green = 92; m_LUT[59].Blue = 51;
			m_LUT[60].Red = 35; m_LUT[60].Green = 96; m_LUT[60].Blue = 47;
			m_LUT[61].Red = 35; m_LUT[61].Green = 96; m_LUT[61].Blue = 47;
			m_LUT[62].Red = 41; m_LUT[62].Green = 99; m_LUT[62].Blue = 43;
			m_LUT[63].Red = 41; m_LUT[63].Green = 99; m_LUT[63].Blue = 43;
			// Quarter point: entry 64 sums to 48 + 102 + 40 = 190, about 3 per index. Green tops
			// out at 104 on indices 68 and 69 right after this.
			m_LUT[64].Red = 48; m_LUT[64].Green = 102; m_LUT[64].Blue = 40;
			m_LUT[65].Red = 48; m_LUT[65].Green = 102; m_LUT[65].Blue = 40;
			m_LUT[66].Red = 56; m_LUT[66].Green = 103; m_LUT[66].Blue = 36;
			m_LUT[67].Red = 56; m_LUT[67].Green = 103; m_LUT[67].Blue = 36;
			m_LUT[68].Red = 64; m_LUT[68].Green = 104; m_LUT[68].Blue = 34;
			m_LUT[69].Red = 64; m_LUT[69].Green = 104; m_LUT[69].Blue = 34;
			m_LUT[70].Red = 72; m_LUT[70].Green = 103; m_LUT[70].Blue = 32;
			m_LUT[71].Red = 72; m_LUT[71].Green = 103; m_LUT[71].Blue = 32;
			m_LUT[72].Red = 81; m_LUT[72].Green = 102; m_LUT[72].Blue = 31;
			m_LUT[73].Red = 81; m_LUT[73].Green = 102; m_LUT[73].Blue = 31;
			m_LUT[74].Red = 89; m_LUT[74].Green = 99; m_LUT[74].Blue = 31;
			m_LUT[75].Red = 89; m_LUT[75].Green = 99; m_LUT[75].Blue = 31;
			// Red passes green at index 76 (98 against 96) and keeps rising while green falls.
			m_LUT[76].Red = 98; m_LUT[76].Green = 96; m_LUT[76].Blue = 32;
			m_LUT[77].Red = 98; m_LUT[77].Green = 96; m_LUT[77].Blue = 32;
			m_LUT[78].Red = 106; m_LUT[78].Green = 92; m_LUT[78].Blue = 34;
			m_LUT[79].Red = 106; m_LUT[79].Green = 92; m_LUT[79].Blue = 34;
			m_LUT[80].Red = 113; m_LUT[80].Green = 88; m_LUT[80].Blue = 37;
			m_LUT[81].Red = 113; m_LUT[81].Green = 88; m_LUT[81].Blue = 37;
			m_LUT[82].Red = 120; m_LUT[82].Green = 83; m_LUT[82].Blue = 41;
			m_LUT[83].Red = 120; m_LUT[83].Green = 83; m_LUT[83].Blue = 41;
			m_LUT[84].Red = 125; m_LUT[84].Green = 78; m_LUT[84].Blue = 46;
			m_LUT[85].Red = 125; m_LUT[85].Green = 78; m_LUT[85].Blue = 46;
			m_LUT[86].Red = 130; m_LUT[86].Green = 72; m_LUT[86].Blue = 53;
			m_LUT[87].Red = 130; m_LUT[87].Green = 72; m_LUT[87].Blue = 53;
			m_LUT[88].Red = 134; m_LUT[88].Green = 67; m_LUT[88].Blue = 60;
			m_LUT[89].Red = 134; m_LUT[89].Green = 67; m_LUT[89].Blue = 60;
			m_LUT[90].Red = 137; m_LUT[90].Green = 63; m_LUT[90].Blue = 68;
			m_LUT[91].Red = 137; m_LUT[91].Green = 63; m_LUT[91].Blue = 68;
			// Red reaches its first peak of 138 on indices 92 to 95, then eases off as blue takes
			// over.
			m_LUT[92].Red = 138; m_LUT[92].Green = 59; m_LUT[92].Blue = 77;
			m_LUT[93].Red = 138; m_LUT[93].Green = 59; m_LUT[93].Blue = 77;
			m_LUT[94].Red = 138; m_LUT[94].Green = 55; m_LUT[94].Blue = 86;
			m_LUT[95].Red = 138; m_LUT[95].Green = 55; m_LUT[95].Blue = 86;
			m_LUT[96].Red = 137; m_LUT[96].Green = 53; m_LUT[96].Blue = 96;
			m_LUT[97].Red = 137; m_LUT[97].Green = 53; m_LUT[97].Blue = 96;
			// Green bottoms out at 51 on indices 98 to 103, its lowest point after the dark start.
			m_LUT[98].Red = 135; m_LUT[98].Green = 51; m_LUT[98].Blue = 105;
			m_LUT[99].Red = 135; m_LUT[99].Green = 51; m_LUT[99].Blue = 105;
			// Brightness check: entry 100 sums to 132 + 51 + 115 = 298. That matches the roughly
			// linear trend, since 190 + 36 * 3 = 298.
			m_LUT[100].Red = 132; m_LUT[100].Green = 51; m_LUT[100].Blue = 115;
			m_LUT[101].Red = 132; m_LUT[101].Green = 51; m_LUT[101].Blue = 115;
			m_LUT[102].Red = 128; m_LUT[102].Green = 51; m_LUT[102].Blue = 124;
			m_LUT[103].Red = 128; m_LUT[103].Green = 51; m_LUT[103].Blue = 124;
			m_LUT[104].Red = 123; m_LUT[104].Green = 53; m_LUT[104].Blue = 133;
			m_LUT[105].Red = 123; m_LUT[105].Green = 53; m_LUT[105].Blue = 133;
			m_LUT[106].Red = 118; m_LUT[106].Green = 56; m_LUT[106].Blue = 141;
			m_LUT[107].Red = 118; m_LUT[107].Green = 56; m_LUT[107].Blue = 141;
			m_LUT[108].Red = 112; m_LUT[108].Green = 61; m_LUT[108].Blue = 148;
			m_LUT[109].Red = 112; m_LUT[109].Green = 61; m_LUT[109].Blue = 148;
			m_LUT[110].Red = 106; m_LUT[110].Green = 66; m_LUT[110].Blue = 155;
			m_LUT[111].Red = 106; m_LUT[111].Green = 66; m_LUT[111].Blue = 155;
			m_LUT[112].Red = 100; m_LUT[112].Green = 73; m_LUT[112].Blue = 160;
			m_LUT[113].Red = 100; m_LUT[113].Green = 73; m_LUT[113].Blue = 160;
			m_LUT[114].Red = 94; m_LUT[114].Green = 81; m_LUT[114].Blue = 164;
			m_LUT[115].Red = 94; m_LUT[115].Green = 81; m_LUT[115].Blue = 164;
			m_LUT[116].Red = 89; m_LUT[116].Green = 89; m_LUT[116].Blue = 167;
			m_LUT[117].Red = 89; m_LUT[117].Green = 89; m_LUT[117].Blue = 167;
			m_LUT[118].Red = 84; m_LUT[118].Green = 99; m_LUT[118].Blue = 168;
			m_LUT[119].Red = 84; m_LUT[119].Green = 99; m_LUT[119].Blue = 168;
			// Blue reaches 168 on indices 118 to 121, its largest value in the middle of the
			// table, and falls after that.
			m_LUT[120].Red = 80; m_LUT[120].Green = 108; m_LUT[120].Blue = 168;
			m_LUT[121].Red = 80; m_LUT[121].Green = 108; m_LUT[121].Blue = 168;
			m_LUT[122].Red = 77; m_LUT[122].Green = 118; m_LUT[122].Blue = 167;
			m_LUT[123].Red = 77; m_LUT[123].Green = 118; m_LUT[123].Blue = 167;
			m_LUT[124].Red = 76; m_LUT[124].Green = 128; m_LUT[124].Blue = 165;
			m_LUT[125].Red = 76; m_LUT[125].Green = 128; m_LUT[125].Blue = 165;
			m_LUT[126].Red = 75; m_LUT[126].Green = 138; m_LUT[126].Blue = 162;
			m_LUT[127].Red = 75; m_LUT[127].Green = 138; m_LUT[127].Blue = 162;
			// Midpoint: entry 128 sums to 75 + 148 + 158 = 381, about twice the 190 at index 64.
			// Red's low of 75 spans indices 126 to 129.
			m_LUT[128].Red = 75; m_LUT[128].Green = 148; m_LUT[128].Blue = 158;
			m_LUT[129].Red = 75; m_LUT[129].Green = 148; m_LUT[129].Blue = 158;
			m_LUT[130].Red = 77; m_LUT[130].Green = 157; m_LUT[130].Blue = 153;
			m_LUT[131].Red = 77; m_LUT[131].Green = 157; m_LUT[131].Blue = 153;
			m_LUT[132].Red = 80; m_LUT[132].Green = 166; m_LUT[132].Blue = 147;
			m_LUT[133].Red = 80; m_LUT[133].Green = 166; m_LUT[133].Blue = 147;
			m_LUT[134].Red = 84; m_LUT[134].Green = 173; m_LUT[134].Blue = 141;
			m_LUT[135].Red = 84; m_LUT[135].Green = 173; m_LUT[135].Blue = 141;
			m_LUT[136].Red = 90; m_LUT[136].Green = 180; m_LUT[136].Blue = 135;
			m_LUT[137].Red = 90; m_LUT[137].Green = 180; m_LUT[137].Blue = 135;
			m_LUT[138].Red = 97; m_LUT[138].Green = 185; m_LUT[138].Blue = 129;
			m_LUT[139].Red = 97; m_LUT[139].Green = 185; m_LUT[139].Blue = 129;
			m_LUT[140].Red = 104; m_LUT[140].Green = 189; m_LUT[140].Blue = 123;
			m_LUT[141].Red = 104; m_LUT[141].Green = 189; m_LUT[141].Blue = 123;
			m_LUT[142].Red = 113; m_LUT[142].Green = 192; m_LUT[142].Blue = 118;
			m_LUT[143].Red = 113; m_LUT[143].Green = 192; m_LUT[143].Blue = 118;
			m_LUT[144].Red = 122; m_LUT[144].Green = 194; m_LUT[144].Blue = 113;
			m_LUT[145].Red = 122; m_LUT[145].Green = 194; m_LUT[145].Blue = 113;
			// Green holds at 194 across indices 144 to 149, three pairs in a row, before falling
			// to its next low.
			m_LUT[146].Red = 131; m_LUT[146].Green = 194; m_LUT[146].Blue = 109;
			m_LUT[147].Red = 131; m_LUT[147].Green = 194; m_LUT[147].Blue = 109;
			m_LUT[148].Red = 141; m_LUT[148].Green = 194; m_LUT[148].Blue = 106;
			m_LUT[149].Red = 141; m_LUT[149].Green = 194; m_LUT[149].Blue = 106;
			m_LUT[150].Red = 151; m_LUT[150].Green = 192; m_LUT[150].Blue = 104;
			m_LUT[151].Red = 151; m_LUT[151].Green = 192; m_LUT[151].Blue = 104;
			// Blue's second low is 103 on indices 152 and 153; after that all three channels stay
			// above 100.
			m_LUT[152].Red = 161; m_LUT[152].Green = 189; m_LUT[152].Blue = 103;
			m_LUT[153].Red = 161; m_LUT[153].Green = 189; m_LUT[153].Blue = 103;
			m_LUT[154].Red = 170; m_LUT[154].Green = 185; m_LUT[154].Blue = 104;
			m_LUT[155].Red = 170; m_LUT[155].Green = 185; m_LUT[155].Blue = 104;
			m_LUT[156].Red = 179; m_LUT[156].Green = 180; m_LUT[156].Blue = 105;
			m_LUT[157].Red = 179; m_LUT[157].Green = 180; m_LUT[157].Blue = 105;
			// Red passes green again at index 158 (187 against 175).
			m_LUT[158].Red = 187; m_LUT[158].Green = 175; m_LUT[158].Blue = 108;
			m_LUT[159].Red = 187; m_LUT[159].Green = 175; m_LUT[159].Blue = 108;
			m_LUT[160].Red = 195; m_LUT[160].Green = 170; m_LUT[160].Blue = 112;
			m_LUT[161].Red = 195; m_LUT[161].Green = 170; m_LUT[161].Blue = 112;
			m_LUT[162].Red = 201; m_LUT[162].Green = 164; m_LUT[162].Blue = 117;
			m_LUT[163].Red = 201; m_LUT[163].Green = 164; m_LUT[163].Blue = 117;
			m_LUT[164].Red = 206; m_LUT[164].Green = 159; m_LUT[164].Blue = 124;
			m_LUT[165].Red = 206; m_LUT[165].Green = 159; m_LUT[165].Blue = 124;
			m_LUT[166].Red = 210; m_LUT[166].Green = 153; m_LUT[166].Blue = 131;
			m_LUT[167].Red = 210; m_LUT[167].Green = 153; m_LUT[167].Blue = 131;
			m_LUT[168].Red = 213; m_LUT[168].Green = 149; m_LUT[168].Blue = 139;
			m_LUT[169].Red = 213; m_LUT[169].Green = 149; m_LUT[169].Blue = 139;
			m_LUT[170].Red = 215; m_LUT[170].Green = 144; m_LUT[170].Blue = 147;
			m_LUT[171].Red = 215; m_LUT[171].Green = 144; m_LUT[171].Blue = 147;
			// Red peaks at 216 on indices 172 and 173, then drifts down to 172 by index 202.
			m_LUT[172].Red = 216; m_LUT[172].Green = 141; m_LUT[172].Blue = 156;
			m_LUT[173].Red = 216; m_LUT[173].Green = 141; m_LUT[173].Blue = 156;
			m_LUT[174].Red = 215; m_LUT[174].Green = 138; m_LUT[174].Blue = 165;
			m_LUT[175].Red = 215; m_LUT[175].Green = 138; m_LUT[175].Blue = 165;
			m_LUT[176].Red = 214; m_LUT[176].Green = 137; m_LUT[176].Blue = 174;
			m_LUT[177].Red = 214; m_LUT[177].Green = 137; m_LUT[177].Blue = 174;
			// Green's last low is 136 on indices 178 and 179; from here it climbs almost without
			// pause toward the top.
			m_LUT[178].Red = 212; m_LUT[178].Green = 136; m_LUT[178].Blue = 183;
			m_LUT[179].Red = 212; m_LUT[179].Green = 136; m_LUT[179].Blue = 183;
			m_LUT[180].Red = 209; m_LUT[180].Green = 137; m_LUT[180].Blue = 191;
			m_LUT[181].Red = 209; m_LUT[181].Green = 137; m_LUT[181].Blue = 191;
			m_LUT[182].Red = 205; m_LUT[182].Green = 138; m_LUT[182].Blue = 199;
			m_LUT[183].Red = 205; m_LUT[183].Green = 138; m_LUT[183].Blue = 199;
			m_LUT[184].Red = 201; m_LUT[184].Green = 141; m_LUT[184].Blue = 207;
			m_LUT[185].Red = 201; m_LUT[185].Green = 141; m_LUT[185].Blue = 207;
			m_LUT[186].Red = 197; m_LUT[186].Green = 145; m_LUT[186].Blue = 213;
			m_LUT[187].Red = 197; m_LUT[187].Green = 145; m_LUT[187].Blue = 213;
			m_LUT[188].Red = 192; m_LUT[188].Green = 149; m_LUT[188].Blue = 219;
			m_LUT[189].Red = 192; m_LUT[189].Green = 149; m_LUT[189].Blue = 219;
			m_LUT[190].Red = 188; m_LUT[190].Green = 155; m_LUT[190].Blue = 224;
			m_LUT[191].Red = 188; m_LUT[191].Green = 155; m_LUT[191].Blue = 224;
			// Three-quarter point: entry 192 sums to 184 + 161 + 228 = 573, again about 190 more
			// than at index 128.
			m_LUT[192].Red = 184; m_LUT[192].Green = 161; m_LUT[192].Blue = 228;
			m_LUT[193].Red = 184; m_LUT[193].Green = 161; m_LUT[193].Blue = 228;
			m_LUT[194].Red = 180; m_LUT[194].Green = 168; m_LUT[194].Blue = 230;
			m_LUT[195].Red = 180; m_LUT[195].Green = 168; m_LUT[195].Blue = 230;
			m_LUT[196].Red = 177; m_LUT[196].Green = 175; m_LUT[196].Blue = 232;
			m_LUT[197].Red = 177; m_LUT[197].Green = 175; m_LUT[197].Blue = 232;
			m_LUT[198].Red = 175; m_LUT[198].Green = 183; m_LUT[198].Blue = 233;
			m_LUT[199].Red = 175; m_LUT[199].Green = 183; m_LUT[199].Blue = 233;
			// Blue reaches its largest value of 233 on indices 198 to 201. Red's last dip, to 172,
			// follows at 202 to 205.
			m_LUT[200].Red = 173; m_LUT[200].Green = 190; m_LUT[200].Blue = 233;
			m_LUT[201].Red = 173; m_LUT[201].Green = 190; m_LUT[201].Blue = 233;
			m_LUT[202].Red = 172; m_LUT[202].Green = 198; m_LUT[202].Blue = 232;
			m_LUT[203].Red = 172; m_LUT[203].Green = 198; m_LUT[203].Blue = 232;
			m_LUT[204].Red = 172; m_LUT[204].Green = 205; m_LUT[204].Blue = 231;
			m_LUT[205].Red = 172; m_LUT[205].Green = 205; m_LUT[205].Blue = 231;
			m_LUT[206].Red = 173; m_LUT[206].Green = 212; m_LUT[206].Blue = 229;
			m_LUT[207].Red = 173; m_LUT[207].Green = 212; m_LUT[207].Blue = 229;
			m_LUT[208].Red = 175; m_LUT[208].Green = 219; m_LUT[208].Blue = 226;
			m_LUT[209].Red = 175; m_LUT[209].Green = 219; m_LUT[209].Blue = 226;
			m_LUT[210].Red = 178; m_LUT[210].Green = 224; m_LUT[210].Blue = 224;
			m_LUT[211].Red = 178; m_LUT[211].Green = 224; m_LUT[211].Blue = 224;
			// Green and blue are equal at 224 on index 210, and from index 212 on green stays
			// above blue.
			m_LUT[212].Red = 181; m_LUT[212].Green = 230; m_LUT[212].Blue = 221;
			m_LUT[213].Red = 181; m_LUT[213].Green = 230; m_LUT[213].Blue = 221;
			m_LUT[214].Red = 186; m_LUT[214].Green = 234; m_LUT[214].Blue = 218;
			m_LUT[215].Red = 186; m_LUT[215].Green = 234; m_LUT[215].Blue = 218;
			m_LUT[216].Red = 190; m_LUT[216].Green = 238; m_LUT[216].Blue = 216;
			m_LUT[217].Red = 190; m_LUT[217].Green = 238; m_LUT[217].Blue = 216;
			m_LUT[218].Red = 196; m_LUT[218].Green = 241; m_LUT[218].Blue = 214;
			m_LUT[219].Red = 196; m_LUT[219].Green = 241; m_LUT[219].Blue = 214;
			m_LUT[220].Red = 201; m_LUT[220].Green = 243; m_LUT[220].Blue = 212;
			m_LUT[221].Red = 201; m_LUT[221].Green = 243; m_LUT[221].Blue = 212;
			m_LUT[222].Red = 207; m_LUT[222].Green = 245; m_LUT[222].Blue = 211;
			m_LUT[223].Red = 207; m_LUT[223].Green = 245; m_LUT[223].Blue = 211;
			m_LUT[224].Red = 212; m_LUT[224].Green = 245; m_LUT[224].Blue = 210;
			m_LUT[225].Red = 212; m_LUT[225].Green = 245; m_LUT[225].Blue = 210;
			// Green peaks at 246 on indices 226 and 227, and blue sits at its last low of 210 on
			// 224 to 227. From here the three channels start to close in on each other.
			m_LUT[226].Red = 218; m_LUT[226].Green = 246; m_LUT[226].Blue = 210;
			m_LUT[227].Red = 218; m_LUT[227].Green = 246; m_LUT[227].Blue = 210;
			m_LUT[228].Red = 224; m_LUT[228].Green = 245; m_LUT[228].Blue = 211;
			m_LUT[229].Red = 224; m_LUT[229].Green = 245; m_LUT[229].Blue = 211;
			m_LUT[230].Red = 229; m_LUT[230].Green = 245; m_LUT[230].Blue = 212;
			m_LUT[231].Red = 229; m_LUT[231].Green = 245; m_LUT[231].Blue = 212;
			m_LUT[232].Red = 233; m_LUT[232].Green = 244; m_LUT[232].Blue = 214;
			m_LUT[233].Red = 233; m_LUT[233].Green = 244; m_LUT[233].Blue = 214;
			m_LUT[234].Red = 238; m_LUT[234].Green = 243; m_LUT[234].Blue = 217;
			m_LUT[235].Red = 238; m_LUT[235].Green = 243; m_LUT[235].Blue = 217;
			m_LUT[236].Red = 241; m_LUT[236].Green = 243; m_LUT[236].Blue = 220;
			m_LUT[237].Red = 241; m_LUT[237].Green = 243; m_LUT[237].Blue = 220;
			// Red passes green for the last time at index 238 (245 against 242) and stays the
			// largest channel to the end.
			m_LUT[238].Red = 245; m_LUT[238].Green = 242; m_LUT[238].Blue = 223;
			m_LUT[239].Red = 245; m_LUT[239].Green = 242; m_LUT[239].Blue = 223;
			m_LUT[240].Red = 247; m_LUT[240].Green = 242; m_LUT[240].Blue = 227;
			m_LUT[241].Red = 247; m_LUT[241].Green = 242; m_LUT[241].Blue = 227;
			m_LUT[242].Red = 249; m_LUT[242].Green = 242; m_LUT[242].Blue = 231;
			m_LUT[243].Red = 249; m_LUT[243].Green = 242; m_LUT[243].Blue = 231;
			m_LUT[244].Red = 251; m_LUT[244].Green = 242; m_LUT[244].Blue = 235;
			m_LUT[245].Red = 251; m_LUT[245].Green = 242; m_LUT[245].Blue = 235;
			m_LUT[246].Red = 252; m_LUT[246].Green = 243; m_LUT[246].Blue = 239;
			m_LUT[247].Red = 252; m_LUT[247].Green = 243; m_LUT[247].Blue = 239;
			m_LUT[248].Red = 253; m_LUT[248].Green = 244; m_LUT[248].Blue = 243;
			m_LUT[249].Red = 253; m_LUT[249].Green = 244; m_LUT[249].Blue = 243;
			m_LUT[250].Red = 253; m_LUT[250].Green = 246; m_LUT[250].Blue = 246;
			m_LUT[251].Red = 253; m_LUT[251].Green = 246; m_LUT[251].Blue = 246;
			m_LUT[252].Red = 254; m_LUT[252].Green = 249; m_LUT[252].Blue = 249;
			m_LUT[253].Red = 254; m_LUT[253].Green = 249; m_LUT[253].Blue = 249;
			// The last pair is 254, 251, 252, so no channel reaches 255, and the top entry sums to
			// 757. The gap between channels shrinks toward the end (253, 246, 246 at index 250),
			// so the bright end is close to neutral.
			m_LUT[254].Red = 254; m_LUT[254].Green = 251; m_LUT[254].Blue = 252;
			m_LUT[255].Red = 254; m_LUT[255].Green = 251; m_LUT[255].Blue = 252;
		}
	}
}
