/*
 * Selects the last child of the given element in the experiment tree, or the element itself when
 * it has no children, after refreshing the experiment root and subjects. Errors, including an
 * unknown ID, are only traced and the command always returns true.
 */
using System;
using CommonDataStructures;
using SoftwarePatterns;
using TaldeVel;
using System.Collections;

namespace GUISubject.Commands
{
	public class Command_SelectExperimentTreeElement : Command
	{
		private int m_ExperimentID;

		public Command_SelectExperimentTreeElement(int ExperimentID)
		{
			m_ExperimentID = ExperimentID;
		}

		protected override bool DoCommand()
		{
			try
			{
				int MatchingID = m_ExperimentID;
				DMObject Obj = DataManager.Instance.Factory.GetElement(m_ExperimentID);
				ArrayList Children = Obj.GetChildrenInfo();
				if (Children.Count > 0)
				{
					MatchingID = ((DMObjectChildInfo)Children[Children.Count - 1]).ElementID;
				}

				ExperimentManager.Instance.RootNode.Update();
				SubjectManager.Update();
				ExpTreeSubjectNode.Instance.SelectedElementID.Set(MatchingID);
				// A second update publishes the new selection after the refreshed tree has been
				// propagated.
				SubjectManager.Update();
			}
			catch (Exception e)
			{
				DebugTracer Trc = new DebugTracer();
				Trc.Write(e);
				Trc.Trace();
			}
			return true;
		}
	}
}
