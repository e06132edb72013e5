using System;

namespace ALRATO.IA
{
	#region "IProgressEvent Interface"

	/// <summary>
	/// Handler for progress events.
	/// </summary>
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

	/// <summary>
	/// Specifies interface for classes which will throw progress events.
	/// </summary>
	public interface IProgressEvent
	{
		/// <summary>
		/// Subscribers get each progress update with its sender and arguments.
		/// </summary>
		event ProgressEventHandler Progress;
	}
	
	#endregion
}
