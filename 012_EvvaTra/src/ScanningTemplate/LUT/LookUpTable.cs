/*
 * Fills a 256-entry colour table in which Green is zero at every index while Red and Blue climb
 * from 0 at index 0 to 130 and 180 at index 255. Each index gets three separate channel
 * assignments written out as literals rather than computed in a loop, so any single entry can be
 * read or changed on its own. The one private method writes indexes 0 through 255 and nothing
 * else. Whatever the table held at those indexes before the call is replaced, and anything that
 * reads lut afterwards sees this ramp until another writer changes it.
 */
namespace EvvaTra.ScanningTemplate.LUT
{
	public partial class LookUpTable
	{
		#region Private Methods
		/// <summary>
		/// Writes entries 0 to 255 in ascending order. Red stays within one of index×130/255 and
		/// Blue within one of index×180/255, so Blue is at or above Red at every index and index 0
		/// is black. The method allocates nothing, so lut must already be non-null and reachable at
		/// every index from 0 to 255. If an index is missing, the access throws at that point, and
		/// the entries written before it keep their new values. Being private, it can be called
		/// only from inside LookUpTable.
		/// </summary>
		private void Set400nmLUT()
		{

			// Indexes 0 and 1 both hold black (0, 0, 0), since 1×130/255 ≈ 0.51 and 1×180/255 ≈
			// 0.71 are both still below one.
			this.lut[0].Red = 0;
			// Green is written as 0 here and at every later index, so only Red and Blue carry the
			// ramp.
			this.lut[0].Green = 0;
			this.lut[0].Blue = 0;

			this.lut[1].Red = 0;
			this.lut[1].Green = 0;
			this.lut[1].Blue = 0;

			// Index 2 is the first entry that is not black: 2×130/255 ≈ 1.02 and 2×180/255 ≈ 1.41
			// both give 1.
			this.lut[2].Red = 1;
			this.lut[2].Green = 0;
			this.lut[2].Blue = 1;

			// From here Blue pulls ahead of Red. At index 3, 3×180/255 ≈ 2.12 gives Blue 2, while
			// 3×130/255 ≈ 1.53 still leaves Red at 1.
			this.lut[3].Red = 1;
			this.lut[3].Green = 0;
			this.lut[3].Blue = 2;

			// Between any index and the next, Red and Blue each rise by 0 or 1 and never fall. An
			// edited entry that jumps by more, or drops, breaks the steady ramp that the rest of
			// the table keeps.
			this.lut[4].Red = 2;
			this.lut[4].Green = 0;
			this.lut[4].Blue = 2;

			this.lut[5].Red = 2;
			this.lut[5].Green = 0;
			this.lut[5].Blue = 3;

			// Indexes 6 and 7 hold the same colour (3, 0, 4). Red takes only 131 levels and Blue
			// 181 levels across 256 indexes, so neighbouring indexes often share a colour and the
			// map cannot be inverted to recover an index.
			this.lut[6].Red = 3;
			this.lut[6].Green = 0;
			this.lut[6].Blue = 4;

			this.lut[7].Red = 3;
			this.lut[7].Green = 0;
			this.lut[7].Blue = 4;

			this.lut[8].Red = 4;
			this.lut[8].Green = 0;
			this.lut[8].Blue = 5;

			this.lut[9].Red = 4;
			this.lut[9].Green = 0;
			this.lut[9].Blue = 6;

			// Over indexes 0 to 10, Blue gains 7 and Red gains 5, matching slopes of about 0.71
			// and 0.51 per index.
			this.lut[10].Red = 5;
			this.lut[10].Green = 0;
			this.lut[10].Blue = 7;

			this.lut[11].Red = 5;
			this.lut[11].Green = 0;
			this.lut[11].Blue = 7;

			this.lut[12].Red = 6;
			this.lut[12].Green = 0;
			this.lut[12].Blue = 8;

			this.lut[13].Red = 6;
			this.lut[13].Green = 0;
			this.lut[13].Blue = 9;

			this.lut[14].Red = 7;
			this.lut[14].Green = 0;
			this.lut[14].Blue = 9;

			this.lut[15].Red = 7;
			this.lut[15].Green = 0;
			this.lut[15].Blue = 10;

			this.lut[16].Red = 8;
			this.lut[16].Green = 0;
			this.lut[16].Blue = 11;

			this.lut[17].Red = 8;
			this.lut[17].Green = 0;
			this.lut[17].Blue = 12;

			this.lut[18].Red = 9;
			this.lut[18].Green = 0;
			this.lut[18].Blue = 12;

			this.lut[19].Red = 9;
			this.lut[19].Green = 0;
			this.lut[19].Blue = 13;

			// Index 20 holds (10, 0, 14), against exact products of 20×130/255 ≈ 10.2 and
			// 20×180/255 ≈ 14.1.
			this.lut[20].Red = 10;
			this.lut[20].Green = 0;
			this.lut[20].Blue = 14;

			this.lut[21].Red = 10;
			this.lut[21].Green = 0;
			this.lut[21].Blue = 14;

			this.lut[22].Red = 11;
			this.lut[22].Green = 0;
			this.lut[22].Blue = 15;

			this.lut[23].Red = 11;
			this.lut[23].Green = 0;
			this.lut[23].Blue = 16;

			this.lut[24].Red = 12;
			this.lut[24].Green = 0;
			this.lut[24].Blue = 17;

			this.lut[25].Red = 12;
			this.lut[25].Green = 0;
			this.lut[25].Blue = 17;

			this.lut[26].Red = 13;
			this.lut[26].Green = 0;
			this.lut[26].Blue = 18;

			this.lut[27].Red = 13;
			this.lut[27].Green = 0;
			this.lut[27].Blue = 19;

			this.lut[28].Red = 14;
			this.lut[28].Green = 0;
			this.lut[28].Blue = 19;

			this.lut[29].Red = 14;
			this.lut[29].Green = 0;
			this.lut[29].Blue = 20;

			this.lut[30].Red = 15;
			this.lut[30].Green = 0;
			this.lut[30].Blue = 21;

			this.lut[31].Red = 15;
			this.lut[31].Green = 0;
			this.lut[31].Blue = 21;

			this.lut[32].Red = 16;
			this.lut[32].Green = 0;
			this.lut[32].Blue = 22;

			this.lut[33].Red = 16;
			this.lut[33].Green = 0;
			this.lut[33].Blue = 23;

			this.lut[34].Red = 17;
			this.lut[34].Green = 0;
			this.lut[34].Blue = 24;

			this.lut[35].Red = 17;
			this.lut[35].Green = 0;
			this.lut[35].Blue = 24;

			this.lut[36].Red = 18;
			this.lut[36].Green = 0;
			this.lut[36].Blue = 25;

			this.lut[37].Red = 18;
			this.lut[37].Green = 0;
			this.lut[37].Blue = 26;

			this.lut[38].Red = 19;
			this.lut[38].Green = 0;
			this.lut[38].Blue = 26;

			this.lut[39].Red = 19;
			this.lut[39].Green = 0;
			this.lut[39].Blue = 27;

			this.lut[40].Red = 20;
			this.lut[40].Green = 0;
			this.lut[40].Blue = 28;

			// Red reaches 21 here, straight after 20 at index 40 and 19 at index 39. This is the
			// first place Red rises on two indexes in a row. Before it, Red equals index/2 rounded
			// down; from here it equals index/2 rounded up. The slope of 130/255 sits just above
			// one half, so this extra half-step comes back about every 41 indexes.
			this.lut[41].Red = 21;
			this.lut[41].Green = 0;
			this.lut[41].Blue = 29;

			this.lut[42].Red = 21;
			this.lut[42].Green = 0;
			this.lut[42].Blue = 29;

			this.lut[43].Red = 22;
			this.lut[43].Green = 0;
			this.lut[43].Blue = 30;

			this.lut[44].Red = 22;
			this.lut[44].Green = 0;
			this.lut[44].Blue = 31;

			this.lut[45].Red = 23;
			this.lut[45].Green = 0;
			this.lut[45].Blue = 31;

			this.lut[46].Red = 23;
			this.lut[46].Green = 0;
			this.lut[46].Blue = 32;

			this.lut[47].Red = 24;
			this.lut[47].Green = 0;
			this.lut[47].Blue = 33;

			this.lut[48].Red = 24;
			this.lut[48].Green = 0;
			this.lut[48].Blue = 34;

			this.lut[49].Red = 25;
			this.lut[49].Green = 0;
			this.lut[49].Blue = 34;

			this.lut[50].Red = 25;
			this.lut[50].Green = 0;
			this.lut[50].Blue = 35;

			this.lut[51].Red = 26;
			this.lut[51].Green = 0;
			this.lut[51].Blue = 36;

			this.lut[52].Red = 26;
			this.lut[52].Green = 0;
			this.lut[52].Blue = 36;

			this.lut[53].Red = 27;
			this.lut[53].Green = 0;
			this.lut[53].Blue = 37;

			this.lut[54].Red = 27;
			this.lut[54].Green = 0;
			this.lut[54].Blue = 38;

			this.lut[55].Red = 28;
			this.lut[55].Green = 0;
			this.lut[55].Blue = 38;

			this.lut[56].Red = 28;
			this.lut[56].Green = 0;
			this.lut[56].Blue = 39;

			this.lut[57].Red = 29;
			this.lut[57].Green = 0;
			this.lut[57].Blue = 40;

			this.lut[58].Red = 29;
			this.lut[58].Green = 0;
			this.lut[58].Blue = 41;

			this.lut[59].Red = 30;
			this.lut[59].Green = 0;
			this.lut[59].Blue = 41;

			// Index 60 holds (30, 0, 42), against exact values of 30.59 and 42.35.
			this.lut[60].Red = 30;
			this.lut[60].Green = 0;
			this.lut[60].Blue = 42;

			this.lut[61].Red = 31;
			this.lut[61].Green = 0;
			this.lut[61].Blue = 43;

			this.lut[62].Red = 31;
			this.lut[62].Green = 0;
			this.lut[62].Blue = 43;

			this.lut[63].Red = 32;
			this.lut[63].Green = 0;
			this.lut[63].Blue = 44;

			this.lut[64].Red = 32;
			this.lut[64].Green = 0;
			this.lut[64].Blue = 45;

			this.lut[65].Red = 33;
			this.lut[65].Green = 0;
			this.lut[65].Blue = 46;

			this.lut[66].Red = 33;
			this.lut[66].Green = 0;
			this.lut[66].Blue = 46;

			this.lut[67].Red = 34;
			this.lut[67].Green = 0;
			this.lut[67].Blue = 47;

			this.lut[68].Red = 34;
			this.lut[68].Green = 0;
			this.lut[68].Blue = 48;

			this.lut[69].Red = 35;
			this.lut[69].Green = 0;
			this.lut[69].Blue = 48;

			this.lut[70].Red = 35;
			this.lut[70].Green = 0;
			this.lut[70].Blue = 49;

			this.lut[71].Red = 36;
			this.lut[71].Green = 0;
			this.lut[71].Blue = 50;

			this.lut[72].Red = 36;
			this.lut[72].Green = 0;
			this.lut[72].Blue = 51;

			this.lut[73].Red = 37;
			this.lut[73].Green = 0;
			this.lut[73].Blue = 51;

			this.lut[74].Red = 37;
			this.lut[74].Green = 0;
			this.lut[74].Blue = 52;

			this.lut[75].Red = 38;
			this.lut[75].Green = 0;
			this.lut[75].Blue = 53;

			this.lut[76].Red = 38;
			this.lut[76].Green = 0;
			this.lut[76].Blue = 53;

			this.lut[77].Red = 39;
			this.lut[77].Green = 0;
			this.lut[77].Blue = 54;

			this.lut[78].Red = 39;
			this.lut[78].Green = 0;
			this.lut[78].Blue = 55;

			this.lut[79].Red = 40;
			this.lut[79].Green = 0;
			this.lut[79].Blue = 55;

			this.lut[80].Red = 40;
			this.lut[80].Green = 0;
			this.lut[80].Blue = 56;

			this.lut[81].Red = 41;
			this.lut[81].Green = 0;
			this.lut[81].Blue = 57;

			// This is the second double step: Red goes 40, 41, 42 across indexes 80 to 82, and
			// 82×130/255 ≈ 41.8 lies within one of 42.
			this.lut[82].Red = 42;
			this.lut[82].Green = 0;
			this.lut[82].Blue = 58;

			this.lut[83].Red = 42;
			this.lut[83].Green = 0;
			this.lut[83].Blue = 58;

			this.lut[84].Red = 43;
			this.lut[84].Green = 0;
			this.lut[84].Blue = 59;

			this.lut[85].Red = 43;
			this.lut[85].Green = 0;
			this.lut[85].Blue = 60;

			this.lut[86].Red = 44;
			this.lut[86].Green = 0;
			this.lut[86].Blue = 60;

			this.lut[87].Red = 44;
			this.lut[87].Green = 0;
			this.lut[87].Blue = 61;

			this.lut[88].Red = 45;
			this.lut[88].Green = 0;
			this.lut[88].Blue = 62;

			this.lut[89].Red = 45;
			this.lut[89].Green = 0;
			this.lut[89].Blue = 63;

			this.lut[90].Red = 46;
			this.lut[90].Green = 0;
			this.lut[90].Blue = 63;

			this.lut[91].Red = 46;
			this.lut[91].Green = 0;
			this.lut[91].Blue = 64;

			this.lut[92].Red = 47;
			this.lut[92].Green = 0;
			this.lut[92].Blue = 65;

			this.lut[93].Red = 47;
			this.lut[93].Green = 0;
			this.lut[93].Blue = 65;

			this.lut[94].Red = 48;
			this.lut[94].Green = 0;
			this.lut[94].Blue = 66;

			this.lut[95].Red = 48;
			this.lut[95].Green = 0;
			this.lut[95].Blue = 67;

			this.lut[96].Red = 49;
			this.lut[96].Green = 0;
			this.lut[96].Blue = 68;

			this.lut[97].Red = 49;
			this.lut[97].Green = 0;
			this.lut[97].Blue = 68;

			this.lut[98].Red = 50;
			this.lut[98].Green = 0;
			this.lut[98].Blue = 69;

			this.lut[99].Red = 50;
			this.lut[99].Green = 0;
			this.lut[99].Blue = 70;

			// At index 100 the exact products are 50.98 for Red and 70.59 for Blue, and the table
			// holds 51 and 70. Red matches rounding while Blue matches truncation, so no single
			// rounding rule reproduces the entries; only the within-one bound holds.
			this.lut[100].Red = 51;
			this.lut[100].Green = 0;
			this.lut[100].Blue = 70;

			this.lut[101].Red = 51;
			this.lut[101].Green = 0;
			this.lut[101].Blue = 71;

			this.lut[102].Red = 52;
			this.lut[102].Green = 0;
			this.lut[102].Blue = 72;

			this.lut[103].Red = 52;
			this.lut[103].Green = 0;
			this.lut[103].Blue = 72;

			this.lut[104].Red = 53;
			this.lut[104].Green = 0;
			this.lut[104].Blue = 73;

			this.lut[105].Red = 53;
			this.lut[105].Green = 0;
			this.lut[105].Blue = 74;

			this.lut[106].Red = 54;
			this.lut[106].Green = 0;
			this.lut[106].Blue = 75;

			this.lut[107].Red = 54;
			this.lut[107].Green = 0;
			this.lut[107].Blue = 75;

			this.lut[108].Red = 55;
			this.lut[108].Green = 0;
			this.lut[108].Blue = 76;

			this.lut[109].Red = 55;
			this.lut[109].Green = 0;
			this.lut[109].Blue = 77;

			this.lut[110].Red = 56;
			this.lut[110].Green = 0;
			this.lut[110].Blue = 77;

			this.lut[111].Red = 56;
			this.lut[111].Green = 0;
			this.lut[111].Blue = 78;

			this.lut[112].Red = 57;
			this.lut[112].Green = 0;
			this.lut[112].Blue = 79;

			this.lut[113].Red = 57;
			this.lut[113].Green = 0;
			this.lut[113].Blue = 80;

			this.lut[114].Red = 58;
			this.lut[114].Green = 0;
			this.lut[114].Blue = 80;

			this.lut[115].Red = 58;
			this.lut[115].Green = 0;
			this.lut[115].Blue = 81;

			this.lut[116].Red = 59;
			this.lut[116].Green = 0;
			this.lut[116].Blue = 82;

			this.lut[117].Red = 59;
			this.lut[117].Green = 0;
			this.lut[117].Blue = 82;

			this.lut[118].Red = 60;
			this.lut[118].Green = 0;
			this.lut[118].Blue = 83;

			this.lut[119].Red = 60;
			this.lut[119].Green = 0;
			this.lut[119].Blue = 84;

			this.lut[120].Red = 61;
			this.lut[120].Green = 0;
			this.lut[120].Blue = 85;

			this.lut[121].Red = 61;
			this.lut[121].Green = 0;
			this.lut[121].Blue = 85;

			this.lut[122].Red = 62;
			this.lut[122].Green = 0;
			this.lut[122].Blue = 86;

			// Red 63 at index 123 follows 62 at index 122 and 61 at index 121. This is the third
			// double step, 41 indexes after the second.
			this.lut[123].Red = 63;
			this.lut[123].Green = 0;
			this.lut[123].Blue = 87;

			this.lut[124].Red = 63;
			this.lut[124].Green = 0;
			this.lut[124].Blue = 87;

			this.lut[125].Red = 64;
			this.lut[125].Green = 0;
			this.lut[125].Blue = 88;

			this.lut[126].Red = 64;
			this.lut[126].Green = 0;
			this.lut[126].Blue = 89;

			this.lut[127].Red = 65;
			this.lut[127].Green = 0;
			this.lut[127].Blue = 89;

			// Index 128, just past the middle, holds (65, 0, 90), against exact values of 65.25
			// and 90.35.
			this.lut[128].Red = 65;
			this.lut[128].Green = 0;
			this.lut[128].Blue = 90;

			this.lut[129].Red = 66;
			this.lut[129].Green = 0;
			this.lut[129].Blue = 91;

			this.lut[130].Red = 66;
			this.lut[130].Green = 0;
			this.lut[130].Blue = 92;

			this.lut[131].Red = 67;
			this.lut[131].Green = 0;
			this.lut[131].Blue = 92;

			this.lut[132].Red = 67;
			this.lut[132].Green = 0;
			this.lut[132].Blue = 93;

			this.lut[133].Red = 68;
			this.lut[133].Green = 0;
			this.lut[133].Blue = 94;

			this.lut[134].Red = 68;
			this.lut[134].Green = 0;
			this.lut[134].Blue = 94;

			this.lut[135].Red = 69;
			this.lut[135].Green = 0;
			this.lut[135].Blue = 95;

			this.lut[136].Red = 69;
			this.lut[136].Green = 0;
			this.lut[136].Blue = 96;

			this.lut[137].Red = 70;
			this.lut[137].Green = 0;
			this.lut[137].Blue = 97;

			this.lut[138].Red = 70;
			this.lut[138].Green = 0;
			this.lut[138].Blue = 97;

			this.lut[139].Red = 71;
			this.lut[139].Green = 0;
			this.lut[139].Blue = 98;

			this.lut[140].Red = 71;
			this.lut[140].Green = 0;
			this.lut[140].Blue = 99;

			this.lut[141].Red = 72;
			this.lut[141].Green = 0;
			this.lut[141].Blue = 99;

			this.lut[142].Red = 72;
			this.lut[142].Green = 0;
			this.lut[142].Blue = 100;

			this.lut[143].Red = 73;
			this.lut[143].Green = 0;
			this.lut[143].Blue = 101;

			this.lut[144].Red = 73;
			this.lut[144].Green = 0;
			this.lut[144].Blue = 102;

			this.lut[145].Red = 74;
			this.lut[145].Green = 0;
			this.lut[145].Blue = 102;

			this.lut[146].Red = 74;
			this.lut[146].Green = 0;
			this.lut[146].Blue = 103;

			this.lut[147].Red = 75;
			this.lut[147].Green = 0;
			this.lut[147].Blue = 104;

			this.lut[148].Red = 75;
			this.lut[148].Green = 0;
			this.lut[148].Blue = 104;

			this.lut[149].Red = 76;
			this.lut[149].Green = 0;
			this.lut[149].Blue = 105;

			this.lut[150].Red = 76;
			this.lut[150].Green = 0;
			this.lut[150].Blue = 106;

			// Index 151 holds Red 77 and Blue 106, against exact values of 77.0 and 106.6. Blue
			// again sits below its product, yet by less than one.
			this.lut[151].Red = 77;
			this.lut[151].Green = 0;
			this.lut[151].Blue = 106;

			this.lut[152].Red = 77;
			this.lut[152].Green = 0;
			this.lut[152].Blue = 107;

			this.lut[153].Red = 78;
			this.lut[153].Green = 0;
			this.lut[153].Blue = 108;

			this.lut[154].Red = 78;
			this.lut[154].Green = 0;
			this.lut[154].Blue = 109;

			this.lut[155].Red = 79;
			this.lut[155].Green = 0;
			this.lut[155].Blue = 109;

			this.lut[156].Red = 79;
			this.lut[156].Green = 0;
			this.lut[156].Blue = 110;

			this.lut[157].Red = 80;
			this.lut[157].Green = 0;
			this.lut[157].Blue = 111;

			this.lut[158].Red = 80;
			this.lut[158].Green = 0;
			this.lut[158].Blue = 111;

			this.lut[159].Red = 81;
			this.lut[159].Green = 0;
			this.lut[159].Blue = 112;

			this.lut[160].Red = 81;
			this.lut[160].Green = 0;
			this.lut[160].Blue = 113;

			this.lut[161].Red = 82;
			this.lut[161].Green = 0;
			this.lut[161].Blue = 114;

			this.lut[162].Red = 82;
			this.lut[162].Green = 0;
			this.lut[162].Blue = 114;

			this.lut[163].Red = 83;
			this.lut[163].Green = 0;
			this.lut[163].Blue = 115;

			// This is the fourth double step: Red goes 82, 83, 84 across indexes 162 to 164.
			this.lut[164].Red = 84;
			this.lut[164].Green = 0;
			this.lut[164].Blue = 116;

			this.lut[165].Red = 84;
			this.lut[165].Green = 0;
			this.lut[165].Blue = 116;

			this.lut[166].Red = 85;
			this.lut[166].Green = 0;
			this.lut[166].Blue = 117;

			this.lut[167].Red = 85;
			this.lut[167].Green = 0;
			this.lut[167].Blue = 118;

			this.lut[168].Red = 86;
			this.lut[168].Green = 0;
			this.lut[168].Blue = 119;

			this.lut[169].Red = 86;
			this.lut[169].Green = 0;
			this.lut[169].Blue = 119;

			this.lut[170].Red = 87;
			this.lut[170].Green = 0;
			this.lut[170].Blue = 120;

			this.lut[171].Red = 87;
			this.lut[171].Green = 0;
			this.lut[171].Blue = 121;

			this.lut[172].Red = 88;
			this.lut[172].Green = 0;
			this.lut[172].Blue = 121;

			this.lut[173].Red = 88;
			this.lut[173].Green = 0;
			this.lut[173].Blue = 122;

			this.lut[174].Red = 89;
			this.lut[174].Green = 0;
			this.lut[174].Blue = 123;

			this.lut[175].Red = 89;
			this.lut[175].Green = 0;
			this.lut[175].Blue = 123;

			this.lut[176].Red = 90;
			this.lut[176].Green = 0;
			this.lut[176].Blue = 124;

			this.lut[177].Red = 90;
			this.lut[177].Green = 0;
			this.lut[177].Blue = 125;

			this.lut[178].Red = 91;
			this.lut[178].Green = 0;
			this.lut[178].Blue = 126;

			this.lut[179].Red = 91;
			this.lut[179].Green = 0;
			this.lut[179].Blue = 126;

			this.lut[180].Red = 92;
			this.lut[180].Green = 0;
			this.lut[180].Blue = 127;

			this.lut[181].Red = 92;
			this.lut[181].Green = 0;
			this.lut[181].Blue = 128;

			this.lut[182].Red = 93;
			this.lut[182].Green = 0;
			this.lut[182].Blue = 128;

			this.lut[183].Red = 93;
			this.lut[183].Green = 0;
			this.lut[183].Blue = 129;

			this.lut[184].Red = 94;
			this.lut[184].Green = 0;
			this.lut[184].Blue = 130;

			this.lut[185].Red = 94;
			this.lut[185].Green = 0;
			this.lut[185].Blue = 131;

			this.lut[186].Red = 95;
			this.lut[186].Green = 0;
			this.lut[186].Blue = 131;

			this.lut[187].Red = 95;
			this.lut[187].Green = 0;
			this.lut[187].Blue = 132;

			this.lut[188].Red = 96;
			this.lut[188].Green = 0;
			this.lut[188].Blue = 133;

			this.lut[189].Red = 96;
			this.lut[189].Green = 0;
			this.lut[189].Blue = 133;

			this.lut[190].Red = 97;
			this.lut[190].Green = 0;
			this.lut[190].Blue = 134;

			this.lut[191].Red = 97;
			this.lut[191].Green = 0;
			this.lut[191].Blue = 135;

			this.lut[192].Red = 98;
			this.lut[192].Green = 0;
			this.lut[192].Blue = 136;

			this.lut[193].Red = 98;
			this.lut[193].Green = 0;
			this.lut[193].Blue = 136;

			this.lut[194].Red = 99;
			this.lut[194].Green = 0;
			this.lut[194].Blue = 137;

			this.lut[195].Red = 99;
			this.lut[195].Green = 0;
			this.lut[195].Blue = 138;

			// Blue stays at 138 from index 195 to index 196 while Red moves from 99 to 100. The
			// two channels pause at different indexes because their slopes differ, so the
			// Red-to-Blue ratio wobbles around 130:180 instead of holding it exactly.
			this.lut[196].Red = 100;
			this.lut[196].Green = 0;
			this.lut[196].Blue = 138;

			this.lut[197].Red = 100;
			this.lut[197].Green = 0;
			this.lut[197].Blue = 139;

			this.lut[198].Red = 101;
			this.lut[198].Green = 0;
			this.lut[198].Blue = 140;

			this.lut[199].Red = 101;
			this.lut[199].Green = 0;
			this.lut[199].Blue = 140;

			// Index 200 holds (102, 0, 141), against exact values of 101.96 and 141.18.
			this.lut[200].Red = 102;
			this.lut[200].Green = 0;
			this.lut[200].Blue = 141;

			this.lut[201].Red = 102;
			this.lut[201].Green = 0;
			this.lut[201].Blue = 142;

			this.lut[202].Red = 103;
			this.lut[202].Green = 0;
			this.lut[202].Blue = 143;

			this.lut[203].Red = 103;
			this.lut[203].Green = 0;
			this.lut[203].Blue = 143;

			this.lut[204].Red = 104;
			this.lut[204].Green = 0;
			this.lut[204].Blue = 144;

			// This is the fifth double step: Red goes 103, 104, 105 across indexes 203 to 205.
			this.lut[205].Red = 105;
			this.lut[205].Green = 0;
			this.lut[205].Blue = 145;

			this.lut[206].Red = 105;
			this.lut[206].Green = 0;
			this.lut[206].Blue = 145;

			this.lut[207].Red = 106;
			this.lut[207].Green = 0;
			this.lut[207].Blue = 146;

			this.lut[208].Red = 106;
			this.lut[208].Green = 0;
			this.lut[208].Blue = 147;

			this.lut[209].Red = 107;
			this.lut[209].Green = 0;
			this.lut[209].Blue = 148;

			this.lut[210].Red = 107;
			this.lut[210].Green = 0;
			this.lut[210].Blue = 148;

			this.lut[211].Red = 108;
			this.lut[211].Green = 0;
			this.lut[211].Blue = 149;

			this.lut[212].Red = 108;
			this.lut[212].Green = 0;
			this.lut[212].Blue = 150;

			this.lut[213].Red = 109;
			this.lut[213].Green = 0;
			this.lut[213].Blue = 150;

			this.lut[214].Red = 109;
			this.lut[214].Green = 0;
			this.lut[214].Blue = 151;

			this.lut[215].Red = 110;
			this.lut[215].Green = 0;
			this.lut[215].Blue = 152;

			this.lut[216].Red = 110;
			this.lut[216].Green = 0;
			this.lut[216].Blue = 153;

			this.lut[217].Red = 111;
			this.lut[217].Green = 0;
			this.lut[217].Blue = 153;

			this.lut[218].Red = 111;
			this.lut[218].Green = 0;
			this.lut[218].Blue = 154;

			this.lut[219].Red = 112;
			this.lut[219].Green = 0;
			this.lut[219].Blue = 155;

			this.lut[220].Red = 112;
			this.lut[220].Green = 0;
			this.lut[220].Blue = 155;

			this.lut[221].Red = 113;
			this.lut[221].Green = 0;
			this.lut[221].Blue = 156;

			this.lut[222].Red = 113;
			this.lut[222].Green = 0;
			this.lut[222].Blue = 157;

			this.lut[223].Red = 114;
			this.lut[223].Green = 0;
			this.lut[223].Blue = 157;

			this.lut[224].Red = 114;
			this.lut[224].Green = 0;
			this.lut[224].Blue = 158;

			this.lut[225].Red = 115;
			this.lut[225].Green = 0;
			this.lut[225].Blue = 159;

			this.lut[226].Red = 115;
			this.lut[226].Green = 0;
			this.lut[226].Blue = 160;

			this.lut[227].Red = 116;
			this.lut[227].Green = 0;
			this.lut[227].Blue = 160;

			this.lut[228].Red = 116;
			this.lut[228].Green = 0;
			this.lut[228].Blue = 161;

			this.lut[229].Red = 117;
			this.lut[229].Green = 0;
			this.lut[229].Blue = 162;

			this.lut[230].Red = 117;
			this.lut[230].Green = 0;
			this.lut[230].Blue = 162;

			this.lut[231].Red = 118;
			this.lut[231].Green = 0;
			this.lut[231].Blue = 163;

			this.lut[232].Red = 118;
			this.lut[232].Green = 0;
			this.lut[232].Blue = 164;

			this.lut[233].Red = 119;
			this.lut[233].Green = 0;
			this.lut[233].Blue = 165;

			this.lut[234].Red = 119;
			this.lut[234].Green = 0;
			this.lut[234].Blue = 165;

			this.lut[235].Red = 120;
			this.lut[235].Green = 0;
			this.lut[235].Blue = 166;

			this.lut[236].Red = 120;
			this.lut[236].Green = 0;
			this.lut[236].Blue = 167;

			this.lut[237].Red = 121;
			this.lut[237].Green = 0;
			this.lut[237].Blue = 167;

			// Index 238 holds Red 121 and Blue 168, against exact values of 121.3 and 168.0.
			this.lut[238].Red = 121;
			this.lut[238].Green = 0;
			this.lut[238].Blue = 168;

			this.lut[239].Red = 122;
			this.lut[239].Green = 0;
			this.lut[239].Blue = 169;

			this.lut[240].Red = 122;
			this.lut[240].Green = 0;
			this.lut[240].Blue = 170;

			this.lut[241].Red = 123;
			this.lut[241].Green = 0;
			this.lut[241].Blue = 170;

			this.lut[242].Red = 123;
			this.lut[242].Green = 0;
			this.lut[242].Blue = 171;

			this.lut[243].Red = 124;
			this.lut[243].Green = 0;
			this.lut[243].Blue = 172;

			this.lut[244].Red = 124;
			this.lut[244].Green = 0;
			this.lut[244].Blue = 172;

			this.lut[245].Red = 125;
			this.lut[245].Green = 0;
			this.lut[245].Blue = 173;

			// This is the sixth and last double step: Red goes 124, 125, 126 across indexes 244 to
			// 246. A strict pattern of two indexes per Red level would end at 255/2 rounded down,
			// which is 127. The six extra half-steps add 3 and bring the end value to 130.
			this.lut[246].Red = 126;
			this.lut[246].Green = 0;
			this.lut[246].Blue = 174;

			this.lut[247].Red = 126;
			this.lut[247].Green = 0;
			this.lut[247].Blue = 174;

			this.lut[248].Red = 127;
			this.lut[248].Green = 0;
			this.lut[248].Blue = 175;

			this.lut[249].Red = 127;
			this.lut[249].Green = 0;
			this.lut[249].Blue = 176;

			this.lut[250].Red = 128;
			this.lut[250].Green = 0;
			this.lut[250].Blue = 177;

			this.lut[251].Red = 128;
			this.lut[251].Green = 0;
			this.lut[251].Blue = 177;

			this.lut[252].Red = 129;
			this.lut[252].Green = 0;
			this.lut[252].Blue = 178;

			this.lut[253].Red = 129;
			this.lut[253].Green = 0;
			this.lut[253].Blue = 179;

			// At index 254, Red is already at its maximum of 130, while Blue at 179 still has one
			// step to go.
			this.lut[254].Red = 130;
			this.lut[254].Green = 0;
			this.lut[254].Blue = 179;

			// Index 255, the last entry written, holds the maxima (130, 0, 180), where both
			// products are exact. Neither channel gets near 255. No index above 255 is written, so
			// a table longer than 256 entries keeps its upper entries unchanged.
			this.lut[255].Red = 130;
			this.lut[255].Green = 0;
			this.lut[255].Blue = 180;

		}

		#endregion
	}
}
