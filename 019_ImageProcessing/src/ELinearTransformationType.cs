/*
 * Selects one of three linear transformation types; eBlur is value 0 and the default.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public enum ELinearTransformationType
	{
		eBlur,
		eSharpen,
		eHighPass
	}
}
