using SoftwarePatterns;
using System.Windows.Forms;

namespace GUISubject.SubjectNodes
{
   	/// <summary>
   	/// This is the subject node for the dye spectrum view
   	/// </summary>
	public sealed class DyeSpectrumSubjectNode : SubjectNode
	{
		private static readonly DyeSpectrumSubjectNode m_Instance = new DyeSpectrumSubjectNode();
   		/// <summary>
   		/// A changed value is the signal, not the count itself.
   		/// </summary>
   		public ITSubjectEntry<int>  ChangeCounter;	// this is set, when data has changed...
   		/// <summary>
   		/// Not a subject entry, so changing it alone notifies no observer.
   		/// </summary>
   		public CheckedListBox.CheckedItemCollection DyeList;
   
		/// <summary>
		/// Constructor.
		/// </summary>
		private DyeSpectrumSubjectNode() : base("DyeSpectrum")
		{
			this.InitializeEntries();
		}

		/// <summary>
		/// A Singleton reference to the dye spectrum node
		/// </summary>
		public static DyeSpectrumSubjectNode Instance
		{
			get
			{
				return m_Instance;
			}
		}

		/// <summary>
		/// Initialize the subjectry entries.
		/// </summary>
		private void InitializeEntries()
 		{
	 		ChangeCounter 	 = m_Subject.CreateEntry<int>("ChangeCounter", 0);
 		}

	}
}
