/*
 * A graph sample: its value and the index of its point on the axis.
 */
namespace CommonDataStructures
{
	public struct GraphValue
	{
		public double Value;
		public uint AxisIndex;
	}
}
