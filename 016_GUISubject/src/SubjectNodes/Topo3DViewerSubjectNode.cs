/*
 * Viewer subject node that adds two integer entries, the Topo3D input image ID and its channel
 * count, both created at construction with a default of 0.
 */
using SoftwarePatterns;

namespace GUISubject.SubjectNodes
{
	public class Topo3DViewerSubjectNode : SingleViewerSubjectNode
	{
		public ITSubjectEntry<int>	Topo3DInputImageID;
		public ITSubjectEntry<int>	Topo3DInputChannelCount;

		//--------------------------------------------------------
		public Topo3DViewerSubjectNode()
		{
			InitializeEntries();
		}
		
		//--------------------------------------------------------
		private void InitializeEntries()
		{
			Topo3DInputImageID   = m_Subject.CreateEntry<int>("Topo3DInputImageID", 0);
			Topo3DInputChannelCount   = m_Subject.CreateEntry<int>("Topo3DInputChannelCount", 0);
		}
	}
}
