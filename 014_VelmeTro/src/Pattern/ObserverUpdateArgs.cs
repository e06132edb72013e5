using System;

namespace VelmeTro.Pattern
{
	/// <summary>
	/// Event arguments with no data; the event itself is the whole notification.
	/// </summary>
	public class ObserverUpdateArgs : EventArgs
	{
		#region Constructors (1) 

		/// <summary>
		/// Initializes a new instance of the <see cref="ObserverUpdateArgs"/> class.
		/// </summary>
		public ObserverUpdateArgs(
			)
		{
			
		}

		#endregion Constructors 
	}
}
