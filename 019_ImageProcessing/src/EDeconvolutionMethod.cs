/*
 * Picks one of three deconvolution algorithms, numbered implicitly from 0 in declared order.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EDeconvolutionMethod
	{
		eInverseFilter,
		eExpectationMax,
		eGolds
	}
}
