/*
 * Bundles the cancel flag and the progress sink that long operations receive.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IUpdateObserver
	{
		ICancelable Cancelable { get; }
		IProgressWatch ProgressWatch { get; }
	}
}
