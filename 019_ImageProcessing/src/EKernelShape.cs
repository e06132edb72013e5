/*
 * Kernel shape selector with three members; eCube is the zero, and thus default, value.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum EKernelShape
	{
		eCube,
		eCross,
		eSphere
	}
}
