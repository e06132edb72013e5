/*
 * Lists seven image combination operations, each pinned to an explicit integer code from 0 to 6.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum ECombineOperation
	{
		eSum = 0,
		eDifference = 1,
		eProduct = 2,
		eRatio = 3,
		eMinimum = 4,
		eMaximum = 5,
		eMean = 6
	}
}
