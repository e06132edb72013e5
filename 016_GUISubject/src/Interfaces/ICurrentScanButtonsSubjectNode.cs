/*
 * Collects the scan controls into one node: thirteen buttons, each an IScanButtonSubjectNode
 * exposing read-only state and a click handler, plus one pause node.
 */
namespace GUISubject.Interfaces
{
	public interface ICurrentScanButtonsSubjectNode
	{
		IScanButtonSubjectNode Live{get;}
		IScanButtonSubjectNode Prepare{get;}
		IScanButtonSubjectNode Apply{get;}
		IScanButtonSubjectNode Pause{get;}
		IScanButtonSubjectNode Capture{get;}
		IScanButtonSubjectNode SingleCapture{get;}
		IScanButtonSubjectNode StartSeries{get;}
		IScanButtonSubjectNode Stop{get;}
		IScanButtonSubjectNode BestFocus{get;}
		IScanButtonSubjectNode WizardSpecial1{get;}
		IScanButtonSubjectNode WizardSpecial2{get;}
		IScanButtonSubjectNode WizardSpecial3{get;}
		IScanButtonSubjectNode WizardSpecial4{get;}
		/// <summary>
		/// ScanPause is an IScanPauseNode rather than a button node, so it is separate from the
		/// Pause button above.
		/// </summary>
		IScanPauseNode ScanPause{get;}
	}
}
