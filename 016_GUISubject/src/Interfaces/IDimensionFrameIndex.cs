using System.Collections;
using System.Collections.Generic;
using TaldeVel;

namespace GUISubject.Interfaces
{
	/// <summary>
	/// This structure allows access to each index of a GlobalFrameIndex
	/// </summary>
	public interface IDimensionFrameIndex : IEnumerable<EDimIdentifier>
	{
		/// <summary>
		/// Gets or sets the frame index along one dimension.
		/// </summary>
		int this[EDimIdentifier dimension] { get; set; }
	}
}
