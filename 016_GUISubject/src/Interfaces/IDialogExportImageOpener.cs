/*
 * Declares the options an image export dialog exposes, such as ROI, view, LUT, overlay and
 * directory flags, output folder and quality.
 */
using System.Collections;
using System.Windows.Forms;

namespace GUISubject.Interfaces
{
	public interface IDialogExportImageOpener
	{
		ArrayList Annotations { get; }

		bool AnotationsAllowed { get; set; }

		bool DirectoriesUsedEnabled { get; set; }

		bool ExportLUT { get; set; }

		bool ExportROIs { get; set; }

		bool ExportViews { get; set; }

		/// <summary>
		/// MaxChannelResolution is unsigned, so it holds no negative values.
		/// </summary>
		uint MaxChannelResolution { get; set; }

		string OutputFolder { get; set; }

		int Quality { get; set;}

		bool RAWImage { get; set; }

		bool ROIsAvailable { get; set;}

		bool UseDirectories { get; set; }

		bool UseOverlays { get; set; }

		bool UseRGBProperties { get; set; }

		bool UseStoredAnnotations { get; set;}

		bool ViewsAvailable { get; set;}

		/// <summary>
		/// Each of the four Show methods opens the dialog for one format, ASCII, DICOM, JPEG or
		/// TIFF, and returns a bool.
		/// </summary>
		bool ShowASCIIDialog();

		bool ShowDicomDialog();

		bool ShowJpegDialog();

		bool ShowTiffDialog();
	}
}
