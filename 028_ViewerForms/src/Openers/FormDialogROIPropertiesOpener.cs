using CommonDataStructures.ROIs;
using GUISubject.Interfaces;
using System.Windows.Forms;

namespace Viewer.Forms.Openers
{
	/// <summary>
	/// Implementation of the interface for the ROI modifier.
	/// </summary>
	public class FormDialogROIPropertiesOpener : IDialogROIPropertiesOpener
	{
        /// <summary>
        /// Holds only the dialog built by the most recent Initialize call; null until Initialize
        /// has run.
        /// </summary>
        private FormROIProperties formROIProperties;

        /// <summary>
        /// Should the ROI specific dialog box be created.
        /// </summary>
        /// <param name="roi">The <see cref="ROI"/> reference.</param>
		public void Initialize(ROI roi)
		{
			formROIProperties = new FormROIProperties(roi);
		}

        /// <summary>
        /// Shows the dialog box
        /// </summary>
        /// <returns>The dialog result is OK</returns>
		public bool ShowDialog()
		{
			// Initialize must be called first, or formROIProperties is null and this throws.
			return formROIProperties.ShowDialog() == DialogResult.OK;
		}
	}
}
