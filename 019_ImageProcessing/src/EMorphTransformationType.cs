/*
 * Seven morphological operations, implicitly numbered 0 through 6 in the order they are declared.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EMorphTransformationType
	{
		eErosion,
		eDilation,
		eOpen,
		eClose,
		eTopHat,
		eBottomHat,
		eMedian
	}
}
