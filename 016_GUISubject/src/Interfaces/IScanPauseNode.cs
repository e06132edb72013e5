/*
 * Declares scan pause state as subject entries, where AutoResume alone is writable, along with
 * handlers for toggling pause and for undo.
 */
using System;
using SoftwarePatterns;

namespace GUISubject.Interfaces
{
	public interface IScanPauseNode
	{
		ITSubjectEntryReadOnly<bool> ShowPauseDialog{get;}
		ITSubjectEntryReadOnly<bool> PauseEnabled{get;}
		ITSubjectEntryReadOnly<bool> ShowWaitDialog{get;}
		ITSubjectEntryReadOnly<string> WaitText{get;}
		ITSubjectEntryReadOnly<DateTime> PauseStartTime{get;}
		ITSubjectEntryReadOnly<TimeSpan> RemainingTime{get;}
		ITSubjectEntry<bool> AutoResume{get;}


		void OnToggelPause ();
		void OnUndo ();
	}
}
