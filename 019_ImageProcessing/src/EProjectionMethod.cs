/*
 * Projection method selector with four members; eMaximum is value 0 and the default.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EProjectionMethod
	{
		eMaximum,
		eAverage,
		eTransparent,
		eHeightColorCoded
	}
}
