/*
 * Fills the pseudocolour lookup table with a copper ramp that runs from black at index 0 to (255,
 * 199, 126) at index 255. SetCopperLUT is a private member of the partial LookUpTable class. It
 * works only by overwriting the shared m_LUT array in place, one entry at a time, and returns
 * nothing. m_LUT must therefore already hold at least 256 entries before the method is called. The
 * three channels climb at near-fixed ratios of about 1.25, 0.78 and 0.5 per index, so the colour
 * keeps one hue and only grows brighter, until red reaches 255 at index 204 and is held there.
 */
namespace ALRATO.IA.LUT
{
    /// <summary>
    /// LookUpTable holds the array of Red, Green, and Blue levels
    /// for a lookup table used for pseudocoloring an image.
    /// </summary>
    public partial class LookUpTable
    {
        /// <summary>
        /// Sets a Copper LUT
        /// </summary>
        private void SetCopperLUT()
        {
            // Index 0 maps to black. Each index from 0 through 255 is assigned all three channels
            // exactly once, so nothing left in m_LUT from a previously selected table survives
            // this call. Writing fields through m_LUT[i] needs the array to be allocated and long
            // enough beforehand; an array shorter than 256 entries would fail partway, with only
            // the lower entries already overwritten.
            m_LUT[0].Red = 0; m_LUT[0].Green = 0; m_LUT[0].Blue = 0;

            // From here red grows by 5 every 4 indices, so red at index i equals i plus i/4
            // rounded down. For index 1 that gives 1 + 0 = 1, for index 3 it gives 3 + 0 = 3, and
            // for index 4 it gives 4 + 1 = 5. Red therefore steps by 1 three times and then by 2.
            m_LUT[1].Red = 1; m_LUT[1].Green = 0; m_LUT[1].Blue = 0;
            // Green rises about 0.78 per index, so its step is either 0 or 1. Index 2 gives 1.56,
            // which lands at 1 once the fraction is dropped, and index 5 gives 3.9, which lands at
            // 3. That is why index 4 and index 5 share green 3 two lines below.
            m_LUT[2].Red = 2; m_LUT[2].Green = 1; m_LUT[2].Blue = 0;
            // Blue is the first channel to leave zero, at index 3. It follows roughly half the
            // index, so it advances in pairs: indices 3 and 4 share 1, and 5 and 6 share 2.
            // Because blue lags green, and green lags red, every entry has red at least green and
            // green at least blue, which gives the warm copper tint.
            m_LUT[3].Red = 3; m_LUT[3].Green = 2; m_LUT[3].Blue = 1;
            m_LUT[4].Red = 5; m_LUT[4].Green = 3; m_LUT[4].Blue = 1;
            m_LUT[5].Red = 6; m_LUT[5].Green = 3; m_LUT[5].Blue = 2;
            m_LUT[6].Red = 7; m_LUT[6].Green = 4; m_LUT[6].Blue = 2;
            m_LUT[7].Red = 8; m_LUT[7].Green = 5; m_LUT[7].Blue = 3;
            // Since all three channels scale with the index, the ratio between them stays close to
            // 1.25 : 0.78 : 0.5 along the whole rising part. A darker input is thus a darker
            // copper of the same hue, not a different colour.
            m_LUT[8].Red = 10; m_LUT[8].Green = 6; m_LUT[8].Blue = 3;
            m_LUT[9].Red = 11; m_LUT[9].Green = 7; m_LUT[9].Blue = 4;
            m_LUT[10].Red = 12; m_LUT[10].Green = 7; m_LUT[10].Blue = 4;
            m_LUT[11].Red = 13; m_LUT[11].Green = 8; m_LUT[11].Blue = 5;
            m_LUT[12].Red = 15; m_LUT[12].Green = 9; m_LUT[12].Blue = 5;
            m_LUT[13].Red = 16; m_LUT[13].Green = 10; m_LUT[13].Blue = 6;
            m_LUT[14].Red = 17; m_LUT[14].Green = 10; m_LUT[14].Blue = 6;
            m_LUT[15].Red = 18; m_LUT[15].Green = 11; m_LUT[15].Blue = 7;
            m_LUT[16].Red = 20; m_LUT[16].Green = 12; m_LUT[16].Blue = 7;
            m_LUT[17].Red = 21; m_LUT[17].Green = 13; m_LUT[17].Blue = 8;
            m_LUT[18].Red = 22; m_LUT[18].Green = 14; m_LUT[18].Blue = 8;
            m_LUT[19].Red = 23; m_LUT[19].Green = 14; m_LUT[19].Blue = 9;
            m_LUT[20].Red = 25; m_LUT[20].Green = 15; m_LUT[20].Blue = 9;
            m_LUT[21].Red = 26; m_LUT[21].Green = 16; m_LUT[21].Blue = 10;
            m_LUT[22].Red = 27; m_LUT[22].Green = 17; m_LUT[22].Blue = 10;
            m_LUT[23].Red = 28; m_LUT[23].Green = 17; m_LUT[23].Blue = 11;
            m_LUT[24].Red = 30; m_LUT[24].Green = 18; m_LUT[24].Blue = 11;
            m_LUT[25].Red = 31; m_LUT[25].Green = 19; m_LUT[25].Blue = 12;
            m_LUT[26].Red = 32; m_LUT[26].Green = 20; m_LUT[26].Blue = 12;
            m_LUT[27].Red = 33; m_LUT[27].Green = 21; m_LUT[27].Blue = 13;
            m_LUT[28].Red = 35; m_LUT[28].Green = 21; m_LUT[28].Blue = 13;
            m_LUT[29].Red = 36; m_LUT[29].Green = 22; m_LUT[29].Blue = 14;
            m_LUT[30].Red = 37; m_LUT[30].Green = 23; m_LUT[30].Blue = 14;
            m_LUT[31].Red = 38; m_LUT[31].Green = 24; m_LUT[31].Blue = 15;
            // At indices that are multiples of 4, red is exactly five quarters of the index: 32
            // gives 40 here, and 64 gives 80 further down. These entries are quick spot checks
            // when editing the red column.
            m_LUT[32].Red = 40; m_LUT[32].Green = 24; m_LUT[32].Blue = 15;
            m_LUT[33].Red = 41; m_LUT[33].Green = 25; m_LUT[33].Blue = 16;
            m_LUT[34].Red = 42; m_LUT[34].Green = 26; m_LUT[34].Blue = 16;
            m_LUT[35].Red = 43; m_LUT[35].Green = 27; m_LUT[35].Blue = 17;
            m_LUT[36].Red = 45; m_LUT[36].Green = 28; m_LUT[36].Blue = 17;
            m_LUT[37].Red = 46; m_LUT[37].Green = 28; m_LUT[37].Blue = 18;
            m_LUT[38].Red = 47; m_LUT[38].Green = 29; m_LUT[38].Blue = 18;
            m_LUT[39].Red = 48; m_LUT[39].Green = 30; m_LUT[39].Blue = 19;
            m_LUT[40].Red = 50; m_LUT[40].Green = 31; m_LUT[40].Blue = 19;
            m_LUT[41].Red = 51; m_LUT[41].Green = 32; m_LUT[41].Blue = 20;
            m_LUT[42].Red = 52; m_LUT[42].Green = 32; m_LUT[42].Blue = 20;
            m_LUT[43].Red = 53; m_LUT[43].Green = 33; m_LUT[43].Blue = 21;
            m_LUT[44].Red = 55; m_LUT[44].Green = 34; m_LUT[44].Blue = 21;
            m_LUT[45].Red = 56; m_LUT[45].Green = 35; m_LUT[45].Blue = 22;
            m_LUT[46].Red = 57; m_LUT[46].Green = 35; m_LUT[46].Blue = 22;
            m_LUT[47].Red = 58; m_LUT[47].Green = 36; m_LUT[47].Blue = 23;
            m_LUT[48].Red = 60; m_LUT[48].Green = 37; m_LUT[48].Blue = 23;
            m_LUT[49].Red = 61; m_LUT[49].Green = 38; m_LUT[49].Blue = 24;
            m_LUT[50].Red = 62; m_LUT[50].Green = 39; m_LUT[50].Blue = 24;
            m_LUT[51].Red = 63; m_LUT[51].Green = 39; m_LUT[51].Blue = 25;
            m_LUT[52].Red = 65; m_LUT[52].Green = 40; m_LUT[52].Blue = 25;
            m_LUT[53].Red = 66; m_LUT[53].Green = 41; m_LUT[53].Blue = 26;
            m_LUT[54].Red = 67; m_LUT[54].Green = 42; m_LUT[54].Blue = 26;
            m_LUT[55].Red = 68; m_LUT[55].Green = 42; m_LUT[55].Blue = 27;
            m_LUT[56].Red = 70; m_LUT[56].Green = 43; m_LUT[56].Blue = 27;
            m_LUT[57].Red = 71; m_LUT[57].Green = 44; m_LUT[57].Blue = 28;
            m_LUT[58].Red = 72; m_LUT[58].Green = 45; m_LUT[58].Blue = 28;
            m_LUT[59].Red = 73; m_LUT[59].Green = 46; m_LUT[59].Blue = 29;
            m_LUT[60].Red = 75; m_LUT[60].Green = 46; m_LUT[60].Blue = 29;
            m_LUT[61].Red = 76; m_LUT[61].Green = 47; m_LUT[61].Blue = 30;
            m_LUT[62].Red = 77; m_LUT[62].Green = 48; m_LUT[62].Blue = 30;
            m_LUT[63].Red = 78; m_LUT[63].Green = 49; m_LUT[63].Blue = 31;
            // Green at index 64 is 49, while 64 × 0.78 would give 49.92. The fraction is dropped,
            // not rounded up, so green sits just below the nominal ratio throughout.
            m_LUT[64].Red = 80; m_LUT[64].Green = 49; m_LUT[64].Blue = 31;
            m_LUT[65].Red = 81; m_LUT[65].Green = 50; m_LUT[65].Blue = 32;
            m_LUT[66].Red = 82; m_LUT[66].Green = 51; m_LUT[66].Blue = 32;
            m_LUT[67].Red = 83; m_LUT[67].Green = 52; m_LUT[67].Blue = 33;
            m_LUT[68].Red = 85; m_LUT[68].Green = 53; m_LUT[68].Blue = 33;
            m_LUT[69].Red = 86; m_LUT[69].Green = 53; m_LUT[69].Blue = 34;
            m_LUT[70].Red = 87; m_LUT[70].Green = 54; m_LUT[70].Blue = 34;
            m_LUT[71].Red = 88; m_LUT[71].Green = 55; m_LUT[71].Blue = 35;
            m_LUT[72].Red = 90; m_LUT[72].Green = 56; m_LUT[72].Blue = 35;
            m_LUT[73].Red = 91; m_LUT[73].Green = 57; m_LUT[73].Blue = 36;
            m_LUT[74].Red = 92; m_LUT[74].Green = 57; m_LUT[74].Blue = 36;
            m_LUT[75].Red = 93; m_LUT[75].Green = 58; m_LUT[75].Blue = 37;
            m_LUT[76].Red = 95; m_LUT[76].Green = 59; m_LUT[76].Blue = 37;
            m_LUT[77].Red = 96; m_LUT[77].Green = 60; m_LUT[77].Blue = 38;
            m_LUT[78].Red = 97; m_LUT[78].Green = 60; m_LUT[78].Blue = 38;
            m_LUT[79].Red = 98; m_LUT[79].Green = 61; m_LUT[79].Blue = 39;
            m_LUT[80].Red = 100; m_LUT[80].Green = 62; m_LUT[80].Blue = 39;
            m_LUT[81].Red = 101; m_LUT[81].Green = 63; m_LUT[81].Blue = 40;
            m_LUT[82].Red = 102; m_LUT[82].Green = 64; m_LUT[82].Blue = 40;
            m_LUT[83].Red = 103; m_LUT[83].Green = 64; m_LUT[83].Blue = 41;
            m_LUT[84].Red = 105; m_LUT[84].Green = 65; m_LUT[84].Blue = 41;
            m_LUT[85].Red = 106; m_LUT[85].Green = 66; m_LUT[85].Blue = 42;
            m_LUT[86].Red = 107; m_LUT[86].Green = 67; m_LUT[86].Blue = 42;
            m_LUT[87].Red = 108; m_LUT[87].Green = 67; m_LUT[87].Blue = 43;
            m_LUT[88].Red = 110; m_LUT[88].Green = 68; m_LUT[88].Blue = 43;
            m_LUT[89].Red = 111; m_LUT[89].Green = 69; m_LUT[89].Blue = 44;
            m_LUT[90].Red = 112; m_LUT[90].Green = 70; m_LUT[90].Blue = 44;
            m_LUT[91].Red = 113; m_LUT[91].Green = 71; m_LUT[91].Blue = 45;
            m_LUT[92].Red = 115; m_LUT[92].Green = 71; m_LUT[92].Blue = 45;
            m_LUT[93].Red = 116; m_LUT[93].Green = 72; m_LUT[93].Blue = 46;
            m_LUT[94].Red = 117; m_LUT[94].Green = 73; m_LUT[94].Blue = 46;
            m_LUT[95].Red = 118; m_LUT[95].Green = 74; m_LUT[95].Blue = 47;
            // Each channel is non-decreasing from one index to the next, so a larger input value
            // never maps to a lower red, green or blue level. An edit that breaks this order would
            // make brighter pixels show up darker in that channel.
            m_LUT[96].Red = 120; m_LUT[96].Green = 74; m_LUT[96].Blue = 47;
            m_LUT[97].Red = 121; m_LUT[97].Green = 75; m_LUT[97].Blue = 48;
            m_LUT[98].Red = 122; m_LUT[98].Green = 76; m_LUT[98].Blue = 48;
            m_LUT[99].Red = 123; m_LUT[99].Green = 77; m_LUT[99].Blue = 49;
            m_LUT[100].Red = 125; m_LUT[100].Green = 78; m_LUT[100].Blue = 49;
            m_LUT[101].Red = 126; m_LUT[101].Green = 78; m_LUT[101].Blue = 50;
            m_LUT[102].Red = 127; m_LUT[102].Green = 79; m_LUT[102].Blue = 50;
            m_LUT[103].Red = 128; m_LUT[103].Green = 80; m_LUT[103].Blue = 51;
            m_LUT[104].Red = 130; m_LUT[104].Green = 81; m_LUT[104].Blue = 51;
            m_LUT[105].Red = 131; m_LUT[105].Green = 82; m_LUT[105].Blue = 52;
            m_LUT[106].Red = 132; m_LUT[106].Green = 82; m_LUT[106].Blue = 52;
            m_LUT[107].Red = 133; m_LUT[107].Green = 83; m_LUT[107].Blue = 53;
            m_LUT[108].Red = 135; m_LUT[108].Green = 84; m_LUT[108].Blue = 53;
            m_LUT[109].Red = 136; m_LUT[109].Green = 85; m_LUT[109].Blue = 54;
            m_LUT[110].Red = 137; m_LUT[110].Green = 85; m_LUT[110].Blue = 54;
            m_LUT[111].Red = 138; m_LUT[111].Green = 86; m_LUT[111].Blue = 55;
            m_LUT[112].Red = 140; m_LUT[112].Green = 87; m_LUT[112].Blue = 55;
            m_LUT[113].Red = 141; m_LUT[113].Green = 88; m_LUT[113].Blue = 56;
            m_LUT[114].Red = 142; m_LUT[114].Green = 89; m_LUT[114].Blue = 56;
            m_LUT[115].Red = 143; m_LUT[115].Green = 89; m_LUT[115].Blue = 57;
            m_LUT[116].Red = 145; m_LUT[116].Green = 90; m_LUT[116].Blue = 57;
            m_LUT[117].Red = 146; m_LUT[117].Green = 91; m_LUT[117].Blue = 58;
            m_LUT[118].Red = 147; m_LUT[118].Green = 92; m_LUT[118].Blue = 58;
            m_LUT[119].Red = 148; m_LUT[119].Green = 92; m_LUT[119].Blue = 59;
            m_LUT[120].Red = 150; m_LUT[120].Green = 93; m_LUT[120].Blue = 59;
            m_LUT[121].Red = 151; m_LUT[121].Green = 94; m_LUT[121].Blue = 60;
            m_LUT[122].Red = 152; m_LUT[122].Green = 95; m_LUT[122].Blue = 60;
            m_LUT[123].Red = 153; m_LUT[123].Green = 96; m_LUT[123].Blue = 61;
            m_LUT[124].Red = 155; m_LUT[124].Green = 96; m_LUT[124].Blue = 61;
            m_LUT[125].Red = 156; m_LUT[125].Green = 97; m_LUT[125].Blue = 62;
            m_LUT[126].Red = 157; m_LUT[126].Green = 98; m_LUT[126].Blue = 62;
            m_LUT[127].Red = 158; m_LUT[127].Green = 99; m_LUT[127].Blue = 63;
            // At the midpoint, index 128, green is 99 rather than 100. Its slope is therefore a
            // little under 100/128. An edit that assumed exactly 100/128 would shift many later
            // green values up by one.
            m_LUT[128].Red = 160; m_LUT[128].Green = 99; m_LUT[128].Blue = 63;
            m_LUT[129].Red = 161; m_LUT[129].Green = 100; m_LUT[129].Blue = 64;
            m_LUT[130].Red = 162; m_LUT[130].Green = 101; m_LUT[130].Blue = 64;
            m_LUT[131].Red = 163; m_LUT[131].Green = 102; m_LUT[131].Blue = 65;
            m_LUT[132].Red = 165; m_LUT[132].Green = 103; m_LUT[132].Blue = 65;
            m_LUT[133].Red = 166; m_LUT[133].Green = 103; m_LUT[133].Blue = 66;
            m_LUT[134].Red = 167; m_LUT[134].Green = 104; m_LUT[134].Blue = 66;
            m_LUT[135].Red = 168; m_LUT[135].Green = 105; m_LUT[135].Blue = 67;
            m_LUT[136].Red = 170; m_LUT[136].Green = 106; m_LUT[136].Blue = 67;
            m_LUT[137].Red = 171; m_LUT[137].Green = 107; m_LUT[137].Blue = 68;
            m_LUT[138].Red = 172; m_LUT[138].Green = 107; m_LUT[138].Blue = 68;
            m_LUT[139].Red = 173; m_LUT[139].Green = 108; m_LUT[139].Blue = 69;
            m_LUT[140].Red = 175; m_LUT[140].Green = 109; m_LUT[140].Blue = 69;
            m_LUT[141].Red = 176; m_LUT[141].Green = 110; m_LUT[141].Blue = 70;
            m_LUT[142].Red = 177; m_LUT[142].Green = 110; m_LUT[142].Blue = 70;
            m_LUT[143].Red = 178; m_LUT[143].Green = 111; m_LUT[143].Blue = 71;
            m_LUT[144].Red = 180; m_LUT[144].Green = 112; m_LUT[144].Blue = 71;
            m_LUT[145].Red = 181; m_LUT[145].Green = 113; m_LUT[145].Blue = 72;
            m_LUT[146].Red = 182; m_LUT[146].Green = 114; m_LUT[146].Blue = 72;
            m_LUT[147].Red = 183; m_LUT[147].Green = 114; m_LUT[147].Blue = 73;
            m_LUT[148].Red = 185; m_LUT[148].Green = 115; m_LUT[148].Blue = 73;
            m_LUT[149].Red = 186; m_LUT[149].Green = 116; m_LUT[149].Blue = 74;
            m_LUT[150].Red = 187; m_LUT[150].Green = 117; m_LUT[150].Blue = 74;
            m_LUT[151].Red = 188; m_LUT[151].Green = 117; m_LUT[151].Blue = 75;
            m_LUT[152].Red = 190; m_LUT[152].Green = 118; m_LUT[152].Blue = 75;
            m_LUT[153].Red = 191; m_LUT[153].Green = 119; m_LUT[153].Blue = 76;
            m_LUT[154].Red = 192; m_LUT[154].Green = 120; m_LUT[154].Blue = 76;
            m_LUT[155].Red = 193; m_LUT[155].Green = 121; m_LUT[155].Blue = 77;
            m_LUT[156].Red = 195; m_LUT[156].Green = 121; m_LUT[156].Blue = 77;
            m_LUT[157].Red = 196; m_LUT[157].Green = 122; m_LUT[157].Blue = 78;
            m_LUT[158].Red = 197; m_LUT[158].Green = 123; m_LUT[158].Blue = 78;
            m_LUT[159].Red = 198; m_LUT[159].Green = 124; m_LUT[159].Blue = 79;
            // Index 160 gives red 200 and blue 79, which keeps to the same pattern: 160 × 1.25 =
            // 200, and blue still runs just under half the index.
            m_LUT[160].Red = 200; m_LUT[160].Green = 124; m_LUT[160].Blue = 79;
            m_LUT[161].Red = 201; m_LUT[161].Green = 125; m_LUT[161].Blue = 80;
            m_LUT[162].Red = 202; m_LUT[162].Green = 126; m_LUT[162].Blue = 80;
            m_LUT[163].Red = 203; m_LUT[163].Green = 127; m_LUT[163].Blue = 81;
            m_LUT[164].Red = 205; m_LUT[164].Green = 128; m_LUT[164].Blue = 81;
            m_LUT[165].Red = 206; m_LUT[165].Green = 128; m_LUT[165].Blue = 82;
            m_LUT[166].Red = 207; m_LUT[166].Green = 129; m_LUT[166].Blue = 82;
            m_LUT[167].Red = 208; m_LUT[167].Green = 130; m_LUT[167].Blue = 83;
            m_LUT[168].Red = 210; m_LUT[168].Green = 131; m_LUT[168].Blue = 83;
            m_LUT[169].Red = 211; m_LUT[169].Green = 132; m_LUT[169].Blue = 84;
            m_LUT[170].Red = 212; m_LUT[170].Green = 132; m_LUT[170].Blue = 84;
            m_LUT[171].Red = 213; m_LUT[171].Green = 133; m_LUT[171].Blue = 85;
            m_LUT[172].Red = 215; m_LUT[172].Green = 134; m_LUT[172].Blue = 85;
            m_LUT[173].Red = 216; m_LUT[173].Green = 135; m_LUT[173].Blue = 86;
            m_LUT[174].Red = 217; m_LUT[174].Green = 135; m_LUT[174].Blue = 86;
            m_LUT[175].Red = 218; m_LUT[175].Green = 136; m_LUT[175].Blue = 87;
            m_LUT[176].Red = 220; m_LUT[176].Green = 137; m_LUT[176].Blue = 87;
            m_LUT[177].Red = 221; m_LUT[177].Green = 138; m_LUT[177].Blue = 88;
            m_LUT[178].Red = 222; m_LUT[178].Green = 139; m_LUT[178].Blue = 88;
            m_LUT[179].Red = 223; m_LUT[179].Green = 139; m_LUT[179].Blue = 89;
            m_LUT[180].Red = 225; m_LUT[180].Green = 140; m_LUT[180].Blue = 89;
            m_LUT[181].Red = 226; m_LUT[181].Green = 141; m_LUT[181].Blue = 90;
            m_LUT[182].Red = 227; m_LUT[182].Green = 142; m_LUT[182].Blue = 90;
            m_LUT[183].Red = 228; m_LUT[183].Green = 142; m_LUT[183].Blue = 91;
            m_LUT[184].Red = 230; m_LUT[184].Green = 143; m_LUT[184].Blue = 91;
            m_LUT[185].Red = 231; m_LUT[185].Green = 144; m_LUT[185].Blue = 92;
            m_LUT[186].Red = 232; m_LUT[186].Green = 145; m_LUT[186].Blue = 92;
            m_LUT[187].Red = 233; m_LUT[187].Green = 146; m_LUT[187].Blue = 93;
            m_LUT[188].Red = 235; m_LUT[188].Green = 146; m_LUT[188].Blue = 93;
            m_LUT[189].Red = 236; m_LUT[189].Green = 147; m_LUT[189].Blue = 94;
            m_LUT[190].Red = 237; m_LUT[190].Green = 148; m_LUT[190].Blue = 94;
            m_LUT[191].Red = 238; m_LUT[191].Green = 149; m_LUT[191].Blue = 95;
            m_LUT[192].Red = 240; m_LUT[192].Green = 149; m_LUT[192].Blue = 95;
            m_LUT[193].Red = 241; m_LUT[193].Green = 150; m_LUT[193].Blue = 96;
            m_LUT[194].Red = 242; m_LUT[194].Green = 151; m_LUT[194].Blue = 96;
            m_LUT[195].Red = 243; m_LUT[195].Green = 152; m_LUT[195].Blue = 97;
            m_LUT[196].Red = 245; m_LUT[196].Green = 153; m_LUT[196].Blue = 97;
            m_LUT[197].Red = 246; m_LUT[197].Green = 153; m_LUT[197].Blue = 98;
            m_LUT[198].Red = 247; m_LUT[198].Green = 154; m_LUT[198].Blue = 98;
            // Blue's slope is slightly under one half, and that slowly shifts its pairing. Indices
            // 199, 200 and 201 all get 99, a run of three. After that the pairs start on even
            // indices, as with 202 and 203 sharing 100, where below index 199 they started on odd
            // indices.
            m_LUT[199].Red = 248; m_LUT[199].Green = 155; m_LUT[199].Blue = 99;
            m_LUT[200].Red = 250; m_LUT[200].Green = 156; m_LUT[200].Blue = 99;
            m_LUT[201].Red = 251; m_LUT[201].Green = 157; m_LUT[201].Blue = 99;
            m_LUT[202].Red = 252; m_LUT[202].Green = 157; m_LUT[202].Blue = 100;
            m_LUT[203].Red = 253; m_LUT[203].Green = 158; m_LUT[203].Blue = 100;
            // Index 204 is the first entry where red reaches 255, because 204 × 1.25 = 255
            // exactly. Carrying the same ratio further would exceed 255; index 255 would give 318.
            // So red is held at 255 for the 52 entries from 204 through 255.
            m_LUT[204].Red = 255; m_LUT[204].Green = 159; m_LUT[204].Blue = 101;
            // With red saturated, only green and blue still change. Over entries 204 to 255, green
            // moves from 159 to 199 and blue from 101 to 126. The top of the table therefore grows
            // paler and yellower instead of redder, while still ordering brighter inputs above
            // darker ones.
            m_LUT[205].Red = 255; m_LUT[205].Green = 160; m_LUT[205].Blue = 101;
            m_LUT[206].Red = 255; m_LUT[206].Green = 160; m_LUT[206].Blue = 102;
            m_LUT[207].Red = 255; m_LUT[207].Green = 161; m_LUT[207].Blue = 102;
            m_LUT[208].Red = 255; m_LUT[208].Green = 162; m_LUT[208].Blue = 103;
            m_LUT[209].Red = 255; m_LUT[209].Green = 163; m_LUT[209].Blue = 103;
            m_LUT[210].Red = 255; m_LUT[210].Green = 164; m_LUT[210].Blue = 104;
            m_LUT[211].Red = 255; m_LUT[211].Green = 164; m_LUT[211].Blue = 104;
            m_LUT[212].Red = 255; m_LUT[212].Green = 165; m_LUT[212].Blue = 105;
            m_LUT[213].Red = 255; m_LUT[213].Green = 166; m_LUT[213].Blue = 105;
            m_LUT[214].Red = 255; m_LUT[214].Green = 167; m_LUT[214].Blue = 106;
            m_LUT[215].Red = 255; m_LUT[215].Green = 167; m_LUT[215].Blue = 106;
            m_LUT[216].Red = 255; m_LUT[216].Green = 168; m_LUT[216].Blue = 107;
            m_LUT[217].Red = 255; m_LUT[217].Green = 169; m_LUT[217].Blue = 107;
            m_LUT[218].Red = 255; m_LUT[218].Green = 170; m_LUT[218].Blue = 108;
            m_LUT[219].Red = 255; m_LUT[219].Green = 171; m_LUT[219].Blue = 108;
            m_LUT[220].Red = 255; m_LUT[220].Green = 171; m_LUT[220].Blue = 109;
            m_LUT[221].Red = 255; m_LUT[221].Green = 172; m_LUT[221].Blue = 109;
            m_LUT[222].Red = 255; m_LUT[222].Green = 173; m_LUT[222].Blue = 110;
            m_LUT[223].Red = 255; m_LUT[223].Green = 174; m_LUT[223].Blue = 110;
            // Green still repeats a value about every four or five entries, as at 223 and 224
            // sharing 174. Blue keeps its two-entry steps. Both follow the same ratios as below
            // index 204, even though red no longer moves.
            m_LUT[224].Red = 255; m_LUT[224].Green = 174; m_LUT[224].Blue = 111;
            m_LUT[225].Red = 255; m_LUT[225].Green = 175; m_LUT[225].Blue = 111;
            m_LUT[226].Red = 255; m_LUT[226].Green = 176; m_LUT[226].Blue = 112;
            m_LUT[227].Red = 255; m_LUT[227].Green = 177; m_LUT[227].Blue = 112;
            m_LUT[228].Red = 255; m_LUT[228].Green = 178; m_LUT[228].Blue = 113;
            m_LUT[229].Red = 255; m_LUT[229].Green = 178; m_LUT[229].Blue = 113;
            m_LUT[230].Red = 255; m_LUT[230].Green = 179; m_LUT[230].Blue = 114;
            m_LUT[231].Red = 255; m_LUT[231].Green = 180; m_LUT[231].Blue = 114;
            m_LUT[232].Red = 255; m_LUT[232].Green = 181; m_LUT[232].Blue = 115;
            m_LUT[233].Red = 255; m_LUT[233].Green = 182; m_LUT[233].Blue = 115;
            m_LUT[234].Red = 255; m_LUT[234].Green = 182; m_LUT[234].Blue = 116;
            m_LUT[235].Red = 255; m_LUT[235].Green = 183; m_LUT[235].Blue = 116;
            m_LUT[236].Red = 255; m_LUT[236].Green = 184; m_LUT[236].Blue = 117;
            m_LUT[237].Red = 255; m_LUT[237].Green = 185; m_LUT[237].Blue = 117;
            m_LUT[238].Red = 255; m_LUT[238].Green = 185; m_LUT[238].Blue = 118;
            // Entries from here to the end continue the same steady climb: green rises by 0.78 per
            // index and blue by half. Index 240 works out to green 187 and blue 119.
            m_LUT[239].Red = 255; m_LUT[239].Green = 186; m_LUT[239].Blue = 118;
            m_LUT[240].Red = 255; m_LUT[240].Green = 187; m_LUT[240].Blue = 119;
            m_LUT[241].Red = 255; m_LUT[241].Green = 188; m_LUT[241].Blue = 119;
            m_LUT[242].Red = 255; m_LUT[242].Green = 189; m_LUT[242].Blue = 120;
            m_LUT[243].Red = 255; m_LUT[243].Green = 189; m_LUT[243].Blue = 120;
            m_LUT[244].Red = 255; m_LUT[244].Green = 190; m_LUT[244].Blue = 121;
            m_LUT[245].Red = 255; m_LUT[245].Green = 191; m_LUT[245].Blue = 121;
            m_LUT[246].Red = 255; m_LUT[246].Green = 192; m_LUT[246].Blue = 122;
            m_LUT[247].Red = 255; m_LUT[247].Green = 192; m_LUT[247].Blue = 122;
            m_LUT[248].Red = 255; m_LUT[248].Green = 193; m_LUT[248].Blue = 123;
            m_LUT[249].Red = 255; m_LUT[249].Green = 194; m_LUT[249].Blue = 123;
            m_LUT[250].Red = 255; m_LUT[250].Green = 195; m_LUT[250].Blue = 124;
            m_LUT[251].Red = 255; m_LUT[251].Green = 196; m_LUT[251].Blue = 124;
            m_LUT[252].Red = 255; m_LUT[252].Green = 196; m_LUT[252].Blue = 125;
            m_LUT[253].Red = 255; m_LUT[253].Green = 197; m_LUT[253].Blue = 125;
            m_LUT[254].Red = 255; m_LUT[254].Green = 198; m_LUT[254].Blue = 126;
            // Index 255 is the last entry written, so the table covers input levels 0 to 255.
            // Green ends at 199 and blue at 126, so neither reaches 255. The brightest colour this
            // map produces is (255, 199, 126), a pale copper, not white.
            m_LUT[255].Red = 255; m_LUT[255].Green = 199; m_LUT[255].Blue = 126;
        }
    }
}
