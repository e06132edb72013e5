/*
 * Fills the shared colour table m_LUT with 256 colours, so that any index from 0 to 255 selects
 * one. The colours run from dark blue through blue, cyan, yellow and red to dark red. SetJetLUT
 * writes each channel of each entry as a literal, one line per index, with no loop and no
 * arithmetic at run time. Inside each of five segments, one channel changes by 4 per index while
 * the other two hold still. The segments meet where a channel reaches 255 or 0. The method only
 * assigns into existing slots and never creates or resizes m_LUT, so the table must already hold
 * at least 256 entries when it runs.
 */
namespace ALRATO.IA.LUT
{
    public partial class LookUpTable
    {
        /// <summary>
        /// Overwrites Red, Green and Blue of entries 0 through 255, so earlier contents at those
        /// indices are replaced completely. Any entry past 255 is left as it was. If the table has
        /// fewer than 256 entries, the first index past its end throws, and the entries below that
        /// index stay rewritten. To check an entry by hand, find its segment and apply that
        /// segment's rule. For example, entry 50 lies in the second segment, so its Green is 4 *
        /// (50 - 32) = 72, with Red 0 and Blue 255.
        /// </summary>
        private void SetJetLUT()
        {
            // Segment one covers indices 0 to 32: Red and Green stay 0 and Blue climbs as 127 + 4
            // * i. Index 0 is therefore a half-bright blue (0, 0, 127) rather than black, and
            // index 32 reaches 127 + 128 = 255.
            m_LUT[0].Red = 0; m_LUT[0].Green = 0; m_LUT[0].Blue = 127; ;
            m_LUT[1].Red = 0; m_LUT[1].Green = 0; m_LUT[1].Blue = 131; ;
            m_LUT[2].Red = 0; m_LUT[2].Green = 0; m_LUT[2].Blue = 135; ;
            m_LUT[3].Red = 0; m_LUT[3].Green = 0; m_LUT[3].Blue = 139; ;
            m_LUT[4].Red = 0; m_LUT[4].Green = 0; m_LUT[4].Blue = 143; ;
            m_LUT[5].Red = 0; m_LUT[5].Green = 0; m_LUT[5].Blue = 147; ;
            m_LUT[6].Red = 0; m_LUT[6].Green = 0; m_LUT[6].Blue = 151; ;
            m_LUT[7].Red = 0; m_LUT[7].Green = 0; m_LUT[7].Blue = 155; ;
            m_LUT[8].Red = 0; m_LUT[8].Green = 0; m_LUT[8].Blue = 159; ;
            m_LUT[9].Red = 0; m_LUT[9].Green = 0; m_LUT[9].Blue = 163; ;
            m_LUT[10].Red = 0; m_LUT[10].Green = 0; m_LUT[10].Blue = 167;;
            m_LUT[11].Red = 0; m_LUT[11].Green = 0; m_LUT[11].Blue = 171;;
            m_LUT[12].Red = 0; m_LUT[12].Green = 0; m_LUT[12].Blue = 175;;
            m_LUT[13].Red = 0; m_LUT[13].Green = 0; m_LUT[13].Blue = 179;;
            m_LUT[14].Red = 0; m_LUT[14].Green = 0; m_LUT[14].Blue = 183;;
            m_LUT[15].Red = 0; m_LUT[15].Green = 0; m_LUT[15].Blue = 187;;
            // A worked value in the first segment: index 16 gives Blue 127 + 4 * 16 = 191.
            m_LUT[16].Red = 0; m_LUT[16].Green = 0; m_LUT[16].Blue = 191;;
            m_LUT[17].Red = 0; m_LUT[17].Green = 0; m_LUT[17].Blue = 195;;
            m_LUT[18].Red = 0; m_LUT[18].Green = 0; m_LUT[18].Blue = 199;;
            m_LUT[19].Red = 0; m_LUT[19].Green = 0; m_LUT[19].Blue = 203;;
            m_LUT[20].Red = 0; m_LUT[20].Green = 0; m_LUT[20].Blue = 207;;
            m_LUT[21].Red = 0; m_LUT[21].Green = 0; m_LUT[21].Blue = 211;;
            m_LUT[22].Red = 0; m_LUT[22].Green = 0; m_LUT[22].Blue = 215;;
            m_LUT[23].Red = 0; m_LUT[23].Green = 0; m_LUT[23].Blue = 219;;
            m_LUT[24].Red = 0; m_LUT[24].Green = 0; m_LUT[24].Blue = 223;;
            m_LUT[25].Red = 0; m_LUT[25].Green = 0; m_LUT[25].Blue = 227;;
            m_LUT[26].Red = 0; m_LUT[26].Green = 0; m_LUT[26].Blue = 231;;
            m_LUT[27].Red = 0; m_LUT[27].Green = 0; m_LUT[27].Blue = 235;;
            m_LUT[28].Red = 0; m_LUT[28].Green = 0; m_LUT[28].Blue = 239;;
            m_LUT[29].Red = 0; m_LUT[29].Green = 0; m_LUT[29].Blue = 243;;
            m_LUT[30].Red = 0; m_LUT[30].Green = 0; m_LUT[30].Blue = 247;;
            m_LUT[31].Red = 0; m_LUT[31].Green = 0; m_LUT[31].Blue = 251;;
            // Index 32 ends the blue climb and starts the next part of the scale. From here Blue
            // holds at 255 until index 96, while Green takes over as the changing channel.
            m_LUT[32].Red = 0; m_LUT[32].Green = 0; m_LUT[32].Blue = 255;;
            // Segment two covers indices 33 to 96: Red stays 0, Blue stays 255 and Green rises as
            // 4 * (i - 32). Index 33 gives 4 and index 95 gives 252.
            m_LUT[33].Red = 0; m_LUT[33].Green = 4; m_LUT[33].Blue = 255;;
            m_LUT[34].Red = 0; m_LUT[34].Green = 8; m_LUT[34].Blue = 255;;
            m_LUT[35].Red = 0; m_LUT[35].Green = 12; m_LUT[35].Blue = 255;;
            m_LUT[36].Red = 0; m_LUT[36].Green = 16; m_LUT[36].Blue = 255;;
            m_LUT[37].Red = 0; m_LUT[37].Green = 20; m_LUT[37].Blue = 255;;
            m_LUT[38].Red = 0; m_LUT[38].Green = 24; m_LUT[38].Blue = 255;;
            m_LUT[39].Red = 0; m_LUT[39].Green = 28; m_LUT[39].Blue = 255;;
            m_LUT[40].Red = 0; m_LUT[40].Green = 32; m_LUT[40].Blue = 255;;
            m_LUT[41].Red = 0; m_LUT[41].Green = 36; m_LUT[41].Blue = 255;;
            m_LUT[42].Red = 0; m_LUT[42].Green = 40; m_LUT[42].Blue = 255;;
            m_LUT[43].Red = 0; m_LUT[43].Green = 44; m_LUT[43].Blue = 255;;
            m_LUT[44].Red = 0; m_LUT[44].Green = 48; m_LUT[44].Blue = 255;;
            m_LUT[45].Red = 0; m_LUT[45].Green = 52; m_LUT[45].Blue = 255;;
            m_LUT[46].Red = 0; m_LUT[46].Green = 56; m_LUT[46].Blue = 255;;
            m_LUT[47].Red = 0; m_LUT[47].Green = 60; m_LUT[47].Blue = 255;;
            // A worked value in the green rise: index 48 gives Green 4 * (48 - 32) = 64.
            m_LUT[48].Red = 0; m_LUT[48].Green = 64; m_LUT[48].Blue = 255;;
            m_LUT[49].Red = 0; m_LUT[49].Green = 68; m_LUT[49].Blue = 255;;
            m_LUT[50].Red = 0; m_LUT[50].Green = 72; m_LUT[50].Blue = 255;;
            m_LUT[51].Red = 0; m_LUT[51].Green = 76; m_LUT[51].Blue = 255;;
            m_LUT[52].Red = 0; m_LUT[52].Green = 80; m_LUT[52].Blue = 255;;
            m_LUT[53].Red = 0; m_LUT[53].Green = 84; m_LUT[53].Blue = 255;;
            m_LUT[54].Red = 0; m_LUT[54].Green = 88; m_LUT[54].Blue = 255;;
            m_LUT[55].Red = 0; m_LUT[55].Green = 92; m_LUT[55].Blue = 255;;
            m_LUT[56].Red = 0; m_LUT[56].Green = 96; m_LUT[56].Blue = 255;;
            m_LUT[57].Red = 0; m_LUT[57].Green = 100; m_LUT[57].Blue = 255;;
            m_LUT[58].Red = 0; m_LUT[58].Green = 104; m_LUT[58].Blue = 255;;
            m_LUT[59].Red = 0; m_LUT[59].Green = 108; m_LUT[59].Blue = 255;;
            m_LUT[60].Red = 0; m_LUT[60].Green = 112; m_LUT[60].Blue = 255;;
            m_LUT[61].Red = 0; m_LUT[61].Green = 116; m_LUT[61].Blue = 255;;
            m_LUT[62].Red = 0; m_LUT[62].Green = 120; m_LUT[62].Blue = 255;;
            m_LUT[63].Red = 0; m_LUT[63].Green = 124; m_LUT[63].Blue = 255;;
            // Halfway through the green rise, index 64 gives Green 4 * 32 = 128, a blue midway
            // toward cyan.
            m_LUT[64].Red = 0; m_LUT[64].Green = 128; m_LUT[64].Blue = 255;;
            m_LUT[65].Red = 0; m_LUT[65].Green = 132; m_LUT[65].Blue = 255;;
            m_LUT[66].Red = 0; m_LUT[66].Green = 136; m_LUT[66].Blue = 255;;
            m_LUT[67].Red = 0; m_LUT[67].Green = 140; m_LUT[67].Blue = 255;;
            m_LUT[68].Red = 0; m_LUT[68].Green = 144; m_LUT[68].Blue = 255;;
            m_LUT[69].Red = 0; m_LUT[69].Green = 148; m_LUT[69].Blue = 255;;
            m_LUT[70].Red = 0; m_LUT[70].Green = 152; m_LUT[70].Blue = 255;;
            m_LUT[71].Red = 0; m_LUT[71].Green = 156; m_LUT[71].Blue = 255;;
            m_LUT[72].Red = 0; m_LUT[72].Green = 160; m_LUT[72].Blue = 255;;
            m_LUT[73].Red = 0; m_LUT[73].Green = 164; m_LUT[73].Blue = 255;;
            m_LUT[74].Red = 0; m_LUT[74].Green = 168; m_LUT[74].Blue = 255;;
            m_LUT[75].Red = 0; m_LUT[75].Green = 172; m_LUT[75].Blue = 255;;
            m_LUT[76].Red = 0; m_LUT[76].Green = 176; m_LUT[76].Blue = 255;;
            m_LUT[77].Red = 0; m_LUT[77].Green = 180; m_LUT[77].Blue = 255;;
            m_LUT[78].Red = 0; m_LUT[78].Green = 184; m_LUT[78].Blue = 255;;
            m_LUT[79].Red = 0; m_LUT[79].Green = 188; m_LUT[79].Blue = 255;;
            m_LUT[80].Red = 0; m_LUT[80].Green = 192; m_LUT[80].Blue = 255;;
            m_LUT[81].Red = 0; m_LUT[81].Green = 196; m_LUT[81].Blue = 255;;
            m_LUT[82].Red = 0; m_LUT[82].Green = 200; m_LUT[82].Blue = 255;;
            m_LUT[83].Red = 0; m_LUT[83].Green = 204; m_LUT[83].Blue = 255;;
            m_LUT[84].Red = 0; m_LUT[84].Green = 208; m_LUT[84].Blue = 255;;
            m_LUT[85].Red = 0; m_LUT[85].Green = 212; m_LUT[85].Blue = 255;;
            m_LUT[86].Red = 0; m_LUT[86].Green = 216; m_LUT[86].Blue = 255;;
            m_LUT[87].Red = 0; m_LUT[87].Green = 220; m_LUT[87].Blue = 255;;
            m_LUT[88].Red = 0; m_LUT[88].Green = 224; m_LUT[88].Blue = 255;;
            m_LUT[89].Red = 0; m_LUT[89].Green = 228; m_LUT[89].Blue = 255;;
            m_LUT[90].Red = 0; m_LUT[90].Green = 232; m_LUT[90].Blue = 255;;
            m_LUT[91].Red = 0; m_LUT[91].Green = 236; m_LUT[91].Blue = 255;;
            m_LUT[92].Red = 0; m_LUT[92].Green = 240; m_LUT[92].Blue = 255;;
            m_LUT[93].Red = 0; m_LUT[93].Green = 244; m_LUT[93].Blue = 255;;
            m_LUT[94].Red = 0; m_LUT[94].Green = 248; m_LUT[94].Blue = 255;;
            m_LUT[95].Red = 0; m_LUT[95].Green = 252; m_LUT[95].Blue = 255;;
            // The segment-two rule would give 4 * 64 = 256 here, which is outside the 0 to 255
            // range the other entries keep to, so this entry holds 255 instead. Index 96 is
            // therefore pure cyan (0, 255, 255), and the step from index 95 is 3 rather than 4.
            m_LUT[96].Red = 0; m_LUT[96].Green = 255; m_LUT[96].Blue = 255;;
            // Segment three covers indices 97 to 159: Green holds at 255, Red rises as 4 * (i -
            // 96) and Blue falls as 255 - 4 * (i - 96). Red plus Blue always equals 255 in this
            // segment; for example, index 97 gives Red 4 and Blue 251.
            m_LUT[97].Red = 4; m_LUT[97].Green = 255; m_LUT[97].Blue = 251;;
            m_LUT[98].Red = 8; m_LUT[98].Green = 255; m_LUT[98].Blue = 247;;
            m_LUT[99].Red = 12; m_LUT[99].Green = 255; m_LUT[99].Blue = 243;;
            m_LUT[100].Red = 16; m_LUT[100].Green = 255; m_LUT[100].Blue = 239;;
            m_LUT[101].Red = 20; m_LUT[101].Green = 255; m_LUT[101].Blue = 235;;
            m_LUT[102].Red = 24; m_LUT[102].Green = 255; m_LUT[102].Blue = 231;;
            m_LUT[103].Red = 28; m_LUT[103].Green = 255; m_LUT[103].Blue = 227;;
            m_LUT[104].Red = 32; m_LUT[104].Green = 255; m_LUT[104].Blue = 223;;
            m_LUT[105].Red = 36; m_LUT[105].Green = 255; m_LUT[105].Blue = 219;;
            m_LUT[106].Red = 40; m_LUT[106].Green = 255; m_LUT[106].Blue = 215;;
            m_LUT[107].Red = 44; m_LUT[107].Green = 255; m_LUT[107].Blue = 211;;
            m_LUT[108].Red = 48; m_LUT[108].Green = 255; m_LUT[108].Blue = 207;;
            m_LUT[109].Red = 52; m_LUT[109].Green = 255; m_LUT[109].Blue = 203;;
            m_LUT[110].Red = 56; m_LUT[110].Green = 255; m_LUT[110].Blue = 199;;
            m_LUT[111].Red = 60; m_LUT[111].Green = 255; m_LUT[111].Blue = 195;;
            // A worked value in the cross-fade: index 112 gives Red 4 * 16 = 64 and Blue 255 - 64
            // = 191.
            m_LUT[112].Red = 64; m_LUT[112].Green = 255; m_LUT[112].Blue = 191;;
            m_LUT[113].Red = 68; m_LUT[113].Green = 255; m_LUT[113].Blue = 187;;
            m_LUT[114].Red = 72; m_LUT[114].Green = 255; m_LUT[114].Blue = 183;;
            m_LUT[115].Red = 76; m_LUT[115].Green = 255; m_LUT[115].Blue = 179;;
            m_LUT[116].Red = 80; m_LUT[116].Green = 255; m_LUT[116].Blue = 175;;
            m_LUT[117].Red = 84; m_LUT[117].Green = 255; m_LUT[117].Blue = 171;;
            m_LUT[118].Red = 88; m_LUT[118].Green = 255; m_LUT[118].Blue = 167;;
            m_LUT[119].Red = 92; m_LUT[119].Green = 255; m_LUT[119].Blue = 163;;
            m_LUT[120].Red = 96; m_LUT[120].Green = 255; m_LUT[120].Blue = 159;;
            m_LUT[121].Red = 100; m_LUT[121].Green = 255; m_LUT[121].Blue = 155;;
            m_LUT[122].Red = 104; m_LUT[122].Green = 255; m_LUT[122].Blue = 151;;
            m_LUT[123].Red = 108; m_LUT[123].Green = 255; m_LUT[123].Blue = 147;;
            m_LUT[124].Red = 112; m_LUT[124].Green = 255; m_LUT[124].Blue = 143;;
            m_LUT[125].Red = 116; m_LUT[125].Green = 255; m_LUT[125].Blue = 139;;
            m_LUT[126].Red = 120; m_LUT[126].Green = 255; m_LUT[126].Blue = 135;;
            m_LUT[127].Red = 124; m_LUT[127].Green = 255; m_LUT[127].Blue = 131;;
            // Index 128, the middle of the table, is the midpoint of the cross-fade: Red 4 * 32 =
            // 128 and Blue 255 - 128 = 127, a green of even red and blue.
            m_LUT[128].Red = 128; m_LUT[128].Green = 255; m_LUT[128].Blue = 127;;
            m_LUT[129].Red = 132; m_LUT[129].Green = 255; m_LUT[129].Blue = 123;;
            m_LUT[130].Red = 136; m_LUT[130].Green = 255; m_LUT[130].Blue = 119;;
            m_LUT[131].Red = 140; m_LUT[131].Green = 255; m_LUT[131].Blue = 115;;
            m_LUT[132].Red = 144; m_LUT[132].Green = 255; m_LUT[132].Blue = 111;;
            m_LUT[133].Red = 148; m_LUT[133].Green = 255; m_LUT[133].Blue = 107;;
            m_LUT[134].Red = 152; m_LUT[134].Green = 255; m_LUT[134].Blue = 103;;
            m_LUT[135].Red = 156; m_LUT[135].Green = 255; m_LUT[135].Blue = 99;;
            m_LUT[136].Red = 160; m_LUT[136].Green = 255; m_LUT[136].Blue = 95;;
            m_LUT[137].Red = 164; m_LUT[137].Green = 255; m_LUT[137].Blue = 91;;
            m_LUT[138].Red = 168; m_LUT[138].Green = 255; m_LUT[138].Blue = 87;;
            m_LUT[139].Red = 172; m_LUT[139].Green = 255; m_LUT[139].Blue = 83;;
            m_LUT[140].Red = 176; m_LUT[140].Green = 255; m_LUT[140].Blue = 79;;
            m_LUT[141].Red = 180; m_LUT[141].Green = 255; m_LUT[141].Blue = 75;;
            m_LUT[142].Red = 184; m_LUT[142].Green = 255; m_LUT[142].Blue = 71;;
            m_LUT[143].Red = 188; m_LUT[143].Green = 255; m_LUT[143].Blue = 67;;
            m_LUT[144].Red = 192; m_LUT[144].Green = 255; m_LUT[144].Blue = 63;;
            m_LUT[145].Red = 196; m_LUT[145].Green = 255; m_LUT[145].Blue = 59;;
            m_LUT[146].Red = 200; m_LUT[146].Green = 255; m_LUT[146].Blue = 55;;
            m_LUT[147].Red = 204; m_LUT[147].Green = 255; m_LUT[147].Blue = 51;;
            m_LUT[148].Red = 208; m_LUT[148].Green = 255; m_LUT[148].Blue = 47;;
            m_LUT[149].Red = 212; m_LUT[149].Green = 255; m_LUT[149].Blue = 43;;
            m_LUT[150].Red = 216; m_LUT[150].Green = 255; m_LUT[150].Blue = 39;;
            m_LUT[151].Red = 220; m_LUT[151].Green = 255; m_LUT[151].Blue = 35;;
            m_LUT[152].Red = 224; m_LUT[152].Green = 255; m_LUT[152].Blue = 31;;
            m_LUT[153].Red = 228; m_LUT[153].Green = 255; m_LUT[153].Blue = 27;;
            m_LUT[154].Red = 232; m_LUT[154].Green = 255; m_LUT[154].Blue = 23;;
            m_LUT[155].Red = 236; m_LUT[155].Green = 255; m_LUT[155].Blue = 19;;
            m_LUT[156].Red = 240; m_LUT[156].Green = 255; m_LUT[156].Blue = 15;;
            m_LUT[157].Red = 244; m_LUT[157].Green = 255; m_LUT[157].Blue = 11;;
            m_LUT[158].Red = 248; m_LUT[158].Green = 255; m_LUT[158].Blue = 7;;
            // This is the last step of the cross-fade, with Red 252 and Blue 3, one step short of
            // the end values on the next line.
            m_LUT[159].Red = 252; m_LUT[159].Green = 255; m_LUT[159].Blue = 3;;
            // The segment-three rule would give Red 4 * 64 = 256, so Red holds at 255 instead, and
            // Blue reaches exactly 0. Index 160 is pure yellow (255, 255, 0), and the Red step
            // from index 159 is 3 rather than 4.
            m_LUT[160].Red = 255; m_LUT[160].Green = 255; m_LUT[160].Blue = 0;
            // Segment four covers indices 161 to 223: Red holds at 255, Blue stays 0 and Green
            // falls as 255 - 4 * (i - 160). Index 161 gives 251 and index 223 gives 3.
            m_LUT[161].Red = 255; m_LUT[161].Green = 251; m_LUT[161].Blue = 0;
            m_LUT[162].Red = 255; m_LUT[162].Green = 247; m_LUT[162].Blue = 0;
            m_LUT[163].Red = 255; m_LUT[163].Green = 243; m_LUT[163].Blue = 0;
            m_LUT[164].Red = 255; m_LUT[164].Green = 239; m_LUT[164].Blue = 0;
            m_LUT[165].Red = 255; m_LUT[165].Green = 235; m_LUT[165].Blue = 0;
            m_LUT[166].Red = 255; m_LUT[166].Green = 231; m_LUT[166].Blue = 0;
            m_LUT[167].Red = 255; m_LUT[167].Green = 227; m_LUT[167].Blue = 0;
            m_LUT[168].Red = 255; m_LUT[168].Green = 223; m_LUT[168].Blue = 0;
            m_LUT[169].Red = 255; m_LUT[169].Green = 219; m_LUT[169].Blue = 0;
            m_LUT[170].Red = 255; m_LUT[170].Green = 215; m_LUT[170].Blue = 0;
            m_LUT[171].Red = 255; m_LUT[171].Green = 211; m_LUT[171].Blue = 0;
            m_LUT[172].Red = 255; m_LUT[172].Green = 207; m_LUT[172].Blue = 0;
            m_LUT[173].Red = 255; m_LUT[173].Green = 203; m_LUT[173].Blue = 0;
            m_LUT[174].Red = 255; m_LUT[174].Green = 199; m_LUT[174].Blue = 0;
            m_LUT[175].Red = 255; m_LUT[175].Green = 195; m_LUT[175].Blue = 0;
            // A worked value in the green fall: index 176 gives Green 255 - 4 * 16 = 191, a light
            // orange.
            m_LUT[176].Red = 255; m_LUT[176].Green = 191; m_LUT[176].Blue = 0;
            m_LUT[177].Red = 255; m_LUT[177].Green = 187; m_LUT[177].Blue = 0;
            m_LUT[178].Red = 255; m_LUT[178].Green = 183; m_LUT[178].Blue = 0;
            m_LUT[179].Red = 255; m_LUT[179].Green = 179; m_LUT[179].Blue = 0;
            m_LUT[180].Red = 255; m_LUT[180].Green = 175; m_LUT[180].Blue = 0;
            m_LUT[181].Red = 255; m_LUT[181].Green = 171; m_LUT[181].Blue = 0;
            m_LUT[182].Red = 255; m_LUT[182].Green = 167; m_LUT[182].Blue = 0;
            m_LUT[183].Red = 255; m_LUT[183].Green = 163; m_LUT[183].Blue = 0;
            m_LUT[184].Red = 255; m_LUT[184].Green = 159; m_LUT[184].Blue = 0;
            m_LUT[185].Red = 255; m_LUT[185].Green = 155; m_LUT[185].Blue = 0;
            m_LUT[186].Red = 255; m_LUT[186].Green = 151; m_LUT[186].Blue = 0;
            m_LUT[187].Red = 255; m_LUT[187].Green = 147; m_LUT[187].Blue = 0;
            m_LUT[188].Red = 255; m_LUT[188].Green = 143; m_LUT[188].Blue = 0;
            m_LUT[189].Red = 255; m_LUT[189].Green = 139; m_LUT[189].Blue = 0;
            m_LUT[190].Red = 255; m_LUT[190].Green = 135; m_LUT[190].Blue = 0;
            m_LUT[191].Red = 255; m_LUT[191].Green = 131; m_LUT[191].Blue = 0;
            // Index 192 sits halfway down the green fall: 255 - 4 * 32 = 127, an orange. This
            // mirrors index 64, whose Green is 128, one step off because the fall counts down from
            // 255 rather than up from 0.
            m_LUT[192].Red = 255; m_LUT[192].Green = 127; m_LUT[192].Blue = 0;
            m_LUT[193].Red = 255; m_LUT[193].Green = 123; m_LUT[193].Blue = 0;
            m_LUT[194].Red = 255; m_LUT[194].Green = 119; m_LUT[194].Blue = 0;
            m_LUT[195].Red = 255; m_LUT[195].Green = 115; m_LUT[195].Blue = 0;
            m_LUT[196].Red = 255; m_LUT[196].Green = 111; m_LUT[196].Blue = 0;
            m_LUT[197].Red = 255; m_LUT[197].Green = 107; m_LUT[197].Blue = 0;
            m_LUT[198].Red = 255; m_LUT[198].Green = 103; m_LUT[198].Blue = 0;
            m_LUT[199].Red = 255; m_LUT[199].Green = 99; m_LUT[199].Blue = 0;
            m_LUT[200].Red = 255; m_LUT[200].Green = 95; m_LUT[200].Blue = 0;
            m_LUT[201].Red = 255; m_LUT[201].Green = 91; m_LUT[201].Blue = 0;
            m_LUT[202].Red = 255; m_LUT[202].Green = 87; m_LUT[202].Blue = 0;
            m_LUT[203].Red = 255; m_LUT[203].Green = 83; m_LUT[203].Blue = 0;
            m_LUT[204].Red = 255; m_LUT[204].Green = 79; m_LUT[204].Blue = 0;
            m_LUT[205].Red = 255; m_LUT[205].Green = 75; m_LUT[205].Blue = 0;
            m_LUT[206].Red = 255; m_LUT[206].Green = 71; m_LUT[206].Blue = 0;
            m_LUT[207].Red = 255; m_LUT[207].Green = 67; m_LUT[207].Blue = 0;
            m_LUT[208].Red = 255; m_LUT[208].Green = 63; m_LUT[208].Blue = 0;
            m_LUT[209].Red = 255; m_LUT[209].Green = 59; m_LUT[209].Blue = 0;
            m_LUT[210].Red = 255; m_LUT[210].Green = 55; m_LUT[210].Blue = 0;
            m_LUT[211].Red = 255; m_LUT[211].Green = 51; m_LUT[211].Blue = 0;
            m_LUT[212].Red = 255; m_LUT[212].Green = 47; m_LUT[212].Blue = 0;
            m_LUT[213].Red = 255; m_LUT[213].Green = 43; m_LUT[213].Blue = 0;
            m_LUT[214].Red = 255; m_LUT[214].Green = 39; m_LUT[214].Blue = 0;
            m_LUT[215].Red = 255; m_LUT[215].Green = 35; m_LUT[215].Blue = 0;
            m_LUT[216].Red = 255; m_LUT[216].Green = 31; m_LUT[216].Blue = 0;
            m_LUT[217].Red = 255; m_LUT[217].Green = 27; m_LUT[217].Blue = 0;
            m_LUT[218].Red = 255; m_LUT[218].Green = 23; m_LUT[218].Blue = 0;
            m_LUT[219].Red = 255; m_LUT[219].Green = 19; m_LUT[219].Blue = 0;
            m_LUT[220].Red = 255; m_LUT[220].Green = 15; m_LUT[220].Blue = 0;
            m_LUT[221].Red = 255; m_LUT[221].Green = 11; m_LUT[221].Blue = 0;
            m_LUT[222].Red = 255; m_LUT[222].Green = 7; m_LUT[222].Blue = 0;
            m_LUT[223].Red = 255; m_LUT[223].Green = 3; m_LUT[223].Blue = 0;
            // The segment-four rule would give Green 255 - 256 = -1, so this entry holds 0
            // instead. Index 224 is pure red (255, 0, 0), the brightest red in the table, and the
            // Green step from index 223 is 3 rather than 4.
            m_LUT[224].Red = 255; m_LUT[224].Green = 0; m_LUT[224].Blue = 0;
            // Segment five covers indices 225 to 255: Green and Blue stay 0 and Red falls as 255 -
            // 4 * (i - 224). The colour darkens from 251 at index 225 toward the end of the table.
            m_LUT[225].Red = 251; m_LUT[225].Green = 0; m_LUT[225].Blue = 0;
            m_LUT[226].Red = 247; m_LUT[226].Green = 0; m_LUT[226].Blue = 0;
            m_LUT[227].Red = 243; m_LUT[227].Green = 0; m_LUT[227].Blue = 0;
            m_LUT[228].Red = 239; m_LUT[228].Green = 0; m_LUT[228].Blue = 0;
            m_LUT[229].Red = 235; m_LUT[229].Green = 0; m_LUT[229].Blue = 0;
            m_LUT[230].Red = 231; m_LUT[230].Green = 0; m_LUT[230].Blue = 0;
            m_LUT[231].Red = 227; m_LUT[231].Green = 0; m_LUT[231].Blue = 0;
            m_LUT[232].Red = 223; m_LUT[232].Green = 0; m_LUT[232].Blue = 0;
            m_LUT[233].Red = 219; m_LUT[233].Green = 0; m_LUT[233].Blue = 0;
            m_LUT[234].Red = 215; m_LUT[234].Green = 0; m_LUT[234].Blue = 0;
            m_LUT[235].Red = 211; m_LUT[235].Green = 0; m_LUT[235].Blue = 0;
            m_LUT[236].Red = 207; m_LUT[236].Green = 0; m_LUT[236].Blue = 0;
            m_LUT[237].Red = 203; m_LUT[237].Green = 0; m_LUT[237].Blue = 0;
            m_LUT[238].Red = 199; m_LUT[238].Green = 0; m_LUT[238].Blue = 0;
            m_LUT[239].Red = 195; m_LUT[239].Green = 0; m_LUT[239].Blue = 0;
            // A worked value in the final fall: index 240 gives Red 255 - 4 * 16 = 191.
            m_LUT[240].Red = 191; m_LUT[240].Green = 0; m_LUT[240].Blue = 0;
            m_LUT[241].Red = 187; m_LUT[241].Green = 0; m_LUT[241].Blue = 0;
            m_LUT[242].Red = 183; m_LUT[242].Green = 0; m_LUT[242].Blue = 0;
            m_LUT[243].Red = 179; m_LUT[243].Green = 0; m_LUT[243].Blue = 0;
            m_LUT[244].Red = 175; m_LUT[244].Green = 0; m_LUT[244].Blue = 0;
            m_LUT[245].Red = 171; m_LUT[245].Green = 0; m_LUT[245].Blue = 0;
            m_LUT[246].Red = 167; m_LUT[246].Green = 0; m_LUT[246].Blue = 0;
            m_LUT[247].Red = 163; m_LUT[247].Green = 0; m_LUT[247].Blue = 0;
            m_LUT[248].Red = 159; m_LUT[248].Green = 0; m_LUT[248].Blue = 0;
            m_LUT[249].Red = 155; m_LUT[249].Green = 0; m_LUT[249].Blue = 0;
            m_LUT[250].Red = 151; m_LUT[250].Green = 0; m_LUT[250].Blue = 0;
            m_LUT[251].Red = 147; m_LUT[251].Green = 0; m_LUT[251].Blue = 0;
            m_LUT[252].Red = 143; m_LUT[252].Green = 0; m_LUT[252].Blue = 0;
            m_LUT[253].Red = 139; m_LUT[253].Green = 0; m_LUT[253].Blue = 0;
            m_LUT[254].Red = 135; m_LUT[254].Green = 0; m_LUT[254].Blue = 0;
            // The last entry holds Red 255 - 4 * 31 = 131, so the table ends on a dark red. Its
            // level is close to, but not equal to, the Blue of 127 at index 0. The first segment
            // has 33 entries and the last has 32, so the two ends do not hold matching levels.
            m_LUT[255].Red = 131; m_LUT[255].Green = 0; m_LUT[255].Blue = 0;
        }
    }
}
