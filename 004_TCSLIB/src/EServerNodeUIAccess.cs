/*
 * UI access for a server node: read-write 0, read-only 1, constant 2.
 */
namespace TCSLIB
{
	// TCSLIB.EServerNodeUIAccess
	public enum EServerNodeUIAccess
	{
		eServerNodeUIReadWrite,
		eServerNodeUIReadOnly,
		eServerNodeConst
	}
}
