/*
 * A subject node registered as ROIRepository. Its constructor adds two entry arrays to m_Subject,
 * ROISetStatusArray and ROIList, so both fields are set once construction finishes.
 */
using SoftwarePatterns;

namespace CommonDataStructures.ROIs
{
	public sealed class ROIRepositorySubjectNode : SubjectNode
	{
		// this array holds every single ROIPairData 
		public ISubjectEntryArray ROISetStatusArray = null;


		public ISubjectEntryArray ROIList = null;

		//*******************************************************
		public ROIRepositorySubjectNode()
			: base("ROIRepository")
		{
			InitializeEntries();
		}

		//*******************************************************
		private void InitializeEntries()
		{
			this.ROISetStatusArray = m_Subject.AddEntryArray("ROISetStatusArray");
			this.ROIList = m_Subject.AddEntryArray("ROIList");
		}

	}//End class ROIRepositorySubjectNode
}
