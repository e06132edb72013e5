namespace CommonDataStructures
{
	/// <summary>
	/// Axis scale: linear or logarithmic.
	/// </summary>
	public enum EScalingType
	{
		eNormal		= 0,
		eLog		= 1
	}
}
