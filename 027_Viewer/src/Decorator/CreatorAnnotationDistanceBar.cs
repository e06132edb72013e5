using System.Windows.Forms;

using SoftwarePatterns;
using GUISubject.Enums;
using CommonDataStructures;
using TaldeVel;

namespace Viewer.Decorator
{
	/// <summary>
	/// Creator of distance bar annotations, drawn with one drag of the mouse.
	/// </summary>
	public class CreatorAnnotationDistanceBar : BCreatorTwoPoints
	{
		public CreatorAnnotationDistanceBar(Control associatedControl, ScaleTransform WorldTransformation, ulong AssociatedROISetID, ITSubjectEntry<EViewerROIMode> CurrentROIAction)
			: base(associatedControl, WorldTransformation, AssociatedROISetID, CurrentROIAction, EROIType.eDistanceLineROI)
		{
		}
	}
}
