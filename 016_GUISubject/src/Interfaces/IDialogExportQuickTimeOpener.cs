/*
 * Declares the same members as IDialogExportAviOpener for QuickTime export, adding one
 * availability query.
 */
using System.Collections;
using System.Windows.Forms;

namespace GUISubject.Interfaces
{
	public interface IDialogExportQuickTimeOpener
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

		/// <summary>
		/// IsQuickTimeAvailable returns a bool that a caller can check before calling ShowDialog.
		/// </summary>
		bool IsQuickTimeAvailable();

		bool ShowDialog();
	}
}
