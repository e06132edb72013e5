using System;

namespace ALRATO.IA
{
	/// <summary>
	/// Zusammenfassung für IException.
	/// </summary>
	public interface IException
	{
		/// <summary>
		/// Lets callers receive errors as events instead of exceptions.
		/// </summary>
		event ExceptionEventHandler Exception;
	}
}
