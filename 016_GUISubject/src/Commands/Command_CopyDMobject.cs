/*
 * Copies the element SourceID under DestinationID. An image destination is replaced by its parent,
 * and the source is cloned with Clone(true). The clone takes a generated copy name only if
 * AddChild accepts it, and the command always reports success.
 */
using SoftwarePatterns;
using TaldeVel;
using GUISubject.Helper;

namespace GUISubject.Commands
{
	public class Command_CopyDMobject : Command_PasteDMobject
	{
		protected override bool DoCommand()
        {
            DMObject source = DataManager.Instance.Factory.GetElement(SourceID);
            DMObject destination = DataManager.Instance.Factory.GetElement(DestinationID);
            if (destination is DMImage)
                destination = destination.GetParentElement();

            DMObject newObj = source.Clone(true);
            string newName = ExperimentTreeHelper.GenerateCopyName(destination.ElementID, newObj.Name);
            if (destination.AddChild(newObj))
            {
                newObj.Name = newName;            
            }
           
			return true;
		}

	}
}
