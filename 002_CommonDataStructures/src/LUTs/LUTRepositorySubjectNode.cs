/*
 * A single shared subject node, registered as LUTRepository, is created by the static initializer
 * and reached through Instance, because the constructor is private. The constructor creates the
 * CurrentLUTSet entry seeded with LUTRepository.Instance.AvailableLUTs, so that repository is
 * touched the first time this type is used.
 */
using SoftwarePatterns;

namespace CommonDataStructures.LUTs
{
	public class LUTRepositorySubjectNode : SubjectNode
	{
		private static readonly LUTRepositorySubjectNode m_Instance = new LUTRepositorySubjectNode();

		public ITSubjectEntry<LUT[]> CurrentLUTSet = null;
		
		//*******************************************
		private LUTRepositorySubjectNode()
			: base("LUTRepository")
		{
			InitializeEntries();
		}
		
		//***********************************
		public static LUTRepositorySubjectNode Instance
		{
			get { return LUTRepositorySubjectNode.m_Instance; }
		}
		//*******************************************
		private void InitializeEntries()
		{
			this.CurrentLUTSet = m_Subject.CreateEntry<LUT[]>("CurrentLUTSet", LUTRepository.Instance.AvailableLUTs);
		}
		
		
	}
}
