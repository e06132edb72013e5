/*
 * Two-way choice for 2D deconvolution; eNearestNeighbor is value 0 and so the default.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EDeconvolutionMethod2D
	{
		eNearestNeighbor,
		eNoNeighbor
	}
}
