/*
 * Value types that group galvo and stepper settings, each numeric value paired with a string field
 * of the same name plus "Name". The Galvo structs and UnionOneWireGalvo use the default sequential
 * layout. UnionGalvoPan, UnionGalvoSlider and UnionPinhole use explicit offsets, so small fields
 * overlay 64-bit scratchpad words. In UnionPinhole, ScratchPadA spans bytes 0-7, with
 * PhysicalPositionMin in bytes 0-3 and StepperPositionMin in bytes 4-7. ScratchPadB does the same
 * for the Max pair. In UnionGalvoSlider, ScratchPadB covers bytes 8-15 and the two shorts sit at
 * bytes 12 and 14. On a little-endian machine, ScratchPadB = 0x0005000300000000 reads as
 * StepperPositionResonant 3 and StepperPositionConventional 5. The string references sit at
 * 8-byte-aligned offsets after the value bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace ObraDex.Global.Structures
{
  /// <summary>
  /// Only the Z axis carries PID gains in addition to the preamp value. X, Y1 and Y2 hold just a
  /// preamp value and its name.
  /// </summary>
  public struct StructOneWireGalvoZ
  {
      public short GalvoPreamp;

      public float GalvoPGain;

      public float GalvoIGain;

      public float GalvoDGain;

      public string GalvoPreampName;

      public string GalvoPGainName;

      public string GalvoIGainName;

      public string GalvoDGainName;
  }

  public struct StructOneWireGalvoY1
  {   
      public short GalvoPreamp;

      public string GalvoPreampName;
  }
  
  public struct StructOneWireGalvoY2
  {
      public short GalvoPreamp;

      public string GalvoPreampName;
  }

  public struct StructOneWireGalvoX
  {  
      public short GalvoPreamp;

      public string GalvoPreampName;
  }

  /// <summary>
  /// Despite its name this has no explicit layout, so all four axis structs are stored side by side
  /// and can be set independently.
  /// </summary>
  public struct UnionOneWireGalvo
  {
      public StructOneWireGalvoX OneWireGalvoX;

      public StructOneWireGalvoY1 OneWireGalvoY1;

      public StructOneWireGalvoY2 OneWireGalvoY2;

      public StructOneWireGalvoZ OneWireGalvoZ;
  }

  /// <summary>
  /// For ResonantPan and ResonantSlider
  /// </summary>
  [StructLayout(LayoutKind.Explicit)]
  public struct UnionGalvoPan
  {
      /// <summary>
      /// Scratchpad for union, not used
      /// </summary>
      [FieldOffset(8)]
      public UInt64 ScratchPadB;

      /// <summary>
      /// StepperPositionCenter
      /// </summary>
      [FieldOffset(14)]
      public short StepperPositionCenter;

      /// <summary>
      /// OneWire Stepper/Center
      /// </summary>
      [FieldOffset(16)]
      public string StepperPositionCenterName;

      /// <summary>
      /// Scratchpad for union, ignore - filler
      /// </summary>
      [FieldOffset(24)]
      public string dummystring;
  }
  /// <summary>
  /// For ResonantPan and ResonantSlider
  /// </summary>
  [StructLayout(LayoutKind.Explicit)]
  public struct UnionGalvoSlider
  {
      /// <summary>
      /// Scratchpad for union, not used
      /// </summary>
      [FieldOffset(8)]
      public UInt64 ScratchPadB;

      /// <summary>
      /// StepperPositionResonant
      /// </summary>
      [FieldOffset(12)]
      public short StepperPositionResonant;

      /// <summary>
      /// StepperPositionConventional
      /// </summary>
      [FieldOffset(14)]
      public short StepperPositionConventional;

      /// <summary>
      /// OneWire Stepper/Resonant
      /// </summary>
      [FieldOffset(16)]
      public string StepperPositionResonantName;
      
      /// <summary>
      /// OneWire Stepper/Conventional
      /// </summary>
      [FieldOffset(24)]
      public string StepperPositionConventionalName;
  }

  /// <summary>
  /// For AOBS Pinhole
  /// </summary>
  [StructLayout(LayoutKind.Explicit)]
  public struct UnionPinhole
  {
      /// <summary>OneWireScratchpadA</summary>
      [FieldOffset(0)]
      public UInt64 ScratchPadA;

      /// <summary>PhysicalPositionMin</summary>
      [FieldOffset(0)]
      public int PhysicalPositionMin;

      /// <summary>StepperPositionMin</summary>
      [FieldOffset(4)]
      public int StepperPositionMin;
      
      /// <summary>OneWireScratchpadB</summary>
      [FieldOffset(8)]
      public UInt64 ScratchPadB;

      /// <summary>PhysicalPositionMax</summary>
      [FieldOffset(8)]
      public int PhysicalPositionMax;

      /// <summary>StepperPositionMax</summary>
      [FieldOffset(12)]
      public int StepperPositionMax;

      /// <summary>StepperPositionMin</summary>
      [FieldOffset(16)]
      public string StepperPositionMinName;

      /// <summary>StepperPositionMax</summary>
      [FieldOffset(24)]
      public string StepperPositionMaxName;
        
      /// <summary>PhysicalPositionMin</summary>
      [FieldOffset(32)]
      public string PhysicalPositionMinName;

      /// <summary>PhysicalPositionMax</summary>
      [FieldOffset(40)]
      public string PhysicalPositionMaxName;
  }
}
