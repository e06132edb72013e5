/*
 * Creates a sort collection named "New collection" under the experiment that contains element ID,
 * then selects it and refreshes subjects.
 */
using System;

using TaldeVel;
using SoftwarePatterns;
using GUISubject.SubjectNodes;

namespace GUISubject.Commands
{
    public class Command_NewDMcollection : Command
    {
        public int ID;
        protected override bool DoCommand()
        {
            DMCollection coll = null;
            try
            {
                DMObject pObj = GUISubject.DataManager.Instance.Factory.GetElement(ID);
                // Walks up the parents from ID until it reaches a DMExperiment; if ID is itself an
                // experiment, the loop does not run.
                while (!(pObj is DMExperiment))
                {
                    pObj = pObj.GetParentElement();
                }

                coll = DMCollection.CreateNewCollection("New collection", DMObject.EDMObjectChildTypeTest.Sort);
                if (coll == null)
                    return false;

                pObj.AddChild(coll);

                ExpTreeSubjectNode.Instance.SelectedElementID.Set(coll.ElementID);
                SubjectManager.Update();
            }
            catch (DMException) { }
            return true;
        }
    }
}
