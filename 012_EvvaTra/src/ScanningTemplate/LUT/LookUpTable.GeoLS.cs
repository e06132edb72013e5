/*
 * Fills the shared lut table of the partial LookUpTable class with one fixed colour palette, so
 * that each index maps to a Red, Green and Blue value between 0 and 255. The single private method
 * computes nothing and reads nothing; every value is a literal written straight into an existing
 * entry, and lut is the only state it touches. Apart from index 0, every colour is written to two
 * adjacent indices. The colours step in runs from deep blue through cyan, pale aqua, saturated
 * green, yellow-green and pale yellow to orange and brown.
 */
namespace EvvaTra.ScanningTemplate.LUT
{
    public partial class LookUpTable
    {
        /// <summary>
        /// Overwrites only the Red, Green and Blue members of each entry it writes and leaves any
        /// other member of those entries unchanged. Because every value is a constant, calling it
        /// again re-applies exactly the same colours over whatever lut holds. lut must already
        /// exist and reach the highest index written below. If lut is null, the first write throws.
        /// If lut is too short, the first out-of-range write throws, and the entries written before
        /// it keep their new values.
        /// </summary>
        private void SetGeoLSLUT()
        {
            // GeoLs Palette
            lut[0].Red = 5; lut[0].Green = 77; lut[0].Blue = 175;
            // From here on, each colour goes to an odd index and to the even index after it, so
            // indices 1 and 2 both give (4, 84, 181), while index 0 stands alone as (5, 77, 175).
            // In this first run Red falls by about one every two pairs, while Green climbs by 8
            // and Blue by 7 per pair. For example, index 3 gives (4, 92, 188) and index 5 gives
            // (3, 100, 195).
            lut[1].Red = 4; lut[1].Green = 84; lut[1].Blue = 181;
            // When editing a colour, change both indices of its pair together. Otherwise the two
            // neighbours will differ and break the two-step pattern that every run below follows.
            lut[2].Red = 4; lut[2].Green = 84; lut[2].Blue = 181;
            lut[3].Red = 4; lut[3].Green = 92; lut[3].Blue = 188;
            lut[4].Red = 4; lut[4].Green = 92; lut[4].Blue = 188;
            lut[5].Red = 3; lut[5].Green = 100; lut[5].Blue = 195;
            lut[6].Red = 3; lut[6].Green = 100; lut[6].Blue = 195;
            lut[7].Red = 3; lut[7].Green = 108; lut[7].Blue = 202;
            lut[8].Red = 3; lut[8].Green = 108; lut[8].Blue = 202;
            lut[9].Red = 3; lut[9].Green = 116; lut[9].Blue = 209;
            lut[10].Red = 3; lut[10].Green = 116; lut[10].Blue = 209;
            lut[11].Red = 2; lut[11].Green = 123; lut[11].Blue = 216;
            lut[12].Red = 2; lut[12].Green = 123; lut[12].Blue = 216;
            lut[13].Red = 2; lut[13].Green = 131; lut[13].Blue = 223;
            lut[14].Red = 2; lut[14].Green = 131; lut[14].Blue = 223;
            lut[15].Red = 2; lut[15].Green = 139; lut[15].Blue = 230;
            lut[16].Red = 2; lut[16].Green = 139; lut[16].Blue = 230;
            lut[17].Red = 1; lut[17].Green = 147; lut[17].Blue = 236;
            lut[18].Red = 1; lut[18].Green = 147; lut[18].Blue = 236;
            lut[19].Red = 1; lut[19].Green = 155; lut[19].Blue = 243;
            lut[20].Red = 1; lut[20].Green = 155; lut[20].Blue = 243;
            lut[21].Red = 1; lut[21].Green = 163; lut[21].Blue = 250;
            lut[22].Red = 1; lut[22].Green = 163; lut[22].Blue = 250;
            // Blue reaches its highest value, 254, on this pair and then eases down by about one
            // per pair. Red starts climbing by 4 or 5 per pair and Green by 7 or 8, turning the
            // blue toward cyan: index 31 gives (19, 200, 250) and index 41 gives (40, 237, 244).
            lut[23].Red = 2; lut[23].Green = 170; lut[23].Blue = 254;
            lut[24].Red = 2; lut[24].Green = 170; lut[24].Blue = 254;
            lut[25].Red = 6; lut[25].Green = 178; lut[25].Blue = 253;
            lut[26].Red = 6; lut[26].Green = 178; lut[26].Blue = 253;
            lut[27].Red = 10; lut[27].Green = 185; lut[27].Blue = 252;
            lut[28].Red = 10; lut[28].Green = 185; lut[28].Blue = 252;
            lut[29].Red = 15; lut[29].Green = 192; lut[29].Blue = 251;
            lut[30].Red = 15; lut[30].Green = 192; lut[30].Blue = 251;
            lut[31].Red = 19; lut[31].Green = 200; lut[31].Blue = 250;
            lut[32].Red = 19; lut[32].Green = 200; lut[32].Blue = 250;
            lut[33].Red = 23; lut[33].Green = 207; lut[33].Blue = 249;
            lut[34].Red = 23; lut[34].Green = 207; lut[34].Blue = 249;
            lut[35].Red = 27; lut[35].Green = 215; lut[35].Blue = 247;
            lut[36].Red = 27; lut[36].Green = 215; lut[36].Blue = 247;
            lut[37].Red = 32; lut[37].Green = 222; lut[37].Blue = 246;
            lut[38].Red = 32; lut[38].Green = 222; lut[38].Blue = 246;
            lut[39].Red = 36; lut[39].Green = 229; lut[39].Blue = 245;
            lut[40].Red = 36; lut[40].Green = 229; lut[40].Blue = 245;
            lut[41].Red = 40; lut[41].Green = 237; lut[41].Blue = 244;
            lut[42].Red = 40; lut[42].Green = 237; lut[42].Blue = 244;
            lut[43].Red = 44; lut[43].Green = 244; lut[43].Blue = 243;
            lut[44].Red = 44; lut[44].Green = 244; lut[44].Blue = 243;
            lut[45].Red = 48; lut[45].Green = 251; lut[45].Blue = 242;
            lut[46].Red = 48; lut[46].Green = 251; lut[46].Blue = 242;
            // Green peaks at 253 on this pair and then drifts down by about one per pair. Red
            // keeps rising, now by 8 or 9 per pair, and Blue holds near 240. This gives a pale
            // aqua that reaches (145, 246, 239) at indices 69 and 70.
            lut[47].Red = 56; lut[47].Green = 253; lut[47].Blue = 241;
            lut[48].Red = 56; lut[48].Green = 253; lut[48].Blue = 241;
            lut[49].Red = 64; lut[49].Green = 252; lut[49].Blue = 241;
            lut[50].Red = 64; lut[50].Green = 252; lut[50].Blue = 241;
            lut[51].Red = 72; lut[51].Green = 252; lut[51].Blue = 241;
            lut[52].Red = 72; lut[52].Green = 252; lut[52].Blue = 241;
            lut[53].Red = 80; lut[53].Green = 251; lut[53].Blue = 241;
            lut[54].Red = 80; lut[54].Green = 251; lut[54].Blue = 241;
            lut[55].Red = 89; lut[55].Green = 250; lut[55].Blue = 241;
            lut[56].Red = 89; lut[56].Green = 250; lut[56].Blue = 241;
            lut[57].Red = 97; lut[57].Green = 250; lut[57].Blue = 241;
            lut[58].Red = 97; lut[58].Green = 250; lut[58].Blue = 241;
            lut[59].Red = 105; lut[59].Green = 249; lut[59].Blue = 240;
            lut[60].Red = 105; lut[60].Green = 249; lut[60].Blue = 240;
            lut[61].Red = 113; lut[61].Green = 248; lut[61].Blue = 240;
            lut[62].Red = 113; lut[62].Green = 248; lut[62].Blue = 240;
            lut[63].Red = 122; lut[63].Green = 248; lut[63].Blue = 240;
            lut[64].Red = 122; lut[64].Green = 248; lut[64].Blue = 240;
            lut[65].Red = 130; lut[65].Green = 247; lut[65].Blue = 240;
            lut[66].Red = 130; lut[66].Green = 247; lut[66].Blue = 240;
            lut[67].Red = 138; lut[67].Green = 246; lut[67].Blue = 240;
            lut[68].Red = 138; lut[68].Green = 246; lut[68].Blue = 240;
            lut[69].Red = 145; lut[69].Green = 246; lut[69].Blue = 239;
            lut[70].Red = 145; lut[70].Green = 246; lut[70].Blue = 239;
            // Red reverses here and falls by 2 or 3 per pair, Green stays at 246 or 247, and Blue
            // drops by 3 or 4 per pair. The colour therefore shifts gently toward green, for
            // example (136, 246, 226) at index 77 and (119, 247, 202) at index 91.
            lut[71].Red = 143; lut[71].Green = 246; lut[71].Blue = 236;
            lut[72].Red = 143; lut[72].Green = 246; lut[72].Blue = 236;
            lut[73].Red = 140; lut[73].Green = 246; lut[73].Blue = 232;
            lut[74].Red = 140; lut[74].Green = 246; lut[74].Blue = 232;
            lut[75].Red = 138; lut[75].Green = 246; lut[75].Blue = 229;
            lut[76].Red = 138; lut[76].Green = 246; lut[76].Blue = 229;
            lut[77].Red = 136; lut[77].Green = 246; lut[77].Blue = 226;
            lut[78].Red = 136; lut[78].Green = 246; lut[78].Blue = 226;
            lut[79].Red = 133; lut[79].Green = 246; lut[79].Blue = 222;
            lut[80].Red = 133; lut[80].Green = 246; lut[80].Blue = 222;
            lut[81].Red = 131; lut[81].Green = 247; lut[81].Blue = 219;
            lut[82].Red = 131; lut[82].Green = 247; lut[82].Blue = 219;
            lut[83].Red = 128; lut[83].Green = 247; lut[83].Blue = 216;
            lut[84].Red = 128; lut[84].Green = 247; lut[84].Blue = 216;
            lut[85].Red = 126; lut[85].Green = 247; lut[85].Blue = 212;
            lut[86].Red = 126; lut[86].Green = 247; lut[86].Blue = 212;
            lut[87].Red = 124; lut[87].Green = 247; lut[87].Blue = 209;
            lut[88].Red = 124; lut[88].Green = 247; lut[88].Blue = 209;
            lut[89].Red = 121; lut[89].Green = 247; lut[89].Blue = 206;
            lut[90].Red = 121; lut[90].Green = 247; lut[90].Blue = 206;
            lut[91].Red = 119; lut[91].Green = 247; lut[91].Blue = 202;
            lut[92].Red = 119; lut[92].Green = 247; lut[92].Blue = 202;
            // This is the steepest run in the table: per pair Red drops by 10, Green by 3 or 4 and
            // Blue by 13 or 14. Starting from (103, 242, 180) at index 95, ten pairs later the
            // colour is a saturated green, (3, 204, 42) at indices 115 and 116.
            lut[93].Red = 113; lut[93].Green = 246; lut[93].Blue = 194;
            lut[94].Red = 113; lut[94].Green = 246; lut[94].Blue = 194;
            lut[95].Red = 103; lut[95].Green = 242; lut[95].Blue = 180;
            lut[96].Red = 103; lut[96].Green = 242; lut[96].Blue = 180;
            lut[97].Red = 93; lut[97].Green = 238; lut[97].Blue = 167;
            lut[98].Red = 93; lut[98].Green = 238; lut[98].Blue = 167;
            lut[99].Red = 83; lut[99].Green = 234; lut[99].Blue = 153;
            lut[100].Red = 83; lut[100].Green = 234; lut[100].Blue = 153;
            lut[101].Red = 73; lut[101].Green = 231; lut[101].Blue = 139;
            lut[102].Red = 73; lut[102].Green = 231; lut[102].Blue = 139;
            lut[103].Red = 63; lut[103].Green = 227; lut[103].Blue = 125;
            lut[104].Red = 63; lut[104].Green = 227; lut[104].Blue = 125;
            lut[105].Red = 53; lut[105].Green = 223; lut[105].Blue = 111;
            lut[106].Red = 53; lut[106].Green = 223; lut[106].Blue = 111;
            lut[107].Red = 43; lut[107].Green = 219; lut[107].Blue = 97;
            lut[108].Red = 43; lut[108].Green = 219; lut[108].Blue = 97;
            lut[109].Red = 33; lut[109].Green = 216; lut[109].Blue = 84;
            lut[110].Red = 33; lut[110].Green = 216; lut[110].Blue = 84;
            lut[111].Red = 23; lut[111].Green = 212; lut[111].Blue = 70;
            lut[112].Red = 23; lut[112].Green = 212; lut[112].Blue = 70;
            lut[113].Red = 13; lut[113].Green = 208; lut[113].Blue = 56;
            lut[114].Red = 13; lut[114].Green = 208; lut[114].Blue = 56;
            lut[115].Red = 3; lut[115].Green = 204; lut[115].Blue = 42;
            lut[116].Red = 3; lut[116].Green = 204; lut[116].Blue = 42;
            // Green now climbs by 4 or 5 per pair, from 207 here to 254 at index 139. Meanwhile
            // Red creeps up by about 2 per pair and Blue slips by less than one, so the green
            // brightens while staying strongly green.
            lut[117].Red = 3; lut[117].Green = 207; lut[117].Blue = 39;
            lut[118].Red = 3; lut[118].Green = 207; lut[118].Blue = 39;
            lut[119].Red = 5; lut[119].Green = 211; lut[119].Blue = 38;
            lut[120].Red = 5; lut[120].Green = 211; lut[120].Blue = 38;
            lut[121].Red = 8; lut[121].Green = 216; lut[121].Blue = 38;
            lut[122].Red = 8; lut[122].Green = 216; lut[122].Blue = 38;
            lut[123].Red = 10; lut[123].Green = 220; lut[123].Blue = 37;
            lut[124].Red = 10; lut[124].Green = 220; lut[124].Blue = 37;
            lut[125].Red = 12; lut[125].Green = 225; lut[125].Blue = 36;
            lut[126].Red = 12; lut[126].Green = 225; lut[126].Blue = 36;
            lut[127].Red = 14; lut[127].Green = 229; lut[127].Blue = 36;
            lut[128].Red = 14; lut[128].Green = 229; lut[128].Blue = 36;
            lut[129].Red = 16; lut[129].Green = 233; lut[129].Blue = 35;
            lut[130].Red = 16; lut[130].Green = 233; lut[130].Blue = 35;
            lut[131].Red = 18; lut[131].Green = 238; lut[131].Blue = 34;
            lut[132].Red = 18; lut[132].Green = 238; lut[132].Blue = 34;
            lut[133].Red = 20; lut[133].Green = 242; lut[133].Blue = 33;
            lut[134].Red = 20; lut[134].Green = 242; lut[134].Blue = 33;
            lut[135].Red = 23; lut[135].Green = 247; lut[135].Blue = 33;
            lut[136].Red = 23; lut[136].Green = 247; lut[136].Blue = 33;
            lut[137].Red = 25; lut[137].Green = 251; lut[137].Blue = 32;
            lut[138].Red = 25; lut[138].Green = 251; lut[138].Blue = 32;
            lut[139].Red = 29; lut[139].Green = 254; lut[139].Blue = 32;
            lut[140].Red = 29; lut[140].Green = 254; lut[140].Blue = 32;
            // Green holds at 254 through this whole run. Red rises by 13 or 14 per pair, from 42
            // at index 141 to 175 at index 161, moving the colour from green toward yellow-green.
            // Blue inches up by about one per pair.
            lut[141].Red = 42; lut[141].Green = 254; lut[141].Blue = 33;
            lut[142].Red = 42; lut[142].Green = 254; lut[142].Blue = 33;
            lut[143].Red = 56; lut[143].Green = 254; lut[143].Blue = 33;
            lut[144].Red = 56; lut[144].Green = 254; lut[144].Blue = 33;
            lut[145].Red = 69; lut[145].Green = 254; lut[145].Blue = 34;
            lut[146].Red = 69; lut[146].Green = 254; lut[146].Blue = 34;
            lut[147].Red = 82; lut[147].Green = 254; lut[147].Blue = 35;
            lut[148].Red = 82; lut[148].Green = 254; lut[148].Blue = 35;
            lut[149].Red = 96; lut[149].Green = 254; lut[149].Blue = 36;
            lut[150].Red = 96; lut[150].Green = 254; lut[150].Blue = 36;
            lut[151].Red = 109; lut[151].Green = 254; lut[151].Blue = 37;
            lut[152].Red = 109; lut[152].Green = 254; lut[152].Blue = 37;
            lut[153].Red = 122; lut[153].Green = 254; lut[153].Blue = 38;
            lut[154].Red = 122; lut[154].Green = 254; lut[154].Blue = 38;
            lut[155].Red = 135; lut[155].Green = 254; lut[155].Blue = 39;
            lut[156].Red = 135; lut[156].Green = 254; lut[156].Blue = 39;
            lut[157].Red = 149; lut[157].Green = 254; lut[157].Blue = 39;
            lut[158].Red = 149; lut[158].Green = 254; lut[158].Blue = 39;
            lut[159].Red = 162; lut[159].Green = 254; lut[159].Blue = 40;
            lut[160].Red = 162; lut[160].Green = 254; lut[160].Blue = 40;
            lut[161].Red = 175; lut[161].Green = 254; lut[161].Blue = 41;
            lut[162].Red = 175; lut[162].Green = 254; lut[162].Blue = 41;
            // Red now rises by 5 or 6 per pair and Blue by 7 or 8, while Green drifts down from
            // 253 to 247. This lightens the yellow-green to (242, 247, 132) at indices 185 and
            // 186.
            lut[163].Red = 184; lut[163].Green = 253; lut[163].Blue = 46;
            lut[164].Red = 184; lut[164].Green = 253; lut[164].Blue = 46;
            lut[165].Red = 190; lut[165].Green = 253; lut[165].Blue = 54;
            lut[166].Red = 190; lut[166].Green = 253; lut[166].Blue = 54;
            lut[167].Red = 195; lut[167].Green = 252; lut[167].Blue = 61;
            lut[168].Red = 195; lut[168].Green = 252; lut[168].Blue = 61;
            lut[169].Red = 200; lut[169].Green = 251; lut[169].Blue = 69;
            lut[170].Red = 200; lut[170].Green = 251; lut[170].Blue = 69;
            lut[171].Red = 205; lut[171].Green = 251; lut[171].Blue = 77;
            lut[172].Red = 205; lut[172].Green = 251; lut[172].Blue = 77;
            lut[173].Red = 211; lut[173].Green = 250; lut[173].Blue = 85;
            lut[174].Red = 211; lut[174].Green = 250; lut[174].Blue = 85;
            lut[175].Red = 216; lut[175].Green = 250; lut[175].Blue = 93;
            lut[176].Red = 216; lut[176].Green = 250; lut[176].Blue = 93;
            lut[177].Red = 221; lut[177].Green = 249; lut[177].Blue = 101;
            lut[178].Red = 221; lut[178].Green = 249; lut[178].Blue = 101;
            lut[179].Red = 226; lut[179].Green = 248; lut[179].Blue = 108;
            lut[180].Red = 226; lut[180].Green = 248; lut[180].Blue = 108;
            lut[181].Red = 232; lut[181].Green = 248; lut[181].Blue = 116;
            lut[182].Red = 232; lut[182].Green = 248; lut[182].Blue = 116;
            lut[183].Red = 237; lut[183].Green = 247; lut[183].Blue = 124;
            lut[184].Red = 237; lut[184].Green = 247; lut[184].Blue = 124;
            lut[185].Red = 242; lut[185].Green = 247; lut[185].Blue = 132;
            lut[186].Red = 242; lut[186].Green = 247; lut[186].Blue = 132;
            // Green meets Red at 243 on this pair and falls below it from then on, dropping 3 or 4
            // per pair. Blue drops 2 or 3 per pair and Red creeps up by about one, which starts
            // the turn from pale yellow toward orange; index 199 gives (246, 222, 115).
            lut[187].Red = 243; lut[187].Green = 243; lut[187].Blue = 130;
            lut[188].Red = 243; lut[188].Green = 243; lut[188].Blue = 130;
            lut[189].Red = 243; lut[189].Green = 240; lut[189].Blue = 128;
            lut[190].Red = 243; lut[190].Green = 240; lut[190].Blue = 128;
            lut[191].Red = 244; lut[191].Green = 236; lut[191].Blue = 125;
            lut[192].Red = 244; lut[192].Green = 236; lut[192].Blue = 125;
            lut[193].Red = 245; lut[193].Green = 233; lut[193].Blue = 122;
            lut[194].Red = 245; lut[194].Green = 233; lut[194].Blue = 122;
            lut[195].Red = 245; lut[195].Green = 229; lut[195].Blue = 120;
            lut[196].Red = 245; lut[196].Green = 229; lut[196].Blue = 120;
            lut[197].Red = 246; lut[197].Green = 226; lut[197].Blue = 117;
            lut[198].Red = 246; lut[198].Green = 226; lut[198].Blue = 117;
            lut[199].Red = 246; lut[199].Green = 222; lut[199].Blue = 115;
            lut[200].Red = 246; lut[200].Green = 222; lut[200].Blue = 115;
            lut[201].Red = 247; lut[201].Green = 219; lut[201].Blue = 112;
            lut[202].Red = 247; lut[202].Green = 219; lut[202].Blue = 112;
            lut[203].Red = 247; lut[203].Green = 215; lut[203].Blue = 110;
            lut[204].Red = 247; lut[204].Green = 215; lut[204].Blue = 110;
            lut[205].Red = 248; lut[205].Green = 212; lut[205].Blue = 107;
            lut[206].Red = 248; lut[206].Green = 212; lut[206].Blue = 107;
            lut[207].Red = 248; lut[207].Green = 208; lut[207].Blue = 104;
            lut[208].Red = 248; lut[208].Green = 208; lut[208].Blue = 104;
            lut[209].Red = 249; lut[209].Green = 204; lut[209].Blue = 102;
            lut[210].Red = 249; lut[210].Green = 204; lut[210].Blue = 102;
            // Red stays at 249 through this run while Green falls faster, by 5 or 6 per pair, and
            // Blue loses less than one per pair. The colour reaches orange at (249, 140, 94) for
            // indices 231 and 232.
            lut[211].Red = 249; lut[211].Green = 198; lut[211].Blue = 102;
            lut[212].Red = 249; lut[212].Green = 198; lut[212].Blue = 102;
            lut[213].Red = 249; lut[213].Green = 192; lut[213].Blue = 101;
            lut[214].Red = 249; lut[214].Green = 192; lut[214].Blue = 101;
            lut[215].Red = 249; lut[215].Green = 186; lut[215].Blue = 100;
            lut[216].Red = 249; lut[216].Green = 186; lut[216].Blue = 100;
            lut[217].Red = 249; lut[217].Green = 181; lut[217].Blue = 99;
            lut[218].Red = 249; lut[218].Green = 181; lut[218].Blue = 99;
            lut[219].Red = 249; lut[219].Green = 175; lut[219].Blue = 98;
            lut[220].Red = 249; lut[220].Green = 175; lut[220].Blue = 98;
            lut[221].Red = 249; lut[221].Green = 169; lut[221].Blue = 98;
            lut[222].Red = 249; lut[222].Green = 169; lut[222].Blue = 98;
            lut[223].Red = 249; lut[223].Green = 163; lut[223].Blue = 97;
            lut[224].Red = 249; lut[224].Green = 163; lut[224].Blue = 97;
            lut[225].Red = 249; lut[225].Green = 157; lut[225].Blue = 96;
            lut[226].Red = 249; lut[226].Green = 157; lut[226].Blue = 96;
            lut[227].Red = 249; lut[227].Green = 151; lut[227].Blue = 95;
            lut[228].Red = 249; lut[228].Green = 151; lut[228].Blue = 95;
            lut[229].Red = 249; lut[229].Green = 145; lut[229].Blue = 95;
            lut[230].Red = 249; lut[230].Green = 145; lut[230].Blue = 95;
            lut[231].Red = 249; lut[231].Green = 140; lut[231].Blue = 94;
            lut[232].Red = 249; lut[232].Green = 140; lut[232].Blue = 94;
            // The final run darkens every channel together, turning orange into brown. After the
            // first step, Red falls by 11 per pair and Green and Blue by 7 or 8. Index 233 gives
            // (242, 133, 89) and index 243 gives (187, 97, 52).
            lut[233].Red = 242; lut[233].Green = 133; lut[233].Blue = 89;
            lut[234].Red = 242; lut[234].Green = 133; lut[234].Blue = 89;
            lut[235].Red = 231; lut[235].Green = 126; lut[235].Blue = 82;
            lut[236].Red = 231; lut[236].Green = 126; lut[236].Blue = 82;
            lut[237].Red = 220; lut[237].Green = 118; lut[237].Blue = 74;
            lut[238].Red = 220; lut[238].Green = 118; lut[238].Blue = 74;
            lut[239].Red = 209; lut[239].Green = 111; lut[239].Blue = 67;
            lut[240].Red = 209; lut[240].Green = 111; lut[240].Blue = 67;
            lut[241].Red = 198; lut[241].Green = 104; lut[241].Blue = 60;
            lut[242].Red = 198; lut[242].Green = 104; lut[242].Blue = 60;
            lut[243].Red = 187; lut[243].Green = 97; lut[243].Blue = 52;
            lut[244].Red = 187; lut[244].Green = 97; lut[244].Blue = 52;
            lut[245].Red = 176; lut[245].Green = 90; lut[245].Blue = 45;
            lut[246].Red = 176; lut[246].Green = 90; lut[246].Blue = 45;
            lut[247].Red = 165; lut[247].Green = 82; lut[247].Blue = 38;
            lut[248].Red = 165; lut[248].Green = 82; lut[248].Blue = 38;
            lut[249].Red = 154; lut[249].Green = 75; lut[249].Blue = 30;
            lut[250].Red = 154; lut[250].Green = 75; lut[250].Blue = 30;
            lut[251].Red = 143; lut[251].Green = 68; lut[251].Blue = 23;
            lut[252].Red = 143; lut[252].Green = 68; lut[252].Blue = 23;
            // This pair, (132, 61, 16), is the last one the method writes and ends the brown run.
            // The method returns nothing and raises no event, so callers see its effect only by
            // reading lut afterwards.
            lut[253].Red = 132; lut[253].Green = 61; lut[253].Blue = 16;
            lut[254].Red = 132; lut[254].Green = 61; lut[254].Blue = 16;
        }
    }
}
