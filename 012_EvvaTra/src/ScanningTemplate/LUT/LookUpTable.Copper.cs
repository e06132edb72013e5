/*
 * Fills the shared lut array with a fixed 256-entry copper colour ramp. Each index from 0 to 255
 * maps to a red, green and blue triple, climbing from black at index 0 to a light copper tone at
 * index 255. SetCopperLUT reads no input and overwrites entries 0 through 255 in place with
 * literal values, so the result depends only on these numbers and not on what the table held
 * before. The lut field is shared with the rest of the partial LookUpTable class and must already
 * hold at least 256 elements before the call, because the method writes up to index 255 without
 * checking. No channel ever decreases from one index to the next; red rises fastest, then green,
 * then blue.
 */
namespace EvvaTra.ScanningTemplate.LUT {
	public partial class LookUpTable {
		#region Private Methods
		/// <summary>
		/// Builds the ramp with straight-line assignments rather than a loop or formula, so calling
		/// it twice gives the same table. Across indices 0 to 203, red equals the index times 1.25
		/// rounded down. Green grows by about 0.78 per index and blue by about 0.5 per index, also
		/// rounded down. Every value stays within 0 to 255. Changing one entry by hand can break
		/// the non-decreasing order that the rest of the table keeps.
		/// </summary>
		private void SetCopperLUT() {
			// Index 0 is pure black, so the lowest input level carries no colour at all.
			lut[0].Red = 0; lut[0].Green = 0; lut[0].Blue = 0;
			// Index 1 already has some red while green and blue are still 0, because 1 × 1.25
			// rounds down to 1 but the slower green and blue slopes have not yet reached 1.
			lut[1].Red = 1; lut[1].Green = 0; lut[1].Blue = 0;
			lut[2].Red = 2; lut[2].Green = 1; lut[2].Blue = 0;
			// Blue first becomes non-zero here at index 3, since 3 × 0.5 is 1.5 and rounds down to
			// 1. Green at index 3 is 2, from about 2.34 rounded down.
			lut[3].Red = 3; lut[3].Green = 2; lut[3].Blue = 1;
			// Red jumps by 2 here, from 3 to 5, because 4 × 1.25 is exactly 5. This happens at
			// every multiple of 4, such as 8 giving 10 and 12 giving 15, while the indices between
			// gain only 1.
			lut[4].Red = 5; lut[4].Green = 3; lut[4].Blue = 1;
			lut[5].Red = 6; lut[5].Green = 3; lut[5].Blue = 2;
			lut[6].Red = 7; lut[6].Green = 4; lut[6].Blue = 2;
			lut[7].Red = 8; lut[7].Green = 5; lut[7].Blue = 3;
			// Index 8 gives red 10, green 6 and blue 3. Red stays about twice blue and about 1.6
			// times green here, which is the ratio that gives the copper hue across the whole
			// ramp.
			lut[8].Red = 10; lut[8].Green = 6; lut[8].Blue = 3;
			lut[9].Red = 11; lut[9].Green = 7; lut[9].Blue = 4;
			lut[10].Red = 12; lut[10].Green = 7; lut[10].Blue = 4;
			lut[11].Red = 13; lut[11].Green = 8; lut[11].Blue = 5;
			lut[12].Red = 15; lut[12].Green = 9; lut[12].Blue = 5;
			lut[13].Red = 16; lut[13].Green = 10; lut[13].Blue = 6;
			lut[14].Red = 17; lut[14].Green = 10; lut[14].Blue = 6;
			lut[15].Red = 18; lut[15].Green = 11; lut[15].Blue = 7;
			lut[16].Red = 20; lut[16].Green = 12; lut[16].Blue = 7;
			lut[17].Red = 21; lut[17].Green = 13; lut[17].Blue = 8;
			lut[18].Red = 22; lut[18].Green = 14; lut[18].Blue = 8;
			lut[19].Red = 23; lut[19].Green = 14; lut[19].Blue = 9;
			lut[20].Red = 25; lut[20].Green = 15; lut[20].Blue = 9;
			lut[21].Red = 26; lut[21].Green = 16; lut[21].Blue = 10;
			lut[22].Red = 27; lut[22].Green = 17; lut[22].Blue = 10;
			lut[23].Red = 28; lut[23].Green = 17; lut[23].Blue = 11;
			lut[24].Red = 30; lut[24].Green = 18; lut[24].Blue = 11;
			lut[25].Red = 31; lut[25].Green = 19; lut[25].Blue = 12;
			lut[26].Red = 32; lut[26].Green = 20; lut[26].Blue = 12;
			lut[27].Red = 33; lut[27].Green = 21; lut[27].Blue = 13;
			lut[28].Red = 35; lut[28].Green = 21; lut[28].Blue = 13;
			lut[29].Red = 36; lut[29].Green = 22; lut[29].Blue = 14;
			lut[30].Red = 37; lut[30].Green = 23; lut[30].Blue = 14;
			lut[31].Red = 38; lut[31].Green = 24; lut[31].Blue = 15;
			// At index 32 the triple is 40, 24, 15. Red is 32 × 1.25 = 40 exactly. Green is about
			// 24.99 rounded down to 24, which shows the green slope is slightly below 0.78125.
			lut[32].Red = 40; lut[32].Green = 24; lut[32].Blue = 15;
			lut[33].Red = 41; lut[33].Green = 25; lut[33].Blue = 16;
			lut[34].Red = 42; lut[34].Green = 26; lut[34].Blue = 16;
			lut[35].Red = 43; lut[35].Green = 27; lut[35].Blue = 17;
			lut[36].Red = 45; lut[36].Green = 28; lut[36].Blue = 17;
			lut[37].Red = 46; lut[37].Green = 28; lut[37].Blue = 18;
			lut[38].Red = 47; lut[38].Green = 29; lut[38].Blue = 18;
			lut[39].Red = 48; lut[39].Green = 30; lut[39].Blue = 19;
			lut[40].Red = 50; lut[40].Green = 31; lut[40].Blue = 19;
			lut[41].Red = 51; lut[41].Green = 32; lut[41].Blue = 20;
			lut[42].Red = 52; lut[42].Green = 32; lut[42].Blue = 20;
			lut[43].Red = 53; lut[43].Green = 33; lut[43].Blue = 21;
			lut[44].Red = 55; lut[44].Green = 34; lut[44].Blue = 21;
			lut[45].Red = 56; lut[45].Green = 35; lut[45].Blue = 22;
			lut[46].Red = 57; lut[46].Green = 35; lut[46].Blue = 22;
			lut[47].Red = 58; lut[47].Green = 36; lut[47].Blue = 23;
			lut[48].Red = 60; lut[48].Green = 37; lut[48].Blue = 23;
			lut[49].Red = 61; lut[49].Green = 38; lut[49].Blue = 24;
			lut[50].Red = 62; lut[50].Green = 39; lut[50].Blue = 24;
			lut[51].Red = 63; lut[51].Green = 39; lut[51].Blue = 25;
			lut[52].Red = 65; lut[52].Green = 40; lut[52].Blue = 25;
			lut[53].Red = 66; lut[53].Green = 41; lut[53].Blue = 26;
			lut[54].Red = 67; lut[54].Green = 42; lut[54].Blue = 26;
			lut[55].Red = 68; lut[55].Green = 42; lut[55].Blue = 27;
			lut[56].Red = 70; lut[56].Green = 43; lut[56].Blue = 27;
			lut[57].Red = 71; lut[57].Green = 44; lut[57].Blue = 28;
			lut[58].Red = 72; lut[58].Green = 45; lut[58].Blue = 28;
			lut[59].Red = 73; lut[59].Green = 46; lut[59].Blue = 29;
			lut[60].Red = 75; lut[60].Green = 46; lut[60].Blue = 29;
			lut[61].Red = 76; lut[61].Green = 47; lut[61].Blue = 30;
			lut[62].Red = 77; lut[62].Green = 48; lut[62].Blue = 30;
			lut[63].Red = 78; lut[63].Green = 49; lut[63].Blue = 31;
			// Index 64 gives 80, 49, 31. Red again lands exactly on 64 × 1.25, and green lags just
			// under 50 for the same rounding reason as at index 32.
			lut[64].Red = 80; lut[64].Green = 49; lut[64].Blue = 31;
			lut[65].Red = 81; lut[65].Green = 50; lut[65].Blue = 32;
			lut[66].Red = 82; lut[66].Green = 51; lut[66].Blue = 32;
			lut[67].Red = 83; lut[67].Green = 52; lut[67].Blue = 33;
			lut[68].Red = 85; lut[68].Green = 53; lut[68].Blue = 33;
			lut[69].Red = 86; lut[69].Green = 53; lut[69].Blue = 34;
			lut[70].Red = 87; lut[70].Green = 54; lut[70].Blue = 34;
			lut[71].Red = 88; lut[71].Green = 55; lut[71].Blue = 35;
			lut[72].Red = 90; lut[72].Green = 56; lut[72].Blue = 35;
			lut[73].Red = 91; lut[73].Green = 57; lut[73].Blue = 36;
			lut[74].Red = 92; lut[74].Green = 57; lut[74].Blue = 36;
			lut[75].Red = 93; lut[75].Green = 58; lut[75].Blue = 37;
			lut[76].Red = 95; lut[76].Green = 59; lut[76].Blue = 37;
			lut[77].Red = 96; lut[77].Green = 60; lut[77].Blue = 38;
			lut[78].Red = 97; lut[78].Green = 60; lut[78].Blue = 38;
			lut[79].Red = 98; lut[79].Green = 61; lut[79].Blue = 39;
			lut[80].Red = 100; lut[80].Green = 62; lut[80].Blue = 39;
			lut[81].Red = 101; lut[81].Green = 63; lut[81].Blue = 40;
			lut[82].Red = 102; lut[82].Green = 64; lut[82].Blue = 40;
			lut[83].Red = 103; lut[83].Green = 64; lut[83].Blue = 41;
			lut[84].Red = 105; lut[84].Green = 65; lut[84].Blue = 41;
			lut[85].Red = 106; lut[85].Green = 66; lut[85].Blue = 42;
			lut[86].Red = 107; lut[86].Green = 67; lut[86].Blue = 42;
			lut[87].Red = 108; lut[87].Green = 67; lut[87].Blue = 43;
			lut[88].Red = 110; lut[88].Green = 68; lut[88].Blue = 43;
			lut[89].Red = 111; lut[89].Green = 69; lut[89].Blue = 44;
			lut[90].Red = 112; lut[90].Green = 70; lut[90].Blue = 44;
			lut[91].Red = 113; lut[91].Green = 71; lut[91].Blue = 45;
			lut[92].Red = 115; lut[92].Green = 71; lut[92].Blue = 45;
			lut[93].Red = 116; lut[93].Green = 72; lut[93].Blue = 46;
			lut[94].Red = 117; lut[94].Green = 73; lut[94].Blue = 46;
			lut[95].Red = 118; lut[95].Green = 74; lut[95].Blue = 47;
			lut[96].Red = 120; lut[96].Green = 74; lut[96].Blue = 47;
			lut[97].Red = 121; lut[97].Green = 75; lut[97].Blue = 48;
			lut[98].Red = 122; lut[98].Green = 76; lut[98].Blue = 48;
			lut[99].Red = 123; lut[99].Green = 77; lut[99].Blue = 49;
			// Index 100 gives 125, 78, 49, roughly halfway up the red range. Each channel is still
			// on its linear slope with no clamping yet.
			lut[100].Red = 125; lut[100].Green = 78; lut[100].Blue = 49;
			lut[101].Red = 126; lut[101].Green = 78; lut[101].Blue = 50;
			lut[102].Red = 127; lut[102].Green = 79; lut[102].Blue = 50;
			lut[103].Red = 128; lut[103].Green = 80; lut[103].Blue = 51;
			lut[104].Red = 130; lut[104].Green = 81; lut[104].Blue = 51;
			lut[105].Red = 131; lut[105].Green = 82; lut[105].Blue = 52;
			lut[106].Red = 132; lut[106].Green = 82; lut[106].Blue = 52;
			lut[107].Red = 133; lut[107].Green = 83; lut[107].Blue = 53;
			lut[108].Red = 135; lut[108].Green = 84; lut[108].Blue = 53;
			lut[109].Red = 136; lut[109].Green = 85; lut[109].Blue = 54;
			lut[110].Red = 137; lut[110].Green = 85; lut[110].Blue = 54;
			lut[111].Red = 138; lut[111].Green = 86; lut[111].Blue = 55;
			lut[112].Red = 140; lut[112].Green = 87; lut[112].Blue = 55;
			lut[113].Red = 141; lut[113].Green = 88; lut[113].Blue = 56;
			lut[114].Red = 142; lut[114].Green = 89; lut[114].Blue = 56;
			lut[115].Red = 143; lut[115].Green = 89; lut[115].Blue = 57;
			lut[116].Red = 145; lut[116].Green = 90; lut[116].Blue = 57;
			lut[117].Red = 146; lut[117].Green = 91; lut[117].Blue = 58;
			lut[118].Red = 147; lut[118].Green = 92; lut[118].Blue = 58;
			lut[119].Red = 148; lut[119].Green = 92; lut[119].Blue = 59;
			lut[120].Red = 150; lut[120].Green = 93; lut[120].Blue = 59;
			lut[121].Red = 151; lut[121].Green = 94; lut[121].Blue = 60;
			lut[122].Red = 152; lut[122].Green = 95; lut[122].Blue = 60;
			lut[123].Red = 153; lut[123].Green = 96; lut[123].Blue = 61;
			lut[124].Red = 155; lut[124].Green = 96; lut[124].Blue = 61;
			lut[125].Red = 156; lut[125].Green = 97; lut[125].Blue = 62;
			lut[126].Red = 157; lut[126].Green = 98; lut[126].Blue = 62;
			lut[127].Red = 158; lut[127].Green = 99; lut[127].Blue = 63;
			// Index 128, the midpoint of the table, gives 160, 99, 63. Green here is 99 and not
			// 100, consistent with its slope sitting slightly under 0.78125 and the value being
			// rounded down.
			lut[128].Red = 160; lut[128].Green = 99; lut[128].Blue = 63;
			lut[129].Red = 161; lut[129].Green = 100; lut[129].Blue = 64;
			lut[130].Red = 162; lut[130].Green = 101; lut[130].Blue = 64;
			lut[131].Red = 163; lut[131].Green = 102; lut[131].Blue = 65;
			lut[132].Red = 165; lut[132].Green = 103; lut[132].Blue = 65;
			lut[133].Red = 166; lut[133].Green = 103; lut[133].Blue = 66;
			lut[134].Red = 167; lut[134].Green = 104; lut[134].Blue = 66;
			lut[135].Red = 168; lut[135].Green = 105; lut[135].Blue = 67;
			lut[136].Red = 170; lut[136].Green = 106; lut[136].Blue = 67;
			lut[137].Red = 171; lut[137].Green = 107; lut[137].Blue = 68;
			lut[138].Red = 172; lut[138].Green = 107; lut[138].Blue = 68;
			lut[139].Red = 173; lut[139].Green = 108; lut[139].Blue = 69;
			lut[140].Red = 175; lut[140].Green = 109; lut[140].Blue = 69;
			lut[141].Red = 176; lut[141].Green = 110; lut[141].Blue = 70;
			lut[142].Red = 177; lut[142].Green = 110; lut[142].Blue = 70;
			lut[143].Red = 178; lut[143].Green = 111; lut[143].Blue = 71;
			lut[144].Red = 180; lut[144].Green = 112; lut[144].Blue = 71;
			lut[145].Red = 181; lut[145].Green = 113; lut[145].Blue = 72;
			lut[146].Red = 182; lut[146].Green = 114; lut[146].Blue = 72;
			lut[147].Red = 183; lut[147].Green = 114; lut[147].Blue = 73;
			lut[148].Red = 185; lut[148].Green = 115; lut[148].Blue = 73;
			lut[149].Red = 186; lut[149].Green = 116; lut[149].Blue = 74;
			lut[150].Red = 187; lut[150].Green = 117; lut[150].Blue = 74;
			lut[151].Red = 188; lut[151].Green = 117; lut[151].Blue = 75;
			lut[152].Red = 190; lut[152].Green = 118; lut[152].Blue = 75;
			lut[153].Red = 191; lut[153].Green = 119; lut[153].Blue = 76;
			lut[154].Red = 192; lut[154].Green = 120; lut[154].Blue = 76;
			lut[155].Red = 193; lut[155].Green = 121; lut[155].Blue = 77;
			lut[156].Red = 195; lut[156].Green = 121; lut[156].Blue = 77;
			lut[157].Red = 196; lut[157].Green = 122; lut[157].Blue = 78;
			lut[158].Red = 197; lut[158].Green = 123; lut[158].Blue = 78;
			lut[159].Red = 198; lut[159].Green = 124; lut[159].Blue = 79;
			// Index 160 gives 200, 124, 79. Red is 160 × 1.25 = 200 exactly, and both other
			// channels keep climbing at their usual slopes.
			lut[160].Red = 200; lut[160].Green = 124; lut[160].Blue = 79;
			lut[161].Red = 201; lut[161].Green = 125; lut[161].Blue = 80;
			lut[162].Red = 202; lut[162].Green = 126; lut[162].Blue = 80;
			lut[163].Red = 203; lut[163].Green = 127; lut[163].Blue = 81;
			lut[164].Red = 205; lut[164].Green = 128; lut[164].Blue = 81;
			lut[165].Red = 206; lut[165].Green = 128; lut[165].Blue = 82;
			lut[166].Red = 207; lut[166].Green = 129; lut[166].Blue = 82;
			lut[167].Red = 208; lut[167].Green = 130; lut[167].Blue = 83;
			lut[168].Red = 210; lut[168].Green = 131; lut[168].Blue = 83;
			lut[169].Red = 211; lut[169].Green = 132; lut[169].Blue = 84;
			lut[170].Red = 212; lut[170].Green = 132; lut[170].Blue = 84;
			lut[171].Red = 213; lut[171].Green = 133; lut[171].Blue = 85;
			lut[172].Red = 215; lut[172].Green = 134; lut[172].Blue = 85;
			lut[173].Red = 216; lut[173].Green = 135; lut[173].Blue = 86;
			lut[174].Red = 217; lut[174].Green = 135; lut[174].Blue = 86;
			lut[175].Red = 218; lut[175].Green = 136; lut[175].Blue = 87;
			lut[176].Red = 220; lut[176].Green = 137; lut[176].Blue = 87;
			lut[177].Red = 221; lut[177].Green = 138; lut[177].Blue = 88;
			lut[178].Red = 222; lut[178].Green = 139; lut[178].Blue = 88;
			lut[179].Red = 223; lut[179].Green = 139; lut[179].Blue = 89;
			lut[180].Red = 225; lut[180].Green = 140; lut[180].Blue = 89;
			lut[181].Red = 226; lut[181].Green = 141; lut[181].Blue = 90;
			lut[182].Red = 227; lut[182].Green = 142; lut[182].Blue = 90;
			lut[183].Red = 228; lut[183].Green = 142; lut[183].Blue = 91;
			lut[184].Red = 230; lut[184].Green = 143; lut[184].Blue = 91;
			lut[185].Red = 231; lut[185].Green = 144; lut[185].Blue = 92;
			lut[186].Red = 232; lut[186].Green = 145; lut[186].Blue = 92;
			lut[187].Red = 233; lut[187].Green = 146; lut[187].Blue = 93;
			lut[188].Red = 235; lut[188].Green = 146; lut[188].Blue = 93;
			lut[189].Red = 236; lut[189].Green = 147; lut[189].Blue = 94;
			lut[190].Red = 237; lut[190].Green = 148; lut[190].Blue = 94;
			lut[191].Red = 238; lut[191].Green = 149; lut[191].Blue = 95;
			lut[192].Red = 240; lut[192].Green = 149; lut[192].Blue = 95;
			lut[193].Red = 241; lut[193].Green = 150; lut[193].Blue = 96;
			lut[194].Red = 242; lut[194].Green = 151; lut[194].Blue = 96;
			lut[195].Red = 243; lut[195].Green = 152; lut[195].Blue = 97;
			lut[196].Red = 245; lut[196].Green = 153; lut[196].Blue = 97;
			lut[197].Red = 246; lut[197].Green = 153; lut[197].Blue = 98;
			lut[198].Red = 247; lut[198].Green = 154; lut[198].Blue = 98;
			lut[199].Red = 248; lut[199].Green = 155; lut[199].Blue = 99;
			// Index 200 gives 250, 156, 99. Blue stays at 99 for indices 199, 200 and 201 before
			// rising to 100 at 202. This is because blue's slope is just under 0.5, so it drifts
			// one step behind half the index near the top.
			lut[200].Red = 250; lut[200].Green = 156; lut[200].Blue = 99;
			lut[201].Red = 251; lut[201].Green = 157; lut[201].Blue = 99;
			lut[202].Red = 252; lut[202].Green = 157; lut[202].Blue = 100;
			lut[203].Red = 253; lut[203].Green = 158; lut[203].Blue = 100;
			// Red reaches its ceiling of 255 here, since 204 × 1.25 = 255. It holds at 255 for all
			// remaining entries up to 255. From this index on, only green and blue differ between
			// neighbouring entries, so the colour stops brightening in red and shifts slowly
			// toward a paler tone.
			lut[204].Red = 255; lut[204].Green = 159; lut[204].Blue = 101;
			// Index 205 keeps red at 255 while green steps from 159 to 160. Green continues its
			// roughly 0.78 per index climb after red has stopped.
			lut[205].Red = 255; lut[205].Green = 160; lut[205].Blue = 101;
			lut[206].Red = 255; lut[206].Green = 160; lut[206].Blue = 102;
			lut[207].Red = 255; lut[207].Green = 161; lut[207].Blue = 102;
			lut[208].Red = 255; lut[208].Green = 162; lut[208].Blue = 103;
			lut[209].Red = 255; lut[209].Green = 163; lut[209].Blue = 103;
			// Indices 210 and 211 both map to 255, 164, 104. With red clamped, two neighbouring
			// inputs can now produce an identical colour, so a colour cannot always be turned back
			// into a single index. The same happens for 214 and 215, and for 246 and 247.
			lut[210].Red = 255; lut[210].Green = 164; lut[210].Blue = 104;
			lut[211].Red = 255; lut[211].Green = 164; lut[211].Blue = 104;
			lut[212].Red = 255; lut[212].Green = 165; lut[212].Blue = 105;
			lut[213].Red = 255; lut[213].Green = 166; lut[213].Blue = 105;
			lut[214].Red = 255; lut[214].Green = 167; lut[214].Blue = 106;
			// Index 215 repeats index 214's triple of 255, 167, 106 for the same reason: green and
			// blue both gain less than one step at the same index.
			lut[215].Red = 255; lut[215].Green = 167; lut[215].Blue = 106;
			lut[216].Red = 255; lut[216].Green = 168; lut[216].Blue = 107;
			lut[217].Red = 255; lut[217].Green = 169; lut[217].Blue = 107;
			lut[218].Red = 255; lut[218].Green = 170; lut[218].Blue = 108;
			lut[219].Red = 255; lut[219].Green = 171; lut[219].Blue = 108;
			lut[220].Red = 255; lut[220].Green = 171; lut[220].Blue = 109;
			lut[221].Red = 255; lut[221].Green = 172; lut[221].Blue = 109;
			lut[222].Red = 255; lut[222].Green = 173; lut[222].Blue = 110;
			lut[223].Red = 255; lut[223].Green = 174; lut[223].Blue = 110;
			// Index 224 gives 255, 174, 111. Green has climbed about 15 since red hit its ceiling
			// 20 indices earlier, which matches its 0.78 slope.
			lut[224].Red = 255; lut[224].Green = 174; lut[224].Blue = 111;
			lut[225].Red = 255; lut[225].Green = 175; lut[225].Blue = 111;
			lut[226].Red = 255; lut[226].Green = 176; lut[226].Blue = 112;
			lut[227].Red = 255; lut[227].Green = 177; lut[227].Blue = 112;
			lut[228].Red = 255; lut[228].Green = 178; lut[228].Blue = 113;
			lut[229].Red = 255; lut[229].Green = 178; lut[229].Blue = 113;
			lut[230].Red = 255; lut[230].Green = 179; lut[230].Blue = 114;
			lut[231].Red = 255; lut[231].Green = 180; lut[231].Blue = 114;
			lut[232].Red = 255; lut[232].Green = 181; lut[232].Blue = 115;
			lut[233].Red = 255; lut[233].Green = 182; lut[233].Blue = 115;
			lut[234].Red = 255; lut[234].Green = 182; lut[234].Blue = 116;
			lut[235].Red = 255; lut[235].Green = 183; lut[235].Blue = 116;
			lut[236].Red = 255; lut[236].Green = 184; lut[236].Blue = 117;
			lut[237].Red = 255; lut[237].Green = 185; lut[237].Blue = 117;
			lut[238].Red = 255; lut[238].Green = 185; lut[238].Blue = 118;
			lut[239].Red = 255; lut[239].Green = 186; lut[239].Blue = 118;
			// Index 240 gives 255, 187, 119. Blue at 119 is still just under half the index, which
			// keeps the same slight shortfall first seen near index 200.
			lut[240].Red = 255; lut[240].Green = 187; lut[240].Blue = 119;
			lut[241].Red = 255; lut[241].Green = 188; lut[241].Blue = 119;
			lut[242].Red = 255; lut[242].Green = 189; lut[242].Blue = 120;
			lut[243].Red = 255; lut[243].Green = 189; lut[243].Blue = 120;
			lut[244].Red = 255; lut[244].Green = 190; lut[244].Blue = 121;
			lut[245].Red = 255; lut[245].Green = 191; lut[245].Blue = 121;
			lut[246].Red = 255; lut[246].Green = 192; lut[246].Blue = 122;
			// Index 247 has the same triple as index 246, 255, 192, 122. This is the last repeated
			// colour before the top of the table.
			lut[247].Red = 255; lut[247].Green = 192; lut[247].Blue = 122;
			lut[248].Red = 255; lut[248].Green = 193; lut[248].Blue = 123;
			lut[249].Red = 255; lut[249].Green = 194; lut[249].Blue = 123;
			lut[250].Red = 255; lut[250].Green = 195; lut[250].Blue = 124;
			lut[251].Red = 255; lut[251].Green = 196; lut[251].Blue = 124;
			lut[252].Red = 255; lut[252].Green = 196; lut[252].Blue = 125;
			lut[253].Red = 255; lut[253].Green = 197; lut[253].Blue = 125;
			lut[254].Red = 255; lut[254].Green = 198; lut[254].Blue = 126;
			// The last entry, 255, 199, 126, is the brightest colour in the ramp. Green and blue
			// stay well below 255, so even the highest input remains a copper tone and never
			// becomes white.
			lut[255].Red = 255; lut[255].Green = 199; lut[255].Blue = 126;
		}
		#endregion // Private Methods
	}
}
