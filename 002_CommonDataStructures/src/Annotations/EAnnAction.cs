/*
 * Bit flags for annotation actions that can be OR-ed together; eAll sets the low sixteen bits.
 */
using System;

namespace CommonDataStructures.Annotations
{
	[Flags]
	public enum EAnnAction
	{
		eSelect			= 0x00000001,
		eDelete			= 0x00000002,
		eGroup			= 0x00000004,
		eUngroup		= 0x00000008,
		eSelectAll		= 0x00000010,
		eAll			= 0xFFFF
	}
}
