/*
 * Lazily created singleton subject node that owns one FCSSubjectNodeUI, built in the constructor.
 * It creates no entries of its own, since InitializeEntries is empty.
 */
using SoftwarePatterns;


namespace GUISubject.SubjectNodes
{
	public sealed class FCSRootSubjectNode : SubjectNode
	{
		private static FCSRootSubjectNode instance;

		public static FCSRootSubjectNode Instance
		{
			get
			{
				return instance ?? (instance = new FCSRootSubjectNode(@"FCSRootSubjectNode"));
			}
		}

		private readonly FCSSubjectNodeUI fcsUINode;
		public FCSSubjectNodeUI FCSUINode { get { return fcsUINode; } }

		private FCSRootSubjectNode(string subjectName) : base(subjectName)
		{
			fcsUINode = new FCSSubjectNodeUI();
			InitializeEntries();
		}

		private static void InitializeEntries()
		{
		}
	}
}
