/*
 * Holds the viewer zoom state as subject entries under the node name ViewerZoom. These are a
 * one-to-one flag, a relative zoom factor starting at 1.0 and a coordinate point.
 */
using ResLibrary;
using SoftwarePatterns;
using System.Drawing;

namespace GUISubject.SubjectNodes
{
	public class ViewerButtonsZoomSubjectNode : SubjectNode
	{
		public ITSubjectEntry<bool>  OneToOne;
		public ITSubjectEntry<double> RelativeFactor;
		public ITSubjectEntry<PointF> Coordinates;
		
		public ViewerButtonsZoomSubjectNode():base("ViewerZoom")
		{
			InitializeEntries();
		}
		
		private void InitializeEntries()
 		{
			OneToOne       = m_Subject.CreateEntry<bool>("OneToOne", false);
			RelativeFactor = m_Subject.CreateEntry<double>("RelativeFactor", 1.0); 
			Coordinates    = m_Subject.CreateEntry<PointF>("Coordinates", new PointF(0.5f,0.5f)); 
		}
	}
}
