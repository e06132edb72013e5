/*
 * Eagerly created singleton subject named MatrixScreener that exposes three bool entries,
 * TrackXRevert, TrackYRevert and TrackXYFlipped.
 */
using SoftwarePatterns;


using CommonDataStructures;


namespace GUISubject.SubjectNodes
{
	public sealed class MatrixSubjectNode : SubjectNode
	{
		private static readonly MatrixSubjectNode instance = new MatrixSubjectNode();

        public ITSubjectEntry<bool> TrackXRevert;
        public ITSubjectEntry<bool> TrackYRevert;
        public ITSubjectEntry<bool> TrackXYFlipped;



		public static MatrixSubjectNode Instance
		{
			get
			{
				return instance;
			}
		}

		private MatrixSubjectNode()
			: base("MatrixScreener")
		{
			InitializeEntries();

		}

		#region Private methods

		/// <summary>
		/// Registers the entries on m_Subject with a default of false; the public fields stay null
		/// until the constructor runs this.
		/// </summary>
		private void InitializeEntries()
		{
            TrackXRevert = m_Subject.CreateEntry<bool>("TrackXRevert", false);
            TrackYRevert = m_Subject.CreateEntry<bool>("TrackYRevert", false);
            TrackXYFlipped = m_Subject.CreateEntry<bool>("TrackXYFlipped", false);
		}

		#endregion

	}
}
