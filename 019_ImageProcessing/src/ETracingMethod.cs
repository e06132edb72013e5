/*
 * eStrong is 0, so an unset or default ETracingMethod value means eStrong, not eWeak.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum ETracingMethod
	{
		eWeak = 1,
		eStrong = 0
	}
}
