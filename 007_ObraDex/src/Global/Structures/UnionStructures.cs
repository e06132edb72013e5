using System;
using System.Runtime.InteropServices;

namespace ObraDex.Global.Structures
{
    /// <summary>
    /// Fields share storage by explicit byte offset: bytes 0 to 7 and 8 to 15 each hold one ulong
    /// seen as two ints, so copying ScratchPadA and ScratchPadB moves all four ints at once, while
    /// the names sit in separate reference slots from offset 16.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct UnionSPSlider
    {
        [FieldOffset(0)]  // address memory for same ulong without unsafe code methods (Unions with pointer)
        public ulong ScratchPadA;
        [FieldOffset(0)]
        public int dummy;
        /// <summary>
        /// Offset 4 is the second half of ScratchPadA; on a little-endian machine this is its high
        /// 32 bits, with dummy holding the low 32.
        /// </summary>
        [FieldOffset((sizeof(int)))]
        public int StepperPositionLeftMin;

        [FieldOffset(8)]
        public ulong ScratchPadB;
        [FieldOffset(8)]
        public int dummy2;
        /// <summary>
        /// Offset 12 is the second half of ScratchPadB, mirroring the left position's place in
        /// ScratchPadA.
        /// </summary>
        [FieldOffset(sizeof(int) + 8)]
        public int StepperPositionRightMin;

        [FieldOffset(16)]
        public String StepperPositionMinLeftName;
        [FieldOffset(24)]
        public String StepperPositionMinRightName;
    };

    [StructLayout(LayoutKind.Explicit)]
    public struct UnionScanfieldRotator
    {
        [FieldOffset(0)]  // address memory for same ulong without unsafe code methods (Unions with pointer)
        public ulong ScratchPadA;
        [FieldOffset(0)]
        public int dummy;
        [FieldOffset((sizeof(int)))]
        public int StepperPosition90;

        [FieldOffset(8)]
        public ulong ScratchPadB;
        /// <summary>
        /// Both ints of ScratchPadB are used here, Max at offset 8 and Min at offset 12.
        /// </summary>
        [FieldOffset(8)]
        public int StepperPositionMax;
        [FieldOffset(sizeof(int) + 8)]
        public int StepperPositionMin;

        [FieldOffset(16)]
        public String StepperPositionMinName;
        [FieldOffset(24)]
        public String StepperPositionMaxName;
        [FieldOffset(32)]
        public String StepperPosition90Name;
        [FieldOffset(40)]
        public String dummystring;
    };

   /// <summary>
   /// Every view starts at offset 0, so all of them read the same bytes: after
   /// ScanfieldRotator.StepperPosition90 = 500, SPSlider.StepperPositionLeftMin also reads 500,
   /// since both sit at offset 4, and a name stored at offset 16 in one view is the name at 16 in
   /// the others.
   /// </summary>
   [StructLayout(LayoutKind.Explicit)]
    public struct UnionStepper
    {
        [FieldOffset(0)]
        public ulong ScratchPadA;

        [FieldOffset(8)]
        public ulong ScratchPadB;

        [FieldOffset(0)]
        public UnionPinhole Pinhole;

        [FieldOffset(0)]
        public UnionScanfieldRotator ScanfieldRotator;
        [FieldOffset(0)]
        public UnionGalvoSlider GalvoSlider;
        [FieldOffset(0)]
        public UnionGalvoPan GalvoPan;
        [FieldOffset(0)]
        public UnionTargetSlider TargetSlider;
        [FieldOffset(0)]
        public UnionSPSlider SPSlider;
        
    };

    [StructLayout(LayoutKind.Explicit)]
    public struct UnionTargetSlider
    {
        [FieldOffset(0)]  // address memory for same ulong without unsafe code methods (Unions with pointer)
        public ulong ScratchPadA;
        [FieldOffset(0)]
        public int StepperPositionMirror;
        [FieldOffset((sizeof(int)))]
        public int StepperPositionPark;

        [FieldOffset(8)]
        public ulong ScratchPadB;
        [FieldOffset(8)]
        public int dummy;
        /// <summary>
        /// sizeof(int) + sizeof(ulong) is 12, the same slot the other views reach with sizeof(int)
        /// + 8.
        /// </summary>
        [FieldOffset((sizeof(int) + sizeof(ulong)))]
        public int StepperPositionInserted;

        [FieldOffset(16)]
        public String StepperPositionParkName;
        [FieldOffset(24)]
        public String StepperPositionMirrorName;
        [FieldOffset(32)]
        public String StepperPositionInsertedName;
        [FieldOffset(40)]
        public String dummystring;
    };
}
