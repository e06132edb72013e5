/*
 * Wraps a FormAspectRatio dialog behind IDialogAspectRatioOpener: Initialize hands the orthoRatio
 * subject entry to a new form, and Location and ShowDialog then forward to that form.
 */
using System;
using GUISubject;
using GUISubject.Interfaces;
using SoftwarePatterns;
using System.Drawing;

namespace Viewer.Forms.Openers
{
    public class FormDialogAspectRatioOpener : IDialogAspectRatioOpener
    {        
        private FormAspectRatio formAspectRatio = null;

        #region IDialogAspectRatioOpener Members

        public Point Location
        {
            get { return formAspectRatio.Location; }
            set { formAspectRatio.Location = value; }
        }

        public void Initialize(ITSubjectEntry<Double> orthoRatio)
        {
            formAspectRatio = new FormAspectRatio(orthoRatio);
        }

        public bool ShowDialog()
        {
            // True only for DialogResult.OK; calling this before Initialize throws on the null
            // form.
            return (formAspectRatio.ShowDialog() == System.Windows.Forms.DialogResult.OK);
        }

        #endregion
    }
}
