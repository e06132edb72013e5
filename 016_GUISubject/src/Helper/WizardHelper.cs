/*
 * Reports whether the current ATL mode, read from the server state tree, equals the fixed value
 * 100 or 29.
 */
using SoftwarePatterns;
using HWServerConnection;

namespace GUISubject.Helper
{
	public static class WizardHelper
	{

		public static bool IsMatrixScreenerActive
		{
			get
			{
				return 100 == (ServerStateNode_Root.Instance).Acquire.ATL.ATLMode.Value;
			}
		}
		public static bool IsFlimWizardActive
		{
			get
			{
				return 29 == (ServerStateNode_Root.Instance).Acquire.ATL.ATLMode.Value;
			}
		}


	}
}
