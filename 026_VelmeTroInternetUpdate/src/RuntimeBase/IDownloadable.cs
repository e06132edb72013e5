/*
 * Contract for an item with a byte size that downloads itself, reporting to an observer.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IDownloadable
	{
		long TotalBytes { get; }
		bool IsDownloaded { get; }
		void Download(IUpdateObserver observer);
	}
}
