/*
 * Pairs a downloadable with an install step that targets a local directory and reports to an
 * observer.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IInstallable
	{
		IDownloadable Downloadable { get; }
		bool Install(string localTargetDir, IUpdateObserver observer);
	}
}
