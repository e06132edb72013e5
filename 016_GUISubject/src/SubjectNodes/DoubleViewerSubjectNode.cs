using ImageProcessing;
using SoftwarePatterns;

///////////////////////////////////////////////////////////////////////////////////////////////////

namespace GUISubject.SubjectNodes
{
	/// <summary>
	/// Summary description for DoubleViewerSubjectNode.
	/// </summary>
	public class DoubleViewerSubjectNode : ViewerSubjectNode
	{
		//--------------------------------------------------------
		// singleton -> no public constructor
		private DoubleViewerSubjectNode():base("ViewerSubjectNode")
		{
			// Entries are created in the constructor, so they exist as soon as the static instance
			// is built.
			InitializeEntries();
		}
		
		//--------------------------------------------------------
		// If you want to make your class a singleton, you need a public static property to access the singleton instance.
		private static readonly DoubleViewerSubjectNode m_Instance = new DoubleViewerSubjectNode();
		public static DoubleViewerSubjectNode Instance
		{
			get
			{
				return m_Instance;
			}
		}

		public ITSubjectEntry<Rotation3D>						Rotation;
		public ITSubjectEntry<double>							StretchFactorZ;

		/// <summary>
		/// Navigators for the right image's horizontal and vertical frames. Each is constructed
		/// together with this singleton.
		/// </summary>
		public ViewerFrameNavigatorSubjectNode HorizontalFramesRightImage = new ViewerFrameNavigatorSubjectNode();
		public ViewerFrameNavigatorSubjectNode VerticalFramesRightImage = new ViewerFrameNavigatorSubjectNode();

		/// <summary>
		/// Each side of the double viewer has its own display node.
		/// </summary>
		public ViewerDisplaySubjectNode LeftDisplay  = new ViewerDisplaySubjectNode();
		public ViewerDisplaySubjectNode RightDisplay = new ViewerDisplaySubjectNode();

		//--------------------------------------------------------
		private void InitializeEntries()
		{
			// Starts with no rotation and a Z stretch of 1, which means Z is displayed unscaled.
			Rotation       = m_Subject.CreateEntry<Rotation3D>("Rotation", new Rotation3D(0, 0, 0));
			StretchFactorZ = m_Subject.CreateEntry<double>("StretchFactorZ", 1);
		}
	}
}
