/*
 * Fills a 256-entry color table with a fixed false-color ramp that runs from black through purple,
 * blue, cyan, green, yellow and red up to white, so that each index from 0 to 255 selects one RGB
 * triple. The single method sets every channel of every slot by hand, with no loop or formula, so
 * the whole shape of the ramp lives in the literal values. It works on the m_LUT field declared in
 * another part of the same partial class, which must already hold at least 256 entries before the
 * call. The method replaces whatever colors those slots held.
 */
namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {
        #region LUT methods
        /// <summary>
        /// Private by default in C#, so only code in LookUpTable, in any of its partial parts, can
        /// call it. It takes no input and returns nothing: the result is the change to m_LUT, and
        /// calling it again leaves the same table. Index 255 is the highest slot written, so a
        /// table shorter than 256 would fail on the first out-of-range index after the earlier
        /// slots had already been overwritten, leaving the table half rewritten. Slots above 255,
        /// if the table has any, keep their previous colors.
        /// </summary>
        void SetSpectrumLUT()
        {
            // Indices 0 to 2 are all pure black, so the three darkest input levels look the same
            // in the output. Every channel value in the whole table stays within 0 to 255.
            m_LUT[0].Red = 0; m_LUT[0].Green = 0; m_LUT[0].Blue = 0;
            m_LUT[1].Red = 0; m_LUT[1].Green = 0; m_LUT[1].Blue = 0;
            m_LUT[2].Red = 0; m_LUT[2].Green = 0; m_LUT[2].Blue = 0;
            // From 3 to 24 red and blue rise together while green stays at 0, giving a purple that
            // brightens with the index; for example, 13 gives (53, 0, 53).
            m_LUT[3].Red = 2; m_LUT[3].Green = 0; m_LUT[3].Blue = 2;
            m_LUT[4].Red = 11; m_LUT[4].Green = 0; m_LUT[4].Blue = 11;
            m_LUT[5].Red = 18; m_LUT[5].Green = 0; m_LUT[5].Blue = 18;
            m_LUT[6].Red = 25; m_LUT[6].Green = 0; m_LUT[6].Blue = 25;
            // Entry 7 repeats entry 6, and the same flat step comes back at 12, 17, 23, 29, 38 and
            // 51, so each of those pairs of neighbouring inputs shares one color. Any edit that
            // assumes every step changes the color would misread these pairs.
            m_LUT[7].Red = 25; m_LUT[7].Green = 0; m_LUT[7].Blue = 25;
            m_LUT[8].Red = 31; m_LUT[8].Green = 0; m_LUT[8].Blue = 31;
            m_LUT[9].Red = 37; m_LUT[9].Green = 0; m_LUT[9].Blue = 37;
            m_LUT[10].Red = 42; m_LUT[10].Green = 0; m_LUT[10].Blue = 42;
            m_LUT[11].Red = 48; m_LUT[11].Green = 0; m_LUT[11].Blue = 48;
            m_LUT[12].Red = 48; m_LUT[12].Green = 0; m_LUT[12].Blue = 48;
            m_LUT[13].Red = 53; m_LUT[13].Green = 0; m_LUT[13].Blue = 53;
            m_LUT[14].Red = 58; m_LUT[14].Green = 0; m_LUT[14].Blue = 58;
            m_LUT[15].Red = 63; m_LUT[15].Green = 0; m_LUT[15].Blue = 63;
            m_LUT[16].Red = 68; m_LUT[16].Green = 0; m_LUT[16].Blue = 68;
            m_LUT[17].Red = 68; m_LUT[17].Green = 0; m_LUT[17].Blue = 68;
            m_LUT[18].Red = 73; m_LUT[18].Green = 0; m_LUT[18].Blue = 73;
            m_LUT[19].Red = 78; m_LUT[19].Green = 0; m_LUT[19].Blue = 78;
            m_LUT[20].Red = 83; m_LUT[20].Green = 0; m_LUT[20].Blue = 83;
            m_LUT[21].Red = 88; m_LUT[21].Green = 0; m_LUT[21].Blue = 88;
            m_LUT[22].Red = 92; m_LUT[22].Green = 0; m_LUT[22].Blue = 92;
            m_LUT[23].Red = 92; m_LUT[23].Green = 0; m_LUT[23].Blue = 92;
            m_LUT[24].Red = 97; m_LUT[24].Green = 0; m_LUT[24].Blue = 97;
            // At 25 red and blue start to separate. Blue keeps climbing by about four per step
            // while red grows by only two or three, which tilts the purple toward violet.
            m_LUT[25].Red = 100; m_LUT[25].Green = 0; m_LUT[25].Blue = 101;
            m_LUT[26].Red = 103; m_LUT[26].Green = 0; m_LUT[26].Blue = 106;
            m_LUT[27].Red = 106; m_LUT[27].Green = 0; m_LUT[27].Blue = 110;
            m_LUT[28].Red = 108; m_LUT[28].Green = 0; m_LUT[28].Blue = 115;
            m_LUT[29].Red = 108; m_LUT[29].Green = 0; m_LUT[29].Blue = 115;
            m_LUT[30].Red = 111; m_LUT[30].Green = 0; m_LUT[30].Blue = 119;
            m_LUT[31].Red = 113; m_LUT[31].Green = 0; m_LUT[31].Blue = 123;
            m_LUT[32].Red = 115; m_LUT[32].Green = 0; m_LUT[32].Blue = 127;
            m_LUT[33].Red = 117; m_LUT[33].Green = 0; m_LUT[33].Blue = 132;
            m_LUT[34].Red = 119; m_LUT[34].Green = 0; m_LUT[34].Blue = 136;
            m_LUT[35].Red = 121; m_LUT[35].Green = 0; m_LUT[35].Blue = 140;
            m_LUT[36].Red = 123; m_LUT[36].Green = 0; m_LUT[36].Blue = 144;
            m_LUT[37].Red = 124; m_LUT[37].Green = 0; m_LUT[37].Blue = 148;
            m_LUT[38].Red = 124; m_LUT[38].Green = 0; m_LUT[38].Blue = 148;
            m_LUT[39].Red = 125; m_LUT[39].Green = 0; m_LUT[39].Blue = 152;
            m_LUT[40].Red = 126; m_LUT[40].Green = 0; m_LUT[40].Blue = 156;
            m_LUT[41].Red = 127; m_LUT[41].Green = 0; m_LUT[41].Blue = 160;
            m_LUT[42].Red = 128; m_LUT[42].Green = 0; m_LUT[42].Blue = 164;
            m_LUT[43].Red = 129; m_LUT[43].Green = 0; m_LUT[43].Blue = 168;
            m_LUT[44].Red = 129; m_LUT[44].Green = 0; m_LUT[44].Blue = 172;
            // Red reaches its peak of 130 at index 45 and holds it through 51, while blue keeps
            // rising. After that, red falls back as blue heads toward its ceiling.
            m_LUT[45].Red = 130; m_LUT[45].Green = 0; m_LUT[45].Blue = 176;
            m_LUT[46].Red = 130; m_LUT[46].Green = 0; m_LUT[46].Blue = 180;
            m_LUT[47].Red = 130; m_LUT[47].Green = 0; m_LUT[47].Blue = 184;
            m_LUT[48].Red = 130; m_LUT[48].Green = 0; m_LUT[48].Blue = 188;
            m_LUT[49].Red = 130; m_LUT[49].Green = 0; m_LUT[49].Blue = 192;
            m_LUT[50].Red = 130; m_LUT[50].Green = 0; m_LUT[50].Blue = 196;
            m_LUT[51].Red = 130; m_LUT[51].Green = 0; m_LUT[51].Blue = 196;
            // From 52 red slips down by one to three per step while blue keeps climbing by three
            // or four, so the color drifts from violet toward blue.
            m_LUT[52].Red = 129; m_LUT[52].Green = 0; m_LUT[52].Blue = 199;
            m_LUT[53].Red = 129; m_LUT[53].Green = 0; m_LUT[53].Blue = 203;
            m_LUT[54].Red = 128; m_LUT[54].Green = 0; m_LUT[54].Blue = 207;
            m_LUT[55].Red = 127; m_LUT[55].Green = 0; m_LUT[55].Blue = 211;
            m_LUT[56].Red = 126; m_LUT[56].Green = 0; m_LUT[56].Blue = 214;
            m_LUT[57].Red = 125; m_LUT[57].Green = 0; m_LUT[57].Blue = 218;
            m_LUT[58].Red = 124; m_LUT[58].Green = 0; m_LUT[58].Blue = 222;
            m_LUT[59].Red = 122; m_LUT[59].Green = 0; m_LUT[59].Blue = 226;
            m_LUT[60].Red = 121; m_LUT[60].Green = 0; m_LUT[60].Blue = 229;
            m_LUT[61].Red = 119; m_LUT[61].Green = 0; m_LUT[61].Blue = 233;
            m_LUT[62].Red = 117; m_LUT[62].Green = 0; m_LUT[62].Blue = 236;
            m_LUT[63].Red = 115; m_LUT[63].Green = 0; m_LUT[63].Blue = 240;
            m_LUT[64].Red = 113; m_LUT[64].Green = 0; m_LUT[64].Blue = 244;
            m_LUT[65].Red = 111; m_LUT[65].Green = 0; m_LUT[65].Blue = 247;
            m_LUT[66].Red = 108; m_LUT[66].Green = 0; m_LUT[66].Blue = 251;
            // Blue reaches 255 at index 67 and stays there through 125. From here the hue changes
            // only by lowering red and then raising green.
            m_LUT[67].Red = 105; m_LUT[67].Green = 0; m_LUT[67].Blue = 255;
            m_LUT[68].Red = 101; m_LUT[68].Green = 0; m_LUT[68].Blue = 255;
            m_LUT[69].Red = 97; m_LUT[69].Green = 0; m_LUT[69].Blue = 255;
            m_LUT[70].Red = 92; m_LUT[70].Green = 0; m_LUT[70].Blue = 255;
            // Step sizes are uneven: red drops by 8 from 70 to 71 and by 13 from 82 to 83, but by
            // about 5 elsewhere. A single linear formula therefore could not rebuild these entries
            // without shifting colors.
            m_LUT[71].Red = 84; m_LUT[71].Green = 0; m_LUT[71].Blue = 255;
            m_LUT[72].Red = 79; m_LUT[72].Green = 0; m_LUT[72].Blue = 255;
            m_LUT[73].Red = 75; m_LUT[73].Green = 0; m_LUT[73].Blue = 255;
            m_LUT[74].Red = 70; m_LUT[74].Green = 0; m_LUT[74].Blue = 255;
            m_LUT[75].Red = 65; m_LUT[75].Green = 0; m_LUT[75].Blue = 255;
            m_LUT[76].Red = 60; m_LUT[76].Green = 0; m_LUT[76].Blue = 255;
            m_LUT[77].Red = 55; m_LUT[77].Green = 0; m_LUT[77].Blue = 255;
            m_LUT[78].Red = 50; m_LUT[78].Green = 0; m_LUT[78].Blue = 255;
            m_LUT[79].Red = 45; m_LUT[79].Green = 0; m_LUT[79].Blue = 255;
            m_LUT[80].Red = 40; m_LUT[80].Green = 0; m_LUT[80].Blue = 255;
            m_LUT[81].Red = 34; m_LUT[81].Green = 0; m_LUT[81].Blue = 255;
            m_LUT[82].Red = 29; m_LUT[82].Green = 0; m_LUT[82].Blue = 255;
            m_LUT[83].Red = 16; m_LUT[83].Green = 0; m_LUT[83].Blue = 255;
            m_LUT[84].Red = 9; m_LUT[84].Green = 0; m_LUT[84].Blue = 255;
            // Index 85 is pure blue (0, 0, 255), the point where red has fully drained and green
            // has not yet started.
            m_LUT[85].Red = 0; m_LUT[85].Green = 0; m_LUT[85].Blue = 255;
            // From 86 to 125 green climbs from 11 to 255 while blue stays full, moving from blue
            // to cyan; for example, 105 gives (0, 141, 255).
            m_LUT[86].Red = 0; m_LUT[86].Green = 11; m_LUT[86].Blue = 255;
            m_LUT[87].Red = 0; m_LUT[87].Green = 19; m_LUT[87].Blue = 255;
            m_LUT[88].Red = 0; m_LUT[88].Green = 26; m_LUT[88].Blue = 255;
            m_LUT[89].Red = 0; m_LUT[89].Green = 33; m_LUT[89].Blue = 255;
            m_LUT[90].Red = 0; m_LUT[90].Green = 46; m_LUT[90].Blue = 255;
            m_LUT[91].Red = 0; m_LUT[91].Green = 52; m_LUT[91].Blue = 255;
            m_LUT[92].Red = 0; m_LUT[92].Green = 58; m_LUT[92].Blue = 255;
            m_LUT[93].Red = 0; m_LUT[93].Green = 64; m_LUT[93].Blue = 255;
            m_LUT[94].Red = 0; m_LUT[94].Green = 70; m_LUT[94].Blue = 255;
            m_LUT[95].Red = 0; m_LUT[95].Green = 75; m_LUT[95].Blue = 255;
            m_LUT[96].Red = 0; m_LUT[96].Green = 86; m_LUT[96].Blue = 255;
            m_LUT[97].Red = 0; m_LUT[97].Green = 92; m_LUT[97].Blue = 255;
            m_LUT[98].Red = 0; m_LUT[98].Green = 97; m_LUT[98].Blue = 255;
            m_LUT[99].Red = 0; m_LUT[99].Green = 102; m_LUT[99].Blue = 255;
            m_LUT[100].Red = 0; m_LUT[100].Green = 107; m_LUT[100].Blue = 255;
            m_LUT[101].Red = 0; m_LUT[101].Green = 117; m_LUT[101].Blue = 255;
            m_LUT[102].Red = 0; m_LUT[102].Green = 122; m_LUT[102].Blue = 255;
            m_LUT[103].Red = 0; m_LUT[103].Green = 127; m_LUT[103].Blue = 255;
            m_LUT[104].Red = 0; m_LUT[104].Green = 132; m_LUT[104].Blue = 255;
            m_LUT[105].Red = 0; m_LUT[105].Green = 141; m_LUT[105].Blue = 255;
            m_LUT[106].Red = 0; m_LUT[106].Green = 146; m_LUT[106].Blue = 255;
            m_LUT[107].Red = 0; m_LUT[107].Green = 151; m_LUT[107].Blue = 255;
            m_LUT[108].Red = 0; m_LUT[108].Green = 155; m_LUT[108].Blue = 255;
            m_LUT[109].Red = 0; m_LUT[109].Green = 164; m_LUT[109].Blue = 255;
            m_LUT[110].Red = 0; m_LUT[110].Green = 169; m_LUT[110].Blue = 255;
            m_LUT[111].Red = 0; m_LUT[111].Green = 173; m_LUT[111].Blue = 255;
            m_LUT[112].Red = 0; m_LUT[112].Green = 182; m_LUT[112].Blue = 255;
            m_LUT[113].Red = 0; m_LUT[113].Green = 187; m_LUT[113].Blue = 255;
            m_LUT[114].Red = 0; m_LUT[114].Green = 191; m_LUT[114].Blue = 255;
            m_LUT[115].Red = 0; m_LUT[115].Green = 200; m_LUT[115].Blue = 255;
            m_LUT[116].Red = 0; m_LUT[116].Green = 204; m_LUT[116].Blue = 255;
            m_LUT[117].Red = 0; m_LUT[117].Green = 209; m_LUT[117].Blue = 255;
            m_LUT[118].Red = 0; m_LUT[118].Green = 217; m_LUT[118].Blue = 255;
            m_LUT[119].Red = 0; m_LUT[119].Green = 221; m_LUT[119].Blue = 255;
            m_LUT[120].Red = 0; m_LUT[120].Green = 226; m_LUT[120].Blue = 255;
            m_LUT[121].Red = 0; m_LUT[121].Green = 234; m_LUT[121].Blue = 255;
            m_LUT[122].Red = 0; m_LUT[122].Green = 238; m_LUT[122].Blue = 255;
            m_LUT[123].Red = 0; m_LUT[123].Green = 242; m_LUT[123].Blue = 255;
            m_LUT[124].Red = 0; m_LUT[124].Green = 250; m_LUT[124].Blue = 255;
            // Index 125 is full cyan (0, 255, 255). Green then stays at 255 through 179.
            m_LUT[125].Red = 0; m_LUT[125].Green = 255; m_LUT[125].Blue = 255;
            // From 126 to 138 blue falls from 234 to 23 in steps of roughly 10 to 30. This short
            // run turns cyan into green over only thirteen entries, much faster than the
            // forty-entry climb that came before it.
            m_LUT[126].Red = 0; m_LUT[126].Green = 255; m_LUT[126].Blue = 234;
            m_LUT[127].Red = 0; m_LUT[127].Green = 255; m_LUT[127].Blue = 223;
            m_LUT[128].Red = 0; m_LUT[128].Green = 255; m_LUT[128].Blue = 213;
            m_LUT[129].Red = 0; m_LUT[129].Green = 255; m_LUT[129].Blue = 191;
            m_LUT[130].Red = 0; m_LUT[130].Green = 255; m_LUT[130].Blue = 180;
            m_LUT[131].Red = 0; m_LUT[131].Green = 255; m_LUT[131].Blue = 158;
            m_LUT[132].Red = 0; m_LUT[132].Green = 255; m_LUT[132].Blue = 146;
            m_LUT[133].Red = 0; m_LUT[133].Green = 255; m_LUT[133].Blue = 122;
            m_LUT[134].Red = 0; m_LUT[134].Green = 255; m_LUT[134].Blue = 110;
            m_LUT[135].Red = 0; m_LUT[135].Green = 255; m_LUT[135].Blue = 84;
            m_LUT[136].Red = 0; m_LUT[136].Green = 255; m_LUT[136].Blue = 70;
            m_LUT[137].Red = 0; m_LUT[137].Green = 255; m_LUT[137].Blue = 40;
            m_LUT[138].Red = 0; m_LUT[138].Green = 255; m_LUT[138].Blue = 23;
            // At 139 blue is gone and red starts rising from 8. As a result, no slot anywhere in
            // the table is pure green (0, 255, 0); the ramp passes straight from a faint blue tint
            // to a faint red tint.
            m_LUT[139].Red = 8; m_LUT[139].Green = 255; m_LUT[139].Blue = 0;
            m_LUT[140].Red = 14; m_LUT[140].Green = 255; m_LUT[140].Blue = 0;
            // Red steps in this stretch vary between about 3 and 11, so equal differences between
            // input levels do not give equal differences in color.
            m_LUT[141].Red = 25; m_LUT[141].Green = 255; m_LUT[141].Blue = 0;
            m_LUT[142].Red = 30; m_LUT[142].Green = 255; m_LUT[142].Blue = 0;
            m_LUT[143].Red = 40; m_LUT[143].Green = 255; m_LUT[143].Blue = 0;
            m_LUT[144].Red = 44; m_LUT[144].Green = 255; m_LUT[144].Blue = 0;
            m_LUT[145].Red = 53; m_LUT[145].Green = 255; m_LUT[145].Blue = 0;
            m_LUT[146].Red = 62; m_LUT[146].Green = 255; m_LUT[146].Blue = 0;
            m_LUT[147].Red = 66; m_LUT[147].Green = 255; m_LUT[147].Blue = 0;
            m_LUT[148].Red = 74; m_LUT[148].Green = 255; m_LUT[148].Blue = 0;
            m_LUT[149].Red = 78; m_LUT[149].Green = 255; m_LUT[149].Blue = 0;
            m_LUT[150].Red = 86; m_LUT[150].Green = 255; m_LUT[150].Blue = 0;
            m_LUT[151].Red = 93; m_LUT[151].Green = 255; m_LUT[151].Blue = 0;
            m_LUT[152].Red = 97; m_LUT[152].Green = 255; m_LUT[152].Blue = 0;
            m_LUT[153].Red = 104; m_LUT[153].Green = 255; m_LUT[153].Blue = 0;
            m_LUT[154].Red = 111; m_LUT[154].Green = 255; m_LUT[154].Blue = 0;
            m_LUT[155].Red = 115; m_LUT[155].Green = 255; m_LUT[155].Blue = 0;
            m_LUT[156].Red = 122; m_LUT[156].Green = 255; m_LUT[156].Blue = 0;
            m_LUT[157].Red = 129; m_LUT[157].Green = 255; m_LUT[157].Blue = 0;
            m_LUT[158].Red = 132; m_LUT[158].Green = 255; m_LUT[158].Blue = 0;
            m_LUT[159].Red = 139; m_LUT[159].Green = 255; m_LUT[159].Blue = 0;
            m_LUT[160].Red = 146; m_LUT[160].Green = 255; m_LUT[160].Blue = 0;
            m_LUT[161].Red = 153; m_LUT[161].Green = 255; m_LUT[161].Blue = 0;
            m_LUT[162].Red = 156; m_LUT[162].Green = 255; m_LUT[162].Blue = 0;
            m_LUT[163].Red = 162; m_LUT[163].Green = 255; m_LUT[163].Blue = 0;
            m_LUT[164].Red = 169; m_LUT[164].Green = 255; m_LUT[164].Blue = 0;
            m_LUT[165].Red = 175; m_LUT[165].Green = 255; m_LUT[165].Blue = 0;
            m_LUT[166].Red = 179; m_LUT[166].Green = 255; m_LUT[166].Blue = 0;
            m_LUT[167].Red = 185; m_LUT[167].Green = 255; m_LUT[167].Blue = 0;
            m_LUT[168].Red = 191; m_LUT[168].Green = 255; m_LUT[168].Blue = 0;
            m_LUT[169].Red = 197; m_LUT[169].Green = 255; m_LUT[169].Blue = 0;
            m_LUT[170].Red = 204; m_LUT[170].Green = 255; m_LUT[170].Blue = 0;
            m_LUT[171].Red = 210; m_LUT[171].Green = 255; m_LUT[171].Blue = 0;
            m_LUT[172].Red = 213; m_LUT[172].Green = 255; m_LUT[172].Blue = 0;
            m_LUT[173].Red = 219; m_LUT[173].Green = 255; m_LUT[173].Blue = 0;
            m_LUT[174].Red = 225; m_LUT[174].Green = 255; m_LUT[174].Blue = 0;
            m_LUT[175].Red = 231; m_LUT[175].Green = 255; m_LUT[175].Blue = 0;
            m_LUT[176].Red = 237; m_LUT[176].Green = 255; m_LUT[176].Blue = 0;
            m_LUT[177].Red = 243; m_LUT[177].Green = 255; m_LUT[177].Blue = 0;
            m_LUT[178].Red = 249; m_LUT[178].Green = 255; m_LUT[178].Blue = 0;
            // Index 179 is full yellow (255, 255, 0). Red then stays at 255 to the end of the
            // table.
            m_LUT[179].Red = 255; m_LUT[179].Green = 255; m_LUT[179].Blue = 0;
            // From 180 to 208 green falls from 248 to 15, in steps that grow from about 6 to about
            // 15, turning yellow into orange and then red; for example, 200 gives (255, 103, 0).
            m_LUT[180].Red = 255; m_LUT[180].Green = 248; m_LUT[180].Blue = 0;
            m_LUT[181].Red = 255; m_LUT[181].Green = 242; m_LUT[181].Blue = 0;
            m_LUT[182].Red = 255; m_LUT[182].Green = 235; m_LUT[182].Blue = 0;
            m_LUT[183].Red = 255; m_LUT[183].Green = 229; m_LUT[183].Blue = 0;
            m_LUT[184].Red = 255; m_LUT[184].Green = 223; m_LUT[184].Blue = 0;
            m_LUT[185].Red = 255; m_LUT[185].Green = 216; m_LUT[185].Blue = 0;
            m_LUT[186].Red = 255; m_LUT[186].Green = 210; m_LUT[186].Blue = 0;
            m_LUT[187].Red = 255; m_LUT[187].Green = 203; m_LUT[187].Blue = 0;
            m_LUT[188].Red = 255; m_LUT[188].Green = 196; m_LUT[188].Blue = 0;
            m_LUT[189].Red = 255; m_LUT[189].Green = 190; m_LUT[189].Blue = 0;
            m_LUT[190].Red = 255; m_LUT[190].Green = 183; m_LUT[190].Blue = 0;
            m_LUT[191].Red = 255; m_LUT[191].Green = 176; m_LUT[191].Blue = 0;
            m_LUT[192].Red = 255; m_LUT[192].Green = 165; m_LUT[192].Blue = 0;
            m_LUT[193].Red = 255; m_LUT[193].Green = 158; m_LUT[193].Blue = 0;
            m_LUT[194].Red = 255; m_LUT[194].Green = 151; m_LUT[194].Blue = 0;
            m_LUT[195].Red = 255; m_LUT[195].Green = 144; m_LUT[195].Blue = 0;
            m_LUT[196].Red = 255; m_LUT[196].Green = 137; m_LUT[196].Blue = 0;
            m_LUT[197].Red = 255; m_LUT[197].Green = 129; m_LUT[197].Blue = 0;
            m_LUT[198].Red = 255; m_LUT[198].Green = 118; m_LUT[198].Blue = 0;
            m_LUT[199].Red = 255; m_LUT[199].Green = 111; m_LUT[199].Blue = 0;
            m_LUT[200].Red = 255; m_LUT[200].Green = 103; m_LUT[200].Blue = 0;
            m_LUT[201].Red = 255; m_LUT[201].Green = 91; m_LUT[201].Blue = 0;
            m_LUT[202].Red = 255; m_LUT[202].Green = 83; m_LUT[202].Blue = 0;
            m_LUT[203].Red = 255; m_LUT[203].Green = 74; m_LUT[203].Blue = 0;
            m_LUT[204].Red = 255; m_LUT[204].Green = 66; m_LUT[204].Blue = 0;
            m_LUT[205].Red = 255; m_LUT[205].Green = 52; m_LUT[205].Blue = 0;
            m_LUT[206].Red = 255; m_LUT[206].Green = 42; m_LUT[206].Blue = 0;
            m_LUT[207].Red = 255; m_LUT[207].Green = 27; m_LUT[207].Blue = 0;
            m_LUT[208].Red = 255; m_LUT[208].Green = 15; m_LUT[208].Blue = 0;
            // Indices 209 to 229 are all pure red (255, 0, 0). These twenty-one input levels map
            // to a single color, so any differences among them are lost in the output.
            m_LUT[209].Red = 255; m_LUT[209].Green = 0; m_LUT[209].Blue = 0;
            m_LUT[210].Red = 255; m_LUT[210].Green = 0; m_LUT[210].Blue = 0;
            m_LUT[211].Red = 255; m_LUT[211].Green = 0; m_LUT[211].Blue = 0;
            m_LUT[212].Red = 255; m_LUT[212].Green = 0; m_LUT[212].Blue = 0;
            m_LUT[213].Red = 255; m_LUT[213].Green = 0; m_LUT[213].Blue = 0;
            m_LUT[214].Red = 255; m_LUT[214].Green = 0; m_LUT[214].Blue = 0;
            m_LUT[215].Red = 255; m_LUT[215].Green = 0; m_LUT[215].Blue = 0;
            m_LUT[216].Red = 255; m_LUT[216].Green = 0; m_LUT[216].Blue = 0;
            m_LUT[217].Red = 255; m_LUT[217].Green = 0; m_LUT[217].Blue = 0;
            m_LUT[218].Red = 255; m_LUT[218].Green = 0; m_LUT[218].Blue = 0;
            m_LUT[219].Red = 255; m_LUT[219].Green = 0; m_LUT[219].Blue = 0;
            m_LUT[220].Red = 255; m_LUT[220].Green = 0; m_LUT[220].Blue = 0;
            m_LUT[221].Red = 255; m_LUT[221].Green = 0; m_LUT[221].Blue = 0;
            m_LUT[222].Red = 255; m_LUT[222].Green = 0; m_LUT[222].Blue = 0;
            m_LUT[223].Red = 255; m_LUT[223].Green = 0; m_LUT[223].Blue = 0;
            m_LUT[224].Red = 255; m_LUT[224].Green = 0; m_LUT[224].Blue = 0;
            m_LUT[225].Red = 255; m_LUT[225].Green = 0; m_LUT[225].Blue = 0;
            m_LUT[226].Red = 255; m_LUT[226].Green = 0; m_LUT[226].Blue = 0;
            m_LUT[227].Red = 255; m_LUT[227].Green = 0; m_LUT[227].Blue = 0;
            m_LUT[228].Red = 255; m_LUT[228].Green = 0; m_LUT[228].Blue = 0;
            m_LUT[229].Red = 255; m_LUT[229].Green = 0; m_LUT[229].Blue = 0;
            // From 230 green and blue rise together in steps of 10 or 11, fading the red toward
            // white; for example, 240 gives (255, 112, 112).
            m_LUT[230].Red = 255; m_LUT[230].Green = 10; m_LUT[230].Blue = 10;
            m_LUT[231].Red = 255; m_LUT[231].Green = 20; m_LUT[231].Blue = 20;
            m_LUT[232].Red = 255; m_LUT[232].Green = 30; m_LUT[232].Blue = 30;
            m_LUT[233].Red = 255; m_LUT[233].Green = 40; m_LUT[233].Blue = 40;
            m_LUT[234].Red = 255; m_LUT[234].Green = 51; m_LUT[234].Blue = 51;
            m_LUT[235].Red = 255; m_LUT[235].Green = 61; m_LUT[235].Blue = 61;
            m_LUT[236].Red = 255; m_LUT[236].Green = 71; m_LUT[236].Blue = 71;
            m_LUT[237].Red = 255; m_LUT[237].Green = 81; m_LUT[237].Blue = 81;
            m_LUT[238].Red = 255; m_LUT[238].Green = 91; m_LUT[238].Blue = 91;
            m_LUT[239].Red = 255; m_LUT[239].Green = 102; m_LUT[239].Blue = 102;
            m_LUT[240].Red = 255; m_LUT[240].Green = 112; m_LUT[240].Blue = 112;
            m_LUT[241].Red = 255; m_LUT[241].Green = 122; m_LUT[241].Blue = 122;
            m_LUT[242].Red = 255; m_LUT[242].Green = 132; m_LUT[242].Blue = 132;
            m_LUT[243].Red = 255; m_LUT[243].Green = 142; m_LUT[243].Blue = 142;
            m_LUT[244].Red = 255; m_LUT[244].Green = 153; m_LUT[244].Blue = 153;
            m_LUT[245].Red = 255; m_LUT[245].Green = 163; m_LUT[245].Blue = 163;
            m_LUT[246].Red = 255; m_LUT[246].Green = 173; m_LUT[246].Blue = 173;
            m_LUT[247].Red = 255; m_LUT[247].Green = 183; m_LUT[247].Blue = 183;
            m_LUT[248].Red = 255; m_LUT[248].Green = 193; m_LUT[248].Blue = 193;
            m_LUT[249].Red = 255; m_LUT[249].Green = 204; m_LUT[249].Blue = 204;
            m_LUT[250].Red = 255; m_LUT[250].Green = 214; m_LUT[250].Blue = 214;
            m_LUT[251].Red = 255; m_LUT[251].Green = 224; m_LUT[251].Blue = 224;
            m_LUT[252].Red = 255; m_LUT[252].Green = 234; m_LUT[252].Blue = 234;
            m_LUT[253].Red = 255; m_LUT[253].Green = 244; m_LUT[253].Blue = 244;
            // Indices 254 and 255 are both white (255, 255, 255), so the top input level shares
            // its color with the level just below it.
            m_LUT[254].Red = 255; m_LUT[254].Green = 255; m_LUT[254].Blue = 255;
            m_LUT[255].Red = 255; m_LUT[255].Green = 255; m_LUT[255].Blue = 255;
        }
        #endregion
    }
}
