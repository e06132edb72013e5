/*
 * Sets the shared Progress entry to the given value and refreshes subjects; failures are only
 * traced, and the command always reports success.
 */
using System;
using SoftwarePatterns;
using GUISubject.SubjectNodes;

namespace GUISubject.Commands
{
	class Command_SetProgress : Command
	{
		private double m_Progress;


		public Command_SetProgress(double Progress)
		{
			m_Progress = Progress;
		}

		protected override bool DoCommand()
		{
			try
			{
				(GUISubjectNode.Instance.Progress).Set(m_Progress);

				SubjectManager.Update();
			}
			catch (Exception e)
			{
				DebugTracer dbg = new DebugTracer();
				dbg.Write(e);
				dbg.Trace();
			}
			return true;
		}
	}
}
