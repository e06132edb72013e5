/*
 * Pairs an ROI set ID with a flag that says whether that set is shown.
 */
using TaldeVel;
using CommonDataStructures;
using SoftwarePatterns;

namespace GUISubject
{
	public struct ActiveROISetInfo
	{
		public ulong	ROISetID;
		public bool		bShow;
	}
}
