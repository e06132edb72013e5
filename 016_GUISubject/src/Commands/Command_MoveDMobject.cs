/*
 * Moves the source element under the destination, or under the destination's parent when the
 * destination is an image.
 */
using TaldeVel;

namespace GUISubject.Commands
{
	public class Command_MoveDMobject : Command_PasteDMobject
	{
		protected override bool DoCommand()
		{
			DMObject pDest = GUISubject.DataManager.Instance.Factory.GetElement(DestinationID);
			if (pDest is DMImage)
			{
				pDest = pDest.GetParentElement();
			}
			GUISubject.DataManager.Instance.DataContainer.MoveElement(SourceID, pDest.ElementID);
			return true;
		}
	}
}
