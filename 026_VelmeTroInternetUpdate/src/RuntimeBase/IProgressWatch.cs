/*
 * Receives the running count of downloaded bytes for progress reporting.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IProgressWatch
	{
		void SetBytesDownloaded(long bytecount);
	}
}
