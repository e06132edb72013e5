/*
 * Exposes a read-only flag telling whether an operation was canceled.
 */
namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface ICancelable
	{
		bool IsCanceled { get; }
	}
}
