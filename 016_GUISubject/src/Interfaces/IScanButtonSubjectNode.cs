/*
 * Declares one scan button's checked, visible, text, type and enabled state as read-only subject
 * entries, along with its click and hide or disable requests.
 */
using System;

using SoftwarePatterns;

namespace GUISubject.Interfaces
{
	public interface IScanButtonSubjectNode
	{
		ITSubjectEntryReadOnly<bool> Checked{get;}
		ITSubjectEntryReadOnly<bool> Visible{get;}
		ITSubjectEntryReadOnly<string> Text{get;}
		ITSubjectEntryReadOnly<int> Type{get;}
		ITSubjectEntryReadOnly<bool> Enabled{get;}

		void OnClick();

		OperationRequiredClient HideRequired();

		OperationRequiredClient DisableRequired();
	}
}
