/*
 * Sequential acquisition switches by line, frame or stack, numbered 0 to 2.
 */
namespace TCSLIB
{
	// TCSLIB.ESequentialMode
	public enum ESequentialMode
	{
		eSequentialLine,
		eSequentialFrame,
		eSequentialStack
	}
}
