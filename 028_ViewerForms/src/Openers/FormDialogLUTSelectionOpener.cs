/*
 * Wraps a FormLUTSelection dialog behind IDialogLUTSelectionOpener: Initialize creates the form
 * and passes showBackgroundLUT to its constructor, and SelectedLUT and UseBackgroundLUT then read
 * and write straight through to it.
 */
using GUISubject;
using GUISubject.Interfaces;

namespace Viewer.Forms.Openers
{
    public class FormDialogLUTSelectionOpener: IDialogLUTSelectionOpener
    {        
        /// <summary>
        /// Null until Initialize; every property and ShowDialog dereference it directly.
        /// </summary>
        private FormLUTSelection formLUTSelection = null;
       
        #region IDialogLUTSelectionOpener Members

        public string SelectedLUT
        {
            get { return formLUTSelection.SelectedLUT; }
            set { formLUTSelection.SelectedLUT = value; }
        }

        public bool UseBackgroundLUT
        {
            get { return formLUTSelection.UseBackgroundLUT; }
            set { formLUTSelection.UseBackgroundLUT = value; }
        }

        public void Initialize(bool showBackgroundLUT)
        {
            formLUTSelection = new FormLUTSelection(showBackgroundLUT);
        }

        public bool ShowDialog()
        {
            return (formLUTSelection.ShowDialog() == System.Windows.Forms.DialogResult.OK);
        }

        #endregion
    }
}
