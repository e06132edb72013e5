/*
 * Declares a ROI properties dialog opener that is initialized with one ROI.
 */
using CommonDataStructures.ROIs;

namespace GUISubject.Interfaces
{
	public interface IDialogROIPropertiesOpener
	{
		void Initialize(ROI roi);
	    
		bool ShowDialog();
	}
}
