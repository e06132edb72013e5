/*
 * Border handling choice for image alignment, implicitly numbered 0 to 2 in declared order.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EImageAlignmentBorderStyle
	{
		eInterpolated,
		eTrimmed,
		eOriginal
	}
}
