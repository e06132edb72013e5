/*
 * Combinable bit flags for annotation transforms; eAll sets the low sixteen bits.
 */
using System;

namespace CommonDataStructures.Annotations
{
	[Flags]
	public enum EAnnTransformationType
	{
		eScaling = 0x00000001,
		eTranslation = 0x00000002,
		eRotation = 0x00000004,
		eAll = 0xFFFF
	}
}
