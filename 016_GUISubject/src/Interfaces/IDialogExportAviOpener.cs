/*
 * Declares the options an AVI export dialog exposes, covering ROI, view, overlay, compression and
 * annotation flags plus frame rate; FileName and Annotations are read-only.
 */
using System.Collections;
using System.Windows.Forms;

namespace GUISubject.Interfaces
{
	public interface IDialogExportAviOpener
	{
		ArrayList Annotations { get; }

		bool AnotationsAllowed { get; set; }

		bool ExportROIs { get; set; }

		bool ExportViews { get; set; }

		string ElementName { get; set; }

		string FileName { get;  }
		
		double FrameRate { get; set; }

		bool HideOverlays { get; set;}

		bool ROIsAvailable { get; set;}

		bool UseCompression { get; set; }

		bool UseOverlays { get; set; }
		
		bool UseStoredAnnotations { get; set;}

		bool ViewsAvailable { get; set;}

		bool ShowDialog();
	}
}
