/*
 * Holds the last directories used to load and save images in one shared instance, stored under
 * ImageParameters/LoadSave for all systems. OnSerialize passes both strings through the archive at
 * version 1, and Reset empties them.
 */
using System;

using SoftwarePatterns;

namespace GUISubject.ParameterSafes
{
	/// <summary>
	/// Summary description for ParameterSafe_ImageParameters.
	/// </summary>
	public class ParameterSafe_ImageParameters : ParameterSafe
	{
		static ParameterSafe_ImageParameters m_Instance = new ParameterSafe_ImageParameters();
		public static ParameterSafe_ImageParameters Instance {get {return m_Instance;}}

		public string LastLoadDirectory;
		public string LastSaveDirectory;

		//--------------------------------------------------------

		private ParameterSafe_ImageParameters():base(ParameterSafe.ESystem.eAllSystems, "ImageParameters", "LoadSave")
		{
		}

		//---------------------------------------------------------
		//-------------- from ParameterSafe -----------------------
		//---------------------------------------------------------

		public override void OnSerialize(ParameterSafeArchive ar)
		{
			// A version other than 1 is only traced; both parameters are still serialized.
			int nVersion = ar.SerializeAndCheckVersion(1);
			if (nVersion != 1)
			{
				DebugSystem.Trace("Wrong Version in " + GetType().ToString()+ "::OnSerialize\r\n");
			}
			// The strings are passed by ref so the archive can assign them, and the names given
			// here identify each value in the archive.
			ar.SerializeParam("LastLoadDirectory", ref LastLoadDirectory);
			ar.SerializeParam("LastSaveDirectory", ref LastSaveDirectory);
		}
		//--------------------------------------------------------
		public override void Reset()
		{
			LastLoadDirectory = "";
			LastSaveDirectory = "";
		}	
	}
}
