/*
 * Declares a LUT selection dialog opener with an optional background LUT.
 */
using System.Windows.Forms;

namespace GUISubject.Interfaces
{
	public interface IDialogLUTSelectionOpener
	{
		string SelectedLUT { get; set; }
		bool UseBackgroundLUT { get; set; }
		void Initialize(bool showBackgroundLUT);
		bool ShowDialog();
	}
}
