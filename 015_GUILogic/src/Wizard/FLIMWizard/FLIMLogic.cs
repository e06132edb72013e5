/*
 * Hides the StartSeries and BestFocus scan buttons through a CurrentScanButtonsDisableAndHide
 * object held for this instance's lifetime; Dispose releases it, and a second Dispose call does
 * nothing.
 */
using System;

namespace GUILogic.Wizard.FLIMWizard
{
	public class FLIMLogic : IDisposable
	{
		GUISubject.SubjectNodes.CurrentScanButtonsDisableAndHide scanButtonsDisableAndHide = new GUISubject.SubjectNodes.CurrentScanButtonsDisableAndHide();

		public FLIMLogic()
		{
			scanButtonsDisableAndHide.StartSeries.Hide = true;
			scanButtonsDisableAndHide.BestFocus.Hide = true;			
		}

		public void Dispose()
		{
			if(scanButtonsDisableAndHide != null)
				scanButtonsDisableAndHide.Dispose();
			scanButtonsDisableAndHide = null;
		}
	}
}
