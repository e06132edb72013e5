/*
 * Declares a disposable contract with a call that takes a scan-buttons node and returns an
 * ArrayList, a Validate call and one event.
 */
using System;
using System.Collections;

using GUISubject.SubjectNodes;
using SoftwarePatterns;
using HWServerConnection;
using GUISubject;


using TCSLIB;


namespace GUILogic.ScanButton
{
	public interface IScanButtonMasterControler : IDisposable
	{
		ArrayList InitGetWantedSubjectEntries(ScanButtonsSubjectNode node);
		void Validate();
		event EventHandler ObsoleteBeforeScanStart;
	}
}
