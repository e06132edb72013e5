/*
 * Holds the observable state of an IOThread as three named subject entries, created in the
 * constructor: an in-progress flag, a progress value and the list of queued operation infos.
 */
using System.Collections;
using SoftwarePatterns;

namespace CommonDataStructures
{
	/// <summary>
	/// Summary description for IOThreadSubjectNode.
	/// </summary>
	public sealed class IOThreadSubjectNode : SoftwarePatterns.SubjectNode
	{
		#region IOThreadSubjectNode

		public IOThreadSubjectNode() : base ("IOThreadSubjectNode")
		{
			InitializeEntries();
		}

		void InitializeEntries()
		{
			// Starting values are false, 0.0 and an empty ArrayList, so observers read an idle
			// state before anything is published.
			this.IsOperationInProgress = m_Subject.CreateEntry("IsOperationInProgress", false);
			this.CurrentProgress = m_Subject.CreateEntry("CurrentProgress", 0.0);
            this.OperationQue = m_Subject.CreateEntry<System.Collections.ArrayList>("OperationQue", new System.Collections.ArrayList());
		}

		#endregion

		#region Data

		public ITSubjectEntry<bool> IsOperationInProgress;
        public ITSubjectEntry<double> CurrentProgress;
		public ITSubjectEntry<ArrayList> OperationQue;

		#endregion
	}
}
