using System;
using System.Windows.Forms;
using SoftwarePatterns;

namespace Viewer
{
	namespace Decorator
	{
		/// <summary>
		/// Decorator class for partition selector (left manue element)
		/// </summary>
		public class DecoratorPartitionSelector: BDecorator
		{
			public DecoratorPartitionSelector(ViewerControlMultiple associatedViewerControl): base(associatedViewerControl)
			{
			}

			/// <summary>
			/// Event handler if Enter was pressed after editing for setting the next command.
			/// </summary>
			/// <param name="sender"> object that has raised the event </param>
			/// <param name="e"> additional parameters from the event </param>
			public override void OnEnter(object sender, System.EventArgs e) 
			{
				((ViewerControlMultiple)m_AssociatedControl).UpdateActivePartition();
			}

			/// <summary>
			/// Event handler for double clicks - toggles between single and channels mode
			/// </summary>
			/// <param name="sender">object that has raised the event</param>
			/// <param name="e"> additional parameters for the event</param>
			public override void OnDoubleClick(object sender, EventArgs e)
			{
				// The stored mode is flipped: single becomes channel and any other mode becomes
				// single.
				GUISubject.Enums.EViewMode viewMode = (GUISubject.Enums.EViewMode) GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ViewMode.Get();
				if (viewMode == GUISubject.Enums.EViewMode.eSingle)
				{
					GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ViewMode.Set(GUISubject.Enums.EViewMode.eChannel);
				}
				else
				{
					GUISubject.SubjectNodes.MultipleViewerSubjectNode.Instance.ViewMode.Set(GUISubject.Enums.EViewMode.eSingle);
				}
				// Observers only see the new mode after this update call.
				SubjectManager.Update();
			}

		}
	}


}
