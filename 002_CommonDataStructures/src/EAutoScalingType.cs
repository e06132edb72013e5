/*
 * Auto-scaling choice per axis; values are single bits, and e_all sets sixteen bits.
 */
namespace CommonDataStructures
{
	public enum EAutoScalingType
	{
		eNone = 0x0000,
		eAuto_x = 0x0001,
		eAuto_y = 0x0002,
		eAuto_z = 0x0004,
		e_all = 0xFFFF
	}

}
