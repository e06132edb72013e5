using SoftwarePatterns;

///////////////////////////////////////////////////////////////////////////////////////////////////

namespace GUISubject
{
	/// <summary>
	/// Summary description for StageSubjectNode.
	/// </summary>
	public sealed class StageSubjectNode : SubjectNode
	{
		//--------------------------------------------------------
		// singleton -> no public constructor
		private StageSubjectNode() : base("GUI")
		{
			InitializeEntries();
		}
		
		/// <summary>
		/// Integer configuration entry for the stage GUI; it starts at 800.
		/// </summary>
		public ITSubjectEntry<int> Config;

		//--------------------------------------------------------

		//--------------------------------------------------------
		// If you want to make your class a singleton, you need a public static property to access the singleton instance.
		private static readonly StageSubjectNode m_Instance = new StageSubjectNode();
		public static StageSubjectNode Instance
		{
			get
			{
				return m_Instance;
			}
		}
		//--------------------------------------------------------
		private void InitializeEntries()
		{
			Config   = m_Subject.CreateEntry<int>("Config", 800);
		}
	}
}
