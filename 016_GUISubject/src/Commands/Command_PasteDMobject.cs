/*
 * Holds the source and destination IDs for a paste. MoveIsOK rejects moving an image or collection
 * into element 1, replaces an image destination with its parent, and returns false on any
 * exception.
 */
using SoftwarePatterns;
using TaldeVel;

namespace GUISubject.Commands
{
	public class Command_PasteDMobject : Command
	{
		public int SourceID = 0;
		public int DestinationID = 0;


		public bool MoveIsOK()
		{
			bool ret = true;
			try
			{
				DMObject pDest = GUISubject.DataManager.Instance.Factory.GetElement(DestinationID);
				DMObject pSource = GUISubject.DataManager.Instance.Factory.GetElement(SourceID);

				if (pDest is DMImage)
				{
					pDest = pDest.GetParentElement();
				}
				if (pDest.ElementID == 1)
				{
					if (pSource is DMImage || pSource is DMCollection)
					{
						ret = false;
					}
				}
			}
			catch
			{
				ret = false;
			}
			return ret;
		}
	}
}
