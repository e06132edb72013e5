/*
 * Bit masks over a 64-bit word. PixelMask selects the whole word, bit 63 as the first pixel or bit
 * 0 as the last. ShiftMaskRL gives a growing run of set bits, one more per member from f0 to f63,
 * with Clear as the empty mask.
 */
namespace ALRATO.IA
{
	/// <summary>
	/// PixelMask and its shift operation.
	/// </summary>
	public enum PixelMask : ulong
	{
		/// <summary>
		/// All 64 bits are set, so the whole word is covered; this is the same value as
		/// ShiftMaskRL.f63.
		/// </summary>
		HorLine			= 0xffffffffffffffff,
		/// <summary>
		/// Only bit 63, the most significant bit, is set; LastPixel is the mirror case with only
		/// bit 0.
		/// </summary>
		FirstPixel		= 0x8000000000000000,
		LastPixel		= 0x0000000000000001

	};

	/// <summary>
	/// Zusammenfassung für ShiftMask.
	///			shift with carry (the part of LSB will be added to MSB of its neigbour)
	/// </summary>
	public enum ShiftMaskRL : ulong
	{
		/// <summary>
		/// No bits set, one step below f0, which has a single bit.
		/// </summary>
		Clear					= 0x0000000000000000, 

		/// <summary>
		/// Each fN sets N+1 bits: the top N/8 bytes are full and the next byte holds its low N%8+1
		/// bits. For example, f10 has 10/8 = 1 full byte 0xff and 10%8+1 = 3 low bits 0x07, which
		/// gives 0xff07000000000000.
		/// </summary>
		f0						= 0x0100000000000000,
		f1						= 0x0300000000000000,
		f2						= 0x0700000000000000,
		f3						= 0x0f00000000000000,
		f4						= 0x1f00000000000000,
		f5						= 0x3f00000000000000,
		f6						= 0x7f00000000000000,
		f7						= 0xff00000000000000,

		/// <summary>
		/// From here on the top byte stays 0xff, so within a byte the run grows from bit 0 upward
		/// while whole bytes fill from the most significant byte down.
		/// </summary>
		f8						= 0xff01000000000000,
		f9						= 0xff03000000000000,
		f10						= 0xff07000000000000,
		f11						= 0xff0f000000000000,
		f12						= 0xff1f000000000000,
		f13						= 0xff3f000000000000,
		f14						= 0xff7f000000000000,
		f15						= 0xffff000000000000,

		f16						= 0xffff010000000000,
		f17						= 0xffff030000000000,
		f18						= 0xffff070000000000,
		f19						= 0xffff0f0000000000,
		f20						= 0xffff1f0000000000,
		f21						= 0xffff3f0000000000,
		f22						= 0xffff7f0000000000,
		f23						= 0xffffff0000000000,

		f24						= 0xffffff0100000000,
		f25						= 0xffffff0300000000,
		f26						= 0xffffff0700000000,
		f27						= 0xffffff0f00000000,
		f28						= 0xffffff1f00000000,
		f29						= 0xffffff3f00000000,
		f30						= 0xffffff7f00000000,
		f31						= 0xffffffff00000000,

		f32						= 0xffffffff01000000,
		f33						= 0xffffffff03000000,
		f34						= 0xffffffff07000000,
		f35						= 0xffffffff0f000000,
		f36						= 0xffffffff1f000000,
		f37						= 0xffffffff3f000000,
		f38						= 0xffffffff7f000000,
		f39						= 0xffffffffff000000,

		f40						= 0xffffffffff010000,
		f41						= 0xffffffffff030000,
		f42						= 0xffffffffff070000,
		f43						= 0xffffffffff0f0000,
		f44						= 0xffffffffff1f0000,
		f45						= 0xffffffffff3f0000,
		f46						= 0xffffffffff7f0000,
		f47						= 0xffffffffffff0000,

		f48						= 0xffffffffffff0100,
		f49						= 0xffffffffffff0300,
		f50						= 0xffffffffffff0700,
		f51						= 0xffffffffffff0f00,
		f52						= 0xffffffffffff1f00,
		f53						= 0xffffffffffff3f00,
		f54						= 0xffffffffffff7f00,
		f55						= 0xffffffffffffff00,

		f56						= 0xffffffffffffff01,
		f57						= 0xffffffffffffff03,
		f58						= 0xffffffffffffff07,
		f59						= 0xffffffffffffff0f,
		f60						= 0xffffffffffffff1f,
		f61						= 0xffffffffffffff3f,
		f62						= 0xffffffffffffff7f,
		/// <summary>
		/// Equal to PixelMask.HorLine; a further step would need more than 64 bits.
		/// </summary>
		f63						= 0xffffffffffffffff,

	};
	
};
