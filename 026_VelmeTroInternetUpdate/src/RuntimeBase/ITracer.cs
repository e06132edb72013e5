/*
 * Contract that takes trace text one string at a time.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface ITracer
	{
		void Add(string text);
	}
}
