
/*
 * Declares three read-only flags for reversing X and Y tracking or flipping them.
 */
namespace GUISubject.Interfaces
{
	public interface IMatrixScreener
	{
	    bool TrackXRevert
		{
			get;
		}
	    
		bool TrackYRevert
		{
			get;
		}

		bool TrackXYFlipped
		{
			get;
		}
	}
}
