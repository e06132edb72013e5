/*
 * Interface through which implementers receive trace text, passed as a single string to Trace.
 */
namespace ImageProcessing
{
	using System.Runtime.CompilerServices;
	using Microsoft.VisualC;

	public interface IDebugTraceDiversion
	{
		void                      Trace(string TranceString);
	}
}
